/*
 * Stands in for a missing package: IsValid is false, and every other member returns zero, false,
 * empty text or a new empty reward list.
 */
using Belsavel.Items;

namespace Belsavel.Membership
{
    public class NullMembershipPackage : IMembershipPackage
    {
		#region IMembershipPackage implementation
		public bool IsValid
		{
			get { return false; }
		}
        
		public int MembershipId
        {
            get { return 0;}
        }
        
        public int Duration
        {
            get { return 0;}
        }
        
        public int CollectionInterval
        {
            // A zero interval sends this package down the manager's raw-timestamp branch.
            get { return 0;}
        }
		
        public int CollectionTimeOffset
        {
            get { return 0;}
        }

        public bool IsUserEligible
        {
            get { return false; }
        }

		public int DisplayPriority
        {
            get { return 0; }
        }

        public MembershipType MembershipType
        {
            // Reports Favor, so a check on MembershipType alone matches this placeholder; IsValid
            // is what tells it apart.
            get { return Membership.MembershipType.Favor; }
        }
		
		public Belsavel.Items.ItemQuantityListMessage InitialRewards
		{
			get { return new ItemQuantityListMessage(); }
		}
		
		public Belsavel.Items.ItemQuantityListMessage RecurringRewards
		{
			get { return new ItemQuantityListMessage(); }
		}

		public string DisplayImageInfoValue(string displayKey, string defaultValue = "")
		{
			return string.Empty;
		}
		
		public string StringForDisplayTextInfoKey(string displayKey, params object[] args)
		{
			return string.Empty;
		}

		#endregion
    }
}
