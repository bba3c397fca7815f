/*
 * Queued craft progress: None, the default value, then Fertilized and Complete.
 */
using Belsavel.Core.ChangeEvents.UserData;

namespace Belsavel.CraftQueue
{
    public enum UserCraftStateProgress
    {
        None,
        Fertilized,
        Complete,
    }
}
