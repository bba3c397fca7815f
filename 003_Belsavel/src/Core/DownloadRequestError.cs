/*
 * A download request that is already failed: it holds only an error message and reports finished,
 * full progress and no asset.
 */
namespace Belsavel.Core
{
    public class DownloadRequestError<T> : DownloadRequest<T> where T : class
    {
        private string _errorMessage;

        /// <summary>
        /// No request is passed to the base, since nothing is ever downloaded.
        /// </summary>
        public DownloadRequestError(string errorMessage)
            : base(null)
        {
            _errorMessage = errorMessage;
        }

        public override string Error
        {
            get { return _errorMessage; }
        }

        public override T DownloadAsset
        {
            get { return null; }
        }

        public override bool IsFinished
        {
            get {  return true; }
        }

        public override float Progress
        {
            get { return 1f; }
        }


        /// <summary>
        /// Returning false ends any enumerator-driven wait on the first step.
        /// </summary>
        public override bool MoveNext()
        {
            return false;
        }
    }
}
