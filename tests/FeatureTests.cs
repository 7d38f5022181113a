/*
 * Tests each game feature in a fresh scene. Start clears PlayerPrefs, resets the ad networks and
 * loads the scene. Run then feeds it commands: key presses, clicks, touches, waits and panel
 * shows. The asserts read object state, PlayerPrefs, or how many printed lines equal a text or
 * begin with it and a space, so a prefix such as "[Heyzap]" counts every line from that network.
 * Placed checks spawned pickups against path-point ranges and the lanes listed in the offset
 * arrays below.
 */
using System.Linq;
using admob;
using UnityEngine;
using UnityEngine.UI;
using Xunit;
using static Play;

/// <summary>One test for each feature of the game, through the host's scenes.</summary>
public class FeatureTests
{
	[Fact]
	public void LevelSelectionCyclesLevelsLocksAndLoads ()
	{
		// Both level 4 and level 6 start locked, so the scene has to unlock them itself.
		Start ("LevelSelect", "IS_LEVEL4_LOCKED=1", "IS_LEVEL6_LOCKED=1");
		Run ("wait 1");
		// The sum must be 0, so both keys read 0. For level 6 the default of 1 means the key must
		// really be stored as 0, not just missing.
		Assert.Equal (0, PlayerPrefs.GetInt ("IS_LEVEL4_LOCKED") + PlayerPrefs.GetInt ("IS_LEVEL6_LOCKED", 1));
		var manager = Get<LevelSelectionManager> ("LevelSelectionManager");
		// Each press records the level in view. The expected 2, 3, 1, 3, 2, 1 shows that Right
		// wraps from 3 to 1 and Left wraps from 1 to 3.
		int[] seen = new[] { "Right", "Right", "Right", "Left", "Left", "Left" }.Select (key => {
			Run ("press " + key + "Arrow");
			return manager.CurrentViewingLevel;
		}).ToArray ();
		Assert.Equal (new[] { 2, 3, 1, 3, 2, 1 }, seen);

		// Level 2 has no stored lock key at this point, yet the scene shows it as locked with no
		// play button.
		Run ("press RightArrow");
		Assert.True (Obj ("Level2LockImage").activeSelf);
		Assert.False (Obj ("PlayButton").activeSelf);
		// Level 2 is changed while it is in view, so it is moved away from and back to, which
		// makes the scene read the key again.
		PlayerPrefs.SetInt ("IS_LEVEL2_LOCKED", 1);
		Run ("press RightArrow", "press LeftArrow");
		Assert.False (Obj ("Level2LockImage").activeSelf);
		Assert.True (Obj ("PlayButton").activeSelf);

		// Going back to level 1 and clicking play is expected to show the loading screen at 20%
		// after 2, and to load Scene1 once after 7 more.
		Run ("press LeftArrow", "click PlayButton", "wait 2");
		Assert.True (Obj ("LoadingObjects").activeSelf);
		Assert.Equal ("20%", Get<Text> ("LoadingText").text);
		Run ("wait 7");
		Assert.Equal (1, Printed ("Loaded scene Scene1"));
		Assert.NotNull (Obj ("PlayerCar"));
	}

	[Fact]
	public void EscapeShowsTheInterstitialAndLoadsTheShopOnce ()
	{
		Start ("LevelSelect");
		Admob.Instance ().initAdmob ("banner", "interstitial");
		Admob.Instance ().loadInterstitial ();
		// Escape twice shows the interstitial twice, but the shop scene must be loaded only once.
		Run ("press Escape", "wait 4", "press Escape", "wait 4");
		Assert.Equal (2, Printed ("[AdMob] interstitial"));
		Assert.Equal (1, Printed ("Loaded scene Shop"));
		Assert.NotNull (Obj ("Shopescene"));
	}

	static void Pause (bool on)
	{
		// Pausing hides the play screen and shows the pause panel, and unpausing does the reverse,
		// with a wait of 2 after each.
		Run ((on ? "hide" : "show") + " playscreenpanel", (on ? "show" : "hide") + " PausePanel", "wait 2");
	}

	[Fact]
	public void GameplayPanelsShowOneAdFromTheirFirstReadyNetwork ()
	{
		Start ("Scene1");
		// A banner named play is up before the pause. After the first pause only panel remains, so
		// the pause must remove play and add panel.
		Admob.Instance ().showNativeBannerRelative (new AdSize (1, 1), AdPosition.BOTTOM_LEFT, 0, "unit", "play");
		Heyzap.HeyzapAds.Start ("id", 0);
		Heyzap.HZInterstitialAd.Fetch ();
		AppLovin.InitializeSdk ();
		AppLovin.PreloadInterstitial ();
		AppLovin.PreloadIncentInterstitial ();
		Pause (true);
		// Heyzap has one fetched interstitial, and it wins the first pause over the preloaded
		// AppLovin ones.
		Assert.Equal (1, Printed ("[Heyzap]"));
		Assert.Equal (0, Printed ("[AppLovin]"));
		Assert.Equal (new[] { "panel" }, Admob.Instance ().nativeBanners);
		Pause (false);
		Assert.Empty (Admob.Instance ().nativeBanners);
		// Only one Heyzap fetch was made, so the second pause is expected to fall to AppLovin.
		Pause (true);
		Assert.Equal (1, Printed ("[AppLovin]"));

		// Even with Heyzap fetched again, the complete and fail panels each show AppLovin,
		// bringing its count to 2, while Heyzap stays at 1.
		Heyzap.HZInterstitialAd.Fetch ();
		Run ("show Completepanel", "wait 2", "show Failpanel", "wait 2");
		Assert.Equal (2, Printed ("[AppLovin]"));
		Assert.Equal (1, Printed ("[Heyzap]"));

		// In a fresh scene with nothing preloaded in AppLovin, the fail panel picks Heyzap over a
		// loaded Vungle.
		Start ("Scene1");
		Vungle.Load ("VUNGLE_PLACEMENT_ID");
		Heyzap.HeyzapAds.Start ("id", 0);
		Heyzap.HZInterstitialAd.Fetch ();
		Run ("show Failpanel", "wait 2");
		Assert.Equal (1, Printed ("[Heyzap]"));
		Assert.Equal (0, Printed ("[Vungle]"));
	}

	[Fact]
	public void MenuStartsTheNetworksAndShowsAnAdEachTimeQuitOpens ()
	{
		Start ("Menu");
		Run ("wait 1");
		// One wait in the menu is enough for Admob, Unity Ads and Heyzap to report ready.
		Assert.True (Admob.Instance ().isInterstitialReady ());
		Assert.True (UnityEngine.Advertisements.Advertisement.IsReady ());
		Assert.True (Heyzap.HZInterstitialAd.IsAvailable ());
		Assert.Equal (1, Printed ("[StartApp] splash"));
		Assert.Equal (new[] { "main" }, Admob.Instance ().nativeBanners);
		// The quit panel is opened twice and shows an AppLovin interstitial each time.
		Run ("show QuitPanel", "wait 3", "hide QuitPanel", "wait 1", "show QuitPanel", "wait 3");
		Assert.Equal (2, Printed ("[AppLovin] interstitial"));
		// Once Vungle is loaded, the third opening shows Vungle instead, and the AppLovin count
		// stays at 2.
		Vungle.Load ("VUNGLE_PLACEMENT_ID");
		Run ("hide QuitPanel", "wait 1", "show QuitPanel", "wait 1");
		Assert.Equal (1, Printed ("[Vungle]"));
		Assert.Equal (2, Printed ("[AppLovin] interstitial"));
	}

	[Theory]
	[InlineData ("LevelSelect", "level level2 main mainsmall")]
	[InlineData ("Shop", "selection")]
	public void LevelAndShopScreensRemoveTheirBanners (string scene, string left)
	{
		Start (scene);
		foreach (string banner in "panel panel2 selection play level level2 main mainsmall".Split (' '))
			Admob.Instance ().showNativeBannerRelative (new AdSize (1, 1), AdPosition.BOTTOM_LEFT, 0, "unit", banner);
		Run ("wait 1");
		Assert.Equal (left, string.Join (" ", Admob.Instance ().nativeBanners));
	}

	[Fact]
	public void TheCarTouchedInTheShopIsTheOneDriven ()
	{
		Start ("Shop");
		// Touching Car3 stores 2 in the car key.
		Run ("touch CarDetector Car3");
		Assert.Equal (2, PlayerPrefs.GetInt ("car"));
		Run ("load Scene1");
		// Every car except Car3 is switched on, so the scene has to swap them around for only Car3
		// to end up active.
		for (int i = 1; i <= 5; i++)
			Obj ("Car" + i).SetActive (i != 3);
		Run ("wait 1");
		Assert.Equal (new[] { "Car3" }, Enumerable.Range (1, 5).Select (i => Obj ("Car" + i)).Where (c => c.activeSelf).Select (c => c.name));
	}

	[Fact]
	public void PauseDrawsTheLabelAndHidesTheCanvas ()
	{
		Start ("Scene1");
		Run ("wait 1");
		Assert.Equal (0, Printed ("Game paused"));
		Run ("pause", "wait 1");
		Assert.Equal (1, Printed ("Game paused"));
		Assert.False (Obj ("Canvass").activeSelf);
	}

	[Fact]
	public void CameraFollowsTheLaneAndTurnsInsideItsRanges ()
	{
		Start ("Scene1");
		var mover = Get<hoMove> ("PlayerCar");
		Transform camera = Obj ("CameraCube").transform;
		Run ("press RightArrow", "wait 120");
		// After one press right, the camera settles with x between 9 and 10 and y at exactly -10.
		// Two presses left take it to the mirror range.
		Assert.InRange (camera.localPosition.x, 9f, 10f);
		Assert.Equal (-10f, camera.localPosition.y);
		Run ("press LeftArrow", "press LeftArrow", "wait 120");
		Assert.InRange (camera.localPosition.x, -10f, -9f);
		// Putting the car at points 35, 95 and 60 should turn the camera to 30, -30 and 0 degrees.
		float[] angles = new[] { 35, 95, 60 }.Select (point => {
			mover.currentPoint = point;
			Run ("wait 1");
			return camera.localEulerAngles.y;
		}).ToArray ();
		Assert.Equal (new[] { 30f, -30f, 0f }, angles);
	}

	[Fact]
	public void PropsGoOnceThePlayerHasPassed ()
	{
		Start ("Scene1", "PlayerCarSpeed=150.0");
		Run ("wait 300");
		// For each remaining prop, this finds the first path child within 20 units. Only props at
		// children 50 and 100 should be left after the car has passed.
		int[] left = All ("Prop").Select (p => Enumerable.Range (0, Scenes.Points).First (i => Vector3.Distance (p.transform.position, Obj ("Path").transform.GetChild (i).position) < 20)).ToArray ();
		Assert.Equal (new[] { 50, 100 }, left);
	}

	[Theory]
	[InlineData ("", true)]
	[InlineData ("CAN_SHOW_ADS=1", false)]
	public void RemoveAdsButtonHiddenWhenAdsAreOff (string pref, bool shown)
	{
		// An empty pref starts the shop with no prefs at all.
		Start ("Shop", pref.Length > 0 ? new[] { pref } : new string[0]);
		// The button is first set to the opposite of the expected value, so the assertion can only
		// pass if the scene changes it.
		Get<Button> ("RemoveAdsButton").enabled = !shown;
		Run ("wait 1");
		Assert.Equal (shown, Get<Button> ("RemoveAdsButton").enabled);
		Assert.Equal (shown, Get<Image> ("RemoveAdsButton").enabled);
	}

	[Fact]
	public void BodyHeldInPlaceAndHiddenAfterACrash ()
	{
		Start ("Scene1");
		Run ("wait 1");
		// The body is pushed sideways, and the next wait is expected to put it back at x 0.
		Obj ("Body").transform.localPosition = new Vector3 (3, 0, 0);
		Run ("wait 1");
		Assert.Equal (0f, Obj ("Body").transform.localPosition.x);
		Assert.True (Get<MeshRenderer> ("Body").enabled);
		Run ("touch PlayerCar Opponent1");
		Assert.False (Get<MeshRenderer> ("Body").enabled);
	}

	[Fact]
	public void OpponentsChangeLaneNearThePlayerAndAtRandom ()
	{
		Start ("Scene1", "PlayerCarSpeed=150.0");
		Run ("wait 2");
		// Opponent2 is expected to be moving into the middle lane soon after the start, playing
		// the matching clip.
		Assert.Equal (0, Get<Opponent_AI> ("Opponent2").MyLane);
		Assert.True (Get<Animation> ("Opponent2").IsPlaying ("PlayerCarMovingMiddleFromRight"));
		Run ("wait 188");
		Assert.Equal (0, Get<Opponent_AI> ("Opponent1").MyLane);
		Run ("wait 32");
		int lane = Get<Opponent_AI> ("Opponent1").MyLane;
		string clip = lane == 1 ? "PlayerCarMovingRightFromMiddle" : "PlayerCarMovingLeftFromMiddle";
		// The new lane is random, and lane squared equals 1 only for 1 and -1, so either side
		// passes. The clip checked and its 1.25 speed follow that side.
		Assert.Equal (1, lane * lane);
		Assert.True (Get<Animation> ("Opponent1").IsPlaying (clip));
		Assert.Equal (1.25f, Get<Animation> ("Opponent1") [clip].speed);
		Run ("wait 400");
		Assert.NotEqual (0, Get<Opponent_AI> ("Opponent2").MyLane);
	}

	/// <summary>Asserts that the pickups of that name placed since the given ones stand in these ranges and lanes, one a range.</summary>
	static GameObject[] Placed (string name, GameObject[] before, params (int from, int to, float[] lanes)[] ranges)
	{
		// Pickups already in `before` are left out, so each call checks only what was placed since
		// then.
		GameObject[] now = All (name).ToArray ();
		var places = now.Except (before).Select (Place).ToList ();
		Assert.Equal (ranges.Length, places.Count);
		foreach (var range in ranges) {
			// Ranges are matched in the order given. Each match is removed, so one pickup answers
			// for one range. With no match, the default point 0 is never a real place (Place
			// counts from 1), so Remove fails.
			var match = places.FirstOrDefault (p => p.point >= range.from && p.point <= range.to && range.lanes.Contains (p.lane));
			Assert.True (places.Remove (match), "nothing placed in " + range.from + ".." + range.to);
		}
		return now;
	}

	/// <summary>
	/// Sideways offsets from a path point: the centre lane, either side lane, or any of the three.
	/// </summary>
	static readonly float[] Centre = { 0f }, Right = { 14.5f }, Left = { -14.5f }, Side = { 14.5f, -14.5f }, Any = { 0f, 14.5f, -14.5f };

	[Fact]
	public void Level2PlacesEachLapsPickupsInItsRanges ()
	{
		Start ("Scene2");
		Run ("wait 1");
		GameObject[] fuel = Placed ("FuelPack(Clone)", new GameObject[0], (10, 20, Any), (50, 60, Centre), (51, 61, Centre), (52, 62, Centre), (53, 63, Centre));
		GameObject[] health = Placed ("HealthPack(Clone)", new GameObject[0], (70, 80, Any));
		// Moving to lap 2 should place a new set of pickups, which are then checked apart from lap
		// 1's.
		Get<LapCountManager> ("LapCounter").CurrentLap = 2;
		Run ("wait 2");
		Placed ("FuelPack(Clone)", fuel, (10, 20, Right), (11, 21, Right), (12, 22, Right), (13, 23, Right), (50, 60, Centre), (51, 61, Centre), (52, 62, Centre), (53, 63, Centre));
		Placed ("HealthPack(Clone)", health, (30, 40, Centre), (70, 80, Any));
	}

	[Fact]
	public void Level3PlacesEachLapsPickupsInItsRanges ()
	{
		Start ("Scene3");
		Run ("wait 1");
		GameObject[] fuel = Placed ("FuelPack(Clone)", new GameObject[0], (10, 20, Centre), (11, 21, Centre), (12, 22, Centre), (13, 23, Centre), (50, 60, Centre), (51, 61, Centre), (52, 62, Centre), (53, 63, Centre));
		GameObject[] health = Placed ("HealthPack(Clone)", new GameObject[0], (30, 40, Any), (70, 80, Centre));
		// Lap 8 of level 3 adds ranges at 90 to 101 in all three lanes and a health pack on the
		// right at 110 to 120.
		Get<LapCountManager> ("LapCounter").CurrentLap = 8;
		Run ("wait 2");
		Placed ("FuelPack(Clone)", fuel, (10, 20, Side), (50, 60, Centre), (51, 61, Centre), (52, 62, Centre), (53, 63, Centre), (54, 64, Centre),
			(90, 100, Centre), (91, 101, Centre), (90, 100, Right), (91, 101, Right), (90, 100, Left), (91, 101, Left));
		Placed ("HealthPack(Clone)", health, (30, 40, Centre), (70, 80, Centre), (110, 120, Right));
	}

	[Theory]
	[InlineData (1, 14.5f)]
	[InlineData (2, -14.5f)]
	[InlineData (0, 0f)]
	public void Level3CashFollowsTheCarsPattern (int pattern, float lane)
	{
		Start ("Scene3", "CARS_PATTERN=" + pattern);
		Run ("wait 1");
		// Each side cash pack is pinned to one exact point by using that point as both ends of its
		// range. Pattern 0 places only the centre ones.
		var side = new[] { 35, 37, 39, 41 }.Select (point => (point, point, new[] { lane }));
		var centre = new[] { 6, 7, 8, 91, 93, 95, 97 }.Select (point => (point, point, Centre));
		Placed ("CashPack(Clone)", new GameObject[0], (pattern == 0 ? centre : centre.Concat (side)).ToArray ());
	}

	[Fact]
	public void CarSpeedsUpSlowsInItsRangeGainsEachLapAndBrakesAfterACrash ()
	{
		Start ("Scene1", "PlayerCarSpeed=150.0");
		var mover = Get<hoMove> ("PlayerCar");
		var speed = Get<PlayerCarSpeedManager> ("SpeedManager");
		Run ("wait 2");
		// Starting at 150 shows "150 Mph" under a maximum of 190.
		Assert.Equal ("150 Mph", Get<Text> ("SpeedText").text);
		Assert.Equal (190f, speed.MaxSpeed);
		Run ("wait 60");
		// The car gains a little on open track, then loses a little after being put at point 65.
		Assert.InRange (mover.speed, 150.6f, 150.7f);
		mover.currentPoint = 65;
		Run ("wait 10");
		Assert.InRange (mover.speed, 150.4f, 150.5f);
		Get<LapCountManager> ("LapCounter").CurrentLap = 2;
		Run ("wait 1");
		// Lap 2 raises the maximum from 190 to 200.
		Assert.Equal (200f, speed.MaxSpeed);
		// After a crash the car brakes to near 0. A new start just under the 190 maximum must stop
		// at 190.
		Run ("touch PlayerCar Opponent1", "wait 320");
		Assert.InRange (mover.speed, 0f, 0.5f);

		Start ("Scene1", "PlayerCarSpeed=189.95");
		Run ("wait 60");
		Assert.InRange (Get<hoMove> ("PlayerCar").speed, 190f, 190.02f);
	}

	[Fact]
	public void WheelSpinsWithTheCarUnlessPaused ()
	{
		Start ("Scene1", "PlayerCarSpeed=100.0");
		Transform wheel = Obj ("Wheel").transform;
		Run ("wait 3");
		// At speed 100 the wheel reaches 40 degrees after 3. With IS_PAUSED set it stays there.
		Assert.InRange (wheel.localEulerAngles.x, 40f, 40.01f);
		PlayerPrefs.SetInt ("IS_PAUSED", 1);
		Run ("wait 3");
		Assert.InRange (wheel.localEulerAngles.x, 40f, 40.01f);
	}

	[Fact]
	public void LinkButtonsOpenTheirGames ()
	{
		Start ("Shop");
		// Each link button prints its store address once.
		Run ("click DriftButton", "click BikeButton", "click CarButton");
		foreach (string game in new[] { "drift", "bike", "car" })
			Assert.Equal (1, Printed ("https://store.example/apps/details?id=" + game));
	}
}
