/*
 * Protobuf message holding one list of notices of mixed types.
 */
using System.Collections.Generic;

namespace Belsavel.DisplayNotice
{
	using Core.Protobuf;
	using ProtoBuf;
	
	[ProtoContract]
	public class DisplayNoticesMessage : ProtobufMessage {
		/// <summary>
		/// DynamicType records each item's type so mixed notice classes survive a round trip, and
		/// OverwriteList replaces the list on deserialize instead of appending.
		/// </summary>
		[ProtoMember( 1, DynamicType = true, OverwriteList = true )]
		public List<object> displayNotices;
	}
}
