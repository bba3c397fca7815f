/*
 * Gives the disconnect dialog prefab a component the controller configures; Configure accepts the
 * controller but keeps nothing and does nothing.
 */
using UnityEngine;
using Belsavel.UI;
using Belsavel.Core;
using Belsavel.Social;

using Belsavel.LimitedTimeEvents.KingOfTheHill;

namespace Belsavel.Game.LimitedTimeEvents.KingOfTheHill
{
    public class KingOfTheHillDisconnectView : MonoBehaviour, IConfigurable<KingOfTheHillDisconnectViewController>
    {
        public void Configure(KingOfTheHillDisconnectViewController controller)
        {
        }
    }
}
