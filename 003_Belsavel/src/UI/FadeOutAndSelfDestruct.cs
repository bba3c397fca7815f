using UnityEngine;
using Belsavel.Core;

namespace Belsavel.UI
{
    /// <summary>
    /// Added to a screen that is finished with (splash, loading cover): fades its CanvasGroup out,
    /// then destroys the object.
    /// </summary>
    public class FadeOutAndSelfDestruct : MonoBehaviour
    {
        [SerializeField]
        private float _duration = 0.5f;

        private CanvasGroup _canvasGroup;
        private float _elapsed;

        private void Start()
        {
            _canvasGroup = gameObject.GetOrAddComponent<CanvasGroup>();
            _canvasGroup.blocksRaycasts = false;
        }

        private void Update()
        {
            _elapsed += Time.deltaTime;
            float remaining = _duration > 0f ? 1f - _elapsed / _duration : 0f;
            _canvasGroup.alpha = Mathf.Clamp01(remaining);
            if (remaining <= 0f)
            {
                Destroy(gameObject);
            }
        }
    }
}
