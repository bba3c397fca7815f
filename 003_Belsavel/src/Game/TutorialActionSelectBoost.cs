/*
 * A tutorial step action that completes when a boost is selected. It subscribes ActionCompleted to
 * the static BoostSelected event on enter and removes it in CleanUp on exit.
 */
using Belsavel.Core.Protobuf;

namespace Belsavel.Game
{
    public class TutorialActionSelectBoost : TutorialAction
    {
        public TutorialActionSelectBoost()
        {
        }

        #region implemented abstract members of TutorialAction

        public override void SetupWithMessage(Belsavel.Core.Protobuf.ProtobufMessage message_)
        {

        }

        public override void OnStepEnter(AppPuzzleBoard board)
        {
            TutorialAction.BoostSelected += ActionCompleted;
        }

        public override void OnStepExit(AppPuzzleBoard board)
        {
            CleanUp();
        }

        public override TutorialActionType ActionType()
        {
            return TutorialActionType.TutorialActionTypeSelectPowerUp;
        }

        /// <summary>
        /// A bonus type is accepted only when BoostController reports a free item for it, so this
        /// step refuses the selection of any other boost.
        /// </summary>
        public override bool ValidBoostSelected(BonusType bonusType)
        {
            return BoostController.Instance.HasFreeItem (bonusType);
        }

        public override void CleanUp()
        {
            TutorialAction.BoostSelected -= ActionCompleted;
        }
        #endregion
    }
}
