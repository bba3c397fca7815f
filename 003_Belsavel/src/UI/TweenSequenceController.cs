/*
 * Plays child controllers one after another. It splits the parent clip time into consecutive
 * slices, each sized by that child's share of the total duration. The total duration is the sum of
 * the children's durations. UpdateChildren turns the parent time into each child's local time, and
 * each child's ClipTime setter clamps that value into 0..1. It also records which child is
 * currently in progress.
 */
namespace Belsavel.UI
{
    using UnityEngine;

    using System.Collections.Generic;

    /// <summary>
    /// Tween that plays tweens in order.
    /// </summary>
    public class TweenSequenceController : TweenControllerBase
    {
        [SerializeField]
        private List<TweenControllerBase> _controllers = new List<TweenControllerBase>();

        private int _activeIndex = 0;

        public UnityEngine.Events.UnityEvent OnActiveTweenControllerChanged = new UnityEngine.Events.UnityEvent();

        #region Properties

        public int ActiveIndex
        {
            get
            {
                return this._activeIndex;
            }
            // The change event fires only when the index actually changes, not on every update.
            private set
            {
                if (this._activeIndex != value)
                {
                    this._activeIndex = value;
                    this.OnActiveTweenControllerChanged.Invoke();
                }
            }
        }
        #endregion

        #region Child Sequence Stuff
        public override float DurationInSeconds
        {
            get
            {
                var total = 0.0f;
                for (var i = 0; i < this._controllers.Count; ++i)
                {
                    total += this._controllers[i].DurationInSeconds;
                }

                return total;
            }

            // The sequence length comes only from its children, so an assigned value is ignored.
            set
            {
            }
        }

        public override void RegisterChild(object child)
        {
            // Objects that are not tween controllers are silently ignored here and in
            // UnregisterChild.
            var controller = child as TweenControllerBase;

            if (controller != null)
            {
                this._controllers.Add(controller);
            }
        }

        public override void UnregisterChild(object child)
        {
            var controller = child as TweenControllerBase;

            if (controller != null)
            {
                this._controllers.Remove(controller);
            }
        }

        protected override void UpdateChildren()
        {
            // Loop through all sequences and update their clip times
            var currStartTime = 0.0f;
            for (int i = 0; i < this._controllers.Count; i++)
            {
                var subSequence = this._controllers[i];
                // Example: children of 1 s and 3 s give a total of 4. The second slice starts at
                // 0.25 and is 0.75 wide, so a parent time of 0.625 gives (0.625 - 0.25) / 0.75 =
                // 0.5. The first child gets 2.5, which its setter clamps to 1.
                var clipTime = (this.ClipTime - currStartTime) / (subSequence.DurationInSeconds / this.DurationInSeconds);

                // The test is strict, so exactly at a slice boundary ActiveIndex keeps its
                // previous value.
                if(clipTime > 0.0f && clipTime < 1.0f)
                {
                    this.ActiveIndex = i;
                }

                // Because the child setter clamps, finished children stay at 1 and children not
                // yet started stay at 0.
                subSequence.ClipTime = clipTime;
                currStartTime += subSequence.DurationInSeconds / this.DurationInSeconds;
            }
        }
        #endregion
    }
}
