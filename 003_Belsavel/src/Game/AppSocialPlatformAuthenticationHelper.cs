/*
 * Builds the social sign-on pieces the shared sign-on code works through. It decides whether
 * platform login may start on its own, and wraps profile messages in profiles with guest-name
 * fallbacks. A factory fills those messages from local game state. When device and cloud accounts
 * conflict, the view controller sorts the given profiles into a device slot and a cloud slot,
 * queues a dialog that shows both side by side, and opens a confirmation dialog for the chosen
 * one. Only when that is confirmed does it hand the profile to the caller's callback and hide the
 * selection dialog.
 */
using System.Collections.Generic;
using Belsavel.Core;
using Belsavel.Core.AppConstants;
using Belsavel.Core.Protobuf;
using Belsavel.Core.SocialSignOn;
using Belsavel.Currency;
using Belsavel.Social;
using Belsavel.UI;
using UnityEngine;
using UnityEngine.UI;

namespace Belsavel.Game
{
    /// <summary>
    /// Decides whether the platform sign-in may start without the player asking for it.
    /// </summary>
    public class AppSocialPlatformAuthenticationHelper : ISocialPlatformAuthenticationHelper
    {
        /// <summary>
        /// Holds no state, so there is nothing to release.
        /// </summary>
        public void Cleanup()
        {

        }

        public bool CanAuthenticateAutomatically()
        {
            // Automatically attempt to log in platform if we're already logged in
            // and either a constant is turned on or the network is already signed in.
            bool isLoggedIn = LoginController.Instance.isLoggedIn;

            bool forceAttemptLogin = false;
            // If SharedConstants isn't available yet, the force flag stays false, and only a
            // silent sign-in on this platform's network can allow automatic login.
            if (SharedConstants.IsAvailable())
            {
                forceAttemptLogin = SharedConstants.Instance.AutomaticLoginToSocialPlatform;
            }

            string networkString = SocialPlatformUtils.Instance.GetNetworkName();
            // Compares the platform's network name against the social ids the sign-on manager
            // already holds.
            bool isSignedInSilently = SocialSignOnManager.Instance.DoSignedInSocialIdsContainNetwork(networkString);
            return (isLoggedIn && (forceAttemptLogin || isSignedInSilently));
        }
    }

    /// <summary>
    /// Read-only profile over one AppSocialUserProfileMessage; every property reads the wrapped
    /// message at access time.
    /// </summary>
    public class AppSocialUserProfile : ISocialUserProfile
    {
        public bool IsCurrentProfile { get { return _profileMessage.isCurrentProfile; } }
        public string AccountId      { get { return _profileMessage.accountId; } }
        public string Network        { get { return _profileMessage.network; } }

        /// <summary>
        /// Checks the raw message field, not the fallback below, so callers use it to tell a real
        /// network name from the guest text.
        /// </summary>
        public bool HasNetworkDisplayName { get { return !string.IsNullOrEmpty(_profileMessage.networkDisplayName); } }
        public string NetworkDisplayName 
        { 
            get 
            { 
                if (!string.IsNullOrEmpty(_profileMessage.networkDisplayName))
                {
                    return _profileMessage.networkDisplayName;
                }
                else
                {
                    return AppStrings.Instance.StringForKey("SOCIAL_SIGN_ON:GUEST_USER_NAME");
                }
            } 
        }

        public int SecsSinceLastLogin { get { return _profileMessage.secsSinceLastLogin; } }

        // Payload
        public string Name           
        { 
            get 
            { 
                if (!string.IsNullOrEmpty(_profileMessage.name))
                {
                    return _profileMessage.name;
                }
                else
                {
                    return AppStrings.Instance.StringForKey("SOCIAL_SIGN_ON:GUEST_USER_NAME");
                }
            } 
        }

        public int Level             { get { return _profileMessage.level; } }
        public int FavorAmount       { get { return _profileMessage.favorAmount; } }

        /// <summary>
        /// Derives the avatar sprite from the network; "facebook" gives "realid_facebook_icon.png",
        /// and a null network gives "realid_default_icon.png".
        /// </summary>
        public string AvatarImageName
        {
            get
            {
                string network = Network;
                if (network == null)
                    network = "default";
                return string.Format("realid_{0}_icon.png", network);
            }
        }

        private AppSocialUserProfileMessage _profileMessage;

        public AppSocialUserProfile(AppSocialUserProfileMessage profileMessage)
        {
            this._profileMessage = profileMessage;
        }
    }

    public class AppSocialUserProfileFactory : ISocialUserProfileFactory
    {
        public ISocialUserProfile GetSocialUserProfileFromMessage(ProtobufMessage message)
        {
            // The as cast gives null for any other message type, and the profile then wraps null.
            AppSocialUserProfileMessage profileMessage = message as AppSocialUserProfileMessage;
            AppSocialUserProfile profile = new AppSocialUserProfile(profileMessage);
            return profile;
        }

        /// <summary>
        /// Returns null for a network that has no entry in the display-name table.
        /// </summary>
        string GetNetworkDisplayName(string network)
        {
            return SocialConstants.kSocialNetworkDisplayNames.GetValueOrDefault(network, null);
        }

        /// <summary>
        /// Starts as a guest and walks the signed-in networks in list order. The display name is
        /// overwritten on every pass, while facebook sets network and name and stops the loop. For
        /// gamecenter or googleplay it sets them but keeps going. So ["gamecenter","facebook"] ends
        /// as facebook. ["googleplay","other"] keeps googleplay with the platform user name but
        /// takes the display name from "other".
        /// </summary>
        public ISocialUserProfile GetCurrentProfile()
        {
            AppSocialUserProfileMessage messageData = new AppSocialUserProfileMessage();
            messageData.name = AppStrings.Instance.StringForKey("SOCIAL_SIGN_ON:GUEST_USER_NAME");

            var networks = SocialSignOnManager.Instance.GetListOfSignedInNetworks();

            for (int i = 0; i < networks.Count; i++)
            {
                string network = networks[i];

                messageData.networkDisplayName = GetNetworkDisplayName(network);

                if (network.Equals("facebook"))
                {
                    messageData.network = network;
                    messageData.name = FacebookManager.Instance.GetMyProfile().Fullname;
                    break;
                }
                else if (network.Equals("gamecenter") || network.Equals("googleplay"))
                {
                    messageData.network = network;
                    messageData.name = SocialPlatformUtils.Instance.GetUserName();
                }
            }

            // Level and favor come from the local game state; isCurrentProfile true is what places
            // this profile in the device slot of the conflict view.
            messageData.level = UserInfo.Instance.Level;
            messageData.favorAmount = LegacyCurrencyManagerFactory.GetCurrencyManager().CurrencyAmount(CurrencyType.Favor);
            messageData.secsSinceLastLogin = 0;
            messageData.isCurrentProfile = true;
            
            ISocialUserProfile profile = GetSocialUserProfileFromMessage(messageData);

            return profile;
        }

        /// <summary>
        /// Same local progress but with no network and isCurrentProfile false, so a conflict view
        /// puts it on the non-current side with the play-as-guest header.
        /// </summary>
        public ISocialUserProfile GetCurrentProfileAsGuest()
        {
            AppSocialUserProfileMessage messageData = new AppSocialUserProfileMessage();
            messageData.name = AppStrings.Instance.StringForKey("SOCIAL_SIGN_ON:GUEST_USER_NAME");            
            messageData.level = UserInfo.Instance.Level;
            messageData.favorAmount = LegacyCurrencyManagerFactory.GetCurrencyManager().CurrencyAmount(CurrencyType.Favor);
            messageData.secsSinceLastLogin = 0;
            messageData.isCurrentProfile = false;
            
            ISocialUserProfile profile = GetSocialUserProfileFromMessage(messageData);

            return profile;
        }

        /// <summary>
        /// A guest with zero level and favor and no network, so its avatar resolves to
        /// "realid_default_icon.png".
        /// </summary>
        public ISocialUserProfile GetEmptyUserProfile()
        {
            AppSocialUserProfileMessage messageData = new AppSocialUserProfileMessage();
            messageData.name = AppStrings.Instance.StringForKey("SOCIAL_SIGN_ON:GUEST_USER_NAME");
            messageData.level = 0;
            messageData.favorAmount = 0;
            messageData.secsSinceLastLogin = 0;
            messageData.isCurrentProfile = false;

            ISocialUserProfile profile = GetSocialUserProfileFromMessage(messageData);

            return profile;
        }
    }

		/// <summary>
		/// Shows two account cards, one for the profile on the device and one for the profile in
		/// the cloud, and turns button presses into controller calls.
		/// </summary>
		public class AppConflictingSocialUserView : MonoBehaviour, IConfigurable<AppConflictingSocialUserViewController>
		{
			[SerializeField] private AccountItemView _onDeviceAccountItemView;
			[SerializeField] private AccountItemView _inCloudAccountItemView;
			
			private AppConflictingSocialUserViewController _controller;
			
			public void Configure(AppConflictingSocialUserViewController controller)
			{
				_controller = controller;
				
				// Each card takes the other card's profile as its alternate, because its footer
				// and transfer texts name the other side's network.
				_onDeviceAccountItemView.SetupView(controller.DeviceSocialUserProfile, controller.CloudSocialUserProfile, controller.UserWillGetTransferred);
				_inCloudAccountItemView.SetupView(controller.CloudSocialUserProfile, controller.DeviceSocialUserProfile, controller.UserWillGetTransferred);
			}
			
			public void OnSelectionPressed()
			{
				// Only the device card's toggle is read; whenever it is off, the cloud profile is
				// the one chosen.
				if (_onDeviceAccountItemView.toggle.isOn)
				{
					_controller.ShowConfirmationDialog(_controller.DeviceSocialUserProfile);
				}
				else
				{
					_controller.ShowConfirmationDialog(_controller.CloudSocialUserProfile);
				}
			}
			
			public void OnInfoPressed()
			{
				_controller.OpenInfoDialog();
			}
			
			/// <summary>
			/// The device toggle alone drives the visuals of both cards, so they always show
			/// opposite selected states.
			/// </summary>
			public void OnAccountToggled()
			{
				bool showOnDeviceUI = _onDeviceAccountItemView.toggle.isOn;
				_onDeviceAccountItemView.selectedState.SetActive(showOnDeviceUI);
				_onDeviceAccountItemView.notSelectedState.SetActive(!showOnDeviceUI);
				
				_inCloudAccountItemView.selectedState.SetActive (!showOnDeviceUI);
				_inCloudAccountItemView.notSelectedState.SetActive(showOnDeviceUI);
			}
			
			/// <summary>
			/// Serialized so the inspector fills it; the arrays are parallel, with index i of each
			/// one belonging to the same copy of the card.
			/// </summary>
			[System.Serializable]
			struct AccountItemView
			{
				public Image[]         userIcon;
				public FontController[] nameLabel;
				public FontController[] levelLabel;
				public FontController[] favorLabel;
				public FontController[] headerLabel;
				public FontController[] subheaderLabel;
				public FontController[] footerLabel;
				public Toggle          toggle;
				public GameObject      selectedState;
				public GameObject      notSelectedState;
				
				/// <summary>
				/// Both sources are cast to AppSocialUserProfile. The header depends on whether
				/// this is the current profile and whether it has a network display name. The
				/// subheader is the continue text for the current profile, and otherwise the
				/// transfer or last-login text. The footer warns about logout from the alternate's
				/// network.
				/// </summary>
				public void SetupView(ISocialUserProfile dataSource,
				                      ISocialUserProfile alternateDataSource,
				                      bool userWillGetTransferred = false)
				{
					AppSocialUserProfile profile = dataSource as AppSocialUserProfile;
					AppSocialUserProfile alternateProfile = alternateDataSource as AppSocialUserProfile;
					
					// The loop is bounded by nameLabel, so every other array must have at least as
					// many entries or indexing throws.
					for (int i = 0; i < nameLabel.Length; i++)
					{
						userIcon[i].AsyncLoadSprite(profile.AvatarImageName);
						nameLabel[i].text  = profile.Name;
						levelLabel[i].text = AppStrings.Instance.StringForKey("SOCIAL_SIGN_ON:LEVEL_NUMBER", profile.Level);
						favorLabel[i].text = profile.FavorAmount.ToString();
						
						if (profile.IsCurrentProfile)
						{
							if (profile.HasNetworkDisplayName)
							{
								headerLabel[i].text = AppStrings.Instance.StringForKey("SOCIAL_SIGN_ON:NETWORK_STAY_ON_TEXT", profile.NetworkDisplayName);
							}
							else
							{
								headerLabel[i].text = AppStrings.Instance.StringForKey("SOCIAL_SIGN_ON:PLAY_AS_GUEST_TEXT");
							}
							subheaderLabel[i].text = AppStrings.Instance.StringForKey("SOCIAL_SIGN_ON:CONTINUE_WITH_CURRENT_TEXT");
						}
						else
						{
							if (profile.HasNetworkDisplayName)
							{
								headerLabel[i].text = AppStrings.Instance.StringForKey("SOCIAL_SIGN_ON:CONNECT_TO_TEXT", profile.NetworkDisplayName);
							}
							else
							{
								headerLabel[i].text = AppStrings.Instance.StringForKey("SOCIAL_SIGN_ON:PLAY_AS_GUEST_TEXT");
							}							
							
							if (userWillGetTransferred)
							{
								subheaderLabel[i].text = AppStrings.Instance.StringForKey("SOCIAL_SIGN_ON:PROGRESS_WILL_BE_TRANSFERRED_TEXT", alternateProfile.NetworkDisplayName);
							}
							else
							{
								// The localized last-login template is filled with the seconds
								// since last login, formatted by TimeUtils.
								subheaderLabel[i].text = string.Format(AppStrings.Instance.StringForKey("SOCIAL_SIGN_ON:LAST_LOGIN_TEXT"), TimeUtils.FormatTwoDigitDHMSString(profile.SecsSinceLastLogin));
							}
						}
						
						// Cleared first, so the footer stays empty when the alternate profile has
						// no network display name.
						footerLabel[i].text = string.Empty;
						if (alternateProfile.HasNetworkDisplayName)
						{
							footerLabel[i].text = AppStrings.Instance.StringForKey("SOCIAL_SIGN_ON:YOU_WILL_BE_LOGGED_OUT_TEXT", alternateProfile.NetworkDisplayName);
						}
					}
				}
			}
		}
		
		/// <summary>
		/// Holds the two conflicting profiles and the caller's callback; the callback runs only
		/// after the player confirms a choice in the second dialog.
		/// </summary>
		public class AppConflictingSocialUserViewController : IConflictingSocialUserViewController, IViewEventSubscriber, IViewDismissSubscriber
		{
			private AppConflictingSocialUserView _selectAccountView;
			
			private ISocialUserProfile _deviceSocialUserProfile;
			private ISocialUserProfile _cloudSocialUserProfile;
			
			private bool _userWillGetTransferred = false;
			public ISocialUserProfile DeviceSocialUserProfile { get { return _deviceSocialUserProfile; } }
			public ISocialUserProfile CloudSocialUserProfile  { get { return _cloudSocialUserProfile;  } }
			
			public bool UserWillGetTransferred { get { return _userWillGetTransferred; } }
			
			/// <summary>
			/// Starts as a no-op delegate, so Invoke never runs on null.
			/// </summary>
			private SocialSignOnManager.SelectUserProfileCallback _onSelectAccountCallback = delegate { };
			
			public void SetOnSelectAccountEvent(SocialSignOnManager.SelectUserProfileCallback callback)
			{
				// A null callback is swapped for a no-op to keep that rule.
				if (callback == null)
				{
					callback = delegate { };
				}
				
				_onSelectAccountCallback = callback;
			}
			
			public void ShowView(List<ISocialUserProfile> userProfiles, SocialSignOnManager.SelectUserProfileCallback callback, bool userWillGetTransferred = false)
			{
				// Each profile marked current goes to the device slot and every other one to the
				// cloud slot. With several of one kind the last wins, and with none of a kind that
				// slot keeps its earlier value.
				for (int i = 0; i < userProfiles.Count; i++)
				{
					if (userProfiles[i].IsCurrentProfile)
					{
						this._deviceSocialUserProfile = userProfiles[i];
					}
					else
					{
						this._cloudSocialUserProfile = userProfiles[i];
					}
				}
				
				_userWillGetTransferred = userWillGetTransferred;
				
				SetOnSelectAccountEvent(callback);
				// Queues the dialog instead of building it here; the presentation manager runs the
				// parameterless ShowView when its turn comes.
				Present(this, ViewPresentation.Immediate);
			}
			
			public static void Present(AppConflictingSocialUserViewController controller, ViewPresentation type)
			{
				// The same parameterless ShowView is what OnViewDismiss later removes from the
				// manager.
				Singleton<ViewPresentationManager>.Instance.Push(controller.ShowView, type);
			}
			
			void ShowView()
			{
				// Pauses the main canvas snapshot before the dialog is created;
				// SnapshotRemovalBehavior is attached to the dialog further down.
				Snapshotter.MainCanvasSnapshotter.PauseAndDisplay();
				
				ViewManagerRegistry.MainViewManager.Create<Dialog>("GameAccountSelectDialog", (Dialog dialog) =>
				                                           {
					// The cards are configured before Show, so the dialog appears already filled.
					_selectAccountView = dialog.GetComponent<AppConflictingSocialUserView>();
					_selectAccountView.Configure(this);
					
					dialog.GetOrAddComponent<AndroidBackNoOpBehavior>();
					dialog.GetOrAddComponent<SnapshotRemovalBehavior>();
					
					// Subscribing is what gets OnViewDismiss called when the dialog closes.
					dialog.SubscribeToViewEvents(this);
					dialog.Show();
				});
			}
			
			/// <summary>
			/// Takes the queued entry off the presentation manager and drops the subscription made
			/// when the dialog was created.
			/// </summary>
			public void OnViewDismiss(GameObject view)
			{
				Singleton<ViewPresentationManager>.Instance.Remove(ShowView);
				
				view.GetComponent<Dialog>().UnsubscribeToViewEvents(this);
			}
			
			public void OpenInfoDialog()
			{
				FAQViewController.Present(new FAQViewController());
			}
			
			/// <summary>
			/// Given to the confirmation dialog as its callback: it first passes the choice to the
			/// caller, then hides the selection dialog.
			/// </summary>
			public void ConfirmSelection(ISocialUserProfile selectedProfile)
			{
				_onSelectAccountCallback.Invoke(selectedProfile);
				
				CloseDialog();
			}
			
			/// <summary>
			/// A new confirmation controller is made on each press, and the selection dialog stays
			/// open beneath it until the choice is confirmed.
			/// </summary>
			public void ShowConfirmationDialog(ISocialUserProfile selectedProfile)
			{
				ISocialUserConfirmationViewController confirmationController = new AppSocialUserConfirmationViewController();
				confirmationController.ShowView(selectedProfile, ConfirmSelection);
			}
			
			/// <summary>
			/// Relies on _selectAccountView, which is set only once the dialog has been created.
			/// </summary>
			void CloseDialog()
			{
				_selectAccountView.GetComponent<Dialog>().Hide();
			}
		}
    public class AppSocialSignOnMessagePresenter : ISocialSignOnMessagePresenter
    {
        public void ShowReconnectToGameCenterView()
        {
            MessageViewController controller = new MessageViewController(null, null, "GameAccountAlmostDialog", null, null, null, null, false, true, true, null, null);

            MessageViewController.Present(controller, ViewPresentation.Immediate);
        }
    }
		
		/// <summary>
		/// Shows the one profile being confirmed, with its avatar, name, level and favor, and sends
		/// the cancel and confirm buttons to the controller.
		/// </summary>
		public class AppSocialUserConfirmationView : MonoBehaviour, IConfigurable<AppSocialUserConfirmationViewController>
		{
			[SerializeField] private Image _userIcon;
			[SerializeField] private FontController _nameLabel;
			[SerializeField] private FontController _levelLabel;
			[SerializeField] private FontController _favorLabel;
			private AppSocialUserConfirmationViewController _controller;
			public void Configure(AppSocialUserConfirmationViewController controller)
			{
				this._controller = controller;
				AppSocialUserProfile profile = controller.UserProfile as AppSocialUserProfile;
				_userIcon.AsyncLoadSprite(profile.AvatarImageName);
				_nameLabel.text  = profile.Name;
				_levelLabel.text = AppStrings.Instance.StringForKey("SOCIAL_SIGN_ON:LEVEL_NUMBER", profile.Level);
				_favorLabel.text = profile.FavorAmount.ToString();
			}
			public void OnSelectionCanceled()
			{
				_controller.CancelSelection();
			}
			
			public void OnSelectionConfirmed()
			{
				_controller.ConfirmSelection();
			}
		}
}
