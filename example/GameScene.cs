using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using CodeStage.AntiCheat.ObscuredTypes;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The game's scene, build index 0, as a designer would have set it up in Unity's editor: one of
/// each of the game's components, the cars and buttons as prefabs, the trigger objects by tag, and
/// what the inspector assigns. The engine stand-in builds it again on every scene load.
/// </summary>
public static class GameScene
{
    /// <summary>The setting that points RCC_PhotonManager's servers at the Photon stand-in: this machine.</summary>
    public static string ServerAddress = "127.0.0.1";

    public static readonly string[] CarNames = { "Gazel", "Kamaz", "Bus", "Niva" };
    public static readonly string[] TriggerTags = { "StartJobTrigger", "FinishJobTrigger", "baza", "garage", "Zapravka", "Celtaxi", "Player", "ismine" };

    /// <summary>Scripts that live on other objects than one of their own.</summary>
    static readonly Type[] placedElsewhere =
    {
        typeof(MAIN), typeof(pogoda), typeof(JobGlobal), typeof(ZamTex), typeof(Connect), typeof(RCC_PhotonDemo),
        typeof(SpawnUIPrefab), typeof(SkriptCar), typeof(LOD), typeof(sozdanie_comnati)
    };

    /// <summary>
    /// Objects whose scripts need a spawned car or a room, or that the game switches on later.
    /// SavePosition keeps a player placed in the scene under the keys of RCC_PhotonDemo's car pose;
    /// this scene spawns its car through RCC_PhotonDemo, so it stays off.
    /// </summary>
    static readonly Type[] startInactive =
    {
        typeof(RCCCameraOrbit), typeof(SpisokOnline), typeof(VoiceDown), typeof(TraffCar), typeof(animdver), typeof(animtaxi),
        typeof(SavePosition)
    };

    /// <summary>Array lengths: as far as the scripts index them. Other arrays get two items.</summary>
    static readonly Dictionary<string, int> lengths = new Dictionary<string, int>
    {
        { "SkriptCar.texcar", 6 }, { "SkriptCar.texcar2", 5 }, { "SkriptCar.mdetal", 2 }, { "SkriptCar.dopkm", 6 }, { "SkriptCar.matdirt", 1 },
        { "TraffCar.texcar", 6 }, { "TraffCar.matdirt", 1 }, { "zagruzphon.tex", 7 }, { "SelectCarJob.zamok", 26 },
        { "ZamTex.texLeto", 24 }, { "ZamTex.texOsen", 3 }, { "ZamTex.texZima", 24 }, { "ZamTex.materials", 24 },
        { "JobGlobal.car1", 2 }, { "JobGlobal.cel3", 2 }, { "JobGlobal.cel6", 4 }, { "JobGlobal.cel7", 5 }, { "JobGlobal.cel11", 5 },
        { "JobGlobal.cel12_1", 7 }, { "JobGlobal.cel12_2", 9 }, { "JobGlobal.cel12_3", 9 }, { "JobGlobal.cel12_4", 9 },
        { "JobGlobal.cel13_1", 11 }, { "JobGlobal.cel15", 3 }, { "JobGlobal.cel26", 4 }, { "JobGlobal.celBenz", 4 },
        { "JobGlobal.celGovno", 6 }, { "JobGlobal.celMusor", 8 }, { "JobGlobal.celmagazin", 15 }, { "JobGlobal.celmagazin17", 5 },
        { "JobGlobal.celtaxi", 15 }
    };

    /// <summary>Objects the scripts reach a component on: it is there.</summary>
    static readonly Dictionary<string, Type> parts = new Dictionary<string, Type>
    {
        { "SkriptCar.mcar", typeof(Renderer) }, { "SkriptCar.mdetal", typeof(Renderer) }, { "SkriptCar.kuzov", typeof(Animator) },
        { "SkriptCar.go", typeof(TextMesh) }, { "TraffCar.mcar", typeof(Renderer) }, { "Kuzpesanim.kuzov", typeof(Animator) },
        { "AnimKuz1.kuzov", typeof(Animator) }, { "animtaxi.dveranim", typeof(Animator) }, { "animdver.dveranim", typeof(Animator) }
    };

    /// <summary>Objects that are hidden until the game shows them.</summary>
    static bool StartsHidden(string key)
    {
        string owner = key.Split('.')[0], field = key.Split('.')[1];
        if (owner == "JobGlobal" || key is "ActivCisterna.Cisterna" or "activeicon.go" or "SkriptEks.eksOn") return true;
        if (owner == "SkriptCar") return field == "gruzO" || field == "dv2" || field == "zvukzapravka";
        return field.StartsWith("panel", StringComparison.OrdinalIgnoreCase) && field != "panel_photon";
    }

    /// <summary>Starts the game as the program does: a fresh engine, the scene loaded and its first frame run.</summary>
    public static void Start()
    {
        Host.Reset();
        Register();
        Host.LoadScene(0);
        Host.Frame(Host.fixedDeltaTime);
    }

    public static void Register()
    {
        Host.DefineLayer(8, "Car");
        Host.DefineLayer(9, "Carismine");
        Host.RegisterScene(0, Build);
    }

    static void Build()
    {
        GameObject camera = new GameObject("MainCamera", typeof(Camera), typeof(RCC_Camera)) { tag = "MainCamera" };
        camera.transform.position = new Vector3(0, 3, -10);
        new GameObject("MAIN", typeof(MAIN), typeof(pogoda), typeof(JobGlobal), typeof(ZamTex), typeof(Connect));
        new GameObject("RCCCanvasGame", typeof(RCC_PhotonDemo));
        new GameObject("panelzagruz", typeof(RectTransform), typeof(SpawnUIPrefab));
        foreach (Type script in typeof(MAIN).Assembly.GetTypes().Where(t => typeof(MonoBehaviour).IsAssignableFrom(t)).OrderBy(t => t.Name))
            if (!placedElsewhere.Contains(script))
                new GameObject(script.Name, script.Name.StartsWith("JoystickControl") ? typeof(RectTransform) : typeof(Transform), script);
        foreach (string tag in TriggerTags)
            new GameObject(tag, typeof(Collider)) { tag = tag };
        GameObject passenger = new GameObject("Celtaxi.passenger");
        passenger.transform.SetParent(Find("Celtaxi").transform);
        passenger.SetActive(false);

        List<GameObject> prefabs = CarNames.Select(Car).ToList();
        RCC_PhotonDemo demo = Get<RCC_PhotonDemo>();
        demo.selectableVehicles = prefabs.Select(p => p.GetComponent<RCC_CarControllerV3>()).ToArray();
        prefabs.Add(Get<RCC_PhotonManager>().sampleButton = Button("RoomButton", typeof(sozdanie_comnati)));
        prefabs.Add(Get<VoiceDown>().sampleButton = Button("VoiceButton"));
        prefabs.Add(Get<SpawnUIPrefab>().UI = new GameObject("FadePanel", typeof(RectTransform), typeof(Zatuhpanel)));
        Get<animdver>().skcar = prefabs[2].GetComponent<SkriptCar>();
        foreach (GameObject prefab in prefabs) Host.MakePrefab(prefab);
        for (int i = 0; i < CarNames.Length; i++) Host.RegisterResource("PhotonVehicles/" + CarNames[i], prefabs[i]);

        Designer(camera.GetComponent<Camera>());
        foreach (GameObject go in Host.SceneObjects.ToArray())
            foreach (Component c in go.GetComponents<Component>())
                Wire(c, null);
        foreach (Type script in startInactive) Find(script.Name).SetActive(false);
    }

    /// <summary>What the designer set by hand: the values and the references that point at something particular.</summary>
    static void Designer(Camera camera)
    {
        Get<Settings>().camera = camera;
        Get<RCCCameraOrbit>().cam_holder = camera;
        RCC_PhotonDemo demo = Get<RCC_PhotonDemo>();
        demo.priborka = Get<RCC_UIDashboardDisplay3D>().GetComponent<RCC_DashboardInputs>();
        demo.Priborka = Get<RCC_UIDashboardDisplay3D>().gameObject;
        demo.spawnPoint = Place("RCC_PhotonDemo.spawnPoint", new Vector3(0, 0, 0), 0);
        demo.posGarage = Place("RCC_PhotonDemo.posGarage", new Vector3(100, 0, 100), 90);
        demo.posExitGarage = Place("RCC_PhotonDemo.posExitGarage", new Vector3(0, 0, 50), 180);
        Get<SavePosition>().pos1 = Place("SavePosition.pos1", new Vector3(10, 0, 10), 45);
        Get<JoystickControl>().objectTrans = Get<RCCCameraOrbit>();
        Get<JoystickControlFPS>().objectTrans = new GameObject("RCC_ProtectCameraFromWallClip", typeof(RCC_ProtectCameraFromWallClip)).GetComponent<RCC_ProtectCameraFromWallClip>();
        Screen<JoystickControl>(200, 200);
        Screen<JoystickControlFPS>(800, 200);
        GetTimePhoton time = Get<GetTimePhoton>();
        time.gameObject.AddComponent<PhotonView>().viewID = 1;
        time.sky1 = new GameObject("GetTimePhoton.sky1", typeof(uSkyManager)).GetComponent<uSkyManager>();
        time.sky2 = new GameObject("GetTimePhoton.sky2", typeof(uSkyManager)).GetComponent<uSkyManager>();
        Get<SpisokOnline>().gameObject.AddComponent<PhotonView>().viewID = 2;
        Get<VoiceDown>().GetComponent<PhotonView>().viewID = 3;
        Get<GruzNetwork>().GetComponent<PhotonView>().viewID = 4;
        TSAntiRollBar antiRoll = Get<TSAntiRollBar>();
        antiRoll.wheel1 = new GameObject("TSAntiRollBar.wheel1", typeof(TSSimpleCar_Wheel)).GetComponent<TSSimpleCar_Wheel>();
        antiRoll.wheel2 = new GameObject("TSAntiRollBar.wheel2", typeof(TSSimpleCar_Wheel)).GetComponent<TSSimpleCar_Wheel>();
        Get<ScrollingUVs>().gameObject.AddComponent<Renderer>().sharedMaterial = Material("ScrollingUVs.material");
        Get<PedestrianController>().gameObject.AddComponent<Animator>();
        Get<PedestrianController>().gameObject.AddComponent<Rigidbody>();
        Get<PedestrianController>().gameObject.AddComponent<TSTrafficAI>();
        Get<TraffCar>().transform.SetParent((Get<Settings>().traffic = new GameObject("Settings.traffic")).transform);
        Get<TraffCar>().maxTexInt = 6;
        Get<LocalizationUI>().goArray = new[]
        {
            new GameObject("Play", typeof(Text)), new GameObject("Shop", typeof(Text)),
            new GameObject("Exit", typeof(TextMesh)), new GameObject("Trailer", typeof(Text))
        };
        RCC_PhotonManager photon = Get<RCC_PhotonManager>();
        photon.IP1 = photon.IP2 = photon.IP3 = photon.IP4 = ServerAddress;
        Get<magEnter>().magint = "mag1";
        Get<Garage>().colorS = "colorGazel";
        Get<Garage>().kuzovS = "kuzovGazel";
        Get<MenuLoadLevel>().LoadLevel = true;
        Get<OknoActive>().tonirovka = true;
        Get<OknoActive>().Destroy = true;
        SelectCarJob shop = Get<SelectCarJob>();
        for (int n = 1; n <= 26; n++) typeof(SelectCarJob).GetField("cena" + n).SetValue(shop, (ObscuredInt)(1000 * n));
        int reward = 500;
        foreach (FieldInfo f in typeof(JobGlobal).GetFields())
            if (f.Name.StartsWith("rp") && f.FieldType == typeof(ObscuredInt)) f.SetValue(Get<JobGlobal>(), (ObscuredInt)(reward += 100));
    }

    /// <summary>A car prefab: the car assets, the game's car scripts and the parts they show.</summary>
    static GameObject Car(string carName)
    {
        GameObject car = new GameObject(carName, typeof(Collider), typeof(Rigidbody), typeof(PhotonView), typeof(RCC_CarControllerV3),
            typeof(RCC_PhotonNetwork), typeof(DefaultTalkController), typeof(SkriptCar), typeof(LOD)) { tag = "Player", layer = 8 };
        car.GetComponent<RCC_CarControllerV3>().Benzin = 60;
        SkriptCar script = car.GetComponent<SkriptCar>();
        script.colorS = "color" + carName;
        script.kuzovS = "kuzov" + carName;
        script.ColorPalitra = new[] { Color.red, Color.green, Color.blue, Color.black, Color.white, new Color(1, 1, 0) };
        script.carint = carName == "Kamaz" ? 3 : carName == "Bus" ? 11 : carName == "Niva" ? 14 : 1;
        script.ColorPalitraON = carName == "Kamaz";
        script.speedTrigger = carName == "Kamaz";
        script.dopTexture = script.DopKuzov = script.gruzis = carName == "Gazel";
        script.taxi = carName == "Bus" || carName == "Niva";
        car.GetComponent<LOD>().dist = 300;
        foreach (Component c in car.GetComponents<Component>()) Wire(c, car);
        return car;
    }

    /// <summary>A button prefab with its label (and the room button's two texts).</summary>
    static GameObject Button(string buttonName, params Type[] scripts)
    {
        GameObject button = new GameObject(buttonName, scripts.Prepend(typeof(RectTransform)).ToArray());
        new GameObject(buttonName + ".label", typeof(Text)).transform.SetParent(button.transform);
        foreach (Component c in button.GetComponents<Component>()) Wire(c, button);
        return button;
    }

    /// <summary>
    /// Assigns what the inspector would to the fields left empty: a script to the one on the same
    /// object, else the one in the scene (or prefab), else a new one; a GameObject, Transform, UI
    /// widget, Material or Texture (a blank placeholder) to a new one named after owner and field.
    /// </summary>
    static void Wire(Component owner, GameObject prefab)
    {
        Type type = owner.GetType();
        if (type.Assembly != typeof(MAIN).Assembly) return;
        foreach (FieldInfo f in type.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic))
        {
            if (!f.IsPublic && !f.IsDefined(typeof(SerializeField))) continue;
            Type element = f.FieldType.IsArray ? f.FieldType.GetElementType() : f.FieldType;
            if (!typeof(UnityEngine.Object).IsAssignableFrom(element)) continue;
            object value = f.GetValue(owner);
            if (value is UnityEngine.Object set && set != null || value is Array array && array.Length > 0) continue;
            string key = type.Name + "." + f.Name;
            string name = (prefab != null ? prefab.name : type.Name) + "." + f.Name;
            if (f.FieldType.IsArray)
            {
                int length;
                Array items = Array.CreateInstance(element, lengths.TryGetValue(key, out length) ? length : 2);
                for (int i = 0; i < items.Length; i++) items.SetValue(Make(element, name + "[" + i + "]", key, owner, prefab), i);
                f.SetValue(owner, items);
            }
            else f.SetValue(owner, Make(element, name, key, owner, prefab));
        }
    }

    static UnityEngine.Object Make(Type type, string name, string key, Component owner, GameObject prefab)
    {
        if (type == typeof(Material)) return Material(name);
        if (type == typeof(Cubemap)) return new Cubemap(name);
        if (typeof(Texture).IsAssignableFrom(type)) return new Texture(name);
        if (type == typeof(PhysicMaterial)) return new PhysicMaterial(name);
        if (type.Namespace == null || !type.Namespace.StartsWith("UnityEngine"))
        {
            Component found = owner.GetComponent(type);
            if (found == null && prefab == null) found = Host.SceneObjects.Select(go => go.GetComponent(type)).FirstOrDefault(c => c != null);
            if (found != null) return found;
        }
        GameObject made = new GameObject(name, type == typeof(RectTransform) ? new[] { type } : Array.Empty<Type>());
        if (prefab != null) made.transform.SetParent(prefab.transform);
        Type part;
        if (parts.TryGetValue(key, out part)) Part(made, part);
        made.SetActive(!StartsHidden(key));
        if (type == typeof(GameObject)) return made;
        if (type == typeof(Transform) || type == typeof(RectTransform)) return made.transform;
        return made.GetComponent(type) ?? made.AddComponent(type);
    }

    static void Part(GameObject made, Type part)
    {
        Component c = made.AddComponent(part);
        if (c is Renderer renderer) renderer.sharedMaterial = Material(made.name + ".material");
        if (c is Animator animator) animator.enabled = false;
    }

    static Material Material(string name) { return new Material(Shader.Find("Standard")) { name = name }; }

    static Transform Place(string name, Vector3 position, float yaw)
    {
        Transform t = new GameObject(name).transform;
        t.position = position;
        t.eulerAngles = new Vector3(0, yaw, 0);
        return t;
    }

    static void Screen<T>(float x, float y) where T : Component
    {
        RectTransform rect = (RectTransform)Get<T>().transform;
        rect.position = new Vector3(x, y, 0);
        rect.sizeDelta = new Vector2(200, 200);
    }

    static T Get<T>() where T : Component { return Host.SceneObjects.Select(go => go.GetComponent<T>()).First(c => c != null); }

    /// <summary>A scene object by name, active or not.</summary>
    public static GameObject Find(string name)
    {
        return Host.SceneObjects.FirstOrDefault(go => go.name == name && go.activeInHierarchy)
            ?? Host.SceneObjects.FirstOrDefault(go => go.name == name);
    }
}
