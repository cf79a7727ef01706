// Stand-ins for the traffic system (TSTrafficAI, TSSimpleCar_Wheel), the uSky sky (uSkyManager), the
// Mecanim locomotion sample (Locomotion) and the voice chat (DefaultTalkController): assets that
// can't be had here. Only the members the game's scripts use.
using UnityEngine;

/// <summary>
/// The traffic AI's driving decision, which its path following would make, handed each physics step
/// to whoever drives the body.
/// </summary>
public class TSTrafficAI : MonoBehaviour
{
    public delegate void OnUpdateAIDelegate(float steering, float brake, float throttle, bool isUpSideDown);
    public delegate void GetCarSpeedDelegate(out float carSpeed);

    public OnUpdateAIDelegate OnUpdateAI;
    public GetCarSpeedDelegate UpdateCarSpeed;

    public float steering;
    public float brake;
    public float throttle;
    public bool isUpSideDown;
    public float currentSpeed;

    void FixedUpdate()
    {
        if (UpdateCarSpeed != null) UpdateCarSpeed(out currentSpeed);
        if (OnUpdateAI != null) OnUpdateAI(steering, brake, throttle, isUpSideDown);
    }
}

public class TSSimpleCar_Wheel : MonoBehaviour
{
    /// <summary>How far the suspension is compressed, 0 to 1.</summary>
    public float compression;
    public float AntiRollBarForce;
}

public class uSkyManager : MonoBehaviour
{
    /// <summary>The time of day shown by the sky.</summary>
    public int Timeline;
}

/// <summary>Passes speed and direction to the character's animator.</summary>
public class Locomotion
{
    readonly Animator animator;

    public Locomotion(Animator animator) { this.animator = animator; }

    public void Do(float speed, float direction)
    {
        animator.SetFloat("Speed", speed);
        animator.SetFloat("Direction", direction);
    }
}

/// <summary>Sends the player's voice while val is true.</summary>
public class DefaultTalkController : MonoBehaviour
{
    public bool val;
}
