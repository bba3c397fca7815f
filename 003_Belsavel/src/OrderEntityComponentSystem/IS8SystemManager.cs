using System;
using UnityEngine;

namespace Belsavel.OrderEntityComponentSystem
{
	/// <summary>
	/// This interface defines behavior methods for an S8Manager.
	/// </summary>
	public interface IS8SystemManager
	{
		/// <summary>
		/// Constrained to class so that null can mean the system is absent.
		/// </summary>
		T GetSystem<T>() where T : class, IS8System;
		bool HasSystem(Type t);
		bool HasSystem<T>() where T : IS8System;
		/// <summary>
		/// Returns true when the manager has every listed system type.
		/// </summary>
		bool CheckIfSystemsExist(params Type[] types);
	}
}
