/*
 * While another collider stays inside this trigger, saves the car index for its tag (car1 to car5
 * map to 0 to 4) under "car", which Car_Activation reads in Start.
 */
using UnityEngine;

public class Detect_Car : MonoBehaviour {

	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update ()
	{
		Debug.Log (PlayerPrefs.GetInt ("car"));
	}

	void OnTriggerStay(Collider col)
	{
		Debug.Log ("collision");

		if (col.gameObject.tag == "car1")
		{
			PlayerPrefs.SetInt ("car", 0);
		}


		if (col.gameObject.tag == "car2")
		{
			PlayerPrefs.SetInt ("car", 1);
		}


		if (col.gameObject.tag == "car3")
		{
			PlayerPrefs.SetInt ("car", 2);
		}


		if (col.gameObject.tag == "car4")
		{
			PlayerPrefs.SetInt ("car", 3);
		}

		if (col.gameObject.tag == "car5")
		{
			PlayerPrefs.SetInt ("car", 4);
		}
			
	}
}
