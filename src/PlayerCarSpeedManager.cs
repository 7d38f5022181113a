/*
 * Sets the player car's speed each frame through CarScript.ChangeSpeed and shows the car's
 * reported speed in CarSpeedText. carSpeed starts from the stored PlayerCarSpeed value. Outside
 * the slow zones it creeps up toward MaxSpeed, and inside them it creeps down toward MinSpeed.
 * After a crash, running out of fuel or finishing the level, it winds down by 0.5 per frame.
 * MaxSpeed is raised once as each of laps 1 to 6 is first seen.
 */
using UnityEngine;
using UnityEngine.UI;

public class PlayerCarSpeedManager : MonoBehaviour
{
    private float carSpeed = 0;
    public hoMove CarScript;
    public LapCountManager LCM;
    private bool once1 = false;
    private bool once2 = false;
    private bool once3 = false;
    private bool once4 = false;
    private bool once5 = false;
    private bool once6 = false;
   

    public Text CarSpeedText;
    public float MaxSpeed = 180;
    public float MinSpeed = 100;
    public float SpeedIncrementThreshold = 0.01f;
    public float SpeedDeccrementThreshold = 0.02f;


    public int DecreasingSpeedPoint1 = 1000;
    public int DecreasingSpeedPoint2 = 1000;

    public int DecreasingSpeedPoint3 = 1000;
    public int DecreasingSpeedPoint4 = 1000;

    public int DecreasingSpeedPoint5 = 1000;
    public int DecreasingSpeedPoint6 = 1000;

    public int DecreasingSpeedPoint7 = 1000;
    public int DecreasingSpeedPoint8 = 1000;

    public int DecreasingSpeedPoint9 = 1000;
    public int DecreasingSpeedPoint10 = 1000;

    public int DecreasingSpeedPoint11 = 1000;
    public int DecreasingSpeedPoint12 = 1000;

    public float PerLapSpeedIncrementValue = 10f;


    // Use this for initialization
    void Start()
    {
        // Both lines read the same key, so the starting speed also becomes the floor the slow
        // zones brake to, replacing the inspector MinSpeed. If no key is stored, both become 0.
        carSpeed = PlayerPrefs.GetFloat("PlayerCarSpeed", 0);
        MinSpeed = PlayerPrefs.GetFloat("PlayerCarSpeed", 0);
    }

    // Update is called once per frame
    void Update()
    {
        // Shows hoMove's speed, truncated toward zero by the int cast, rather than carSpeed.
        CarSpeedText.text = string.Empty + (int)CarScript.speed + " Mph";



        // Each once flag lets its lap add PerLapSpeedIncrementValue a single time. Example: with
        // MaxSpeed 180 and an increment of 10, the cap is 190 on lap 1 and 240 from lap 6 on;
        // later laps add nothing.
        if (LCM.CurrentLap == 1 && !once1)
        {
            once1 = true;
            MaxSpeed = MaxSpeed + PerLapSpeedIncrementValue;
        }
        else if (LCM.CurrentLap == 2 && !once2)
        {
            once2 = true;
            MaxSpeed = MaxSpeed + PerLapSpeedIncrementValue;
        }
        else if (LCM.CurrentLap == 3 && !once3)
        {
            once3 = true;
            MaxSpeed = MaxSpeed + PerLapSpeedIncrementValue;
        }
        else if (LCM.CurrentLap == 4 && !once4)
        {
            once4 = true;
            MaxSpeed = MaxSpeed + PerLapSpeedIncrementValue;
        }
        else if (LCM.CurrentLap == 5 && !once5)
        {
            once5 = true;
            MaxSpeed = MaxSpeed + PerLapSpeedIncrementValue;
        }
        else if (LCM.CurrentLap == 6 && !once6)
        {
            once6 = true;
            MaxSpeed = MaxSpeed + PerLapSpeedIncrementValue;
        }




        // A crash or empty fuel takes precedence over the lap and zone logic below.
        if (PlayerPrefs.GetInt("FUEL_ENDED", 0) == 1 || PlayerPrefs.GetInt("CAR_CRASHED",0) ==1)
        {
            // The previous value is applied before carSpeed is lowered, so the applied speed lags one
            // frame behind.
            CarScript.ChangeSpeed(carSpeed);
            if (CarScript.speed >= 0.5f)
            {
                // Steps down by 0.5 per frame and stops once the car's reported speed drops below
                // 0.5.
                carSpeed = carSpeed - 0.5f;
            }
        }
        else if (LCM.LevelCompleted == false && PlayerPrefs.GetInt("FUEL_ENDED",0) == 0)
        {
            // Zones are tested in order and the first match wins, so overlapping zones still brake
            // by only one step per frame. All changes here are per frame and are not scaled by
            // time.
            if (CarScript.currentPoint >= DecreasingSpeedPoint1 && CarScript.currentPoint <= DecreasingSpeedPoint2)
            {
                // The > test can leave carSpeed up to one step below MinSpeed.
                if (carSpeed > MinSpeed)
                {
                    carSpeed = carSpeed - SpeedDeccrementThreshold;
                }
            }
            else if (CarScript.currentPoint >= DecreasingSpeedPoint3 && CarScript.currentPoint <= DecreasingSpeedPoint4)
            {
                if (carSpeed > MinSpeed)
                {
                    carSpeed = carSpeed - SpeedDeccrementThreshold;
                }
            }
            else if (CarScript.currentPoint >= DecreasingSpeedPoint5 && CarScript.currentPoint <= DecreasingSpeedPoint6)
            {
                if (carSpeed > MinSpeed)
                {
                    carSpeed = carSpeed - SpeedDeccrementThreshold;
                }
            }
            else if (CarScript.currentPoint >= DecreasingSpeedPoint7 && CarScript.currentPoint <= DecreasingSpeedPoint8)
            {
                if (carSpeed > MinSpeed)
                {
                    carSpeed = carSpeed - SpeedDeccrementThreshold;
                }
            }
            else if (CarScript.currentPoint >= DecreasingSpeedPoint9 && CarScript.currentPoint <= DecreasingSpeedPoint10)
            {
                if (carSpeed > MinSpeed)
                {
                    carSpeed = carSpeed - SpeedDeccrementThreshold;
                }
            }
            else if (  carSpeed <= MaxSpeed)
            {
                // Outside every zone, speed climbs. The <= test lets carSpeed overshoot MaxSpeed
                // by up to one step: for example, 189.995 + 0.01 gives about 190.005 against a cap
                // of 190.
                carSpeed = carSpeed + SpeedIncrementThreshold;
            }
            CarScript.ChangeSpeed(carSpeed);
        }
        else if (LCM.LevelCompleted == true && PlayerPrefs.GetInt("FUEL_ENDED", 0) == 0)
        {
           // After the level ends, the car coasts down in the same 0.5-per-frame steps as after a
           // crash.
           CarScript.ChangeSpeed(carSpeed);
          if (CarScript.speed >= 0.5f)
           {
                carSpeed = carSpeed - 0.5f;
           }

        }
    }
}
