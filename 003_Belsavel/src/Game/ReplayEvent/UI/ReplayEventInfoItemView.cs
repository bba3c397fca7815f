/*
 * One FAQ row: Configure copies the question and answer strings into the two text fields;
 * ReplayEventInfoViewController.SetupRow builds the config from the event data.
 */
using UnityEngine;
using UnityEngine.UI;
using Belsavel.UI;
using Belsavel.Core;

namespace Belsavel.Game.ReplayEvent.UI
{
	public class ReplayEventInfoItemView : MonoBehaviour, IConfigurable<ReplayEventInfoRowConfig>
	{
		[SerializeField]
		private FontController _questionText;
		[SerializeField]
		private FontController _answerText;

		public void Configure(ReplayEventInfoRowConfig config)
		{
			_questionText.text = config.question;
			_answerText.text = config.answer;
		}
	}
}
