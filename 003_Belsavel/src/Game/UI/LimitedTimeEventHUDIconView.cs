/*
 * Shows a limited time event's goal-type icon from a data source, which is set in Configure along
 * with the first refresh.
 */
using Belsavel.Core;
using Belsavel.UI;
using UnityEngine;
using UnityEngine.UI;

namespace Belsavel.Game.UI
{
	public class LimitedTimeEventHUDIconView : MonoBehaviour, IConfigurable<LimitedTimeEventHUDIconViewConfig>
	{
		private ILimitedTimeEventHUDIconViewDataSource _dataSource;

		[SerializeField]
		private Image _goalTypeImage;

		public void Configure (LimitedTimeEventHUDIconViewConfig config)
		{
			this._dataSource = config.DataSource;
			Refresh ();
		}

		public void Refresh ()
		{
			string goalTypeImage = _dataSource.GoalTypeImage;
			// The sprite loads only when a name is given and it differs from the current sprite's
			// name, so the same image is not reloaded.
			if (!string.IsNullOrEmpty (goalTypeImage) && !goalTypeImage.Equals (_goalTypeImage.sprite.name))
				_goalTypeImage.AsyncLoadSprite (goalTypeImage);
		}
	}
}
