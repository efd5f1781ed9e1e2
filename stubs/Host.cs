// The stand-in's host side: what the Unity player does around the scripts. The host (example/ and
// the tests) registers scenes and bundles, builds prefabs, steps frames with a deltaTime of its own
// and sets what Input reports. Messages (Awake, Start, Update, LateUpdate, OnDestroy, ...) are looked
// up by name on the component's runtime class first, then its base classes.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public static class Host
    {
        internal static List<GameObject> scene = new List<GameObject>();
        private static List<Coroutine> _coroutines = new List<Coroutine>();
        private static List<Object> _destroyLater = new List<Object>();
        private static Dictionary<string, Action> _scenes = new Dictionary<string, Action>();
        private static List<KeyValuePair<string, AsyncOperation>> _loading = new List<KeyValuePair<string, AsyncOperation>>();
        internal static Dictionary<string, Dictionary<string, Object>> bundles = new Dictionary<string, Dictionary<string, Object>>();
        private static Dictionary<Tuple<Type, string>, MethodInfo> _messages = new Dictionary<Tuple<Type, string>, MethodInfo>();
        private static int _offScene;
        private static List<GameObject> _captured;

        /// <summary>Folder under which dataPath, persistentDataPath and streamingAssetsPath lie.</summary>
        public static string baseFolder = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "unity-standin");
        /// <summary>The scene's GameObjects, inactive ones too.</summary>
        public static IEnumerable<GameObject> objects { get { return scene; } }
        public static int frameCount { get; private set; }
        public static bool quitRequested { get; internal set; }
        /// <summary>Exceptions thrown by messages and coroutines, which are logged and passed over as in Unity.</summary>
        public static List<Exception> errors = new List<Exception>();

        /// <summary>Forgets the scene (its objects then count as destroyed), scenes, bundles, coroutines, input, screen and platform, and sets the base folder.</summary>
        public static void Reset(string folder)
        {
            baseFolder = folder;
            foreach (Object o in scene.SelectMany(go => go.components.Cast<Object>().Append(go))) o.destroyed = true;
            scene.Clear(); _coroutines.Clear(); _destroyLater.Clear(); _scenes.Clear(); _loading.Clear();
            bundles.Clear(); errors.Clear();
            frameCount = 0; quitRequested = false; Time.deltaTime = 0;
            Screen.size = new Vector2(1920, 1080); Application.mobile = false;
            Input.Reset(); PlayerPrefs.Reset();
            EventSystems.EventSystem.current = null;
        }

        public static void RegisterScene(string name, Action build) { _scenes[name] = build; }

        /// <summary>Loads a registered scene now: builds all its objects, then wakes them.</summary>
        public static void LoadScene(string name)
        {
            _captured = new List<GameObject>();
            _offScene++;
            try { _scenes[name](); }
            finally { _offScene--; }
            List<GameObject> loaded = _captured;
            _captured = null;
            // Objects already in the scene are kept and the new ones appended, whereas a
            // single-mode scene load in Unity destroys every object not marked DontDestroyOnLoad.
            foreach (GameObject go in loaded) { go.inScene = true; scene.Add(go); }
            foreach (GameObject go in loaded) Awaken(go);
        }

        internal static AsyncOperation LoadSceneAsync(string name)
        {
            AsyncOperation operation = new AsyncOperation();
            _loading.Add(new KeyValuePair<string, AsyncOperation>(name, operation));
            return operation;
        }

        /// <summary>Builds objects outside the scene, such as a bundle's prefabs: they get no messages.</summary>
        public static T BuildAsset<T>(Func<T> build)
        {
            _offScene++;
            try { return build(); }
            finally { _offScene--; }
        }

        /// <summary>Puts assets into a bundle that AssetBundle.LoadFromFile finds by its file name.</summary>
        public static void AddBundle(string fileName, Dictionary<string, Object> assets) { bundles[fileName] = assets; }

        internal static bool Register(GameObject go)
        {
            if (_offScene > 0) { _captured?.Add(go); return false; }
            scene.Add(go);
            return true;
        }

        /// <summary>Plays one frame: scene loads, Start, Update, coroutines, LateUpdate, then pending destroys.</summary>
        public static void Step(float deltaTime)
        {
            Time.deltaTime = deltaTime;
            frameCount++;
            foreach (var load in _loading.ToArray())
            {
                _loading.Remove(load);
                LoadScene(load.Key);
                load.Value.isDone = true;
            }
            // Start is called by reflection and its return value dropped, so an IEnumerator Start
            // creates its enumerator but never runs its body, unlike Unity, which runs it as a
            // coroutine.
            foreach (Behaviour b in Live(false)) { b.started = true; Send(b, "Start"); }
            foreach (Behaviour b in Live(true)) Send(b, "Update");
            foreach (Coroutine co in _coroutines.ToArray())
            {
                // Only a destroyed owner ends a coroutine here; Unity also stops an object's
                // coroutines when its GameObject is deactivated.
                if (co.owner.destroyed) { _coroutines.Remove(co); continue; }
                // Any yielded value except an unfinished AsyncOperation resumes on the next frame,
                // so WaitForSeconds, a nested IEnumerator or a yielded Coroutine is not waited on
                // as Unity waits on it.
                if (co.resumeFrame > frameCount || (co.routine.Current is AsyncOperation op && !op.isDone)) continue;
                Resume(co);
            }
            foreach (Behaviour b in Live(true)) Send(b, "LateUpdate");
            foreach (Object o in _destroyLater.ToArray()) DestroyNow(o);
            _destroyLater.Clear();
            Input.EndFrame();
        }

        private static List<Behaviour> Live(bool started)
        {
            return scene.ToArray().Where(go => !go.destroyed && go.activeInHierarchy)
                .SelectMany(go => go.components.ToArray()).OfType<Behaviour>()
                .Where(b => !b.destroyed && b.awoken && b.enabled && b.started == started).ToList();
        }

        internal static Coroutine StartCoroutine(MonoBehaviour owner, IEnumerator routine)
        {
            Coroutine co = new Coroutine { owner = owner, routine = routine };
            _coroutines.Add(co);
            Resume(co);
            return co;
        }

        private static void Resume(Coroutine co)
        {
            bool more;
            try { more = co.routine.MoveNext(); }
            catch (Exception e) { Report(e); more = false; }
            if (more) co.resumeFrame = frameCount + 1;
            else _coroutines.Remove(co);
        }

        internal static void Awaken(GameObject go)
        {
            if (!go.inScene || go.destroyed || !go.activeInHierarchy) return;
            foreach (Component c in go.components.ToArray())
            {
                if (c.awoken || c.destroyed) continue;
                c.awoken = true;
                // Only Awake is sent; Unity follows it with OnEnable for enabled behaviours, and
                // neither OnEnable nor OnDisable is sent here.
                Send(c, "Awake");
            }
            foreach (Transform child in go.transform.children.ToArray()) Awaken(child.gameObject);
        }

        /// <summary>Calls the named message, if the component's class or a base class declares it.</summary>
        public static void Send(Component c, string message)
        {
            Tuple<Type, string> key = Tuple.Create(c.GetType(), message);
            if (!_messages.TryGetValue(key, out MethodInfo method))
            {
                for (Type t = c.GetType(); method == null && t != typeof(Object); t = t.BaseType)
                    method = t.GetMethod(message, BindingFlags.DeclaredOnly | BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, Type.EmptyTypes, null);
                _messages[key] = method;
            }
            if (method == null) return;
            try { method.Invoke(c, null); }
            catch (TargetInvocationException e) { Report(e.InnerException); }
        }

        private static void Report(Exception e)
        {
            errors.Add(e);
            Debug.LogError(e.GetType().Name + ": " + e.Message + "\n" + e.StackTrace);
        }

        internal static void DestroyLater(Object o)
        {
            if (!(o is null) && !_destroyLater.Contains(o)) _destroyLater.Add(o);
        }

        internal static void DestroyNow(Object o)
        {
            if (o is null || o.destroyed) return;
            if (o is GameObject go)
            {
                foreach (Transform child in go.transform.children.ToArray()) DestroyNow(child.gameObject);
                foreach (Component c in go.components.ToArray()) DestroyNow(c);
                go.destroyed = true;
                if (go.transform.parent is object) go.transform.parent.children.Remove(go.transform);
                scene.Remove(go);
            }
            else if (o is Component c)
            {
                if (c.awoken) Send(c, "OnDestroy");
                c.destroyed = true;
            }
            else o.destroyed = true;
        }

        /// <summary>Copies a GameObject with its children and components, as Object.Instantiate does.</summary>
        internal static Object Clone(Object original)
        {
            GameObject source = original is Component oc ? oc.gameObject : (GameObject)original;
            Dictionary<object, object> map = new Dictionary<object, object>(ReferenceEqualityComparer.Instance);
            List<GameObject> copies = new List<GameObject>();
            _offScene++;
            GameObject copy;
            try { copy = CloneObject(source, null, map, copies); }
            finally { _offScene--; }
            copy.name = source.name + "(Clone)";
            foreach (var pair in map.ToArray())
                if (pair.Key is Component from && !(from is Transform)) Serialized.CopyFields(from, (Component)pair.Value, map);
            bool live = _offScene == 0;
            if (live) foreach (GameObject go in copies) { go.inScene = true; scene.Add(go); }
            Awaken(copy);
            return original is Component ? (Object)map[original] : copy;
        }

        private static GameObject CloneObject(GameObject source, Transform parent, Dictionary<object, object> map, List<GameObject> copies)
        {
            GameObject copy = new GameObject(source.name);
            copies.Add(copy);
            map[source] = copy;
            if (!source.activeSelf) copy.SetActive(false);
            if (source.transform is RectTransform sourceRect)
                ((RectTransform)copy.AddComponent(typeof(RectTransform))).sizeDelta = sourceRect.sizeDelta;
            Transform t = copy.transform;
            map[source.transform] = t;
            if (parent is object) t.SetParent(parent, false);
            // The copy's root takes the source's local position, rotation and scale as its own
            // with no parent, while Unity's Instantiate places the copy at the original's world
            // position and rotation.
            t.localPosition = source.transform.localPosition;
            t.localRotation = source.transform.localRotation;
            t.localScale = source.transform.localScale;
            foreach (Component c in source.components.Skip(1).Where(c => !c.destroyed))
            {
                Component cc = (Component)Activator.CreateInstance(c.GetType(), true);
                copy.Attach(cc);
                map[c] = cc;
            }
            foreach (Transform child in source.transform.children) CloneObject(child.gameObject, t, map, copies);
            return copy;
        }

        // Input, as the host sets it for the next frame.
        public static void SetKey(KeyCode key, bool down) { Input.Set(Input.keys, key, down); }
        public static void SetMouseButton(int button, bool down) { Input.Set(Input.buttons, button, down); }
        public static void SetMousePosition(Vector3 position) { Input.mousePositionValue = position; }
        public static void SetAxis(string axis, float value) { Input.axes[axis] = value; }
        public static void SetScreenSize(int width, int height) { Screen.size = new Vector2(width, height); }
        public static void SetMobile(bool mobile) { Application.mobile = mobile; }
    }
}
