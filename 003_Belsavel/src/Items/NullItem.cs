/*
 * Null-object IItem that ItemFactory returns when no IItem list is registered. Each getter logs
 * through S8Debug.LogMethod and returns 0 or an empty string.
 */
using Belsavel.Core;
using Belsavel.Items;

namespace Belsavel.Items
{
	public class NullItem : IItemIdInfo, IItem
	{
		private static NullItem _instance;
		
		public static NullItem Instance 
		{
			get 
			{
				if(_instance == null)
					_instance = new NullItem();
				return _instance;
			}
		}
		
		public int ItemId
		{
			get	{
				S8Debug.LogMethod();
				return 0;
			}
		}

		public string ItemKey
		{
			get {
				S8Debug.LogMethod();
				// Empty, not "0", even though a real Item with id 0 would give "0".
				return string.Empty;
			}
		}

		public string Name
		{
			get {
				S8Debug.LogMethod();
				return string.Empty;
			}
		}

		public int Quantity
		{
			get {
				S8Debug.LogMethod();
				return 0;
			}
		}

		public string Icon
		{
			get {
				S8Debug.LogMethod();
				return string.Empty;
			}
		}

		public string LabelReplacement
		{
			get {
				S8Debug.LogMethod();
				return string.Empty;
			}
		}

		public int BonusAmount
		{
			get {
				S8Debug.LogMethod();
				return 0;
			}
		}
	}
}
