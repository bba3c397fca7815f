/*
 * Groups the two parts of loading a view, a prefab load and a delayed view management callback, so
 * they are cancelled and polled as one.
 */
using Belsavel.Core;

namespace Belsavel.UI
{
    public class ViewLoadRequest
    {
        public ViewLoadRequest()
        {
            // Starts with the shared null-object request so Cancel and IsLoading can call it
            // without a null check.
            PrefabLoadRequest = NullPrefabLoadRequest.Instance;
        }

        public IPrefabLoadRequest PrefabLoadRequest { get; set; }

        public DelayCallbackRequest ViewManagementRequest { get; set; }

        public void Cancel()
        {
            PrefabLoadRequest.Cancel();
            if (ViewManagementRequest != null)
            {
                ViewManagementRequest.Cancel();
                ViewManagementRequest = null;
            }
        }

        public bool IsLoading()
        {
            // Counts as loading while either the prefab load or the management callback is still
            // pending.
            return PrefabLoadRequest.IsLoading() || (ViewManagementRequest != null && ViewManagementRequest.IsLoading());
        }
    }
}
