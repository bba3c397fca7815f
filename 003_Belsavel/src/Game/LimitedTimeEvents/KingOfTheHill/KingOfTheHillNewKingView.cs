/*
 * Dialog view that announces the player has lost the crown. Configure fills in the new and old
 * king's names and pictures and loads the background. It also decides whether the dethrone
 * animation plays or is skipped. The controller triggers the animation once the dialog finishes
 * showing. The claim button logs analytics and forwards to the controller.
 */
using UnityEngine;
using UnityEngine.UI;
using Belsavel.Core;
using Belsavel.UI;
using Belsavel.Game.Xt;
using Belsavel.Social;
using Belsavel.Analytics;
using Belsavel.Platform.Messages;
using Belsavel.Game.UI;
using Belsavel.LimitedTimeEvents.KingOfTheHill;

namespace Belsavel.Game.LimitedTimeEvents.KingOfTheHill
{
    public class KingOfTheHillNewKingView : MonoBehaviour, IConfigurable<KingOfTheHillNewKingConfig>
    {
        [SerializeField] private Animator _dethroneAnimation;
        [SerializeField] private FontController _newKingName;
        [SerializeField] private FontController _oldKingName;
        [SerializeField] private Image _newKingImage;
        [SerializeField] private Image _oldKingImage;
        [SerializeField] private Image _newKingBackgroundImage;
        
        /// <summary>
        /// When true, Start fires the skip trigger and StartDethroneAnimation does nothing, so
        /// exactly one of the two animator triggers is sent.
        /// </summary>
        private bool _skipDethrone;
        private KingOfTheHillNewKingViewController _controller;

        public void Configure(KingOfTheHillNewKingConfig config)
        {
            _controller = config.controller;

            _newKingName.text = config.newKing.Name;
            // Both kings use the same profile picture setup from their user info.
            AppProfilePictureUtils.Instance.SetupProfilePicture(_newKingImage, config.newKing);

            _oldKingName.text = config.oldKing.Name;
            AppProfilePictureUtils.Instance.SetupProfilePicture(_oldKingImage, config.oldKing);

            // This is a bot, so we show the name of the bot without going through the animation.
            _skipDethrone = config.oldKing.UserId == 0;

            if (_newKingBackgroundImage != null && string.IsNullOrEmpty(config.newKingBackgroundImageName) == false)
            {
                _newKingBackgroundImage.AsyncLoadSprite(config.newKingBackgroundImageName);
            }
        }

        /// <summary>
        /// Reads _skipDethrone, so it depends on Configure having already set the flag. Otherwise
        /// the flag stays false and the skip trigger is never sent.
        /// </summary>
        void Start()
        {
            if (_skipDethrone)
            {
                _dethroneAnimation.SetTrigger("SkipDethrone");
            }
        }

        /// <summary>
        /// Invoked by the controller when the dialog's show transition ends.
        /// </summary>
        public void StartDethroneAnimation()
        {
            if (!_skipDethrone)
            {
                _dethroneAnimation.SetTrigger("Dethrone");
            }
        }

        public void OnClaimButtonTapped()
        {

            // Taps before Configure has set a controller do nothing and log nothing.
            if (_controller != null)
            {
                var kingForeignUserInfo = ManagedSingleton<KingOfTheHillEventManager>.Instance.CurrentKingUserInfo();
                var eventProgress = ManagedSingleton<KingOfTheHillEventManager>.Instance.GetCurrentEventProgress();
                var bracketId = ManagedSingleton<KingOfTheHillEventManager>.Instance.GetCurrentBracketId();

                // The current king's user id decides the result label. An id above zero counts as
                // a player; zero or below is logged as a bot.
                string ncValue = kingForeignUserInfo.UserId > 0 ? "LostToPlayer" : "LostToBot";

                // The logged quantity is the enthronement duration from the current event
                // progress.
                KingOfTheHillTracker.LogKingOfTheHill("KohEventStage",
                                    "CrownLossDialog",
                                    4,
                                    "Click",
                                    bracketId,
                                    quantity: eventProgress.GetEnthronementDuration(),
                                    result: ncValue);

                _controller.OnClaimButtonTapped();
            }
        }
    }
}
