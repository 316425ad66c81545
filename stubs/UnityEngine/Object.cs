// Stand-in for Unity's scene objects (UnityEngine.Object, GameObject, Component, MonoBehaviour):
// only the members the game's scripts call, doing what Unity does with them. Not Unity itself.
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public class Object
    {
        public string name;
        internal bool destroyed;

        public static implicit operator bool(Object o) => o != null && !o.destroyed;

        public static void Destroy(Object o)
        {
            if (!o) return;
            // The object tests false from this moment; Unity destroys it only at the end of the
            // frame's update, and until then it still tests true.
            o.destroyed = true;
            if (o is GameObject g)
            {
                Engine.objects.Remove(g);
                foreach (var c in g.components.ToList()) Destroy(c);
            }
            else if (o is Component c)
            {
                c.gameObject.components.Remove(c);
                (c as MonoBehaviour)?.routines.Clear();
            }
        }

        public static void DontDestroyOnLoad(Object o)
        {
            if (o is Component c) o = c.gameObject;
            if (o is GameObject g) g.kept = true;
        }
    }

    public class GameObject : Object
    {
        public string tag = "Untagged";
        public readonly Transform transform;
        public bool activeSelf { get; private set; } = true;
        internal bool kept;
        internal readonly List<Component> components = new List<Component>();

        public GameObject(string name)
        {
            this.name = name;
            transform = AddComponent<Transform>();
            Engine.objects.Add(this);
        }

        public void SetActive(bool value)
        {
            activeSelf = value;
            foreach (var b in components.OfType<MonoBehaviour>().ToList())
            {
                if (!value) b.routines.Clear();
                else if (!b.awoken) b.Wake();
            }
        }

        public T AddComponent<T>() where T : Component, new()
        {
            var c = new T { gameObject = this, name = name };
            components.Add(c);
            if (activeSelf) (c as MonoBehaviour)?.Wake();
            return c;
        }

        public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();
        public Component GetComponent(string type) => components.FirstOrDefault(c => c.GetType().Name == type);

        public static GameObject Find(string name) => Engine.objects.FirstOrDefault(g => g.activeSelf && g.name == name);

        /// <summary>
        /// A method that no behaviour has is skipped silently here; Unity's SendMessage by default
        /// logs an error when it finds no receiver.
        /// </summary>
        public void SendMessage(string methodName, object value)
        {
            foreach (var b in components.OfType<MonoBehaviour>().ToList()) b.Send(methodName, value);
        }
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }
        public Transform transform => gameObject.transform;
        public string tag => gameObject.tag;

        public T GetComponent<T>() => gameObject.GetComponent<T>();
        public Component GetComponent(string type) => gameObject.GetComponent(type);
    }

    public class MonoBehaviour : Component
    {
        internal bool awoken, started;
        internal readonly List<Routine> routines = new List<Routine>();

        internal sealed class Routine
        {
            public IEnumerator body;
            public double resumeAt;
            public int frame;
        }

        // Unity finds its messages by name, whatever their access.
        internal void Send(string message, params object[] args)
        {
            var method = GetType().GetMethod(message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
            method?.Invoke(this, BindingFlags.DoNotWrapExceptions, null, method.GetParameters().Length == 0 ? null : args, null);
        }

        internal void Wake()
        {
            awoken = true;
            Send("Awake");
        }

        /// <summary>
        /// Returns nothing here, where Unity returns a Coroutine.
        /// </summary>
        public void StartCoroutine(IEnumerator routine)
        {
            var r = new Routine { body = routine };
            routines.Add(r);
            Resume(r);
        }

        public void StopAllCoroutines() => routines.Clear();

        // Runs a coroutine to its next yield; WaitForSeconds waits in scaled time, anything else a frame.
        void Resume(Routine r)
        {
            if (!r.body.MoveNext())
            {
                routines.Remove(r);
                return;
            }
            r.frame = Engine.frame;
            r.resumeAt = Engine.clock + ((r.body.Current as WaitForSeconds)?.seconds ?? 0);
        }

        internal void AdvanceRoutines()
        {
            foreach (var r in routines.ToList())
                if (routines.Contains(r) && r.frame < Engine.frame && Engine.clock >= r.resumeAt) Resume(r);
        }
    }
}
