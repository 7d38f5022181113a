// Stand-ins for the ad networks' Unity plug-ins (AdMob, Unity Ads, Heyzap, Vungle, AppLovin,
// StartApp): nothing is fetched from a network; an ad becomes ready when the game asks for one
// after starting that network, and each ad shown is logged to standard output.
using System;
using System.Collections.Generic;

namespace admob
{
	public class Admob
	{
		static Admob instance;
		bool initialized, interstitialReady;

		/// <summary>host: the native banners on screen, by name.</summary>
		public readonly List<string> nativeBanners = new List<string> ();

		public static Admob Instance ()
		{
			return instance ??= new Admob ();
		}

		internal static void Reset ()
		{
			instance = null;
		}

		public void initAdmob (string bannerId, string interstitialId)
		{
			initialized = true;
		}

		public void loadInterstitial ()
		{
			interstitialReady |= initialized;
		}

		public bool isInterstitialReady ()
		{
			return interstitialReady;
		}

		public void showInterstitial ()
		{
			if (interstitialReady) {
				interstitialReady = false;
				Console.WriteLine ("[AdMob] interstitial");
			}
		}

		public void showNativeBannerRelative (AdSize size, AdPosition position, int marginY, string unitId, string name)
		{
			if (!nativeBanners.Contains (name)) {
				nativeBanners.Add (name);
				Console.WriteLine ("[AdMob] native banner " + name);
			}
		}

		public void removeNativeBanner (string name)
		{
			if (nativeBanners.Remove (name))
				Console.WriteLine ("[AdMob] removed native banner " + name);
		}

		/// <summary>No plain banner is ever shown, so there is none to remove.</summary>
		public void removeBanner (string name)
		{
		}
	}

	public class AdSize
	{
		public AdSize (int width, int height)
		{
		}
	}

	public enum AdPosition
	{
		BOTTOM_LEFT,
		BOTTOM_RIGHT
	}
}

namespace UnityEngine.Advertisements
{
	public static class Advertisement
	{
		internal static bool ready;

		public static void Initialize (string gameId)
		{
			ready = true;
		}

		public static bool IsReady ()
		{
			return ready;
		}

		public static void Show ()
		{
			if (ready)
				Console.WriteLine ("[UnityAds] video");
		}
	}
}

namespace Heyzap
{
	public static class HeyzapAds
	{
		public const int FLAG_NO_OPTIONS = 0;
		internal static bool started;

		public static void Start (string publisherId, int options)
		{
			started = true;
		}
	}

	public static class HZInterstitialAd
	{
		internal static bool available;

		public static void Fetch ()
		{
			available |= HeyzapAds.started;
		}

		public static bool IsAvailable ()
		{
			return available;
		}

		public static void Show ()
		{
			if (available) {
				available = false;
				Console.WriteLine ("[Heyzap] interstitial");
			}
		}
	}
}

namespace StartApp
{
	public static class StartAppWrapper
	{
		internal static bool initialized, loaded;

		public static void init ()
		{
			initialized = true;
		}

		public static void loadAd ()
		{
			loaded |= initialized;
		}

		public static void showAd ()
		{
			if (loaded) {
				loaded = false;
				Console.WriteLine ("[StartApp] interstitial");
			}
		}

		public static void showSplash ()
		{
			if (initialized)
				Console.WriteLine ("[StartApp] splash");
		}
	}
}

namespace Soomla
{
}

namespace com.ZalnoRo
{
}

namespace GoogleMobileAds.Api
{
	public class CustomNativeTemplateAd
	{
	}
}

/// <summary>Nothing in the game loads a Vungle ad: one is available only after a test's own Load.</summary>
public static class Vungle
{
	internal static readonly HashSet<string> loaded = new HashSet<string> ();

	public static void Load (string placementId) // host
	{
		loaded.Add (placementId);
	}

	public static bool isAdvertAvailable (string placementId)
	{
		return loaded.Contains (placementId);
	}

	public static void playAd (string placementId)
	{
		if (loaded.Remove (placementId))
			Console.WriteLine ("[Vungle] " + placementId);
	}
}

public static class AppLovin
{
	internal static bool initialized, interstitial, incentivized;

	public static void SetSdkKey (string key)
	{
	}

	public static void InitializeSdk ()
	{
		initialized = true;
	}

	public static void PreloadInterstitial ()
	{
		interstitial |= initialized;
	}

	/// <summary>The game never asks for an incentivized ad; only a test's own call loads one.</summary>
	public static void PreloadIncentInterstitial () // host
	{
		incentivized |= initialized;
	}

	public static bool IsIncentInterstitialReady ()
	{
		return incentivized;
	}

	/// <summary>Once preloaded, the next interstitial is preloaded after each one shown.</summary>
	public static void ShowInterstitial ()
	{
		if (interstitial)
			Console.WriteLine ("[AppLovin] interstitial");
	}
}

/// <summary>host: puts every ad stand-in back as it is at program start.</summary>
public static class AdNetworks
{
	public static void Reset ()
	{
		admob.Admob.Reset ();
		UnityEngine.Advertisements.Advertisement.ready = false;
		Heyzap.HeyzapAds.started = Heyzap.HZInterstitialAd.available = false;
		StartApp.StartAppWrapper.initialized = StartApp.StartAppWrapper.loaded = false;
		Vungle.loaded.Clear ();
		AppLovin.initialized = AppLovin.interstitial = AppLovin.incentivized = false;
	}
}
