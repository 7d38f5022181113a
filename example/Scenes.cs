// The game's scenes, built in code as the editor's scene files would hold them: only the objects
// the scripts use, each wired as the inspector would.
using System;
using System.Linq;
using System.Text.RegularExpressions;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;

public static class Scenes
{
	/// <summary>Waypoints of the track, on a circle of this radius: about 20 units apart.</summary>
	public const int Points = 140;
	const float Radius = 450f;

	public static void Register ()
	{
		PlayerLoop.Scenes ["Menu"] = Menu;
		PlayerLoop.Scenes ["Shop"] = Shop;
		PlayerLoop.Scenes ["LevelSelect"] = LevelSelect;
		for (int level = 1; level <= 3; level++) {
			// A for loop's variable is shared by every closure made in it, so each lambda captures
			// its own copy; without it all three would load level 4.
			int number = level;
			PlayerLoop.Scenes ["Scene" + level] = () => Level (number);
		}
	}

	static GameObject Make (string name, GameObject parent = null, bool active = true)
	{
		var obj = new GameObject (name);
		obj.transform.SetParent (parent?.transform);
		obj.SetActive (active);
		return obj;
	}

	static T Add<T> (string name, GameObject parent = null) where T : Component, new()
	{
		return Make (name, parent).AddComponent<T> ();
	}

	static GameObject Button (string name, GameObject parent, UnityAction onClick)
	{
		var button = Add<Button> (name, parent);
		button.onClick.AddListener (onClick);
		return button.gameObject;
	}

	static void Set (object target, string field, object value)
	{
		// Only public fields are found; a misspelt name gets null from GetField and SetValue then
		// throws.
		target.GetType ().GetField (field).SetValue (target, value);
	}

	static void Menu ()
	{
		var ads = Add<MainAds> ("MainAds");
		ads.QuitPanel = Make ("QuitPanel", ads.gameObject, false);
	}

	static void Shop ()
	{
		Add<Shopescene> ("Shopescene");
		GameObject removeAds = Make ("RemoveAdsButton");
		removeAds.AddComponent<Button> ();
		removeAds.AddComponent<Image> ();
		removeAds.AddComponent<DisableInappBt> ();
		var links = Add<adds> ("adds");
		Button ("DriftButton", links.gameObject, links.Drift);
		Button ("BikeButton", links.gameObject, links.Bike);
		Button ("CarButton", links.gameObject, links.car);
		GameObject detector = Make ("CarDetector");
		detector.AddComponent<Collider> ();
		detector.AddComponent<Detect_Car> ();
		for (int i = 1; i <= 5; i++)
			Make ("Car" + i).AddComponent<Collider> ().gameObject.tag = "car" + i;
	}

	static void LevelSelect ()
	{
		var manager = Add<LevelSelectionManager> ("LevelSelectionManager");
		GameObject root = manager.gameObject;
		for (int i = 1; i <= 6; i++) {
			Set (manager, "Level" + i + "Objs", Make ("Level" + i + "Objs", root));
			// Level 1 gets no lock image; levels 2 to 6 do.
			if (i > 1)
				Set (manager, "Level" + i + "LockImage", Make ("Level" + i + "LockImage", root));
		}
		manager.PlayButton = Button ("PlayButton", root, manager.OnPlayPressed);
		manager.LoadingText = Add<Text> ("LoadingText", root);
		manager.LoadingObjects = Make ("LoadingObjects", root, false);
		Add<Levelscene> ("Levelscene");
	}

	static void Level (int level)
	{
		GameObject path = Make ("Path");
		for (int i = 0; i < Points; i++) {
			// Point(i+1) is child i: Point1 sits at (450, 0, 0) and Point36, a quarter turn on, at
			// about (0, 0, 450).
			double angle = 2 * Math.PI * i / Points;
			Make ("Point" + (i + 1), path).transform.localPosition = new Vector3 ((float)(Radius * Math.Cos (angle)), 0, (float)(Radius * Math.Sin (angle)));
		}

		GameObject car = Make ("PlayerCar");
		var mover = car.AddComponent<hoMove> ();
		mover.path = path;
		var lane = car.AddComponent<PlayerCarAI> ();
		var crash = car.AddComponent<CrashCar> ();
		car.AddComponent<Collider> ();
		var activation = car.AddComponent<Car_Activation> ();
		Make ("CarLane", car);
		activation.Cars = Enumerable.Range (1, 5).Select (i => Make ("Car" + i, car)).ToArray ();
		var wheel = Add<PlayerCarWheelSpeedManager> ("Wheel", car);
		wheel.PlayerHomove = mover;
		wheel.CC = crash;
		var body = Add<MeshRenderer> ("Body", car);
		body.gameObject.AddComponent<FreezeMyPositionPlayer> ().CC = crash;
		var camera = Add<CubeRotationManager> ("CameraCube", car);
		camera.ParentHomove = mover;
		camera.PCAI = lane;
		camera.RightTurnPoint1 = 30;
		camera.RightTurnPoint2 = 40;
		camera.LeftTurnPoint1 = 90;
		camera.LeftTurnPoint2 = 100;

		var laps = Add<LapCountManager> ("LapCounter");
		laps.PlayerHomove = mover;
		// Eight laps on level 3 match the eight lap latches in PickUpsManagerL3.
		laps.TotalLaps = level == 3 ? 8 : 6;
		GameObject canvas = Make ("Canvass");
		var speed = Add<PlayerCarSpeedManager> ("SpeedManager");
		speed.CarScript = mover;
		speed.LCM = laps;
		speed.CarSpeedText = Add<Text> ("SpeedText", canvas);
		speed.DecreasingSpeedPoint1 = 60;
		speed.DecreasingSpeedPoint2 = 70;

		for (int i = 1; i <= 2; i++) {
			GameObject opponent = Make ("Opponent" + i);
			var move = opponent.AddComponent<hoMove> ();
			move.path = path;
			// Opponents start at points 20 and 40 with speeds 60 and 80; only the second has
			// RandomlyChangeLane set.
			move.currentPoint = 20 * i;
			move.speed = 40 + 20 * i;
			opponent.AddComponent<Opponent_AI> ().MyLane = i - 1;
			var lanes = opponent.AddComponent<OpponentLaneChageController> ();
			lanes.Player_Car = car.transform;
			lanes.CanChangeLane = lanes.CanMoveRight = lanes.CanMoveCenter = lanes.CanMoveLeft = true;
			lanes.RandomlyChangeLane = i == 2;
			var animation = opponent.AddComponent<Animation> ();
			foreach (string clip in new[] { "RightFromMiddle", "LeftFromMiddle", "MiddleFromRight", "MiddleFromLeft" })
				animation.AddClip ("PlayerCarMoving" + clip);
			opponent.AddComponent<Collider> ();
		}

		Add<CheckGameState> ("GameState").Canvass = canvas;
		var ads = Add<AdsManager> ("AdsManager");
		ads.playscreenpanel = Make ("playscreenpanel", ads.gameObject);
		ads.PausePanel = Make ("PausePanel", ads.gameObject, false);
		ads.Completepanel = Make ("Completepanel", ads.gameObject, false);
		ads.Failpanel = Make ("Failpanel", ads.gameObject, false);
		foreach (int point in new[] { 15, 50, 100 })
			Add<DestroyOnPlayerPassBy> ("Prop").transform.position = path.transform.GetChild (point).position * 1.04f;

		GameObject fuel = Pack ("FuelPack"), health = Pack ("HealthPack");
		if (level == 2)
			Pickups (Add<PickUpsManagerL2> ("PickUpsManagerL2"), path, mover, laps, fuel, health);
		if (level == 3) {
			Pickups (Add<PickUpsManagerL3> ("PickUpsManagerL3"), path, mover, laps, fuel, health);
			var cash = Add<CashPickUpManagerL3> ("CashPickUpManagerL3");
			cash.CashPack = Pack ("CashPack");
			cash.PathParent = path;
			cash.LCM = laps;
		}
	}

	static GameObject Pack (string name)
	{
		return PlayerLoop.MakePrefab (Add<DestroyOnPlayerPassBy> (name).gameObject);
	}

	/// <summary>
	/// Each lap's ranges, in path point numbers: pair 1 (points 1 and 2) from 10 to 20, pair 2 from
	/// 50 to 60, pair 3 from 90 to 100; health packs 20 points further on.
	/// </summary>
	static void Pickups (MonoBehaviour manager, GameObject path, hoMove mover, LapCountManager laps, GameObject fuel, GameObject health)
	{
		// The manager is taken as MonoBehaviour and filled by field name, so one method serves
		// both the level 2 and level 3 managers.
		Set (manager, "PathParent", path);
		Set (manager, "PlayerHomove", mover);
		Set (manager, "LCM", laps);
		Set (manager, "FuelPackk", fuel);
		Set (manager, "HealthPackk", health);
		foreach (var field in manager.GetType ().GetFields ()) {
			Match range = Regex.Match (field.Name, @"^Lap\d_(Fuel|Health)Point(\d)$");
			if (range.Success) {
				int point = int.Parse (range.Groups [2].Value);
				// Integer division pairs the points: Fuel 1 to 6 get 10, 20, 50, 60, 90, 100 and
				// Health 30, 40, 70, 80, 110, 120, e.g. Lap2_HealthPoint3 = 10 + 40 + 20 = 70.
				// Fields the pattern misses keep their default.
				field.SetValue (manager, 10 + 40 * ((point - 1) / 2) + (range.Groups [1].Value == "Health" ? 20 : 0) + (point % 2 == 0 ? 10 : 0));
			}
		}
	}
}
