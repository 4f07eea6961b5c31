// A stand-in for the Unity engine: objects, the transform hierarchy, components and messages.
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public enum SendMessageOptions { DontRequireReceiver }

    public class Object
    {
        public virtual string name { get; set; }

        // Copies a GameObject with its children and components; the copy runs in the scene.
        public static T Instantiate<T>(T original) where T : Object
        {
            // Only a GameObject can be copied here; Unity also accepts a component, cloning its
            // object and returning the copy's component.
            var copy = Copy((GameObject)(Object)original, null);
            copy.name = original.name + "(Clone)";
            copy.active = true;
            foreach (var go in copy.Tree())
                foreach (var c in go.components.ToArray()) Host.Send(c, "Awake", null);
            return (T)(Object)copy;
        }

        static GameObject Copy(GameObject original, Transform parent)
        {
            var go = new GameObject(original.name) { tag = original.tag, active = original.active };
            go.transform.parent = parent;
            go.transform.localPosition = original.transform.localPosition;
            go.transform.eulerAngles = original.transform.eulerAngles;
            foreach (var c in original.components.Where(c => !(c is Transform)))
                go.components.Add(c.CopyTo(go));
            foreach (var child in original.transform.children) Copy(child.gameObject, go.transform);
            return go;
        }

        // The object and its children leave the scene at the end of the frame.
        public static void Destroy(Object obj)
        {
            // Only a GameObject can be destroyed here; Unity also destroys a single component
            // passed in.
            Host.doomed.Add((GameObject)obj);
        }
    }

    public class GameObject : Object
    {
        internal readonly List<Component> components = new List<Component>();
        internal bool active = true, inScene = true;
        public string tag = "Untagged";
        public Transform transform { get; }

        public GameObject(string name)
        {
            this.name = name;
            transform = new Transform { gameObject = this };
            components.Add(transform);
            Host.scene.Add(this);
        }

        public bool activeInHierarchy => active && (transform.parent == null || transform.parent.gameObject.activeInHierarchy);
        public void SetActive(bool value) => active = value;

        public T AddComponent<T>() where T : Component, new()
        {
            var c = new T { gameObject = this };
            components.Add(c);
            if (inScene) Host.Send(c, "Awake", null);
            return c;
        }

        public T GetComponent<T>() where T : Component => components.OfType<T>().FirstOrDefault();

        public void SendMessage(string methodName, SendMessageOptions options)
        {
            foreach (var c in components.ToArray()) Host.Send(c, methodName, null);
        }

        // Active objects in the scene only.
        public static GameObject Find(string name) => Host.scene.FirstOrDefault(g => g.name == name && g.activeInHierarchy);

        internal IEnumerable<GameObject> Tree() => new[] { this }.Concat(transform.children.SelectMany(c => c.gameObject.Tree()));
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }
        public Transform transform => gameObject.transform;
        public override string name { get => gameObject.name; set => gameObject.name = value; }
        public string tag { get => gameObject.tag; set => gameObject.tag = value; }
        public T GetComponent<T>() where T : Component => gameObject.GetComponent<T>();
        public void SendMessage(string methodName, SendMessageOptions options) => gameObject.SendMessage(methodName, options);

        // Field values are kept and no constructor runs, as when Unity copies a component.
        internal virtual Component CopyTo(GameObject go)
        {
            var c = (Component)MemberwiseClone();
            c.gameObject = go;
            return c;
        }
    }

    // World position is the parent's position plus localPosition; rotation and scale take no part.
    public class Transform : Component
    {
        Transform parent_;
        internal readonly List<Transform> children = new List<Transform>();
        public Vector3 localPosition;
        public Vector3 eulerAngles;

        public Vector3 position
        {
            get => parent_ == null ? localPosition : parent_.position + localPosition;
            set => localPosition = parent_ == null ? value : value - parent_.position;
        }

        public Quaternion rotation { get => new Quaternion { eulerAngles = eulerAngles }; set => eulerAngles = value.eulerAngles; }
        public Quaternion localRotation { get => rotation; set => rotation = value; }

        // Setting the parent keeps the world position.
        public Transform parent
        {
            get => parent_;
            set
            {
                var world = position;
                parent_?.children.Remove(this);
                parent_ = value;
                value?.children.Add(this);
                position = world;
            }
        }

        public Transform root => parent_ == null ? this : parent_.root;
        public int childCount => children.Count;

        /// <summary>
        /// This moves along the parent's axes; Unity's Translate moves along the object's own
        /// rotated axes by default.
        /// </summary>
        public void Translate(float x, float y, float z) => localPosition += new Vector3(x, y, z);

        public void LookAt(Transform target)
        {
            var d = target.position - position;
            eulerAngles = new Vector3(-System.MathF.Atan2(d.y, System.MathF.Sqrt(d.x * d.x + d.z * d.z)), System.MathF.Atan2(d.x, d.z), 0) * (180 / System.MathF.PI);
        }
    }

    public class MonoBehaviour : Component
    {
        internal bool started;

        internal override Component CopyTo(GameObject go)
        {
            var c = (MonoBehaviour)base.CopyTo(go);
            c.started = false;
            return c;
        }

        // Runs to its first yield at once; the host's loop resumes it.
        public void StartCoroutine(IEnumerator routine) => Host.Resume(this, routine);

        public static void print(object message) => System.Console.WriteLine(message);
    }
}
