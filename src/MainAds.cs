using UnityEngine;
using UnityEngine.UI;
using Heyzap;
using UnityEngine.Advertisements;
using Soomla;
using com.ZalnoRo;
using admob;
using UnityEngine.SceneManagement;

/// <summary>
/// Starts every ad SDK on the main menu and shows an ad each time the quit panel opens.
/// </summary>
public class MainAds : MonoBehaviour {

	public GameObject QuitPanel;



	bool quitAdShown;

	// Use this for initialization
	void Start () {	
		quitAdShown = false;
		// Sets the time scale back to 1 so the menu runs at normal speed whatever the previous
		// scene left it at.
		Time.timeScale = 1f;

		Admob.Instance ().initAdmob ("ADMOB_BANNER_UNIT_ID", "ADMOB_INTERSTITIAL_UNIT_ID");
		Admob.Instance ().loadInterstitial ();



		Advertisement.Initialize ("UNITY_GAME_ID");


		HeyzapAds.Start ("HEYZAP_PUBLISHER_ID", HeyzapAds.FLAG_NO_OPTIONS);
		HZInterstitialAd.Fetch ();


		StartApp.StartAppWrapper.init ();

		StartApp.StartAppWrapper.loadAd ();

		AppLovin.SetSdkKey ("APPLOVIN_SDK_KEY");

		AppLovin.InitializeSdk ();

		AppLovin.PreloadInterstitial ();

		StartApp.StartAppWrapper.showSplash ();

		Admob.Instance().removeNativeBanner("selection");
		Admob.Instance().showNativeBannerRelative(new AdSize(280, 260), AdPosition.BOTTOM_RIGHT, 0,"ADMOB_NATIVE_UNIT_ID", "main");
	}

	// Update is called once per frame
	void Update () {

		// quitAdShown is cleared whenever the panel is hidden, so each opening shows one ad.
		// AppLovin is shown without a readiness check.
		if (QuitPanel.activeInHierarchy && quitAdShown == false) { 

			if (Vungle.isAdvertAvailable ("VUNGLE_PLACEMENT_ID")) {
				Vungle.playAd ("VUNGLE_PLACEMENT_ID");
				quitAdShown = true;
			} else {				
				AppLovin.ShowInterstitial ();
				quitAdShown = true;

			}




		}

		if (QuitPanel.activeInHierarchy == false) { 

			quitAdShown = false;

		}

	}
}
