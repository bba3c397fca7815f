/*
 * A base system that stores its manager before calling the SetupCallbacks hook, so an override of
 * the hook can already use _manager.
 */
using Belsavel.Core;
using UnityEngine;


namespace Belsavel.OrderEntityComponentSystem
{
	public class S8System : IS8System
	{
		protected IS8SystemManager _manager;
		
		public void SetupWithManager(IS8SystemManager manager)
		{
			_manager = manager;
			SetupCallbacks();
		}
		
		public virtual void InitGameContextModel(IGameContextController gcController, MonoBehaviour parent) {}
		
		protected virtual void SetupCallbacks() {}
	}
}
