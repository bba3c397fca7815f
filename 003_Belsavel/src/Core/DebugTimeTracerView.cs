/*
 * While enabled, the panel shows each message from S8Debug.timeTraces on its own line; the
 * messages are added to the existing text. On disable it empties the text, so reopening the panel
 * does not show the traces twice.
 */
using UnityEngine;
using UnityEngine.UI;

namespace Belsavel.Core
{
    public class DebugTimeTracerView : MonoBehaviour
    {
        [Header("Outlets")]
        [SerializeField] Text _traceText;

        void OnEnable()
        {
            foreach (var traceInfo in S8Debug.timeTraces)
            {
                _traceText.text += traceInfo.traceMessage + "\n";
            }
        }

        void OnDisable()
        {
            _traceText.text = string.Empty;
        }
    }
}
