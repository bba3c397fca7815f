/*
 * Keeps a sprite at a fixed target size (_size) whatever sprite the SpriteRenderer shows, by
 * rescaling the transform. While enabled it registers RecomputeScaleIfNecessary for per-frame
 * updates, which does work only when the sprite reference changes. The first time, it takes the
 * transform's current scale as the base and measures the sprite's bounds at that scale. It then
 * derives and applies a new scale and keeps it as the base for the next sprite.
 */
using UnityEngine;

namespace Belsavel.Core
{
    [RequireComponent(typeof(SpriteRenderer))]
    public class ScaledSpriteRenderer : MonoBehaviour
    {
        [SerializeField]
        [ReadOnly]
        private SpriteRenderer _spriteRenderer;

        [ReadOnly]
        [SerializeField]
        private Vector3 _size;

        [SerializeField]
        private bool _preserveAspect;

        private Sprite _cachedSprite;
        private Vector3? _originalScale;

        public ScaledSpriteRenderer()
        {
        }

        public void SetScaleFromCurrentRenderer()
        {
            // Takes the renderer's bounds, which are in world space, as the target size, so the
            // current on-screen size becomes the size every later sprite is fitted to.
            _size = _spriteRenderer.bounds.size;
        }

        private void Reset()
        {
            if (_spriteRenderer == null)
            {
                // Reset runs when the component is added or reset in the editor, so both fields
                // are filled without manual setup; an already assigned renderer is left as is.
                _spriteRenderer = this.GetRequiredComponent<SpriteRenderer>();
                SetScaleFromCurrentRenderer();
            }
        }

        private void OnEnable()
        {
            UnityLifecycleHelper.RegisterForUpdate(RecomputeScaleIfNecessary);
        }

        private void OnDrawGizmos()
        {
            Gizmos.DrawWireCube(transform.position, _size);
        }

        private void OnDisable()
        {
            UnityLifecycleHelper.UnregisterForUpdate(RecomputeScaleIfNecessary);
        }

        private void RecomputeScaleIfNecessary()
        {
            // A null sprite is skipped without touching the cache, so if the same sprite comes
            // back afterwards it matches the cache and is not rescaled again.
            if (_spriteRenderer.sprite == null)
                return;

            if (_cachedSprite == _spriteRenderer.sprite)
                return;

            _cachedSprite = _spriteRenderer.sprite;

            if (_originalScale == null)
                _originalScale = transform.localScale;

            var meshSize = _spriteRenderer.bounds.size;
            var meshInverseScale = Vector3Utils.InverseScale(meshSize, _originalScale.Value);

            var newScale = Vector3Utils.InverseScale(_size, meshInverseScale);

            if (_preserveAspect)
                newScale.x = newScale.y = Mathf.Min(newScale.x, newScale.y);

            // The stored base is the scale applied, at which the next sprite's bounds are measured.
            _originalScale = newScale;

            transform.localScale = newScale;
        }
    }
}
