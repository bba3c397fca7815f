namespace Belsavel.Actions
{
	/// <summary>
	/// Something the game does on request (move the camera, show a spotlight, ...) that can be
	/// stopped midway or undone afterwards.
	/// </summary>
	public interface IGameAction
	{
		void Execute();
		void Stop();
		void Undo();
	}
}
