/*
 * Declares the read-only contract for one membership package. It covers the package's identifiers,
 * timing values, eligibility and display priority, plus separate reward lists for the initial
 * grant and for recurring grants.
 */
namespace Belsavel.Membership {
    using Items;
    
    public interface IMembershipPackage    {
        bool IsValid { get; }
        
        int MembershipId { get; }
        
        int Duration { get; }
        
        int CollectionInterval { get; }
        
        int CollectionTimeOffset { get; }
    
        bool IsUserEligible { get; }
        
        int DisplayPriority { get; }

        MembershipType MembershipType { get; }
        
        ItemQuantityListMessage InitialRewards { get; }

        ItemQuantityListMessage RecurringRewards { get; }

        /// <summary>
        /// defaultValue is optional and is an empty string when the caller omits it.
        /// </summary>
        string DisplayImageInfoValue(string displayKey, string defaultValue = "");

        string StringForDisplayTextInfoKey(string displayKey, params object[] args);
    }
}
