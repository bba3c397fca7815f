namespace Belsavel.DailyBonus
{
	/// <summary>
    /// Null daily bonus handler - only changes the way the naming works.
	/// </summary>
	public class NullDailyBonusHandler : IDailyBonusHandler
	{
        #region IDailyBonusHandler
        public void OnDailyBonusNoticeSet(DisplayNotice.DailyBonusNoticeMessage notice)
		{
		}

        /// <summary>
        /// Collecting only closes the dialog; this handler grants nothing.
        /// </summary>
        public void OnDailyBonusCollected(DailyBonusNoticeViewController controller)
		{
			controller.DismissDialog();
		}

        public string DayNumberString(int dayNumber)
        {
            // There is no space between the label and the number: day 3 gives "Day3". Under en-US,
            // 1000 gives "Day1,000".
            return "Day" + dayNumber.ToString("n0");
        }
		#endregion
	}
}
