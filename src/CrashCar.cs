using UnityEngine;

/// <summary>
/// Marks the player car as crashed, once, when an opponent touches it; PlayerCarSpeedManager reads
/// CAR_CRASHED to brake.
/// </summary>
public class CrashCar : MonoBehaviour {

	public bool once;

	void Start () {

		PlayerPrefs.SetInt ("CAR_CRASHED", 0);
	}

	void OnTriggerEnter (Collider col) {

		if (col.gameObject.GetComponent<Opponent_AI> () && !once) {

			once = true;
			PlayerPrefs.SetInt ("CAR_CRASHED", 1);
		}
	}
}
