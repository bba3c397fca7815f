/*
 * App event kinds are numbered from 0 in declaration order, so inserting a member shifts every
 * later value.
 */
namespace Belsavel.Social
{
	/// Constants for standard event types.
	public enum AppEventType
	{
		AchievedLevel,
		ActivatedApp,
		AddedPaymentInfo,
		AddedToCart,
		AddedToWishlist,
		CompletedRegistration,
		CompletedTutorial,
		InitiatedCheckout,
		Purchased,
		Rated,
		Searched,
		SpentCredits,
		UnlockedAchievement,
		ViewedContent
	}
}
