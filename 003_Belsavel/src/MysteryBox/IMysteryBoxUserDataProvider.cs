/*
 * Holds the user's mystery box data, reports whether it has any, and raises an update event.
 */
using System;

namespace Belsavel.MysteryBox
{
    public interface IMysteryBoxUserDataProvider
    {
        event Action<IMysteryBoxUserDataProvider> MysteryBoxUserDataUpdated;

        IMysteryBoxUserData MysteryBoxUserData { get; }
        bool HasData();
    }
}
