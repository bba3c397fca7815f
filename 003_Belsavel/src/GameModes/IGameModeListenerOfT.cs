namespace Belsavel.GameModes
{
	/// <summary>
	/// A listener that registers for the one game mode T.
	/// </summary>
	public interface IGameModeListener<T> : IGameModeListener where T : GameMode
	{
	}
}
