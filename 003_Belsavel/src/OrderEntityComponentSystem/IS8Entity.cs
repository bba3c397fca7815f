using System;

namespace Belsavel.OrderEntityComponentSystem
{
	/// <summary>
	/// This interface defines behavior methods for an Entity which belongs to an S8Manager.
	/// </summary>
	public interface IS8Entity
	{
		/// <summary>
		/// Constrained to class so that null can mean the component is absent.
		/// </summary>
		T GetComponent<T>() where T : class, IS8Component;
		bool HasComponent(Type t);
		bool HasComponent<T>() where T : IS8Component;
		/// <summary>
		/// Returns true when the entity has every listed component type.
		/// </summary>
		bool CheckIfComponentsExist(params Type[] types);
	}
}
