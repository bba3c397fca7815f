/*
 * Unity components that play a baby's animation and tell a BabyController when it ends, through
 * AnimationDidFinish. The default kind reports after a fixed wait unless it loops. The translate
 * kind moves its object each frame toward endPosition, copies the position into the controller,
 * then reports and removes itself or its GameObject. The controller field must be set before Start
 * or Update runs.
 */
using System.Collections;
using UnityEngine;

namespace Belsavel.Game
{
    public abstract class BabyAnimation : MonoBehaviour
    {
        public BabyController controller;

        protected BabyAnimation() { }

        public void AnimationDidFinish()
        {
            this.controller.AnimationDidFinish();
        }
    }

    public class BabyAnimationDefault : BabyAnimation
    {
        public bool looping;

        public BabyAnimationDefault() { }

        void Start()
        {
            // A looping animation never reports that it finished.
            if (!looping)
            {
                this.StartCoroutine(this.FinishAnimationAfterTime());
            }
        }

        public IEnumerator FinishAnimationAfterTime()
        {
            yield return new WaitForSeconds(1.25f);
            this.controller.AnimationDidFinish();
        }
    }

    public class BabyAnimationTranslate : BabyAnimation
    {
        public Vector3 endPosition;
        public float speed;
        public bool destroyGameObject;

        public BabyAnimationTranslate() { }

        void Update()
        {
            // MoveTowards stops at endPosition without overshooting, so speed is units per second;
            // for example, speed 2 over a 0.5-second frame covers 1 unit.
            this.transform.position = Vector3.MoveTowards(this.transform.position, this.endPosition, (Time.deltaTime * this.speed));
            this.controller.currentPosition = this.transform.position;

            if (Vector3.Distance(this.transform.position, this.endPosition) < 0.001f)
            {
                // Reporting comes before the Destroy calls, so the controller is told while this
                // component still exists.
                this.AnimationDidFinish();

                if (this.destroyGameObject)
                {
                    Destroy(this.gameObject);
                }
                else
                {
                    // Removing this component, or its whole object, stops Update from reporting
                    // again on later frames.
                    Destroy(this);
                }
            }
        }
    }
}
