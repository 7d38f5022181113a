/*
 * Each frame, reacts the first time a watched panel is active. The play panel removes the
 * pause-screen native banners. The pause, complete and fail panels each show one full-screen ad
 * from the first ready network in their own order, then replace the native banner tagged play with
 * a 315×360 bottom-left one tagged panel. The pause and playonce flags clear each other, so each
 * pause after play shows a fresh ad, while complete and fail share the once flag.
 */
using UnityEngine;
using UnityEngine.UI;

using UnityEngine.Advertisements;
using Soomla;

using admob;
using UnityEngine.SocialPlatforms;
using com.ZalnoRo;
using UnityEngine.SceneManagement;

public class AdsManager : MonoBehaviour {

	public GameObject playscreenpanel, PausePanel, Completepanel, Failpanel;

	/// <summary>
	/// Set after a pause ad; cleared when the play panel appears.
	/// </summary>
	public bool pause;
	/// <summary>
	/// Shared by complete and fail, and not cleared by this class after Start, so only the first of
	/// them shows an ad.
	/// </summary>
	public bool once;
	/// <summary>
	/// Set when the play panel has removed the pause banners; cleared by the pause handler.
	/// </summary>
	public bool playonce;

	// Use this for initialization
	void Start () {
		playonce = false;
		pause = false;
		once = false;



		// Removes the standard banner and the native banners tagged level and level2 so they do
		// not stay on screen in this scene.
		Admob.Instance().removeBanner("defaultBanner");
		Admob.Instance().removeNativeBanner("level");
		Admob.Instance().removeNativeBanner("level2");
	}

	// Update is called once per frame
	void Update () {

		// Also clears pause so a later pause shows another ad.
		if (playscreenpanel.activeInHierarchy && !playonce) {
			Admob.Instance().removeNativeBanner("panel");
			Admob.Instance().removeNativeBanner("panel2");

			pause = false;
			playonce = true;
		}

		// Tries Vungle, Unity Ads, Heyzap and AppLovin in that order.
		if (PausePanel.activeInHierarchy && !pause) {
			if (Vungle.isAdvertAvailable ("VUNGLE_PLACEMENT_ID")) {
				Vungle.playAd ("VUNGLE_PLACEMENT_ID");
				Admob.Instance().removeNativeBanner("play");

				Admob.Instance().showNativeBannerRelative(new AdSize(315, 360), AdPosition.BOTTOM_LEFT, 0,"ADMOB_NATIVE_UNIT_ID", "panel");



				playonce = false;
				pause = true;
			}
			else if (Advertisement.IsReady ()) {
				Advertisement.Show ();
				Admob.Instance().removeNativeBanner("play");
				Admob.Instance().showNativeBannerRelative(new AdSize(315, 360), AdPosition.BOTTOM_LEFT, 0,"ADMOB_NATIVE_UNIT_ID", "panel");



				playonce = false;
				pause = true;
			}

			else if (Heyzap.HZInterstitialAd.IsAvailable()) {
				Heyzap.HZInterstitialAd.Show ();
				Admob.Instance().removeNativeBanner("play");
				Admob.Instance().showNativeBannerRelative(new AdSize(315, 360), AdPosition.BOTTOM_LEFT, 0,"ADMOB_NATIVE_UNIT_ID", "panel");

				playonce = false;
				pause = true;
			}

			else if (AppLovin.IsIncentInterstitialReady()) {
				AppLovin.ShowInterstitial();
				Admob.Instance().removeNativeBanner("play");
				Admob.Instance().showNativeBannerRelative(new AdSize(315, 360), AdPosition.BOTTOM_LEFT, 0,"ADMOB_NATIVE_UNIT_ID", "panel");

				playonce = false;
				pause = true;
			}
			 else {
					// This fallback has no readiness check, so pause is set even if StartApp has
					// nothing to show.
					StartApp.StartAppWrapper.showAd ();
					StartApp.StartAppWrapper.loadAd ();

					Admob.Instance().removeNativeBanner("play");
					Admob.Instance().showNativeBannerRelative(new AdSize(315, 360), AdPosition.BOTTOM_LEFT, 0,"ADMOB_NATIVE_UNIT_ID", "panel");



					playonce = false;
					pause = true;
			}
		}



		// Order here is Vungle, Unity Ads, AppLovin, Heyzap, the AdMob interstitial, then
		// StartApp.
		if (Completepanel.activeInHierarchy && !once) {

			if (Vungle.isAdvertAvailable ("VUNGLE_PLACEMENT_ID")) {
				Vungle.playAd ("VUNGLE_PLACEMENT_ID");
				Admob.Instance().removeNativeBanner("play");
				Admob.Instance().showNativeBannerRelative(new AdSize(315, 360), AdPosition.BOTTOM_LEFT, 0,"ADMOB_NATIVE_UNIT_ID", "panel");

				once = true;
			} else if (Advertisement.IsReady ()) {
				Advertisement.Show ();

				Admob.Instance().removeNativeBanner("play");
				Admob.Instance().showNativeBannerRelative(new AdSize(315, 360), AdPosition.BOTTOM_LEFT, 0,"ADMOB_NATIVE_UNIT_ID", "panel");
				once = true;
			} else if (AppLovin.IsIncentInterstitialReady ()) {
				AppLovin.ShowInterstitial ();
				Admob.Instance().removeNativeBanner("play");
				Admob.Instance().showNativeBannerRelative(new AdSize(315, 360), AdPosition.BOTTOM_LEFT, 0,"ADMOB_NATIVE_UNIT_ID", "panel");

				once = true;
			} else if (Heyzap.HZInterstitialAd.IsAvailable()) {
				Heyzap.HZInterstitialAd.Show ();
				Admob.Instance().removeNativeBanner("play");
				Admob.Instance().showNativeBannerRelative(new AdSize(315, 360), AdPosition.BOTTOM_LEFT, 0,"ADMOB_NATIVE_UNIT_ID", "panel");

				once = true;
			} else if (Admob.Instance ().isInterstitialReady()) {
				Admob.Instance().showInterstitial();
				// Requests the next AdMob interstitial straight after showing, so a later check
				// can find one ready.
				Admob.Instance ().loadInterstitial ();
				Admob.Instance().removeNativeBanner("play");
				Admob.Instance().showNativeBannerRelative(new AdSize(315, 360), AdPosition.BOTTOM_LEFT, 0,"ADMOB_NATIVE_UNIT_ID", "panel");

				once = true;
			} 
			else {
					StartApp.StartAppWrapper.showAd ();
					StartApp.StartAppWrapper.loadAd ();

					Admob.Instance().removeNativeBanner("play");
					Admob.Instance().showNativeBannerRelative(new AdSize(315, 360), AdPosition.BOTTOM_LEFT, 0,"ADMOB_NATIVE_UNIT_ID", "panel");


					once = true;
			}
		}




		// Tries Heyzap first, then Vungle, AppLovin and StartApp, without AdMob.
		if (Failpanel.activeInHierarchy && !once) {
			if (Heyzap.HZInterstitialAd.IsAvailable()) {
				Heyzap.HZInterstitialAd.Show ();
				Admob.Instance().removeNativeBanner("play");
				Admob.Instance().showNativeBannerRelative(new AdSize(315, 360), AdPosition.BOTTOM_LEFT, 0,"ADMOB_NATIVE_UNIT_ID", "panel");

				once = true;
			}
			else if (Vungle.isAdvertAvailable ("VUNGLE_PLACEMENT_ID")) {
				Vungle.playAd ("VUNGLE_PLACEMENT_ID");
				Admob.Instance().removeNativeBanner("play");
				Admob.Instance().showNativeBannerRelative(new AdSize(315, 360), AdPosition.BOTTOM_LEFT, 0,"ADMOB_NATIVE_UNIT_ID", "panel");

				once = true;
			} else if (AppLovin.IsIncentInterstitialReady()) {
				AppLovin.ShowInterstitial ();
				Admob.Instance().removeNativeBanner("play");
				Admob.Instance().showNativeBannerRelative(new AdSize(315, 360), AdPosition.BOTTOM_LEFT, 0,"ADMOB_NATIVE_UNIT_ID", "panel");

				once = true;
			}

			else {
					StartApp.StartAppWrapper.showAd ();
					StartApp.StartAppWrapper.loadAd ();
					Admob.Instance().removeNativeBanner("play");
					Admob.Instance().showNativeBannerRelative(new AdSize(315, 360), AdPosition.BOTTOM_LEFT, 0,"ADMOB_NATIVE_UNIT_ID", "panel");

					once = true;
			}
		}


	}
}
