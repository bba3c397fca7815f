/*
 * Protobuf contracts for a list of content packages, each naming its bundles, priority, minimum
 * level and whether it must be force-downloaded; ProtoMember tags identify fields on the wire, so
 * renumbering breaks existing data.
 */
using System.Collections.Generic;
using ProtoBuf;
using Belsavel.Core.Protobuf;

namespace Belsavel.Core
{
	[ProtoContract]
	public class ContentPackagesMessage : ProtobufMessage {
		[ProtoMember(1)]
		public List<PackageMessage> packages;
	}


	[ProtoContract]
	public class PackageMessage : ProtobufMessage {
		[ProtoMember(1)]
		public List<string> bundles;
		[ProtoMember(2)]
		public string name;
        [ProtoMember(3)]
        public int priority;
		[ProtoMember(4)]
		public int minLevel;
				
		/// <summary>
		/// Parameterless constructor lets protobuf-net create instances when deserializing.
		/// </summary>
		public PackageMessage() { }

		public PackageMessage(List<string> bundles, string name, int priority, int minLevel) 
		{
			this.bundles = bundles;
			this.name = name;
			this.priority = priority;
			this.minLevel = minLevel;
		}

		/// <summary>
		/// Tag 5 sits after the constructors; the tag number, not declaration order, identifies
		/// this field.
		/// </summary>
		[ProtoMember(5)]
		public bool requiresForceDownload;
	}
}
