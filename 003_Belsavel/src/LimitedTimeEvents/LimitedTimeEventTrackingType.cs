/*
 * Tracking kinds for dialog shows and taps, numbered 0 to 5; being explicit integers, they keep
 * their values if members are reordered.
 */
namespace Belsavel.LimitedTimeEvents {
    public enum LimitedTimeEventTrackingType {
        EventTrackingTypeHudIconTapped                  = 0,
        EventTrackingTypePlayNowTapped                  = 1,
        EventTrackingTypeMainDialogShown                = 2,
        EventTrackingTypeIntroDialogShown               = 3,
        EventTrackingTypeCompleteDialogShown            = 4,
        EventTrackingTypeOfflineCompleteDialogShown     = 5
    }
}
