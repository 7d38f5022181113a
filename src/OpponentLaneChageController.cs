/*
 * Moves a car one lane at a time by playing lane-change animations and updating its Opponent_AI
 * lane. Requests come either from a repeating timer when RandomlyChangeLane is set, or from
 * Player_Car coming within LaneChangingDistance with a cooldown between triggers. Update then
 * turns a pending request into whatever move the CanMove flags allow.
 */
using UnityEngine;

public class OpponentLaneChageController : MonoBehaviour {


	/// <summary>
	/// Blocks proximity triggers; it starts true so that none fire in the first 3 seconds, and is
	/// set again for 10 seconds after each trigger.
	/// </summary>
	bool WaitForNextLap = true;

	public bool RandomlyChangeLane;

	public bool CanChangeLane;

	public bool CanMoveRight;
	public bool CanMoveCenter;
	public bool CanMoveLeft;

	public bool ChangeMyLane;
	
	public Transform Player_Car;

	public float LaneChangingSpeed = 1.25f;

	public float LaneChangingDistance = 80;

	public float RandomLaneChangingTimeInterval = 10f;

	void NoMoreWait()
	{
		WaitForNextLap = false;
	}

	/// <summary>
	/// Raises a request and reschedules itself, so requests repeat every
	/// RandomLaneChangingTimeInterval seconds from Start onward.
	/// </summary>
	void ChangeLaneTrue()
	{
		ChangeMyLane = true;
		Invoke ("ChangeLaneTrue", RandomLaneChangingTimeInterval);
	}

	void Start () {
	
		Invoke ("NoMoreWait", 3f);

		if (RandomlyChangeLane) {
		
			ChangeLaneTrue ();

		}
	}
	
	// Update is called once per frame
	void Update () {

		if (!RandomlyChangeLane) {

			if (Player_Car) {

				if (Vector3.Distance (transform.position, Player_Car.position) <= LaneChangingDistance && !WaitForNextLap && CanChangeLane) {

					WaitForNextLap = true;

					ChangeMyLane = true;

					Invoke ("NoMoreWait", 10f);

					print ("Here");
				}
			}
		}



		// While CanChangeLane is false a request stays pending; once handled it is cleared even if
		// the CanMove flags block every move, so a blocked request is dropped, not retried.
		if (CanChangeLane) {
		
			if (ChangeMyLane) {
			
				ChangeMyLane = false;

				// Side lanes can only return to the center and the center picks a side, so a car
				// never jumps straight from -1 to 1.
				switch (gameObject.GetComponent<Opponent_AI> ().MyLane) {
				
				case -1:
					
					if (CanMoveCenter) {
						
						PlayMovingFromLeftToMiddle ();
						gameObject.GetComponent<Opponent_AI> ().MyLane = 0;
					}
					break;
					
				case 0:
					if (CanMoveRight && CanMoveLeft) {
						
						// Integer Random.Range excludes 3, giving 1 or 2 with even odds.
						switch (Random.Range (1, 3)) {
							
						case 1:
							
							PlayMovingFromMiddleToRight ();
							gameObject.GetComponent<Opponent_AI> ().MyLane = 1;
							break;
							
						case 2:
							PlayMovingFromMiddleToLeft ();
							gameObject.GetComponent<Opponent_AI> ().MyLane = -1;
							break;
						}
					} else if (CanMoveRight && !CanMoveLeft) {
						
						PlayMovingFromMiddleToRight ();
						gameObject.GetComponent<Opponent_AI> ().MyLane = 1;
						
					} else if (!CanMoveRight && CanMoveLeft) {
						
						PlayMovingFromMiddleToLeft ();
						gameObject.GetComponent<Opponent_AI> ().MyLane = -1;
						
					} else if (!CanMoveRight && !CanMoveLeft) {
						
					}
					break;
					
				case 1:
					
					if (CanMoveCenter) {
						
						PlayMovingFromRightToMiddle ();
						gameObject.GetComponent<Opponent_AI> ().MyLane = 0;
					}
					break;
					
				}
			}
		}
	}

	void PlayMovingFromMiddleToRight()
	{
		// Sets the clip's playback speed before the 0.2-second cross-fade starts it; the other
		// three move methods work the same way.
		GetComponent<Animation>() ["PlayerCarMovingRightFromMiddle"].speed =LaneChangingSpeed;
		GetComponent<Animation>().CrossFade("PlayerCarMovingRightFromMiddle",0.2f);
		
	}

	void PlayMovingFromMiddleToLeft()
	{
		GetComponent<Animation>() ["PlayerCarMovingLeftFromMiddle"].speed =LaneChangingSpeed;
		GetComponent<Animation>().CrossFade("PlayerCarMovingLeftFromMiddle",0.2f);
		
	}

	void PlayMovingFromRightToMiddle()
	{
		GetComponent<Animation>() ["PlayerCarMovingMiddleFromRight"].speed =LaneChangingSpeed;
		GetComponent<Animation>().CrossFade("PlayerCarMovingMiddleFromRight",0.2f);
		
	}

	void PlayMovingFromLeftToMiddle()
	{
		GetComponent<Animation>() ["PlayerCarMovingMiddleFromLeft"].speed =LaneChangingSpeed;
		GetComponent<Animation>().CrossFade("PlayerCarMovingMiddleFromLeft",0.2f);
		
	}



}
