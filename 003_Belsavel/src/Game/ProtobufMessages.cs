/*
 * Defines protobuf-serialized world map vignettes: a dictionary keyed by int holds entries, each
 * with a level id, animation names, and scripts that carry a character position, a delay and
 * script text.
 */
using System.Collections.Generic;
using ProtoBuf;
using Belsavel.Core.Protobuf;
using UnityEngine;

namespace Belsavel.Game
{
	#region WorldMapVignetteDictionaryMessage
	[System.Serializable][ProtoContractTemplate]
	public class WorldMapVignetteDictionaryMessage : ProtobufDictionary<int, WorldMapVignetteMessage>
	{
	}
	#endregion

	#region WorldMapVignetteMessage
	[System.Serializable][ProtoContract]
	public class WorldMapVignetteMessage : ProtobufMessage
	{
		[ProtoMember(1)] public int levelId;
		[ProtoMember(2)] public List<string> animationNames;
		[ProtoMember(3)] public List<WorldMapVignetteScriptMessage> scripts;

		/// <summary>
		/// Only animationNames gets an empty list; scripts stays null until it is set or
		/// deserialized.
		/// </summary>
		public WorldMapVignetteMessage()
		{
			animationNames = new List<string>();
		}
	}
	#endregion

	#region WorldMapVignetteScriptMessage
	[System.Serializable][ProtoContract]
	public class WorldMapVignetteScriptMessage : ProtobufMessage
	{
		[ProtoMember(1)] public int characterPosition;
		[ProtoMember(2)] public float delay;
		[ProtoMember(3)] public string script;
	}
	#endregion
}
