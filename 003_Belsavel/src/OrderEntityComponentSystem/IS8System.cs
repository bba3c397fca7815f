/*
 * A system set up with its IS8SystemManager and initialised with a game context controller and
 * parent MonoBehaviour.
 */
using Belsavel.OrderEntityComponentSystem;

namespace Belsavel.OrderEntityComponentSystem
{
	public interface IS8System
	{
		void SetupWithManager(IS8SystemManager manager);
		void InitGameContextModel(Belsavel.Core.IGameContextController gcController, UnityEngine.MonoBehaviour parent);
	}
}
