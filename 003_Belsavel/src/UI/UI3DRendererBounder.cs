/*
 * Measures an object's renderers in the object's own space. It temporarily resets the transform's
 * scale, rotation and position, merges the world bounds of every child renderer except particle
 * system renderers, and converts the center. It then restores the transform. With no renderers it
 * returns default bounds.
 */
namespace Belsavel.UI
{
    using UnityEngine;
    using System.Collections.Generic;

    public class UI3DRendererBounder : IUI3DBounder
    {
        private GameObject _gameObject = null;
        private Transform _transform = null;

        public UI3DRendererBounder(GameObject gameObject)
        {
            this._gameObject = gameObject;
            this._transform = gameObject.transform;
        }

        public Bounds LocalBounds
        {
            get
            {
                // temporary reset the transform to get local version of the bounds
                var scale = this._transform.localScale;
                // This is the world rotation, so it is saved and restored in world space, not
                // relative to the parent.
                var rot = this._transform.rotation;
                var pos = this._transform.localPosition;
                this._transform.localScale = Vector3.one;
                this._transform.rotation = Quaternion.identity;
                this._transform.localPosition = Vector3.zero;

                var bounds = this.GetWorldBounds();
                // Only the center is converted; the size keeps the extents measured along world
                // axes with the transform reset.
                bounds.center = this._transform.InverseTransformPoint(bounds.center);

                // set back to original values
                this._transform.localScale = scale;
                this._transform.rotation = rot;
                this._transform.localPosition = pos;

                return bounds;
            }
        }

        private Bounds GetWorldBounds()
        {
            var renderers = this.GetAllRenderers();
            if (renderers.Count > 0)
            {
                var bounds = renderers[0].bounds;

                for (var i = 1; i < renderers.Count; ++i)
                {
                    bounds.Encapsulate(renderers[i].bounds);
                }

                return bounds;
            }

            return default(Bounds);
        }

        private List<Renderer> GetAllRenderers()
        {
            var renderers = new List<Renderer>();

            // Passing true includes renderers on inactive children.
            var allRenderers = this._gameObject.GetComponentsInChildren<Renderer>(true);
            for (var i = 0; i < allRenderers.Length; ++i)
            {
                // Dont process any particle system renderers
                if (allRenderers[i] is ParticleSystemRenderer)
                {
                    continue;
                }

                renderers.Add(allRenderers[i]);
            }


            return renderers;
        }
    }
}
