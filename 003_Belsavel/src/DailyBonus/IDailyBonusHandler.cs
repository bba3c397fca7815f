/*
 * Reacts to the daily bonus notice being set and to the bonus being collected, and formats a day
 * number as a display string.
 */
using System;
using Belsavel.DisplayNotice;

namespace Belsavel.DailyBonus
{
    public interface IDailyBonusHandler
    {
        void OnDailyBonusNoticeSet(DailyBonusNoticeMessage notice);
        void OnDailyBonusCollected(DailyBonusNoticeViewController controller);
        String DayNumberString(int dayNumber);
    }
}
