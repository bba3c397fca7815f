/*
 * Drives the tweens whose nearest controller is this one. They reach its list by registering
 * themselves and, on the first update, through a scan of its children. Each update passes the
 * current ClipTime to every enabled tween in the list.
 */
using System.Collections.Generic;
using UnityEngine;

namespace Belsavel.UI
{
    /// <summary>
    /// Plays its tweens (TweenBase components on this object and below) together over
    /// DurationInSeconds.
    /// </summary>
    public class TweenController : TweenControllerBase
    {
        [SerializeField]
        private float _durationInSeconds = 1.0f;

        private readonly List<TweenBase> _tweens = new List<TweenBase>();
        private bool _collected;

        public override float DurationInSeconds
        {
            get { return _durationInSeconds; }
            // Keeps the duration positive: set values below 0.0001 become 0.0001.
            set { _durationInSeconds = Mathf.Max(value, 0.0001f); }
        }

        public override void RegisterChild(object child)
        {
            var tween = child as TweenBase;
            // A tween found both by its own Awake and by the first-update scan is listed once.
            if (tween != null && !_tweens.Contains(tween))
            {
                _tweens.Add(tween);
            }
        }

        public override void UnregisterChild(object child)
        {
            var tween = child as TweenBase;
            if (tween != null)
            {
                _tweens.Remove(tween);
            }
        }

        protected override void UpdateChildren()
        {
            if (!_collected)
            {
                // Tweens woken before this controller existed could not register themselves.
                _collected = true;
                foreach (var tween in GetComponentsInChildren<TweenBase>(true))
                {
                    // Tweens under a nested controller belong to that controller and are skipped.
                    if (tween.ParentController == this)
                    {
                        RegisterChild(tween);
                    }
                }
            }

            // Loops over a copy, so a tween unregistered during an update does not disturb the
            // loop; destroyed entries compare null and are skipped.
            foreach (var tween in _tweens.ToArray())
            {
                if (tween != null && tween.enabled)
                {
                    tween.UpdateTween(ClipTime);
                }
            }
        }
    }
}
