using System;

using ProtoBuf;

using Belsavel.Core.Protobuf;
using Belsavel.Levels;

namespace Belsavel.Game
{
	[ProtoContractAttribute()]
	[SerializableAttribute()]
	// This exists because we want to extend both protobuf classes, but C# only does single inheritance for classes.
	// So we use an interface for polymorphism.
	public class AppLevelProgressMessage : ProtobufMessage, ILevelProgressMessage
	{
		/// <summary>
		/// levelProgress starts non-null so LevelProgress is usable before deserialization.
		/// </summary>
		public AppLevelProgressMessage()
		{
			this.levelProgress = new LevelProgressMessage();
		}
		
		/// <summary>
		/// Satisfies ILevelProgressMessage.
		/// </summary>
		public LevelProgressMessage LevelProgress
		{
			get { return this.levelProgress; }
		}

		[ProtoMember(1)]
		public LevelProgressMessage levelProgress;
	}
}
