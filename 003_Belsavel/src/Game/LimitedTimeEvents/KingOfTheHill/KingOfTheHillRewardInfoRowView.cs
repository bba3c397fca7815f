/*
 * Draws one prize row. Reward icons and quantities are filled through the shared reward view
 * helper, and the rank label is shown with a badge image picked by the row's Index.
 */
using Belsavel.Core;
using Belsavel.Game.Rewards;
using Belsavel.UI;
using System;
using UnityEngine;
using UnityEngine.UI;

namespace Belsavel.Game.LimitedTimeEvents.KingOfTheHill
{
	public class KingOfTheHillRewardInfoRowView : MonoBehaviour, IConfigurable<KingOfTheHillRewardInfoRowConfig>, ICollectionViewElement
	{
		public int Index { get; set; }

		[SerializeField]
		private Image[] _badgeImages;

		[SerializeField]
		private FontController _badgeNumber;

		[SerializeField]
		private GameObject[] _itemViews;

		[SerializeField]
		private Image[] _itemImages;

		[SerializeField]
		private FontController[] _itemLabels;

		public void Configure (KingOfTheHillRewardInfoRowConfig rewardConfig)
		{
			// The helper gets no plus-sign objects for rows.
			GameObject[] plusGameObjects = new GameObject[] {};
			AppItemRewardViewUtil.SetupRewardViews (rewardConfig.rewards, _itemViews, plusGameObjects, _itemImages, _itemLabels);
			SetupBadge (rewardConfig.rank);
		}

		public void Reset ()
		{
			for (int index = 0; index < _badgeImages.Length; index++)
				_badgeImages [index].gameObject.SetActive (false);
		}

		private void SetupBadge (string rankString)
		{
			_badgeNumber.text = rankString;
			// Rows past the badge count keep only the text. For example, with three badges, Index
			// 3 and later show no image.
			if (Index >= _badgeImages.Length)
				return;
			_badgeImages [this.Index].gameObject.SetActive (true);
		}
	}
}
