using Belsavel.Framework;
using UnityEngine;

namespace Belsavel.Rewards
{
	/// <summary>
	///     A POD used to store values of an IReward
	/// </summary>
	public class RewardDescriptor : IRewardDescriptor
	{
		/// <summary>
		/// Item rewards are applied by default; callers must clear ApplyItemReward explicitly to
		/// skip the item grant.
		/// </summary>
		public RewardDescriptor()
		{
			ApplyItemReward = true;
		}
	    /// <summary>
	    /// Amount of cash to add/deduct  (negative number is for deduction)
	    /// </summary>
	    public int Cash { get; set; }

        /// <summary>
        /// Amount of cash2 / Gold to add/deduct (negative number is for deduction)
        /// </summary>
	    public int Cash2 { get; set; }

	    /// <summary>
	    /// Amount of experience to add/deduct  (negative number is for deduction)
	    /// </summary>
	    public int Experience { get; set; }

        /// <summary>
        /// Amount of favorpoints to add/deduct (negative number is for deduction)
        /// </summary>
	    public int FavorPoints { get; set; }

        /// <summary>
        /// Amount of food to add/deduct (negative number is for deduction)
        /// </summary>
	    public int Food { get; set; }

        /// <summary>
        /// Amount of stars to add/deduct (negative number is for deduction)
        /// </summary>
	    public int Stars { get; set; }

        /// <summary>
        /// Amount of energy to add
        /// </summary>
        public int Energy { get; set; }

	    /// <summary>
	    /// Identifies the item granted together with ItemQuantity; the descriptor itself does not
	    /// check either value.
	    /// </summary>
	    public int ItemId { get; set; }

	    public int ItemQuantity { get; set; }

	    /// <summary>
	    /// Starts true from the constructor, so a new descriptor with an item set will grant it
	    /// unless this is turned off.
	    /// </summary>
	    public bool ApplyItemReward { get; set; }

	    public bool CheckStorageCapacity { get; set; }

	    /// <summary>
	    /// The three unlock ids are independent; any combination may be set on one descriptor.
	    /// </summary>
	    public int UnlockItemId { get; set; }
        public int UnlockCraftId { get; set; }
        public int UnlockExpansionId { get; set; }
        public Belsavel.Currency.ICurrencyReward CurrencyReward { get; set; }

	}
}
