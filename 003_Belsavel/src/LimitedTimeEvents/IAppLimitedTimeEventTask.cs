/*
 * Event task that also names the world id and world prefab it uses.
 */
namespace Belsavel.LimitedTimeEvents {
    public interface IAppLimitedTimeEventTask : ILimitedTimeEventTask {
        int WorldId { get; }
        string WorldPrefabName { get; }        
    }
}
