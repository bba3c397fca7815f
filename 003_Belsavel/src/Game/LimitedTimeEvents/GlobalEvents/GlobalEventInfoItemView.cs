/*
 * Shows one FAQ row by copying the question and answer strings from its config into two text
 * fields.
 */
namespace Belsavel.Game.LimitedTimeEvents.GlobalEvents
{
    using Belsavel.UI;
    using Belsavel.Core;
    using UnityEngine;

    public class GlobalEventInfoItemView : MonoBehaviour, IConfigurable<GlobalEventInfoRowConfig>
    {
        [SerializeField] private FontController _questionText;
        [SerializeField] private FontController _answerText;

        public void Configure(GlobalEventInfoRowConfig config)
        {
            _questionText.text = config.question;
            _answerText.text = config.answer;
        }
    }
}
