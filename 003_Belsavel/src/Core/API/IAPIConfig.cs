namespace Belsavel.Core.API
{
    public interface IAPIConfig
    {
        /// <summary>
        /// Request timeout used by API requests.
        /// </summary>
        int RequestTimeout
        {
            get; // Due to Unity support (maybe Mono itself) for WWW class, this *must* be a property and cannot currently use constructor injection
        }
    }
}
