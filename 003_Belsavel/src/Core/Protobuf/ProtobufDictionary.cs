using System;
using System.Collections.Generic;

namespace Belsavel.Core.Protobuf
{
	/// <summary>
	/// A map message. Protobuf carries it as two parallel repeated fields, keys (1) and values (2);
	/// the game works on data. BeforeProtbufSerialize flattens data into the arrays and
	/// AfterProtobufDeserialize rebuilds data from them (the generated model calls both; for the
	/// reflection model ProtobufMessage maps them).
	/// </summary>
	[Serializable]
	public class ProtobufDictionary<TKey, TValue> : ProtobufMessage
	{
		public TKey[] keys;

		public TValue[] values;

		public Dictionary<TKey, TValue> data = new Dictionary<TKey, TValue>();

		public virtual void BeforeProtbufSerialize()
		{
			if (data == null)
			{
				data = new Dictionary<TKey, TValue>();
			}
			data.CopyTo(out keys, out values);
		}

		/// <summary>
		/// Pairs keys and values up to the shorter array (DictionaryExtensions.CopyFrom).
		/// </summary>
		public virtual void AfterProtobufDeserialize()
		{
			if (data == null)
			{
				data = new Dictionary<TKey, TValue>();
			}
			data.Clear();
			data.CopyFrom(keys, values);
		}
	}
}
