/*
 * Unlimited lives prize view setup: controller, integer duration and a parameterless dismiss
 * callback.
 */
using System;

namespace Belsavel.Game.ReplayEvent.UI
{
    public struct ReplayEventPrizeUnlimitedLivesViewConfig
    {
        public ReplayEventPrizeUnlimitedLivesViewController controller;
        public int duration;
        public Action dismissCallback;
    }
}
