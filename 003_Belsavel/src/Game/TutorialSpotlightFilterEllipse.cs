/*
 * Tests whether a point in the 640 by 1136 portrait or 1136 by 640 landscape reference space lies
 * inside an axis-aligned ellipse. The orientation is read once in the constructor, which picks the
 * matching radii and converts the screen-space center into reference units.
 */
namespace Belsavel.Game
{
    using Belsavel.Core;
    using UnityEngine;

    public class TutorialSpotlightFilterEllipse : ITutorialSpotlightFilter
    {
        private float _xRadius;
        private float _yRadius;
        private Vector2 _center;

        public TutorialSpotlightFilterEllipse(float portraitXRadius, float portraitYRadius, float landscapeXRadius, float landscapeYRadius, Vector2 screenPointForCenter)
        {
            if (DeviceUtils.IsGameLandscapeOrientation())
            {
                // On a 2272 by 1280 screen a center at (1136, 640) becomes (568, 320).
                this._center = new Vector2((screenPointForCenter.x / ((float) Screen.width)) * 1136f, (screenPointForCenter.y / ((float) Screen.height)) * 640f);
                this._xRadius = landscapeXRadius;
                this._yRadius = landscapeYRadius;
            }
            else
            {
                this._center = new Vector2((screenPointForCenter.x / ((float) Screen.width)) * 640f, (screenPointForCenter.y / ((float) Screen.height)) * 1136f);
                this._xRadius = portraitXRadius;
                this._yRadius = portraitYRadius;
            }
        }

        public bool IsInSpotlight(int x, int y)
        {
            // The boundary counts as inside: a point exactly xRadius from the center along x gives
            // 1.
            return ((Mathf.Pow(x - this._center.x, 2f) / Mathf.Pow(this._xRadius, 2f)) + (Mathf.Pow(y - this._center.y, 2f) / Mathf.Pow(this._yRadius, 2f))) <= 1f;
        }
    }
}
