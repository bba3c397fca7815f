/*
 * Joins the public game context controller with message observation and cache holding, and adds
 * change event version updates.
 */
namespace Belsavel.Core.GameContext {

    public interface IGameContextControllerInternal : IPropertyObservable<GameContextMessage>, IGameContextCacheHolder, global::Belsavel.Core.IGameContextController {
        /// <summary>
        /// Offline cache saving is on unless a caller passes false.
        /// </summary>
        void UpdateChangeEventVersion(uint newChangeEventVersion, bool saveToOfflineCache = true);
    }
}
