using UnityEngine;

/// <summary>
/// Spins the wheel in proportion to the car's speed, and winds the spin down after a crash.
/// </summary>
public class PlayerCarWheelSpeedManager : MonoBehaviour
{
    public hoMove PlayerHomove;
    public CrashCar CC;
    /// <summary>
    /// Divisor while driving; after a crash it drops by 0.5 per frame to 0, winding the spin down.
    /// </summary>
    private float SpinDivisor = 5;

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
                transform.Rotate(PlayerHomove.speed / SpinDivisor, 0f, 0f);
            }
            else if (CC.once == true && SpinDivisor > 0f)
            {
                SpinDivisor = SpinDivisor - 0.5f;
                transform.Rotate(PlayerHomove.speed / 5f * (SpinDivisor / 5f), 0f, 0f);
            }
        }
    }
}
