/*
 * Tests the edge rules behind the features, one scene per test, with the same Start and Run
 * helpers. These cover lap counting and completion, crashes that count only for opponents and only
 * once, lane limits, levels outside 1 to 3, and car choices the shop does not know.
 */
using UnityEngine;
using Xunit;
using static Play;

/// <summary>The rules and branches the features rest on, with a harmless mistake each where the code checks for one.</summary>
public class RuleTests
{
	[Fact]
	public void LapsCountFromThePlayersPathAndTheLastOneCompletesTheLevel ()
	{
		// With two laps at speed 300, the level completes at the end of lap 2. The count never
		// goes past 2, and the car ends below 300 but at least 200.
		Start ("Scene1", "PlayerCarSpeed=300.0");
		var laps = Get<LapCountManager> ("LapCounter");
		laps.TotalLaps = 2;
		Run ("wait 600");
		Assert.Equal (2, laps.CurrentLap);
		Assert.False (laps.LevelCompleted);
		Run ("wait 600");
		Assert.Equal (2, laps.CurrentLap);
		Assert.True (laps.LevelCompleted);
		Assert.InRange (Get<hoMove> ("PlayerCar").speed, 200f, 299f);
	}

	[Fact]
	public void OnlyAnOpponentCrashesTheCarAndOnlyOnce ()
	{
		// The crash flag starts at 1, and the prop is given a collider so that touching it
		// actually registers.
		Start ("Scene1", "CAR_CRASHED=1");
		Obj ("Prop").AddComponent<Collider> ();
		Run ("wait 1", "touch PlayerCar Prop");
		Assert.False (Get<CrashCar> ("PlayerCar").once);
		// The preset 1 is expected to read 0 by now, and a prop does not raise it.
		Assert.Equal (0, PlayerPrefs.GetInt ("CAR_CRASHED"));
		Run ("touch PlayerCar Opponent1");
		Assert.True (Get<CrashCar> ("PlayerCar").once);
		Assert.Equal (1, PlayerPrefs.GetInt ("CAR_CRASHED"));
		PlayerPrefs.SetInt ("CAR_CRASHED", 0);
		// Once the first crash is recorded, a second opponent leaves the cleared flag at 0.
		Run ("touch PlayerCar Opponent2");
		Assert.Equal (0, PlayerPrefs.GetInt ("CAR_CRASHED"));
	}

	[Fact]
	public void PlayerLaneStaysWithinTheThreeLanes ()
	{
		Start ("Scene1");
		var car = Get<PlayerCarAI> ("PlayerCar");
		// Extra presses are ignored at the edges, so the lane stays between -1 and 1.
		Run ("press RightArrow", "press RightArrow");
		Assert.Equal (1, car.CarLane);
		Run ("press LeftArrow", "press LeftArrow", "press LeftArrow");
		Assert.Equal (-1, car.CarLane);
	}

	[Fact]
	public void ALevelOutsideOneToThreeIsComingSoonAndLoadsNothing ()
	{
		Start ("LevelSelect");
		var manager = Get<LevelSelectionManager> ("LevelSelectionManager");
		Run ("wait 1");
		// Level 5 is outside 1 to 3. Right leaves it unchanged, and play only prints "Coming Soon"
		// and loads nothing.
		manager.CurrentViewingLevel = 5;
		Run ("press RightArrow");
		Assert.Equal (5, manager.CurrentViewingLevel);
		Run ("click PlayButton", "wait 12");
		Assert.Equal (1, Printed ("level 5 Coming Soon !"));
		Assert.False (Obj ("PlayButton").activeSelf);
		Assert.False (Obj ("LoadingObjects").activeSelf);
		Assert.Equal (0, Printed ("Loaded scene"));
	}

	[Fact]
	public void AnUnknownCarLeavesTheChoiceAndTheScene ()
	{
		Start ("Shop", "car=3");
		// A car tag the shop does not know leaves the stored choice at 3. A stored 7 leaves all
		// five cars active in Scene1.
		Obj ("Car1").tag = "car9";
		Run ("touch CarDetector Car1");
		Assert.Equal (3, PlayerPrefs.GetInt ("car"));
		PlayerPrefs.SetInt ("car", 7);
		Run ("load Scene1");
		Run ("wait 1");
		for (int i = 1; i <= 5; i++)
			Assert.True (Obj ("Car" + i).activeSelf);
	}
}
