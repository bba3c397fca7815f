/*
 * Flags recording which event dialogs were seen; values combine, e.g. Intro plus Expired is 1 | 8
 * = 9.
 */
using System;

namespace Belsavel.LimitedTimeEvents
{
    [Flags]
    public enum LimitedTimeEventDialogSeenState
    {
        DialogSeenStateNone             = 0,
        DialogSeenStateIntro            = 1 << 0,
        DialogSeenStateComplete         = 1 << 1,
        DialogSeenStateAlmostExpired    = 1 << 2,
        DialogSeenStateExpired          = 1 << 3
    }
}
