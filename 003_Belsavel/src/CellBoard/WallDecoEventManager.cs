/*
 * Static hooks raised while a wall decoration is dragged, rotated, or enters or leaves edit mode;
 * each starts as an empty delegate, so raising one needs no null check.
 */
using System;
using UnityEngine;

namespace Belsavel.CellBoard
{
    /// <summary>
    /// Static notifications about a wall decoration being edited.
    /// </summary>
    public static class WallDecoEventManager
    {
        public static Action<IGridObject, Vector3> OnWallDecoDragUpdated = delegate { };
        public static Action<IGridObject, Quaternion> OnWallDecoRotated = delegate { };
        public static Action<IGridObject> OnDidEnterWallDecoEditMode = delegate { };
        public static Action<IGridObject> OnDidLeaveWallDecoEditMode = delegate { };
    }
}
