using Belsavel.Core;
using UnityEngine;

namespace Belsavel.UI
{
  public class WorldSpaceFontController : MonoBehaviour
  {
    TMPro.TextMeshPro _TMPText;

    ///
    /// The text to be displayed
    ///
    /// Value can't be null.
    /// If null, text will be reset to empty string.
    public string text
    {
      get { return TMPText.text; }
      set
      {
        if (value == null)
        {
          value = string.Empty;
        }

        TMPText.text = value;
      }
    }

    /// Font text color
    public Color color
    {
      get { return TMPText.color; }
      set { TMPText.color = value; }
    }

    private TMPro.TextMeshPro TMPText
    {
      get
      {
        // Looked up lazily so that text and color work even when they are used before Awake.
        return _TMPText ?? (_TMPText = this.GetRequiredComponent<TMPro.TextMeshPro>());
      }
    }

    private void Awake()
    {
      LinkComponents();
    }

    private void LinkComponents()
    {
      // Skipped if the lazy getter already filled the field.
      if (_TMPText == null)
      {
        _TMPText = GetComponent<TMPro.TextMeshPro>();
      }
    }
  }
}
