/*
 * Keeps the user's memberships from game context data in a map keyed by membership id and raises
 * OnUserMembershipUpdated after each rebuild. Lookups for an absent membership return a shared
 * NullUserMembership.
 */
using System.Collections.Generic;
using S8Debug = Belsavel.Core.S8Debug;
using Belsavel.Core;
using Belsavel.Core.Protobuf;

namespace Belsavel.Membership
{
    public class UserMembershipInfo : GameContextModel<UserMembershipListMessage>, IMembershipUserData
    {
        public const string kUserMembershipInfoPropertyName = "UserMembershipList";

        private Dictionary<int, IUserMembership> _userMembershipMap = new Dictionary<int, IUserMembership>();
        private S8Event _onUserMembershipUpdated = new S8Event();

        public S8Event OnUserMembershipUpdated
        {
            get { return _onUserMembershipUpdated; }
            // Assigning a new event object means handlers subscribed to the old one are no longer
            // invoked.
            set { _onUserMembershipUpdated = value; }
        }

        public IUserMembership GetUserMembership(IMembershipPackage membership)
        {
            return _userMembershipMap.GetValueOrDefault(membership.MembershipId, _nullUserMembership);
        }

        private static IUserMembership _nullUserMembership = new NullUserMembership();

        protected override void HandleDataUpdated(UserMembershipListMessage data)
        {
            // Null data keeps the previous memberships and raises no event.
            if ((data == null) || (data.values == null))
            {
                return;
            }
            _userMembershipMap.Clear();

            for (int i = 0; i < data.values.Length; ++i)
            {
                UserMembershipMessage msg = data.values[i];
                if (msg == null)
                {
                    continue;
                }

                UserMembership userMembership = new UserMembership(msg);
                // Dictionary.Add throws on a repeated membership id, which stops the rebuild
                // before the event fires.
                _userMembershipMap.Add(userMembership.MembershipId, userMembership);
            }

            // The event fires only after the map has been fully rebuilt, so handlers see the new
            // data.
            OnUserMembershipUpdated.Invoke();
        }
    }
}
