// Stand-in for the 2D engine's API (not the engine): Component and Behaviour, the parts attached to a GameObject.
using System;

namespace UnityEngine
{
    public class Component : Object
    {
        internal GameObject go;
        internal bool awoken;

        public GameObject gameObject { get { return go; } }
        public Transform transform { get { return go.transform; } }
        public override string name { get { return go.name; } set { go.name = value; } }

        public T GetComponent<T>() { return go.GetComponent<T>(); }
        public Component GetComponent(Type type) { return go.GetComponent(type); }
        public void SendMessage(string methodName) { go.SendMessage(methodName); }

        // Hooks of the stand-in for engine components: EngineAdded right after AddComponent (not on a copy),
        // EngineAwake when the object is first active (with the scripts' Awake), EngineTick once a frame
        // after Update while the object is active and the component (if a Behaviour) enabled.
        internal virtual void EngineAdded() { }
        internal virtual void EngineAwake() { }
        internal virtual void EngineTick() { }
    }

    public class Behaviour : Component
    {
        internal bool enabledField = true;
        public bool enabled { get { return enabledField; } set { enabledField = value; } }
    }
}
