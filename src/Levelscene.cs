using UnityEngine;
using UnityEngine.UI;

using Heyzap;
using UnityEngine.Advertisements;
using Soomla;
using com.ZalnoRo;
using admob;







/// <summary>
/// Removes the gameplay and selection native banners when the level scene starts.
/// </summary>
public class Levelscene : MonoBehaviour {

	// Use this for initialization
	void Start () {

		Admob.Instance().removeNativeBanner("panel");
		Admob.Instance().removeNativeBanner("panel2");
		Admob.Instance().removeNativeBanner("selection");


		Admob.Instance().removeNativeBanner("play");

	}


	// Update is called once per frame
	void Update () {

	}
}
