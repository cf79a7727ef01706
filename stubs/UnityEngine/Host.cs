// Stand-in for the Unity engine's player loop: the scene, messages by name, coroutines,
// Instantiate and Destroy, scene loading and the touch-to-pointer events of the UI. Unity is not
// rebuilt; a host program (the example, the tests) registers scenes and prefabs and runs frames.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;
using UnityEngine.EventSystems;

namespace UnityEngine
{
    /// <summary>The part of the engine the host program drives.</summary>
    public static class Host
    {
        public const float fixedDeltaTime = 0.02f;

        static readonly Dictionary<int, Action> scenes = new Dictionary<int, Action>();
        static readonly List<GameObject> sceneObjects = new List<GameObject>();
        static readonly List<Routine> routines = new List<Routine>();
        static readonly Dictionary<Object, double> doomed = new Dictionary<Object, double>(ReferenceEqualityComparer.Instance);
        static readonly Dictionary<string, Object> resources = new Dictionary<string, Object>();
        static readonly Dictionary<string, MethodInfo> methods = new Dictionary<string, MethodInfo>();
        internal static readonly Dictionary<int, string> layers = new Dictionary<int, string>();
        static bool building;
        static int? pendingScene;
        static double fixedTime;
        static Vector2[] touchPoints = new Vector2[0];
        static GameObject pressed;
        static Vector2 lastPoint;
        static bool dragging;

        internal static int activeScene = -1;
        internal static double time;
        internal static float deltaTime = fixedDeltaTime;
        internal static int frameCount;

        /// <summary>Set by Application.Quit: the host stops running frames.</summary>
        public static bool QuitRequested { get; internal set; }

        /// <summary>Runs at the start of every frame, before Start and Update (network dispatch).</summary>
        internal static event Action FrameStarted;

        /// <summary>Every object of the loaded scene, active or not, in creation order.</summary>
        public static IReadOnlyList<GameObject> SceneObjects { get { return sceneObjects; } }

        // ---------------------------------------------------------------- host API

        /// <summary>Registers the code that builds a scene under its build index.</summary>
        public static void RegisterScene(int buildIndex, Action build) { scenes[buildIndex] = build; }

        /// <summary>An asset the game loads by path (Resources.Load, PhotonNetwork.Instantiate).</summary>
        public static void RegisterResource(string path, Object asset) { resources[path] = asset; }

        /// <summary>A project layer, as Unity's tag and layer settings define it.</summary>
        public static void DefineLayer(int layer, string layerName) { layers[layer] = layerName; }

        /// <summary>Takes an object built in the scene out of it: it becomes a prefab asset.</summary>
        public static void MakePrefab(GameObject prefab)
        {
            prefab.inScene = false;
            sceneObjects.Remove(prefab);
            foreach (Transform child in prefab.transform.children) MakePrefab(child.owner);
        }

        /// <summary>The fingers on the screen (none: no touch).</summary>
        public static void SetTouches(params Vector2[] points) { touchPoints = points; }

        /// <summary>Unloads the current scene and builds the scene of this index at once.</summary>
        public static void LoadScene(int buildIndex)
        {
            if (!InBuild(buildIndex)) return;
            Unload(true);
            activeScene = buildIndex;
            building = true;
            try { scenes[buildIndex](); }
            finally { building = false; }
            foreach (GameObject go in sceneObjects.ToArray())
                if (go.transform.parent == null && go.activeInHierarchy && !go.destroyed) Activate(go);
        }

        /// <summary>One frame of dt seconds: Start, FixedUpdate, Update, coroutines, LateUpdate, destroys.</summary>
        public static void Frame(float dt)
        {
            if (QuitRequested) return;
            if (pendingScene.HasValue)
            {
                int index = pendingScene.Value;
                pendingScene = null;
                LoadScene(index);
            }
            frameCount++;
            deltaTime = dt;
            time += dt;
            if (FrameStarted != null) FrameStarted();
            DispatchPointer();
            foreach (MonoBehaviour mb in Running(false))
                if (!mb.started && mb.awoken && IsRunning(mb))
                {
                    mb.started = true;
                    object result = Invoke(mb, "Start", null);
                    if (result is IEnumerator routine) StartCoroutine(mb, routine);
                }
            // Catch-up has no cap here: a frame of 0.1 s runs five FixedUpdates, while Unity
            // limits the fixed steps of one frame by Time.maximumDeltaTime.
            for (fixedTime += dt; fixedTime >= fixedDeltaTime - 1e-6; fixedTime -= fixedDeltaTime)
                Broadcast("FixedUpdate", null, true);
            Broadcast("Update", null, true);
            StepRoutines();
            Broadcast("LateUpdate", null, true);
            foreach (KeyValuePair<Object, double> entry in new List<KeyValuePair<Object, double>>(doomed))
                if (entry.Value <= time + 1e-6)
                {
                    doomed.Remove(entry.Key);
                    DestroyNow(entry.Key);
                }
        }

        /// <summary>Runs frames of dt seconds until the given time has passed or the game quits.</summary>
        public static void Run(float seconds, float dt = fixedDeltaTime)
        {
            int frames = (int)Math.Round(seconds / dt);
            for (int i = 0; i < frames && !QuitRequested; i++) Frame(dt);
        }

        /// <summary>Forgets the scene and every engine and stand-in state, as a fresh start of the program.</summary>
        public static void Reset()
        {
            Unload(false);
            scenes.Clear();
            resources.Clear();
            layers.Clear();
            pendingScene = null;
            activeScene = -1;
            time = 0;
            fixedTime = 0;
            frameCount = 0;
            deltaTime = fixedDeltaTime;
            touchPoints = new Vector2[0];
            QuitRequested = false;
            PlayerPrefs.DeleteAll();
            CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.DeleteAll();
            RenderSettings.Reset();
            QualitySettings.Reset();
            AudioListener.volume = 1f;
            Physics.Reset();
            Social.Active = null;
            PhotonNetwork.Reset();
            GooglePlayGames.PlayGamesPlatform.Reset();
            UnityEngine.Purchasing.UnityPurchasing.Reset();
        }

        // ---------------------------------------------------------------- scene

        internal static void Register(GameObject go)
        {
            go.inScene = true;
            sceneObjects.Add(go);
        }

        internal static void RequestScene(int buildIndex)
        {
            if (InBuild(buildIndex)) pendingScene = buildIndex;
        }

        static bool InBuild(int buildIndex)
        {
            if (scenes.ContainsKey(buildIndex)) return true;
            Debug.LogError("Scene with build index: " + buildIndex + " couldn't be loaded because it has not been added to the build settings.");
            return false;
        }

        static void Unload(bool sendMessages)
        {
            GameObject[] all = sceneObjects.ToArray();
            if (sendMessages)
            {
                foreach (GameObject go in all)
                    if (go.transform.parent == null && go.activeInHierarchy) Deactivate(go);
                foreach (GameObject go in all)
                    foreach (Component c in go.components.ToArray())
                        if (c is MonoBehaviour mb && mb.awoken) Invoke(mb, "OnDestroy", null);
            }
            foreach (GameObject go in all)
            {
                go.destroyed = true;
                foreach (Component c in go.components) c.destroyed = true;
            }
            sceneObjects.Clear();
            routines.Clear();
            doomed.Clear();
            pressed = null;
        }

        internal static IEnumerable<T> FindActive<T>()
        {
            foreach (GameObject go in sceneObjects.ToArray())
            {
                if (go.destroyed || !go.activeInHierarchy) continue;
                foreach (Component c in go.components.ToArray())
                    if (c is T found && !c.destroyed) yield return found;
            }
        }

        internal static Object LoadResource(string path)
        {
            Object asset;
            if (resources.TryGetValue(path, out asset)) return asset;
            // Only a .txt file under Resources in Application.dataPath is read from disk, as a
            // TextAsset; Unity's Resources.Load also finds other text extensions such as .json and
            // .bytes, and assets of every other type.
            string file = System.IO.Path.Combine(Application.dataPath, "Resources", path + ".txt");
            if (!System.IO.File.Exists(file)) return null;
            TextAsset text = new TextAsset(System.IO.File.ReadAllText(file)) { name = System.IO.Path.GetFileName(path) };
            resources[path] = text;
            return text;
        }

        // ---------------------------------------------------------------- messages

        static bool IsRunning(MonoBehaviour mb)
        {
            return !mb.destroyed && mb.enabled && mb.owner.inScene && mb.owner.activeInHierarchy;
        }

        /// <summary>The MonoBehaviours of the scene that are enabled on active objects (started ones only if asked).</summary>
        static List<MonoBehaviour> Running(bool startedOnly)
        {
            List<MonoBehaviour> list = new List<MonoBehaviour>();
            foreach (GameObject go in sceneObjects)
            {
                if (!go.activeInHierarchy) continue;
                foreach (Component c in go.components)
                    if (c is MonoBehaviour mb && mb.enabled && (mb.started || !startedOnly)) list.Add(mb);
            }
            return list;
        }

        /// <summary>Sends a message by name to every running MonoBehaviour, as the loop and PUN do.</summary>
        internal static void Broadcast(string method, object[] args, bool startedOnly = false)
        {
            foreach (MonoBehaviour mb in Running(startedOnly))
                if (IsRunning(mb)) Send(mb, method, args);
        }

        /// <summary>Calls a message on one component if its class has it; false if it has none.</summary>
        internal static bool Send(MonoBehaviour mb, string method, object[] args)
        {
            return Invoke(mb, method, args) != Missing.Value;
        }

        /// <summary>Invokes the named method (public or not); an exception is logged and the caller goes on.</summary>
        static object Invoke(MonoBehaviour mb, string method, object[] args)
        {
            MethodInfo m = FindMethod(mb.GetType(), method, args == null ? 0 : args.Length);
            if (m == null) return Missing.Value;
            try
            {
                return m.Invoke(mb, m.GetParameters().Length == 0 ? null : args);
            }
            catch (TargetInvocationException e)
            {
                Debug.LogException(e.InnerException);
                return null;
            }
        }

        static MethodInfo FindMethod(Type type, string name, int argCount)
        {
            string key = type.FullName + "." + name + "/" + argCount;
            MethodInfo found;
            if (methods.TryGetValue(key, out found)) return found;
            for (Type t = type; t != null && found == null; t = t.BaseType)
                foreach (MethodInfo m in t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                    if (m.Name == name && (m.GetParameters().Length == argCount || m.GetParameters().Length == 0))
                    {
                        found = m;
                        if (m.GetParameters().Length == argCount) break;
                    }
            methods[key] = found;
            return found;
        }

        static void Awaken(MonoBehaviour mb)
        {
            if (!mb.awoken)
            {
                mb.awoken = true;
                Invoke(mb, "Awake", null);
            }
            if (IsRunning(mb)) Invoke(mb, "OnEnable", null);
        }

        /// <summary>Awake (once) and OnEnable for an object that has just become active, and its active children.</summary>
        static void Activate(GameObject go)
        {
            foreach (Component c in go.components.ToArray())
                if (c is MonoBehaviour mb && !mb.destroyed && go.activeInHierarchy) Awaken(mb);
            foreach (Transform child in go.transform.children.ToArray())
                if (child.owner.activeSelf && go.activeInHierarchy) Activate(child.owner);
        }

        /// <summary>OnDisable for an object that has just become inactive, and its children; its coroutines stop.</summary>
        static void Deactivate(GameObject go)
        {
            foreach (Component c in go.components.ToArray())
                if (c is MonoBehaviour mb && mb.awoken)
                {
                    if (mb.enabled) Invoke(mb, "OnDisable", null);
                    StopCoroutines(mb);
                }
            foreach (Transform child in go.transform.children.ToArray())
                if (child.owner.activeSelf) Deactivate(child.owner);
        }

        internal static void ActivationChanged(GameObject go, bool wasActive)
        {
            bool now = go.activeInHierarchy;
            if (now == wasActive || !go.inScene || building || go.destroyed) return;
            if (now) Activate(go);
            else Deactivate(go);
        }

        internal static void ComponentAdded(Component c)
        {
            if (c is MonoBehaviour mb && c.owner.inScene && !building && c.owner.activeInHierarchy) Awaken(mb);
        }

        internal static void EnabledChanged(Behaviour b)
        {
            if (!(b is MonoBehaviour mb) || !b.owner.inScene || building || !b.owner.activeInHierarchy || !mb.awoken) return;
            Invoke(mb, b.enabled ? "OnEnable" : "OnDisable", null);
        }

        // ---------------------------------------------------------------- coroutines

        sealed class Routine
        {
            public MonoBehaviour owner;
            public IEnumerator body;
            public double resumeAt;
            public int resumeFrame;
            public bool done;
        }

        internal static Coroutine StartCoroutine(MonoBehaviour mb, IEnumerator body)
        {
            if (!mb.owner.activeInHierarchy)
            {
                Debug.LogError("Coroutine couldn't be started because the the game object '" + mb.name + "' is inactive!");
                return null;
            }
            Routine r = new Routine { owner = mb, body = body };
            routines.Add(r);
            Step(r);
            return new Coroutine();
        }

        internal static IEnumerator InvokeForRoutine(MonoBehaviour mb, string method)
        {
            MethodInfo m = FindMethod(mb.GetType(), method, 0);
            if (m == null || !typeof(IEnumerator).IsAssignableFrom(m.ReturnType)) return null;
            return (IEnumerator)m.Invoke(mb, null);
        }

        internal static void StopCoroutines(MonoBehaviour mb)
        {
            foreach (Routine r in routines)
                if (r.owner == (Object)mb) r.done = true;
        }

        static void Step(Routine r)
        {
            try
            {
                if (!r.body.MoveNext())
                {
                    r.done = true;
                    return;
                }
            }
            catch (Exception e)
            {
                Debug.LogException(e);
                r.done = true;
                return;
            }
            // Only WaitForSeconds delays a routine here; any other yielded value, a Coroutine or a
            // nested IEnumerator included, resumes it on the next frame, whereas Unity waits for a
            // yielded Coroutine or IEnumerator to finish.
            WaitForSeconds wait = r.body.Current as WaitForSeconds;
            r.resumeFrame = frameCount + 1;
            r.resumeAt = wait == null ? 0 : time + wait.seconds;
        }

        static void StepRoutines()
        {
            foreach (Routine r in routines.ToArray())
            {
                if (r.done || r.owner.destroyed) continue;
                if (frameCount >= r.resumeFrame && time >= r.resumeAt - 1e-4) Step(r);
            }
            routines.RemoveAll(r => r.done || r.owner.destroyed);
        }

        // ---------------------------------------------------------------- Instantiate and Destroy

        /// <summary>
        /// Copies a GameObject (or a component's object) with its children and components. Serialized
        /// fields are copied, and every reference to a part of the original points at the same part of
        /// the copy; shared assets stay shared.
        /// </summary>
        internal static Object Instantiate(Object original, Vector3? position, Quaternion? rotation)
        {
            // Only Materials, GameObjects and Components are copied in this stub; any other Object
            // fails the cast to Component, whereas Unity's Instantiate copies any Object.
            if (original is Material material) return new Material(material);
            GameObject source = original is GameObject g ? g : ((Component)original).gameObject;
            Dictionary<Object, Object> map = new Dictionary<Object, Object>(ReferenceEqualityComparer.Instance);
            GameObject copy = CopyTree(source, null, map);
            foreach (KeyValuePair<Object, Object> pair in map)
                if (pair.Key is Component) CopyFields(pair.Key, pair.Value, map);
            copy.name = source.name + "(Clone)";
            if (position.HasValue) copy.transform.position = position.Value;
            if (rotation.HasValue) copy.transform.rotation = rotation.Value;
            foreach (Object part in map.Values)
                if (part is GameObject go) Register(go);
            if (copy.activeInHierarchy && !building) Activate(copy);
            return map[original];
        }

        static GameObject CopyTree(GameObject source, GameObject parent, Dictionary<Object, Object> map)
        {
            GameObject copy = new GameObject(source.name, false, source.transform is RectTransform);
            copy.tag = source.tag;
            copy.layer = source.layer;
            copy.activeSelfFlag = source.activeSelfFlag;
            map[source] = copy;
            map[source.transform] = copy.transform;
            if (parent != null)
            {
                copy.transform.parentTransform = parent.transform;
                parent.transform.children.Add(copy.transform);
            }
            foreach (Component c in source.components)
            {
                if (c is Transform) continue;
                Component part = (Component)Activator.CreateInstance(c.GetType(), true);
                part.owner = copy;
                copy.components.Add(part);
                map[c] = part;
            }
            foreach (Transform child in source.transform.children) CopyTree(child.owner, copy, map);
            return copy;
        }

        static void CopyFields(Object source, Object copy, Dictionary<Object, Object> map)
        {
            for (Type t = source.GetType(); t != typeof(Object); t = t.BaseType)
                foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                    if (IsSerialized(f)) f.SetValue(copy, Remap(f.GetValue(source), map));
            ((Component)copy).OnCloned();
        }

        /// <summary>Unity serializes public and [SerializeField] fields of serializable types.</summary>
#pragma warning disable SYSLIB0050 // Unity's serialization goes by these .NET attributes
        static bool IsSerialized(FieldInfo f)
        {
            if (f.IsStatic || f.IsInitOnly || (f.Attributes & FieldAttributes.NotSerialized) != 0) return false;
            if (!f.IsPublic && !f.IsDefined(typeof(SerializeField), false)) return false;
            Type type = f.FieldType;
            if (type.IsValueType || type == typeof(string) || type.IsArray || typeof(Object).IsAssignableFrom(type)) return true;
            if (type.IsGenericType && type.GetGenericTypeDefinition() == typeof(List<>)) return true;
            return (type.Attributes & TypeAttributes.Serializable) != 0 && !typeof(Delegate).IsAssignableFrom(type);
        }
#pragma warning restore SYSLIB0050

        static object Remap(object value, Dictionary<Object, Object> map)
        {
            if (value is Object o)
            {
                Object mapped;
                return map.TryGetValue(o, out mapped) ? mapped : o;
            }
            if (value is Array array)
            {
                Array copy = (Array)array.Clone();
                if (!array.GetType().GetElementType().IsValueType)
                    for (int i = 0; i < copy.Length; i++) copy.SetValue(Remap(array.GetValue(i), map), i);
                return copy;
            }
            if (value is IList list && value.GetType().IsGenericType)
            {
                IList copy = (IList)Activator.CreateInstance(value.GetType());
                foreach (object item in list) copy.Add(Remap(item, map));
                return copy;
            }
            // Other reference values, such as an instance of a [Serializable] class, are shared
            // with the original here; Unity's serialized copy gives the clone its own instance.
            return value;
        }

        internal static void ScheduleDestroy(Object obj, float delay)
        {
            if (!obj) return;
            double due = time + delay;
            double already;
            if (!doomed.TryGetValue(obj, out already) || due < already) doomed[obj] = due;
        }

        static void DestroyNow(Object obj)
        {
            if (obj.destroyed) return;
            if (obj is GameObject go)
            {
                if (go.inScene && go.activeInHierarchy) Deactivate(go);
                DestroyTree(go);
                Transform parent = go.transform.parentTransform;
                if (parent != null) parent.children.Remove(go.transform);
            }
            else if (obj is Component c)
            {
                if (c is MonoBehaviour mb && mb.awoken && c.owner.inScene)
                {
                    if (IsRunning(mb)) Invoke(mb, "OnDisable", null);
                    Invoke(mb, "OnDestroy", null);
                    StopCoroutines(mb);
                }
                c.destroyed = true;
                c.owner.components.Remove(c);
            }
            else obj.destroyed = true;
        }

        static void DestroyTree(GameObject go)
        {
            foreach (Component c in go.components.ToArray())
            {
                if (c is MonoBehaviour mb && mb.awoken && go.inScene)
                {
                    Invoke(mb, "OnDestroy", null);
                    StopCoroutines(mb);
                }
                c.destroyed = true;
            }
            foreach (Transform child in go.transform.children.ToArray()) DestroyTree(child.owner);
            go.destroyed = true;
            sceneObjects.Remove(go);
        }

        // ---------------------------------------------------------------- touches to UI pointer events

        /// <summary>
        /// What Unity's EventSystem does with the first finger: the pointer handlers of the topmost
        /// active UI element under it get OnPointerDown, then OnDrag as it moves, then OnPointerUp and
        /// OnEndDrag when it lifts.
        /// </summary>
        static void DispatchPointer()
        {
            bool down = touchPoints.Length > 0;
            if (down && pressed == null)
            {
                lastPoint = touchPoints[0];
                dragging = false;
                pressed = HitTest(lastPoint);
                Pointer(pressed, h => ((IPointerDownHandler)h).OnPointerDown(Data(lastPoint)), typeof(IPointerDownHandler));
            }
            else if (down && touchPoints[0] != lastPoint)
            {
                lastPoint = touchPoints[0];
                dragging = true;
                Pointer(pressed, h => ((IDragHandler)h).OnDrag(Data(lastPoint)), typeof(IDragHandler));
            }
            else if (!down && pressed != null)
            {
                GameObject released = pressed;
                pressed = null;
                Pointer(released, h => ((IPointerUpHandler)h).OnPointerUp(Data(lastPoint)), typeof(IPointerUpHandler));
                if (dragging) Pointer(released, h => ((IEndDragHandler)h).OnEndDrag(Data(lastPoint)), typeof(IEndDragHandler));
            }
        }

        static PointerEventData Data(Vector2 point) { return new PointerEventData { position = point }; }

        /// <summary>
        /// The hit is the last matching object in creation order, with no raycast or sorting, and
        /// any active object with a RectTransform and a handler counts; Unity's EventSystem
        /// raycasts against Graphics marked as raycast targets and picks the frontmost.
        /// </summary>
        static GameObject HitTest(Vector2 point)
        {
            GameObject hit = null;
            foreach (GameObject go in sceneObjects)
                if (go.activeInHierarchy && go.transform is RectTransform rect && rect.Contains(point) && go.GetComponent<IEventSystemHandler>() != null)
                    hit = go;
            return hit;
        }

        /// <summary>
        /// Only components on the target itself are called; Unity's ExecuteEvents passes the event
        /// up to the nearest parent that has a handler of that type.
        /// </summary>
        static void Pointer(GameObject target, Action<object> call, Type handler)
        {
            if (target == null || target.destroyed) return;
            foreach (Component c in target.components.ToArray())
                if (handler.IsInstanceOfType(c) && c is Behaviour b && b.isActiveAndEnabled)
                {
                    try { call(c); }
                    catch (Exception e) { Debug.LogException(e); }
                }
        }
    }

    public sealed class Coroutine : YieldInstruction
    {
        internal Coroutine() { }
    }

    public class YieldInstruction { }

    public sealed class WaitForSeconds : YieldInstruction
    {
        internal readonly float seconds;
        public WaitForSeconds(float seconds) { this.seconds = seconds; }
    }
}
