// Stand-in for Unity's Animator: a state graph (given by whoever builds the object) whose states carry StateMachineBehaviours; parameters drive transitions.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public enum AnimatorControllerParameterType { Float = 1, Int = 3, Bool = 4, Trigger = 9 }

    public class AnimatorControllerParameter
    {
        public string name { get; set; }
        public AnimatorControllerParameterType type { get; set; }
        public int nameHash => Animator.StringToHash(name);
    }

    public struct AnimatorStateInfo
    {
        internal string stateName;
        internal float _length, _time;
        public int shortNameHash => Animator.StringToHash(stateName ?? "");
        public int fullPathHash => Animator.StringToHash("Base Layer." + stateName);
        public float length => _length;
        public float normalizedTime => _length > 0 ? _time / _length : 0;
        public bool IsName(string name) => name == stateName || name == "Base Layer." + stateName;
    }

    public abstract class StateMachineBehaviour : ScriptableObject
    {
        public virtual void OnStateEnter(Animator animator, AnimatorStateInfo stateInfo, int layerIndex) { }
        public virtual void OnStateUpdate(Animator animator, AnimatorStateInfo stateInfo, int layerIndex) { }
        public virtual void OnStateExit(Animator animator, AnimatorStateInfo stateInfo, int layerIndex) { }
        public virtual void OnStateMachineEnter(Animator animator, int stateMachinePathHash) { }
        public virtual void OnStateMachineExit(Animator animator, int stateMachinePathHash) { }
    }

    // The controller asset: states (with behaviour prototypes), parameters and transitions. Built in code by the host.
    public class RuntimeAnimatorController : Object
    {
        public sealed class State { public string name; public float length = 1; public StateMachineBehaviour[] behaviours; }
        public sealed class Transition { public string from, to, parameter; public object value; public float exitTime = 1; }
        internal readonly List<State> states = new List<State>();
        internal readonly List<Transition> transitions = new List<Transition>();
        internal readonly List<AnimatorControllerParameter> parameters = new List<AnimatorControllerParameter>();
        static readonly Dictionary<string, Action<RuntimeAnimatorController>> registry = new Dictionary<string, Action<RuntimeAnimatorController>>();

        // Host API: controllers loaded by Resources.Load<RuntimeAnimatorController>(path) are built by the builder registered for that path.
        public static void Register(string path, Action<RuntimeAnimatorController> build) => registry[path] = build;
        internal static RuntimeAnimatorController Build(string path)
        {
            var c = new RuntimeAnimatorController { name = System.IO.Path.GetFileName(path) };
            if (registry.TryGetValue(path, out var b)) b(c);
            return c;
        }

        // Host API. The first state added is the default state; length is the state's clip length in seconds.
        public State AddState(string name, params StateMachineBehaviour[] behaviours) => AddState(name, 1, behaviours);
        public State AddState(string name, float length, params StateMachineBehaviour[] behaviours)
        {
            var s = new State { name = name, length = length, behaviours = behaviours ?? new StateMachineBehaviour[0] };
            states.Add(s); return s;
        }
        public void AddParameter(string name, AnimatorControllerParameterType type)
        {
            if (!parameters.Any(p => p.name == name)) parameters.Add(new AnimatorControllerParameter { name = name, type = type });
        }
        // Host API. from == null means "any state". Condition: no parameter = when the state's clip ends (exit time);
        // a trigger name; or a bool/int/float parameter equal to (float: greater than) value.
        public void AddTransition(string from, string to) => transitions.Add(new Transition { from = from, to = to });
        public void AddTransition(string from, string to, string trigger) { AddParameter(trigger, AnimatorControllerParameterType.Trigger); transitions.Add(new Transition { from = from, to = to, parameter = trigger }); }
        public void AddTransition(string from, string to, string parameter, bool value) { AddParameter(parameter, AnimatorControllerParameterType.Bool); transitions.Add(new Transition { from = from, to = to, parameter = parameter, value = value }); }
        public void AddTransition(string from, string to, string parameter, int value) { AddParameter(parameter, AnimatorControllerParameterType.Int); transitions.Add(new Transition { from = from, to = to, parameter = parameter, value = value }); }
        public void AddTransition(string from, string to, string parameter, float greaterThan) { AddParameter(parameter, AnimatorControllerParameterType.Float); transitions.Add(new Transition { from = from, to = to, parameter = parameter, value = greaterThan }); }
    }

    public sealed class Animator : Behaviour
    {
        RuntimeAnimatorController controller;
        readonly Dictionary<string, StateMachineBehaviour[]> instances = new Dictionary<string, StateMachineBehaviour[]>();
        readonly Dictionary<string, object> values = new Dictionary<string, object>();
        RuntimeAnimatorController.State current;
        string pendingPlay;
        float stateTime;
        bool entered;

        public float speed { get; set; } = 1;
        public bool isInitialized => controller != null && gameObject != null && gameObject.LiveActive && awoken;
        public AnimatorControllerParameter[] parameters => controller == null ? new AnimatorControllerParameter[0] : controller.parameters.ToArray();
        public RuntimeAnimatorController runtimeAnimatorController
        {
            get => controller;
            set { if (!ReferenceEquals(controller, value)) { ReleaseBehaviours(); controller = value; Rebuild(); } }
        }

        // Host API: add a state / transition to this animator's own controller (created on first use).
        public RuntimeAnimatorController.State AddState(string name, params StateMachineBehaviour[] behaviours)
        {
            var s = Own.AddState(name, behaviours);
            instances[name] = s.behaviours;
            return s;
        }
        RuntimeAnimatorController Own => controller ?? (controller = new RuntimeAnimatorController { name = name + " Controller" });
        public void AddTransition(string from, string to) => Own.AddTransition(from, to);
        public void AddTransition(string from, string to, string trigger) => Own.AddTransition(from, to, trigger);
        public void AddTransition(string from, string to, string parameter, bool value) => Own.AddTransition(from, to, parameter, value);

        void Rebuild()
        {
            instances.Clear(); values.Clear(); current = null; entered = false; pendingPlay = null; stateTime = 0;
            if (controller == null) return;
            foreach (var s in controller.states)
                instances[s.name] = s.behaviours.Select(b => b == null ? null : (StateMachineBehaviour)Instantiate(b)).ToArray();
        }
        void ReleaseBehaviours()
        {
            foreach (var b in instances.Values.SelectMany(x => x)) if (b != null) EngineHost.DestroyNow(b);
        }
        // Disabling an Animator rewinds it to its default state with default parameters and disables its state
        // behaviours (OnDisable), as Unity does.
        internal void Rewind()
        {
            current = null; entered = false; pendingPlay = null; stateTime = 0; values.Clear();
            foreach (var b in instances.Values.SelectMany(x => x).Where(x => x != null).Distinct()) EngineHost.Call(b, "OnDisable");
        }
        internal override void OnCloned() { var c = controller; controller = null; instances.Clear(); runtimeAnimatorController = c; }
        internal override void OnDestroyedInternal() => ReleaseBehaviours();

        public T[] GetBehaviours<T>() where T : StateMachineBehaviour => instances.Values.SelectMany(x => x).OfType<T>().Distinct().ToArray();

        /// <summary>
        /// The layer index is ignored, so any index reports the one base layer, where Unity logs an
        /// error for a layer that does not exist.
        /// </summary>
        public AnimatorStateInfo GetCurrentAnimatorStateInfo(int layerIndex) => Info();
        // Before its first update the animator reports its default state, as after Unity's rebind.
        AnimatorStateInfo Info()
        {
            var s = current ?? (entered ? null : controller?.states.FirstOrDefault());
            return new AnimatorStateInfo { stateName = s?.name, _length = s?.length ?? 0, _time = current == null ? 0 : stateTime };
        }

        static readonly uint[] crcTable = Enumerable.Range(0, 256).Select(n => { uint c = (uint)n; for (int k = 0; k < 8; k++) c = (c & 1) != 0 ? 0xEDB88320 ^ (c >> 1) : c >> 1; return c; }).ToArray();
        public static int StringToHash(string name)
        {
            uint crc = 0xFFFFFFFF;
            foreach (byte b in System.Text.Encoding.UTF8.GetBytes(name)) crc = crcTable[(crc ^ b) & 0xFF] ^ (crc >> 8);
            return (int)(crc ^ 0xFFFFFFFF);
        }
        string NameOf(int hash) => controller?.parameters.FirstOrDefault(p => StringToHash(p.name) == hash)?.name;

        void Set(string name, object value, AnimatorControllerParameterType type)
        {
            if (name == null) return;
            // A name the controller lacks is added to it as a new parameter and then set, unlike
            // Unity, which warns that the parameter does not exist and sets nothing; with no
            // controller the value is still stored.
            controller?.AddParameter(name, type);
            values[name] = value;
        }
        public void SetTrigger(string name) => Set(name, true, AnimatorControllerParameterType.Trigger);
        /// <summary>
        /// A hash that matches no parameter gives a null name, so nothing is set and nothing is
        /// logged, where Unity warns.
        /// </summary>
        public void SetTrigger(int id) => Set(NameOf(id), true, AnimatorControllerParameterType.Trigger);
        public void ResetTrigger(string name) => values.Remove(name);
        public void SetBool(string name, bool value) => Set(name, value, AnimatorControllerParameterType.Bool);
        public void SetInteger(string name, int value) => Set(name, value, AnimatorControllerParameterType.Int);
        public void SetFloat(string name, float value) => Set(name, value, AnimatorControllerParameterType.Float);
        /// <summary>
        /// A missing parameter reads as false without the warning Unity gives for it.
        /// </summary>
        public bool GetBool(string name) => values.TryGetValue(name, out var v) && v is bool b && b;
        public void Play(string stateName) => pendingPlay = stateName;

        // Manual evaluation (Unity's Animator.Update): same as the player loop's animator step.
        public void Update(float deltaTime) => Tick(deltaTime);

        internal void Tick(float dt)
        {
            if (controller == null || controller.states.Count == 0) return;
            if (!entered) { entered = true; Enter(controller.states[0]); }
            if (pendingPlay != null)
            {
                var target = controller.states.FirstOrDefault(s => s.name == pendingPlay);
                pendingPlay = null;
                // A state name that is not in the controller is dropped silently, where Unity
                // warns that the state could not be found.
                if (target != null) { Exit(); Enter(target); }
            }
            stateTime += dt * speed;
            // A transition that is taken switches at once: the old state exits and the new one
            // enters in this tick, where Unity blends over the transition's duration and updates
            // both states meanwhile.
            var tr = NextTransition();
            if (tr != null)
            {
                if (tr.parameter != null && tr.value == null) values.Remove(tr.parameter);
                var target = controller.states.FirstOrDefault(s => s.name == tr.to);
                if (target != null) { Exit(); Enter(target); }
            }
            // As Unity: a state whose transition out already holds (set on its enter) is left at the next tick
            // without an update.
            if (NextTransition() != null) return;
            foreach (var b in Behaviours()) { try { b.OnStateUpdate(this, Info(), 0); } catch (Exception e) { Debug.LogException(e); } }
        }

        RuntimeAnimatorController.Transition NextTransition() =>
            controller.transitions.FirstOrDefault(t => (t.from == null ? t.to != current?.name || (t.parameter != null && t.value == null) : t.from == current?.name) && Holds(t));

        bool Holds(RuntimeAnimatorController.Transition t)
        {
            if (t.parameter == null) return current != null && stateTime >= current.length * t.exitTime;
            values.TryGetValue(t.parameter, out var v);
            switch (t.value)
            {
                case null: return v is bool trig && trig;
                case bool b: return v is bool vb && vb == b;
                case int i: return v is int vi && vi == i;
                case float f: return v is float vf && vf > f;
            }
            return false;
        }

        IEnumerable<StateMachineBehaviour> Behaviours() =>
            current != null && instances.TryGetValue(current.name, out var bs) ? bs.Where(b => b != null).ToArray() : new StateMachineBehaviour[0];

        void Enter(RuntimeAnimatorController.State s)
        {
            current = s; stateTime = 0;
            foreach (var b in Behaviours()) { try { b.OnStateEnter(this, Info(), 0); } catch (Exception e) { Debug.LogException(e); } }
        }
        void Exit()
        {
            foreach (var b in Behaviours()) { try { b.OnStateExit(this, Info(), 0); } catch (Exception e) { Debug.LogException(e); } }
        }
    }

    public struct Keyframe
    {
        public float time { get; set; }
        public float value { get; set; }
        public float inTangent { get; set; }
        public float outTangent { get; set; }
        public Keyframe(float time, float value) { this.time = time; this.value = value; inTangent = 0; outTangent = 0; }
        public Keyframe(float time, float value, float inTangent, float outTangent) { this.time = time; this.value = value; this.inTangent = inTangent; this.outTangent = outTangent; }
    }

    [Serializable]
    public class AnimationCurve
    {
        public Keyframe[] keys;
        public AnimationCurve(params Keyframe[] keys) { this.keys = (keys ?? new Keyframe[0]).OrderBy(k => k.time).ToArray(); }
        public static AnimationCurve Linear(float t0, float v0, float t1, float v1)
        {
            float s = t1 == t0 ? 0 : (v1 - v0) / (t1 - t0);
            return new AnimationCurve(new Keyframe(t0, v0, 0, s), new Keyframe(t1, v1, s, 0));
        }
        public static AnimationCurve EaseInOut(float t0, float v0, float t1, float v1) => new AnimationCurve(new Keyframe(t0, v0), new Keyframe(t1, v1));
        // Cubic Hermite between neighbouring keys, clamped outside the key range.
        public float Evaluate(float time)
        {
            if (keys.Length == 0) return 0;
            if (time <= keys[0].time) return keys[0].value;
            if (time >= keys[keys.Length - 1].time) return keys[keys.Length - 1].value;
            int i = 0; while (keys[i + 1].time < time) i++;
            Keyframe a = keys[i], b = keys[i + 1];
            float dt = b.time - a.time, t = (time - a.time) / dt, t2 = t * t, t3 = t2 * t;
            return (2 * t3 - 3 * t2 + 1) * a.value + (t3 - 2 * t2 + t) * a.outTangent * dt + (-2 * t3 + 3 * t2) * b.value + (t3 - t2) * b.inTangent * dt;
        }
    }
}
