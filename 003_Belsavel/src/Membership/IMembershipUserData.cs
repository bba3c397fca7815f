/*
 * Per-user membership state for a package, with a settable update event; disposable.
 */
using System;

using Belsavel.Core;

namespace Belsavel.Membership {
    public interface IMembershipUserData : IDisposable {
        S8Event OnUserMembershipUpdated { get; set; }

        IUserMembership GetUserMembership(IMembershipPackage membership);
    }
}
