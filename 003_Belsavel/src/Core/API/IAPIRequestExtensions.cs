/*
 * Extension helpers that read and write the blocking flag on an API request through its
 * RequestMessage.
 */
namespace Belsavel.Core.API
{
    public static class IAPIRequestExtensions
    {
        public static bool IsBlockingCall(this IAPIRequest apiRequest)
        {
            return (apiRequest.RequestMessage.IsBlockingCall);
        }

        public static void SetIsBlockingCall(this IAPIRequest apiRequest, bool isBlockingCall)
        {
            // Sets ct to "b" for a blocking call and clears it to null otherwise.
            apiRequest.RequestMessage.ct = isBlockingCall ? "b" : null;
        }
    }
}
