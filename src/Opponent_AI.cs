using UnityEngine;

/// <summary>
/// The lane an opponent drives in (-1 left, 0 centre, 1 right); OpponentLaneChageController changes it.
/// </summary>
public class Opponent_AI : MonoBehaviour {

	public int MyLane;
}
