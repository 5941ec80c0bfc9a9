// Stand-in for the 2D engine's API (not the engine): the stand-in's own frame loop — object lists, script
// messages by reflection, coroutines, Invoke timers, destruction at the end of the frame and scene loading.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    internal static class Engine
    {
        internal class Invocation { public MonoBehaviour owner; public string methodName; public double due; public bool cancelled; }

        internal static List<GameObject> objects = new List<GameObject>();
        internal static List<Component> components = new List<Component>();
        internal static List<Coroutine> coroutines = new List<Coroutine>();
        internal static List<Invocation> invokes = new List<Invocation>();
        internal static List<Object> destroyQueue = new List<Object>();
        internal static Dictionary<string, Action> sceneBuilders = new Dictionary<string, Action>();
        internal static string activeScene = "", pendingScene;
        internal static bool quitPending, quit;
        internal static int building;                  // > 0 while a scene builder runs: Awake waits until it returns
        internal static List<Component> deferredAwake = new List<Component>();
        static readonly Dictionary<Type, Dictionary<string, MethodInfo[]>> methodCache = new Dictionary<Type, Dictionary<string, MethodInfo[]>>();

        internal static void Reset()
        {
            foreach (GameObject go in objects) go.destroyed = true;
            foreach (Component c in components) c.destroyed = true;
            objects.Clear(); components.Clear(); coroutines.Clear(); invokes.Clear(); destroyQueue.Clear();
            deferredAwake.Clear();
            activeScene = ""; pendingScene = null; quitPending = quit = false; building = 0;
        }

        // ---- messages ----
        internal static MethodInfo FindMethod(Type type, string name, bool withArg)
        {
            MethodInfo[] all = Methods(type, name);
            MethodInfo best = null;
            foreach (MethodInfo m in all)
            {
                int n = m.GetParameters().Length;
                if (n == (withArg ? 1 : 0)) return m;
                if (n <= 1 && best == null) best = m;
            }
            return best;
        }

        static MethodInfo[] Methods(Type type, string name)
        {
            Dictionary<string, MethodInfo[]> byName;
            if (!methodCache.TryGetValue(type, out byName)) methodCache[type] = byName = new Dictionary<string, MethodInfo[]>();
            MethodInfo[] found;
            if (!byName.TryGetValue(name, out found))
            {
                var list = new List<MethodInfo>();
                for (Type t = type; t != null && t != typeof(MonoBehaviour); t = t.BaseType)
                    foreach (MethodInfo m in t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                        if (m.Name == name && !m.IsGenericMethodDefinition && !list.Any(x => x.GetBaseDefinition() == m.GetBaseDefinition())) list.Add(m);
                byName[name] = found = list.ToArray();
            }
            return found;
        }

        // Calls a script's method by name (private too), with the argument if it takes one; false if none.
        internal static bool Call(MonoBehaviour mb, string name, object arg, bool withArg)
        {
            object result;
            return Call(mb, name, arg, withArg, out result);
        }
        internal static bool Call(MonoBehaviour mb, string name, object arg, bool withArg, out object result)
        {
            result = null;
            MethodInfo m = FindMethod(mb.GetType(), name, withArg);
            if (m == null) return false;
            ParameterInfo[] ps = m.GetParameters();
            if (ps.Length == 1 && arg != null && !ps[0].ParameterType.IsInstanceOfType(arg))
            {
                if (!(arg is IConvertible) || !(ps[0].ParameterType.IsPrimitive || ps[0].ParameterType == typeof(string))) return false;
                arg = Convert.ChangeType(arg, ps[0].ParameterType, System.Globalization.CultureInfo.InvariantCulture);
            }
            try { result = m.Invoke(mb, ps.Length == 1 ? new[] { arg } : null); }
            catch (TargetInvocationException e) { LogException(e.InnerException); }
            return true;
        }

        internal static void LogException(Exception e)
        {
            EngineHost.Exceptions.Add(e);
            Console.Out.WriteLine(e.GetType().Name + ": " + e.Message + " | " + e.StackTrace?.Replace(Environment.NewLine, " | "));
        }

        static void Message(MonoBehaviour mb, string name)
        {
            object r;
            if (Call(mb, name, null, false, out r) && r is IEnumerator) StartCoroutine(mb, (IEnumerator)r, null);
        }

        // ---- life cycle ----
        internal static void AwakeComponent(Component c)
        {
            if (c.destroyed || c.go.isAsset || !c.go.activeInHierarchy) return;
            if (c.awoken) return;
            if (building > 0) { if (!deferredAwake.Contains(c)) deferredAwake.Add(c); return; }
            c.awoken = true;
            if (c is MonoBehaviour) Message((MonoBehaviour)c, "Awake");
            else c.EngineAwake();
        }

        internal static void AwakeTree(GameObject go)
        {
            if (go.isAsset || !go.activeInHierarchy) return;
            foreach (Component c in go.components.ToArray()) AwakeComponent(c);
            foreach (Transform child in go.transform.children.ToArray()) AwakeTree(child.gameObject);
        }

        // The object left the active hierarchy: its scripts' coroutines stop, as in the engine.
        internal static void Deactivated(GameObject go)
        {
            foreach (Coroutine c in coroutines)
                if (!c.done && (c.owner.go == go || c.owner.transform.IsUnder(go.transform))) c.done = true;
            EngineHost.MouseObjectGone(go);
        }

        internal static Coroutine StartCoroutine(MonoBehaviour owner, IEnumerator routine, string methodName)
        {
            if (routine == null) return null;
            if (!owner.go.activeInHierarchy)
            {
                Debug.LogError("Coroutine couldn't be started because the the game object '" + owner.name + "' is inactive!");
                return null;
            }
            var co = new Coroutine { owner = owner, root = routine, methodName = methodName };
            co.stack.Push(routine);
            coroutines.Add(co);
            Step(co);
            return co;
        }

        // Runs the coroutine up to its next yield and records what it waits for.
        static void Step(Coroutine co)
        {
            co.endOfFrame = false; co.waitFor = null; co.waitUntil = 0;
            while (!co.done)
            {
                IEnumerator e = co.stack.Peek();
                bool more;
                try { more = e.MoveNext(); }
                catch (Exception ex) { LogException(ex); co.done = true; return; }
                if (co.done) return;
                if (!more)
                {
                    co.stack.Pop();
                    if (co.stack.Count == 0) { co.done = true; return; }
                    continue;
                }
                object y = e.Current;
                co.yieldFrame = Time.frameCount;
                if (y is IEnumerator) { co.stack.Push((IEnumerator)y); continue; }
                if (y is WaitForSeconds) co.waitUntil = Time.timeAsDouble + ((WaitForSeconds)y).seconds;
                else if (y is WaitForEndOfFrame) co.endOfFrame = true;
                else if (y is Coroutine) co.waitFor = (Coroutine)y;
                return;
            }
        }

        static bool Ready(Coroutine co)
        {
            if (co.done || co.endOfFrame || co.yieldFrame >= Time.frameCount) return false;
            if (co.waitFor != null) return co.waitFor.done;
            return Time.timeAsDouble >= co.waitUntil;
        }

        static bool Runs(MonoBehaviour mb) { return !mb.destroyed && mb.enabledField && mb.go.activeInHierarchy; }

        // ---- one frame ----
        internal static void Frame()
        {
            if (quit) return;
            Input.BeginFrame();
            EngineHost.SendMouseEvents();
            // Scripts get only Start and Update in each frame here. Unity also sends FixedUpdate
            // and LateUpdate, which this loop never calls.
            foreach (Component c in components.ToArray())
            {
                var mb = c as MonoBehaviour;
                if (mb != null && mb.awoken && !mb.started && Runs(mb)) { mb.started = true; Message(mb, "Start"); }
            }
            foreach (Component c in components.ToArray())
            {
                var mb = c as MonoBehaviour;
                if (mb != null && mb.started && Runs(mb)) Call(mb, "Update", null, false);
            }
            foreach (Component c in components.ToArray())
                if (!c.destroyed && c.go.activeInHierarchy && !(c is Behaviour && !((Behaviour)c).enabledField)) c.EngineTick();
            foreach (Invocation inv in invokes.Where(i => i.due <= Time.timeAsDouble).OrderBy(i => i.due).ToArray())
            {
                if (inv.cancelled || inv.owner.destroyed) { inv.cancelled = true; continue; }
                inv.cancelled = true;
                if (!Call(inv.owner, inv.methodName, null, false))
                    Debug.LogError("Trying to Invoke method: " + inv.owner.GetType().Name + "." + inv.methodName + " couldn't be called.");
            }
            invokes.RemoveAll(i => i.cancelled);
            foreach (Coroutine co in coroutines.ToArray()) if (Ready(co)) Step(co);
            Physics2D.CheckTriggers();
            foreach (Coroutine co in coroutines.ToArray()) if (!co.done && co.endOfFrame) Step(co);
            coroutines.RemoveAll(co => co.done);
            DestroyPending();
            if (pendingScene != null) LoadPendingScene();
            if (quitPending)
            {
                foreach (Component c in components.ToArray())
                    if (c is MonoBehaviour && !c.destroyed && c.go.activeInHierarchy) Call((MonoBehaviour)c, "OnApplicationQuit", null, false);
                quit = true;
            }
            Time.Advance();
        }

        // ---- destruction ----
        internal static void Destroy(Object obj, bool immediate)
        {
            if ((object)obj == null || obj.destroyed) return;
            // Anything besides GameObjects and components, such as a texture or a material, is
            // silently ignored here, while Unity's Destroy also destroys such assets.
            if (!(obj is GameObject) && !(obj is Component)) return;
            if (obj is Transform) { Debug.LogError("Destroying the transform component is not permitted. Destroy the GameObject instead."); return; }
            if (immediate) DestroyNow(obj);
            else if (!destroyQueue.Contains(obj)) destroyQueue.Add(obj);
        }

        static void DestroyPending()
        {
            while (destroyQueue.Count > 0)
            {
                Object[] batch = destroyQueue.ToArray();
                destroyQueue.Clear();
                foreach (Object o in batch) DestroyNow(o);
            }
            objects.RemoveAll(o => o.destroyed);
            components.RemoveAll(c => c.destroyed);
        }

        static void DestroyNow(Object obj)
        {
            if (obj.destroyed) return;
            var go = obj as GameObject;
            if (go == null) { DestroyComponent((Component)obj); return; }
            foreach (Transform child in go.transform.children.ToArray()) DestroyNow(child.gameObject);
            EngineHost.MouseObjectGone(go);
            foreach (Component c in go.components.ToArray()) if (!(c is Transform)) DestroyComponent(c);
            go.transform.destroyed = true;
            if (go.transform.parentField != null) go.transform.parentField.children.Remove(go.transform);
            go.destroyed = true;
        }

        static void DestroyComponent(Component c)
        {
            var mb = c as MonoBehaviour;
            if (mb != null && mb.awoken) Call(mb, "OnDestroy", null, false);
            c.destroyed = true;
            c.go.components.Remove(c);
            foreach (Coroutine co in coroutines) if (co.owner == c) co.done = true;
            foreach (Invocation i in invokes) if (i.owner == c) i.cancelled = true;
        }

        // ---- scenes ----
        internal static void LoadScene(string name)
        {
            if (!sceneBuilders.ContainsKey(name))
            {
                Debug.LogError("Scene '" + name + "' couldn't be loaded because it has not been added to the build settings or the AssetBundle has not been loaded.");
                return;
            }
            pendingScene = name;
        }

        internal static void LoadPendingScene(bool first = false)
        {
            string name = pendingScene;
            pendingScene = null;
            foreach (GameObject go in objects.ToArray())
                if (!go.destroyed && !go.isAsset && go.transform.parentField == null && !go.keepOnLoad) DestroyNow(go);
            objects.RemoveAll(o => o.destroyed);
            components.RemoveAll(c => c.destroyed);
            activeScene = name;
            Build(sceneBuilders[name]);
            if (first) return;      // the first scene of a run gets no OnLevelWasLoaded
            // A one-parameter OnLevelWasLoaded is given no argument here, so reflection passes
            // null, or 0 for an int parameter. Unity passes the loaded scene's build index.
            foreach (Component c in components.ToArray())
                if (c is MonoBehaviour && !c.destroyed && c.go.activeInHierarchy) Call((MonoBehaviour)c, "OnLevelWasLoaded", null, false);
        }

        // Runs a builder; the scripts' Awake comes after it returns, as the engine reads a whole scene
        // (with the fields an Inspector holds) before the Awake of its objects.
        internal static void Build(Action builder)
        {
            building++;
            try { builder(); }
            finally { building--; }
            if (building > 0) return;
            while (deferredAwake.Count > 0)
            {
                Component[] batch = deferredAwake.ToArray();
                deferredAwake.Clear();
                foreach (Component c in batch) AwakeComponent(c);
            }
        }

        internal static bool IsUnder(this Transform t, Transform ancestor)
        {
            for (Transform p = t; p != null; p = p.parentField) if (p == ancestor) return true;
            return false;
        }
    }
}
