using System.Collections.Generic;
using UnityEngine;

namespace Belsavel.Core
{
	/// <summary>
	/// Maps symbolic asset keys (e.g. "BOOST_ACTIVATED") to asset names. The table is the JSON
	/// object in the Resources text asset "AssetRegistry" (key to name); a key it does not list
	/// names itself.
	/// </summary>
	public class AssetRegistry : Singleton<AssetRegistry>
	{
		private Dictionary<string, string> _assetNames;

		public string GetAssetName(string key)
		{
			if (_assetNames == null)
			{
				_assetNames = new Dictionary<string, string>();
				var table = Resources.Load<TextAsset>("AssetRegistry");
				if (table != null)
				{
					var json = LitJson.JsonMapper.ToObject(table.text);
					foreach (var name in json.Keys)
					{
						_assetNames[name] = (string)json[name];
					}
				}
			}
			string assetName;
			return key != null && _assetNames.TryGetValue(key, out assetName) ? assetName : key;
		}
	}
}
