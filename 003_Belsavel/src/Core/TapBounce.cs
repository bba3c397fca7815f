/*
 * Gives a tapped object a short squash-and-stretch wobble, driven by a counter that falls from 1
 * to 0, and turns off the owning Cell's mesh merging while it runs. StartJiggle resets the counter
 * and enables the component so Update runs. Update shrinks the counter each frame and calls
 * StopJiggle at zero, which disables the component again and re-enables merging.
 */
#region

using UnityEngine;

#endregion

namespace Belsavel.Core
{
    public class TapBounce : MonoBehaviour
    {
        public float jiggleAmount;

        private static float _JIGGLE_FADE_SPEED = 0.08f;
        private static float _JIGGLE_FREQUNECY = 4f * Mathf.PI;
        private static float _TIME_DELTA = 0.01666f;

        private float _proceduralJiggle;
        
        private Vector3 startScale;

        private Belsavel.CellBoard.Cell _cell;

        // Use this for initialization
        void Start()
        {
            startScale = transform.localScale;
            
            _cell = this.gameObject.GetComponent<Belsavel.CellBoard.Cell>();
            
            // Stays idle until StartJiggle turns it on.
            enabled = false;
        }
        
        // Update is called once per frame
        void Update()
        {
            if (_proceduralJiggle == 0)
            {
                this.StopJiggle();
                
                return;
            }
            
            // The counter drops per frame, not per second: from 1 it takes 13 frames to reach 0.
            // Max forces an exact 0 so the check above can end the jiggle.
            _proceduralJiggle = Mathf.Max(_proceduralJiggle - _JIGGLE_FADE_SPEED, 0);
            
            float deltaYScale = Mathf.Cos(_proceduralJiggle * _JIGGLE_FREQUNECY) * _TIME_DELTA * jiggleAmount;
            deltaYScale = (deltaYScale * _proceduralJiggle);
            
            // X and Z grow by the amount Y shrinks. At counter 0 the delta is 0, so the last frame
            // restores startScale exactly.
            transform.localScale = new Vector3(startScale.x + deltaYScale, startScale.y - deltaYScale, startScale.z + deltaYScale);
        }
      
        private void OnObjectTapEnded()
        {
            this.StartJiggle();
        }
      
        public void StartJiggle()
        {
            _proceduralJiggle = 1;
            
            this.enabled = true;
            
            if (_cell != null &&
                _cell.MeshMergeController != null)
            {
                _cell.MeshMergeController.DisableMerge();
            }
        }
        
        public void StopJiggle()
        {
            this.enabled = false;
            
            if (_cell != null &&
                _cell.MeshMergeController != null)
            {
                _cell.MeshMergeController.ReenableMerge();
            }
        }
    }
}
