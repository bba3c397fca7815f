/*
 * Placeholder config that reports a request timeout of 0.
 */
namespace Belsavel.Core.API
{
    public class NullAPIConfig : IAPIConfig
    {
        public NullAPIConfig()
        {
        }

        public int RequestTimeout { get { return 0; } }
    }
}
