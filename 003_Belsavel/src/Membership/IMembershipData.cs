/*
 * Membership package catalogue: look up a package by product id or membership id, or list all;
 * disposable.
 */
using System;
using System.Collections.Generic;

namespace Belsavel.Membership {
    public interface IMembershipData : IDisposable {
        IMembershipPackage MembershipPackageForProductId(string productId);
        IMembershipPackage MembershipPackageForMembershipId(int membershipId);
        List<IMembershipPackage> AllMembershipPackages();
    }
}
