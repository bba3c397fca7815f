/*
 * Evaluates a quadratic or cubic Bézier curve from Source, Target and one or two control points,
 * passing the math to Bezier.GetPoint and Bezier.GetFirstDerivative according to Mode. With
 * dynamic control points on, OnEnable draws random offsets, and Refresh places each control point
 * at a fraction of the way along the Source–Target line plus a fixed offset and a random offset.
 * Setting Mode, Source or Target calls Refresh, so dynamic control points follow the endpoints.
 * The random offsets stay the same until GenerateDynamicControlPoints runs again.
 */
using System;
using UnityEngine;

namespace Belsavel.Core
{
    public class BezierCurve : BaseCurve
    {
        [SerializeField]
        private Bezier.BezierMode _mode;
        [SerializeField]
        protected Vector3 _source;

        [SerializeField]
        protected Vector3 _target;

        [SerializeField]
        private Vector3 _controlPoint1;

        [SerializeField]
        private Vector3 _controlPoint2;

        [SerializeField]
        private bool _useDynamicControlPoints;

        [SerializeField]
        private Vector3 _dynamicAnchorOffset1;

        [SerializeField]
        private float _dynamicMin1;

        [SerializeField]
        private Vector3 _dynamicAnchorOffset2;

        [SerializeField]
        private float _dynamicMin2;
        
        /// <summary>
        /// These are the random parts of the dynamic offsets. They are not serialized, so they
        /// start at zero and are regenerated in OnEnable when dynamic control points are on.
        /// </summary>
        private Vector3 _currentOffset1;
        private Vector3 _currentOffset2;

        [SerializeField, Range(0f, 1f)]
		private float _dynamicAnchor1 = 0.5f;

        [SerializeField]
        private float _dynamicMax1 = 2f;

        [SerializeField, Range(0f, 1f)]
		private float _dynamicAnchor2 = 0.75f;

        [SerializeField]
		private float _dynamicMax2 = 2f;

        public Bezier.BezierMode Mode { get { return _mode; } set { _mode = value; Refresh(); } }

        public override Vector3 Source { get{ return _source; } set { _source = value; Refresh(); } }

        public override Vector3 Target { get{ return _target; } set { _target = value; Refresh(); } }

        /// <summary>
        /// These setters do not call Refresh. With dynamic control points on, the next Refresh
        /// overwrites ControlPoint1, and also ControlPoint2 in cubic mode.
        /// </summary>
        public Vector3 ControlPoint1 { get { return _controlPoint1; } set { _controlPoint1 = value; } }

        public Vector3 ControlPoint2 { get { return _controlPoint2; } set { _controlPoint2 = value; } }

        public bool UseDynamicControlPoints { get { return _useDynamicControlPoints; } set { _useDynamicControlPoints = value; } }

        public float DynamicAnchor1 { get { return _dynamicAnchor1; } set { _dynamicAnchor1 = value; } }

		public Vector3 DynamicAnchorOffset1 { get { return _dynamicAnchorOffset1; } set { _dynamicAnchorOffset1 = value; } }

        public float DynamicMin1 { get { return _dynamicMin1; } set { _dynamicMin1 = value; } }

		public float DynamicMax1 { get { return _dynamicMax1; }set { _dynamicMax1 = value; } }

        public float DynamicAnchor2 { get { return _dynamicAnchor2; } set { _dynamicAnchor2 = value; } }

		public Vector3 DynamicAnchorOffset2 { get { return _dynamicAnchorOffset2; } set { _dynamicAnchorOffset2 = value; } }

        public float DynamicMin2 { get { return _dynamicMin2; } set { _dynamicMin2 = value; } }

		public float DynamicMax2 { get { return _dynamicMax2; } set { _dynamicMax2 = value; } }

        void OnEnable()
        {
            if(UseDynamicControlPoints)
            {
                GenerateDynamicControlPoints();
            }
        }
        
        public override Vector3 GetPoint(float t)
        {
            switch(Mode)
            {
                case Bezier.BezierMode.Quadratic:
                    return Bezier.GetPoint(Source, ControlPoint1, Target, t);
                case Bezier.BezierMode.Cubic:
                    return Bezier.GetPoint(Source, ControlPoint1, ControlPoint2, Target, t);
                // Any mode other than Quadratic or Cubic yields the zero vector.
                default:
                    return new Vector3();
            }
        }
                
        public override Vector3 GetFirstDerivative(float t)
        {
            switch (Mode)
            {
                case Bezier.BezierMode.Quadratic:
                    return Bezier.GetFirstDerivative(Source, ControlPoint1, Target, t);
                case Bezier.BezierMode.Cubic:
                    return Bezier.GetFirstDerivative(Source, ControlPoint1, ControlPoint2, Target, t);
                default:
                    return new Vector3();
            }
        }

        public void GenerateDynamicControlPoints()
        {
            if(Mode == Bezier.BezierMode.Quadratic)
            {
    			// insideUnitCircle is a 2D vector of length at most 1, so the cast leaves z at
    			// zero and the random offset lies in the XY plane.
    			var randomDirection = (Vector3) UnityEngine.Random.insideUnitCircle;

                // Calculate offset
                // Lerp between min and max length to maintain direction while scaling to a random length.
                _currentOffset1 = randomDirection * (DynamicMax1 - DynamicMin1) +
                                randomDirection.normalized * DynamicMin1;
            }
            else if(Mode == Bezier.BezierMode.Cubic)
            {
    			var randomDirection1 = (Vector3) UnityEngine.Random.insideUnitCircle;
				var randomDirection2 = (Vector3) UnityEngine.Random.insideUnitCircle;

                // The resulting length is |dir|·(max − min) + min, which lies between min and max.
                // For example, min 1, max 2 and a direction of length 0.5 give 0.5 + 1 = 1.5. A
                // zero direction normalizes to zero and gives no offset.
                _currentOffset1 = randomDirection1 * (DynamicMax1 - DynamicMin1) +
                                    randomDirection1.normalized * DynamicMin1;

                _currentOffset2 = randomDirection2 * (DynamicMax2 - DynamicMin2) +
                                    randomDirection2.normalized * DynamicMin2;
            }
            // In quadratic mode only the first offset is redrawn. The second keeps its last value,
            // and Refresh uses it if Mode later becomes Cubic.
            Refresh();
        }

        public void Refresh()
        {
            // Without dynamic control points, Refresh changes nothing and the control points stay
            // as they were set.
            if(_useDynamicControlPoints)
            {
                // The anchor is a fraction along the straight line. For example, Source (0,0,0),
                // Target (10,0,0) and DynamicAnchor1 0.5 give (5,0,0), and both offsets are then
                // added to it.
                var anchor1 = UnityEngine.Vector3.Lerp(Source, Target, DynamicAnchor1);
                ControlPoint1 = anchor1 + DynamicAnchorOffset1 + _currentOffset1;

                if(Mode == Bezier.BezierMode.Cubic)
                {
                    var anchor2 = UnityEngine.Vector3.Lerp(Source, Target, DynamicAnchor2);
                    ControlPoint2 = anchor2 + DynamicAnchorOffset2 + _currentOffset2;
                }
            }
        }
    }
}
