/*
 * Data for a user profile view: its controller, the user's 64-bit id, name, level, and current and
 * lifetime point totals.
 */
namespace Belsavel.Game.LimitedTimeEvents.KingOfTheHill
{
    public struct KingOfTheHillUserProfileViewConfig
    {
        public KingOfTheHillUserProfileViewController controller;        
        public long userId;
        public string userName;
        public int userLevel;
        public int userCurrentPoints;
        public int userLifetimePoints;
    }
}
