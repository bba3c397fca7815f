/*
 * Returns the manager registered with SetManager. If none has been set, it lazily creates one
 * LegacyAppRequestManager, caches it and returns it. Passing null to SetManager brings back that
 * default.
 */
namespace Belsavel.Social
{
    public class AppRequestManagerFactory
    {
        private static IAppRequestManager _defaultAppRequestManager = null;
        private static IAppRequestManager _appRequestManager = null;
        
        public static void SetManager(IAppRequestManager appRequestManager)
        {
            _appRequestManager = appRequestManager;
        }

        public static IAppRequestManager GetManager()
        {
            if (_appRequestManager == null)
            {
                return GetDefaultManager();
            }

            return _appRequestManager;
        }
        
        private static IAppRequestManager GetDefaultManager()
        {
            if (_defaultAppRequestManager == null)
            {
                // Created once and then reused on every later call while no other manager is set.
                _defaultAppRequestManager = new LegacyAppRequestManager();
            }

            return _defaultAppRequestManager;
        }
    }
}
