/*
 * Defines protobuf-serializable level progress data: a dictionary message mapping int keys to
 * object values, and a per-level message holding the high score, stars and attempts to win.
 */
using System;
using ProtoBuf;
using Belsavel.Core.Protobuf;

namespace Belsavel.Levels
{
	[ProtoContractTemplate(true)]
	public class LevelProgressDictionaryMessage : ProtobufDictionary<int, object>, ILevelProgressDictionaryMessage
	{
		public LevelProgressDictionaryMessage()
		{
		}

		public LevelProgressDictionaryMessage LevelProgressDictionary
		{
			get
			{
				return this;
			}
		}
	}

	[Serializable, ProtoContract]
	public class LevelProgressMessage : ProtobufMessage, ILevelProgressMessage
	{
		[ProtoMember(1)]
		public int highScore;

		[ProtoMember(2)]
		public int stars;

		public LevelProgressMessage()
		{
		}

		/// <summary>
		/// Returns this same instance, exposing it as its concrete type.
		/// </summary>
		public LevelProgressMessage LevelProgress
		{
			get
			{
				return this;
			}
		}

		[ProtoMember(3)]
		public int attemptsToWin;
	}
}
