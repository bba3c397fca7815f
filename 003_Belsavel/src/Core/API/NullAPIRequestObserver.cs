/*
 * No-op IAPIRequestObserver whose success and error callbacks do nothing, for requests with no one
 * to notify.
 */
namespace Belsavel.Core.API
{
    public class NullAPIRequestObserver : IAPIRequestObserver
    {
        /// <summary>
        /// Created lazily by Instance on first access, not at class load.
        /// </summary>
        private static NullAPIRequestObserver _instance;

        /// <summary>
        /// The constructor is public, so separate instances can exist alongside the shared one.
        /// </summary>
        public NullAPIRequestObserver ()
        {
        }

        public static NullAPIRequestObserver Instance {
            get {
                if (_instance == null) {
                    _instance = new NullAPIRequestObserver ();
                }
                return _instance;
            }
        }

        #region IAPIRequestObserver implementation

        public void OnAPIRequestSuccess (IAPIRequest request, ResponseMessage response)
        {
        }

        public void OnAPIRequestError (IAPIRequest request, ResponseMessage response)
        {
        }

        #endregion

    }
}
