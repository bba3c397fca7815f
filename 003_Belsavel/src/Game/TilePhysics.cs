/*
 * Gives a tile a springy, bouncing look by tracking a spring point that lags behind the transform
 * and moving the two top vertices of the child mesh toward it. HandleFixedUpdate advances the
 * bounce and spring state, and HandleUpdate writes the vertices; both are registered with
 * UnityLifecycleHelper only while the component is enabled. When the motion settles, the state
 * resets and the component disables itself until ResetActivation turns it back on. Initialize,
 * called from Start, must run before the first mesh update, since it creates the vertex array and
 * finds the MeshFilter.
 */
using UnityEngine;
using Belsavel.Core;

namespace Belsavel.Game
{
    public class TilePhysics : MonoBehaviour
    {
        /// <summary>
        /// Static, so one value applies to every tile. It adds upward velocity each step.
        /// </summary>
        public static float kNormalTileGravity = 25;
        public float bounceDampeningFactor = 3.0f;

        public float minimumBounceSpeed = 0.25f;
        public float maxStretch = 0.2f;
        public float elasticity = 450.0f;
        public float springDampeningFactor = 0.99999f;

        private Vector3 _springPosition;

        private Vector3 _bounceVelocity;
        private Vector3 _bounceOffset;
        private Vector3 _springVelocity;

        private MeshFilter _meshFilter;
        private Vector3[] _vertices;

        private void Start()
        {
            Initialize();
        }

        private void OnEnable()
        {
            UnityLifecycleHelper.RegisterForFixedUpdate(HandleFixedUpdate);
            UnityLifecycleHelper.RegisterForUpdate(HandleUpdate);
        }

        private void OnDisable()
        {
            UnityLifecycleHelper.UnregisterForFixedUpdate(HandleFixedUpdate);
            UnityLifecycleHelper.UnregisterForUpdate(HandleUpdate);
        }

        public void Initialize()
        {
            _springPosition = transform.position;
            // A unit quad centred on the origin. Vertices 0 and 2 are the fixed bottom corners; 1
            // and 3, the top corners, are rewritten on every UpdateMesh.
            _vertices = new Vector3[4];
            _vertices[0] = new Vector3(-0.5f, -0.5f, 0);
            _vertices[2] = new Vector3(0.5f, -0.5f, 0);
            _meshFilter = GetComponentInChildren<MeshFilter>();
        }

        private void HandleFixedUpdate()
        {
            UpdateSpring();
        }

        private void HandleUpdate()
        {
            UpdateMesh();
        }

        public void ResetActivation(bool isActive)
        {
            // Acts only on a switch from disabled to enabled. An already enabled tile keeps its
            // motion, and false does nothing.
            if (isActive && !enabled)
            {
                enabled = true;
                Reset();
            }
        }

        private void Reset()
        {
            _springPosition = transform.position;

            _bounceOffset = Vector3.zero;
            _springVelocity = Vector3.zero;
            _bounceVelocity = Vector3.zero;
        }

        private void UpdateSpring()
        {
            var deltaTime = Time.deltaTime;
            bool needEnableScript = true;

            // The tile counts as settled only when the bounce, the offset and the spring speed are
            // all within 0.01 and the spring point is within 0.001 of the transform.
            if (System.Math.Abs(_bounceVelocity.y) <= 0.01f
                && System.Math.Abs(_bounceOffset.y) <= 0.01f
                && _springVelocity.magnitude <= 0.01f)
            {
                if ((_springPosition - transform.position).magnitude <= 0.001f)
                {
                    needEnableScript = false;
                }
            }

            if (!needEnableScript)
            {
                Reset();
                enabled = false;
                return;
            }

            _bounceVelocity += new Vector3(0, kNormalTileGravity * deltaTime, 0);

            _bounceOffset += _bounceVelocity * deltaTime;

            // The offset never stays above zero. A crossing reflects the velocity divided by
            // bounceDampeningFactor, so 0.9 becomes −0.3 with factor 3, or else stops the bounce
            // once the speed is at most minimumBounceSpeed.
            if (_bounceOffset.y > 0)
            {
                if (_bounceVelocity.magnitude > minimumBounceSpeed)
                {
                    _bounceOffset = Vector3.zero;
                    _bounceVelocity = new Vector3(0, -_bounceVelocity.y / bounceDampeningFactor, 0);
                } 
                else
                {
                    _bounceVelocity = Vector3.zero;
                    _bounceOffset = Vector3.zero;
                }
            }

            // A Hooke-style pull toward the bounced transform position. With the spring point 0.1
            // away and elasticity 450, the velocity changes by 45 per second toward it.
            var force = (transform.position + _bounceOffset - _springPosition) * elasticity;
            _springVelocity += force * deltaTime;

            // The damping is frame-rate independent. With dt 0.02, the velocity is multiplied by
            // 0.00001^0.02 ≈ 0.79 per step.
            _springVelocity *= (float)System.Math.Pow(1.0f - springDampeningFactor, deltaTime);

            _springPosition += _springVelocity * deltaTime;

            var stretch = _springPosition + _bounceOffset - transform.position;
            var distance = stretch.magnitude;

            if (distance > maxStretch)
            {
                // The spring point is clamped to maxStretch from the bounced position, so a
                // stretch of 0.3 with max 0.2 is scaled by 2/3.
                stretch *= maxStretch / distance;
                _springPosition = transform.position + _bounceOffset + stretch;
            }

            // This is an exact zero test, separate from the settled check at the start.
            if (_springVelocity == Vector3.zero)
            {
                Reset();
                enabled = false;
                return;
            }
        }

        private void UpdateMesh()
        {
            // Only the top vertices follow the spring point's offset from the transform, so the
            // bottom edge stays put while the top leans.
            var offset = _springPosition - transform.position;
            _vertices[1] = new Vector3(0.5f + offset.x, 0.5f + offset.y, 0);
            _vertices[3] = new Vector3(-0.5f + offset.x, 0.5f + offset.y, 0);

            _meshFilter.mesh.vertices = _vertices;
        }
        
    }
}
