using UnityEngine;

/// <summary>
/// The player's lane: -1 left, 0 centre, 1 right, moved one lane by the arrow keys.
/// </summary>
public class PlayerCarAI : MonoBehaviour {

	public int CarLane = 0;

	void Update () {

		if (Input.GetKeyDown (KeyCode.RightArrow) && CarLane < 1) {
			CarLane++;
		} else if (Input.GetKeyDown (KeyCode.LeftArrow) && CarLane > -1) {
			CarLane--;
		}
	}
}
