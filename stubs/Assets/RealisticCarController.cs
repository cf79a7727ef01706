// Stand-in for the Realistic Car Controller asset (RCC_CarControllerV3, RCC_Camera, RCC_PhotonNetwork,
// RCC_DashboardInputs, RCC_Settings, RCC_MobileButtons, RCC_ProtectCameraFromWallClip): the asset
// can't be had here. Only the members the game's scripts use; they hold the values the car's physics
// and controls would set, there is no vehicle simulation.
using UnityEngine;

public class RCC_CarControllerV3 : MonoBehaviour
{
    public enum IndicatorsOn { Off, Right, Left, All }

    /// <summary>True for the car the local player drives.</summary>
    public bool canControl;
    /// <summary>Speed in km/h.</summary>
    public float speed;
    /// <summary>Fuel in the tank and the tank's size.</summary>
    public float Benzin;
    public float Bak = 60f;
}

public class RCC_Camera : MonoBehaviour
{
    public Transform playerCar;

    public void SetPlayerCar(GameObject player) { playerCar = player.transform; }
}

/// <summary>Keeps the car in step over the network; switched off where it is not needed.</summary>
public class RCC_PhotonNetwork : Photon.MonoBehaviour { }

/// <summary>The values the dashboard shows for the car it reads.</summary>
public class RCC_DashboardInputs : MonoBehaviour
{
    public RCC_CarControllerV3 carController;
    public bool Park;
    public bool Headlights;
    public bool WarBenz;
    public RCC_CarControllerV3.IndicatorsOn indicators;
}

/// <summary>The asset's shared settings; one instance for the life of the program.</summary>
public class RCC_Settings
{
    public enum BehaviorType { Simulator, Racing, SemiArcade, Drift, Fun, Custom }

    static RCC_Settings instance;

    public static RCC_Settings Instance { get { return instance ?? (instance = new RCC_Settings()); } }

    public BehaviorType behaviorType;
}

/// <summary>The on-screen driving controls: 0 arrows, 1 accelerometer, 2 steering wheel.</summary>
public class RCC_MobileButtons : MonoBehaviour
{
    public int controller;

    public void ChangeController(int index) { controller = index; }
}

public class RCC_ProtectCameraFromWallClip : MonoBehaviour
{
    public Vector3 control;
}
