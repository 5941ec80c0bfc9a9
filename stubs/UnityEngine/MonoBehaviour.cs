// Stand-in for the 2D engine's API (not the engine): MonoBehaviour (scripts: coroutines, Invoke) and the yield instructions.
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    public class MonoBehaviour : Behaviour
    {
        internal bool started;

        public MonoBehaviour() { }

        public Coroutine StartCoroutine(IEnumerator routine) { return Engine.StartCoroutine(this, routine, null); }
        public Coroutine StartCoroutine(string methodName) { return StartCoroutine(methodName, null); }
        public Coroutine StartCoroutine(string methodName, object value)
        {
            MethodInfo m = Engine.FindMethod(GetType(), methodName, value != null);
            if (m == null || !typeof(IEnumerator).IsAssignableFrom(m.ReturnType))
            {
                Debug.LogError("Coroutine '" + methodName + "' couldn't be started!");
                return null;
            }
            var routine = (IEnumerator)m.Invoke(this, m.GetParameters().Length == 1 ? new[] { value } : null);
            return Engine.StartCoroutine(this, routine, methodName);
        }
        public void StopCoroutine(IEnumerator routine) { Engine.coroutines.ForEach(c => { if (c.owner == this && c.root == routine) c.done = true; }); }
        public void StopCoroutine(string methodName) { Engine.coroutines.ForEach(c => { if (c.owner == this && c.methodName == methodName) c.done = true; }); }
        public void StopAllCoroutines() { Engine.coroutines.ForEach(c => { if (c.owner == this) c.done = true; }); }

        public void Invoke(string methodName, float time)
        {
            Engine.invokes.Add(new Engine.Invocation { owner = this, methodName = methodName, due = Time.timeAsDouble + time });
        }
        public void CancelInvoke(string methodName) { Engine.invokes.ForEach(i => { if (i.owner == this && i.methodName == methodName) i.cancelled = true; }); }
    }

    public class YieldInstruction { }

    public sealed class WaitForSeconds : YieldInstruction
    {
        internal readonly float seconds;
        public WaitForSeconds(float seconds) { this.seconds = seconds; }
    }

    public sealed class WaitForEndOfFrame : YieldInstruction { }

    // A running coroutine: a stack of enumerators (a yielded IEnumerator runs nested) and what it waits for.
    public sealed class Coroutine : YieldInstruction
    {
        internal MonoBehaviour owner;
        internal IEnumerator root;
        internal string methodName;
        internal readonly Stack<IEnumerator> stack = new Stack<IEnumerator>();
        internal bool done, endOfFrame;
        internal double waitUntil;
        internal int yieldFrame;
        internal Coroutine waitFor;
        internal Coroutine() { }
    }
}
