/*
 * Spawns cash-pack prefabs at points of a path once per lap, driven by LCM.CurrentLap. Update
 * polls the lap every frame and, through one flag per lap, runs that lap's placement method a
 * single time. Each placement method lays center-lane packs and, for some groups, side-lane packs
 * whose side follows the parity of the saved CARS_PATTERN value. All spawning goes through three
 * helpers that turn a 1-based point number into a child of PathParent and add a fixed world X
 * offset for the lane.
 */
using UnityEngine;

public class CashPickUpManagerL3 : MonoBehaviour {

	/// <summary>
	/// Prefab copied for every pack; each copy is left in the scene and no reference to it is kept
	/// here.
	/// </summary>
	public GameObject CashPack;
	/// <summary>
	/// Its children, in order, are the path points that the point numbers below count from 1.
	/// </summary>
	public GameObject PathParent;

	public LapCountManager LCM;
	/// <summary>
	/// One flag per lap, set before the placement call so that a lap's packs spawn on its first
	/// frame only, even though CurrentLap keeps the same value for many frames. Nothing in this
	/// class clears them, so returning to an earlier lap number spawns nothing.
	/// </summary>
	bool once1 = false;
	bool once2 = false;
	bool once3 = false;
	bool once4 = false;
	bool once5 = false;
	bool once6 = false;
	bool once7 = false;
	bool once8 = false;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {

		// The else-if chain handles at most one lap per frame, and only the lap equal to
		// CurrentLap. Laps below 1 or above 8 spawn nothing, and a skipped lap number, say going
		// straight from 1 to 3, never gets its packs.
		if (LCM.CurrentLap == 1 && !once1) {
		
			once1 = true;
			PlaceLap1Cash ();
		}
		else if (LCM.CurrentLap == 2 && !once2) {
			
			once2 = true;
			PlaceLap2Cash ();
		}
		else if (LCM.CurrentLap == 3 && !once3) {
			
			once3 = true;
			PlaceLap3Cash ();
		}
		else if (LCM.CurrentLap == 4 && !once4) {
			
			once4 = true;
			PlaceLap4Cash ();
		}
		else if (LCM.CurrentLap == 5 && !once5) {
			
			once5 = true;
			PlaceLap5Cash ();
		}
		else if (LCM.CurrentLap == 6 && !once6) {
			
			once6 = true;
			PlaceLap6Cash ();
		}
		else if (LCM.CurrentLap == 7 && !once7) {
			
			once7 = true;
			PlaceLap7Cash ();
		}
		else if (LCM.CurrentLap == 8 && !once8) {
			
			once8 = true;
			PlaceLap8Cash ();
		}
	}



	void PlaceLap1Cash(){
		
		// Each call passes the same number twice, so the point is fixed rather than random; point
		// 6 becomes child index 5 of PathParent.
		InstantiateCashPackOnCenterLane (6, 6);
		InstantiateCashPackOnCenterLane (7, 7);
		InstantiateCashPackOnCenterLane (8, 8);


		// Odd patterns 1 to 9 put this group on the right lane and even patterns 2 to 10 on the
		// left. Any other value, including the default 0 when the key was never saved, matches
		// neither branch and places no side-lane packs.
		if(PlayerPrefs.GetInt("CARS_PATTERN", 0) == 1 || PlayerPrefs.GetInt("CARS_PATTERN", 0) == 3 || PlayerPrefs.GetInt("CARS_PATTERN", 0) == 5 || PlayerPrefs.GetInt("CARS_PATTERN", 0) == 7 || PlayerPrefs.GetInt("CARS_PATTERN", 0) == 9)
		{
			// Packs go on every other point, 35, 37, 39 and 41, spreading the group over seven
			// points; the left branch uses the same points.
			InstantiateCashPackOnRightLane (35, 35);
			InstantiateCashPackOnRightLane (37, 37);
			InstantiateCashPackOnRightLane (39, 39);
			InstantiateCashPackOnRightLane (41, 41);

		}
		else if(PlayerPrefs.GetInt("CARS_PATTERN", 0) == 2 || PlayerPrefs.GetInt("CARS_PATTERN", 0) == 4 || PlayerPrefs.GetInt("CARS_PATTERN", 0) == 6 || PlayerPrefs.GetInt("CARS_PATTERN", 0) == 8 || PlayerPrefs.GetInt("CARS_PATTERN", 0) == 10)

		{
			InstantiateCashPackOnLeftLane (35, 35);
			InstantiateCashPackOnLeftLane (37, 37);
			InstantiateCashPackOnLeftLane (39, 39);
			InstantiateCashPackOnLeftLane (41, 41);

		}


		// This center group comes after the side group and is placed whatever the pattern.
		InstantiateCashPackOnCenterLane (91, 91);
		InstantiateCashPackOnCenterLane (93, 93);
		InstantiateCashPackOnCenterLane (95, 95);
		InstantiateCashPackOnCenterLane (97, 97);
	
	}

	/// <summary>
	/// Lap 2 has two side groups, at points 37 to 40 and 127 to 133, placed on opposite lanes, with
	/// two center runs of three between them.
	/// </summary>
	void PlaceLap2Cash(){
		
		// The pattern is read from PlayerPrefs again in each comparison, so a value saved during
		// the race changes the side used by any lap placed afterwards.
		if(PlayerPrefs.GetInt("CARS_PATTERN", 0) == 1 || PlayerPrefs.GetInt("CARS_PATTERN", 0) == 3 || PlayerPrefs.GetInt("CARS_PATTERN", 0) == 5 || PlayerPrefs.GetInt("CARS_PATTERN", 0) == 7 || PlayerPrefs.GetInt("CARS_PATTERN", 0) == 9)
		{
			
			InstantiateCashPackOnRightLane (37, 37);
			InstantiateCashPackOnRightLane (38, 38);
			InstantiateCashPackOnRightLane (39, 39);
			InstantiateCashPackOnRightLane (40, 40);

		}
		else if(PlayerPrefs.GetInt("CARS_PATTERN", 0) == 2 || PlayerPrefs.GetInt("CARS_PATTERN", 0) == 4 || PlayerPrefs.GetInt("CARS_PATTERN", 0) == 6 || PlayerPrefs.GetInt("CARS_PATTERN", 0) == 8 || PlayerPrefs.GetInt("CARS_PATTERN", 0) == 10)
			
		{
			InstantiateCashPackOnLeftLane (37, 37);
			InstantiateCashPackOnLeftLane (38, 38);
			InstantiateCashPackOnLeftLane (39, 39);
			InstantiateCashPackOnLeftLane (40, 40);

		}

		InstantiateCashPackOnCenterLane (55, 55);
		InstantiateCashPackOnCenterLane (56, 56);
		InstantiateCashPackOnCenterLane (57, 57);
		InstantiateCashPackOnCenterLane (73, 73);
		InstantiateCashPackOnCenterLane (74, 74);
		InstantiateCashPackOnCenterLane (75, 75);


		// The sides are swapped here compared with the first group: even patterns use the right
		// lane and odd patterns the left.
		if(PlayerPrefs.GetInt("CARS_PATTERN", 0) == 2 || PlayerPrefs.GetInt("CARS_PATTERN", 0) == 4 || PlayerPrefs.GetInt("CARS_PATTERN", 0) == 6 || PlayerPrefs.GetInt("CARS_PATTERN", 0) == 8 || PlayerPrefs.GetInt("CARS_PATTERN", 0) == 10)
		{
			InstantiateCashPackOnRightLane (127, 127);
			InstantiateCashPackOnRightLane (129, 129);
			InstantiateCashPackOnRightLane (131, 131);
			InstantiateCashPackOnRightLane (133, 133);

		}
		else if(PlayerPrefs.GetInt("CARS_PATTERN", 0) == 1 || PlayerPrefs.GetInt("CARS_PATTERN", 0) == 3 || PlayerPrefs.GetInt("CARS_PATTERN", 0) == 5 || PlayerPrefs.GetInt("CARS_PATTERN", 0) == 7 || PlayerPrefs.GetInt("CARS_PATTERN", 0) == 9)
			
		{
			InstantiateCashPackOnLeftLane (127, 127);
			InstantiateCashPackOnLeftLane (129, 129);
			InstantiateCashPackOnLeftLane (131, 131);
			InstantiateCashPackOnLeftLane (133, 133);

		}
		
	}

	/// <summary>
	/// Lap 3 puts its side group first, with even patterns on the right, then eleven center packs
	/// in short runs from point 33 to 126.
	/// </summary>
	void PlaceLap3Cash(){
		
		if(PlayerPrefs.GetInt("CARS_PATTERN", 0) == 2 || PlayerPrefs.GetInt("CARS_PATTERN", 0) == 4 || PlayerPrefs.GetInt("CARS_PATTERN", 0) == 6 || PlayerPrefs.GetInt("CARS_PATTERN", 0) == 8 || PlayerPrefs.GetInt("CARS_PATTERN", 0) == 10)
		{
			
			InstantiateCashPackOnRightLane (14, 14);
			InstantiateCashPackOnRightLane (16, 16);
			InstantiateCashPackOnRightLane (18, 18);
			InstantiateCashPackOnRightLane (20, 20);
			
		}
		else if(PlayerPrefs.GetInt("CARS_PATTERN", 0) == 1 || PlayerPrefs.GetInt("CARS_PATTERN", 0) == 3 || PlayerPrefs.GetInt("CARS_PATTERN", 0) == 5 || PlayerPrefs.GetInt("CARS_PATTERN", 0) == 7 || PlayerPrefs.GetInt("CARS_PATTERN", 0) == 9)
			
		{
			InstantiateCashPackOnLeftLane (14, 14);
			InstantiateCashPackOnLeftLane (16, 16);
			InstantiateCashPackOnLeftLane (18, 18);
			InstantiateCashPackOnLeftLane (20, 20);
			
		}

		InstantiateCashPackOnCenterLane (33, 33);
		InstantiateCashPackOnCenterLane (35, 35);
		InstantiateCashPackOnCenterLane (37, 37);
		InstantiateCashPackOnCenterLane (59, 59);
		InstantiateCashPackOnCenterLane (60, 60);
		InstantiateCashPackOnCenterLane (91, 91);
		InstantiateCashPackOnCenterLane (92, 92);
		InstantiateCashPackOnCenterLane (93, 93);
		InstantiateCashPackOnCenterLane (124, 124);
		InstantiateCashPackOnCenterLane (125, 125);
		InstantiateCashPackOnCenterLane (126, 126);
	}

	/// <summary>
	/// Lap 4 follows the lap 3 side rule with a three-pack side group at 30 to 32, then twelve
	/// center packs in four runs of three, the first of which spaces its packs two points apart.
	/// </summary>
	void PlaceLap4Cash(){
		
		if(PlayerPrefs.GetInt("CARS_PATTERN", 0) == 2 || PlayerPrefs.GetInt("CARS_PATTERN", 0) == 4 || PlayerPrefs.GetInt("CARS_PATTERN", 0) == 6 || PlayerPrefs.GetInt("CARS_PATTERN", 0) == 8 || PlayerPrefs.GetInt("CARS_PATTERN", 0) == 10)
		{
			
			InstantiateCashPackOnRightLane (30, 30);
			InstantiateCashPackOnRightLane (31, 31);
			InstantiateCashPackOnRightLane (32, 32);
			
		}
		else if(PlayerPrefs.GetInt("CARS_PATTERN", 0) == 1 || PlayerPrefs.GetInt("CARS_PATTERN", 0) == 3 || PlayerPrefs.GetInt("CARS_PATTERN", 0) == 5 || PlayerPrefs.GetInt("CARS_PATTERN", 0) == 7 || PlayerPrefs.GetInt("CARS_PATTERN", 0) == 9)
			
		{
			InstantiateCashPackOnLeftLane (30, 30);
			InstantiateCashPackOnLeftLane (31, 31);
			InstantiateCashPackOnLeftLane (32, 32);
		
		}

		InstantiateCashPackOnCenterLane (60, 60);
		InstantiateCashPackOnCenterLane (62, 62);
		InstantiateCashPackOnCenterLane (64, 64);
		InstantiateCashPackOnCenterLane (103, 103);
		InstantiateCashPackOnCenterLane (104, 104);
		InstantiateCashPackOnCenterLane (105, 105);
		InstantiateCashPackOnCenterLane (113, 113);
		InstantiateCashPackOnCenterLane (114, 114);
		InstantiateCashPackOnCenterLane (115, 115);
		InstantiateCashPackOnCenterLane (135, 135);
		InstantiateCashPackOnCenterLane (136, 136);
		InstantiateCashPackOnCenterLane (137, 137);


	}

	/// <summary>
	/// Lap 5 lays three packs at each of four spots: center 7 to 9, side 22 to 24, center 60 to 62
	/// and center 127 to 129.
	/// </summary>
	void PlaceLap5Cash(){

		InstantiateCashPackOnCenterLane (7, 7);
		InstantiateCashPackOnCenterLane (8, 8);
		InstantiateCashPackOnCenterLane (9, 9);
	

		// In laps 5 to 7 odd patterns use the left lane, the reverse of laps 1 and 2.
		if(PlayerPrefs.GetInt("CARS_PATTERN", 0) == 1 || PlayerPrefs.GetInt("CARS_PATTERN", 0) == 3 || PlayerPrefs.GetInt("CARS_PATTERN", 0) == 5 || PlayerPrefs.GetInt("CARS_PATTERN", 0) == 7 || PlayerPrefs.GetInt("CARS_PATTERN", 0) == 9)
		{
			InstantiateCashPackOnLeftLane (22, 22);
			InstantiateCashPackOnLeftLane (23, 23);
			InstantiateCashPackOnLeftLane (24, 24);
		}
		else if(PlayerPrefs.GetInt("CARS_PATTERN", 0) == 2 || PlayerPrefs.GetInt("CARS_PATTERN", 0) == 4 || PlayerPrefs.GetInt("CARS_PATTERN", 0) == 6 || PlayerPrefs.GetInt("CARS_PATTERN", 0) == 8 || PlayerPrefs.GetInt("CARS_PATTERN", 0) == 10)
			
		{
			InstantiateCashPackOnRightLane (22, 22);
			InstantiateCashPackOnRightLane (23, 23);
			InstantiateCashPackOnRightLane (24, 24);
			
		}

		InstantiateCashPackOnCenterLane (60, 60);
		InstantiateCashPackOnCenterLane (61, 61);
		InstantiateCashPackOnCenterLane (62, 62);

		InstantiateCashPackOnCenterLane (127, 127);
		InstantiateCashPackOnCenterLane (128, 128);
		InstantiateCashPackOnCenterLane (129, 129);

	}


	/// <summary>
	/// Same layout as lap 5 with three spots: center 9 to 11, side 34 to 36 and center 75 to 77.
	/// </summary>
	void PlaceLap6Cash(){
		
		InstantiateCashPackOnCenterLane (9, 9);
		InstantiateCashPackOnCenterLane (10, 10);
		InstantiateCashPackOnCenterLane (11, 11);
		
		
		if(PlayerPrefs.GetInt("CARS_PATTERN", 0) == 1 || PlayerPrefs.GetInt("CARS_PATTERN", 0) == 3 || PlayerPrefs.GetInt("CARS_PATTERN", 0) == 5 || PlayerPrefs.GetInt("CARS_PATTERN", 0) == 7 || PlayerPrefs.GetInt("CARS_PATTERN", 0) == 9)
		{
			InstantiateCashPackOnLeftLane (34, 34);
			InstantiateCashPackOnLeftLane (35, 35);
			InstantiateCashPackOnLeftLane (36, 36);
		}
		else if(PlayerPrefs.GetInt("CARS_PATTERN", 0) == 2 || PlayerPrefs.GetInt("CARS_PATTERN", 0) == 4 || PlayerPrefs.GetInt("CARS_PATTERN", 0) == 6 || PlayerPrefs.GetInt("CARS_PATTERN", 0) == 8 || PlayerPrefs.GetInt("CARS_PATTERN", 0) == 10)
			
		{
			InstantiateCashPackOnRightLane (34, 34);
			InstantiateCashPackOnRightLane (35, 35);
			InstantiateCashPackOnRightLane (36, 36);
			
		}
		
		InstantiateCashPackOnCenterLane (75, 75);
		InstantiateCashPackOnCenterLane (76, 76);
		InstantiateCashPackOnCenterLane (77, 77);
		
	}


	/// <summary>
	/// Lap 7 has two side groups, both on the same lane for a given pattern, around six center
	/// packs at 35 to 37 and 53 to 55; the first side group has only two packs.
	/// </summary>
	void PlaceLap7Cash(){
		
		if(PlayerPrefs.GetInt("CARS_PATTERN", 0) == 1 || PlayerPrefs.GetInt("CARS_PATTERN", 0) == 3 || PlayerPrefs.GetInt("CARS_PATTERN", 0) == 5 || PlayerPrefs.GetInt("CARS_PATTERN", 0) == 7 || PlayerPrefs.GetInt("CARS_PATTERN", 0) == 9)
		{
			InstantiateCashPackOnLeftLane (7, 7);
			InstantiateCashPackOnLeftLane (8, 8);

		}
		else if(PlayerPrefs.GetInt("CARS_PATTERN", 0) == 2 || PlayerPrefs.GetInt("CARS_PATTERN", 0) == 4 || PlayerPrefs.GetInt("CARS_PATTERN", 0) == 6 || PlayerPrefs.GetInt("CARS_PATTERN", 0) == 8 || PlayerPrefs.GetInt("CARS_PATTERN", 0) == 10)
		{
			InstantiateCashPackOnRightLane (7, 7);
			InstantiateCashPackOnRightLane (8, 8);

		}

		InstantiateCashPackOnCenterLane (35, 35);
		InstantiateCashPackOnCenterLane (36, 36);
		InstantiateCashPackOnCenterLane (37, 37);
		InstantiateCashPackOnCenterLane (53, 53);
		InstantiateCashPackOnCenterLane (54, 54);
		InstantiateCashPackOnCenterLane (55, 55);

		if(PlayerPrefs.GetInt("CARS_PATTERN", 0) == 1 || PlayerPrefs.GetInt("CARS_PATTERN", 0) == 3 || PlayerPrefs.GetInt("CARS_PATTERN", 0) == 5 || PlayerPrefs.GetInt("CARS_PATTERN", 0) == 7 || PlayerPrefs.GetInt("CARS_PATTERN", 0) == 9)
		{
			InstantiateCashPackOnLeftLane (131, 131);
			InstantiateCashPackOnLeftLane (132, 132);
			InstantiateCashPackOnLeftLane (133, 133);
		}
		else if(PlayerPrefs.GetInt("CARS_PATTERN", 0) == 2 || PlayerPrefs.GetInt("CARS_PATTERN", 0) == 4 || PlayerPrefs.GetInt("CARS_PATTERN", 0) == 6 || PlayerPrefs.GetInt("CARS_PATTERN", 0) == 8 || PlayerPrefs.GetInt("CARS_PATTERN", 0) == 10)
			
		{
			InstantiateCashPackOnRightLane (131, 131);
			InstantiateCashPackOnRightLane (132, 132);
			InstantiateCashPackOnRightLane (133, 133);
			
		}
		
	}
	/// <summary>
	/// Lap 8 has no pattern check: sixteen center packs, in runs of three plus a run of four at 134
	/// to 137, spawn the same way for every pattern value.
	/// </summary>
	void PlaceLap8Cash(){
		
		
		InstantiateCashPackOnCenterLane (10, 10);
		InstantiateCashPackOnCenterLane (11, 11);
		InstantiateCashPackOnCenterLane (12, 12);
		InstantiateCashPackOnCenterLane (38, 38);
		InstantiateCashPackOnCenterLane (39, 39);
		InstantiateCashPackOnCenterLane (40, 40);
		InstantiateCashPackOnCenterLane (61, 61);
		InstantiateCashPackOnCenterLane (62, 62);
		InstantiateCashPackOnCenterLane (63, 63);
		InstantiateCashPackOnCenterLane (111, 111);
		InstantiateCashPackOnCenterLane (112, 112);
		InstantiateCashPackOnCenterLane (113, 113);
		InstantiateCashPackOnCenterLane (134, 134);
		InstantiateCashPackOnCenterLane (135, 135);
		InstantiateCashPackOnCenterLane (136, 136);
		InstantiateCashPackOnCenterLane (137, 137);
		
		
	}

	/// <summary>
	/// Spawns one pack on a path point with no lane offset. Point1 and Point2 are 1-based and
	/// inclusive; a point of 0, or one past the child count, makes GetChild throw, and the
	/// exception stops the rest of that lap's placement, whose flag is already set.
	/// </summary>
	void InstantiateCashPackOnCenterLane(int Point1, int Point2){
		
		// Random.Range with int arguments excludes its upper bound, so Point2+1 makes the pick
		// inclusive, and the -1 turns the 1-based point into a 0-based child index. Example: (37,
		// 40) would pick 37 to 40 and use children 36 to 39; every shown call passes equal values,
		// so (37, 37) always uses child 36. Quaternion.identity spawns each pack unrotated
		// whatever the path's heading.
		Instantiate(CashPack, PathParent.transform.GetChild (Random.Range(Point1, Point2+1)-1).transform.position  + new Vector3 (0, 0, 0), Quaternion.identity);
		
	}

	/// <summary>
	/// Uses the same point selection as the center helper; only the added offset differs.
	/// </summary>
	void InstantiateCashPackOnLeftLane(int Point1, int Point2){
		
		// The left lane is offset -14.5 on world X and the right lane +14.5. The offset is in world
		// space and ignores the direction of the path at that point.
		Instantiate(CashPack, PathParent.transform.GetChild (Random.Range(Point1, Point2+1)-1).transform.position  + new Vector3 (-14.5f, 0, 0), Quaternion.identity);
		
	}

	/// <summary>
	/// Mirror of the left-lane helper: a pack at point 35 lands 29 units of X away from the
	/// left-lane pack at the same point.
	/// </summary>
	void InstantiateCashPackOnRightLane(int Point1, int Point2){
		
		Instantiate(CashPack, PathParent.transform.GetChild (Random.Range(Point1, Point2+1)-1).transform.position  + new Vector3 (14.5f, 0, 0), Quaternion.identity);
		
	}

}
