/*
 * Passes for packages that do not require a forced download and fails for those that do.
 */
using Belsavel.Core;

namespace Belsavel.Core
{
    public class CriterionShouldAutoDownloadPackage<T> : ICriterion<T> where T : IPackage
    {
        public CriterionShouldAutoDownloadPackage()
        {
        }

        public bool IsCriterionMet(T package)
        {
            return !package.RequiresForceDownload;
        }
    }
}
