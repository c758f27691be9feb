// Stand-in for the Unity player's engine loop: the objects of the loaded scene, the lifecycle calls
// (Awake, OnEnable, Start, Update, OnDisable, OnDestroy, OnApplicationPause) found by name as Unity does,
// frames on a simulated clock, coroutines, end-of-frame Destroy, scene loads through the builders that
// the start registers, taps, and lookups by path. Not part of Unity's API: the start and tests drive it.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Text;

namespace UnityEngine
{
    public static class Player
    {
        /// <summary>Game time of one frame at timeScale 1.</summary>
        public const float FrameStep = 0.05f;

        /// <summary>Where the stand-ins print what they would show (ads, store, notifications, URLs, scene loads).</summary>
        public static Action<string> Output = Console.WriteLine;

        internal static bool building;
        internal static int frame;
        static readonly List<GameObject> roots = new List<GameObject>();
        static readonly List<Coroutine> coroutines = new List<Coroutine>();
        static readonly List<Object> destroyQueue = new List<Object>();
        static readonly List<(string name, Action build)> scenes = new List<(string, Action)>();
        static readonly List<GameObject> pendingAwake = new List<GameObject>();
        static AsyncOperation pendingLoad;
        static int pendingScene = -1;
        internal static bool backPressed, backThisFrame;

        public static int ActiveScene { get; private set; } = -1;

        /// <summary>Set by Application.Quit: the start ends.</summary>
        public static bool QuitRequested;

        /// <summary>A fresh player: no objects, the clock at 0, saved values read from prefsPath, random seeded.</summary>
        public static void Reset(string prefsPath, int seed = 1)
        {
            foreach (GameObject go in roots.ToList()) Kill(go);
            roots.Clear(); coroutines.Clear(); destroyQueue.Clear(); scenes.Clear(); pendingAwake.Clear();
            DG.Tweening.DOTween.Clear(true);
            pendingLoad = null; pendingScene = -1; ActiveScene = -1; frame = 0;
            backPressed = backThisFrame = false;
            Time.Reset();
            QuitRequested = false;
            UnityEngine.Purchasing.UnityPurchasing.PayForTests = false;
            Random.InitState(seed);
            PlayerPrefs.Open(prefsPath);
        }

        public static void RegisterScene(string name, Action build) { scenes.Add((name, build)); }

        /// <summary>Loads a scene at once, as the player does with the first scene.</summary>
        public static void LoadScene(int index)
        {
            pendingScene = index;
            pendingLoad = new AsyncOperation();
            DoLoad();
        }

        internal static AsyncOperation LoadSceneAsync(int index)
        {
            if (index < 0 || index >= scenes.Count) throw new ArgumentException("Scene " + index + " couldn't be loaded: not in the build settings");
            pendingScene = index;
            return pendingLoad = new AsyncOperation();
        }

        internal static AsyncOperation LoadSceneAsync(string name)
        {
            int index = scenes.FindIndex(s => s.name == name);
            if (index < 0) throw new ArgumentException("Scene '" + name + "' couldn't be loaded: not in the build settings");
            return LoadSceneAsync(index);
        }

        static void DoLoad()
        {
            int index = pendingScene;
            AsyncOperation op = pendingLoad;
            pendingScene = -1; pendingLoad = null;
            foreach (GameObject go in roots.ToList())
                if (!go.keepOnLoad) Kill(go);
            ActiveScene = index;
            Output("[scene] " + index + " " + scenes[index].name);
            Build(scenes[index].build);
            op.progress = 1f;
            op.isDone = true;
        }

        /// <summary>Runs code as a scene load does: Awake and OnEnable wait until it ends.</summary>
        public static void Build(Action build)
        {
            bool was = building;
            HashSet<GameObject> before = new HashSet<GameObject>(roots);
            building = true;
            try { build(); }
            finally { building = was; }
            if (!was)
                foreach (GameObject go in roots.ToList())
                    if (!before.Contains(go)) Activate(go);
        }

        internal static void AddRoot(GameObject go) { roots.Add(go); }

        internal static void RemoveRoot(GameObject go) { roots.Remove(go); }

        /// <summary>Awake (once) and OnEnable on every enabled script of the object's active subtree.</summary>
        internal static void Activate(GameObject go)
        {
            if (building || !go.activeInHierarchy) return;
            foreach (GameObject g in Subtree(go).ToList())
            {
                if (!g.activeInHierarchy || g.destroyed) continue;
                foreach (Component c in g.components.ToList())
                    if (c is MonoBehaviour mb && !c.destroyed) Enable(mb);
            }
        }

        /// <summary>Awake (once) and OnEnable of one script on an active object.</summary>
        internal static void Enable(MonoBehaviour mb)
        {
            if (building || !mb.gameObject.activeInHierarchy) return;
            if (!mb.awoken)
            {
                mb.awoken = true;
                Call(mb, "Awake");
            }
            if (mb.enabled && mb.gameObject.activeInHierarchy) Call(mb, "OnEnable");
        }

        internal static void Deactivate(GameObject go)
        {
            foreach (GameObject g in Subtree(go))
                foreach (Component c in g.components)
                    if (c is MonoBehaviour mb && mb.awoken && mb.enabled) Call(mb, "OnDisable");
            coroutines.RemoveAll(c => c.owner.gameObject == null || !c.owner.gameObject.activeInHierarchy);
        }

        static IEnumerable<GameObject> Subtree(GameObject go)
        {
            yield return go;
            foreach (Transform child in go.transform.children.ToList())
                foreach (GameObject g in Subtree(child.gameObject)) yield return g;
        }

        static IEnumerable<GameObject> All()
        {
            foreach (GameObject root in roots.ToList())
                foreach (GameObject g in Subtree(root)) yield return g;
        }

        static readonly Dictionary<(Type, string), MethodInfo> methods = new Dictionary<(Type, string), MethodInfo>();

        static MethodInfo Find(Type type, string method)
        {
            if (methods.TryGetValue((type, method), out MethodInfo m)) return m;
            for (Type t = type; m == null && t != null && t != typeof(MonoBehaviour); t = t.BaseType)
                m = t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)
                    .FirstOrDefault(x => x.Name == method && x.GetParameters().Length <= 1);
            return methods[(type, method)] = m;
        }

        internal static void Call(MonoBehaviour mb, string method, params object[] args)
        {
            MethodInfo m = Find(mb.GetType(), method);
            if (m == null) return;
            object result;
            try { result = m.Invoke(mb, m.GetParameters().Length == 0 ? null : args); }
            catch (TargetInvocationException e) { System.Runtime.ExceptionServices.ExceptionDispatchInfo.Capture(e.InnerException).Throw(); throw; }
            if (result is IEnumerator routine) mb.StartCoroutine(routine);
        }

        /// <summary>One frame: the clock moves, Start, Update, coroutines, tweens, then Destroy and scene loads.</summary>
        public static void Frame()
        {
            frame++;
            backThisFrame = backPressed;
            backPressed = false;
            Time.Advance(FrameStep);
            List<MonoBehaviour> live = All().Where(g => g.activeInHierarchy).SelectMany(g => g.components.OfType<MonoBehaviour>()).ToList();
            foreach (MonoBehaviour mb in live)
                if (!mb.started && mb.enabled && mb.awoken && !mb.destroyed && mb.gameObject.activeInHierarchy)
                {
                    mb.started = true;
                    Call(mb, "Start");
                }
            foreach (MonoBehaviour mb in live)
                if (mb.started && mb.enabled && !mb.destroyed && mb.gameObject.activeInHierarchy) Call(mb, "Update");
            RunCoroutines();
            DG.Tweening.DOTween.Step(Time.deltaTime);
            EndOfFrame();
            backThisFrame = false;
        }

        /// <summary>Runs frames for that much game time at timeScale 1 (frames still run while paused).</summary>
        public static void Wait(float seconds)
        {
            int frames = Math.Max(1, (int)Math.Ceiling(seconds / FrameStep - 0.0001));
            for (int i = 0; i < frames; i++) Frame();
        }

        /// <summary>The Android back key, seen by Input in the next frame.</summary>
        public static void PressBack() { backPressed = true; }

        /// <summary>OnApplicationPause on every script, as when the player is paused or quits.</summary>
        public static void Pause(bool paused)
        {
            foreach (MonoBehaviour mb in All().SelectMany(g => g.components.OfType<MonoBehaviour>()).ToList())
                if (mb.awoken && !mb.destroyed) Call(mb, "OnApplicationPause", paused);
        }

        internal static Coroutine StartCoroutine(MonoBehaviour owner, IEnumerator routine)
        {
            Coroutine c = new Coroutine { owner = owner, frameStarted = frame };
            c.stack.Push(routine);
            Step(c);
            if (!c.finished) coroutines.Add(c);
            return c;
        }

        static void RunCoroutines()
        {
            foreach (Coroutine c in coroutines.ToList())
            {
                if (c.stopped || c.finished || c.owner.destroyed || !c.owner.gameObject.activeInHierarchy) { c.stopped = true; continue; }
                if (c.frameStarted == frame) continue;
                if (c.waitFor is WaitForSeconds && Time.time < c.resumeAt) continue;
                if (c.waitFor is Coroutine inner && !inner.finished && !inner.stopped) continue;
                if (c.waitFor is AsyncOperation op && !op.isDone) continue;
                Step(c);
            }
            coroutines.RemoveAll(c => c.stopped || c.finished);
        }

        static void Step(Coroutine c)
        {
            while (c.stack.Count > 0)
            {
                if (c.stopped) return;
                IEnumerator top = c.stack.Peek();
                if (!top.MoveNext()) { c.stack.Pop(); continue; }
                object current = top.Current;
                if (current is IEnumerator nested) { c.stack.Push(nested); continue; }
                c.waitFor = current;
                if (current is WaitForSeconds w) c.resumeAt = Time.time + w.seconds;
                return;
            }
            c.finished = true;
        }

        internal static void QueueDestroy(Object obj)
        {
            if (!destroyQueue.Contains(obj)) destroyQueue.Add(obj);
        }

        static void EndOfFrame()
        {
            while (destroyQueue.Count > 0)
            {
                Object obj = destroyQueue[0];
                destroyQueue.RemoveAt(0);
                if (obj.destroyed) continue;
                if (obj is GameObject go) Kill(go);
                else if (obj is Component c)
                {
                    if (c is MonoBehaviour mb && mb.awoken) Call(mb, "OnDestroy");
                    c.destroyed = true;
                    c.gameObject.components.Remove(c);
                }
            }
            if (pendingLoad != null && pendingScene >= 0) DoLoad();
        }

        static void Kill(GameObject go)
        {
            if (go.destroyed) return;
            List<GameObject> all = Subtree(go).ToList();
            foreach (GameObject g in all)
                foreach (Component c in g.components)
                    if (c is MonoBehaviour mb && mb.awoken) Call(mb, "OnDestroy");
            if (go.transform.parent != null) go.transform.parent.children.Remove(go.transform);
            else roots.Remove(go);
            foreach (GameObject g in all)
            {
                g.destroyed = true;
                foreach (Component c in g.components) c.destroyed = true;
            }
            coroutines.RemoveAll(c => c.owner.destroyed);
            DG.Tweening.DOTween.KillDestroyed();
        }

        /// <summary>The object at a path of names from the scene root, joined by '/'; an active one first.</summary>
        public static GameObject Find(string path)
        {
            string[] parts = path.Trim('/').Split('/');
            IEnumerable<GameObject> level = roots.ToList();
            GameObject found = null;
            foreach (string part in parts)
            {
                List<GameObject> matches = level.Where(g => g.name == part && !g.destroyed).ToList();
                found = matches.FirstOrDefault(g => g.activeInHierarchy) ?? matches.FirstOrDefault();
                if (found == null) return null;
                level = found.transform.children.Select(t => t.gameObject);
            }
            return found;
        }

        /// <summary>A tap on the object at path: its Button's onClick and every IPointerClickHandler, when the
        /// object is active and its Image (if any) takes raycasts. False when nothing took the tap.</summary>
        public static bool Tap(string path)
        {
            GameObject go = Find(path);
            return go != null && Tap(go);
        }

        public static bool Tap(GameObject go)
        {
            if (go == null || !TakesTap(go)) return false;
            UI.Button button = go.GetComponent<UI.Button>();
            if (button != null && button.enabled && button.interactable) button.onClick.Invoke();
            foreach (EventSystems.IPointerClickHandler handler in go.GetComponents<EventSystems.IPointerClickHandler>())
            {
                if (handler is Behaviour b && !b.enabled) continue;
                handler.OnPointerClick(new EventSystems.PointerEventData());
            }
            return true;
        }

        /// <summary>Where a tap lands (Tap's rule and show's (tap) mark): the object is active, its Image (if any)
        /// takes raycasts, and an enabled, interactable Button or an enabled click handler is there.</summary>
        static bool TakesTap(GameObject go)
        {
            UI.Image image = go.GetComponent<UI.Image>();
            UI.Button button = go.GetComponent<UI.Button>();
            return go.activeInHierarchy && (image == null || image.raycastTarget)
                && ((button != null && button.enabled && button.interactable)
                    || go.GetComponents<EventSystems.IPointerClickHandler>().Any(h => !(h is Behaviour b) || b.enabled));
        }

        /// <summary>The active objects under path (or the whole scene), one a line, with texts, sprites and buttons.</summary>
        public static string Show(string path = null)
        {
            StringBuilder sb = new StringBuilder();
            if (string.IsNullOrEmpty(path))
            {
                foreach (GameObject root in roots.ToList()) Describe(root, 0, sb);
            }
            else
            {
                GameObject go = Find(path);
                if (go == null) return "not found: " + path + "\n";
                Describe(go, 0, sb);
            }
            return sb.ToString();
        }

        static void Describe(GameObject go, int depth, StringBuilder sb)
        {
            if (!go.activeInHierarchy) return;
            sb.Append(' ', depth * 2).Append(go.name);
            UI.Text text = go.GetComponent<UI.Text>();
            if (text != null && text.enabled && !string.IsNullOrEmpty(text.text)) sb.Append(" \"").Append(text.text.Replace("\n", " ")).Append('"');
            UI.Image image = go.GetComponent<UI.Image>();
            if (image != null && image.enabled && image.sprite != null) sb.Append(" [").Append(image.sprite.name).Append(']');
            if (image != null && image.fillAmount < 1f) sb.Append(" fill=").Append(image.fillAmount.ToString("0.00"));
            if (TakesTap(go)) sb.Append(" (tap)");
            sb.Append('\n');
            foreach (Transform child in go.transform.children.ToList()) Describe(child.gameObject, depth + 1, sb);
        }
    }
}
