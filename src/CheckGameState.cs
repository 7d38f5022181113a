using UnityEngine;
 
public class CheckGameState : MonoBehaviour {
	
	public bool paused = false;

	public GameObject Canvass;



	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
	void OnGUI() 
	{
		if (paused){
			GUI.Label(new Rect(100, 100, 50, 30), "Game paused");
		
		}
	
	}


	/// <summary>
	/// Hides Canvass on both pause and resume, since pauseStatus is not checked here.
	/// </summary>
	void OnApplicationPause(bool pauseStatus) 
	{
		paused = pauseStatus;

		Canvass.SetActive (false);
	}
}
