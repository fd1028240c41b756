// A stand-in for Unity, not Unity: objects and their scripts, as the game's scripts use them.
using System;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    public class Object
    {
        internal bool doomed;

        // The object leaves at the end of the frame; until then its scripts get no more calls.
        public static void Destroy(Object obj)
        {
            if (obj != null) obj.doomed = true;
        }

        public static void DontDestroyOnLoad(Object target)
        {
            ((GameObject)target).kept = true;
        }

        // A copy at that place, whose fields that pointed at the original or its parts point at the copy's own.
        public static GameObject Instantiate(GameObject original, Vector3 position, Quaternion rotation)
        {
            // The copy keeps the original's name, unlike Unity, which appends "(Clone)".
            GameObject copy = new GameObject(original.name) { tag = original.tag, active = original.active };
            var twins = new Dictionary<object, object> { [original] = copy, [original.transform] = copy.transform };
            foreach (Component part in original.components) {
                if (part is Transform) continue;
                Component twin = (Component)Activator.CreateInstance(part.GetType());
                twin.gameObject = copy;
                copy.components.Add(twin);
                twins[part] = twin;
            }
            foreach (Component part in original.components)
                for (Type type = part.GetType(); type != typeof(MonoBehaviour) && type != typeof(Component); type = type.BaseType)
                    foreach (FieldInfo field in type.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)) {
                        object value = field.GetValue(part);
                        field.SetValue(twins[part], value != null && twins.TryGetValue(value, out object own) ? own : value);
                    }
            copy.transform.position = position;
            copy.transform.rotation = rotation;
            copy.Wake();
            return copy;
        }
    }

    public class GameObject : Object
    {
        public string name;
        public string tag = "Untagged";
        public Transform transform { get; } = new Transform();
        internal bool active = true, kept;
        internal readonly List<Component> components = new List<Component>();

        public GameObject(string name)
        {
            this.name = name;
            transform.gameObject = this;
            components.Add(transform);
            Engine.objects.Add(this);
        }

        /// <summary>
        /// There are no parents here, so this is the object's own flag; in Unity an inactive parent
        /// also makes it false.
        /// </summary>
        public bool activeInHierarchy => active;

        // A live active object of that name, or null.
        public static GameObject Find(string name)
        {
            return Engine.objects.Find(found => found.name == name && found.active && !found.doomed);
        }

        public T AddComponent<T>() where T : Component, new()
        {
            T component = new T { gameObject = this };
            components.Add(component);
            Wake();
            return component;
        }

        public T GetComponent<T>()
        {
            foreach (Component component in components)
                if (component is T found) return found;
            return default;
        }

        public void SetActive(bool value)
        {
            active = value;
            Wake();
        }

        // Calls that method, private ones too, on each script of the object.
        public void SendMessage(string methodName, object value)
        {
            foreach (Component component in components.ToArray())
                if (component is MonoBehaviour script) script.Call(methodName, value);
        }

        // Awake, once, for the scripts of an active object in the scene.
        internal void Wake()
        {
            if (!active || !Engine.objects.Contains(this)) return;
            foreach (Component component in components.ToArray())
                if (component is MonoBehaviour script && !script.awoken) {
                    script.awoken = true;
                    script.Call("Awake");
                }
        }
    }
}
