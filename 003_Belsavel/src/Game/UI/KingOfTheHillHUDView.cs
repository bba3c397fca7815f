/*
 * Shows the King of the Hill HUD: the event world's name, a row of recent kings, the current
 * king's picture and name, and a fox character animation. Configure pulls all of this from the
 * controller and the event manager, and the controller calls it again whenever that data changes.
 * The three buttons log a click with the current bracket and then ask the controller to open the
 * matching dialog. The fox animation plays frame ranges chosen by AnimationState. On its first use
 * it loads its material asynchronously and keeps the mesh renderer off until the material arrives.
 */
namespace Belsavel.Game.UI
{
    using System.Collections.Generic;
    using UnityEngine;
    using Belsavel.LimitedTimeEvents.KingOfTheHill;
    using Belsavel.Game.LimitedTimeEvents.KingOfTheHill;
    using Belsavel.Core;
    using Belsavel.Social;
    using Belsavel.Game;
    using Belsavel.UI;
    using Unibill;

    public class KingOfTheHillHUDView : MonoBehaviour, IS8MeshDelegate, ITutorialSpotlightProvider
    {
        /// <summary>
        /// Idle and LargeCelebrate loop. After the small or medium celebration finishes,
        /// AnimationDidFinish returns the fox to Idle.
        /// </summary>
        public enum AnimationState
        {
            Idle,
            SmallCelebrate,
            MediumCelebrate,
            LargeCelebrate,
        }

        [SerializeField] private UnityEngine.UI.Button _eventInfoButton;
        [SerializeField] private UnityEngine.UI.Button _rewardInfoButton;
        [SerializeField] private UnityEngine.UI.Button _leaderboardButton;
        [SerializeField] private FontController _eventWorldNameText;
        [SerializeField] private GameObject _recentKingsContainer;
        /// <summary>
        /// There is a fixed number of slots; each one is filled from the recent-kings list in
        /// order.
        /// </summary>
        [SerializeField] private KingOfTheHillRecentKingView[] _recentKings;
        [SerializeField] private GameObject _currentKingContainer;
        [SerializeField] private UnityEngine.UI.Image _currentKingImage;
        [SerializeField] private FontController _currentKingName;
        [SerializeField] private UnityEngine.UI.Image _currentKingStarburst;
        [SerializeField] private S8Mesh _foxAnimation;
        [SerializeField] private MeshRenderer _foxMeshRenderer;

        private ForeignUserInfo _currentKingUserInfo;
        private KingOfTheHillHUDViewController _controller;
        private AnimationState _animationState = AnimationState.Idle;
        /// <summary>
        /// Set only inside the material-load callback, so it stays false until the material has
        /// arrived.
        /// </summary>
        private bool _animationInitialized;

        /// <summary>
        /// The controller is stored first because the setup steps that follow read from it.
        /// </summary>
        public void Configure(KingOfTheHillHUDViewController inputController)
        {
            _controller = inputController;
            _eventWorldNameText.text = _controller.GetEventWorldName();
            SetUpRecentKings(inputController);
            SetUpCurrentKing();
        }

        private void SetUpRecentKings(KingOfTheHillHUDViewController inputController)
        {
            List<ForeignUserInfo> recentKingUserInfos = ManagedSingleton<KingOfTheHillEventManager>.Instance.RecentKingUserInfos();
            // With a null or empty list the whole row is hidden and the slot views are not
            // touched.
            bool hasRecentKings = recentKingUserInfos != null && recentKingUserInfos.Count > 0;

            if (hasRecentKings)
            {
                for (int i = 0; i < _recentKings.Length; ++i)
                {
                    KingOfTheHillRecentKingViewConfig config = new KingOfTheHillRecentKingViewConfig();
                    // With 3 slots and 2 kings, the third slot gets null; kings beyond the number
                    // of slots are not shown.
                    config.userInfo = i < recentKingUserInfos.Count ? recentKingUserInfos[i] : null;
                    _recentKings[i].Configure(config);
                }
            }

            _recentKingsContainer.SetActive(hasRecentKings);
        }

        private void SetUpCurrentKing()
        {
            _currentKingUserInfo = ManagedSingleton<KingOfTheHillEventManager>.Instance.CurrentKingUserInfo();
            // A user id of 0 counts as having no current king, the same as null.
            if (_currentKingUserInfo != null && _currentKingUserInfo.UserId != 0)
            {
                AppProfilePictureUtils.Instance.SetupProfilePicture(_currentKingImage, _currentKingUserInfo);
                _currentKingName.text = _currentKingUserInfo.Name;
                // The starburst is shown only when the local user is the current king.
                _currentKingStarburst.enabled = _currentKingUserInfo.UserId == UserInfo.Instance.Id;
                _currentKingContainer.SetActive(true);
            }
            else
            {
                _currentKingContainer.SetActive(false);
            }
        }

        public void OnEventInfoButtonPressed()
        {
            int bracketId = ManagedSingleton<KingOfTheHillEventManager>.Instance.GetCurrentBracketId();
            KingOfTheHillTracker.LogKingOfTheHill("KohHUD", "EventFaqHUD", -1, "Click", bracketId);
            _controller.ShowInfoDialog();
        }

        public void OnRewardInfoButtonPressed()
        {
            int bracketId = ManagedSingleton<KingOfTheHillEventManager>.Instance.GetCurrentBracketId();
            KingOfTheHillTracker.LogKingOfTheHill("KohHUD", "MenuRewardHUD", -1, "Click", bracketId);
            _controller.ShowRewardInfoDialog();
        }

        public void OnLeaderboardButtonPressed()
        {
            int bracketId = ManagedSingleton<KingOfTheHillEventManager>.Instance.GetCurrentBracketId();
            KingOfTheHillTracker.LogKingOfTheHill("KohHUD", "MenuLeaderboardHUD", -1, "Click", bracketId);
            _controller.ShowLeaderboardDialog();
        }

        public ITutorialSpotlightFilter SpotlightFilterForType(TutorialHighlightType highlightType)
        {
            return null;
        }

        /// <summary>
        /// Runs when the mesh animation finishes, because this view sets itself as the mesh's
        /// animation delegate. LargeCelebrate restarts itself, and any other state falls back to
        /// Idle.
        /// </summary>
        public void AnimationDidFinish()
        {
            switch (_animationState)
            {
                case AnimationState.LargeCelebrate:
                    SetAnimationState(AnimationState.LargeCelebrate);
                    break;
                default:
                    SetAnimationState(AnimationState.Idle);
                    break;
            }
        }

        public void StartAnimation(AnimationState animation)
        {
            // A request for the same non-idle state that is already set is ignored, so a
            // celebration is not restarted; Idle is always applied. Nothing is applied while the
            // view is inactive.
            if ((animation != AnimationState.Idle && _animationState == animation) || !this.isActiveAndEnabled)
            {
                return;
            }
            SetAnimationState(animation);
        }

        private void SetAnimationState(AnimationState animationState)
        {
            // The state is stored before the frame lookup, so AnimationDidFinish later sees the
            // state that was actually started.
            _animationState = animationState;
            if (!_animationInitialized)
            {
                InitializeFoxAnimation();
            }
            bool isLoopingAnimation = false;
            if (_animationState == AnimationState.Idle || _animationState == AnimationState.LargeCelebrate)
            {
                isLoopingAnimation = true;
            }
            // The start and end frames for the state are written directly into the mesh, and the
            // looping flag decides whether the single play repeats.
            KingOfTheHillCharacterPbinUtils.SetupFramesForKey(_animationState, out _foxAnimation.startFrame, out _foxAnimation.endFrame);
            _foxAnimation.numberOfPlays = 1;
            _foxAnimation.loopedAnimation = isLoopingAnimation;
            _foxAnimation.ResetAndPlay();
        }

        private void InitializeFoxAnimation()
        {
            _foxAnimation.animationDelegate = this;
            _foxAnimation.SetFrameRange = true;
            _foxAnimation.pbinPath = "fox/fox.pbin";
            // The renderer stays off until the material has loaded, so the mesh is not drawn
            // without it.
            _foxMeshRenderer.enabled = false;
            MaterialLoader.LoadMaterial("koth_fox_material", delegate(Material material) {
                // The same loaded material is given to both the mesh and its renderer, and only
                // then is the animation marked as initialized.
                _foxAnimation.shareMaterial = true;
                _foxAnimation.material = material;
                _foxMeshRenderer.enabled = true;
                _foxMeshRenderer.sharedMaterial = material;
                _animationInitialized = true;
            });
        }
	}
}
