/*
 * Destroys this object DestroyTime seconds after PlayerCar/CarLane first comes within 25 units,
 * looking that object up each frame until found.
 */
using UnityEngine;

public class DestroyOnPlayerPassBy : MonoBehaviour {

	public GameObject CarLAne;
	bool once;
	public float DestroyTime = 2f;

	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
		if (!CarLAne) {

			CarLAne = GameObject.Find ("PlayerCar/CarLane");

		} else if (Vector3.Distance (transform.position, CarLAne.transform.position) <= 25 && !once) {

			once = true;
			Destroy (gameObject, DestroyTime);
		
		}

	}
}
