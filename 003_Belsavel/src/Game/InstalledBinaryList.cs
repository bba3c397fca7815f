using Belsavel.Core;
using Belsavel.Core.GameContext;

namespace Belsavel.Game
{
    /// <summary>
    /// The other apps of the studio the player has installed, from the "InstalledBinaryList" game
    /// context property.
    /// </summary>
    public class InstalledBinaryList : GameContextModel<InstalledBinaryListMessage>
    {
        private static InstalledBinaryList _instance;
        public static InstalledBinaryList Instance
        {
            get
            {
                if (_instance == null)
                {
                    _instance = new InstalledBinaryList();
                }
                return _instance;
            }
        }

        protected override void HandleOnDispose()
        {
            _instance = null;
            base.HandleOnDispose();
        }
    }
}
