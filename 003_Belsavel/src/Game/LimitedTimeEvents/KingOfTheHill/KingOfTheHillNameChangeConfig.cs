/*
 * Name change dialog setup: controller, dialog text and character image name.
 */
namespace Belsavel.Game.LimitedTimeEvents.KingOfTheHill
{
    public struct KingOfTheHillNameChangeConfig
    {
        public KingOfTheHillNameChangeViewController controller;
        public string dialogString;
        public string characterImageName;
    }
}
