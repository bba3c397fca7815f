/*
 * Static holder for the process-wide IHttpRequestFactory: tests swap in a double with SetFactory,
 * and GetFactory lazily falls back to a new HttpRequestFactory.
 */
namespace Belsavel.Core.API
{
    public class HttpRequestFactoryLocator
    {
        public HttpRequestFactoryLocator ()
        {
        }

        private static IHttpRequestFactory _factory = null;

        public static void SetFactory(IHttpRequestFactory factory)
        {
            _factory = factory;
        }

        public static IHttpRequestFactory GetFactory()
        {
            // Passing null to SetFactory is not an error: the next GetFactory call replaces it
            // with a fresh default factory.
            if (_factory == null)
            {
                _factory = new HttpRequestFactory();
            }
            
            return _factory;
        }
    }
}
