/*
 * Detects the null load request by exact runtime type; subclasses don't count.
 */
namespace Belsavel.Core
{
    public static class IPrefabLoadRequestExtensions
    {
        public static bool IsNull(this IPrefabLoadRequest loadRequest)
        {
            return loadRequest.GetType() == typeof(NullPrefabLoadRequest);
        }
    }
}
