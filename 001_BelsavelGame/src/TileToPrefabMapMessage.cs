/*
 * A protobuf message that groups name lookups for tile visuals. Most fields are int-to-string
 * dictionary messages, split by tile kind (normal, row, column and cross blaster, bomb, property,
 * vortex) or by particle effect and material. The type destroyer tile and the blaster and bomb
 * prefab names are single strings.
 */
using System;
using Belsavel.Core.Protobuf;

namespace Belsavel.Game
{
	[Serializable]
	[ProtoBuf.ProtoContract]
	public class TileToPrefabMapMessage : ProtobufMessage
    {
		/// <summary>
		/// Tags 1 to 17 identify these fields on the wire: a field can be renamed without harm, but
		/// renumbering a tag breaks data written under the old number.
		/// </summary>
		[ProtoBuf.ProtoMember(1)]
		public IntToStringDictionaryMessage normalTiles;

		[ProtoBuf.ProtoMember(2)]
		public IntToStringDictionaryMessage rowBlasterTiles;

		[ProtoBuf.ProtoMember(3)]
		public IntToStringDictionaryMessage columnBlasterTiles;
		
		[ProtoBuf.ProtoMember(4)]
		public IntToStringDictionaryMessage crossBlasterTiles;

		[ProtoBuf.ProtoMember(5)]
		public IntToStringDictionaryMessage bombTiles;

		/// <summary>
		/// The type destroyer takes a single name with no key, unlike the keyed maps around it.
		/// </summary>
		[ProtoBuf.ProtoMember(6)]
		public string typeDestroyerTile;

		[ProtoBuf.ProtoMember(7)]
		public IntToStringDictionaryMessage propertyTiles;

		[ProtoBuf.ProtoMember(8)]
		public IntToStringDictionaryMessage blasterExplodeArmParticles;

		[ProtoBuf.ProtoMember(9)]
		public IntToStringDictionaryMessage blasterExplodeCenterParticles;

		[ProtoBuf.ProtoMember(10)]
		public IntToStringDictionaryMessage bombExplodeParticles;

		[ProtoBuf.ProtoMember(11)]
		public IntToStringDictionaryMessage blasterSquishCenterParticles;

		[ProtoBuf.ProtoMember(12)]
		public IntToStringDictionaryMessage vortexColoredTiles;

		[ProtoBuf.ProtoMember(13)]
		public IntToStringDictionaryMessage vortexTileSlotPropertyTiles;

		[ProtoBuf.ProtoMember(14)]
	    public IntToStringDictionaryMessage blasterTileMaterial;

		/// <summary>
		/// Like bombTilePrefabName at tag 17, this is a single name that sits beside a keyed
		/// material map.
		/// </summary>
		[ProtoBuf.ProtoMember(15)]
	    public string blasterTilePrefabName;

    	[ProtoBuf.ProtoMember(16)]
	    public IntToStringDictionaryMessage bombTileMaterial;
		
    	[ProtoBuf.ProtoMember(17)]
	    public string bombTilePrefabName;

		}
}
