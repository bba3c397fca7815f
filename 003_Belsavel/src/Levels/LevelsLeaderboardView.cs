using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

namespace Belsavel.Levels
{
	/// <summary>
	/// Shows a level's leaderboard: one text line per row ("rank. name score"), or the connect
	/// prompt with its reward when Facebook is not connected.
	/// </summary>
	public class LevelsLeaderboardView : MonoBehaviour
	{
		[SerializeField]
		private Text _rowsLabel;

		[SerializeField]
		private GameObject _connectPrompt;

		[SerializeField]
		private Text _rewardLabel;

		public LevelsLeaderboardController Controller { get; private set; }

		public List<string> Rows { get; private set; } = new List<string>();

		public void Configure(LevelsLeaderboardController controller)
		{
			Controller = controller;
			Refresh();
		}

		public void Refresh()
		{
			Rows.Clear();
			if (Controller == null)
			{
				return;
			}
			foreach (var entry in Controller.Entries)
			{
				Rows.Add(string.Format("{0}. {1} {2}", entry.rank, entry.isMe ? "Me" : entry.name, entry.score));
			}
			if (_rowsLabel != null)
			{
				_rowsLabel.text = string.Join("\n", Rows.ToArray());
			}
			bool showConnect = !Controller.IsConnected;
			if (_connectPrompt != null)
			{
				_connectPrompt.SetActive(showConnect);
			}
			if (_rewardLabel != null)
			{
				_rewardLabel.gameObject.SetActive(showConnect && Controller.showFBRewardView);
				_rewardLabel.text = Controller.fbReward.ToString();
			}
		}
	}
}
