using System.Collections.Generic;

using Belsavel.Core.ChangeEvents;
using Belsavel.MysteryBox.ChangeEvents;
using Belsavel.Rewards;

namespace Belsavel.MysteryBox
{
    /// <summary>
    /// Implementers will be able to intercept the play mystery box change event and modify it before it is sent.  This is mostly aimed at
    /// allowing modification of the SceneName, TransactionName and TransactionLocation.
    /// </summary>
    public interface IMysteryBoxChangeEventModifier
    {
        /// <param name="grantedRewards">The list of granted rewards.</param>
        /// <param name="playChangeEventMessage">The play change event message.</param>
        IChangeEvent HandleChangeEventWillBeSent(IList<IRewardDescriptor> grantedRewards, PlayMysteryBoxChangeEventMessage playChangeEventMessage, List<IChangeEvent> changeEventsSent);
    }
}
