/*
 * Pins this object to its starting local position every frame and hides its mesh once CC.once is
 * true.
 */
using UnityEngine;

public class FreezeMyPositionPlayer : MonoBehaviour {

	public Vector3 InitialPosition;
	public CrashCar CC;

	void Start () {
	
		InitialPosition = transform.localPosition;
	}
	
	// Update is called once per frame
	void Update () {
	
		transform.localPosition = InitialPosition;

		if (CC.once) {
		
			gameObject.GetComponent<MeshRenderer> ().enabled = false;

		}
	}
}
