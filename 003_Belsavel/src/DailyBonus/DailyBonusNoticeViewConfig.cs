/*
 * Data holder that pairs a daily bonus notice controller with its notice message.
 */
using Belsavel.DisplayNotice;

namespace Belsavel.DailyBonus
{
	public class DailyBonusNoticeViewConfig
	{
		public DailyBonusNoticeViewController controller;
		public DailyBonusNoticeMessage message;

		public DailyBonusNoticeViewConfig ()
		{

		}
	}
}
