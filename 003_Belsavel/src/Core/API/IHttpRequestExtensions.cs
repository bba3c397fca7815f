namespace Belsavel.Core.API
{
    public static class IHttpRequestExtensions
    {
        /// <summary>
        /// True when the finished request brought back a non-empty body.
        /// </summary>
        public static bool HasData(this IHttpRequest httpRequest)
        {
            var bytes = httpRequest.Bytes;
            return bytes != null && bytes.Length > 0;
        }
    }
}
