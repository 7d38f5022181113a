/*
 * Slides this object sideways in its parent's space toward PCAI's lane, and turns it about Y while
 * ParentHomove.currentPoint sits inside configured point ranges. Each frame Update first eases the
 * stored X offset in SetCamPosition and writes the local position, then tests sixteen ranges,
 * right turns before left, and falls back to no rotation.
 */
using UnityEngine;

public class CubeRotationManager : MonoBehaviour {

	public hoMove ParentHomove;
	public PlayerCarAI PCAI;

	/// <summary>
	/// Yaw in degrees set on right-turn ranges; left-turn ranges use its negative.
	/// </summary>
	public float RotationValue = 30f;

	/// <summary>
	/// Fields are read in pairs, odd as start and even as end of an inclusive range of
	/// currentPoint. A pair left at 1000 and 1000 matches only when currentPoint is exactly 1000,
	/// and a pair whose start is above its end never matches.
	/// </summary>
	public int RightTurnPoint1 = 1000;
	public int RightTurnPoint2 = 1000;
	public int RightTurnPoint3 = 1000;
	public int RightTurnPoint4 = 1000;
	public int RightTurnPoint5 = 1000;
	public int RightTurnPoint6 = 1000;
	public int RightTurnPoint7 = 1000;
	public int RightTurnPoint8 = 1000;
	public int RightTurnPoint9 = 1000;
	public int RightTurnPoint10 = 1000;
	public int RightTurnPoint11 = 1000;
	public int RightTurnPoint12 = 1000;
	public int RightTurnPoint13 = 1000;
	public int RightTurnPoint14 = 1000;
	public int RightTurnPoint15 = 1000;
	public int RightTurnPoint16 = 1000;

	public int LeftTurnPoint1 = 1000;
	public int LeftTurnPoint2 = 1000;
	public int LeftTurnPoint3 = 1000;
	public int LeftTurnPoint4 = 1000;
	public int LeftTurnPoint5 = 1000;
	public int LeftTurnPoint6 = 1000;
	public int LeftTurnPoint7 = 1000;
	public int LeftTurnPoint8 = 1000;
	public int LeftTurnPoint9 = 1000;
	public int LeftTurnPoint10 = 1000;
	public int LeftTurnPoint11 = 1000;
	public int LeftTurnPoint12 = 1000;
	public int LeftTurnPoint13 = 1000;
	public int LeftTurnPoint14 = 1000;
	public int LeftTurnPoint15 = 1000;
	public int LeftTurnPoint16 = 1000;

	/// <summary>
	/// Eased local X, kept between frames and starting at 0.
	/// </summary>
	private float XposValue;
	

	/// <summary>
	/// Moves XposValue part of the way to 10, 0 or -10 for CarLane 1, 0 or -1; any other lane value
	/// leaves it where it is.
	/// </summary>
	void SetCamPosition()
	{
		switch (PCAI.CarLane) {
			
		case 1:
			// With t = deltaTime*2 at 60 frames per second, about 3.3 percent of the remaining gap
			// closes each frame, so from 0 the first step is about 0.33. Lerp clamps t, so a frame
			// longer than half a second snaps straight to the target.
			XposValue = Mathf.Lerp (XposValue , 10, Time.deltaTime*2);
			break;
			
		case 0:
			XposValue = Mathf.Lerp (XposValue , 0, Time.deltaTime*2);
			break;
			
		case -1:
			XposValue = Mathf.Lerp(XposValue , -10, Time.deltaTime*2);
			break;
		}
	}

	// Use this for initialization
	void Start () {
	
	}
	
	void Update () {
	
		SetCamPosition ();

		// Y and Z are forced to -10 and 0 every frame, overriding any other change to the local
		// position.
		gameObject.transform.localPosition = new Vector3(XposValue, -10, 0);

		// Checks stop at the first matching range, so where a right range and a left range
		// overlap, the right turn wins.
		if (ParentHomove.currentPoint >= RightTurnPoint1 && ParentHomove.currentPoint <= RightTurnPoint2) {
		
			transform.localEulerAngles = new Vector3 (0, RotationValue, 0);
		
		} else if (ParentHomove.currentPoint >= RightTurnPoint3 && ParentHomove.currentPoint <= RightTurnPoint4) {
		
			transform.localEulerAngles = new Vector3 (0, RotationValue, 0);
		
		}
		else if (ParentHomove.currentPoint >= RightTurnPoint5 && ParentHomove.currentPoint <= RightTurnPoint6) {
			
			transform.localEulerAngles = new Vector3 (0, RotationValue, 0);
			
		}
		else if (ParentHomove.currentPoint >= RightTurnPoint7 && ParentHomove.currentPoint <= RightTurnPoint8) {
			
			transform.localEulerAngles = new Vector3 (0, RotationValue, 0);
			
		}
		else if (ParentHomove.currentPoint >= RightTurnPoint9 && ParentHomove.currentPoint <= RightTurnPoint10) {
			
			transform.localEulerAngles = new Vector3 (0, RotationValue, 0);
			
		}
		else if (ParentHomove.currentPoint >= RightTurnPoint11 && ParentHomove.currentPoint <= RightTurnPoint12) {
			
			transform.localEulerAngles = new Vector3 (0, RotationValue, 0);
			
		}
		else if (ParentHomove.currentPoint >= RightTurnPoint13 && ParentHomove.currentPoint <= RightTurnPoint14) {
			
			transform.localEulerAngles = new Vector3 (0, RotationValue, 0);
			
		}
		else if (ParentHomove.currentPoint >= RightTurnPoint15 && ParentHomove.currentPoint <= RightTurnPoint16) {
			
			transform.localEulerAngles = new Vector3 (0, RotationValue, 0);
			
		}




		else if (ParentHomove.currentPoint >= LeftTurnPoint1 && ParentHomove.currentPoint <= LeftTurnPoint2) {
		
			transform.localEulerAngles = new Vector3 (0, -RotationValue, 0);
		
		} else if (ParentHomove.currentPoint >= LeftTurnPoint3 && ParentHomove.currentPoint <= LeftTurnPoint4) {
		
			transform.localEulerAngles = new Vector3 (0, -RotationValue, 0);
		
		}
		else if (ParentHomove.currentPoint >= LeftTurnPoint5 && ParentHomove.currentPoint <= LeftTurnPoint6) {
			
			transform.localEulerAngles = new Vector3 (0, -RotationValue, 0);
			
		}
		else if (ParentHomove.currentPoint >= LeftTurnPoint7 && ParentHomove.currentPoint <= LeftTurnPoint8) {
			
			transform.localEulerAngles = new Vector3 (0, -RotationValue, 0);
			
		}
		else if (ParentHomove.currentPoint >= LeftTurnPoint9 && ParentHomove.currentPoint <= LeftTurnPoint10) {
			
			transform.localEulerAngles = new Vector3 (0, -RotationValue, 0);
			
		}
		else if (ParentHomove.currentPoint >= LeftTurnPoint11 && ParentHomove.currentPoint <= LeftTurnPoint12) {
			
			transform.localEulerAngles = new Vector3 (0, -RotationValue, 0);
			
		}
		else if (ParentHomove.currentPoint >= LeftTurnPoint13 && ParentHomove.currentPoint <= LeftTurnPoint14) {
			
			transform.localEulerAngles = new Vector3 (0, -RotationValue, 0);
			
		}
		else if (ParentHomove.currentPoint >= LeftTurnPoint15 && ParentHomove.currentPoint <= LeftTurnPoint16) {
			
			transform.localEulerAngles = new Vector3 (0, -RotationValue, 0);
			
		}

		else {
		
			// Outside every range the yaw snaps back to 0 at once, unlike the eased X offset.
			transform.localEulerAngles = new Vector3 (0, 0, 0);

		}

	}
}
