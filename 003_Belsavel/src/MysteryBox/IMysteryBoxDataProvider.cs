/*
 * Holds mystery box data, reports whether it has any, and raises an update event.
 */
using System;

namespace Belsavel.MysteryBox
{
    public interface IMysteryBoxDataProvider
    {
        event Action<IMysteryBoxDataProvider> MysteryBoxDataUpdated;

        IMysteryBoxData MysteryBoxData { get; }
        bool HasData();
    }
}
