using UnityEngine;
using UnityEngine.UI;

namespace Belsavel.UI
{
    /// <summary>
    /// Front for the label on this object, a UI Text or a TextMeshPro text, so views set text and
    /// colour the same way whichever the prefab uses. Without either, the values are kept here.
    /// </summary>
    [DisallowMultipleComponent]
    public class FontController : MonoBehaviour
    {
        private Text _uiText;
        private TMPro.TMP_Text _tmpText;
        private bool _linked;
        private string _text = string.Empty;
        private Color _color = Color.white;

        /// <summary>
        /// Null is shown as an empty string.
        /// </summary>
        public string text
        {
            get
            {
                Link();
                if (_tmpText != null)
                {
                    return _tmpText.text;
                }
                if (_uiText != null)
                {
                    return _uiText.text;
                }
                return _text;
            }
            set
            {
                Link();
                _text = value ?? string.Empty;
                if (_tmpText != null)
                {
                    _tmpText.text = _text;
                }
                if (_uiText != null)
                {
                    _uiText.text = _text;
                }
            }
        }

        public Color color
        {
            get
            {
                Link();
                if (_tmpText != null)
                {
                    return _tmpText.color;
                }
                if (_uiText != null)
                {
                    return _uiText.color;
                }
                return _color;
            }
            set
            {
                Link();
                _color = value;
                if (_tmpText != null)
                {
                    _tmpText.color = value;
                }
                if (_uiText != null)
                {
                    _uiText.color = value;
                }
            }
        }

        /// <summary>
        /// Leaves the current text in place when given null.
        /// </summary>
        public void SetTextIfStringNotNull(string value)
        {
            if (value != null)
            {
                text = value;
            }
        }

        private void Awake()
        {
            Link();
        }

        private void Link()
        {
            if (_linked && (_tmpText != null || _uiText != null))
            {
                return;
            }
            _linked = true;
            _tmpText = GetComponent<TMPro.TMP_Text>();
            if (_tmpText == null)
            {
                _uiText = GetComponent<Text>();
            }
        }
    }
}
