/*
 * Touch validator that rejects every point, whatever its position, so no touch passes validation.
 */
using UnityEngine;

namespace Belsavel.InputHandling
{
    public class NullTouchValidator : TouchValidator
    {
        public NullTouchValidator()
        {
        }

        public override bool IsTouchValid(Vector2 point)
        {
            return false;
        }
    }
}
