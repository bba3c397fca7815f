/*
 * Draws the current swipe as a line, in development builds only: each swipe update appends the
 * swipe's end point, projected from screen to world space, as a new vertex, and an ended or
 * cancelled swipe empties the line.
 */
using Belsavel.Core;

using UnityEngine;

namespace Belsavel.Game
{
    [RequireComponent(typeof(LineRenderer))]
    public class SwipeHandlerDebug : MonoBehaviour
    {
        public InputHandling.SwipeHandler swipeHandler;

        public LineRenderer LineRenderer { get; private set; }

        private int _pointCount;

        /// <summary>
        /// Used as the screen point's z, which the projection treats as depth in world units in
        /// front of the camera.
        /// </summary>
        public float trailZPosition = 5.0f;

        void Awake()
        {
            // Outside development builds the whole GameObject is destroyed and no listeners are
            // registered.
            if (!Debug.isDebugBuild)
            {
                Destroy(gameObject);
                return;
            }

            // Without a handler, LineRenderer stays unset and no swipe events arrive.
            if (swipeHandler == null)
                return;

            LineRenderer = this.GetRequiredComponent<LineRenderer>();

            swipeHandler.SwipeUpdated.AddListener(HandleSwipeUpdated);
            swipeHandler.SwipeEnded.AddListener(HandleSwipeEnded);
            swipeHandler.SwipeCancelled.AddListener(HandleSwipeCancelled);

            LineRenderer.useWorldSpace = false;
        }

        void OnDestroy()
        {
            if (swipeHandler == null)
                return;

            swipeHandler.SwipeUpdated.RemoveListener(HandleSwipeUpdated);
            swipeHandler.SwipeEnded.RemoveListener(HandleSwipeEnded);
            swipeHandler.SwipeCancelled.RemoveListener(HandleSwipeCancelled);
        }

        void HandleSwipeUpdated(InputHandling.SwipeData swipeData)
        {
            // One vertex per update: the third update sets the count to 3 and writes index 2.
            _pointCount++;
            LineRenderer.SetVertexCount(_pointCount);
            var vector = new Vector3(swipeData.EndPosition.x, swipeData.EndPosition.y, trailZPosition);
            var trailPosition = Camera.main.ScreenToWorldPoint(vector);
            LineRenderer.SetPosition(_pointCount - 1, trailPosition);

            // The end colour follows only the latest update's validity.
            if (swipeData.IsValid)
            {
                LineRenderer.SetColors(Color.white, Color.green);
            }
            else
            {
                LineRenderer.SetColors(Color.white, Color.red);
            }

        }

        void HandleSwipeEnded(InputHandling.SwipeData swipeData)
        {
            ClearPoints();
        }

        void HandleSwipeCancelled(InputHandling.SwipeData swipeData)
        {
            ClearPoints();
        }

        void ClearPoints()
        {
            _pointCount = 0;
            LineRenderer.SetPositions(new Vector3[0]);
            LineRenderer.SetVertexCount(0);
        }
    }
}
