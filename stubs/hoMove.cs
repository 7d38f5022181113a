// Stand-in for the waypoint-following asset the scripts drive: moves its object along the children
// of a path object at speed units a second, from the last waypoint back to the first (a lap).
using UnityEngine;

public class hoMove : MonoBehaviour
{
	public float speed;
	public int currentPoint;
	public GameObject path;

	public void ChangeSpeed (float value)
	{
		speed = value;
	}

	void Start ()
	{
		transform.position = path.transform.GetChild (currentPoint).position;
	}

	void Update ()
	{
		float step = speed * Time.deltaTime;
		while (step > 0f) {
			int next = (currentPoint + 1) % path.transform.childCount;
			Vector3 target = path.transform.GetChild (next).position;
			float distance = Vector3.Distance (transform.position, target);
			if (step < distance) {
				transform.position = transform.position + (target - transform.position) * (step / distance);
				return;
			}
			transform.position = target;
			currentPoint = next;
			step -= distance;
		}
	}
}
