/*
 * Tests whether a point in reference units lies inside an axis-aligned rectangle centered on a
 * screen point converted into those units. The orientation read at construction picks the portrait
 * or landscape size.
 */
namespace Belsavel.Game
{
    using Belsavel.Core;
    using UnityEngine;

    public class TutorialSpotlightFilterRectangle : ITutorialSpotlightFilter
    {
        private float _width;
        private float _height;
        private Vector2 _center;

        public TutorialSpotlightFilterRectangle(float portraitWidth, float portraitHeight, float landscapeWidth, float landscapeHeight, Vector2 screenPointForCenter)
        {
            if (DeviceUtils.IsGameLandscapeOrientation())
            {
                this._center = new Vector2((screenPointForCenter.x / ((float) Screen.width)) * 1136f, (screenPointForCenter.y / ((float) Screen.height)) * 640f);
                this._width = landscapeWidth;
                this._height = landscapeHeight;
            }
            else
            {
                // On a 1080 by 1920 portrait screen a center at (540, 960) becomes (320, 568).
                this._center = new Vector2((screenPointForCenter.x / ((float) Screen.width)) * 640f, (screenPointForCenter.y / ((float) Screen.height)) * 1136f);
                this._width = portraitWidth;
                this._height = portraitHeight;
            }
        }

        public bool IsInSpotlight(int x, int y)
        {
            // Edges are inclusive: with width 100 centered at x 320, every x from 270 to 370 is
            // inside.
            return (((Mathf.Abs((float) (x - this._center.x)) > (this._width / 2f)) || (Mathf.Abs((float) (y - this._center.y)) > (this._height / 2f))) ? false : true);
        }
    }
}
