// Stand-in for the Unity engine (UnityEngine): the frame loop and the host's side. The host builds
// the scene, starts it, steps frames and feeds input, triggers and messages; the engine calls the
// scripts as Unity does (Awake, Start, Update, coroutines, InvokeRepeating, messages).
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine.Advertisements;
using UnityEngine.Purchasing;

namespace UnityEngine
{
    public static class Engine
    {
        class Routine { public MonoBehaviour owner; public IEnumerator body; public int frame; public double wakeAt; }
        class Repeat { public MonoBehaviour owner; public string method; public double next; public float rate; }

        internal static readonly List<GameObject> objects = new List<GameObject>();
        static readonly List<Routine> routines = new List<Routine>();
        static readonly List<Repeat> repeats = new List<Repeat>();
        static readonly List<Action> nextFrame = new List<Action>();
        static readonly List<(GameObject, GameObject)> touching = new List<(GameObject, GameObject)>();
        static readonly HashSet<Renderer> seen = new HashSet<Renderer>();
        static readonly Dictionary<(Type, string, int), MethodInfo> methods = new Dictionary<(Type, string, int), MethodInfo>();
        static GameObject pointed;
        static int frame;
        internal static bool started;

        // Every line the game logged, in order.
        public static readonly List<string> log = new List<string>();
        public static Action<string> printer = Console.WriteLine;

        internal static void Print(string line)
        {
            log.Add(line);
            printer?.Invoke(line);
        }

        public static void NextFrame(Action action) => nextFrame.Add(action);

        // Back to an empty engine: no scene, time 0, no input, preferences to be read again.
        public static void Reset()
        {
            objects.Clear(); routines.Clear(); repeats.Clear(); nextFrame.Clear(); touching.Clear(); seen.Clear(); log.Clear();
            Input.keysDown.Clear(); Input.keysNext.Clear(); Input.buttonsDown.Clear(); Input.buttonsNext.Clear(); Input.axes.Clear();
            pointed = null; frame = 0; started = false; Time.now = 0; Time.deltaTime = 0;
            // Seed 0 makes every run draw the same numbers, whereas Unity seeds its Random
            // differently at each start.
            Random.generator = new System.Random(0);
            PlayerPrefs.Forget();
            Screen.Reset();
            Application.runInBackground = true;
            Facebook.Unity.FB.Reset();
            PlayFab.PlayFabClientAPI.Reset();
            UnityPurchasing.Reset();
            Advertisement.Reset();
            SumScore.Reset();
        }

        public static void MakeAsset(GameObject prefab) => prefab.asset = true;

        // Wakes the scene the host built: every Awake now, each Start before that script's first Update.
        public static void StartScene()
        {
            started = true;
            foreach (var go in objects.ToList())
                if (go.activeInHierarchy) Wake(go);
        }

        internal static void Wake(GameObject go)
        {
            foreach (var behaviour in go.components.OfType<MonoBehaviour>().ToList())
                if (!behaviour.awoken)
                {
                    behaviour.awoken = true;
                    Call(behaviour, "Awake", null);
                }
            foreach (Transform child in go.transform)
                if (child.gameObject.activeInHierarchy) Wake(child.gameObject);
        }

        public static void Step(float deltaTime)
        {
            frame++;
            Time.deltaTime = deltaTime;
            Time.now += deltaTime;
            Swap(Input.keysDown, Input.keysNext);
            Swap(Input.buttonsDown, Input.buttonsNext);

            var answers = nextFrame.ToList();
            nextFrame.Clear();
            foreach (var answer in answers) Guard(answer);

            var live = objects.Where(g => g.activeInHierarchy).SelectMany(g => g.components.OfType<MonoBehaviour>()).Where(b => b.enabled).ToList();
            foreach (var behaviour in live)
                if (!behaviour.started)
                {
                    behaviour.started = true;
                    Call(behaviour, "Start", null);
                }
            foreach (var (a, b) in touching.ToList()) Touch(a, b, "OnTriggerStay");
            // The pointed object gets OnMouseOver on every frame until another PointAt or Reset,
            // whether or not it has a collider; Unity sends it only while the cursor is over the
            // object's collider.
            pointed?.SendMessage("OnMouseOver", SendMessageOptions.DontRequireReceiver);
            foreach (var behaviour in live)
                if (behaviour.enabled && behaviour.gameObject.activeInHierarchy) Call(behaviour, "Update", null);

            foreach (var repeat in repeats.ToList())
                if (repeat.next <= Time.now + 1e-4)
                {
                    repeat.next += repeat.rate;
                    Call(repeat.owner, repeat.method, null);
                }
            foreach (var routine in routines.ToList())
            {
                if (routine.owner != null && !routine.owner.gameObject.activeInHierarchy) routines.Remove(routine);
                else if (routine.frame < frame && routine.wakeAt <= Time.now + 1e-4) Advance(routine);
            }

            // Nothing is drawn: a renderer is seen while its object is active and lies in front of an
            // enabled camera on an active object. Each change sends OnBecameVisible or OnBecameInvisible.
            var cameras = objects.Where(g => g.activeInHierarchy).SelectMany(g => g.components.OfType<Camera>()).Where(c => c.enabled).ToList();
            foreach (var renderer in objects.SelectMany(g => g.components.OfType<Renderer>()).ToList())
            {
                var position = renderer.transform.position;
                bool inView = renderer.gameObject.activeInHierarchy &&
                    cameras.Any(c => Vector3.Dot(position - c.transform.position, c.transform.forward) > 0);
                if (inView ? seen.Add(renderer) : seen.Remove(renderer))
                    renderer.gameObject.SendMessage(inView ? "OnBecameVisible" : "OnBecameInvisible", SendMessageOptions.DontRequireReceiver);
            }
        }

        static void Swap<T>(HashSet<T> now, HashSet<T> next)
        {
            now.Clear();
            now.UnionWith(next);
            next.Clear();
        }

        internal static void StartCoroutine(MonoBehaviour owner, IEnumerator body)
        {
            var routine = new Routine { owner = owner, body = body };
            routines.Add(routine);
            Advance(routine);
        }

        internal static void StopCoroutine(IEnumerator body) => routines.RemoveAll(r => r.body == body);

        static void Advance(Routine routine)
        {
            bool more = false;
            Guard(() => more = routine.body.MoveNext());
            if (!more)
            {
                routines.Remove(routine);
                return;
            }
            routine.frame = frame;
            // Anything yielded other than WaitForSeconds, another coroutine included, resumes on
            // the next frame; Unity waits for a yielded coroutine to finish.
            routine.wakeAt = Time.now + (routine.body.Current is WaitForSeconds wait ? wait.seconds : 0);
        }

        internal static void InvokeRepeating(MonoBehaviour owner, string method, float time, float rate) =>
            repeats.Add(new Repeat { owner = owner, method = method, next = Time.now + time, rate = rate });

        internal static MethodInfo Method(Type type, string name, int parameters)
        {
            if (!methods.TryGetValue((type, name, parameters), out var found))
            {
                for (var t = type; found == null && t != null && t != typeof(MonoBehaviour); t = t.BaseType)
                    found = t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)
                        .FirstOrDefault(m => m.Name == name && m.GetParameters().Length == parameters);
                methods[(type, name, parameters)] = found;
            }
            return found;
        }

        // Calls the named method with the value, or with no argument; false when the script has neither.
        internal static bool Call(MonoBehaviour behaviour, string name, object value)
        {
            var method = value == null ? null : Method(behaviour.GetType(), name, 1);
            object[] args = null;
            if (method != null)
            {
                var type = method.GetParameters()[0].ParameterType;
                if (type.IsInstanceOfType(value)) args = new[] { value };
                else if (value is IConvertible && (type.IsPrimitive || type == typeof(string)))
                    try { args = new[] { Convert.ChangeType(value, type, System.Globalization.CultureInfo.InvariantCulture) }; } catch (FormatException) { }
                if (args == null) method = null;
            }
            method ??= Method(behaviour.GetType(), name, 0);
            if (method == null) return false;
            Guard(() => method.Invoke(behaviour, args));
            return true;
        }

        // A script's exception is logged and the game goes on, as in Unity.
        static void Guard(Action action)
        {
            try { action(); }
            catch (Exception e)
            {
                while (e is TargetInvocationException && e.InnerException != null) e = e.InnerException;
                Debug.LogError(e.GetType().Name + ": " + e.Message);
            }
        }

        internal static T Clone<T>(T original, Vector3? position, Quaternion? rotation) where T : Object
        {
            var source = original as GameObject ?? ((Component)(Object)original).gameObject;
            var map = new Dictionary<Object, Object>();
            var copy = Copy(source, map);
            copy.name = source.name + "(Clone)";
            // Every public field of each script is copied, with references into the copied
            // hierarchy pointed at their copies and arrays rebuilt, but a public List or other
            // object is shared with the original; Unity also copies private [SerializeField]
            // fields, gives serialized lists their own copy and leaves non-serialized fields at
            // their defaults.
            foreach (var (from, to) in map.Where(p => p.Key is MonoBehaviour).ToList())
                foreach (var field in from.GetType().GetFields(BindingFlags.Public | BindingFlags.Instance))
                    field.SetValue(to, Remap(field.GetValue(from), map));
            if (position != null)
            {
                copy.transform.position = position.Value;
                copy.transform.rotation = rotation.Value;
            }
            if (started && copy.activeInHierarchy) Wake(copy);
            return (T)map[original];
        }

        static GameObject Copy(GameObject source, Dictionary<Object, Object> map)
        {
            var copy = new GameObject(source.name) { tag = source.tag, active = source.active };
            map[source] = copy;
            map[source.transform] = copy.transform;
            copy.transform.position = source.transform.position;
            copy.transform.rotation = source.transform.rotation;
            copy.transform.localScale = source.transform.localScale;
            foreach (var component in source.components.Skip(1))
            {
                var made = component is MonoBehaviour ? (Component)Activator.CreateInstance(component.GetType(), true) : component.CopyState();
                if (made is Behaviour behaviour) behaviour.enabled = ((Behaviour)component).enabled;
                copy.Attach(made);
                map[component] = made;
            }
            foreach (Transform child in source.transform) Copy(child.gameObject, map).transform.SetParent(copy.transform);
            return copy;
        }

        static object Remap(object value, Dictionary<Object, Object> map)
        {
            if (value is Object o && map.TryGetValue(o, out var mapped)) return mapped;
            if (value is Array array)
            {
                var copy = Array.CreateInstance(array.GetType().GetElementType(), array.Length);
                for (int i = 0; i < array.Length; i++) copy.SetValue(Remap(array.GetValue(i), map), i);
                return copy;
            }
            return value;
        }

        // Host events.
        public static void PressKey(string key) => Input.keysNext.Add(Input.Key(key));
        public static void SetAxis(string axis, float value) => Input.axes[axis] = value;

        public static void PointAt(GameObject target, int button)
        {
            pointed = target;
            Input.buttonsNext.Add(button);
        }

        public static void TriggerEnter(GameObject trigger, GameObject other)
        {
            touching.Add((trigger, other));
            Touch(trigger, other, "OnTriggerEnter");
        }

        public static void TriggerExit(GameObject trigger, GameObject other)
        {
            touching.Remove((trigger, other));
            Touch(trigger, other, "OnTriggerExit");
        }

        // A trigger message goes to both objects, each given the other's collider.
        static void Touch(GameObject a, GameObject b, string message)
        {
            a.SendMessage(message, b.GetComponent<Collider>(), SendMessageOptions.DontRequireReceiver);
            b.SendMessage(message, a.GetComponent<Collider>(), SendMessageOptions.DontRequireReceiver);
        }

        public static void Quit()
        {
            foreach (var go in objects.ToList()) go.SendMessage("OnApplicationQuit", SendMessageOptions.DontRequireReceiver);
        }

        public static IEnumerable<GameObject> SceneObjects => objects.Where(g => !g.isAsset);

        // A scene object (active or not) by name, or by a path from it such as "ScrollContent/Player (1)".
        public static GameObject Lookup(string path)
        {
            var parts = path.Split(new[] { '/' }, 2);
            var root = SceneObjects.FirstOrDefault(g => g.name == parts[0]);
            return parts.Length == 1 || root == null ? root : root.transform.Find(parts[1])?.gameObject;
        }
    }
}
