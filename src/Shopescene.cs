/*
 * On scene start, removes seven tagged native banners, including main placed by MainAds and panel
 * placed by AdsManager, so they do not stay on screen here.
 */
using UnityEngine;
using UnityEngine.UI;

using Heyzap;
using UnityEngine.Advertisements;
using Soomla;
using com.ZalnoRo;
using admob;







public class Shopescene : MonoBehaviour {

	// Use this for initialization
	void Start () {
		Admob.Instance().removeNativeBanner("panel");
		Admob.Instance().removeNativeBanner("panel2");


		Admob.Instance().removeNativeBanner("level");
		Admob.Instance().removeNativeBanner("level2");



		Admob.Instance().removeNativeBanner("main");


		Admob.Instance().removeNativeBanner("play");
		Admob.Instance().removeNativeBanner("mainsmall");
	}


	// Update is called once per frame
	void Update () {

	}
}
