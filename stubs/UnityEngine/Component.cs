// Stand-in for UnityEngine.Component, Behaviour, MonoBehaviour (coroutines) and the yield instructions.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    public class Component : Object
    {
        internal virtual void OnCloned() { }
        internal virtual void OnDestroyedInternal() { }
        GameObject _go;
        internal bool awoken;
        public GameObject gameObject { get => _go; internal set => _go = value; }
        public Transform transform => _go?.transform;
        public string tag { get => _go.tag; set => _go.tag = value; }
        public bool CompareTag(string tag) => _go.CompareTag(tag);
        public Component GetComponent(Type type) => _go.GetComponent(type);
        public T GetComponent<T>() => _go.GetComponent<T>();
        public T[] GetComponents<T>() => _go.GetComponents<T>();
        public T GetComponentInChildren<T>() => _go.GetComponentInChildren<T>();
        public T GetComponentInChildren<T>(bool includeInactive) => _go.GetComponentInChildren<T>(includeInactive);
        public T GetComponentInParent<T>() => _go.GetComponentInParent<T>();
        public T[] GetComponentsInChildren<T>() => _go.GetComponentsInChildren<T>();
        public T[] GetComponentsInChildren<T>(bool includeInactive) => _go.GetComponentsInChildren<T>(includeInactive);
        public void SendMessage(string methodName, SendMessageOptions options) => _go.SendMessage(methodName, options);
        public void SendMessage(string methodName, object value, SendMessageOptions options) => _go.SendMessage(methodName, value, options);
        public void BroadcastMessage(string methodName, SendMessageOptions options) => _go.BroadcastMessage(methodName, null, options);
        public void BroadcastMessage(string methodName, object parameter, SendMessageOptions options) => _go.BroadcastMessage(methodName, parameter, options);
    }

    public class Behaviour : Component
    {
        bool _enabled = true;
        internal bool enableCalled;
        public bool enabled
        {
            get => _enabled;
            set
            {
                if (_enabled == value) return;
                _enabled = value;
                if (gameObject != null && awoken && gameObject.LiveActive)
                {
                    if (value) EngineHost.Enable(this); else EngineHost.Disable(this);
                }
            }
        }
        internal void SetEnabledRaw(bool value) => _enabled = value;
        public bool isActiveAndEnabled => _enabled && gameObject != null && gameObject.activeInHierarchy && !destroyed;
    }

    public class MonoBehaviour : Behaviour
    {
        internal bool started;
        internal readonly List<Coroutine> coroutines = new List<Coroutine>();

        public Coroutine StartCoroutine(IEnumerator routine)
        {
            if (routine == null) throw new NullReferenceException("routine is null");
            if (gameObject == null || !gameObject.activeInHierarchy || destroyed)
            {
                Debug.LogError($"Coroutine couldn't be started because the game object '{gameObject?.name}' is inactive!");
                return null;
            }
            var co = new Coroutine(this, routine, null);
            coroutines.Add(co);
            co.Step();
            return co;
        }
        public Coroutine StartCoroutine(string methodName) => StartCoroutine(methodName, null);
        public Coroutine StartCoroutine(string methodName, object value)
        {
            var m = EngineHost.FindMethod(GetType(), methodName, value == null ? 0 : 1);
            if (m == null) { Debug.LogError("Coroutine '" + methodName + "' couldn't be started!"); return null; }
            var routine = (IEnumerator)m.Invoke(this, value == null ? null : new[] { value });
            var co = StartCoroutine(routine);
            if (co != null) co.methodName = methodName;
            return co;
        }
        public void StopCoroutine(Coroutine routine) { routine?.Stop(); }
        public void StopCoroutine(IEnumerator routine) { foreach (var c in coroutines.ToArray()) if (c.Root == routine) c.Stop(); }
        public void StopCoroutine(string methodName) { foreach (var c in coroutines.ToArray()) if (c.methodName == methodName) c.Stop(); }
        public void StopAllCoroutines() { foreach (var c in coroutines.ToArray()) c.Stop(); }

    }

    public class YieldInstruction { }

    public sealed class WaitForSeconds : YieldInstruction
    {
        internal readonly float seconds;
        public WaitForSeconds(float seconds) { this.seconds = seconds; }
    }
    public sealed class WaitForEndOfFrame : YieldInstruction { }
    public sealed class WaitForFixedUpdate : YieldInstruction { }

    public abstract class CustomYieldInstruction : IEnumerator
    {
        public abstract bool keepWaiting { get; }
        public object Current => null;
        public bool MoveNext() => keepWaiting;
        public virtual void Reset() { }
    }

    // A running coroutine: a stack of IEnumerators stepped by the player loop.
    public sealed class Coroutine : YieldInstruction
    {
        internal enum Phase { Update, EndOfFrame, FixedUpdate }
        readonly MonoBehaviour owner;
        readonly Stack<IEnumerator> stack = new Stack<IEnumerator>();
        internal readonly IEnumerator Root;
        internal string methodName;
        internal bool done;
        internal Phase phase;
        float waitUntil = -1;
        Coroutine waitFor;
        AsyncOperation waitOp;
        CustomYieldInstruction waitCustom;

        internal Coroutine(MonoBehaviour owner, IEnumerator routine, string name)
        {
            this.owner = owner; Root = routine; methodName = name;
            stack.Push(routine);
            EngineHost.coroutines.Add(this);
        }

        internal void Stop()
        {
            if (done) return;
            done = true;
            owner?.coroutines.Remove(this);
        }

        internal bool Ready(Phase p)
        {
            if (done || p != phase) return false;
            if (waitUntil >= 0 && Time.time < waitUntil) return false;
            if (waitFor != null && !waitFor.done) return false;
            if (waitOp != null && !waitOp.isDone) return false;
            if (waitCustom != null && waitCustom.keepWaiting) return false;
            return true;
        }

        internal void Step()
        {
            waitUntil = -1; waitFor = null; waitOp = null; waitCustom = null; phase = Phase.Update;
            while (!done)
            {
                if (owner != null && (owner.destroyed || !owner.gameObject.activeInHierarchy)) { Stop(); return; }
                var top = stack.Peek();
                bool more;
                try { more = top.MoveNext(); }
                catch (Exception e) { Debug.LogException(e); Stop(); return; }
                if (!more)
                {
                    stack.Pop();
                    if (stack.Count == 0) { Stop(); return; }
                    continue;
                }
                switch (top.Current)
                {
                    case null: return;
                    case WaitForSeconds w: waitUntil = Time.time + w.seconds; return;
                    case WaitForEndOfFrame _: phase = Phase.EndOfFrame; return;
                    case WaitForFixedUpdate _: phase = Phase.FixedUpdate; return;
                    case Coroutine c: if (c.done) continue; waitFor = c; return;
                    case AsyncOperation op: if (op.isDone) continue; waitOp = op; return;
                    case CustomYieldInstruction cy: if (!cy.keepWaiting) continue; waitCustom = cy; return;
                    case IEnumerator nested: stack.Push(nested); continue;
                    default: return;
                }
            }
        }
    }
}
