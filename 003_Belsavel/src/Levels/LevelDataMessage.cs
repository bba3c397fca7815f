/*
 * Holds one level's id, child and parent level ids, energy cost, region, page, side-path flag and
 * display string for protobuf serialization.
 */
using System;
using System.Collections.Generic;
using Belsavel.Core.Protobuf;
using Belsavel.Core.Utils;
using ProtoBuf;

namespace Belsavel.Levels {
	[Serializable]
	[ProtoContract]
	public class LevelDataMessage : ProtobufMessage, ILevelDataMessage {
		[ProtoMember( 1 )]
		public int levelId;

		[ProtoMember( 2 )]
		public List<int> childIds;

		[ProtoMember( 3 )]
		public List<int> parentIds;

		[ProtoMember( 4 )]
		public int energyCost;

		[ProtoMember( 5 )]
		public int regionId;

		[ProtoMember( 6 )]
		public int pageId;

		public LevelDataMessage() { }

		/// <summary>
		/// Builds new childIds and parentIds lists, so changing the copy's lists leaves the
		/// source's lists alone; a null source list makes the List constructor throw.
		/// </summary>
		public LevelDataMessage( LevelDataMessage other ) {
			this.levelId = other.levelId;
			this.childIds = new List<int>( other.childIds );
			this.parentIds = new List<int>( other.parentIds );
			this.energyCost = other.energyCost;
			this.regionId = other.regionId;
			this.pageId = other.pageId;
		}

		/// <summary>
		/// Returns this instance, so the interface can hand back the concrete message.
		/// </summary>
		public LevelDataMessage LevelData {
			get { return this; }
		}

		/// <summary>
		/// Tag numbers, not declaration order, identify these fields, so 7 and 8 must stay unique
		/// within this class.
		/// </summary>
		[ProtoMember( 7 )]
		public bool sidePathLevel;
		[ProtoMember( 8 )]
		public string displayString;
	}
}
