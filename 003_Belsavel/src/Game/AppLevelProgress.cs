/*
 * Declares an empty context model over AppUserInfoMessage, adding no members of its own.
 */
using Belsavel.Core;

namespace Belsavel.Game
{
    public class AppLevelProgress : GameContextModel<AppUserInfoMessage, AppLevelProgress> {
        public AppLevelProgress() {
        }
    }
}
