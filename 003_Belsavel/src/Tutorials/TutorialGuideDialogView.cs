/*
 * Shows a tutorial guide's speech bubble by switching between two serialized bubble views, one
 * facing each way, that share one data source. Configure gives the source to both bubbles and
 * keeps it. Refresh then reads direction, offset and anchor from it and applies them. Offset and
 * anchor are written to both bubbles, shown or hidden, so switching direction later keeps the
 * bubble in the same spot.
 */
using Belsavel.Core;
using UnityEngine;
using UnityEngine.UI;

namespace Belsavel.Tutorials {

    // Describes both left and right facing tutorial dialog bubbles. Can move and point in either direction.
    [RequireComponent(typeof(RectTransform))]
    public class TutorialGuideDialogView : MonoBehaviour, IConfigurable<ITutorialGuideDialogDataSource> {

        // Manually dragged.
        [SerializeField]
        private TutorialGuideSpeechBubbleView bubbleFacingRight;

        // Also manually dragged.
        [SerializeField]
        private TutorialGuideSpeechBubbleView bubbleFacingLeft;
        /// <summary>
        /// Set only by Configure; Refresh reads it, so Configure must run first.
        /// </summary>
        private ITutorialGuideDialogDataSource _datasource;

        public void Configure(ITutorialGuideDialogDataSource datasource) {
            bubbleFacingLeft.Configure(datasource);
            bubbleFacingRight.Configure(datasource);
            _datasource = datasource;
        }

        public void Refresh() {
            SetBubbleDirection(_datasource.BubbleDirection);
            SetBubbleOffset(_datasource.BubbleOffset);
            SetBubbleAnchor(_datasource.BubbleAnchor);
        }

        /// <summary>
        /// Only Direction.Left picks the left-facing bubble; every other value shows the
        /// right-facing one.
        /// </summary>
        private void SetBubbleDirection(Direction direction) {
            if(direction == Direction.Left) { // LEFT FACING
                bubbleFacingRight.gameObject.SetActive(false);
                bubbleFacingLeft.gameObject.SetActive(true);
            } else { // RIGHT FACING
                bubbleFacingLeft.gameObject.SetActive(false);
                bubbleFacingRight.gameObject.SetActive(true);
            }
        }

        private void SetBubbleAnchor(Anchor anchor) {
            bubbleFacingLeft.GetComponent<RectTransform>().SetAnchor(anchor, true);
            bubbleFacingRight.GetComponent<RectTransform>().SetAnchor(anchor, true);
        }

        private void SetBubbleOffset(Vector3 offset) {
            bubbleFacingRight.gameObject.GetComponent<RectTransform>().anchoredPosition3D = offset;
            bubbleFacingLeft.gameObject.GetComponent<RectTransform>().anchoredPosition3D = offset;
        }
    }
}
