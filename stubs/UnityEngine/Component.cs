// A stand-in for Unity, not Unity: the parts of an object that the game's scripts use.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }
        public Transform transform => gameObject.transform;

        public bool CompareTag(string tag)
        {
            return gameObject.tag == tag;
        }
    }

    // No rotation is simulated: every object keeps the identity rotation.
    public class Transform : Component
    {
        public Vector3 position;
        public Quaternion rotation;

        public void Translate(Vector3 translation)
        {
            position = position + translation;
        }
    }

    // No physics is simulated: the host sends the trigger and collision messages itself.
    public class Collider2D : Component
    {
    }

    public class Collision2D
    {
        public GameObject gameObject { get; }

        public Collision2D(GameObject other)
        {
            gameObject = other;
        }
    }

    [AttributeUsage(AttributeTargets.Field)]
    public class SerializeField : Attribute
    {
    }

    public class MonoBehaviour : Component
    {
        internal bool awoken, started;
        private readonly List<IEnumerator> routines = new List<IEnumerator>();

        // Runs the routine to its first yield at once, then on in the frames after.
        public void StartCoroutine(IEnumerator routine)
        {
            // This returns nothing here, unlike Unity, which returns a Coroutine.
            if (Step(routine)) routines.Add(routine);
        }

        internal void ResumeCoroutines()
        {
            foreach (IEnumerator routine in routines.ToArray()) {
                if (routine.Current is WaitForSeconds wait && Engine.time < wait.until) continue;
                if (!Step(routine)) routines.Remove(routine);
            }
        }

        private static bool Step(IEnumerator routine)
        {
            if (!routine.MoveNext()) return false;
            if (routine.Current is WaitForSeconds wait) wait.until = Engine.time + wait.seconds;
            return true;
        }

        internal void Call(string method, object value = null)
        {
            MethodInfo found = GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
            if (found != null) found.Invoke(this, BindingFlags.DoNotWrapExceptions, null, found.GetParameters().Length == 0 ? null : new[] { value }, null);
        }
    }

    public class WaitForSeconds
    {
        internal readonly float seconds;
        internal double until;

        public WaitForSeconds(float seconds)
        {
            this.seconds = seconds;
        }
    }

    // Time is never scaled here, so real time and game time are one.
    public class WaitForSecondsRealtime : WaitForSeconds
    {
        public WaitForSecondsRealtime(float time) : base(time)
        {
        }
    }
}
