/*
 * Delegate shape for game action callbacks: the action that raised it plus event arguments.
 */
using System;

namespace Belsavel.Actions {
	public delegate void GameActionCallback (IGameAction sender, EventArgs args);
}
