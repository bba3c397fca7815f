using UnityEngine;

namespace Belsavel.OrderEntityComponentSystem
{
	/// <summary>
	/// An object whose sole purpose to make an object which is not a MonoBehaviour, into a MonoBehaviour.
	/// </summary>
	public interface IContainer<T>
	{
		/// <summary>
		/// Returns the plain object that this MonoBehaviour wraps.
		/// </summary>
		T GetContainedObject();
	}
}
