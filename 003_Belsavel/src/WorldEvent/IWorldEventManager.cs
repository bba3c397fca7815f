/*
 * Declares a model exposing a BaseWorldEvent, and a disposable manager with a settable active
 * model, an id check and a buy call that takes a threshold flag.
 */
using System;

namespace Belsavel.WorldEvent
{
    public interface IWorldEventModel
    {
        BaseWorldEvent BaseWorldEvent { get; }
    }

    public interface IWorldEventManager : IDisposable
    {
        IWorldEventModel ActiveWorldEvent { get; set; }
        bool IsWorldEventActive(Int32 worldEventId);
        bool BuyWorldEventResource(bool isBuyThreshold);
    }
}
