/*
 * On Start, waits a random number of seconds between minStartDelay and maxStartDelay (0 to 0.5 by
 * default), then plays the assigned legacy Animation if one is set.
 */
using System;
using System.Collections;
using UnityEngine;

namespace Belsavel.Core
{
    public class LegacyAnimationStartRandom : MonoBehaviour
    {
		public float minStartDelay;
		public float maxStartDelay = 0.5f;

        public Animation animaton;

        private void Start()
        {
            CoroutineHelper.StartCoroutineWithBehaviour(StartAnimationAfterDelay(), this);
        }

        private IEnumerator StartAnimationAfterDelay()
        {
            yield return new WaitForSeconds(UnityEngine.Random.Range(minStartDelay, maxStartDelay));
            if (animaton != null)
            {
               animaton.Play();
            }
        }
    }
}
