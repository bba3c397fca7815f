/*
 * Supplies the user's record for one membership: UserMembership reads start, end and
 * last-collected times from a UserMembershipMessage, and NullUserMembership returns the same
 * fallbacks as a null message. Those fallbacks are zero start and end times, with the last
 * collection set to the current time.
 */
using Belsavel.Core;

namespace Belsavel.Membership
{
	//
	//==============================================================================================================
	//
	public class NullUserMembership : IUserMembership
	{
		public int MembershipId
		{
			get { return 0; }
		}

		public long StartTime
		{
			get { return 0; }
		}

		public long EndTime
		{
			get { return 0; }
		}

		public long LastCollectedTime
		{
			// With EndTime 0 and the last collection at now, the manager's activity check fails in
			// both its branches, so such a record reads as inactive.
			get { return TimeUtils.Now; }
		}
	}

	//
	//==============================================================================================================
	//
	public class UserMembership : IUserMembership
    {
		//
		//==========================================================================================================
		//
		#region Constructors

		public UserMembership(UserMembershipMessage message)
		{
			_userMembershipMessage = message;
		}
		
		#endregion // Constructors
		
		//
		//==========================================================================================================
		//
		#region IUserMembership implementation
		
		public int MembershipId
		{
			get { return _userMembershipMessage != null ? _userMembershipMessage.membershipId : 0; }
		}
		
		public long StartTime 
		{
			get { return _userMembershipMessage != null ? _userMembershipMessage.startTime : 0; }
		}

		public long EndTime
		{
			get { return _userMembershipMessage != null ? _userMembershipMessage.endTime : 0; }
		}

		public long LastCollectedTime
		{
			// Same fallback as NullUserMembership: a null message reads as collected just now.
			get { return _userMembershipMessage != null ? _userMembershipMessage.lastCollectedTime : TimeUtils.Now; }
		}
		
		#endregion // IUserMembership Implementation

		//
		//==========================================================================================================
		//
		#region Private Member Variables

		private UserMembershipMessage _userMembershipMessage;

		#endregion // Private Member Variables
	}
}
