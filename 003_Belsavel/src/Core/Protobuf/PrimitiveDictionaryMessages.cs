/*
 * Declares the closed map message types for int and string keys with scalar, string or array
 * values. Each one is a ProtobufDictionary with no members of its own, and its
 * ProtoContractTemplate mark lets it act as a contract in its own right. Only the int-to-int map
 * adds constructors.
 */
using System;
using System.Collections.Generic;

namespace Belsavel.Core.Protobuf
{
	// The map messages of plain values shared by all parts of the game (keys 1, values 2).

	[Serializable]
	[ProtoContractTemplate]
	public class IntToDoubleDictionaryMessage : ProtobufDictionary<int, double>
	{
	}

	[Serializable]
	[ProtoContractTemplate]
	public class IntToFloatDictionaryMessage : ProtobufDictionary<int, float>
	{
	}

	/// <summary>
	/// The int arrays are wrapped in IntArrayMessage because a protobuf map value cannot itself be
	/// a repeated field.
	/// </summary>
	[Serializable]
	[ProtoContractTemplate]
	public class IntToIntArrayDictionaryMessage : ProtobufDictionary<int, IntArrayMessage>
	{
	}

	[Serializable]
	[ProtoContractTemplate]
	public class IntToIntDictionaryMessage : ProtobufDictionary<int, int>
	{
		/// <summary>
		/// Declaring the copying constructor removes the implicit parameterless one, so it is
		/// restated here for code that creates an empty map.
		/// </summary>
		public IntToIntDictionaryMessage()
		{
		}

		/// <summary>
		/// Copies the entries; null gives an empty map.
		/// </summary>
		public IntToIntDictionaryMessage(Dictionary<int, int> data)
		{
			// With null, the field initializer's empty dictionary is kept.
			if (data != null)
			{
				// The entries go into a new dictionary, so later changes to the caller's
				// dictionary do not reach this message.
				this.data = new Dictionary<int, int>(data);
			}
		}
	}

	[Serializable]
	[ProtoContractTemplate]
	public class IntToLongArrayDictionaryMessage : ProtobufDictionary<int, LongArrayMessage>
	{
	}

	[Serializable]
	[ProtoContractTemplate]
	public class IntToLongDictionaryMessage : ProtobufDictionary<int, long>
	{
	}

	[Serializable]
	[ProtoContractTemplate]
	public class IntToStringArrayDictionaryMessage : ProtobufDictionary<int, StringArrayMessage>
	{
	}

	[Serializable]
	[ProtoContractTemplate]
	public class IntToStringDictionaryMessage : ProtobufDictionary<int, string>
	{
	}

	[Serializable]
	[ProtoContractTemplate]
	public class StringToBoolDictionaryMessage : ProtobufDictionary<string, bool>
	{
	}

	[Serializable]
	[ProtoContractTemplate]
	public class StringToFloatDictionaryMessage : ProtobufDictionary<string, float>
	{
	}

	[Serializable]
	[ProtoContractTemplate]
	public class StringToIntDictionaryMessage : ProtobufDictionary<string, int>
	{
	}

	[Serializable]
	[ProtoContractTemplate]
	public class StringToStringDictionaryMessage : ProtobufDictionary<string, string>
	{
	}
}
