// Stand-in for the 2D engine's API (not the engine): Object, the base of every engine object and asset —
// name, Destroy/DestroyImmediate, DontDestroyOnLoad, Instantiate, FindObjectsOfType and "a destroyed object equals null".
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public class Object
    {
        string objName = "";
        internal bool destroyed;

        public Object() { }

        public virtual string name { get { return objName; } set { objName = value; } }
        public override string ToString() { return name + " (" + GetType().FullName + ")"; }
        public override bool Equals(object other) { return other is Object o ? this == o : other == null && IsNull(this); }
        public override int GetHashCode() { return base.GetHashCode(); }

        static bool IsNull(Object o) { return (object)o == null || o.destroyed; }
        public static bool operator ==(Object a, Object b)
        {
            bool an = IsNull(a), bn = IsNull(b);
            return an || bn ? an && bn : ReferenceEquals(a, b);
        }
        public static bool operator !=(Object a, Object b) { return !(a == b); }

        // A GameObject or component goes at the end of the frame; assets (sprites, clips...) are left alone.
        public static void Destroy(Object obj) { Engine.Destroy(obj, false); }
        public static void DestroyImmediate(Object obj) { Engine.Destroy(obj, true); }

        public static void DontDestroyOnLoad(Object target)
        {
            GameObject go = target as GameObject ?? (target as Component)?.gameObject;
            if (IsNull(go)) return;
            if (go.transform.parent != null) { Debug.LogWarning("DontDestroyOnLoad only works for root GameObjects or components on root GameObjects."); return; }
            go.keepOnLoad = true;
        }

        public static Object[] FindObjectsOfType(Type type)
        {
            var found = new List<Object>();
            foreach (GameObject go in Engine.objects.ToArray())
            {
                if (go.destroyed || !go.activeInHierarchy) continue;
                if (type.IsInstanceOfType(go)) found.Add(go);
                foreach (Component c in go.components) if (!c.destroyed && type.IsInstanceOfType(c)) found.Add(c);
            }
            Array arr = Array.CreateInstance(type, found.Count);
            for (int i = 0; i < found.Count; i++) arr.SetValue(found[i], i);
            return (Object[])arr;
        }

        public static Object Instantiate(Object original, Vector3 position, Quaternion rotation) { return Clone(original, t => { t.position = position; t.rotation = rotation; }); }
        public static T Instantiate<T>(T original) where T : Object { return (T)Clone(original, null); }

        static Object Clone(Object original, Action<Transform> place)
        {
            if (IsNull(original)) throw new ArgumentException("The Object you want to instantiate is null.");
            GameObject srcGo = original as GameObject ?? (original as Component)?.gameObject;
            // A non-scene object (one that is neither a GameObject nor a component) is copied here
            // by a shallow MemberwiseClone. Its name gets no "(Clone)" suffix, and its array and
            // list fields stay shared with the original. Unity appends "(Clone)" to the name and
            // gives the copy its own serialized data.
            if (srcGo == null) { Object copy = (Object)original.MemberwiseClone(); return copy; }
            var map = new Dictionary<Object, Object>();
            GameObject copyGo = CloneTree(srcGo, map);
            foreach (var pair in map.ToArray())
                if (pair.Key is Component) CopyFields((Component)pair.Key, (Component)pair.Value, map);
            copyGo.name = srcGo.name + "(Clone)";
            copyGo.transform.localPosition = srcGo.transform.position;
            copyGo.transform.localRotation = srcGo.transform.rotation;
            place?.Invoke(copyGo.transform);
            Engine.AwakeTree(copyGo);
            return map[original];
        }

        static GameObject CloneTree(GameObject src, Dictionary<Object, Object> map)
        {
            var go = new GameObject(src.name, false);
            go.tag = src.tag; go.layer = src.layer; go.activeSelfField = src.activeSelf;
            map[src] = go;
            foreach (Component c in src.components)
            {
                if (c.destroyed) continue;
                var nc = (Component)Activator.CreateInstance(c.GetType(), true);
                go.Attach(nc);
                map[c] = nc;
            }
            Transform st = src.transform, nt = go.transform;
            nt.localPositionField = st.localPositionField; nt.localRotationField = st.localRotationField; nt.localScaleField = st.localScaleField;
            foreach (Transform child in st.children.ToArray())
            {
                GameObject cc = CloneTree(child.gameObject, map);
                cc.transform.parentField = nt; nt.children.Add(cc.transform);
            }
            return go;
        }

        // Engine types copy their whole state; the game's scripts copy what the engine serializes
        // (public or [SerializeField] fields). References into the copied hierarchy point to the copies.
        static void CopyFields(Component src, Component dst, Dictionary<Object, Object> map)
        {
            if (src is Behaviour) ((Behaviour)dst).enabledField = ((Behaviour)src).enabledField;
            Assembly engine = typeof(Object).Assembly;
            for (Type t = src.GetType(); t != null && t != typeof(Transform) && t != typeof(MonoBehaviour) && t != typeof(Behaviour) && t != typeof(Component); t = t.BaseType)
            {
                bool isEngine = t.Assembly == engine;
                foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                {
                    if (f.IsInitOnly) continue;
                    if (!isEngine && (f.IsNotSerialized || !(f.IsPublic || f.GetCustomAttributes(true).Any(a => a.GetType().Name == "SerializeField")))) continue;
                    f.SetValue(dst, CopyValue(f.GetValue(src), map));
                }
            }
        }

        static object CopyValue(object v, Dictionary<Object, Object> map)
        {
            Object o = v as Object;
            if ((object)o != null) { Object m; return map.TryGetValue(o, out m) ? m : o; }
            if (v is Array a && a.Rank == 1)
            {
                Array na = Array.CreateInstance(a.GetType().GetElementType(), a.Length);
                for (int i = 0; i < a.Length; i++) na.SetValue(CopyValue(a.GetValue(i), map), i);
                return na;
            }
            if (v is IList l && v.GetType().IsGenericType && v.GetType().GetGenericTypeDefinition() == typeof(List<>))
            {
                var nl = (IList)Activator.CreateInstance(v.GetType());
                foreach (object e in l) nl.Add(CopyValue(e, map));
                return nl;
            }
            // Any other reference is passed on as it is. A [Serializable] class instance or a
            // Dictionary in a copied field therefore ends up shared by the original and the clone.
            // Unity's Instantiate gives the clone its own instance of each serialized class.
            return v;
        }
    }
}
