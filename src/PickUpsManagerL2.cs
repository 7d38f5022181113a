/*
 * Places fuel and health pickup prefabs along a waypoint path as the race reaches each lap. Update
 * polls the lap counter every frame and, through one latch flag per lap, calls that lap's
 * placement method once. Each placement method reads waypoint ranges set in the inspector and
 * passes them to the spawn helpers. A helper picks a random waypoint in the range and instantiates
 * a pack there, either on the centre line or shifted sideways. The path's children must be in
 * order, because the ranges address them by 1-based position.
 */
using System.Timers;
using System;
using UnityEngine;

public class PickUpsManagerL2 : MonoBehaviour
{
	/// <summary>
	/// Its children are the waypoints. The ranges below count them from 1, so the child index is
	/// point - 1.
	/// </summary>
	public GameObject PathParent;
	public hoMove PlayerHomove;
	/// <summary>
	/// Read every frame for CurrentLap, which is the only member used from it here.
	/// </summary>
	public LapCountManager LCM;

	/// <summary>
	/// One latch per lap from 1 to 6. A latch is never cleared once set, so each lap's items spawn
	/// at most once for this component's lifetime, even if CurrentLap returns to an earlier value.
	/// </summary>
	bool once1;
	bool once2;
	bool once3;
	bool once4;
	bool once5;
	bool once6;

	/// <summary>
	/// Each lap has two ranges per pickup type, Point1..Point2 and Point3..Point4, both ends
	/// inclusive, in 1-based waypoint numbers. Some placement methods also slide a range forward by
	/// whole waypoints, so the last shifted range must still fall within the path's children.
	/// </summary>
	public int Lap1_FuelPoint1 = 1000;
	public int Lap1_FuelPoint2 = 1000;
	public int Lap1_FuelPoint3 = 1000;
	public int Lap1_FuelPoint4 = 1000;

	public int Lap2_FuelPoint1 = 1000;
	public int Lap2_FuelPoint2 = 1000;
	public int Lap2_FuelPoint3 = 1000;
	public int Lap2_FuelPoint4 = 1000;

	public int Lap3_FuelPoint1 = 1000;
	public int Lap3_FuelPoint2 = 1000;
	public int Lap3_FuelPoint3 = 1000;
	public int Lap3_FuelPoint4 = 1000;

	public int Lap4_FuelPoint1 = 1000;
	public int Lap4_FuelPoint2 = 1000;
	public int Lap4_FuelPoint3 = 1000;
	public int Lap4_FuelPoint4 = 1000;

	public int Lap5_FuelPoint1 = 1000;
	public int Lap5_FuelPoint2 = 1000;
	public int Lap5_FuelPoint3 = 1000;
	public int Lap5_FuelPoint4 = 1000;

	public int Lap6_FuelPoint1 = 1000;
	public int Lap6_FuelPoint2 = 1000;
	public int Lap6_FuelPoint3 = 1000;
	public int Lap6_FuelPoint4 = 1000;

	public int Lap1_HealthPoint1 = 1000;
	public int Lap1_HealthPoint2 = 1000;
	public int Lap1_HealthPoint3 = 1000;
	public int Lap1_HealthPoint4 = 1000;
				
	public int Lap2_HealthPoint1 = 1000;
	public int Lap2_HealthPoint2 = 1000;
	public int Lap2_HealthPoint3 = 1000;
	public int Lap2_HealthPoint4 = 1000;

	public int Lap3_HealthPoint1 = 1000;
	public int Lap3_HealthPoint2 = 1000;
	public int Lap3_HealthPoint3 = 1000;
	public int Lap3_HealthPoint4 = 1000;

	public int Lap4_HealthPoint1 = 1000;
	public int Lap4_HealthPoint2 = 1000;
	public int Lap4_HealthPoint3 = 1000;
	public int Lap4_HealthPoint4 = 1000;

	public int Lap5_HealthPoint1 = 1000;
	public int Lap5_HealthPoint2 = 1000;
	public int Lap5_HealthPoint3 = 1000;
	public int Lap5_HealthPoint4 = 1000;

	public int Lap6_HealthPoint1 = 1000;
	public int Lap6_HealthPoint2 = 1000;
	public int Lap6_HealthPoint3 = 1000;
	public int Lap6_HealthPoint4 = 1000;
		

	/// <summary>
	/// Prefabs cloned by the spawn helpers. The clones are placed at world positions and given no
	/// parent.
	/// </summary>
	public GameObject FuelPackk;
	public GameObject HealthPackk;

	void Start ()
	{
	}
	
	// Update is called once per frame
	void Update ()
	{
		// Only the first matching branch runs in a frame, and a lap number outside 1–6 spawns
		// nothing.
		if (LCM.CurrentLap == 1 && !once1) {
			once1 = true;
			PlaceLap1Items ();
		} else if (LCM.CurrentLap == 2 && !once2) {
			once2 = true;
			PlaceLap2Items ();
		}else if (LCM.CurrentLap == 3 && !once3) {
			once3 = true;
			PlaceLap3Items ();
		}else if (LCM.CurrentLap == 4 && !once4) {
			once4 = true;
			PlaceLap4Items ();
		}else if (LCM.CurrentLap == 5 && !once5) {
			once5 = true;
			PlaceLap5Items ();
		}else if (LCM.CurrentLap == 6 && !once6) {
			once6 = true;
			PlaceLap6Items ();
		}
	}
	/// <summary>
	/// Random.Range with ints excludes its upper bound, hence Point2 + 1, and the -1 turns the
	/// 1-based point into a child index. Example: Point1 5 and Point2 8 draw a number from 5 to 8
	/// and read child 4 to 7.
	/// </summary>
	void InstantiateFuelPack(int Point1, int Point2){
		Instantiate (FuelPackk, PathParent.transform.GetChild (UnityEngine.Random.Range(Point1, Point2 + 1)-1).transform.position, Quaternion.identity);
	}	
	/// <summary>
	/// The lane variants add 14.5 units on the world x axis to the waypoint position, +14.5 for
	/// right and -14.5 for left. This offset ignores the path's heading at that waypoint.
	/// </summary>
	void InstantiateFuelPackOnRightLane(int Point1, int Point2){
		Instantiate (FuelPackk, PathParent.transform.GetChild (UnityEngine.Random.Range(Point1, Point2 + 1)-1).transform.position + new Vector3(14.5f,0,0), Quaternion.identity);
	}	
	void InstantiateFuelPackOnLeftLane(int Point1, int Point2){
		Instantiate (FuelPackk, PathParent.transform.GetChild (UnityEngine.Random.Range(Point1, Point2 + 1)-1).transform.position + new Vector3(-14.5f,0,0), Quaternion.identity);
	}	
	/// <summary>
	/// Same placement as the fuel helpers, but with the health prefab.
	/// </summary>
	void InstantiateHealthPack(int Point1, int Point2){
		Instantiate (HealthPackk, PathParent.transform.GetChild (UnityEngine.Random.Range(Point1, Point2 + 1)-1).transform.position, Quaternion.identity);
	}
	void InstantiateHealthPackOnRightLane(int Point1, int Point2){
		Instantiate (HealthPackk, PathParent.transform.GetChild (UnityEngine.Random.Range(Point1, Point2 + 1)-1).transform.position + new Vector3(14.5f,0,0), Quaternion.identity);
	}
	void InstantiateHealthPackOnLeftLane(int Point1, int Point2){
		Instantiate (HealthPackk, PathParent.transform.GetChild (UnityEngine.Random.Range(Point1, Point2 + 1)-1).transform.position + new Vector3(-14.5f,0,0), Quaternion.identity);
	}

	/// <summary>
	/// Lap 1 places one fuel pack in a random lane, a row of four fuel packs on the centre line,
	/// then one health pack in a random lane. Only the third and fourth health points are read for
	/// this lap.
	/// </summary>
	void PlaceLap1Items(){
		// Range(1, 4) yields 1, 2 or 3 with equal odds, picking the centre, right or left lane.
		switch (UnityEngine.Random.Range (1, 4)) {//1stFuel
		case 1:
			InstantiateFuelPack (Lap1_FuelPoint1, Lap1_FuelPoint2);
			break;
		case 2:
			InstantiateFuelPackOnRightLane (Lap1_FuelPoint1, Lap1_FuelPoint2);
			break;
		case 3:
			InstantiateFuelPackOnLeftLane (Lap1_FuelPoint1, Lap1_FuelPoint2);
			break;
		}//1stFuel
		// Each pack's range is the previous one moved on by one waypoint. Example: Point3 10 and
		// Point4 12 give draws from 10–12, 11–13, 12–14 and 13–15, so neighbouring packs' ranges
		// overlap.
		InstantiateFuelPack (Lap1_FuelPoint3, Lap1_FuelPoint4);//2ndFuel
		InstantiateFuelPack (Lap1_FuelPoint3+1, Lap1_FuelPoint4+1);//3rdFuel
		InstantiateFuelPack (Lap1_FuelPoint3+2, Lap1_FuelPoint4+2);//4thFuel
		InstantiateFuelPack (Lap1_FuelPoint3+3, Lap1_FuelPoint4+3);//5thFuel


		switch (UnityEngine.Random.Range (1, 4)) {
		case 1:
			InstantiateHealthPack (Lap1_HealthPoint3, Lap1_HealthPoint4);
			break;
		case 2:
			InstantiateHealthPackOnRightLane (Lap1_HealthPoint3, Lap1_HealthPoint4);
			break;
		case 3:
			InstantiateHealthPackOnLeftLane (Lap1_HealthPoint3, Lap1_HealthPoint4);
			break;
		}
	}

	/// <summary>
	/// Lap 2 places a row of four fuel packs on the right lane and a row of four on the centre. It
	/// then adds one centre health pack and one health pack in a random lane.
	/// </summary>
	void PlaceLap2Items(){
		InstantiateFuelPackOnRightLane (Lap2_FuelPoint1, Lap2_FuelPoint2);//1stFuel
		InstantiateFuelPackOnRightLane (Lap2_FuelPoint1+1, Lap2_FuelPoint2+1);//2ndFuel
		InstantiateFuelPackOnRightLane (Lap2_FuelPoint1+2, Lap2_FuelPoint2+2);//3rdFuel
		InstantiateFuelPackOnRightLane (Lap2_FuelPoint1+3, Lap2_FuelPoint2+3);//4thFuel

		InstantiateFuelPack (Lap2_FuelPoint3, Lap2_FuelPoint4);//5thFuel
		InstantiateFuelPack (Lap2_FuelPoint3+1, Lap2_FuelPoint4+1);//6thFuel
		InstantiateFuelPack (Lap2_FuelPoint3+2, Lap2_FuelPoint4+2);//7thFuel
		InstantiateFuelPack (Lap2_FuelPoint3+3, Lap2_FuelPoint4+3);//8thFuel

		InstantiateHealthPack (Lap2_HealthPoint1, Lap2_HealthPoint2);

		switch (UnityEngine.Random.Range (1, 4)) {
		case 1:
			InstantiateHealthPack (Lap2_HealthPoint3, Lap2_HealthPoint4);
			break;
		case 2:
			InstantiateHealthPackOnRightLane (Lap2_HealthPoint3, Lap2_HealthPoint4);
			break;
		case 3:
			InstantiateHealthPackOnLeftLane (Lap2_HealthPoint3, Lap2_HealthPoint4);
			break;
		}
	}

	/// <summary>
	/// Lap 3 places a random-lane fuel pack, then a centre row of five fuel packs from
	/// Point3..Point4 shifted by 0 to 4.
	/// </summary>
	void PlaceLap3Items(){
		switch (UnityEngine.Random.Range (1, 4)) {//1stFuel
		case 1:
			InstantiateFuelPack (Lap3_FuelPoint1, Lap3_FuelPoint2);
			break;
		case 2:
			InstantiateFuelPackOnRightLane (Lap3_FuelPoint1, Lap3_FuelPoint2);
			break;
		case 3:
			InstantiateFuelPackOnLeftLane (Lap3_FuelPoint1, Lap3_FuelPoint2);
			break;
		}//1stFuel
		InstantiateFuelPack (Lap3_FuelPoint3, Lap3_FuelPoint4);//2ndFuel
		InstantiateFuelPack (Lap3_FuelPoint3+1, Lap3_FuelPoint4+1);//3rdFuel
		InstantiateFuelPack (Lap3_FuelPoint3+2, Lap3_FuelPoint4+2);//4thFuel
		InstantiateFuelPack (Lap3_FuelPoint3+3, Lap3_FuelPoint4+3);//5thFuel
		InstantiateFuelPack (Lap3_FuelPoint3+4, Lap3_FuelPoint4+4);//6thFuel

		InstantiateHealthPack (Lap3_HealthPoint1, Lap3_HealthPoint2);

		// Range(1, 3) yields only 1 or 2, so this health pack goes to the right or left lane,
		// never the centre.
		switch (UnityEngine.Random.Range (1, 3)) {
		case 1:
			InstantiateHealthPackOnRightLane (Lap3_HealthPoint3, Lap3_HealthPoint4);
			break;
		case 2:
			InstantiateHealthPackOnLeftLane (Lap3_HealthPoint3, Lap3_HealthPoint4);
			break;
		}
	}

	/// <summary>
	/// Lap 4 places two centre rows of five fuel packs each. The first row needs waypoints up to
	/// Lap4_FuelPoint2 + 4, and the second up to Lap4_FuelPoint4 + 4.
	/// </summary>
	void PlaceLap4Items(){
		InstantiateFuelPack (Lap4_FuelPoint1, Lap4_FuelPoint2);
		InstantiateFuelPack (Lap4_FuelPoint1+1, Lap4_FuelPoint2+1);
		InstantiateFuelPack (Lap4_FuelPoint1+2, Lap4_FuelPoint2+2);
		InstantiateFuelPack (Lap4_FuelPoint1+3, Lap4_FuelPoint2+3);
		InstantiateFuelPack (Lap4_FuelPoint1+4, Lap4_FuelPoint2+4);
			
		InstantiateFuelPack (Lap4_FuelPoint3, Lap4_FuelPoint4);//6thFuel
		InstantiateFuelPack (Lap4_FuelPoint3+1, Lap4_FuelPoint4+1);//7thFuel
		InstantiateFuelPack (Lap4_FuelPoint3+2, Lap4_FuelPoint4+2);//8thFuel
		InstantiateFuelPack (Lap4_FuelPoint3+3, Lap4_FuelPoint4+3);//9thFuel
		InstantiateFuelPack (Lap4_FuelPoint3+4, Lap4_FuelPoint4+4);//10thFuel

		InstantiateHealthPack (Lap4_HealthPoint1, Lap4_HealthPoint2);

		switch (UnityEngine.Random.Range (1, 4)) {
		case 1:
			InstantiateHealthPack (Lap4_HealthPoint3, Lap4_HealthPoint4);
			break;
		case 2:
			InstantiateHealthPackOnRightLane (Lap4_HealthPoint3, Lap4_HealthPoint4);
			break;
		case 3:
			InstantiateHealthPackOnLeftLane (Lap4_HealthPoint3, Lap4_HealthPoint4);
			break;
		}
	}

	/// <summary>
	/// Lap 5 has no rows. It places one fuel pack in a random one of three lanes, a second fuel
	/// pack on a side lane only, and two centre health packs.
	/// </summary>
	void PlaceLap5Items(){
		switch (UnityEngine.Random.Range (1, 4)) {//1stFuel
		case 1:
			InstantiateFuelPack (Lap5_FuelPoint1, Lap5_FuelPoint2);
			break;
		case 2:
			InstantiateFuelPackOnRightLane (Lap5_FuelPoint1, Lap5_FuelPoint2);
			break;
		case 3:
			InstantiateFuelPackOnLeftLane (Lap5_FuelPoint1, Lap5_FuelPoint2);
			break;
		}//1stFuel
		switch (UnityEngine.Random.Range (1, 3)) {//2ndFuel
		case 1:
			InstantiateFuelPackOnRightLane (Lap5_FuelPoint3, Lap5_FuelPoint4);
			break;
		case 2:
			InstantiateFuelPackOnLeftLane (Lap5_FuelPoint3, Lap5_FuelPoint4);
			break;
		}//2ndFuel

		InstantiateHealthPack (Lap5_HealthPoint1, Lap5_HealthPoint2);
		InstantiateHealthPack (Lap5_HealthPoint3, Lap5_HealthPoint4);
	}

	/// <summary>
	/// Lap 6 places a centre row of four fuel packs, then a fifth in a random lane. It adds one
	/// centre health pack and one in a random lane.
	/// </summary>
	void PlaceLap6Items(){
		InstantiateFuelPack (Lap6_FuelPoint1, Lap6_FuelPoint2);
		InstantiateFuelPack (Lap6_FuelPoint1+1, Lap6_FuelPoint2+1);
		InstantiateFuelPack (Lap6_FuelPoint1+2, Lap6_FuelPoint2+2);
		InstantiateFuelPack (Lap6_FuelPoint1+3, Lap6_FuelPoint2+3);
		switch (UnityEngine.Random.Range (1, 4)) {//5thFuel
		case 1:
			InstantiateFuelPack (Lap6_FuelPoint3, Lap6_FuelPoint4);
			break;
		case 2:
			InstantiateFuelPackOnRightLane (Lap6_FuelPoint3, Lap6_FuelPoint4);
			break;
		case 3:
			InstantiateFuelPackOnLeftLane (Lap6_FuelPoint3, Lap6_FuelPoint4);
			break;
		}//5thFuel

		InstantiateHealthPack (Lap6_HealthPoint1, Lap6_HealthPoint2);
		switch (UnityEngine.Random.Range (1, 4)) {
		case 1:
			InstantiateHealthPack (Lap6_HealthPoint3, Lap6_HealthPoint4);
			break;
		case 2:
			InstantiateHealthPackOnRightLane (Lap6_HealthPoint3, Lap6_HealthPoint4);
			break;
		case 3:
			InstantiateHealthPackOnLeftLane (Lap6_HealthPoint3, Lap6_HealthPoint4);
			break;
		}
	}
}
