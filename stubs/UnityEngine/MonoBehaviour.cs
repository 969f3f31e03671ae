// Part of the Unity engine stand-in: scripts. Messages (Awake, OnEnable, Start, Update, ...) are found
// by name at any access level; Invoke timers and coroutines run on EngineHost's frame loop.
using System;
using System.Collections;

namespace UnityEngine
{
    public class MonoBehaviour : Behaviour
    {
        internal bool m_started;

        internal override void EngineAwake() { EngineHost.CallMessage(this, "Awake", null, false); }
        internal override void EngineEnable() { EngineHost.CallMessage(this, "OnEnable", null, false); }
        internal override void EngineDisable() { EngineHost.CallMessage(this, "OnDisable", null, false); }
        internal override void EngineDestroy() { EngineHost.CallMessage(this, "OnDestroy", null, false); }
        internal override void ResetCopy() { m_started = false; }

        /// <summary>
        /// This stub's property starts false. Unity's useGUILayout starts true.
        /// </summary>
        public bool useGUILayout { get; set; }

        public void Invoke(string methodName, float time) { EngineHost.AddInvoke(this, methodName, time, -1f); }
        public void InvokeRepeating(string methodName, float time, float repeatRate) { EngineHost.AddInvoke(this, methodName, time, repeatRate); }
        public void CancelInvoke() { EngineHost.CancelInvoke(this, null); }
        public void CancelInvoke(string methodName) { EngineHost.CancelInvoke(this, methodName); }
        public bool IsInvoking() { return EngineHost.IsInvoking(this, null); }
        public bool IsInvoking(string methodName) { return EngineHost.IsInvoking(this, methodName); }

        public Coroutine StartCoroutine(IEnumerator routine) { return EngineHost.StartCoroutine(this, routine, null); }
        public Coroutine StartCoroutine_Auto(IEnumerator routine) { return StartCoroutine(routine); }
        public Coroutine StartCoroutine(string methodName) { return StartCoroutine(methodName, null); }
        public Coroutine StartCoroutine(string methodName, object value)
        {
            object r = EngineHost.Invoke(this, methodName, value, true);
            IEnumerator e = r as IEnumerator;
            if (e == null)
            {
                Debug.LogError("Coroutine '" + methodName + "' couldn't be started!");
                return null;
            }
            return EngineHost.StartCoroutine(this, e, methodName);
        }
        public void StopCoroutine(string methodName) { EngineHost.StopCoroutines(this, methodName, null); }
        public void StopCoroutine(IEnumerator routine) { EngineHost.StopCoroutines(this, null, routine); }
        public void StopCoroutine(Coroutine routine) { if (routine != null) routine.m_done = true; }
        public void StopAllCoroutines() { EngineHost.StopCoroutines(this, null, null); }

        public static void print(object message) { Debug.Log(message); }
    }

    public class YieldInstruction { }

    public sealed class Coroutine : YieldInstruction
    {
        internal MonoBehaviour m_owner;
        internal System.Collections.Generic.Stack<IEnumerator> m_stack = new System.Collections.Generic.Stack<IEnumerator>();
        internal IEnumerator m_root;
        internal string m_method;
        internal object m_wait;
        internal float m_until;
        internal int m_frame = -1;
        internal bool m_eofYield;
        internal bool m_done;
        static readonly object NextFrame = new object();

        // Runs the routine until it waits for something that is not ready yet.
        internal void Step()
        {
            while (!m_done)
            {
                if (m_wait != null)
                {
                    if (m_wait is WaitForEndOfFrame)
                    {
                        if (!EngineHost.ms_inEndOfFrame || (m_eofYield && m_frame == Time.frameCount)) return;
                    }
                    else
                    {
                        if (Time.frameCount <= m_frame) return;
                        if (m_wait is WaitForSeconds && Time.time < m_until) return;
                        if (m_wait is Coroutine && !((Coroutine)m_wait).m_done) return;
                        if (m_wait is WWW && !((WWW)m_wait).isDone) return;
                        if (m_wait is AsyncOperation && !((AsyncOperation)m_wait).isDone) return;
                    }
                    m_wait = null;
                }
                IEnumerator top = m_stack.Peek();
                bool moved;
                try { moved = top.MoveNext(); }
                catch (Exception e) { Debug.LogException(e); m_done = true; return; }
                if (!moved)
                {
                    m_stack.Pop();
                    if (m_stack.Count == 0) m_done = true;
                    continue;
                }
                object cur = top.Current;
                if (cur is IEnumerator) { m_stack.Push((IEnumerator)cur); continue; }
                m_frame = Time.frameCount;
                m_eofYield = EngineHost.ms_inEndOfFrame;
                if (cur is WaitForSeconds) m_until = Time.time + ((WaitForSeconds)cur).m_seconds;
                m_wait = cur is YieldInstruction || cur is WWW ? cur : NextFrame;
                return;
            }
        }
    }

    public sealed class WaitForSeconds : YieldInstruction
    {
        internal float m_seconds;
        public WaitForSeconds(float seconds) { m_seconds = seconds; }
    }

    public sealed class WaitForEndOfFrame : YieldInstruction { }

    public class AsyncOperation : YieldInstruction
    {
        /// <summary>
        /// A new operation already counts as done here, and progress only reports 0 or 1. Unity's
        /// load operations are not done at first and report progress while they load.
        /// </summary>
        internal bool m_isDone = true;
        public bool isDone { get { return m_isDone; } }
        public float progress { get { return m_isDone ? 1f : 0f; } }
        /// <summary>
        /// allowSceneActivation and priority have no effect here, and allowSceneActivation starts
        /// false. In Unity it starts true, and setting it to false holds a scene load at 0.9
        /// progress.
        /// </summary>
        public bool allowSceneActivation { get; set; }
        public int priority { get; set; }
    }

    public enum SendMessageOptions { RequireReceiver = 0, DontRequireReceiver = 1 }
}
