/*
 * On start, activates the one car in Cars whose index matches the saved "car" value and
 * deactivates the other four; Detect_Car writes that value. Update only logs it each frame.
 */
using UnityEngine;

public class Car_Activation : MonoBehaviour {

	/// <summary>
	/// Needs at least five entries, since each branch touches indices 0 to 4.
	/// </summary>
	public GameObject[] Cars;






	// Use this for initialization
	void Start () {
		Debug.Log (PlayerPrefs.GetInt ("car"));

		// GetInt returns 0 for an absent key, so the first car is active on a fresh install. A
		// saved value outside 0–4 matches no branch and leaves all cars as placed in the scene.
		if (PlayerPrefs.GetInt ("car") == 0) {
			Cars [0].gameObject.SetActive (true);
			Cars [1].gameObject.SetActive (false);
			Cars [2].gameObject.SetActive (false);
			Cars [3].gameObject.SetActive (false);
			Cars [4].gameObject.SetActive (false);
		}


		if (PlayerPrefs.GetInt ("car") == 1) {
			Cars [0].gameObject.SetActive (false);
			Cars [1].gameObject.SetActive (true);
			Cars [2].gameObject.SetActive (false);
			Cars [3].gameObject.SetActive (false);
			Cars [4].gameObject.SetActive (false);
		}


		if (PlayerPrefs.GetInt ("car") == 2) {
			Cars [0].gameObject.SetActive (false);
			Cars [1].gameObject.SetActive (false);
			Cars [2].gameObject.SetActive (true);
			Cars [3].gameObject.SetActive (false);
			Cars [4].gameObject.SetActive (false);
		}


		if (PlayerPrefs.GetInt ("car") == 3) {
			Cars [0].gameObject.SetActive (false);
			Cars [1].gameObject.SetActive (false);
			Cars [2].gameObject.SetActive (false);
			Cars [3].gameObject.SetActive (true);
			Cars [4].gameObject.SetActive (false);
		}

		if (PlayerPrefs.GetInt ("car") == 4) {
			Cars [0].gameObject.SetActive (false);
			Cars [1].gameObject.SetActive (false);
			Cars [2].gameObject.SetActive (false);
			Cars [3].gameObject.SetActive (false);
			Cars [4].gameObject.SetActive (true);
		}

	}
	
	// Update is called once per frame
	void Update () {
		Debug.Log (PlayerPrefs.GetInt ("car"));

	}
}
