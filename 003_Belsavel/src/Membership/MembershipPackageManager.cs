/*
 * Answers the user's membership questions: which packages are active, ready to collect or
 * purchasable, and how long cooldowns and expiries have left. It combines package definitions from
 * IMembershipData, the user's start, end and last-collected times from IMembershipUserData, and
 * limits from ISharedConstantsDataSource. Every time query takes the time as an argument and
 * relies on IsMembershipPackageActive and CollectionDateTimestampForMembershipPackage. These treat
 * packages with an interval of a day or more by day-level slots and shorter ones by raw
 * timestamps. Collection goes out as an API request, and its result reaches the stored callbacks
 * through the observer methods. Membership updates rearm one timer that raises
 * OnActiveMembershipExpired for the next package to expire.
 */
using System;
using System.Collections.Generic;
using Belsavel.Core;
using Belsavel.Core.API;
using Belsavel.Core.AppConstants;

namespace Belsavel.Membership
{
	//
	//==============================================================================================================
	//
	public class MembershipPackageManager : IDisposable, IAPIRequestObserver, IMembershipPackageManager
	{
		//
		//==========================================================================================================
		//
		#region Constructors

		public MembershipPackageManager(IMembershipData membershipData, IMembershipUserData membershipUserData, ISharedConstantsDataSource sharedConstant)
		{
			// The manager takes ownership of both data sources, and Dispose disposes them; the
			// shared constants source is only read and never disposed.
			_membershipPackageList = membershipData;
			_userMembershipInfo = membershipUserData;
			_sharedConstantDataSource = sharedConstant;

			// This subscription is what first arms the expiration timer, so no timer runs before
			// the first membership update.
			_userMembershipInfo.OnUserMembershipUpdated += HandleOnUserMembershipUpdated;
			
		}

		public void Dispose()
		{
			if(_activeMembershipExpireCoroutine != null)
			{
				_activeMembershipExpireCoroutine.Stop();
				_activeMembershipExpireCoroutine = null;
			}

			if(_membershipPackageList != null)
			{
				_membershipPackageList.Dispose();
				_membershipPackageList = null;
			}

			if(_userMembershipInfo != null)
			{
				_userMembershipInfo.OnUserMembershipUpdated -= HandleOnUserMembershipUpdated;
				_userMembershipInfo.Dispose();
				_userMembershipInfo = null;
			}  
		}

		#endregion // Constructors

		
		//
		//==========================================================================================================
		//
		#region Public Properties 
		
		public S8Event OnUserMembershipUpdated
		{
			get { return _onUserMembershipUpdatedEvent; }
			set { _onUserMembershipUpdatedEvent = value; }
		}
		
		public S8Event<IMembershipPackage> OnActiveMembershipExpired
		{
			get { return _onActiveMembershipExpiredEvent; }
			set { _onActiveMembershipExpiredEvent = value; }
		}

		public bool IsMembershipPurchasingEnabled
		{
			get { return _sharedConstantDataSource.IsMembershipPurchasingEnabled; }
		}
		
		public int NumberOfActiveMemberships
		{
			get { return _sharedConstantDataSource.NumberOfActiveMemberships; }
		}

		public string MembershipProductIdentifierTemplate(MembershipType membershipType)
		{
			// A template registered for the type, keyed by the enum's int value, takes precedence;
			// otherwise the general template is returned.
			return _sharedConstantDataSource.MembershipProductIdentifierTemplateByType.GetValueOrDefault((int)membershipType, _sharedConstantDataSource.MembershipProductIdentifierTemplate);
		}

		public IMembershipPackage MembershipPackageForProductId(string productId)
		{
			return _membershipPackageList.MembershipPackageForProductId(productId);
		}

		public IMembershipPackage MembershipPackageForMembershipId(int membershipId)
		{
			return _membershipPackageList.MembershipPackageForMembershipId(membershipId);
		}
		public IMembershipPackage MembershipPackageWithShortestCoolDownRemaining(long time)
		{
			List<IMembershipPackage> membershipPackages = ActiveMemberships(time);

			IMembershipPackage membershipPackage = null;
			// -1 means no candidate yet, and the strict comparison keeps the first package on
			// ties; with no active packages a NullMembershipPackage is returned, never null.
			long shortestCoolDown = -1;
			
			for(int i = 0; i < membershipPackages.Count; ++i)
			{
				long coolDown = CollectionCooldownTimeRemaining(membershipPackages[i], time);
				
				if(coolDown < shortestCoolDown || shortestCoolDown < 0)
				{
					shortestCoolDown = coolDown;
					membershipPackage = membershipPackages[i];
				}
			}

			if(membershipPackage == null)
			{
				membershipPackage = new NullMembershipPackage();
			}
			
			return membershipPackage;
		}
		
		public IMembershipPackage ActiveMembershipWithType(MembershipType membershipType, long time)
		{
			List<IMembershipPackage> memberships = ActiveMemberships(time);
			
			IMembershipPackage matchingMembership = null;
			// Uses the same shortest-cooldown rule as above, limited to active packages of the
			// given type.
			long shortestCoolDown = -1;
			
			for(int i = 0; i < memberships.Count; ++i)
			{
				if(memberships[i].MembershipType == membershipType)
				{
					long coolDown = CollectionCooldownTimeRemaining(memberships[i], time);
					
					if(coolDown < shortestCoolDown || shortestCoolDown < 0)
					{
						shortestCoolDown = coolDown;
						matchingMembership = memberships[i];
					}
				}
			}
			
			if(matchingMembership == null)
			{
				matchingMembership = new NullMembershipPackage();
			}
			
			return matchingMembership;
		}
		
		public IMembershipPackage CollectableMembershipWithType(MembershipType membershipType, long time)
		{
			List<IMembershipPackage> memberships = CollectableMemberships(time);
			
			IMembershipPackage membershipWithTypeFound = null;
			
			for(int i = 0; i < memberships.Count; ++i)
			{
				if(memberships[i].MembershipType == membershipType)
				{
					// There is no break, so when several collectable packages share the type, the
					// last one in the list wins.
					membershipWithTypeFound = memberships[i];
				}
			}
			
			if(membershipWithTypeFound == null)
			{
				membershipWithTypeFound = new NullMembershipPackage();
			}
			
			return membershipWithTypeFound;
		}
      
        public bool CanPurchaseMembership(long time)
        {
            // The time argument is not used; only the shared purchasing flag decides.
            if (!IsMembershipPurchasingEnabled)
            {
                return false;
            }

            return true;
        }

		public bool IsMembershipPackageActive(IMembershipPackage membershipPackage, long time)
		{
			IUserMembership membership = _userMembershipInfo.GetUserMembership(membershipPackage);
			
			// Intervals of a day or more are judged by day-level slots; shorter ones compare raw
			// timestamps directly.
			if(membershipPackage.CollectionInterval >= TimeUtils.SecondsInDay)
			{
				long now = TimeUtils.UTCDateTimestamp(time);
				long membershipStart = TimeUtils.UTCDateTimestamp(membership.StartTime);
				long membershipEnd = TimeUtils.UTCDateTimestamp(membership.EndTime);
				
				// The last collection mapped to its slot, and that slot moved forward by the
				// offset, which marks where the cooldown ends.
				long adjustedLastCollected = CollectionDateTimestampForMembershipPackage(membership.LastCollectedTime, membershipPackage);
				long adjustedCooldownEnd = adjustedLastCollected + membershipPackage.CollectionTimeOffset;
				
				// Collection Time
				if(membershipStart <= now)
				{
					bool isPackageActive = membershipEnd >= now;
					
					// This will fix the issue of after 24 hours you continually can collect on server time client didn't update to allowing you to collect. 
					// Should refresh screen before this happens
					bool isNotifiedCollectionCompleted = (membershipEnd > adjustedLastCollected);
					
					// No need to worry about the edge case of last collection and the end time being in the same day
					// This is problemetic since they will have through the rest of the day to collect
					
					// If the end time is less then 24 hours after the cooldown, then we shouldn't be able to collect it anymore.
					bool isPastCollectionTime = (membership.EndTime - adjustedCooldownEnd) < (membershipPackage.CollectionInterval);

					// Worked example for the last check: interval 86400, offset 0, last collection
					// in slot D and EndTime D + 50000 give 50000 < 86400, so the package counts as
					// inactive because no full interval is left before it ends. A start day after
					// today falls through to false.
					return isPackageActive && isNotifiedCollectionCompleted && !isPastCollectionTime;
				}
			}
			else if(membership.StartTime <= time)
			{
				// Short intervals stay active for one interval past EndTime, provided the last
				// collection came before EndTime; with EndTime 1000 and interval 600 that lasts
				// until time 1600.
				return (membership.EndTime + membershipPackage.CollectionInterval >= time) && (membership.EndTime > membership.LastCollectedTime);
			}
			
			return false;
		}
		
		public bool IsMembershipPackageAvailableForPurchase(IMembershipPackage membershipPackage, long time)
		{
			List<IMembershipPackage> activeMemberships = ActiveMemberships(time);
			int numberOfMemberships = 0;
			
			// How many active memberships there are of the same this type
			for(int i = 0; i < activeMemberships.Count; ++i)
			{
				// The purchase limit applies to each membership type, not to all packages
				// together; with a limit of 1 and one active package of that type, the purchase is
				// refused.
				if(activeMemberships[i].MembershipType == membershipPackage.MembershipType)
				{
					numberOfMemberships++;
				}
			}
			
			// If we have MORE then what our limit is then they can't have any more
			if(numberOfMemberships >= NumberOfActiveMemberships)
			{
				return false;
			}

			// Also check to see if we meet any eligibility requirements
			return membershipPackage.IsUserEligible;
		}

		public bool IsMembershipReadyToCollect(IMembershipPackage membershipPackage, long time)
		{
			// Is Active
			if(!IsMembershipPackageActive(membershipPackage, time))
			{
				return false;
			}
			
			IUserMembership membership = _userMembershipInfo.GetUserMembership(membershipPackage);
			
			long originalCollectionTime = CollectionDateTimestampForMembershipPackage(membership.LastCollectedTime, membershipPackage);
			long currentCollectionTime = CollectionDateTimestampForMembershipPackage(time, membershipPackage);
			
			// Ready once the current slot is at least one interval past the last collection's
			// slot; for daily packages that is the next slot after the last collection.
			return (currentCollectionTime - originalCollectionTime) >= membershipPackage.CollectionInterval;
		}
		
		public int IntervalCountForMembershipPackage(IMembershipPackage membershipPackage)
		{
			IUserMembership membership = _userMembershipInfo.GetUserMembership(membershipPackage);
			
			long endTimeCollectionTime = CollectionDateTimestampForMembershipPackage(membership.EndTime, membershipPackage);
			long startTimeCollectionTime = CollectionDateTimestampForMembershipPackage(membership.StartTime, membershipPackage);
			
			// Integer division drops partial intervals; CollectionInterval must be nonzero, since
			// long division by zero throws DivideByZeroException.
			return(int)((endTimeCollectionTime - startTimeCollectionTime) / membershipPackage.CollectionInterval);
		}
		
		public int CurrentIntervalForMembershipPackage(IMembershipPackage membershipPackage, long time)
		{
			IUserMembership membership = _userMembershipInfo.GetUserMembership(membershipPackage);
			
			long currentTime= CollectionDateTimestampForMembershipPackage(time, membershipPackage);
			long startTimeCollectionTime = CollectionDateTimestampForMembershipPackage(membership.StartTime, membershipPackage);
			
			// Zero-based index of the interval that contains time, counted from the start slot;
			// with slots 86400 apart, a time two slots after the start gives 2.
			return (int)((currentTime - startTimeCollectionTime) / membershipPackage.CollectionInterval);
		}

		public long CollectionCooldownTimeRemaining(IMembershipPackage membershipPackage, long time)
		{
			// Don't count cooldown if it's negative or already ready
			if(IsMembershipReadyToCollect(membershipPackage, time) || !IsMembershipPackageActive(membershipPackage, time))
			{
				return 0;
			}
			
			IUserMembership membership = _userMembershipInfo.GetUserMembership(membershipPackage);
			
			if(membershipPackage.CollectionInterval >= TimeUtils.SecondsInDay)
			{
				long adjustedLastCollected = CollectionDateTimestampForMembershipPackage(membership.LastCollectedTime, membershipPackage);
				// Counts to one interval after the last collection slot, plus the offset. Example: slot
				// D with interval 86400 and offset 3600 gives D + 90000 - time.
				return (adjustedLastCollected + membershipPackage.CollectionInterval + membershipPackage.CollectionTimeOffset) - time;
			}
			else
			{
				// Short intervals count from the raw last collection; interval 600, last
				// collection 1000 and time 1250 give 350.
				return membershipPackage.CollectionInterval - (time - membership.LastCollectedTime);
			}
		}
		
		public long LongestMembershipExpirationTimeRemaining(long time)
		{
			List<IMembershipPackage> membershipPackages = ActiveMemberships(time);
			
			// 0 also serves as the answer when nothing is active.
			long expirationTime = 0;
			
			for(int i = 0; i < membershipPackages.Count; ++i)
			{
				long timeRemaining = ExpirationTimeRemaining(membershipPackages[i], time);
				
				if(timeRemaining > expirationTime)
				{
					expirationTime = timeRemaining;
				}
			}
			
			return expirationTime;
		}

		public long ShortestCollectionCooldownTimeRemaining(long time)
		{
			List<IMembershipPackage> membershipPackages = ActiveMemberships(time);
			
			long shortestCooldownTime = -1;
			
			for(int i = 0; i < membershipPackages.Count; ++i)
			{
				long timeRemaining = CollectionCooldownTimeRemaining(membershipPackages[i], time);
				
				if(timeRemaining < shortestCooldownTime || shortestCooldownTime < 0)
				{
					shortestCooldownTime = timeRemaining;
				}
			}
			// The -1 sentinel remains only when no package is active, and the clamp turns it into
			// 0.
			return System.Math.Max(0, shortestCooldownTime);
		}
		
		public long ExpirationTimeRemaining(IMembershipPackage membershipPackage, long time)
		{
			if(!IsMembershipPackageActive(membershipPackage, time))
			{
				return 0;
			}
			
			// Allow collection of the package for until the last day, because someone would have to
			// buy it late on the last day to get this case
			
			IUserMembership membership = _userMembershipInfo.GetUserMembership(membershipPackage);
			
			if(membershipPackage.CollectionInterval >= TimeUtils.SecondsInDay)
			{
				long now = TimeUtils.UTCDateTimestamp(time);
				// Seconds from time to the next day-level boundary, or 0 when time falls exactly
				// on one.
				long timeUntilOneDayLater = ((time == now) ? 0 : TimeUtils.SecondsInDay - (time - now));
				long membershipEnd = TimeUtils.UTCDateTimestamp(membership.EndTime);
				
				long adjustedLastCollected = CollectionDateTimestampForMembershipPackage(membership.LastCollectedTime, membershipPackage);
				long adjustedCooldownEnd = adjustedLastCollected + membershipPackage.CollectionTimeOffset;
				
				// The result is the smallest of three bounds, each floored at 0: the days left
				// until the end day plus the rest of today, the span from the last collection's
				// slot to the end day, and the EndTime margin beyond one interval after the
				// cooldown end. IsMembershipPackageActive requires that last margin to be
				// non-negative.
				long expireRemaining = System.Math.Max(0, membershipEnd - now + timeUntilOneDayLater);
				expireRemaining = System.Math.Min(expireRemaining, (System.Math.Max(0, membershipEnd - adjustedLastCollected)));
				expireRemaining = System.Math.Min(expireRemaining, (System.Math.Max(0, membership.EndTime - adjustedCooldownEnd - membershipPackage.CollectionInterval)));
				
				return expireRemaining;
			}
			else
			{
				// Mirrors the short-interval activity window: EndTime 1000, interval 600 and time
				// 1200 give 400.
				return System.Math.Max(0, membership.EndTime + membershipPackage.CollectionInterval - time);
			}
		}

		public List<long> CollectionCooldownTimeRemainingForAllMemberships(long time)
		{
			List<long> collectionCooldownTimes = new List<long>();

			List<IMembershipPackage> activeMemberships = ActiveMemberships(time);
			
			for(int i = 0; i < activeMemberships.Count; ++i)
			{
				long intervalTimeRemaining = CollectionCooldownTimeRemaining(activeMemberships[i], time);
				
				// A package that is ready (cooldown 0) gets no entry for now, but its later
				// collection points are still listed.
				if(intervalTimeRemaining > 0)
				{
					collectionCooldownTimes.Add(intervalTimeRemaining);
				}

				long expirationTime = time + ExpirationTimeRemaining(activeMemberships[i], time);
				long collectCooldown = time + intervalTimeRemaining + activeMemberships[i].CollectionInterval;
				
				// Example: cooldown 100, interval 600 and expiry 1500 away give entries 100, 700
				// and 1300. Entries rise within each package, but the list as a whole is not
				// sorted across packages.
				while(collectCooldown < expirationTime)
				{
					collectionCooldownTimes.Add(collectCooldown - time);
					collectCooldown += activeMemberships[i].CollectionInterval;
				}
			}
			
			return collectionCooldownTimes;
		}
	
		public void CollectMembership(IMembershipPackage membershipPackage, long time, Action successCallback, Action<string> errorCallback)
		{
			// Only one collection's callbacks are kept; a second call made before the first
			// response replaces the first pair.
			ClearCollectionCallbacks();
			
			_collectionSuccessCallback = successCallback;
			_collectionErrorCallback = errorCallback;
			
			// We pass here O/C time, controller will convert that on server time.
			CollectMembershipMessage message = new CollectMembershipMessage(membershipPackage.MembershipId, time);

			RequestBuilder request = new RequestBuilder(message)
				.WithObserver(this);

			request.Perform();
		}

		#endregion // Public Properties 
		
		//
		//==========================================================================================================
		//
		#region IAPIRequestObserver implementation
		
		public void OnAPIRequestSuccess(IAPIRequest request, ResponseMessage response)
		{
			if(_collectionSuccessCallback != null)
			{
				_collectionSuccessCallback();
			}
			
			// Callbacks are dropped after every response, so each CollectMembership pair runs at
			// most once.
			ClearCollectionCallbacks();

            CollectMembershipMessage message = (request as CollectMembershipMessage);
            if (message != null)
            {
                IMembershipPackage membershipPackage = MembershipPackageForMembershipId(message.membershipId);

                // The collection may have used up the last interval, so activity is checked again
                // at once and expiry is raised without waiting for the timer.
                if (!IsMembershipPackageActive(membershipPackage, TimeUtils.Now))
                {                
                    OnActiveMembershipExpired.Invoke(membershipPackage);
                }
            }
		}
		
		public void OnAPIRequestError(IAPIRequest request, ResponseMessage response)
		{
			if(_collectionErrorCallback != null)
			{
				// Only the server's error text is passed on to the caller.
				_collectionErrorCallback(response.ErrorMessage.message);
			}
			
			ClearCollectionCallbacks();
		}
		
		private void ClearCollectionCallbacks()
		{
			_collectionSuccessCallback = null;
			_collectionErrorCallback = null;
		}
		
		#endregion // IAPIRequestObserver implementation
		
		//
		//==========================================================================================================
		//
		#region Private Helpers

		private List<IMembershipPackage> ActiveMemberships(long time)
		{
			List<IMembershipPackage> activeMembershipPackages = new List<IMembershipPackage>();
			// Scans every known package on each call, evaluating IsMembershipPackageActive for
			// each; most public queries go through this.
			List<IMembershipPackage> membershipPackageList = _membershipPackageList.AllMembershipPackages();
			
			for(int i = 0; i < membershipPackageList.Count; ++i)
			{
				if(IsMembershipPackageActive(membershipPackageList[i], time))
				{
					activeMembershipPackages.Add(membershipPackageList[i]);
				}
			}
			
			return activeMembershipPackages; 
		}
		
		private List<IMembershipPackage> CollectableMemberships(long time)
		{
			List<IMembershipPackage> membershipPackageList = _membershipPackageList.AllMembershipPackages();
			List<IMembershipPackage> collectableMembershipPackages = new List<IMembershipPackage>();
			
			for(int i = 0; i < membershipPackageList.Count; ++i)
			{
				if(IsMembershipReadyToCollect(membershipPackageList[i], time))
				{
					collectableMembershipPackages.Add(membershipPackageList[i]);
				}
			}

			return collectableMembershipPackages;
		}
		
		private long CollectionDateTimestampForMembershipPackage(long collectionTimestamp, IMembershipPackage membershipPackage)
		{
			if(membershipPackage.CollectionInterval >= TimeUtils.SecondsInDay)
			{
				// Subtracting the offset before taking the day stamp moves the slot boundary: with
				// offset 3600, a collection is filed under the day stamp of the moment one hour
				// earlier.
				return TimeUtils.UTCDateTimestamp(collectionTimestamp - membershipPackage.CollectionTimeOffset);
			}
			
			// Shorter intervals use the raw timestamp as their slot.
			return collectionTimestamp;
		}

		private void SetupExpirationTimer()
		{
			if(_activeMembershipExpireCoroutine != null)
			{
				_activeMembershipExpireCoroutine.Stop();
				_activeMembershipExpireCoroutine = null;
			}

			long now = TimeUtils.Now;
			List<IMembershipPackage> membershipPackages = ActiveMemberships(now);
			
			long shortestDelay = -1;
			// Starts as a NullMembershipPackage so the closure never captures null; it is used
			// only when a positive delay is found.
			IMembershipPackage expiringMembership = new NullMembershipPackage();

			for(int i = 0; i < membershipPackages.Count; ++i)
			{
				long expireTime = ExpirationTimeRemaining(membershipPackages[i], now);
				
				if(expireTime < shortestDelay || shortestDelay < 0)
				{
					shortestDelay = expireTime;
					expiringMembership = membershipPackages[i];
				}
			}

			// No timer is armed when nothing is active or when the nearest expiry is already 0.
			if(shortestDelay > 0)
			{
				_activeMembershipExpireCoroutine = CoroutineHelper.DoAfterDelay(shortestDelay, delegate(bool obj) {

					// Raises the event for the package chosen when the timer was armed, then
					// rearms the timer for the next expiry.
					OnActiveMembershipExpired.Invoke(expiringMembership);
                    SetupExpirationTimer();
				});
			}
		}

		private void HandleOnUserMembershipUpdated()
		{
			// The timer is rearmed before listeners hear about the update.
			SetupExpirationTimer();
			OnUserMembershipUpdated.Invoke();
		}

		#endregion // Private Helpers 

		//
		//==========================================================================================================
		//
		#region Private Member Variables 
		
		private IMembershipData _membershipPackageList;
		private IMembershipUserData _userMembershipInfo; 
		private ISharedConstantsDataSource _sharedConstantDataSource;
		
		/// <summary>
		/// Created once here; the public setter can swap in another instance.
		/// </summary>
		private S8Event _onUserMembershipUpdatedEvent = new S8Event();
		private S8Event<IMembershipPackage> _onActiveMembershipExpiredEvent = new S8Event<IMembershipPackage>();
		
		//Collect membership callback
		private Action _collectionSuccessCallback;
		/// <summary>
		/// These hold the callbacks of the one pending collection request, and every response
		/// clears them.
		/// </summary>
		private Action<string> _collectionErrorCallback;

		// Coroutine for expiration callback
		private CoroutineHelper _activeMembershipExpireCoroutine;

		#endregion // Private Member Variables 
	}
}
