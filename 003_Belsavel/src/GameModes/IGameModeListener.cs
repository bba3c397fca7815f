namespace Belsavel.GameModes
{
	/// <summary>
	/// Game mode listener interface for objects that need to keep track of changes to
	/// the the game mode.
	/// </summary>
    public interface IGameModeListener
    {
        /// <summary>
        /// Will and Did calls come in pairs around each change of game mode.
        /// </summary>
        void WillEnterGameMode();
        void DidEnterGameMode();
        /// <summary>
        /// Reenter calls happen when the same mode is entered again.
        /// </summary>
        void WillReenterGameMode();
        void DidReenterGameMode();
        void WillLeaveGameMode();
        void DidLeaveGameMode();
        /// <summary>
        /// Tracks whether the listener is subscribed, so it is not added twice.
        /// </summary>
        bool IsSubscribed { get; set; }
    }
}
