/*
 * Spawns fuel and health pickup prefabs at children of PathParent, one batch per lap. Update
 * checks LCM.CurrentLap every frame. The first time it sees a lap number from 1 to 8, it calls the
 * matching PlaceLapNItems method. That method reads the lap's inspector ranges and passes them to
 * the Instantiate helpers. Each helper draws a random path point inside its range and spawns a
 * prefab there, either in the centre or shifted sideways into a right or left lane. Nothing
 * spawned here is kept in a variable or removed.
 */
using UnityEngine;

/// <summary>
/// The int fields come in pairs that bound an inclusive range of 1-based path point numbers. With
/// the default 1000 in both bounds, every draw picks point 1000, which is child index 999. That
/// needs PathParent to have at least 1000 children.
/// </summary>
public class PickUpsManagerL3 : MonoBehaviour
{
    //item placing using block and random function
    //All Fuel______________________________________
    public GameObject PathParent;
    public hoMove PlayerHomove;
    /// <summary>
    /// Provides CurrentLap, which Update polls every frame, so a lap change is acted on in the
    /// first frame it is visible.
    /// </summary>
    public LapCountManager LCM;

    /// <summary>
    /// One latch per lap. Each is set before placing, so a lap's pickups spawn once even though
    /// CurrentLap keeps the same value for many frames. Nothing in this class resets them, so
    /// returning to a lap number spawns nothing more.
    /// </summary>
    private bool once1 = false;
    private bool once2 = false;
    private bool once3 = false;
    private bool once4 = false;
    private bool once5 = false;
    private bool once6 = false;
    private bool once7 = false;
    private bool once8 = false;

    /// <summary>
    /// FuelPackk is cloned by the three fuel helpers and HealthPackk by the three health helpers.
    /// Both are spawned with identity rotation, whatever the path's heading.
    /// </summary>
    public GameObject FuelPackk;
    public GameObject HealthPackk;

    //Between this P1 to P2, Points will be genrated

    public int Lap1_FuelPoint1 = 1000;
    /// <summary>
    /// Each LapN_FuelPoint pair gives a range as odd then even field: Point1..Point2 here, then
    /// 3..4 and 5..6 below. Lap 1 has two fuel ranges; laps 2 to 8 have three.
    /// </summary>
    public int Lap1_FuelPoint2 = 1000;

    public int Lap1_FuelPoint3 = 1000;
    public int Lap1_FuelPoint4 = 1000;



    public int Lap2_FuelPoint1 = 1000;
    public int Lap2_FuelPoint2 = 1000;

    public int Lap2_FuelPoint3 = 1000;
    public int Lap2_FuelPoint4 = 1000;

    public int Lap2_FuelPoint5 = 1000;
    public int Lap2_FuelPoint6 = 1000;



    public int Lap3_FuelPoint1 = 1000;
    public int Lap3_FuelPoint2 = 1000;

    public int Lap3_FuelPoint3 = 1000;
    public int Lap3_FuelPoint4 = 1000;

    public int Lap3_FuelPoint5 = 1000;
    public int Lap3_FuelPoint6 = 1000;



    public int Lap4_FuelPoint1 = 1000;
    public int Lap4_FuelPoint2 = 1000;

    public int Lap4_FuelPoint3 = 1000;
    public int Lap4_FuelPoint4 = 1000;

    public int Lap4_FuelPoint5 = 1000;
    public int Lap4_FuelPoint6 = 1000;



    public int Lap5_FuelPoint1 = 1000;
    public int Lap5_FuelPoint2 = 1000;

    public int Lap5_FuelPoint3 = 1000;
    public int Lap5_FuelPoint4 = 1000;

    public int Lap5_FuelPoint5 = 1000;
    public int Lap5_FuelPoint6 = 1000;



    public int Lap6_FuelPoint1 = 1000;
    public int Lap6_FuelPoint2 = 1000;

    public int Lap6_FuelPoint3 = 1000;
    public int Lap6_FuelPoint4 = 1000;

    public int Lap6_FuelPoint5 = 1000;
    public int Lap6_FuelPoint6 = 1000;



    public int Lap7_FuelPoint1 = 1000;
    public int Lap7_FuelPoint2 = 1000;

    public int Lap7_FuelPoint3 = 1000;
    public int Lap7_FuelPoint4 = 1000;

    public int Lap7_FuelPoint5 = 1000;
    public int Lap7_FuelPoint6 = 1000;



    public int Lap8_FuelPoint1 = 1000;
    public int Lap8_FuelPoint2 = 1000;

    public int Lap8_FuelPoint3 = 1000;
    public int Lap8_FuelPoint4 = 1000;

    public int Lap8_FuelPoint5 = 1000;
    public int Lap8_FuelPoint6 = 1000;






    //HealthPack__________________________________________

    public int Lap1_HealthPoint1 = 1000;
    /// <summary>
    /// Health ranges use the same pairing and 1-based numbering as the fuel ones. Lap 1 has two
    /// ranges; the other laps have three.
    /// </summary>
    public int Lap1_HealthPoint2 = 1000;

    public int Lap1_HealthPoint3 = 1000;
    public int Lap1_HealthPoint4 = 1000;



    public int Lap2_HealthPoint1 = 1000;
    public int Lap2_HealthPoint2 = 1000;

    public int Lap2_HealthPoint3 = 1000;
    public int Lap2_HealthPoint4 = 1000;

    public int Lap2_HealthPoint5 = 1000;
    public int Lap2_HealthPoint6 = 1000;



    public int Lap3_HealthPoint1 = 1000;
    public int Lap3_HealthPoint2 = 1000;

    public int Lap3_HealthPoint3 = 1000;
    public int Lap3_HealthPoint4 = 1000;

    public int Lap3_HealthPoint5 = 1000;
    public int Lap3_HealthPoint6 = 1000;



    public int Lap4_HealthPoint1 = 1000;
    public int Lap4_HealthPoint2 = 1000;

    public int Lap4_HealthPoint3 = 1000;
    public int Lap4_HealthPoint4 = 1000;

    public int Lap4_HealthPoint5 = 1000;
    public int Lap4_HealthPoint6 = 1000;



    public int Lap5_HealthPoint1 = 1000;
    public int Lap5_HealthPoint2 = 1000;

    public int Lap5_HealthPoint3 = 1000;
    public int Lap5_HealthPoint4 = 1000;

    public int Lap5_HealthPoint5 = 1000;
    public int Lap5_HealthPoint6 = 1000;



    public int Lap6_HealthPoint1 = 1000;
    public int Lap6_HealthPoint2 = 1000;

    public int Lap6_HealthPoint3 = 1000;
    public int Lap6_HealthPoint4 = 1000;

    public int Lap6_HealthPoint5 = 1000;
    public int Lap6_HealthPoint6 = 1000;



    public int Lap7_HealthPoint1 = 1000;
    public int Lap7_HealthPoint2 = 1000;

    public int Lap7_HealthPoint3 = 1000;
    public int Lap7_HealthPoint4 = 1000;

    public int Lap7_HealthPoint5 = 1000;
    public int Lap7_HealthPoint6 = 1000;



    public int Lap8_HealthPoint1 = 1000;
    public int Lap8_HealthPoint2 = 1000;

    public int Lap8_HealthPoint3 = 1000;
    public int Lap8_HealthPoint4 = 1000;

    public int Lap8_HealthPoint5 = 1000;
    public int Lap8_HealthPoint6 = 1000;










    // Use this for initialization
    void Start()
    {
        

    }
	
	// Update is called once per frame
	void Update()
    {
	//_____Lap1______________
        if (LCM.CurrentLap == 1 && !once1)
        {
            // The flag is set before the spawn call. Because of the else-if chain, at most one lap
            // is handled per frame, and lap values outside 1 to 8 spawn nothing.
            once1 = true;
            PlaceLap1Items();
        }
        //_____Lap2______________
        else if (LCM.CurrentLap == 2 && !once2)
        {
            once2 = true;
            PlaceLap2Items();
        }
        //_____Lap3______________
        else if (LCM.CurrentLap == 3 && !once3)
        {
            once3 = true;
            PlaceLap3Items();
        }
        //_____Lap4______________
        else if (LCM.CurrentLap == 4 && !once4)
        {
            once4 = true;
            PlaceLap4Items();
        }
        //_____Lap5______________
        else if (LCM.CurrentLap == 5 && !once5)
        {
            once5 = true;
            PlaceLap5Items();
        }
        //_____Lap6______________
        else if (LCM.CurrentLap == 6 && !once6)
        {
            once6 = true;
            PlaceLap6Items();
        }
        //_____Lap7______________
        else if (LCM.CurrentLap == 7 && !once7)
        {
            once7 = true;
            PlaceLap7Items();
        }
        //_____Lap8______________
        else if (LCM.CurrentLap == 8 && !once8)
        {
            once8 = true;
            // Lap 8 is the last lap this component places items for.
            PlaceLap8Items();
        }
	}
    //_______________________Fuel Functions
    void InstantiateFuelPack(int Point1, int Point2)
    {
        // Random.Range with int arguments excludes its max, so Point2 + 1 makes Point2 reachable.
        // The - 1 turns a 1-based point number into GetChild's 0-based index. Example: Point1 =
        // 10, Point2 = 12 draws 10, 11 or 12 and spawns at child 9, 10 or 11. If Point1 equals
        // Point2, the same child is used every time. An index outside the child count makes
        // GetChild throw.
        Instantiate(FuelPackk, ( PathParent.transform.GetChild(Random.Range(Point1, Point2+1)-1)).transform.position, Quaternion.identity);
    }

    void InstantiateFuelPackOnRightLane (int Point1, int Point2)
    {
        // Same draw as InstantiateFuelPack, then 14.5 units are added on the world X axis rather
        // than along the path's sideways direction at that point.
        Instantiate(FuelPackk, (PathParent.transform.GetChild(Random.Range(Point1, Point2 + 1) - 1)).transform.position + new Vector3( 14.5f, 0,0), Quaternion.identity);
    }

    void InstantiateFuelPackOnLeftLane(int Point1, int Point2)
    {
        // Mirror of the right-lane helper, using an offset of -14.5 on world X.
        Instantiate(FuelPackk, (PathParent.transform.GetChild(Random.Range(Point1, Point2 + 1) - 1)).transform.position + new Vector3(-14.5f, 0,0), Quaternion.identity);
    }
    //____________________________HealthPack Functions
    void InstantiateHealthPack(int Point1, int Point2)
    {
        // Health version of InstantiateFuelPack, with the same inclusive 1-based range and child
        // index math; only the prefab differs.
        Instantiate(HealthPackk, (PathParent.transform.GetChild(Random.Range(Point1, Point2 + 1) - 1)).transform.position, Quaternion.identity);
    }

    void InstantiateHealthPackOnRightLane(int Point1, int Point2)
    {
        // Health pack shifted +14.5 on world X; the left-lane helper below uses -14.5.
        Instantiate(HealthPackk, (PathParent.transform.GetChild(Random.Range(Point1, Point2 + 1) - 1)).transform.position + new Vector3(14.5f, 0, 0), Quaternion.identity);
    }

    void InstantiateHealthPackOnLeftLane(int Point1, int Point2)
    {
        Instantiate(HealthPackk, (PathParent.transform.GetChild(Random.Range(Point1, Point2 + 1) - 1)).transform.position + new Vector3(-14.5f, 0, 0), Quaternion.identity);
    }
    //_________________________
    void PlaceLap1Items()
    {
        //FuelPacks
        InstantiateFuelPack(Lap1_FuelPoint1, Lap1_FuelPoint2);
        // Each extra call shifts both bounds by one, so the four packs come from overlapping
        // windows. Example: Point1 = 50 and Point2 = 52 give 50–52, 51–53, 52–54 and 53–55. The
        // draws are independent, so two packs can land on the same point, and the row is not
        // guaranteed to be in order.
        InstantiateFuelPack(Lap1_FuelPoint1 + 1, Lap1_FuelPoint2 + 1);
        InstantiateFuelPack(Lap1_FuelPoint1 + 2, Lap1_FuelPoint2 + 2);
        InstantiateFuelPack(Lap1_FuelPoint1 + 3, Lap1_FuelPoint2 + 3);

        // The second row uses range 3..4 the same way. Lap 1 places eight fuel packs in total, all
        // in the centre lane.
        InstantiateFuelPack(Lap1_FuelPoint3, Lap1_FuelPoint4);
        InstantiateFuelPack(Lap1_FuelPoint3 + 1, Lap1_FuelPoint4 + 1);        
        InstantiateFuelPack(Lap1_FuelPoint3 + 2, Lap1_FuelPoint4 + 2);
        InstantiateFuelPack(Lap1_FuelPoint3 + 3, Lap1_FuelPoint4 + 3);

        //HealthPack
        switch (Random.Range(1, 4))
        {
            // Random.Range(1, 4) with ints yields 1, 2 or 3, so the first health pack goes to the
            // centre, right or left lane with equal odds.
            case 1: InstantiateHealthPack(Lap1_HealthPoint1, Lap1_HealthPoint2);
                break;
            case 2: InstantiateHealthPackOnRightLane(Lap1_HealthPoint1, Lap1_HealthPoint2);
                break;
            case 3: InstantiateHealthPackOnLeftLane(Lap1_HealthPoint1, Lap1_HealthPoint2);
                break;
        }
        // The second health pack always goes in the centre lane.
        InstantiateHealthPack(Lap1_HealthPoint3, Lap1_HealthPoint4);
    }

    /// <summary>
    /// Lap 2 places eleven fuel packs and three health packs. The pack from the first fuel range
    /// only ever goes to a side lane.
    /// </summary>
    void PlaceLap2Items()
    {
        //FuelPacks
        switch (Random.Range(1, 3))
        {
            // Random.Range(1, 3) yields only 1 or 2, so there is no centre case: the single pack
            // lands in the right or left lane.
            case 1: InstantiateFuelPackOnRightLane(Lap2_FuelPoint1, Lap2_FuelPoint2);
                break;
            case 2: InstantiateFuelPackOnLeftLane(Lap2_FuelPoint1, Lap2_FuelPoint2);
                break;
        }

        // Ranges 3..4 and 5..6 each shift both bounds by 0 to 4, giving a row of five centre packs
        // per range from overlapping windows.
        InstantiateFuelPack(Lap2_FuelPoint3, Lap2_FuelPoint4);
        InstantiateFuelPack(Lap2_FuelPoint3 + 1, Lap2_FuelPoint4 + 1);        
        InstantiateFuelPack(Lap2_FuelPoint3 + 2, Lap2_FuelPoint4 + 2);        
        InstantiateFuelPack(Lap2_FuelPoint3 + 3, Lap2_FuelPoint4 + 3);        
        InstantiateFuelPack(Lap2_FuelPoint3 + 4, Lap2_FuelPoint4 + 4);

        InstantiateFuelPack(Lap2_FuelPoint5, Lap2_FuelPoint6);
        InstantiateFuelPack(Lap2_FuelPoint5 + 1, Lap2_FuelPoint6 + 1);        
        InstantiateFuelPack(Lap2_FuelPoint5 + 2, Lap2_FuelPoint6 + 2);        
        InstantiateFuelPack(Lap2_FuelPoint5 + 3, Lap2_FuelPoint6 + 3);        
        InstantiateFuelPack(Lap2_FuelPoint5 + 4, Lap2_FuelPoint6 + 4);

        //HealthPack
        switch (Random.Range(1, 4))
        {
            case 1:
                InstantiateHealthPack(Lap2_HealthPoint1, Lap2_HealthPoint2);
                break;
            case 2:
                InstantiateHealthPackOnRightLane(Lap2_HealthPoint1, Lap2_HealthPoint2);
                break;
            case 3:
                InstantiateHealthPackOnLeftLane(Lap2_HealthPoint1, Lap2_HealthPoint2);
                break;
        }
        // This lane is drawn independently of the switch above, so the first two health packs may
        // end up in different lanes.
        switch (Random.Range(1, 4))
        {
            case 1:
                InstantiateHealthPack(Lap2_HealthPoint3, Lap2_HealthPoint4);
                break;
            case 2:
                InstantiateHealthPackOnRightLane(Lap2_HealthPoint3, Lap2_HealthPoint4);
                break;
            case 3:
                InstantiateHealthPackOnLeftLane(Lap2_HealthPoint3, Lap2_HealthPoint4);
                break;
        }
        // The third health pack goes in the centre lane only.
        InstantiateHealthPack(Lap2_HealthPoint5, Lap2_HealthPoint6);
    }

    /// <summary>
    /// Lap 3 places five-pack centre rows on ranges 1..2 and 5..6, with one pack from 3..4 between
    /// them in a randomly drawn lane, then three centre health packs.
    /// </summary>
    void PlaceLap3Items()
    {
        //FuelPacks
        InstantiateFuelPack(Lap3_FuelPoint1, Lap3_FuelPoint2); 
        InstantiateFuelPack(Lap3_FuelPoint1+1, Lap3_FuelPoint2 + 1);
        InstantiateFuelPack(Lap3_FuelPoint1+2, Lap3_FuelPoint2 + 2);
        InstantiateFuelPack(Lap3_FuelPoint1+3, Lap3_FuelPoint2 + 3);
        InstantiateFuelPack(Lap3_FuelPoint1+4, Lap3_FuelPoint2 + 4);

        // Three-way lane pick for a single fuel pack, drawn the same way as the health lane picks.
        switch (Random.Range(1, 4))
        {
            case 1: InstantiateFuelPack(Lap3_FuelPoint3, Lap3_FuelPoint4);
                break;
            case 2: InstantiateFuelPackOnRightLane(Lap3_FuelPoint3, Lap3_FuelPoint4);
                break;
            case 3: InstantiateFuelPackOnLeftLane(Lap3_FuelPoint3, Lap3_FuelPoint4);
                break;
        }

        InstantiateFuelPack(Lap3_FuelPoint5, Lap3_FuelPoint6);
        InstantiateFuelPack(Lap3_FuelPoint5+1, Lap3_FuelPoint6  + 1);
        InstantiateFuelPack(Lap3_FuelPoint5+2, Lap3_FuelPoint6 + 2);
        InstantiateFuelPack(Lap3_FuelPoint5+3, Lap3_FuelPoint6 + 3);
        InstantiateFuelPack(Lap3_FuelPoint5+4, Lap3_FuelPoint6 + 4);

        //HealthPack
        InstantiateHealthPack( Lap3_HealthPoint1, Lap3_HealthPoint2);
        InstantiateHealthPack(Lap3_HealthPoint3, Lap3_HealthPoint4);
        InstantiateHealthPack(Lap3_HealthPoint5, Lap3_HealthPoint6);
    }

    /// <summary>
    /// Lap 4 places three five-pack centre fuel rows. Only the middle health pack gets a random
    /// lane.
    /// </summary>
    void PlaceLap4Items()
    {
        //FuelPacks
        InstantiateFuelPack(Lap4_FuelPoint1, Lap4_FuelPoint2);
        InstantiateFuelPack(Lap4_FuelPoint1 + 1, Lap4_FuelPoint2 + 1);       
        InstantiateFuelPack(Lap4_FuelPoint1 + 2, Lap4_FuelPoint2 + 2);       
        InstantiateFuelPack(Lap4_FuelPoint1 + 3, Lap4_FuelPoint2 + 3);     
        InstantiateFuelPack(Lap4_FuelPoint1 + 4, Lap4_FuelPoint2 + 4);

        InstantiateFuelPack(Lap4_FuelPoint3, Lap4_FuelPoint4);
        InstantiateFuelPack(Lap4_FuelPoint3 + 1, Lap4_FuelPoint4 + 1);
        InstantiateFuelPack(Lap4_FuelPoint3 + 2, Lap4_FuelPoint4 + 2);
        InstantiateFuelPack(Lap4_FuelPoint3 + 3, Lap4_FuelPoint4 + 3);
        InstantiateFuelPack(Lap4_FuelPoint3 + 4, Lap4_FuelPoint4 + 4);

        InstantiateFuelPack(Lap4_FuelPoint5, Lap4_FuelPoint6);
        InstantiateFuelPack(Lap4_FuelPoint5 + 1, Lap4_FuelPoint6 + 1);
        InstantiateFuelPack(Lap4_FuelPoint5 + 2, Lap4_FuelPoint6 + 2);
        InstantiateFuelPack(Lap4_FuelPoint5 + 3, Lap4_FuelPoint6 + 3);
        InstantiateFuelPack(Lap4_FuelPoint5 + 4, Lap4_FuelPoint6 + 4);

        //HealthPack
        InstantiateHealthPack(Lap4_HealthPoint1, Lap4_HealthPoint2);
        switch (Random.Range(1, 4))
        {
            case 1:
                InstantiateHealthPack(Lap4_HealthPoint3, Lap4_HealthPoint4);
                break;
            case 2:
                InstantiateHealthPackOnRightLane(Lap4_HealthPoint3, Lap4_HealthPoint4);
                break;
            case 3:
                InstantiateHealthPackOnLeftLane(Lap4_HealthPoint3, Lap4_HealthPoint4);
                break;
        }
        InstantiateHealthPack(Lap4_HealthPoint5, Lap4_HealthPoint6);
    }

    /// <summary>
    /// Lap 5 uses the same layout as lap 3, with its own ranges.
    /// </summary>
    void PlaceLap5Items()
    {
        //FuelPacks
        InstantiateFuelPack(Lap5_FuelPoint1, Lap5_FuelPoint2);
        InstantiateFuelPack(Lap5_FuelPoint1 + 1, Lap5_FuelPoint2 + 1);
        InstantiateFuelPack(Lap5_FuelPoint1 + 2, Lap5_FuelPoint2 + 2);
        InstantiateFuelPack(Lap5_FuelPoint1 + 3, Lap5_FuelPoint2 + 3);
        InstantiateFuelPack(Lap5_FuelPoint1 + 4, Lap5_FuelPoint2 + 4);

        switch (Random.Range(1, 4))
        {
            case 1: InstantiateFuelPack(Lap5_FuelPoint3, Lap5_FuelPoint4);
                break;
            case 2: InstantiateFuelPackOnRightLane(Lap5_FuelPoint3, Lap5_FuelPoint4);
                break;
            case 3: InstantiateFuelPackOnLeftLane(Lap5_FuelPoint3, Lap5_FuelPoint4);
                break;
        }

        InstantiateFuelPack(Lap5_FuelPoint5, Lap5_FuelPoint6);
        InstantiateFuelPack(Lap5_FuelPoint5 + 1, Lap5_FuelPoint6 + 1);
        InstantiateFuelPack(Lap5_FuelPoint5 + 2, Lap5_FuelPoint6 + 2);
        InstantiateFuelPack(Lap5_FuelPoint5 + 3, Lap5_FuelPoint6 + 3);
        InstantiateFuelPack(Lap5_FuelPoint5 + 4, Lap5_FuelPoint6 + 4);

        //HealthPack
        InstantiateHealthPack(Lap5_HealthPoint1, Lap5_HealthPoint2);
        InstantiateHealthPack(Lap5_HealthPoint3, Lap5_HealthPoint4);
        InstantiateHealthPack(Lap5_HealthPoint5, Lap5_HealthPoint6);
    }

    /// <summary>
    /// Lap 6 places three centre fuel rows of five. The first health pack goes in the centre; the
    /// second and third each go in a separately drawn lane.
    /// </summary>
    void PlaceLap6Items()
    {
        //FuelPacks
        InstantiateFuelPack(Lap6_FuelPoint1, Lap6_FuelPoint2);
        InstantiateFuelPack(Lap6_FuelPoint1 + 1, Lap6_FuelPoint2+1);
        InstantiateFuelPack(Lap6_FuelPoint1 + 2, Lap6_FuelPoint2 + 2);
        InstantiateFuelPack(Lap6_FuelPoint1 + 3, Lap6_FuelPoint2 + 3);
        InstantiateFuelPack(Lap6_FuelPoint1 + 4, Lap6_FuelPoint2 + 4);

        InstantiateFuelPack(Lap6_FuelPoint3, Lap6_FuelPoint4);
        InstantiateFuelPack(Lap6_FuelPoint3 + 1,Lap6_FuelPoint4 + 1);
        InstantiateFuelPack(Lap6_FuelPoint3 + 2, Lap6_FuelPoint4 + 2);
        InstantiateFuelPack(Lap6_FuelPoint3 + 3, Lap6_FuelPoint4 + 3);
        InstantiateFuelPack(Lap6_FuelPoint3 + 4, Lap6_FuelPoint4 + 4);

        InstantiateFuelPack(Lap6_FuelPoint5, Lap6_FuelPoint6);
        InstantiateFuelPack(Lap6_FuelPoint5 + 1, Lap6_FuelPoint6 + 1);
        InstantiateFuelPack(Lap6_FuelPoint5 + 2, Lap6_FuelPoint6 + 2);
        InstantiateFuelPack(Lap6_FuelPoint5 + 3, Lap6_FuelPoint6 + 3);
        InstantiateFuelPack(Lap6_FuelPoint5 + 4, Lap6_FuelPoint6 + 4);

        //HealthPack
        InstantiateHealthPack(Lap6_HealthPoint1, Lap6_HealthPoint2);
        switch (Random.Range(1, 4))
        {
            case 1:
                InstantiateHealthPack(Lap6_HealthPoint3, Lap6_HealthPoint4);
                break;
            case 2:
                InstantiateHealthPackOnRightLane(Lap6_HealthPoint3, Lap6_HealthPoint4);
                break;
            case 3:
                InstantiateHealthPackOnLeftLane(Lap6_HealthPoint3, Lap6_HealthPoint4);
                break;
        }
        switch (Random.Range(1, 4))
        {
            case 1:
                InstantiateHealthPack(Lap6_HealthPoint5, Lap6_HealthPoint6);
                break;
            case 2:
                InstantiateHealthPackOnRightLane(Lap6_HealthPoint5, Lap6_HealthPoint6);
                break;
            case 3:
                InstantiateHealthPackOnLeftLane(Lap6_HealthPoint5, Lap6_HealthPoint6);
                break;
        }
    }

    /// <summary>
    /// Lap 7 has the same fuel rows as lap 6; only its health lane choices differ.
    /// </summary>
    void PlaceLap7Items()
    {
        //FuelPacks
        InstantiateFuelPack(Lap7_FuelPoint1, Lap7_FuelPoint2);
        InstantiateFuelPack(Lap7_FuelPoint1+1, Lap7_FuelPoint2+1);
        InstantiateFuelPack(Lap7_FuelPoint1+2, Lap7_FuelPoint2+2);
        InstantiateFuelPack(Lap7_FuelPoint1+3, Lap7_FuelPoint2+3);
        InstantiateFuelPack(Lap7_FuelPoint1+4, Lap7_FuelPoint2+4);

        InstantiateFuelPack(Lap7_FuelPoint3, Lap7_FuelPoint4);
        InstantiateFuelPack(Lap7_FuelPoint3 + 1, Lap7_FuelPoint4 + 1);
        InstantiateFuelPack(Lap7_FuelPoint3 + 2, Lap7_FuelPoint4 + 2);
        InstantiateFuelPack(Lap7_FuelPoint3 + 3, Lap7_FuelPoint4 + 3);
        InstantiateFuelPack(Lap7_FuelPoint3 + 4, Lap7_FuelPoint4 + 4);

        InstantiateFuelPack(Lap7_FuelPoint5, Lap7_FuelPoint6);
        InstantiateFuelPack(Lap7_FuelPoint5 + 1, Lap7_FuelPoint6 + 1);
        InstantiateFuelPack(Lap7_FuelPoint5 + 2, Lap7_FuelPoint6 + 2);
        InstantiateFuelPack(Lap7_FuelPoint5 + 3, Lap7_FuelPoint6 + 3);
        InstantiateFuelPack(Lap7_FuelPoint5 + 4, Lap7_FuelPoint6 + 4);

        //HealthPack
        InstantiateHealthPack(Lap7_HealthPoint1, Lap7_HealthPoint2);
        // Two-way draw: the pack from range 3..4 always goes to a side lane, never the centre.
        switch (Random.Range(1, 3))
        {
            case 1:
                InstantiateHealthPackOnRightLane(Lap7_HealthPoint3, Lap7_HealthPoint4);
                break;
            case 2:
                InstantiateHealthPackOnLeftLane(Lap7_HealthPoint3, Lap7_HealthPoint4);
                break;
        }
        switch (Random.Range(1, 4))
        {
            case 1:
                InstantiateHealthPack(Lap7_HealthPoint5, Lap7_HealthPoint6);
                break;
            case 2:
                InstantiateHealthPackOnRightLane(Lap7_HealthPoint5, Lap7_HealthPoint6);
                break;
            case 3:
                InstantiateHealthPackOnLeftLane(Lap7_HealthPoint5, Lap7_HealthPoint6);
                break;
        }
    }

    /// <summary>
    /// Lap 8 places one side-lane pack, a five-pack centre row, then a block of packs spread across
    /// all three lanes.
    /// </summary>
    void PlaceLap8Items()
    {
        //FuelPacks
        switch (Random.Range(1, 3))
        {
            case 1: InstantiateFuelPackOnRightLane(Lap8_FuelPoint1, Lap8_FuelPoint2);
                break;
            case 2: InstantiateFuelPackOnLeftLane(Lap8_FuelPoint1, Lap8_FuelPoint2);
                break;
        }
       
        InstantiateFuelPack(Lap8_FuelPoint3, Lap8_FuelPoint4);
        InstantiateFuelPack(Lap8_FuelPoint3 + 1, Lap8_FuelPoint4 + 1);
        InstantiateFuelPack(Lap8_FuelPoint3 + 2, Lap8_FuelPoint4 + 2);
        InstantiateFuelPack(Lap8_FuelPoint3 + 3, Lap8_FuelPoint4 + 3);
        InstantiateFuelPack(Lap8_FuelPoint3 + 4, Lap8_FuelPoint4 + 4);

        InstantiateFuelPack(Lap8_FuelPoint5, Lap8_FuelPoint6);
        InstantiateFuelPack(Lap8_FuelPoint5 + 1, Lap8_FuelPoint6 + 1);
        // Together with the two calls above, these place two packs in each lane, one from range
        // 5..6 and one from 6..7. All six draws are separate, so packs in different lanes need not
        // share a path point.
        InstantiateFuelPackOnRightLane(Lap8_FuelPoint5, Lap8_FuelPoint6);
        InstantiateFuelPackOnRightLane(Lap8_FuelPoint5 + 1, Lap8_FuelPoint6 + 1);
        InstantiateFuelPackOnLeftLane(Lap8_FuelPoint5, Lap8_FuelPoint6);
        InstantiateFuelPackOnLeftLane(Lap8_FuelPoint5 + 1, Lap8_FuelPoint6 + 1);

        //HealthPack
        InstantiateHealthPack(Lap8_HealthPoint1, Lap8_HealthPoint2);
        InstantiateHealthPack(Lap8_HealthPoint3, Lap8_HealthPoint4);
        // The last health pack always goes in the right lane, with no random lane choice.
        InstantiateHealthPackOnRightLane(Lap8_HealthPoint5, Lap8_HealthPoint6);
    }
}
