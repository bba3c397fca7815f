/*
 * Turns changes of the Animator's current state into enter and exit callbacks. Poll runs in both
 * Update and LateUpdate and compares the state's full path hash with the last one seen. On a
 * change it fires exit for the old state and then enter for the new one, matching registrations by
 * hashing their state names. The Animator is found lazily and cached, and the trigger and bool
 * calls pass through only while one is present.
 */
using System.Collections.Generic;
using UnityEngine;

namespace Belsavel.UI
{
    /// <summary>
    /// Front for the Animator on the same object: forwards parameters and calls back when named
    /// states are entered or exited. It watches the current state of layer 0 every frame, and one
    /// callback is kept per state name and event mask (setting another replaces it; null removes it).
    /// </summary>
    public class AnimatorStateMachineAdapter : MonoBehaviour
    {
        /// <summary>
        /// The state name is stored as text and hashed at each match.
        /// </summary>
        private sealed class Registration
        {
            public string stateName;
            public AnimatorStateEventBitmask events;
            public HashType hashType;
            public StateEventCallback callback;
        }

        private readonly List<Registration> _registrations = new List<Registration>();
        private Animator _animator;
        /// <summary>
        /// Stays false until the first poll that sees an initialized Animator; only after that do
        /// the two hashes hold a real previous state.
        /// </summary>
        private bool _hasState;
        private int _shortNameHash;
        private int _fullPathHash;

        private Animator Animator
        {
            // GetComponent runs again whenever the cache is null, which in Unity also covers a
            // destroyed Animator.
            get
            {
                if (_animator == null)
                {
                    _animator = GetComponent<Animator>();
                }
                return _animator;
            }
        }

        public void AddAnimatorStateCallback(string stateName, AnimatorStateEventBitmask events, StateEventCallback callback, HashType hashType = HashType.ShortName)
        {
            // Matching needs the exact same mask, so a StateEnter registration and one whose mask
            // has both enter and exit bits are kept separately.
            _registrations.RemoveAll(r => r.stateName == stateName && r.events == events);
            if (callback != null)
            {
                _registrations.Add(new Registration { stateName = stateName, events = events, hashType = hashType, callback = callback });
            }
        }

        public StateEventCallback GetAnimatorStateCallback(string stateName, AnimatorStateEventBitmask events)
        {
            // Uses the same exact name-and-mask match as AddAnimatorStateCallback; it returns null
            // when nothing matches.
            var found = _registrations.Find(r => r.stateName == stateName && r.events == events);
            return found != null ? found.callback : null;
        }

        public void SetTrigger(string name) { if (Animator != null) Animator.SetTrigger(name); }
        public void ResetTrigger(string name) { if (Animator != null) Animator.ResetTrigger(name); }
        public void SetBool(string name, bool value) { if (Animator != null) Animator.SetBool(name, value); }

        private void Update() { Poll(); }
        private void LateUpdate() { Poll(); }

        private void Poll()
        {
            var animator = Animator;
            // Nothing fires until an initialized Animator exists, so no enter is reported for a
            // state that cannot yet be read.
            if (animator == null || !animator.isInitialized)
            {
                return;
            }
            var info = animator.GetCurrentAnimatorStateInfo(0);
            // Because Poll runs twice per frame, the second call returns here unless the state
            // changed between Update and LateUpdate.
            if (_hasState && info.fullPathHash == _fullPathHash)
            {
                return;
            }
            // The first state seen gets an enter only, with no exit. From state A to state B, exit
            // fires with A's stored hashes, then B's hashes are stored and enter fires for B.
            if (_hasState)
            {
                Fire(AnimatorStateEventBitmask.StateExit, _shortNameHash, _fullPathHash);
            }
            _hasState = true;
            _shortNameHash = info.shortNameHash;
            _fullPathHash = info.fullPathHash;
            Fire(AnimatorStateEventBitmask.StateEnter, _shortNameHash, _fullPathHash);
        }

        /// <summary>
        /// FullPath registrations compare the full path hash; the others the short name hash.
        /// </summary>
        private void Fire(AnimatorStateEventBitmask stateEvent, int shortNameHash, int fullPathHash)
        {
            // Iterates a copy, so a callback may add or remove registrations without breaking the
            // loop. A registration removed during the loop is still called this round if it is in
            // the copy.
            foreach (var registration in _registrations.ToArray())
            {
                if ((registration.events & stateEvent) == 0)
                {
                    continue;
                }
                // A ShortName registration for "Idle" matches any state whose short name hash
                // equals StringToHash("Idle"). A FullPath registration needs the layer-qualified
                // name to match.
                int hash = registration.hashType == HashType.FullPath ? fullPathHash : shortNameHash;
                if (Animator.StringToHash(registration.stateName) == hash)
                {
                    registration.callback();
                }
            }
        }
    }
}
