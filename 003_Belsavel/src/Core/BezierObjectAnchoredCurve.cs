/*
 * Anchors a Bézier curve's endpoints to the world positions of two GameObjects, read on each
 * access; assigning Source or Target ignores the value and only calls Refresh.
 */
using UnityEngine;

namespace Belsavel.Core
{
    public class BezierObjectAnchoredCurve : BezierCurve
    {
        [SerializeField]
        private GameObject _sourceObject;

        [SerializeField]
        private GameObject _targetObject;

        public override Vector3 Source { get{ return _sourceObject.gameObject.transform.position; } set { Refresh(); } }

		public override Vector3 Target { get{ return _targetObject.gameObject.transform.position; } set { Refresh(); } }
    }
}
