using System.Collections.Generic;
using Belsavel.Core;
using Belsavel.Core.ChangeEvents;

namespace Belsavel.UserStat
{
	/// <summary>
	/// The player's stats: a number per stat key and subkey, read from the game context. A value set
	/// here is kept on the device at once and sent to the server as a change event; values from the
	/// server replace it on the next update.
	/// </summary>
	public class UserStats<T> : GameContextModel<SharedUserStatDictionaryMessage> where T : UserStats<T>, new()
	{
		public const string kDefaultSubKey = "";

		private static T _instance;
		private readonly Dictionary<string, long> _localValues = new Dictionary<string, long>();

		public static T Instance
		{
			get { return _instance ?? (_instance = new T()); }
		}

		public long ValueForKey(string key, string subKey = kDefaultSubKey)
		{
			long value;
			if (_localValues.TryGetValue(LocalKey(key, subKey), out value))
			{
				return value;
			}
			UserStatSubkeyDictionaryMessage subkeys;
			if (Data != null && Data.data.TryGetValue(key, out subkeys) && subkeys != null && subkeys.data.TryGetValue(subKey, out value))
			{
				return value;
			}
			return 0;
		}

		public void SetValueForKey(long value, string key, string subKey = kDefaultSubKey)
		{
			_localValues[LocalKey(key, subKey)] = value;
			ChangeEventController.Instance.AddChangeEvent(new UpdateUserStatChangeEventMessage { statKey = key, statSubKey = subKey, statValue = value });
		}

		protected override void HandleDataUpdated(SharedUserStatDictionaryMessage data)
		{
			_localValues.Clear();
		}

		protected override void HandleOnDispose()
		{
			_instance = null;
			base.HandleOnDispose();
		}

		private static string LocalKey(string key, string subKey)
		{
			return key + "\n" + subKey;
		}
	}
}
