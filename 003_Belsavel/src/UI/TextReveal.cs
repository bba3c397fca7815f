/*
 * Limits how many characters a TextMeshPro text shows to a percentage of its character count. With
 * auto-update on, the limit is recomputed every frame while enabled; otherwise other code sets
 * RevealPercentage and then calls RefreshVisibleCharacters.
 */
using UnityEngine;
using System;
using TMPro;
using Belsavel.Core;

namespace Belsavel.UI 
{
  public class TextReveal : MonoBehaviour
  {
    [Header("Outlets")]
    [SerializeField] TextMeshProUGUI _textMeshPro;

    [Header ("Properties")]
    [SerializeField] float _revealPercentage;

    /// <summary>
    /// Read in both OnEnable and OnDisable, so change it only while the component is disabled.
    /// </summary>
    public bool ShouldAutoUpdate = true;

    ///
    /// PROPERTIES
    ///

    public float RevealPercentage
    {
      get { return _revealPercentage; }
      set { _revealPercentage = value; }
    }
    
    private void OnEnable ()
    {
      RefreshVisibleCharacters ();

      if (ShouldAutoUpdate)
      {
        UnityLifecycleHelper.RegisterForUpdate (RefreshVisibleCharacters);
      }
    }

    private void OnDisable ()
    {
      if (ShouldAutoUpdate)
      {
        UnityLifecycleHelper.UnregisterForUpdate (RefreshVisibleCharacters);
      }
    }

    public void RefreshVisibleCharacters()
    {
      if (_textMeshPro == null)
      {
        return;
      }

      // Ceiling - If we are not visible and blocking, we should round up so our object has a chance to render
      int maxVisibleCharacters = (int)Math.Ceiling (_textMeshPro.textInfo.characterCount * (_revealPercentage / 100));

      // Example: 7 characters at 50 give 3.5, which the ceiling above raises to 4; the percentage
      // runs from 0 to 100.
      _textMeshPro.maxVisibleCharacters = maxVisibleCharacters;
    }
  }  
}
