/*
 * Builds and presents the social dialogs. ShowDialogWithType picks a controller by
 * SocialDialogType, fills it with prefab names, row sizes, limits and actions taken from app
 * singletons, and hands it to that controller's Present with the caller's presentation type. A
 * type that matches no case shows nothing. The ask-for-lives dialog is built in its own method and
 * is also opened from the inbox's ask button.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using Belsavel.UI;
using Belsavel.Core;
using Belsavel.Core.GameContext;
using Belsavel.Puzzle;
using Belsavel.Social;

namespace Belsavel.Game
{
    /// <summary>
    /// This class manages all Social Dialog Functions. 
    /// This should be used instead of calling the social dialog classes and functions directly.
    /// </summary> 
    public class SocialDialogHelper
    {
        /// <summary>
        /// Row size for the ask-for-lives dialog; the inbox sets its own 460 by 120.
        /// </summary>
        private static Vector2 _socialRowCellSize = new Vector2(460, 100);

        /// <summary>
        /// Keeps only friends whom the Facebook manager does not block from gift requests.
        /// </summary>
        private static Func<FacebookFriendPlayingGameMessage, bool> _canSendRequestChecker = (msg) =>
        {
            return !ThirdPartyFacebookManager.Instance.CantRequestGiftFromUser(msg.fbuid);
        };

        private static void ShowAskForLivesDialog(ViewPresentation presentationType)
        {
            var socialController = new PuzzleSocialController
            {
                prefabName = "RequestLivesDialog",
                rowPrefabName = "SocialRow",

                loadData = (requestableFriends) => {
                    // Fills the list the controller supplies with requestable friends passed
                    // through _canSendRequestChecker, then orders them by full name.
                    requestableFriends.AddRange(FacebookFriendsPlayingGame.Instance.RequestableFriends(50, _canSendRequestChecker));
                    requestableFriends.Sort((x, y) => x.Fullname.CompareTo(y.Fullname));
                },

                sendAction = fbuids => AppFacebookHelper.Instance.SendRequests(fbuids, AppConstants.Instance.GiftItemId(), AppFacebookHelper.Instance.SendRequestMessageText(), AppStrings.Instance.StringForKey("FB_DIALOG:SEND_REQUEST_DIALOG_TITLE")),
                inviteAction = AppFacebookHelper.Instance.Invite,
                cellSize = _socialRowCellSize
            };

            PuzzleSocialController.Present(socialController, presentationType);
        }

        public static void ShowDialogWithType(SocialDialogType type, ViewPresentation presentationType)
        {
            switch (type) {
                    case SocialDialogType.FBConnect:

                        // The login dialog shows the reward only when the helper says the login
                        // incentive should be awarded.
                        var fbLoginDialog = new FBLoginViewController {
                            showRewards = AppFacebookHelper.Instance.ShouldAwardLoginIncentive(),
                            rewardAmount = AppConstants.Instance.FacebookInitialLoginBonusFavor()
                        };

                        FBLoginViewController.Present(fbLoginDialog, presentationType);
                        break;

                    case SocialDialogType.Inbox:
                        // The inbox's ask-for-lives button reopens this method with Immediate
                        // presentation, whatever presentation the inbox itself used, and the
                        // invite button is hidden when invites are disabled.
                        var inboxController = new PuzzleInboxController {
                            maxRowsToDisplay = AppConstants.Instance.FacebookDialogConstants.maxInboxMessages,
                            newsRefreshInterval = AppConstants.Instance.NewsRefreshInterval,
                            groupDataRefreshInterval = AppConstants.Instance.GroupDataRefreshInterval,
                            connectToFacebookAction = delegate() { AppFacebookHelper.Instance.Login(); },
                            showAskForLivesAction = delegate() { ShowDialogWithType(SocialDialogType.AskForLives, ViewPresentation.Immediate); },
                            showInviteFriendAction = delegate() { AppFacebookHelper.Instance.Invite(); },
                            receivedGiftAction = AppFacebookHelper.Instance.ReceivedGift,
                            shouldShowInviteButton = !AppConstants.Instance.DisableFBInvites,
                            giftManager = SocialGiftManager.Instance,
                            prefabName = "InboxDialog",
                            rowPrefabName = "InboxRow",
                            cellSize = new Vector2(460, 120)
                        };

                        PuzzleInboxController.Present(inboxController, presentationType);
                        break;

                    case SocialDialogType.Invite:
                        // The invite intro dialog is presented with a default controller and no
                        // settings.
                        InviteIntroDialogController.Present(new InviteIntroDialogController(), presentationType);
                        break;
                            
                    case SocialDialogType.AskForLives: 
                        ShowAskForLivesDialog(presentationType);
                        break;
            }
        }
    }
}
