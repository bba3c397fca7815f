/*
 * Declares the controller that queues change events and flushes them, set up by Init with the
 * IStormAPI, game-context controller and settings it works with. Callers queue events with
 * AddChangeEvent and send them with one of the FlushChangeEvents overloads; pre- and post-commit
 * hooks can be registered, and a post-commit hook is handed the event version after a submit. The
 * Internal variant adds a way to piggyback queued events onto an outgoing IAPIRequest.
 */
using System;
using Belsavel.Core.API;
using Belsavel.Core.Protobuf.ChangeEvents;
using Belsavel.Core.Protobuf;
using Belsavel.Core.GameContext;

namespace Belsavel.Core.ChangeEvents
{
    public interface IChangeEventController : IDisposable
    {
        /// <summary>
        /// Gets mutable change event version that should be decremented.
        /// </summary>
        uint NextChangeEventVersion { get; }

        /// <summary>
        /// Gets the description about the ChangeEvent queue.
        /// </summary>
        string ChangeEventQueueDescription { get; }

        bool CantSendOnTimer { get; set; }
        
        void Init(IStormAPI stormAPI, IGameContextControllerInternal gameContextController, ChangeEventControllerSettings settings);
        void AddChangeEvent(IChangeEvent changeEvent);
        /// <summary>
        /// updateTimeSkew defaults to true, so a bare FlushChangeEvents() call asks for the time
        /// skew update.
        /// </summary>
        void FlushChangeEvents(bool updateTimeSkew = true);
        void FlushChangeEvents(bool synchronousFlush, bool updateTimeSkew);
        void AddPreCommitHook(IChangeEventPreCommitHook hook);
        void AddPostCommitHook(IChangeEventPostCommitHook hook);
        void ClearChangeEventCache();
        void ResetChangeEventController();

        // Debug
        void DebugForceSyncError();
        void DebugSubmitChangeEvents();
        void DebugForceSDVUpdate();
    }

    public interface IChangeEventControllerInternal : IChangeEventController
    {
        void PiggybackChangeEventsOntoRequestMessage(IAPIRequest requestMessage);
    }

    public interface IChangeEventPostCommitHook
    {
        void HandleActionsAfterSubmit(uint eventVersion);
    }
}
