/*
 * Produces a decaying offset effect: AddVelocity adds scaled velocity and sets enabled, and each
 * FixedUpdate integrates the offset, damps velocity and offset, caps the length, and clears
 * enabled once the offset settles.
 */
using UnityEngine;

namespace Belsavel.Game
{
    public class Displacement
    {
        public Vector3 offset;
        public bool enabled;
        private Vector3 _velocity;

        private static float FX_SCALE = 30;
        private static float MAX_FX_OFFSET_LENGTH = 0.4f;
        private static float FX_OFFSET_VELOCITY_DAMPENING = 0.8f;
        private static float FX_OFFSET_DAMPENING = 0.92f;

        public Displacement() {}

        public void FixedUpdate()
        {
            offset += _velocity * Time.fixedDeltaTime;
            _velocity *= FX_OFFSET_VELOCITY_DAMPENING;
            offset *= FX_OFFSET_DAMPENING;

            // Hitting the 0.4 cap also zeroes velocity, so the offset stops growing and only
            // decays afterwards.
            if (offset.magnitude > MAX_FX_OFFSET_LENGTH)
            {
                offset = offset.normalized * MAX_FX_OFFSET_LENGTH;
                _velocity = Vector3.zero;
            }

            if (offset.magnitude < 0.001f)
            {
                offset = Vector3.zero;
                enabled = false;
            }
        }

        public void AddVelocity(Vector3 velocity)
        {
            // Input is multiplied by 30, so adding 0.01 gives 0.3 units per second.
            _velocity += velocity * FX_SCALE;
            enabled = true;
        }
    }
}
