/*
 * Declares the service contract that looks up membership packages by product id or membership id.
 * It answers timing questions about them (activity, purchase availability, collection readiness,
 * cooldowns and expiration) against a time value the caller passes in. Collection returns nothing
 * and reports its outcome through a success callback or a string-carrying error callback. Two
 * events signal membership updates and the expiry of an active package.
 */
namespace Belsavel.Membership {
    using System;
    using System.Collections.Generic;
    using Core;
    
    public interface IMembershipPackageManager {
        S8Event OnUserMembershipUpdated { get; set; }
        S8Event<IMembershipPackage> OnActiveMembershipExpired { get; set; }
        
        bool IsMembershipPurchasingEnabled { get; }
        
        int NumberOfActiveMemberships { get; }

        /// <summary>
        /// Returns a template tied to a membership type, unlike the concrete product id that
        /// MembershipPackageForProductId accepts.
        /// </summary>
        string MembershipProductIdentifierTemplate(MembershipType membershipType);
        
        IMembershipPackage MembershipPackageForProductId(string productId);
        
        IMembershipPackage MembershipPackageForMembershipId(int membershipId);
        
        IMembershipPackage MembershipPackageWithShortestCoolDownRemaining(long time);
        
        IMembershipPackage ActiveMembershipWithType(MembershipType membershipType, long time);

        IMembershipPackage CollectableMembershipWithType(MembershipType membershipType, long time);

        bool CanPurchaseMembership(long time);

        bool IsMembershipPackageActive(IMembershipPackage membershipPackage, long time);

        bool IsMembershipPackageAvailableForPurchase(IMembershipPackage membershipPackage, long time);

        bool IsMembershipReadyToCollect(IMembershipPackage membershipPackage, long time);

        int IntervalCountForMembershipPackage(IMembershipPackage membershipPackage);

        int CurrentIntervalForMembershipPackage(IMembershipPackage membershipPackage, long time);

        long CollectionCooldownTimeRemaining(IMembershipPackage membershipPackage, long time);

        void CollectMembership(IMembershipPackage membershipPackage, long time, Action successCallback, Action<string> errorCallback);
        
        long LongestMembershipExpirationTimeRemaining(long time);

        long ExpirationTimeRemaining(IMembershipPackage membershipPackage, long time);

        long ShortestCollectionCooldownTimeRemaining(long time);

        /// <summary>
        /// Returns the cooldowns as a list of longs, one entry per membership; the implementation
        /// decides which memberships appear and in what order.
        /// </summary>
        List<long> CollectionCooldownTimeRemainingForAllMemberships(long time);
    }
}
