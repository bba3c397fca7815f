/*
 * Renders one day of the daily bonus calendar. DailyBonusDayCellViewController passes itself in
 * through DailyBonusDayCellViewConfig. Configure compares the cell's day with the current day and
 * activates exactly one of three containers: previous, current or next. It then sets the day label
 * from the daily bonus handler and, except for past days, the bonus amount.
 */
using UnityEngine;
using Belsavel.Core;
using Belsavel.UI;

namespace Belsavel.DailyBonus
{
	public class DailyBonusDayCellViewConfig
	{
		public DailyBonusDayCellViewController controller;

		public DailyBonusDayCellViewConfig()
		{

		}
	}


	/// <summary>
	/// The containers and labels are serialized fields assigned through Unity.
	/// </summary>
	public class DailyBonusDayCellView : MonoBehaviour, IConfigurable<DailyBonusDayCellViewConfig>
	{
		[SerializeField] private GameObject _previousDayContainer;
		[SerializeField] private FontController _previousDayLabel;

		[SerializeField] private GameObject _currentDayContainer;
		[SerializeField] private FontController _currentDayLabel;
		[SerializeField] private FontController _currentDayAmount;

		[SerializeField] private GameObject _nextDayContainer;
		[SerializeField] private FontController _nextDayLabel;
		[SerializeField] private FontController _nextDayAmount;

		private DailyBonusDayCellViewController _controller;

		public DailyBonusDayCellView ()
		{

		}

		/// <summary>
		/// For example, with the current day 3, day 2 shows as previous, day 3 as current, and day
		/// 5 as next.
		/// </summary>
		public void Configure(DailyBonusDayCellViewConfig config)
		{
			_controller = config.controller;
			int dayNumber = _controller.dayNumber;
			int currentDayNumber = _controller.currentDayNumber;
			if (currentDayNumber == dayNumber)
			{
				SetUpCurrent(dayNumber);
			}
			else if(currentDayNumber > dayNumber)
			{
				SetUpPrevious(dayNumber);
			}
			else
			{
				SetUpNext(dayNumber);
			}
		}

		/// <summary>
		/// Past days show only the day label, with no amount.
		/// </summary>
		private void SetUpPrevious(int dayNumber)
		{
			_previousDayContainer.SetActive(true);
			_previousDayLabel.text = DailyBonusHandlerFactory.GetHandler().DayNumberString(dayNumber);
			_currentDayContainer.SetActive(false);
			_nextDayContainer.SetActive(false);
		}

		private void SetUpCurrent(int dayNumber)
		{
			_currentDayContainer.SetActive(true);
			_currentDayLabel.text = DailyBonusHandlerFactory.GetHandler().DayNumberString(dayNumber);
			SetDailyBonusOnController(_currentDayAmount, _controller.bonusAmount);
			_previousDayContainer.SetActive(false);
			_nextDayContainer.SetActive(false);
		}

		private void SetUpNext(int dayNumber)
		{
			_nextDayContainer.SetActive(true);
			_nextDayLabel.text = DailyBonusHandlerFactory.GetHandler().DayNumberString(dayNumber);
			SetDailyBonusOnController(_nextDayAmount, _controller.bonusAmount);
			_previousDayContainer.SetActive(false);
			_currentDayContainer.SetActive(false);
		}

		/// <summary>
		/// A null label is skipped, and an amount of 0 or less shows as empty text.
		/// </summary>
		private void SetDailyBonusOnController(FontController controller, int bonusAmount)
		{
			if (controller != null)
			{
				controller.text = bonusAmount > 0 ? bonusAmount.ToString() : string.Empty;
			}
		}
	}
}
