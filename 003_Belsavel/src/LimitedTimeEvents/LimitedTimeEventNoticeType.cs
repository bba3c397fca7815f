/*
 * Notice dialog kinds passed to AddNoticeDialogForEvent; values run 0 to 6 and are plain ordinals,
 * not flags, so one kind is picked per notice.
 */
namespace Belsavel.LimitedTimeEvents {
    public enum LimitedTimeEventNoticeType {
        EventNoticeTypeIntro                    = 0,
        EventNoticeTypeMainDialog               = 1,
        EventNoticeTypeCompleted                = 2,
        EventNoticeTypeExpired                  = 3,
        EventNoticeTypeCurrentTaskCompleted     = 4,
        EventNoticeTypeAlmostExpired            = 5,
        EventNoticeTypeOfflineSuccess           = 6
    }
}
