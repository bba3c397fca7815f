/*
 * Wraps the ForeignUserInfo of the user shown in the recent king view.
 */
using UnityEngine;
using Belsavel.Social;

namespace Belsavel.Game.UI
{
    public struct KingOfTheHillRecentKingViewConfig
    {
        public ForeignUserInfo userInfo;        
    }
}
