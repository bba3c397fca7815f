/*
 * Renders one leaderboard row and holds the per-row controller that the dialog controller creates
 * for it. Configure stores the controller and then sets the participation state, rank badge,
 * profile picture, name and score, prize icons, background and point bar from it. Each step both
 * shows and hides its parts, because pooled cells are reconfigured for different users. The
 * controller wraps a leaderboard user, the tab type, the row index and a refresh callback. It
 * answers eligibility and reward questions from the user's points and rank and from the current
 * event bracket.
 */
using System;
using System.Collections.Generic;

using UnityEngine;
using UnityEngine.UI;



using Belsavel.Core;
using Belsavel.Game.Rewards;
using Belsavel.Game.UI;
using Belsavel.Rewards;
using Belsavel.Social;
using Belsavel.UI;
using Belsavel.LimitedTimeEvents.KingOfTheHill;

namespace Belsavel.Game.LimitedTimeEvents.KingOfTheHill {
	public class KingOfTheHillLeaderboardItemView : MonoBehaviour, IConfigurable<KingOfTheHillLeaderboardItemViewController> {
	
		[SerializeField] private Image 						_badgeImage = null;
		[SerializeField] private FontController 			_badgeNumber = null;
		[SerializeField] private Image 						_profileImage = null;
		[SerializeField] private FontController 			_userName = null;
		[SerializeField] private FontController 			_score = null;
		
		[SerializeField] private GameObject					_rewards = null;
		[SerializeField] private Image[] 					_prizeImage = null;
		[SerializeField] private FontController[] 			_prizeText = null;
	
		[SerializeField] private Image 						_backgroundImageOdd = null;
		[SerializeField] private Image 						_backgroundImageEven = null;
		[SerializeField] private Image 						_backgroundImageMe = null;
	
		[SerializeField] private GameObject					_pointDelimiterBar = null;
		[SerializeField] private FontController 			_pointDelimiterText = null;

		[SerializeField] private GameObject					_scoreContainer = null;
		[SerializeField] private FontController 			_noParticipationText = null;

		KingOfTheHillLeaderboardItemViewController 			_controller = null;

		public void Configure(KingOfTheHillLeaderboardItemViewController controller) {
			_controller = controller;

			SetupNoParticipation();
			SetupBadge();
			AppProfilePictureUtils.Instance.SetupProfilePicture(_profileImage, new ForeignUserInfo(_controller.GetUserId(), _controller.GetName(), _controller.GetFbuid(), _controller.GetLevel()), null);
			SetupNameAndScore();
			SetupRewards();
			SetupBackground();
			SetupBar();
		}

		/// <summary>
		/// For the current user with zero points, the score is replaced by the no-participation
		/// text. Prefabs without those objects skip this step.
		/// </summary>
		void SetupNoParticipation() {
			if (_scoreContainer != null && _noParticipationText != null) {
				_scoreContainer.SetActive(!_controller.ShouldShowNoParticipation());
				_noParticipationText.gameObject.SetActive(_controller.ShouldShowNoParticipation());
			}
		}
		
		/// <summary>
		/// The rank number is shown only when the user's points reach the reward minimum. Ranks 1
		/// to 3 also get a gold, silver or bronze sprite. For example, an eligible rank 5 shows "5"
		/// with no badge image, and an ineligible user shows neither.
		/// </summary>
		void SetupBadge() {
			int rank = _controller.GetRankNumber();
			string badgeResource = string.Empty;
			string badgeText = string.Empty;
	
			if (_controller.IsEligibleForRewardsBasedOnPoints()) {
				switch (rank) {
					case 1: 
						badgeResource = "koh_img_leaderboard_badge_gold.png"; 
						break;
					case 2: 
						badgeResource = "koh_img_leaderboard_badge_silver.png"; 
						break;
					case 3: 
						badgeResource = "koh_img_leaderboard_badge_bronze.png"; 
						break;
					default: 
						badgeResource = string.Empty; 
						break;
				}		
				badgeText = rank.ToString();
			}
	
			_badgeNumber.text = badgeText;
			if (string.IsNullOrEmpty(badgeResource)) {
				_badgeImage.gameObject.SetActive(false);
			} else {
				_badgeImage.gameObject.SetActive(true);
				_badgeImage.AsyncLoadSprite(badgeResource);
			}
		}
		
		void SetupNameAndScore() {
			_userName.text = _controller.GetName();
			_score.text = _controller.GetPoints().ToString();
		}
	
		/// <summary>
		/// All prize slots are hidden first, so a reused cell keeps no icons from an earlier user.
		/// When no rewards list is returned, the panel stays active but empty.
		/// </summary>
		void SetupRewards() {
			if (_controller.ShouldShowRewards()) {
				_rewards.SetActive(true);
	
				for (int i = 0; i < _prizeImage.Length; i ++) {
					_prizeImage[i].gameObject.SetActive(false);
				}
				
				List<AppItemReward> rewards = _controller.GetRewardsList();
				if (rewards == null) {
					return;
				}
				// The reversed list fills the slots in order, and only as many as there are slots.
				// For example, rewards A, B, C with two slots show C then B.
				rewards.Reverse();
				for (int i = 0; i < _prizeImage.Length && i < rewards.Count; i ++) {
					_prizeImage[i].AsyncLoadSprite(rewards[i].DisplaySpriteName());
					_prizeImage[i].gameObject.SetActive(true);
	
					_prizeText[i].text = rewards[i].DisplayText();
				}
			} else {
				_rewards.SetActive(false);
			}
		}
	
		/// <summary>
		/// The current user's row always uses the highlighted background. Other rows alternate by
		/// index parity, so index 1 gets the odd background and 0 or 2 get the even one.
		/// </summary>
		void SetupBackground() {
			_backgroundImageOdd.gameObject.SetActive(false);
			_backgroundImageEven.gameObject.SetActive(false);
			_backgroundImageMe.gameObject.SetActive(false);
	
			int currentUserId = UserInfo.Instance.Id;
			if (currentUserId == _controller.GetUserId()) {
				_backgroundImageMe.gameObject.SetActive(true);
			} else {
				if (_controller.index % 2 == 1) { 
					_backgroundImageOdd.gameObject.SetActive(true);
				} else {
					_backgroundImageEven.gameObject.SetActive(true); 
				}
			}
		}
		
		/// <summary>
		/// The label is the user's point delimiter followed by "+", so 500 reads "500+". Rows
		/// without a bar object skip this step.
		/// </summary>
		void SetupBar() {
			if (_pointDelimiterBar != null) {
				_pointDelimiterBar.SetActive(_controller.ShouldUsePointDelimiterBar());
				_pointDelimiterText.text = _controller.GetPointDelimiter() + "+";
			}
		}
	
		/// <summary>
		/// Logs a tracking event with the current bracket id and a tab label, then opens the user's
		/// profile. An unknown tab type sends an empty label.
		/// </summary>
		public void OnButtonTapped() {
			string objectNameForTracking = string.Empty; 
			switch (_controller.leaderboardType) {
				case LeaderboardType.Friends: {
					objectNameForTracking = "friend";
					break;
				}
				case LeaderboardType.Bucketed: {
					objectNameForTracking = "bucket";
					break;
				}
				case LeaderboardType.Global: {
					objectNameForTracking = "hallOfFame";
					break;
				}
			}
				
			int numParam3 = ManagedSingleton<KingOfTheHillEventManager>.Instance.GetCurrentBracketId();
			string strParam4 = objectNameForTracking;
			KingOfTheHillTracker.LogKingOfTheHill("KohLeaderboardTab", "PlayerProfile", -1, "Click", numParam3, 0, 0, 0, strParam4);
	
			_controller.ShowUserProfile();
		}
	}

	/// <summary>
	/// Per-row data holder; every getter reads from user, so user must be set before any call.
	/// </summary>
	public class KingOfTheHillLeaderboardItemViewController {
		public LeaderboardType 							leaderboardType;
		public KingOfTheHillLeaderboardUser 			user;
		public int 										index;
		public Action 									refreshCallback;

		public long GetUserId() {
			return user.LeaderboardUserInfo.UserId;
		}
		
		public string GetFbuid() {
			return user.LeaderboardUserInfo.Fbuid;
		}
	
		public string GetName() {
			return user.LeaderboardUserInfo.Name;
		}
		
		public int GetLevel() {
			return user.LeaderboardUserInfo.Level;
		}
		
		public int GetPoints() {
			return user.Points;
		}

		public int GetRankNumber() {
			return user.Rank;
		}
		
		public int GetPointDelimiter() {
			return user.PointDelimiter;
		}
		
		public bool ShouldShowRewards() {
			return leaderboardType == LeaderboardType.Bucketed && IsEligibleForRewardsBasedOnPoints();
		}

		/// <summary>
		/// Only the viewing player's own row can show no-participation; other users with zero
		/// points still show a score.
		/// </summary>
		public bool ShouldShowNoParticipation() {
			return GetPoints() == 0 && GetUserId() == UserInfo.Instance.Id;
		}

		public bool IsEligibleForRewardsBasedOnPoints() {
			return GetPoints() >= AppConstants.SharedConstants.Instance.MinPointsRequiredForReceivingKingOfTheHillRewards;
		}

		public void ShowUserProfile() {
			KingOfTheHillUserProfileViewController.Present(new KingOfTheHillUserProfileViewController(user, refreshCallback), ViewPresentation.Immediate);
		}
		
		public bool ShouldUsePointDelimiterBar() {
			return user.BarType == LeaderboardBarType.PointDelimiter;
		}
		
		/// <summary>
		/// Returns null when the user has no participation, is below the reward minimum, there is
		/// no current bracket, or the bracket has no rewards for the rank. Each IReward is cast to
		/// AppItemReward.
		/// </summary>
		public List<AppItemReward> GetRewardsList() {
			if (!ShouldShowNoParticipation() && IsEligibleForRewardsBasedOnPoints()) {
				KingOfTheHillBracket bracket = ManagedSingleton<KingOfTheHillEventManager>.Instance.GetCurrentBracket();
				if (bracket != null) {
					List<IReward> rewardsList = bracket.LeaderboardRewardsForRank(GetRankNumber());
					if (rewardsList != null) {
						return rewardsList.ConvertAll(x => (AppItemReward)x);
					}
				}
			}
	
			return null;
		}
	}
}
