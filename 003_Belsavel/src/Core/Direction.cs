/*
 * Four directions on a grid; Down is first, so it is the default value.
 */
using UnityEngine;

namespace Belsavel.Core
{
    public enum Direction
    {
        Down,
        Up,
        Left,
        Right
    }
}
