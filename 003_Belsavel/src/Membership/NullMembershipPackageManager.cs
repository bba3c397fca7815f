/*
 * Implements IMembershipPackageManager with no memberships: queries return false, 0, empty text,
 * an empty list or a new NullMembershipPackage, and collection does nothing.
 * MembershipPackageManagerFactory hands it out while no other manager is set, so callers can use
 * the interface without null checks.
 */
using System.Collections.Generic;
using Belsavel.Core;

namespace Belsavel.Membership
{
    public class NullMembershipPackageManager : IMembershipPackageManager
    {
		/// <summary>
		/// Static, so every instance hands out the same two event objects; nothing in this class
		/// invokes them, so subscribers are never called.
		/// </summary>
		private static S8Event _nullUpdateEvent = new S8Event();
       	private static S8Event<IMembershipPackage> _nullExpireEvent = new S8Event<IMembershipPackage>();
		
		public S8Event OnUserMembershipUpdated
		{
			get { return _nullUpdateEvent; }
			// Assignments are ignored, so the shared events are never replaced.
			set { }
		}
		
		public S8Event<IMembershipPackage> OnActiveMembershipExpired
		{
			get { return _nullExpireEvent; }
			set { }
		}
		
		public bool IsMembershipPurchasingEnabled
		{
			get { return false; }
		}
        
		public int NumberOfActiveMemberships
		{
			get { return 0; }
		}

		public string MembershipProductIdentifierTemplate(MembershipType membershipType)
		{
			return string.Empty;
		}

		public IMembershipPackage MembershipPackageForProductId(string productId)
        {
            // A new placeholder on each call, so two results never compare equal by reference.
            return new NullMembershipPackage();
        }
        
        public IMembershipPackage MembershipPackageForMembershipId(int membershipId)
        {
            return new NullMembershipPackage();
        }
        
        public IMembershipPackage MembershipPackageWithShortestCoolDownRemaining(long time)
        {
            return new NullMembershipPackage();
        }
        
        public IMembershipPackage ActiveMembershipWithType(MembershipType membershipType, long time)
        {
            return new NullMembershipPackage();
        }
        
        public IMembershipPackage CollectableMembershipWithType(MembershipType membershipType, long time)
        {
            return new NullMembershipPackage();
        }
        
        public bool CanPurchaseMembership(long time)
        {
            return false;
        }

        public bool IsMembershipPackageActive(IMembershipPackage membershipPackage, long time)
        {
            return false;
        }
        public bool IsMembershipPackageAvailableForPurchase(IMembershipPackage membershipPackage, long time)
        {
            return false;
        }
        public bool IsMembershipReadyToCollect(IMembershipPackage membershipPackage, long time)
        {
            return false;
        }
        
        public int IntervalCountForMembershipPackage(IMembershipPackage membershipPackage)
        {
            return 0;
        }
        
        public int CurrentIntervalForMembershipPackage(IMembershipPackage membershipPackage, long time)
        {
            return 0;
        }
        
        public long CollectionCooldownTimeRemaining(IMembershipPackage membershipPackage, long time)
        {
            return 0;
        }
        
        public long LongestMembershipExpirationTimeRemaining(long time)
        {
            return 0;
        }

        public long ShortestCollectionCooldownTimeRemaining(long time)
        {
            return 0;
        }
        
        public long ExpirationTimeRemaining(IMembershipPackage membershipPackage, long time)
        {
            return 0;
        }

        public List<long> CollectionCooldownTimeRemainingForAllMemberships(long time)
        {
            return new List<long>();
        }
        
        /// <summary>
        /// Neither callback is ever invoked, so a caller waiting on one gets no answer.
        /// </summary>
        public void CollectMembership(IMembershipPackage membershipPackage, long time, System.Action successCallback, System.Action<string> errorCallback)
        {
        }
    }
}
