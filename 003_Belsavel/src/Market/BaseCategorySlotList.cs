/*
 * Gives typed access to market category slots kept in a CategorySlotDictionaryMessage whose values
 * are plain objects. Each read casts the stored value to T, so every value must be a T or the cast
 * throws InvalidCastException.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using Belsavel.Core.Protobuf;
using Belsavel.Core;

namespace Belsavel.Market
{
	public abstract class BaseCategorySlotList<T, S>: GameContextModel<CategorySlotDictionaryMessage, S> where T: ICategorySlotMessage where S:MonoBehaviour
	{
		protected BaseCategorySlotList(){}

		public T this[int categorySlotId]
		{
			get
			{
				return (T)Data.data[categorySlotId];
			}
		}

		public bool ContainsKey(int categorySlotId)
		{
			return Data.data.ContainsKey(categorySlotId);
		}

		public T LoadByIndex(int categoryIndex)
		{
			// An unknown id returns default(T), which is null when T is a class or interface type.
			if (!Data.data.ContainsKey(categoryIndex))
				return default(T);

			return (T)Data.data[categoryIndex];
		}

		public void CopyCategorySlotsToList(List<T> list)
		{
			foreach (KeyValuePair<int, object> keyValuePair in Data.data)
			{
				list.Add((T)keyValuePair.Value);
			}
		}

		public ICollection CategorySlots
		{
			get { return Data.data.Values; }
		}
	}

	public class CategorySlotList : BaseCategorySlotList<ICategorySlotMessage, CategorySlotList>{}
}
