/*
 * Plain data passed to the new-king view: its controller, the new and old king's user info, and a
 * background image name.
 */
using Belsavel.Social;

namespace Belsavel.Game.LimitedTimeEvents.KingOfTheHill
{
    public class KingOfTheHillNewKingConfig
    {
        public KingOfTheHillNewKingViewController controller;
        public ForeignUserInfo newKing;
        public ForeignUserInfo oldKing;
        public string newKingBackgroundImageName;
    }
}
