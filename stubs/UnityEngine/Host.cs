// A stand-in for the Unity engine: the host's loop that runs a scene frame by frame.
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public static class Host
    {
        class Routine { public MonoBehaviour owner; public IEnumerator steps; public double at; }

        internal static readonly List<GameObject> scene = new List<GameObject>();
        internal static readonly List<GameObject> doomed = new List<GameObject>();
        static readonly List<Routine> routines = new List<Routine>();
        static HashSet<(Collider, Collider)> touching = new HashSet<(Collider, Collider)>();
        static readonly Dictionary<(System.Type, string), MethodInfo> methods = new Dictionary<(System.Type, string), MethodInfo>();

        static double time;

        // Advances the scene by one frame of dt seconds.
        public static void Frame(float dt)
        {
            Time.deltaTime = dt;
            time += dt;
            foreach (var b in Live<MonoBehaviour>().Where(b => !b.started))
            {
                b.started = true;
                Send(b, "Start", null);
            }
            foreach (var b in Live<MonoBehaviour>().Where(b => b.started)) Send(b, "Update", null);
            foreach (var r in routines.ToArray().Where(r => r.at <= time))
            {
                routines.Remove(r);
                if (r.owner.gameObject.inScene) Resume(r.owner, r.steps);
            }
            foreach (var body in Live<Rigidbody>().Where(b => !b.isKinematic)) body.transform.position += body.velocity * dt;
            var colliders = Live<Collider>();
            var now = new HashSet<(Collider, Collider)>();
            for (int i = 0; i < colliders.Count; i++)
                for (int j = i + 1; j < colliders.Count; j++)
                {
                    var pair = (colliders[i], colliders[j]);
                    if (!Overlap(pair.Item1, pair.Item2)) continue;
                    now.Add(pair);
                    if (!touching.Contains(pair)) Touch(pair, "OnTriggerEnter");
                    Touch(pair, "OnTriggerStay");
                }
            touching = now;
            foreach (var go in doomed.ToArray()) Remove(go);
            doomed.Clear();
        }

        // Takes an object made by the host out of the running scene, to be copied by Instantiate.
        public static void Prefab(GameObject go) => Remove(go);

        // Empties the scene, for a change of scene.
        public static void Clear()
        {
            foreach (var go in scene) go.inScene = false;
            scene.Clear();
            doomed.Clear();
            routines.Clear();
            touching.Clear();
            time = 0;
        }

        static void Remove(GameObject go)
        {
            go.transform.parent = null;
            foreach (var g in go.Tree())
            {
                g.inScene = false;
                scene.Remove(g);
            }
        }

        static List<T> Live<T>() where T : Component =>
            scene.Where(g => g.activeInHierarchy).SelectMany(g => g.components.OfType<T>()).ToList();

        static bool Overlap(Collider a, Collider b)
        {
            Vector3 d = a.transform.position - b.transform.position, reach = (a.size + b.size) / 2;
            return System.Math.Abs(d.x) < reach.x && System.Math.Abs(d.y) < reach.y && System.Math.Abs(d.z) < reach.z;
        }

        static void Touch((Collider a, Collider b) pair, string message)
        {
            foreach (var c in pair.a.gameObject.components.ToArray()) Send(c, message, pair.b);
            foreach (var c in pair.b.gameObject.components.ToArray()) Send(c, message, pair.a);
        }

        // Calls a message on a component, found by name among its public and private methods with
        // no argument or one; one that returns IEnumerator runs as a coroutine.
        internal static void Send(Component c, string message, object argument)
        {
            var key = (c.GetType(), message);
            if (!methods.TryGetValue(key, out var method))
                methods[key] = method = c.GetType().GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)
                    .FirstOrDefault(m => m.Name == message && m.GetParameters().Length <= 1);
            if (method == null) return;
            var arguments = method.GetParameters().Length == 1 ? new[] { argument } : null;
            if (method.Invoke(c, BindingFlags.DoNotWrapExceptions, null, arguments, null) is IEnumerator steps)
                Resume((MonoBehaviour)c, steps);
        }

        // Runs a coroutine to its next yield and waits for what it yields.
        internal static void Resume(MonoBehaviour owner, IEnumerator steps)
        {
            if (steps.MoveNext())
                routines.Add(new Routine { owner = owner, steps = steps, at = time + ((steps.Current as WaitForSeconds)?.seconds ?? 0) });
        }
    }
}
