/*
 * Static registry keyed by interface type, holding one item list and one null object per type.
 * Lookups use the list registered for T. Without one, GetItems returns a new empty list, LoadById
 * returns the registered null object (or null), and IsValid returns false. The static constructor
 * registers the null objects for IItem and ICellBoardItem, and re-raises game-context updates that
 * include the "Items" key as ItemListUpdated.
 */
using System;
using System.Collections.Generic;

using Belsavel.Core;
using Belsavel.Core.GameContext;

namespace Belsavel.Items
{
	public class ItemFactory
	{
		public static S8Event ItemListUpdated = new S8Event();
		private static Dictionary<Type, object> _nullObjects = new Dictionary<Type, object>();
		private static Dictionary<Type, object> _itemLists = new Dictionary<Type, object>();
		
		static ItemFactory()
		{
			GameContextController.OnGameContextUpdated +=HandleOnGameContextUpdated;
			RegisterNullObject<IItem>(NullItem.Instance);
			RegisterNullObject<ICellBoardItem>(NullCellBoardItem.Instance);
		}

		private static void HandleOnGameContextUpdated(Dictionary<string, object> updatedKeys)
		{
			// Updates that do not touch "Items" are ignored, so listeners only rebuild when item
			// data changes.
			if(!updatedKeys.ContainsKey("Items"))
			{
				return;
			}
			ItemListUpdated.Invoke();
		}

		public static void RegisterItemList<T>(IItemList<T> itemList) where T : class
		{
			// Registering again for the same type replaces the earlier list.
			_itemLists[typeof(T)] = itemList;
		}

		public static void RegisterNullObject<T>(T nullObject) where T : class
		{
			_nullObjects[typeof(T)] = nullObject;
		}
		
		public static List<T> GetItems<T>() where T : class
		{
			if(!HasItemList<T>())
			{
				return new List<T>();
			}
			
			IItemList<T> itemList = _itemLists[typeof(T)] as IItemList<T>;
			return itemList.Items;
		}
		
		public static T LoadById<T>(int itemId) where T : class
		{
			if(!HasItemList<T>())
			{
				// The caller gets null if no null object was registered for T.
				return GetNullObject<T>();
			}
			
			IItemList<T> itemList = _itemLists[typeof(T)] as IItemList<T>;
			return itemList.LoadById(itemId);
		}
		
		public static bool IsValid<T>(int itemId) where T : class
		{
			if(!HasItemList<T>())
			{
				return false;
			}
			
			IItemList<T> itemList = _itemLists[typeof(T)] as IItemList<T>;
			return itemList.IsValid(itemId);
		}
		
		private static T GetNullObject<T>() where T:class
		{
			if(!HasNullObject<T>())
			{
				return null;
			}
			
			T nullObject = _nullObjects[typeof(T)] as T;
			
			return (nullObject != null) ? nullObject : null;
		}

		private static bool HasNullObject<T>() where T : class
		{
			return _nullObjects.ContainsKey(typeof(T));
		}

		private static bool HasItemList<T>() where T : class
		{
			return _itemLists.ContainsKey(typeof(T));
		}
    }
}
