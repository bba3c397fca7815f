using System;
using System.Collections.Generic;
using System.IO;
using ProtoBuf;
using ProtoBuf.Meta;

namespace Belsavel.Core.Protobuf
{
	/// <summary>
	/// Base of every game message. It carries no serialized state of its own: the subclasses'
	/// [ProtoMember] fields are written and read through the installed TypeModel, which is
	/// RuntimeTypeModel.Default until ProtobufInit installs the generated GarnoLor model.
	/// </summary>
	[Serializable]
	public abstract class ProtobufMessage : ISerializableByteArray
	{
		static TypeModel _model;
		static readonly HashSet<Type> _mapped = new HashSet<Type>();

		public static TypeModel Model
		{
			get { return _model ?? RuntimeTypeModel.Default; }
		}

		public static void SetRuntimeTypeModel(TypeModel model)
		{
			_model = model;
		}

		public virtual byte[] Serialize()
		{
			using (var stream = new MemoryStream())
			{
				ModelFor(GetType()).Serialize(stream, this);
				return stream.ToArray();
			}
		}

		/// <summary>
		/// Reads the bytes into this instance: fields present in the bytes replace scalar values,
		/// repeated fields are appended, and fields absent keep their current values. Null reads as
		/// an empty message.
		/// </summary>
		public virtual void Deserialize(byte[] message)
		{
			using (var stream = new MemoryStream(message ?? new byte[0]))
			{
				ModelFor(GetType()).Deserialize(stream, this, GetType());
			}
		}

		/// <summary>
		/// The full type name, the same name the message factories and SelfDescribingProtobufMessage use.
		/// </summary>
		public virtual string GetSerializationKey()
		{
			return GetType().FullName;
		}

		/// <summary>
		/// Merges the fields the patch carries over this message, the way protobuf merges two
		/// encodings of the same message.
		/// </summary>
		protected virtual void Patch(ProtobufMessage patchMessage)
		{
			if (patchMessage != null)
			{
				Deserialize(patchMessage.Serialize());
			}
		}

		public static T Deserialize<T>(byte[] bytes) where T : ProtobufMessage
		{
			using (var stream = new MemoryStream(bytes ?? new byte[0]))
			{
				return (T)ModelFor(typeof(T)).Deserialize(stream, null, typeof(T));
			}
		}

		public static T DeserializeFromFile<T>(string path) where T : ProtobufMessage
		{
			using (var stream = File.OpenRead(path))
			{
				return (T)ModelFor(typeof(T)).Deserialize(stream, null, typeof(T));
			}
		}

		static TypeModel ModelFor(Type type)
		{
			TypeModel model = Model;
			var runtimeModel = model as RuntimeTypeModel;
			if (runtimeModel != null)
			{
				lock (_mapped)
				{
					MapInheritedFields(runtimeModel, type);
				}
			}
			return model;
		}

		/// <summary>
		/// The reflection model maps only the members a type declares itself. For every map and list
		/// message reachable from the type this adds the inherited keys (1) / values (2) and the
		/// hooks, and lets fields typed object carry their message's type name: the layout the
		/// generated model writes.
		/// </summary>
		static void MapInheritedFields(RuntimeTypeModel model, Type type)
		{
			if (type == null || type.IsPrimitive || type == typeof(string) || !_mapped.Add(type))
			{
				return;
			}
			if (type.IsArray)
			{
				MapInheritedFields(model, type.GetElementType());
				return;
			}
			if (type.IsGenericType)
			{
				foreach (Type argument in type.GetGenericArguments())
				{
					MapInheritedFields(model, argument);
				}
			}
			bool isMessage = typeof(ProtobufMessage).IsAssignableFrom(type);
			if ((!isMessage && !Attribute.IsDefined(type, typeof(ProtoContractAttribute))) || type.IsAbstract || type.ContainsGenericParameters)
			{
				return;
			}
			MetaType metaType = model[type];
			for (Type baseType = type.BaseType; isMessage && baseType != typeof(ProtobufMessage); baseType = baseType.BaseType)
			{
				if (baseType.IsGenericType && baseType.GetGenericTypeDefinition() == typeof(ProtobufDictionary<,>))
				{
					metaType.Add(1, "keys").Add(2, "values").SetCallbacks("BeforeProtbufSerialize", null, null, "AfterProtobufDeserialize");
					break;
				}
				if (baseType.IsGenericType && baseType.GetGenericTypeDefinition() == typeof(ProtobufList<>))
				{
					metaType.Add(1, "values");
					break;
				}
			}
			foreach (ValueMember member in metaType.GetFields())
			{
				if (member.MemberType == typeof(object) || member.ItemType == typeof(object))
				{
					member.DynamicType = true;
				}
				MapInheritedFields(model, member.ItemType ?? member.MemberType);
			}
		}
	}
}
