/*
 * Holds one node type's weighted entries, giving callers a never-null entry list and a lazily
 * summed total weight.
 */
using System;
using System.Collections.Generic;

namespace Belsavel.DecorationNodes
{
	using Core.Protobuf;
	using ProtoBuf;

	[Serializable]
	[ProtoContract]
	public class DecorationNodeTypeMessage : ProtobufMessage {
		[ProtoMember( 1, Name = "decorationNodeTypeEntries" )]
		internal List<DecorationNodeTypeEntryMessage> _decorationNodeTypeEntries;

		private uint? _totalWeight;



		public List<DecorationNodeTypeEntryMessage> DecorationNodeTypeEntries { 
			get
			{
				if ( _decorationNodeTypeEntries == null ) {
					_decorationNodeTypeEntries = new List<DecorationNodeTypeEntryMessage>();
				}

				return _decorationNodeTypeEntries;
			} 
		}

		public uint TotalWeight { 
			get {
				// The sum is cached on first read, so entries added or changed afterward leave
				// TotalWeight unchanged.
				if ( _totalWeight == null ) {
					_totalWeight = 0;
					for ( int i = 0; i < DecorationNodeTypeEntries.Count; i++ ) {
						_totalWeight += DecorationNodeTypeEntries[ i ].weight;
					}
				}

				return _totalWeight.Value;
			}
		}
	}
}
