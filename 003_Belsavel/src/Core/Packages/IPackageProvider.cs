/*
 * Exposes the available packages as an IList of IPackage.
 */
using System.Collections.Generic;

namespace Belsavel.Core.Packages
{
    public interface IPackageProvider
    {
        IList<IPackage> PackageList { get; }
    }
}
