/*
 * Defines the protobuf-serialised coin package record and the int-keyed dictionary that
 * CoinPackageList uses as its data. That dictionary holds packages as plain objects.
 */
using UnityEngine;
using Belsavel.Core.Data;
using Belsavel.Core.Protobuf;
using ProtoBuf;

namespace Belsavel.CurrencyShop {
	[System.Serializable]
	[ProtoContractTemplate(true)]
	public class CoinPackageDictionaryMessage : ProtobufDictionary<int, object> {
		public CoinPackageDictionaryMessage() {}
	}

	[System.Serializable][ProtoBuf.ProtoContract]
	public class CoinPackageMessage : ProtobufMessage
	{
		public CoinPackageMessage() {}
		
		/// <summary>
		/// Proto tags 1 to 3 identify these fields on the wire. Renumbering them breaks reading of
		/// data serialised earlier.
		/// </summary>
		[SerializeField][ProtoMember(1, Name = "itemId")     ] internal int    _itemId;
        [SerializeField][ProtoMember(2, Name = "name"      ) ] internal string _name;
		[SerializeField][ProtoMember(3, Name = "favorCost"   )] internal int    _favorCost;

		public int         ItemId { get { return _itemId; }}
		public string       Name { get { return _name; }}
        public int      FavorCost { get { return _favorCost; }}


	}


}
