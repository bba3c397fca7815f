/*
 * Generic ordered dictionary declared in System.Collections.Specialized, next to the non-generic
 * interface it extends. Implementers supply typed index access, Add and Insert, as well as every
 * inherited member.
 */
using System.Collections.Generic;
using System.Collections;
using System.Collections.Specialized;
		
namespace System.Collections.Specialized
{
	public interface IOrderedDictionary<TKey, TValue> :
		ICollection, IEnumerable,
		IDictionary,
		IOrderedDictionary,
		IDictionary<TKey, TValue>, ICollection<KeyValuePair<TKey, TValue>>, IEnumerable<KeyValuePair<TKey, TValue>>
	{
		#region Generic extension API
		/// <summary>
		/// The new modifier hides the object-typed int indexer from the non-generic
		/// IOrderedDictionary.
		/// </summary>
		new TValue this[int index] { get; set; }
		int Add( TKey key, TValue value );
		void Insert( int index, TKey key, TValue value );
		#endregion
	}
}
