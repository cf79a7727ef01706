/*
 * Spawns the player's car either locally or through Photon at a spawn point that moves between a
 * garage pose, a garage exit pose and a pose saved from the last session. Awake reads PlayerPrefs
 * to decide where spawnPoint starts, and EnterGarage and ExitGarage move it later. SpawnOffline
 * and SpawnOnline then switch between the garage and driving UI, remove any car with canControl
 * set, and instantiate the selected prefab one unit above the point before handing it to the
 * camera and dashboard. Update writes the controlled car's pose to PlayerPrefs every five seconds
 * and sets Restart to 1, so the next Awake restores that pose. InitBehavior writes the chosen
 * handling mode to RCC_Settings and reloads the scene.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

[AddComponentMenu("BoneCracker Games/Realistic Car Controller/Photon/Demo Manager")]
public class RCC_PhotonDemo : MonoBehaviour {


    /// <summary>
    /// Both spawn methods index this array with selectedCarIndex, which Awake loads from
    /// PlayerPrefs, so a saved index at or beyond the array's length throws when a car is spawned.
    /// </summary>
    public RCC_CarControllerV3[] selectableVehicles;            // All selectable vehicles.
    public int selectedCarIndex = 0;                                // Currently selected vehicle.
    public int selectedBehaviorIndex = 0;                                // Currently selected behavior.

    public Transform spawnPoint;
    public MAIN mainS;
    /// <summary>
    /// Mirrors the Restart PlayerPrefs key. A missing key reads as 0, which sends Awake to the
    /// garage; 1 means Update has saved a pose.
    /// </summary>
    public int Restart;
    /// <summary>
    /// Seconds since the last pose save in Update. ExitGarage sets it to 5, so the next frame saves
    /// at once.
    /// </summary>
    public float timer;

    public Transform posGarage;
    public Transform posExitGarage;
    /// <summary>
    /// 1 while in the garage and 0 outside; it picks which UI the spawn methods show, and each
    /// method here that changes it also writes it to PlayerPrefs.
    /// </summary>
    public int garage;
    public int selectcar;

    public GameObject panel;
    public GameObject panelOff;
    public GameObject uprav;
    public GameObject camera;
    public GameObject cameraOff;
    public GameObject garageScena;
    public GameObject panelallgarage;
    public CarPanel carpanel;
    public GameObject delcartrigger;
    public RCC_DashboardInputs priborka;
    public GameObject jobpanel;
    public GameObject Priborka;
    public GameObject uspeakerPrefab;

    /// <summary>
    /// Restart is stored as 1 only when Update saves, so a stored 1 means PosX to AngY hold a
    /// saved pose. Any value other than 0 or 1 leaves spawnPoint where the scene placed
    /// it.
    /// </summary>
    void Awake() {

        // Missing keys read as 0, so a first run selects the first vehicle and leaves garage at 0
        // until the Restart checks below.
        selectedCarIndex = PlayerPrefs.GetInt("SaveSelectedCar");
        garage = PlayerPrefs.GetInt("garage");
        Restart = PlayerPrefs.GetInt("Restart");


        if (Restart == 1)
        {

            float x = PlayerPrefs.GetFloat("PosX");
            float y = PlayerPrefs.GetFloat("PosY");
            float z = PlayerPrefs.GetFloat("PosZ");

            float ax = PlayerPrefs.GetFloat("AngX");
            float ay = PlayerPrefs.GetFloat("AngY");
            // Update never stores roll, so it is restored as 0.
            float az = 0;

            Vector3 v = new Vector3(x, y, z);
            Vector3 an = new Vector3(ax, ay, az);

            spawnPoint.position = v;
            spawnPoint.eulerAngles = an;
        }

        // On a first run, with no Restart key stored, the spawn point goes to the garage and the
        // player is marked as inside it.
        if (Restart == 0)
        {
            garage = 1;
            spawnPoint.position = posGarage.position;
            spawnPoint.eulerAngles = posGarage.eulerAngles;
            PlayerPrefs.SetInt("garage", garage);
        }



    }


    /// <summary>
    /// Only moves spawnPoint and records garage as 1; no car is placed there until a spawn method
    /// is called afterwards.
    /// </summary>
    public void EnterGarage()
    {
        spawnPoint.position = posGarage.position;
        spawnPoint.eulerAngles = posGarage.eulerAngles;
        garage = 1;

        PlayerPrefs.SetInt("garage", garage);

    }


   /// <summary>
   /// Setting timer to 5 makes the very next Update save the controlled car's pose and Restart,
   /// instead of waiting up to five seconds.
   /// </summary>
   public void ExitGarage()
    {

        spawnPoint.position = posExitGarage.position;
        spawnPoint.eulerAngles = posExitGarage.eulerAngles;
        garage = 0;
        PlayerPrefs.SetInt("garage", garage);
        timer = 5;
        Priborka.gameObject.active = true;



    }



    /// <summary>
    /// A later reload starts with this car outside the garage, unless Restart is still 0, in which
    /// case Awake puts garage back to 1.
    /// </summary>
    public void SaveSelectedCar()
    {
        PlayerPrefs.SetInt("SaveSelectedCar", selectedCarIndex);
        garage = 0;
        PlayerPrefs.SetInt("garage", garage);
    }



    /// <summary>
    /// Only stores the index. Nothing is saved until SaveSelectedCar runs, and nothing is spawned
    /// until a spawn method runs.
    /// </summary>
    public void SelectVehicle(int index) {

        selectedCarIndex = index;
    }





    /// <summary>
    /// In the garage it shows the garage scene, garage panels and offline camera, and hides the
    /// driving controls and job panel; outside it shows the job panel and driving controls. The
    /// previously controlled car is destroyed before the selected prefab is instantiated locally.
    /// </summary>
    public void SpawnOffline() {

        if (garage == 1)
        {
            delcartrigger.gameObject.active = false;
            garageScena.gameObject.active = true;
            panelallgarage.active = true;
            uprav.gameObject.active = false;

            panelOff.gameObject.active = true;
            cameraOff.gameObject.active = true;
            jobpanel.gameObject.active = false;
        }
        else
        {
            jobpanel.gameObject.active = true;
            garageScena.gameObject.active = false;
            uprav.gameObject.active = true;
        }


        RCC_CarControllerV3[] spawnedCar = FindObjectsOfType<RCC_CarControllerV3>();         // All cars in scene.

        Vector3 pos = new Vector3();                                                    // Spawn position.
        Quaternion dir = new Quaternion();                                              // Spawn rotation.

        // Either way pos ends up as spawnPoint.position: the loop copies it on its first pass, and
        // the check below copies it when the scene has no cars.
        if (spawnedCar != null && spawnedCar.Length > 0)                                // Checking other cars. 
        {

            foreach (RCC_CarControllerV3 car in spawnedCar)
            {

                if (pos == Vector3.zero)
                {

                    pos = spawnPoint.position;
                    dir = spawnPoint.rotation;

                }


            }

        }

        if (pos == Vector3.zero)
        {

            pos = spawnPoint.position;
            dir = spawnPoint.rotation;

        }

        // Clearing x and z leaves only the y and w parts, which describe a turn about the vertical
        // axis. For a spawn point with no pitch or roll these parts are already 0, so nothing
        // changes.
        dir.x = 0;

        dir.z = 0;




        // Removes the previous player car; cars whose canControl is false stay in the scene.
        for (int i = 0; i < spawnedCar.Length; i++) {

            if (spawnedCar[i].canControl)
            {
                Destroy(spawnedCar[i].gameObject);
            }

        }

        GameObject spawnedPlayer = Instantiate(selectableVehicles[selectedCarIndex].gameObject, pos + Vector3.up, dir); // Instantiating prefab.

        spawnedPlayer.GetComponent<RCC_CarControllerV3>().canControl = true;                                                        // Enabling player control.

        // The camera step is skipped when no RCC_Camera exists, but priborka must be assigned or
        // the next line throws.
        if (FindObjectOfType<RCC_Camera>())
            FindObjectOfType<RCC_Camera>().SetPlayerCar(spawnedPlayer);
        priborka.carController = spawnedPlayer.GetComponent<RCC_CarControllerV3>();

    }

    /// <summary>
    /// Follows the same flow as SpawnOffline, except that it shows the online panel and camera,
    /// enables delcartrigger in the garage, and creates the car through PhotonNetwork.
    /// RCC_PhotonManager calls it from OnJoinedRoom.
    /// </summary>
    public void SpawnOnline() {

        if (garage == 1)
        {
            delcartrigger.gameObject.active = true;
            garageScena.gameObject.active = true;
            panelallgarage.active = true;
            uprav.gameObject.active = false;

            panel.gameObject.active = true;
            camera.gameObject.active = true;
            jobpanel.gameObject.active = false;

        }
        else
        {
            jobpanel.gameObject.active = true;
            garageScena.gameObject.active = false;
            uprav.gameObject.active = true;
        }

        RCC_CarControllerV3[] spawnedCar = FindObjectsOfType<RCC_CarControllerV3>();         // All cars in scene.

        Vector3 pos = new Vector3();                                                    // Spawn position.
        Quaternion dir = new Quaternion();                                              // Spawn rotation.

        if (spawnedCar != null && spawnedCar.Length > 0)                                // Checking other cars. 
        {

            foreach (RCC_CarControllerV3 car in spawnedCar)
            {

                if (pos == Vector3.zero)
                {

                    pos = spawnPoint.position;
                    dir = spawnPoint.rotation;

                }


            }

        }

        if (pos == Vector3.zero)
        {

            pos = spawnPoint.position;
            dir = spawnPoint.rotation;

        }

        dir.x = 0;

        dir.z = 0;




        for (int i = 0; i < spawnedCar.Length; i++) {

            if (spawnedCar[i].canControl)
            {
                // A car spawned offline before the room was joined has no network view id.
                if (spawnedCar[i].GetComponent<PhotonView>().viewID == 0)
                    Destroy(spawnedCar[i].gameObject);
                else
                    PhotonNetwork.Destroy(spawnedCar[i].gameObject);
            }

        }

        // PhotonNetwork.Instantiate loads by resource path, so a prefab named like the selected
        // vehicle must exist in a Resources/PhotonVehicles folder; for example, a vehicle named
        // Sedan loads PhotonVehicles/Sedan. The last argument, 0, is the interest group.
        GameObject spawnedPlayer = PhotonNetwork.Instantiate("PhotonVehicles/" + selectableVehicles[selectedCarIndex].gameObject.name, pos + Vector3.up, dir, 0); // Instantiating prefab.

        spawnedPlayer.GetComponent<RCC_CarControllerV3>().canControl = true;                                                        // Enabling player control.

        if (FindObjectOfType<RCC_Camera>())
            FindObjectOfType<RCC_Camera>().SetPlayerCar(spawnedPlayer);
        priborka.carController = spawnedPlayer.GetComponent<RCC_CarControllerV3>();

    }

    public void SelectBehavior(int index) {

        selectedBehaviorIndex = index;

    }

    /// <summary>
    /// Indexes 0 to 5 each set RCC_Settings.Instance.behaviorType and then reload the scene; any
    /// other index changes nothing and does not reload.
    /// </summary>
    public void InitBehavior() {

        switch (selectedBehaviorIndex) {

            case 0:                                             // Simulator.
                RCC_Settings.Instance.behaviorType = RCC_Settings.BehaviorType.Simulator;
                RestartScene();
                break;

            case 1:                                             // Racing.
                RCC_Settings.Instance.behaviorType = RCC_Settings.BehaviorType.Racing;
                RestartScene();
                break;

            case 2:                                             // Semi Arcade.
                RCC_Settings.Instance.behaviorType = RCC_Settings.BehaviorType.SemiArcade;
                RestartScene();
                break;

            case 3:                                             // Drift.
                RCC_Settings.Instance.behaviorType = RCC_Settings.BehaviorType.Drift;
                RestartScene();
                break;

            case 4:                                             // Limited Drift.
                RCC_Settings.Instance.behaviorType = RCC_Settings.BehaviorType.Fun;
                RestartScene();
                break;

            case 5:                                             // Custom Mod.
                RCC_Settings.Instance.behaviorType = RCC_Settings.BehaviorType.Custom;
                RestartScene();
                break;

        }

    }






    /// <summary>
    /// Each time timer reaches 5, it saves the first car found with canControl set and then resets
    /// timer to 0. If no such car exists, only Restart is written. At a steady 0.02 s per frame, a
    /// save happens every 250 frames.
    /// </summary>
    private void Update()
    {
        timer += Time.deltaTime;
        if (timer >= 5)
        {
            // Set before it is written, so the first save already makes the restore happen.
            Restart = 1;
            PlayerPrefs.SetInt("Restart", Restart);

            RCC_CarControllerV3[] spawnedCar = FindObjectsOfType<RCC_CarControllerV3>();         // All cars in scene.


            if (spawnedCar != null && spawnedCar.Length > 0)                                // Checking other cars. 
            {

                foreach (RCC_CarControllerV3 car in spawnedCar)
                {

                    // The break stops at the first match, so only one car's pose is stored per
                    // save.
                    if (car.canControl)
                    {

                        PlayerPrefs.SetFloat("PosX", car.transform.position.x);
                        PlayerPrefs.SetFloat("PosY", car.transform.position.y);
                        PlayerPrefs.SetFloat("PosZ", car.transform.position.z);

                        PlayerPrefs.SetFloat("AngX", car.transform.eulerAngles.x);
                        PlayerPrefs.SetFloat("AngY", car.transform.eulerAngles.y);

                        break;
                    }

                }

            }


            timer = 0;
        }
      
    }



    /// <summary>
    /// Reloads the active scene by build index, so Awake runs again and reads the Restart, garage
    /// and SaveSelectedCar values stored in PlayerPrefs.
    /// </summary>
    public void RestartScene() {

        SceneManager.LoadScene(SceneManager.GetActiveScene().buildIndex);

    }


    public void Quit() {

       Application.Quit();

    }



}
