// Stand-in for the 2D engine's API (not the engine): GameObject — name, tag, layer, active flags,
// components, Find by name/tag among active objects, SendMessage, CreatePrimitive.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public sealed class GameObject : Object
    {
        internal readonly List<Component> components = new List<Component>();
        internal bool activeSelfField = true, keepOnLoad, isAsset;
        Transform tr;
        public string tag = "Untagged";
        int layerField;

        public GameObject() : this("New Game Object") { }
        public GameObject(string name) : this(name, true) { }
        internal GameObject(string name, bool withTransform)
        {
            this.name = name;
            Engine.objects.Add(this);
            if (withTransform) Attach(new Transform());
        }

        public int layer
        {
            get { return layerField; }
            set { if (value < 0 || value > 31) Debug.LogError("A game object can only be in one layer. The layer needs to be in the range [0...31]"); else layerField = value; }
        }
        public Transform transform { get { return tr; } }
        public bool activeSelf { get { return activeSelfField; } }
        public bool activeInHierarchy
        {
            get { return activeSelfField && (tr == null || tr.parentField == null || tr.parentField.gameObject.activeInHierarchy); }
        }

        public void SetActive(bool value)
        {
            if (activeSelfField == value) return;
            bool was = activeInHierarchy;
            activeSelfField = value;
            bool now = activeInHierarchy;
            if (was == now) return;
            if (now) Engine.AwakeTree(this);
            else Engine.Deactivated(this);
        }

        internal void Attach(Component c)
        {
            c.go = this;
            var t = c as Transform;
            if (t != null && tr != null)
            {
                // A RectTransform takes the place of the plain Transform, keeping its values and hierarchy.
                t.localPositionField = tr.localPositionField; t.localRotationField = tr.localRotationField; t.localScaleField = tr.localScaleField;
                t.parentField = tr.parentField;
                if (t.parentField != null) t.parentField.children[t.parentField.children.IndexOf(tr)] = t;
                foreach (Transform ch in tr.children) { ch.parentField = t; t.children.Add(ch); }
                components[components.IndexOf(tr)] = t;
                tr.destroyed = true;
            }
            else components.Add(c);
            if (t != null) tr = t;
            Engine.components.Add(c);
        }

        public T AddComponent<T>() where T : Component { return (T)AddComponent(typeof(T)); }
        public Component AddComponent(Type componentType)
        {
            var c = (Component)Activator.CreateInstance(componentType, true);
            Attach(c);
            c.EngineAdded();
            Engine.AwakeComponent(c);
            return c;
        }

        public T GetComponent<T>() { return (T)(object)GetComponent(typeof(T)); }
        public Component GetComponent(Type type)
        {
            foreach (Component c in components) if (!c.destroyed && type.IsInstanceOfType(c)) return c;
            return null;
        }
        public Component GetComponent(string type)
        {
            foreach (Component c in components) if (!c.destroyed && c.GetType().Name == type) return c;
            return null;
        }
        public T[] GetComponents<T>() { return components.Where(c => !c.destroyed && c is T).Cast<T>().ToArray(); }

        /// <summary>
        /// Only an exact name matches here. Unity's Find also reads a name containing '/' as a path
        /// down the hierarchy.
        /// </summary>
        public static GameObject Find(string name)
        {
            foreach (GameObject go in Engine.objects) if (!go.destroyed && go.name == name && go.activeInHierarchy) return go;
            return null;
        }
        /// <summary>
        /// A tag that is not defined just gives an empty array here, where Unity throws.
        /// </summary>
        public static GameObject[] FindGameObjectsWithTag(string tag)
        {
            return Engine.objects.Where(go => !go.destroyed && go.tag == tag && go.activeInHierarchy).ToArray();
        }

        public void SendMessage(string methodName) { SendMessage(methodName, null, SendMessageOptions.RequireReceiver); }
        // Reaches every script on an active object, private methods too, as the engine's messages do.
        public void SendMessage(string methodName, object value, SendMessageOptions options)
        {
            bool received = false;
            if (activeInHierarchy)
                foreach (Component c in components.ToArray())
                    if (c is MonoBehaviour && !c.destroyed && Engine.Call((MonoBehaviour)c, methodName, value, value != null)) received = true;
            if (!received && options == SendMessageOptions.RequireReceiver)
                Debug.LogError("SendMessage " + methodName + " has no receiver!");
        }

        // A primitive is a plain object with a MeshRenderer and a MeshCollider over a unit mesh
        // (the Plane lies on XZ and measures 10 × 10 units).
        public static GameObject CreatePrimitive(PrimitiveType type)
        {
            var go = new GameObject(type.ToString());
            Vector3 size = type == PrimitiveType.Plane ? new Vector3(10f, 0f, 10f) : Vector3.one;
            go.AddComponent<MeshRenderer>().meshSize = size;
            go.AddComponent<MeshCollider>();
            return go;
        }
    }
}
