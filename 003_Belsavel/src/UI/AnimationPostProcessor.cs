/*
 * Copies a serialized alpha onto a CanvasGroup and deactivates that group's object when the alpha
 * is zero or less. It reapplies this on Awake, OnEnable and animation mode changes, and because
 * the class runs in edit mode, it does so in the editor as well.
 */
using Belsavel.Core.Prefabs;
using UnityEngine;
using UnityEngine.Serialization;
using UnityEngine.EventSystems;

namespace Belsavel.UI
{
    [ExecuteInEditMode]
    public class AnimationPostProcessor : MonoBehaviour, IEventSystemHandler, IPrefabEditorAnimationModeChangedHandler
    {
        [SerializeField]
        float _alpha = default(float);

        [SerializeField]
        CanvasGroup _target;

        void Awake()
        {
            OnDidApplyAnimationProperties();
        }

        void OnEnable()
        {
            OnDidApplyAnimationProperties();
        }

        public void OnAnimationModeChanged()
        {
            OnDidApplyAnimationProperties();
        }

        void OnDidApplyAnimationProperties()
        {
            if (_target != null)
            {
                _target.alpha = _alpha;
                _target.gameObject.SetActive(_alpha > 0);
            }
        }
    }
}
