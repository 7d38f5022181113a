using UnityEngine;

/// <summary>
/// Counts the player's laps: one more each time its path point goes back to the start. The lap
/// after the last one completes the level instead.
/// </summary>
public class LapCountManager : MonoBehaviour {

	public hoMove PlayerHomove;
	public int TotalLaps = 6;
	public int CurrentLap = 1;
	public bool LevelCompleted;
	int LastPoint;

	void Update () {

		if (PlayerHomove.currentPoint < LastPoint) {

			if (CurrentLap < TotalLaps) {
				CurrentLap++;
			} else {
				LevelCompleted = true;
			}
		}
		LastPoint = PlayerHomove.currentPoint;
	}
}
