// Stand-in for the Unity engine (UnityEngine): MonoBehaviour with coroutines and Invoke, and the things a
// coroutine can wait for.
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
    public class MonoBehaviour : Behaviour
    {
        public Coroutine StartCoroutine(IEnumerator routine)
        {
            if (!gameObject.activeInHierarchy)
            {
                Debug.LogError("Coroutine couldn't be started because the the game object '" + name + "' is inactive!");
                return null;
            }
            Coroutine c = new Coroutine(this, routine);
            Engine.Coroutines.Add(c);
            c.Step();
            return c;
        }

        public void Invoke(string methodName, float time) { InvokeRepeating(methodName, time, 0); }
        public void InvokeRepeating(string methodName, float time, float repeatRate)
        {
            Engine.Invokes.Add(new Engine.Invocation { Owner = this, Method = methodName, Due = Time.time + time, Repeat = repeatRate });
        }
        public void CancelInvoke() { Engine.Invokes.RemoveAll(i => i.Owner == this); }
        public void CancelInvoke(string methodName) { Engine.Invokes.RemoveAll(i => i.Owner == this && i.Method == methodName); }
    }

    public class YieldInstruction { }

    public sealed class WaitForSeconds : YieldInstruction
    {
        internal float m_Seconds;
        public WaitForSeconds(float seconds) { m_Seconds = seconds; }
    }

    public class AsyncOperation : YieldInstruction
    {
        internal bool m_Done;
        public bool isDone { get { return m_Done; } }
    }

    // A running coroutine: a stack of enumerators (nested ones on top) and what the top one waits for.
    public sealed class Coroutine : YieldInstruction
    {
        internal readonly MonoBehaviour m_Owner;
        readonly Stack<IEnumerator> m_Stack = new Stack<IEnumerator>();
        object m_Wait;
        float m_WaitUntil;
        internal bool m_Done;
        internal int m_LastFrame = -1;

        internal Coroutine(MonoBehaviour owner, IEnumerator routine)
        {
            m_Owner = owner;
            m_Stack.Push(routine);
        }

        internal bool Ready
        {
            get
            {
                if (m_Wait is WaitForSeconds) return Time.time >= m_WaitUntil;
                // A WWW being waited on gets Finish called at its first check and the coroutine
                // resumes at once, whereas Unity keeps the coroutine waiting until the download is
                // done.
                if (m_Wait is WWW) { ((WWW)m_Wait).Finish(); return true; }
                if (m_Wait is AsyncOperation) return ((AsyncOperation)m_Wait).isDone;
                if (m_Wait is Coroutine) return ((Coroutine)m_Wait).m_Done;
                return true;
            }
        }

        // Runs the coroutine up to its next yield.
        internal void Step()
        {
            m_LastFrame = Time.frameCount;
            while (!m_Done)
            {
                IEnumerator top = m_Stack.Peek();
                bool more;
                try { more = top.MoveNext(); }
                catch (System.Exception e) { Debug.LogException(e); m_Done = true; return; }
                if (!more)
                {
                    m_Stack.Pop();
                    if (m_Stack.Count == 0) m_Done = true;
                    continue;
                }
                object current = top.Current;
                if (current is IEnumerator) { m_Stack.Push((IEnumerator)current); continue; }
                m_Wait = current;
                if (current is WaitForSeconds) m_WaitUntil = Time.time + ((WaitForSeconds)current).m_Seconds;
                return;
            }
        }
    }
}
