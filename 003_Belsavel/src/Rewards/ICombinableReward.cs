namespace Belsavel.Rewards
{
	/// <summary>
	/// A reward that merges with a like reward and names the display value it moves.
	/// </summary>
	public interface ICombinableReward : IReward
	{
		IReward Add(IReward otherReward);
		string DisplayValueKey();
	}

	public static class ICombinableRewardExtensions
	{
		// Other rewards neither merge (null, as NullReward) nor move a display value (empty key).
		public static IReward Add(this IReward reward, IReward otherReward)
		{
			ICombinableReward combinable = reward as ICombinableReward;
			return combinable != null ? combinable.Add(otherReward) : null;
		}

		public static string DisplayValueKey(this IReward reward)
		{
			ICombinableReward combinable = reward as ICombinableReward;
			return combinable != null ? combinable.DisplayValueKey() : string.Empty;
		}
	}
}
