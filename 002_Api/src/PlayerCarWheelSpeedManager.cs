using UnityEngine;

/// <summary>
/// Spins the wheel in proportion to the car's speed, and winds the spin down after a crash.
/// </summary>
public class PlayerCarWheelSpeedManager : MonoBehaviour
{
    public hoMove PlayerHomove;
    public CrashCar CC;
    /// <summary>
    /// Divisor while driving, and after a crash a multiplier that drops by 0.5 per frame.
    /// </summary>
    private float Temp = 5;

    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {
        if (PlayerPrefs.GetInt("IS_PAUSED", 0) == 0)
        {
            if (CC.once == false)
            {
                // Rotation is per frame with no deltaTime, so spin rate follows frame rate.
                transform.Rotate(PlayerHomove.speed / Temp, 0f, 0f);
            }
            else if (CC.once == true && Temp >= 0f)
            {
                // Temp can end at -0.5, which turns the wheel briefly backwards before the loop
                // stops.
                Temp = Temp - 0.5f;
                transform.Rotate(PlayerHomove.speed * Temp, 0f, 0f);
            }
        }
    }
}
