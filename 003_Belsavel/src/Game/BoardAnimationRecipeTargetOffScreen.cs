/*
 * Supplies fixed settings for a board animation target: the prefab name to spawn, conversion of
 * the start position from board to foreground space, and a uniform 0.7 scale.
 */
using UnityEngine;

namespace Belsavel.Game
{
    public class BoardAnimationRecipeTargetOffScreen : IBoardAnimationRecipeTarget
    {
        public BoardAnimationRecipeTargetOffScreen() : base() {}

        public string FlyingPrefabName
        {
            get
            {
                return "FlyingTileImage";
            }
        }

        public bool ConvertStartPositionFromBoardToForeground
        {
            get
            {
                return true;
            }
        }

        public Vector3 FlyingObjectLocalScale
        {
            get
            {
                return new Vector3(0.7f, 0.7f, 0.7f);
            }
        }

        /// <summary>
        /// Both handlers are empty, so nothing happens when the animation begins or ends.
        /// </summary>
        public void HandleAnimationStart() {}
        public void HandleAnimationEnd() {}
    }
}
