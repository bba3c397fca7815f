namespace Belsavel.Core.Protobuf
{
	/// <summary>
	/// Writers and readers for keys 8 to 240: each field in ascending number, in
	/// the encoding protobuf-net gives its declared type (scalars as varints or fixed, nested messages as
	/// length-prefixed sub-items, enums by number, lists one header per element).
	/// </summary>
	public sealed partial class GarnoLor : global::ProtoBuf.Meta.TypeModel
	{
		// Key 8: Belsavel.ReplayEvent.ReplayEventLeaderboardRewardsMessage.
		private static void Write(global::Belsavel.ReplayEvent.ReplayEventLeaderboardRewardsMessage obj, global::ProtoBuf.ProtoWriter dest)
		{
			if (((object)obj).GetType() != typeof(global::Belsavel.ReplayEvent.ReplayEventLeaderboardRewardsMessage))
			{
				global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::Belsavel.ReplayEvent.ReplayEventLeaderboardRewardsMessage), ((object)obj).GetType());
			}
		}

		private static global::Belsavel.ReplayEvent.ReplayEventLeaderboardRewardsMessage Read(global::Belsavel.ReplayEvent.ReplayEventLeaderboardRewardsMessage obj, global::ProtoBuf.ProtoReader source)
		{
			int num;
			while ((num = source.ReadFieldHeader()) > 0)
			{
				if (obj == null)
				{
					obj = new global::Belsavel.ReplayEvent.ReplayEventLeaderboardRewardsMessage();
					global::ProtoBuf.ProtoReader.NoteObject(obj, source);
				}
				switch (num)
				{
				default:
					source.SkipField();
					continue;
				}
			}
			if (obj == null)
			{
				obj = new global::Belsavel.ReplayEvent.ReplayEventLeaderboardRewardsMessage();
				global::ProtoBuf.ProtoReader.NoteObject(obj, source);
			}
			return obj;
		}

		// Key 9: Belsavel.ReplayEvent.ReplayEventLifetimeLeagueMessage.
		private static void Write(global::Belsavel.ReplayEvent.ReplayEventLifetimeLeagueMessage obj, global::ProtoBuf.ProtoWriter dest)
		{
			if (((object)obj).GetType() != typeof(global::Belsavel.ReplayEvent.ReplayEventLifetimeLeagueMessage))
			{
				global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::Belsavel.ReplayEvent.ReplayEventLifetimeLeagueMessage), ((object)obj).GetType());
			}
		}

		private static global::Belsavel.ReplayEvent.ReplayEventLifetimeLeagueMessage Read(global::Belsavel.ReplayEvent.ReplayEventLifetimeLeagueMessage obj, global::ProtoBuf.ProtoReader source)
		{
			int num;
			while ((num = source.ReadFieldHeader()) > 0)
			{
				if (obj == null)
				{
					obj = new global::Belsavel.ReplayEvent.ReplayEventLifetimeLeagueMessage();
					global::ProtoBuf.ProtoReader.NoteObject(obj, source);
				}
				switch (num)
				{
				default:
					source.SkipField();
					continue;
				}
			}
			if (obj == null)
			{
				obj = new global::Belsavel.ReplayEvent.ReplayEventLifetimeLeagueMessage();
				global::ProtoBuf.ProtoReader.NoteObject(obj, source);
			}
			return obj;
		}

		// Key 10: Belsavel.ReplayEvent.ReplayEventSoloRewardsMessage.
		private static void Write(global::Belsavel.ReplayEvent.ReplayEventSoloRewardsMessage obj, global::ProtoBuf.ProtoWriter dest)
		{
			if (((object)obj).GetType() != typeof(global::Belsavel.ReplayEvent.ReplayEventSoloRewardsMessage))
			{
				global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::Belsavel.ReplayEvent.ReplayEventSoloRewardsMessage), ((object)obj).GetType());
			}
		}

		private static global::Belsavel.ReplayEvent.ReplayEventSoloRewardsMessage Read(global::Belsavel.ReplayEvent.ReplayEventSoloRewardsMessage obj, global::ProtoBuf.ProtoReader source)
		{
			int num;
			while ((num = source.ReadFieldHeader()) > 0)
			{
				if (obj == null)
				{
					obj = new global::Belsavel.ReplayEvent.ReplayEventSoloRewardsMessage();
					global::ProtoBuf.ProtoReader.NoteObject(obj, source);
				}
				switch (num)
				{
				default:
					source.SkipField();
					continue;
				}
			}
			if (obj == null)
			{
				obj = new global::Belsavel.ReplayEvent.ReplayEventSoloRewardsMessage();
				global::ProtoBuf.ProtoReader.NoteObject(obj, source);
			}
			return obj;
		}

		// Key 11: Belsavel.Core.GameContext.SharedQuestProgressMapMessage.
		private static void Write(global::Belsavel.Core.GameContext.SharedQuestProgressMapMessage obj, global::ProtoBuf.ProtoWriter dest)
		{
			if (((object)obj).GetType() != typeof(global::Belsavel.Core.GameContext.SharedQuestProgressMapMessage))
			{
				global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::Belsavel.Core.GameContext.SharedQuestProgressMapMessage), ((object)obj).GetType());
			}
		}

		private static global::Belsavel.Core.GameContext.SharedQuestProgressMapMessage Read(global::Belsavel.Core.GameContext.SharedQuestProgressMapMessage obj, global::ProtoBuf.ProtoReader source)
		{
			int num;
			while ((num = source.ReadFieldHeader()) > 0)
			{
				if (obj == null)
				{
					obj = new global::Belsavel.Core.GameContext.SharedQuestProgressMapMessage();
					global::ProtoBuf.ProtoReader.NoteObject(obj, source);
				}
				switch (num)
				{
				default:
					source.SkipField();
					continue;
				}
			}
			if (obj == null)
			{
				obj = new global::Belsavel.Core.GameContext.SharedQuestProgressMapMessage();
				global::ProtoBuf.ProtoReader.NoteObject(obj, source);
			}
			return obj;
		}

		// Key 12: Belsavel.Shop.StoreProductTypeToMapMessage.
		private static void Write(global::Belsavel.Shop.StoreProductTypeToMapMessage obj, global::ProtoBuf.ProtoWriter dest)
		{
			obj.BeforeProtbufSerialize();
			if (((object)obj).GetType() != typeof(global::Belsavel.Shop.StoreProductTypeToMapMessage))
			{
				global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::Belsavel.Shop.StoreProductTypeToMapMessage), ((object)obj).GetType());
			}
			int[] v1 = obj.keys;
			if (v1 != null)
			{
				foreach (int e2 in v1)
				{
					global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
					global::ProtoBuf.ProtoWriter.WriteInt32(e2, dest);
				}
			}
			global::Belsavel.Core.Protobuf.StringToStringDictionaryMessage[] v3 = obj.values;
			if (v3 != null)
			{
				foreach (global::Belsavel.Core.Protobuf.StringToStringDictionaryMessage e4 in v3)
				{
					if (e4 == null) continue;
					global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, dest);
					global::ProtoBuf.SubItemToken token5 = global::ProtoBuf.ProtoWriter.StartSubItem(e4, dest);
					Write(e4, dest);
					global::ProtoBuf.ProtoWriter.EndSubItem(token5, dest);
				}
			}
		}

		private static global::Belsavel.Shop.StoreProductTypeToMapMessage Read(global::Belsavel.Shop.StoreProductTypeToMapMessage obj, global::ProtoBuf.ProtoReader source)
		{
			int num;
			while ((num = source.ReadFieldHeader()) > 0)
			{
				if (obj == null)
				{
					obj = new global::Belsavel.Shop.StoreProductTypeToMapMessage();
					global::ProtoBuf.ProtoReader.NoteObject(obj, source);
				}
				switch (num)
				{
				case 1:
				{
					global::System.Collections.Generic.List<int> list6 = new global::System.Collections.Generic.List<int>();
					if (source.WireType == global::ProtoBuf.WireType.String)
					{
						global::ProtoBuf.SubItemToken token7 = global::ProtoBuf.ProtoReader.StartSubItem(source);
						while (global::ProtoBuf.ProtoReader.HasSubValue(global::ProtoBuf.WireType.Variant, source))
						{
							list6.Add(source.ReadInt32());
						}
						global::ProtoBuf.ProtoReader.EndSubItem(token7, source);
					}
					else
					{
						int fieldNumber8 = source.FieldNumber;
						do
						{
							list6.Add(source.ReadInt32());
						} while (source.TryReadFieldHeader(fieldNumber8));
					}
					obj.keys = list6.ToArray();
					continue;
				}
				case 2:
				{
					global::System.Collections.Generic.List<global::Belsavel.Core.Protobuf.StringToStringDictionaryMessage> list9 = new global::System.Collections.Generic.List<global::Belsavel.Core.Protobuf.StringToStringDictionaryMessage>();
					int fieldNumber10 = source.FieldNumber;
					do
					{
						global::ProtoBuf.SubItemToken token11 = global::ProtoBuf.ProtoReader.StartSubItem(source);
						global::Belsavel.Core.Protobuf.StringToStringDictionaryMessage item11 = Read((global::Belsavel.Core.Protobuf.StringToStringDictionaryMessage)null, source);
						global::ProtoBuf.ProtoReader.EndSubItem(token11, source);
						list9.Add(item11);
					} while (source.TryReadFieldHeader(fieldNumber10));
					obj.values = list9.ToArray();
					continue;
				}
				default:
					source.SkipField();
					continue;
				}
			}
			if (obj == null)
			{
				obj = new global::Belsavel.Shop.StoreProductTypeToMapMessage();
				global::ProtoBuf.ProtoReader.NoteObject(obj, source);
			}
			obj.AfterProtobufDeserialize();
			return obj;
		}

		// Key 13: Belsavel.Core.AppConstants.TrackingPreferenceMessage.
		private static void Write(global::Belsavel.Core.AppConstants.TrackingPreferenceMessage obj, global::ProtoBuf.ProtoWriter dest)
		{
			obj.BeforeProtbufSerialize();
			if (((object)obj).GetType() != typeof(global::Belsavel.Core.AppConstants.TrackingPreferenceMessage))
			{
				global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::Belsavel.Core.AppConstants.TrackingPreferenceMessage), ((object)obj).GetType());
			}
			string[] v12 = obj.keys;
			if (v12 != null)
			{
				foreach (string e13 in v12)
				{
					if (e13 == null) continue;
					global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, dest);
					global::ProtoBuf.ProtoWriter.WriteString(e13, dest);
				}
			}
			global::Belsavel.Core.AppConstants.TrackingPreferenceDetailsMessage[] v14 = obj.values;
			if (v14 != null)
			{
				foreach (global::Belsavel.Core.AppConstants.TrackingPreferenceDetailsMessage e15 in v14)
				{
					if (e15 == null) continue;
					global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, dest);
					global::ProtoBuf.SubItemToken token16 = global::ProtoBuf.ProtoWriter.StartSubItem(e15, dest);
					Write(e15, dest);
					global::ProtoBuf.ProtoWriter.EndSubItem(token16, dest);
				}
			}
		}

		private static global::Belsavel.Core.AppConstants.TrackingPreferenceMessage Read(global::Belsavel.Core.AppConstants.TrackingPreferenceMessage obj, global::ProtoBuf.ProtoReader source)
		{
			int num;
			while ((num = source.ReadFieldHeader()) > 0)
			{
				if (obj == null)
				{
					obj = new global::Belsavel.Core.AppConstants.TrackingPreferenceMessage();
					global::ProtoBuf.ProtoReader.NoteObject(obj, source);
				}
				switch (num)
				{
				case 1:
				{
					global::System.Collections.Generic.List<string> list17 = new global::System.Collections.Generic.List<string>();
					int fieldNumber18 = source.FieldNumber;
					do
					{
						list17.Add(source.ReadString());
					} while (source.TryReadFieldHeader(fieldNumber18));
					obj.keys = list17.ToArray();
					continue;
				}
				case 2:
				{
					global::System.Collections.Generic.List<global::Belsavel.Core.AppConstants.TrackingPreferenceDetailsMessage> list19 = new global::System.Collections.Generic.List<global::Belsavel.Core.AppConstants.TrackingPreferenceDetailsMessage>();
					int fieldNumber20 = source.FieldNumber;
					do
					{
						global::ProtoBuf.SubItemToken token21 = global::ProtoBuf.ProtoReader.StartSubItem(source);
						global::Belsavel.Core.AppConstants.TrackingPreferenceDetailsMessage item21 = Read((global::Belsavel.Core.AppConstants.TrackingPreferenceDetailsMessage)null, source);
						global::ProtoBuf.ProtoReader.EndSubItem(token21, source);
						list19.Add(item21);
					} while (source.TryReadFieldHeader(fieldNumber20));
					obj.values = list19.ToArray();
					continue;
				}
				default:
					source.SkipField();
					continue;
				}
			}
			if (obj == null)
			{
				obj = new global::Belsavel.Core.AppConstants.TrackingPreferenceMessage();
				global::ProtoBuf.ProtoReader.NoteObject(obj, source);
			}
			obj.AfterProtobufDeserialize();
			return obj;
		}

		// Key 14: Belsavel.DecorationNodes.UserDefinedNodesMessage.
		private static void Write(global::Belsavel.DecorationNodes.UserDefinedNodesMessage obj, global::ProtoBuf.ProtoWriter dest)
		{
			if (((object)obj).GetType() != typeof(global::Belsavel.DecorationNodes.UserDefinedNodesMessage))
			{
				global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::Belsavel.DecorationNodes.UserDefinedNodesMessage), ((object)obj).GetType());
			}
		}

		private static global::Belsavel.DecorationNodes.UserDefinedNodesMessage Read(global::Belsavel.DecorationNodes.UserDefinedNodesMessage obj, global::ProtoBuf.ProtoReader source)
		{
			int num;
			while ((num = source.ReadFieldHeader()) > 0)
			{
				if (obj == null)
				{
					obj = new global::Belsavel.DecorationNodes.UserDefinedNodesMessage();
					global::ProtoBuf.ProtoReader.NoteObject(obj, source);
				}
				switch (num)
				{
				default:
					source.SkipField();
					continue;
				}
			}
			if (obj == null)
			{
				obj = new global::Belsavel.DecorationNodes.UserDefinedNodesMessage();
				global::ProtoBuf.ProtoReader.NoteObject(obj, source);
			}
			return obj;
		}

		// Key 15: Belsavel.Items.UserScheduledItemGrantsMessage.
		private static void Write(global::Belsavel.Items.UserScheduledItemGrantsMessage obj, global::ProtoBuf.ProtoWriter dest)
		{
			obj.BeforeProtbufSerialize();
			if (((object)obj).GetType() != typeof(global::Belsavel.Items.UserScheduledItemGrantsMessage))
			{
				global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::Belsavel.Items.UserScheduledItemGrantsMessage), ((object)obj).GetType());
			}
			string[] v22 = obj.keys;
			if (v22 != null)
			{
				foreach (string e23 in v22)
				{
					if (e23 == null) continue;
					global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, dest);
					global::ProtoBuf.ProtoWriter.WriteString(e23, dest);
				}
			}
			global::Belsavel.Items.UserScheduledItemGrantsPerScheduleMessage[] v24 = obj.values;
			if (v24 != null)
			{
				foreach (global::Belsavel.Items.UserScheduledItemGrantsPerScheduleMessage e25 in v24)
				{
					if (e25 == null) continue;
					global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, dest);
					global::ProtoBuf.SubItemToken token26 = global::ProtoBuf.ProtoWriter.StartSubItem(e25, dest);
					Write(e25, dest);
					global::ProtoBuf.ProtoWriter.EndSubItem(token26, dest);
				}
			}
		}

		private static global::Belsavel.Items.UserScheduledItemGrantsMessage Read(global::Belsavel.Items.UserScheduledItemGrantsMessage obj, global::ProtoBuf.ProtoReader source)
		{
			int num;
			while ((num = source.ReadFieldHeader()) > 0)
			{
				if (obj == null)
				{
					obj = new global::Belsavel.Items.UserScheduledItemGrantsMessage();
					global::ProtoBuf.ProtoReader.NoteObject(obj, source);
				}
				switch (num)
				{
				case 1:
				{
					global::System.Collections.Generic.List<string> list27 = new global::System.Collections.Generic.List<string>();
					int fieldNumber28 = source.FieldNumber;
					do
					{
						list27.Add(source.ReadString());
					} while (source.TryReadFieldHeader(fieldNumber28));
					obj.keys = list27.ToArray();
					continue;
				}
				case 2:
				{
					global::System.Collections.Generic.List<global::Belsavel.Items.UserScheduledItemGrantsPerScheduleMessage> list29 = new global::System.Collections.Generic.List<global::Belsavel.Items.UserScheduledItemGrantsPerScheduleMessage>();
					int fieldNumber30 = source.FieldNumber;
					do
					{
						global::ProtoBuf.SubItemToken token31 = global::ProtoBuf.ProtoReader.StartSubItem(source);
						global::Belsavel.Items.UserScheduledItemGrantsPerScheduleMessage item31 = Read((global::Belsavel.Items.UserScheduledItemGrantsPerScheduleMessage)null, source);
						global::ProtoBuf.ProtoReader.EndSubItem(token31, source);
						list29.Add(item31);
					} while (source.TryReadFieldHeader(fieldNumber30));
					obj.values = list29.ToArray();
					continue;
				}
				default:
					source.SkipField();
					continue;
				}
			}
			if (obj == null)
			{
				obj = new global::Belsavel.Items.UserScheduledItemGrantsMessage();
				global::ProtoBuf.ProtoReader.NoteObject(obj, source);
			}
			obj.AfterProtobufDeserialize();
			return obj;
		}

		// Key 16: Belsavel.Items.UserScheduledItemGrantsPerScheduleMessage.
		private static void Write(global::Belsavel.Items.UserScheduledItemGrantsPerScheduleMessage obj, global::ProtoBuf.ProtoWriter dest)
		{
			obj.BeforeProtbufSerialize();
			if (((object)obj).GetType() != typeof(global::Belsavel.Items.UserScheduledItemGrantsPerScheduleMessage))
			{
				global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::Belsavel.Items.UserScheduledItemGrantsPerScheduleMessage), ((object)obj).GetType());
			}
			int[] v32 = obj.keys;
			if (v32 != null)
			{
				foreach (int e33 in v32)
				{
					global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
					global::ProtoBuf.ProtoWriter.WriteInt32(e33, dest);
				}
			}
			global::Belsavel.Items.UserScheduledItemGrantPerThresholdMessage[] v34 = obj.values;
			if (v34 != null)
			{
				foreach (global::Belsavel.Items.UserScheduledItemGrantPerThresholdMessage e35 in v34)
				{
					if (e35 == null) continue;
					global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, dest);
					global::ProtoBuf.SubItemToken token36 = global::ProtoBuf.ProtoWriter.StartSubItem(e35, dest);
					Write(e35, dest);
					global::ProtoBuf.ProtoWriter.EndSubItem(token36, dest);
				}
			}
		}

		private static global::Belsavel.Items.UserScheduledItemGrantsPerScheduleMessage Read(global::Belsavel.Items.UserScheduledItemGrantsPerScheduleMessage obj, global::ProtoBuf.ProtoReader source)
		{
			int num;
			while ((num = source.ReadFieldHeader()) > 0)
			{
				if (obj == null)
				{
					obj = new global::Belsavel.Items.UserScheduledItemGrantsPerScheduleMessage();
					global::ProtoBuf.ProtoReader.NoteObject(obj, source);
				}
				switch (num)
				{
				case 1:
				{
					global::System.Collections.Generic.List<int> list37 = new global::System.Collections.Generic.List<int>();
					if (source.WireType == global::ProtoBuf.WireType.String)
					{
						global::ProtoBuf.SubItemToken token38 = global::ProtoBuf.ProtoReader.StartSubItem(source);
						while (global::ProtoBuf.ProtoReader.HasSubValue(global::ProtoBuf.WireType.Variant, source))
						{
							list37.Add(source.ReadInt32());
						}
						global::ProtoBuf.ProtoReader.EndSubItem(token38, source);
					}
					else
					{
						int fieldNumber39 = source.FieldNumber;
						do
						{
							list37.Add(source.ReadInt32());
						} while (source.TryReadFieldHeader(fieldNumber39));
					}
					obj.keys = list37.ToArray();
					continue;
				}
				case 2:
				{
					global::System.Collections.Generic.List<global::Belsavel.Items.UserScheduledItemGrantPerThresholdMessage> list40 = new global::System.Collections.Generic.List<global::Belsavel.Items.UserScheduledItemGrantPerThresholdMessage>();
					int fieldNumber41 = source.FieldNumber;
					do
					{
						global::ProtoBuf.SubItemToken token42 = global::ProtoBuf.ProtoReader.StartSubItem(source);
						global::Belsavel.Items.UserScheduledItemGrantPerThresholdMessage item42 = Read((global::Belsavel.Items.UserScheduledItemGrantPerThresholdMessage)null, source);
						global::ProtoBuf.ProtoReader.EndSubItem(token42, source);
						list40.Add(item42);
					} while (source.TryReadFieldHeader(fieldNumber41));
					obj.values = list40.ToArray();
					continue;
				}
				default:
					source.SkipField();
					continue;
				}
			}
			if (obj == null)
			{
				obj = new global::Belsavel.Items.UserScheduledItemGrantsPerScheduleMessage();
				global::ProtoBuf.ProtoReader.NoteObject(obj, source);
			}
			obj.AfterProtobufDeserialize();
			return obj;
		}

		// Key 17: Belsavel.OrderBoard.ActiveOrdersDictionaryMessage.
		private static void Write(global::Belsavel.OrderBoard.ActiveOrdersDictionaryMessage obj, global::ProtoBuf.ProtoWriter dest)
		{
			obj.BeforeProtbufSerialize();
			if (((object)obj).GetType() != typeof(global::Belsavel.OrderBoard.ActiveOrdersDictionaryMessage))
			{
				global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::Belsavel.OrderBoard.ActiveOrdersDictionaryMessage), ((object)obj).GetType());
			}
			string[] v43 = obj.keys;
			if (v43 != null)
			{
				foreach (string e44 in v43)
				{
					if (e44 == null) continue;
					global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, dest);
					global::ProtoBuf.ProtoWriter.WriteString(e44, dest);
				}
			}
			object[] v45 = obj.values;
			if (v45 != null)
			{
				foreach (object e46 in v45)
				{
					if (e46 == null) continue;
					global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, dest);
					global::ProtoBuf.BclHelpers.WriteNetObject(e46, dest, -1, global::ProtoBuf.BclHelpers.NetObjectOptions.DynamicType);
				}
			}
		}

		private static global::Belsavel.OrderBoard.ActiveOrdersDictionaryMessage Read(global::Belsavel.OrderBoard.ActiveOrdersDictionaryMessage obj, global::ProtoBuf.ProtoReader source)
		{
			int num;
			while ((num = source.ReadFieldHeader()) > 0)
			{
				if (obj == null)
				{
					obj = new global::Belsavel.OrderBoard.ActiveOrdersDictionaryMessage();
					global::ProtoBuf.ProtoReader.NoteObject(obj, source);
				}
				switch (num)
				{
				case 1:
				{
					global::System.Collections.Generic.List<string> list47 = new global::System.Collections.Generic.List<string>();
					int fieldNumber48 = source.FieldNumber;
					do
					{
						list47.Add(source.ReadString());
					} while (source.TryReadFieldHeader(fieldNumber48));
					obj.keys = list47.ToArray();
					continue;
				}
				case 2:
				{
					global::System.Collections.Generic.List<object> list49 = new global::System.Collections.Generic.List<object>();
					int fieldNumber50 = source.FieldNumber;
					do
					{
						list49.Add((object)global::ProtoBuf.BclHelpers.ReadNetObject(null, source, -1, null, global::ProtoBuf.BclHelpers.NetObjectOptions.DynamicType));
					} while (source.TryReadFieldHeader(fieldNumber50));
					obj.values = list49.ToArray();
					continue;
				}
				default:
					source.SkipField();
					continue;
				}
			}
			if (obj == null)
			{
				obj = new global::Belsavel.OrderBoard.ActiveOrdersDictionaryMessage();
				global::ProtoBuf.ProtoReader.NoteObject(obj, source);
			}
			obj.AfterProtobufDeserialize();
			return obj;
		}

		// Key 18: Belsavel.Social.AppRequestInfoDictionaryMessage.
		private static void Write(global::Belsavel.Social.AppRequestInfoDictionaryMessage obj, global::ProtoBuf.ProtoWriter dest)
		{
			if (((object)obj).GetType() != typeof(global::Belsavel.Social.AppRequestInfoDictionaryMessage))
			{
				global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::Belsavel.Social.AppRequestInfoDictionaryMessage), ((object)obj).GetType());
			}
		}

		private static global::Belsavel.Social.AppRequestInfoDictionaryMessage Read(global::Belsavel.Social.AppRequestInfoDictionaryMessage obj, global::ProtoBuf.ProtoReader source)
		{
			int num;
			while ((num = source.ReadFieldHeader()) > 0)
			{
				if (obj == null)
				{
					obj = new global::Belsavel.Social.AppRequestInfoDictionaryMessage();
					global::ProtoBuf.ProtoReader.NoteObject(obj, source);
				}
				switch (num)
				{
				default:
					source.SkipField();
					continue;
				}
			}
			if (obj == null)
			{
				obj = new global::Belsavel.Social.AppRequestInfoDictionaryMessage();
				global::ProtoBuf.ProtoReader.NoteObject(obj, source);
			}
			return obj;
		}

		// Key 19: Belsavel.Core.Protobuf.AssetMetaInfoDictionaryMessage.
		private static void Write(global::Belsavel.Core.Protobuf.AssetMetaInfoDictionaryMessage obj, global::ProtoBuf.ProtoWriter dest)
		{
			obj.BeforeProtbufSerialize();
			if (((object)obj).GetType() != typeof(global::Belsavel.Core.Protobuf.AssetMetaInfoDictionaryMessage))
			{
				global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::Belsavel.Core.Protobuf.AssetMetaInfoDictionaryMessage), ((object)obj).GetType());
			}
			string[] v51 = obj.keys;
			if (v51 != null)
			{
				foreach (string e52 in v51)
				{
					if (e52 == null) continue;
					global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, dest);
					global::ProtoBuf.ProtoWriter.WriteString(e52, dest);
				}
			}
			global::Belsavel.Core.AssetMetaInfoMessage[] v53 = obj.values;
			if (v53 != null)
			{
				foreach (global::Belsavel.Core.AssetMetaInfoMessage e54 in v53)
				{
					if (e54 == null) continue;
					global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, dest);
					global::ProtoBuf.SubItemToken token55 = global::ProtoBuf.ProtoWriter.StartSubItem(e54, dest);
					Write(e54, dest);
					global::ProtoBuf.ProtoWriter.EndSubItem(token55, dest);
				}
			}
		}

		private static global::Belsavel.Core.Protobuf.AssetMetaInfoDictionaryMessage Read(global::Belsavel.Core.Protobuf.AssetMetaInfoDictionaryMessage obj, global::ProtoBuf.ProtoReader source)
		{
			int num;
			while ((num = source.ReadFieldHeader()) > 0)
			{
				if (obj == null)
				{
					obj = new global::Belsavel.Core.Protobuf.AssetMetaInfoDictionaryMessage();
					global::ProtoBuf.ProtoReader.NoteObject(obj, source);
				}
				switch (num)
				{
				case 1:
				{
					global::System.Collections.Generic.List<string> list56 = new global::System.Collections.Generic.List<string>();
					int fieldNumber57 = source.FieldNumber;
					do
					{
						list56.Add(source.ReadString());
					} while (source.TryReadFieldHeader(fieldNumber57));
					obj.keys = list56.ToArray();
					continue;
				}
				case 2:
				{
					global::System.Collections.Generic.List<global::Belsavel.Core.AssetMetaInfoMessage> list58 = new global::System.Collections.Generic.List<global::Belsavel.Core.AssetMetaInfoMessage>();
					int fieldNumber59 = source.FieldNumber;
					do
					{
						global::ProtoBuf.SubItemToken token60 = global::ProtoBuf.ProtoReader.StartSubItem(source);
						global::Belsavel.Core.AssetMetaInfoMessage item60 = Read((global::Belsavel.Core.AssetMetaInfoMessage)null, source);
						global::ProtoBuf.ProtoReader.EndSubItem(token60, source);
						list58.Add(item60);
					} while (source.TryReadFieldHeader(fieldNumber59));
					obj.values = list58.ToArray();
					continue;
				}
				default:
					source.SkipField();
					continue;
				}
			}
			if (obj == null)
			{
				obj = new global::Belsavel.Core.Protobuf.AssetMetaInfoDictionaryMessage();
				global::ProtoBuf.ProtoReader.NoteObject(obj, source);
			}
			obj.AfterProtobufDeserialize();
			return obj;
		}

		// Key 20: Belsavel.BundlePacks.BundlePacksDictionaryMessage.
		private static void Write(global::Belsavel.BundlePacks.BundlePacksDictionaryMessage obj, global::ProtoBuf.ProtoWriter dest)
		{
			obj.BeforeProtbufSerialize();
			if (((object)obj).GetType() != typeof(global::Belsavel.BundlePacks.BundlePacksDictionaryMessage))
			{
				global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::Belsavel.BundlePacks.BundlePacksDictionaryMessage), ((object)obj).GetType());
			}
			int[] v61 = obj.keys;
			if (v61 != null)
			{
				foreach (int e62 in v61)
				{
					global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
					global::ProtoBuf.ProtoWriter.WriteInt32(e62, dest);
				}
			}
			global::Belsavel.BundlePacks.BundlePackMessage[] v63 = obj.values;
			if (v63 != null)
			{
				foreach (global::Belsavel.BundlePacks.BundlePackMessage e64 in v63)
				{
					if (e64 == null) continue;
					global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, dest);
					global::ProtoBuf.SubItemToken token65 = global::ProtoBuf.ProtoWriter.StartSubItem(e64, dest);
					Write(e64, dest);
					global::ProtoBuf.ProtoWriter.EndSubItem(token65, dest);
				}
			}
		}

		private static global::Belsavel.BundlePacks.BundlePacksDictionaryMessage Read(global::Belsavel.BundlePacks.BundlePacksDictionaryMessage obj, global::ProtoBuf.ProtoReader source)
		{
			int num;
			while ((num = source.ReadFieldHeader()) > 0)
			{
				if (obj == null)
				{
					obj = new global::Belsavel.BundlePacks.BundlePacksDictionaryMessage();
					global::ProtoBuf.ProtoReader.NoteObject(obj, source);
				}
				switch (num)
				{
				case 1:
				{
					global::System.Collections.Generic.List<int> list66 = new global::System.Collections.Generic.List<int>();
					if (source.WireType == global::ProtoBuf.WireType.String)
					{
						global::ProtoBuf.SubItemToken token67 = global::ProtoBuf.ProtoReader.StartSubItem(source);
						while (global::ProtoBuf.ProtoReader.HasSubValue(global::ProtoBuf.WireType.Variant, source))
						{
							list66.Add(source.ReadInt32());
						}
						global::ProtoBuf.ProtoReader.EndSubItem(token67, source);
					}
					else
					{
						int fieldNumber68 = source.FieldNumber;
						do
						{
							list66.Add(source.ReadInt32());
						} while (source.TryReadFieldHeader(fieldNumber68));
					}
					obj.keys = list66.ToArray();
					continue;
				}
				case 2:
				{
					global::System.Collections.Generic.List<global::Belsavel.BundlePacks.BundlePackMessage> list69 = new global::System.Collections.Generic.List<global::Belsavel.BundlePacks.BundlePackMessage>();
					int fieldNumber70 = source.FieldNumber;
					do
					{
						global::ProtoBuf.SubItemToken token71 = global::ProtoBuf.ProtoReader.StartSubItem(source);
						global::Belsavel.BundlePacks.BundlePackMessage item71 = Read((global::Belsavel.BundlePacks.BundlePackMessage)null, source);
						global::ProtoBuf.ProtoReader.EndSubItem(token71, source);
						list69.Add(item71);
					} while (source.TryReadFieldHeader(fieldNumber70));
					obj.values = list69.ToArray();
					continue;
				}
				default:
					source.SkipField();
					continue;
				}
			}
			if (obj == null)
			{
				obj = new global::Belsavel.BundlePacks.BundlePacksDictionaryMessage();
				global::ProtoBuf.ProtoReader.NoteObject(obj, source);
			}
			obj.AfterProtobufDeserialize();
			return obj;
		}

		// Key 21: Belsavel.Market.CategorySlotDictionaryMessage.
		private static void Write(global::Belsavel.Market.CategorySlotDictionaryMessage obj, global::ProtoBuf.ProtoWriter dest)
		{
			obj.BeforeProtbufSerialize();
			if (((object)obj).GetType() != typeof(global::Belsavel.Market.CategorySlotDictionaryMessage))
			{
				global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::Belsavel.Market.CategorySlotDictionaryMessage), ((object)obj).GetType());
			}
			int[] v72 = obj.keys;
			if (v72 != null)
			{
				foreach (int e73 in v72)
				{
					global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
					global::ProtoBuf.ProtoWriter.WriteInt32(e73, dest);
				}
			}
			object[] v74 = obj.values;
			if (v74 != null)
			{
				foreach (object e75 in v74)
				{
					if (e75 == null) continue;
					global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, dest);
					global::ProtoBuf.BclHelpers.WriteNetObject(e75, dest, -1, global::ProtoBuf.BclHelpers.NetObjectOptions.DynamicType);
				}
			}
		}

		private static global::Belsavel.Market.CategorySlotDictionaryMessage Read(global::Belsavel.Market.CategorySlotDictionaryMessage obj, global::ProtoBuf.ProtoReader source)
		{
			int num;
			while ((num = source.ReadFieldHeader()) > 0)
			{
				if (obj == null)
				{
					obj = new global::Belsavel.Market.CategorySlotDictionaryMessage();
					global::ProtoBuf.ProtoReader.NoteObject(obj, source);
				}
				switch (num)
				{
				case 1:
				{
					global::System.Collections.Generic.List<int> list76 = new global::System.Collections.Generic.List<int>();
					if (source.WireType == global::ProtoBuf.WireType.String)
					{
						global::ProtoBuf.SubItemToken token77 = global::ProtoBuf.ProtoReader.StartSubItem(source);
						while (global::ProtoBuf.ProtoReader.HasSubValue(global::ProtoBuf.WireType.Variant, source))
						{
							list76.Add(source.ReadInt32());
						}
						global::ProtoBuf.ProtoReader.EndSubItem(token77, source);
					}
					else
					{
						int fieldNumber78 = source.FieldNumber;
						do
						{
							list76.Add(source.ReadInt32());
						} while (source.TryReadFieldHeader(fieldNumber78));
					}
					obj.keys = list76.ToArray();
					continue;
				}
				case 2:
				{
					global::System.Collections.Generic.List<object> list79 = new global::System.Collections.Generic.List<object>();
					int fieldNumber80 = source.FieldNumber;
					do
					{
						list79.Add((object)global::ProtoBuf.BclHelpers.ReadNetObject(null, source, -1, null, global::ProtoBuf.BclHelpers.NetObjectOptions.DynamicType));
					} while (source.TryReadFieldHeader(fieldNumber80));
					obj.values = list79.ToArray();
					continue;
				}
				default:
					source.SkipField();
					continue;
				}
			}
			if (obj == null)
			{
				obj = new global::Belsavel.Market.CategorySlotDictionaryMessage();
				global::ProtoBuf.ProtoReader.NoteObject(obj, source);
			}
			obj.AfterProtobufDeserialize();
			return obj;
		}

		// Key 22: Belsavel.CurrencyShop.CoinPackageDictionaryMessage.
		private static void Write(global::Belsavel.CurrencyShop.CoinPackageDictionaryMessage obj, global::ProtoBuf.ProtoWriter dest)
		{
			obj.BeforeProtbufSerialize();
			if (((object)obj).GetType() != typeof(global::Belsavel.CurrencyShop.CoinPackageDictionaryMessage))
			{
				global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::Belsavel.CurrencyShop.CoinPackageDictionaryMessage), ((object)obj).GetType());
			}
			int[] v81 = obj.keys;
			if (v81 != null)
			{
				foreach (int e82 in v81)
				{
					global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
					global::ProtoBuf.ProtoWriter.WriteInt32(e82, dest);
				}
			}
			object[] v83 = obj.values;
			if (v83 != null)
			{
				foreach (object e84 in v83)
				{
					if (e84 == null) continue;
					global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, dest);
					global::ProtoBuf.BclHelpers.WriteNetObject(e84, dest, -1, global::ProtoBuf.BclHelpers.NetObjectOptions.DynamicType);
				}
			}
		}

		private static global::Belsavel.CurrencyShop.CoinPackageDictionaryMessage Read(global::Belsavel.CurrencyShop.CoinPackageDictionaryMessage obj, global::ProtoBuf.ProtoReader source)
		{
			int num;
			while ((num = source.ReadFieldHeader()) > 0)
			{
				if (obj == null)
				{
					obj = new global::Belsavel.CurrencyShop.CoinPackageDictionaryMessage();
					global::ProtoBuf.ProtoReader.NoteObject(obj, source);
				}
				switch (num)
				{
				case 1:
				{
					global::System.Collections.Generic.List<int> list85 = new global::System.Collections.Generic.List<int>();
					if (source.WireType == global::ProtoBuf.WireType.String)
					{
						global::ProtoBuf.SubItemToken token86 = global::ProtoBuf.ProtoReader.StartSubItem(source);
						while (global::ProtoBuf.ProtoReader.HasSubValue(global::ProtoBuf.WireType.Variant, source))
						{
							list85.Add(source.ReadInt32());
						}
						global::ProtoBuf.ProtoReader.EndSubItem(token86, source);
					}
					else
					{
						int fieldNumber87 = source.FieldNumber;
						do
						{
							list85.Add(source.ReadInt32());
						} while (source.TryReadFieldHeader(fieldNumber87));
					}
					obj.keys = list85.ToArray();
					continue;
				}
				case 2:
				{
					global::System.Collections.Generic.List<object> list88 = new global::System.Collections.Generic.List<object>();
					int fieldNumber89 = source.FieldNumber;
					do
					{
						list88.Add((object)global::ProtoBuf.BclHelpers.ReadNetObject(null, source, -1, null, global::ProtoBuf.BclHelpers.NetObjectOptions.DynamicType));
					} while (source.TryReadFieldHeader(fieldNumber89));
					obj.values = list88.ToArray();
					continue;
				}
				default:
					source.SkipField();
					continue;
				}
			}
			if (obj == null)
			{
				obj = new global::Belsavel.CurrencyShop.CoinPackageDictionaryMessage();
				global::ProtoBuf.ProtoReader.NoteObject(obj, source);
			}
			obj.AfterProtobufDeserialize();
			return obj;
		}

		// Key 23: Belsavel.Crafting.CraftDictionaryMessage.
		private static void Write(global::Belsavel.Crafting.CraftDictionaryMessage obj, global::ProtoBuf.ProtoWriter dest)
		{
			obj.BeforeProtbufSerialize();
			if (((object)obj).GetType() != typeof(global::Belsavel.Crafting.CraftDictionaryMessage))
			{
				global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::Belsavel.Crafting.CraftDictionaryMessage), ((object)obj).GetType());
			}
			int[] v90 = obj.keys;
			if (v90 != null)
			{
				foreach (int e91 in v90)
				{
					global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
					global::ProtoBuf.ProtoWriter.WriteInt32(e91, dest);
				}
			}
			object[] v92 = obj.values;
			if (v92 != null)
			{
				foreach (object e93 in v92)
				{
					if (e93 == null) continue;
					global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, dest);
					global::ProtoBuf.BclHelpers.WriteNetObject(e93, dest, -1, global::ProtoBuf.BclHelpers.NetObjectOptions.DynamicType);
				}
			}
		}

		private static global::Belsavel.Crafting.CraftDictionaryMessage Read(global::Belsavel.Crafting.CraftDictionaryMessage obj, global::ProtoBuf.ProtoReader source)
		{
			int num;
			while ((num = source.ReadFieldHeader()) > 0)
			{
				if (obj == null)
				{
					obj = new global::Belsavel.Crafting.CraftDictionaryMessage();
					global::ProtoBuf.ProtoReader.NoteObject(obj, source);
				}
				switch (num)
				{
				case 1:
				{
					global::System.Collections.Generic.List<int> list94 = new global::System.Collections.Generic.List<int>();
					if (source.WireType == global::ProtoBuf.WireType.String)
					{
						global::ProtoBuf.SubItemToken token95 = global::ProtoBuf.ProtoReader.StartSubItem(source);
						while (global::ProtoBuf.ProtoReader.HasSubValue(global::ProtoBuf.WireType.Variant, source))
						{
							list94.Add(source.ReadInt32());
						}
						global::ProtoBuf.ProtoReader.EndSubItem(token95, source);
					}
					else
					{
						int fieldNumber96 = source.FieldNumber;
						do
						{
							list94.Add(source.ReadInt32());
						} while (source.TryReadFieldHeader(fieldNumber96));
					}
					obj.keys = list94.ToArray();
					continue;
				}
				case 2:
				{
					global::System.Collections.Generic.List<object> list97 = new global::System.Collections.Generic.List<object>();
					int fieldNumber98 = source.FieldNumber;
					do
					{
						list97.Add((object)global::ProtoBuf.BclHelpers.ReadNetObject(null, source, -1, null, global::ProtoBuf.BclHelpers.NetObjectOptions.DynamicType));
					} while (source.TryReadFieldHeader(fieldNumber98));
					obj.values = list97.ToArray();
					continue;
				}
				default:
					source.SkipField();
					continue;
				}
			}
			if (obj == null)
			{
				obj = new global::Belsavel.Crafting.CraftDictionaryMessage();
				global::ProtoBuf.ProtoReader.NoteObject(obj, source);
			}
			obj.AfterProtobufDeserialize();
			return obj;
		}

		// Key 24: Belsavel.EndGameBundles.EndGameBundleDictionaryMessage.
		private static void Write(global::Belsavel.EndGameBundles.EndGameBundleDictionaryMessage obj, global::ProtoBuf.ProtoWriter dest)
		{
			if (((object)obj).GetType() != typeof(global::Belsavel.EndGameBundles.EndGameBundleDictionaryMessage))
			{
				global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::Belsavel.EndGameBundles.EndGameBundleDictionaryMessage), ((object)obj).GetType());
			}
		}

		private static global::Belsavel.EndGameBundles.EndGameBundleDictionaryMessage Read(global::Belsavel.EndGameBundles.EndGameBundleDictionaryMessage obj, global::ProtoBuf.ProtoReader source)
		{
			int num;
			while ((num = source.ReadFieldHeader()) > 0)
			{
				if (obj == null)
				{
					obj = new global::Belsavel.EndGameBundles.EndGameBundleDictionaryMessage();
					global::ProtoBuf.ProtoReader.NoteObject(obj, source);
				}
				switch (num)
				{
				default:
					source.SkipField();
					continue;
				}
			}
			if (obj == null)
			{
				obj = new global::Belsavel.EndGameBundles.EndGameBundleDictionaryMessage();
				global::ProtoBuf.ProtoReader.NoteObject(obj, source);
			}
			return obj;
		}

		// Key 25: Belsavel.Items.EntityDictionaryMessage.
		private static void Write(global::Belsavel.Items.EntityDictionaryMessage obj, global::ProtoBuf.ProtoWriter dest)
		{
			obj.BeforeProtbufSerialize();
			if (((object)obj).GetType() != typeof(global::Belsavel.Items.EntityDictionaryMessage))
			{
				global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::Belsavel.Items.EntityDictionaryMessage), ((object)obj).GetType());
			}
			int[] v99 = obj.keys;
			if (v99 != null)
			{
				foreach (int e100 in v99)
				{
					global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
					global::ProtoBuf.ProtoWriter.WriteInt32(e100, dest);
				}
			}
			object[] v101 = obj.values;
			if (v101 != null)
			{
				foreach (object e102 in v101)
				{
					if (e102 == null) continue;
					global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, dest);
					global::ProtoBuf.BclHelpers.WriteNetObject(e102, dest, -1, global::ProtoBuf.BclHelpers.NetObjectOptions.DynamicType);
				}
			}
		}

		private static global::Belsavel.Items.EntityDictionaryMessage Read(global::Belsavel.Items.EntityDictionaryMessage obj, global::ProtoBuf.ProtoReader source)
		{
			int num;
			while ((num = source.ReadFieldHeader()) > 0)
			{
				if (obj == null)
				{
					obj = new global::Belsavel.Items.EntityDictionaryMessage();
					global::ProtoBuf.ProtoReader.NoteObject(obj, source);
				}
				switch (num)
				{
				case 1:
				{
					global::System.Collections.Generic.List<int> list103 = new global::System.Collections.Generic.List<int>();
					if (source.WireType == global::ProtoBuf.WireType.String)
					{
						global::ProtoBuf.SubItemToken token104 = global::ProtoBuf.ProtoReader.StartSubItem(source);
						while (global::ProtoBuf.ProtoReader.HasSubValue(global::ProtoBuf.WireType.Variant, source))
						{
							list103.Add(source.ReadInt32());
						}
						global::ProtoBuf.ProtoReader.EndSubItem(token104, source);
					}
					else
					{
						int fieldNumber105 = source.FieldNumber;
						do
						{
							list103.Add(source.ReadInt32());
						} while (source.TryReadFieldHeader(fieldNumber105));
					}
					obj.keys = list103.ToArray();
					continue;
				}
				case 2:
				{
					global::System.Collections.Generic.List<object> list106 = new global::System.Collections.Generic.List<object>();
					int fieldNumber107 = source.FieldNumber;
					do
					{
						list106.Add((object)global::ProtoBuf.BclHelpers.ReadNetObject(null, source, -1, null, global::ProtoBuf.BclHelpers.NetObjectOptions.DynamicType));
					} while (source.TryReadFieldHeader(fieldNumber107));
					obj.values = list106.ToArray();
					continue;
				}
				default:
					source.SkipField();
					continue;
				}
			}
			if (obj == null)
			{
				obj = new global::Belsavel.Items.EntityDictionaryMessage();
				global::ProtoBuf.ProtoReader.NoteObject(obj, source);
			}
			obj.AfterProtobufDeserialize();
			return obj;
		}

		// Key 127: Belsavel.Social.AppRequestHistoryMessage.
		private static void Write(global::Belsavel.Social.AppRequestHistoryMessage obj, global::ProtoBuf.ProtoWriter dest)
		{
			if (((object)obj).GetType() != typeof(global::Belsavel.Social.AppRequestHistoryMessage))
			{
				global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::Belsavel.Social.AppRequestHistoryMessage), ((object)obj).GetType());
			}
			int v108 = obj.numOfRequests;
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
			global::ProtoBuf.ProtoWriter.WriteInt32(v108, dest);
			long v109 = obj.latestTimestamp;
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, dest);
			global::ProtoBuf.ProtoWriter.WriteInt64(v109, dest);
		}

		private static global::Belsavel.Social.AppRequestHistoryMessage Read(global::Belsavel.Social.AppRequestHistoryMessage obj, global::ProtoBuf.ProtoReader source)
		{
			int num;
			while ((num = source.ReadFieldHeader()) > 0)
			{
				if (obj == null)
				{
					obj = new global::Belsavel.Social.AppRequestHistoryMessage();
					global::ProtoBuf.ProtoReader.NoteObject(obj, source);
				}
				switch (num)
				{
				case 1:
				{
					obj.numOfRequests = source.ReadInt32();
					continue;
				}
				case 2:
				{
					obj.latestTimestamp = source.ReadInt64();
					continue;
				}
				default:
					source.SkipField();
					continue;
				}
			}
			if (obj == null)
			{
				obj = new global::Belsavel.Social.AppRequestHistoryMessage();
				global::ProtoBuf.ProtoReader.NoteObject(obj, source);
			}
			return obj;
		}

		// Key 128: Belsavel.Social.AppRequestInfoGroupMessage.
		private static void Write(global::Belsavel.Social.AppRequestInfoGroupMessage obj, global::ProtoBuf.ProtoWriter dest)
		{
			if (((object)obj).GetType() != typeof(global::Belsavel.Social.AppRequestInfoGroupMessage))
			{
				global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::Belsavel.Social.AppRequestInfoGroupMessage), ((object)obj).GetType());
			}
		}

		private static global::Belsavel.Social.AppRequestInfoGroupMessage Read(global::Belsavel.Social.AppRequestInfoGroupMessage obj, global::ProtoBuf.ProtoReader source)
		{
			int num;
			while ((num = source.ReadFieldHeader()) > 0)
			{
				if (obj == null)
				{
					obj = new global::Belsavel.Social.AppRequestInfoGroupMessage();
					global::ProtoBuf.ProtoReader.NoteObject(obj, source);
				}
				switch (num)
				{
				default:
					source.SkipField();
					continue;
				}
			}
			if (obj == null)
			{
				obj = new global::Belsavel.Social.AppRequestInfoGroupMessage();
				global::ProtoBuf.ProtoReader.NoteObject(obj, source);
			}
			return obj;
		}

		// Key 129: Belsavel.Social.AppRequestInfoMessage.
		private static void Write(global::Belsavel.Social.AppRequestInfoMessage obj, global::ProtoBuf.ProtoWriter dest)
		{
			if (((object)obj).GetType() != typeof(global::Belsavel.Social.AppRequestInfoMessage))
			{
				global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::Belsavel.Social.AppRequestInfoMessage), ((object)obj).GetType());
			}
			object v110 = obj.history;
			if (v110 != null)
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, dest);
				global::ProtoBuf.BclHelpers.WriteNetObject(v110, dest, -1, global::ProtoBuf.BclHelpers.NetObjectOptions.DynamicType);
			}
			object v111 = obj.limits;
			if (v111 != null)
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, dest);
				global::ProtoBuf.BclHelpers.WriteNetObject(v111, dest, -1, global::ProtoBuf.BclHelpers.NetObjectOptions.DynamicType);
			}
		}

		private static global::Belsavel.Social.AppRequestInfoMessage Read(global::Belsavel.Social.AppRequestInfoMessage obj, global::ProtoBuf.ProtoReader source)
		{
			int num;
			while ((num = source.ReadFieldHeader()) > 0)
			{
				if (obj == null)
				{
					obj = new global::Belsavel.Social.AppRequestInfoMessage();
					global::ProtoBuf.ProtoReader.NoteObject(obj, source);
				}
				switch (num)
				{
				case 1:
				{
					obj.history = (object)global::ProtoBuf.BclHelpers.ReadNetObject(obj.history, source, -1, null, global::ProtoBuf.BclHelpers.NetObjectOptions.DynamicType);
					continue;
				}
				case 2:
				{
					obj.limits = (object)global::ProtoBuf.BclHelpers.ReadNetObject(obj.limits, source, -1, null, global::ProtoBuf.BclHelpers.NetObjectOptions.DynamicType);
					continue;
				}
				default:
					source.SkipField();
					continue;
				}
			}
			if (obj == null)
			{
				obj = new global::Belsavel.Social.AppRequestInfoMessage();
				global::ProtoBuf.ProtoReader.NoteObject(obj, source);
			}
			return obj;
		}

		// Key 130: Belsavel.Social.AppRequestLimitMessage.
		private static void Write(global::Belsavel.Social.AppRequestLimitMessage obj, global::ProtoBuf.ProtoWriter dest)
		{
			if (((object)obj).GetType() != typeof(global::Belsavel.Social.AppRequestLimitMessage))
			{
				global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::Belsavel.Social.AppRequestLimitMessage), ((object)obj).GetType());
			}
			int v112 = obj.cooldown;
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
			global::ProtoBuf.ProtoWriter.WriteInt32(v112, dest);
			int v113 = obj.timeFrame;
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, dest);
			global::ProtoBuf.ProtoWriter.WriteInt32(v113, dest);
			object v114 = obj.maxLimit;
			if (v114 != null)
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.String, dest);
				global::ProtoBuf.BclHelpers.WriteNetObject(v114, dest, -1, global::ProtoBuf.BclHelpers.NetObjectOptions.DynamicType);
			}
		}

		private static global::Belsavel.Social.AppRequestLimitMessage Read(global::Belsavel.Social.AppRequestLimitMessage obj, global::ProtoBuf.ProtoReader source)
		{
			int num;
			while ((num = source.ReadFieldHeader()) > 0)
			{
				if (obj == null)
				{
					obj = new global::Belsavel.Social.AppRequestLimitMessage();
					global::ProtoBuf.ProtoReader.NoteObject(obj, source);
				}
				switch (num)
				{
				case 1:
				{
					obj.cooldown = source.ReadInt32();
					continue;
				}
				case 2:
				{
					obj.timeFrame = source.ReadInt32();
					continue;
				}
				case 3:
				{
					obj.maxLimit = (object)global::ProtoBuf.BclHelpers.ReadNetObject(obj.maxLimit, source, -1, null, global::ProtoBuf.BclHelpers.NetObjectOptions.DynamicType);
					continue;
				}
				default:
					source.SkipField();
					continue;
				}
			}
			if (obj == null)
			{
				obj = new global::Belsavel.Social.AppRequestLimitMessage();
				global::ProtoBuf.ProtoReader.NoteObject(obj, source);
			}
			return obj;
		}

		// Key 131: Belsavel.Social.AppRequestUserInfoMessage.
		private static void Write(global::Belsavel.Social.AppRequestUserInfoMessage obj, global::ProtoBuf.ProtoWriter dest)
		{
			if (((object)obj).GetType() != typeof(global::Belsavel.Social.AppRequestUserInfoMessage))
			{
				global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::Belsavel.Social.AppRequestUserInfoMessage), ((object)obj).GetType());
			}
			object v115 = obj.askForHelpSendInfo;
			if (v115 != null)
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, dest);
				global::ProtoBuf.BclHelpers.WriteNetObject(v115, dest, -1, global::ProtoBuf.BclHelpers.NetObjectOptions.DynamicType);
			}
			object v116 = obj.askForHelpAcceptInfo;
			if (v116 != null)
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, dest);
				global::ProtoBuf.BclHelpers.WriteNetObject(v116, dest, -1, global::ProtoBuf.BclHelpers.NetObjectOptions.DynamicType);
			}
			object v117 = obj.giftAcceptInfo;
			if (v117 != null)
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.String, dest);
				global::ProtoBuf.BclHelpers.WriteNetObject(v117, dest, -1, global::ProtoBuf.BclHelpers.NetObjectOptions.DynamicType);
			}
			object v118 = obj.giftSendInfo;
			if (v118 != null)
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.String, dest);
				global::ProtoBuf.BclHelpers.WriteNetObject(v118, dest, -1, global::ProtoBuf.BclHelpers.NetObjectOptions.DynamicType);
			}
		}

		private static global::Belsavel.Social.AppRequestUserInfoMessage Read(global::Belsavel.Social.AppRequestUserInfoMessage obj, global::ProtoBuf.ProtoReader source)
		{
			int num;
			while ((num = source.ReadFieldHeader()) > 0)
			{
				if (obj == null)
				{
					obj = new global::Belsavel.Social.AppRequestUserInfoMessage();
					global::ProtoBuf.ProtoReader.NoteObject(obj, source);
				}
				switch (num)
				{
				case 1:
				{
					obj.askForHelpSendInfo = (object)global::ProtoBuf.BclHelpers.ReadNetObject(obj.askForHelpSendInfo, source, -1, null, global::ProtoBuf.BclHelpers.NetObjectOptions.DynamicType);
					continue;
				}
				case 2:
				{
					obj.askForHelpAcceptInfo = (object)global::ProtoBuf.BclHelpers.ReadNetObject(obj.askForHelpAcceptInfo, source, -1, null, global::ProtoBuf.BclHelpers.NetObjectOptions.DynamicType);
					continue;
				}
				case 3:
				{
					obj.giftAcceptInfo = (object)global::ProtoBuf.BclHelpers.ReadNetObject(obj.giftAcceptInfo, source, -1, null, global::ProtoBuf.BclHelpers.NetObjectOptions.DynamicType);
					continue;
				}
				case 4:
				{
					obj.giftSendInfo = (object)global::ProtoBuf.BclHelpers.ReadNetObject(obj.giftSendInfo, source, -1, null, global::ProtoBuf.BclHelpers.NetObjectOptions.DynamicType);
					continue;
				}
				default:
					source.SkipField();
					continue;
				}
			}
			if (obj == null)
			{
				obj = new global::Belsavel.Social.AppRequestUserInfoMessage();
				global::ProtoBuf.ProtoReader.NoteObject(obj, source);
			}
			return obj;
		}

		// Key 132: Belsavel.Core.AppVersionsMessage.
		private static void Write(global::Belsavel.Core.AppVersionsMessage obj, global::ProtoBuf.ProtoWriter dest)
		{
			if (((object)obj).GetType() != typeof(global::Belsavel.Core.AppVersionsMessage))
			{
				global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::Belsavel.Core.AppVersionsMessage), ((object)obj).GetType());
			}
			object v119 = obj.featureSupport;
			if (v119 != null)
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, dest);
				global::ProtoBuf.BclHelpers.WriteNetObject(v119, dest, -1, global::ProtoBuf.BclHelpers.NetObjectOptions.DynamicType);
			}
		}

		private static global::Belsavel.Core.AppVersionsMessage Read(global::Belsavel.Core.AppVersionsMessage obj, global::ProtoBuf.ProtoReader source)
		{
			int num;
			while ((num = source.ReadFieldHeader()) > 0)
			{
				if (obj == null)
				{
					obj = new global::Belsavel.Core.AppVersionsMessage();
					global::ProtoBuf.ProtoReader.NoteObject(obj, source);
				}
				switch (num)
				{
				case 1:
				{
					obj.featureSupport = (object)global::ProtoBuf.BclHelpers.ReadNetObject(obj.featureSupport, source, -1, null, global::ProtoBuf.BclHelpers.NetObjectOptions.DynamicType);
					continue;
				}
				default:
					source.SkipField();
					continue;
				}
			}
			if (obj == null)
			{
				obj = new global::Belsavel.Core.AppVersionsMessage();
				global::ProtoBuf.ProtoReader.NoteObject(obj, source);
			}
			return obj;
		}

		// Key 133: Belsavel.Core.AssetLODDeviceTierCacheMessage.
		private static void Write(global::Belsavel.Core.AssetLODDeviceTierCacheMessage obj, global::ProtoBuf.ProtoWriter dest)
		{
			if (((object)obj).GetType() != typeof(global::Belsavel.Core.AssetLODDeviceTierCacheMessage))
			{
				global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::Belsavel.Core.AssetLODDeviceTierCacheMessage), ((object)obj).GetType());
			}
			bool? v120 = obj.useLodAssets;
			if (v120 != null)
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
				global::ProtoBuf.ProtoWriter.WriteBoolean(v120.Value, dest);
			}
			string v121 = obj.deviceTierIdentifier;
			if (v121 != null)
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, dest);
				global::ProtoBuf.ProtoWriter.WriteString(v121, dest);
			}
		}

		private static global::Belsavel.Core.AssetLODDeviceTierCacheMessage Read(global::Belsavel.Core.AssetLODDeviceTierCacheMessage obj, global::ProtoBuf.ProtoReader source)
		{
			int num;
			while ((num = source.ReadFieldHeader()) > 0)
			{
				if (obj == null)
				{
					obj = new global::Belsavel.Core.AssetLODDeviceTierCacheMessage();
					global::ProtoBuf.ProtoReader.NoteObject(obj, source);
				}
				switch (num)
				{
				case 1:
				{
					obj.useLodAssets = source.ReadBoolean();
					continue;
				}
				case 2:
				{
					obj.deviceTierIdentifier = source.ReadString();
					continue;
				}
				default:
					source.SkipField();
					continue;
				}
			}
			if (obj == null)
			{
				obj = new global::Belsavel.Core.AssetLODDeviceTierCacheMessage();
				global::ProtoBuf.ProtoReader.NoteObject(obj, source);
			}
			return obj;
		}

		// Key 134: Belsavel.Core.AssetMetaInfoMessage.
		private static void Write(global::Belsavel.Core.AssetMetaInfoMessage obj, global::ProtoBuf.ProtoWriter dest)
		{
			if (((object)obj).GetType() != typeof(global::Belsavel.Core.AssetMetaInfoMessage))
			{
				global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::Belsavel.Core.AssetMetaInfoMessage), ((object)obj).GetType());
			}
			object v122 = obj.md5;
			if (v122 != null)
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, dest);
				global::ProtoBuf.BclHelpers.WriteNetObject(v122, dest, -1, global::ProtoBuf.BclHelpers.NetObjectOptions.DynamicType);
			}
			object v123 = obj.contentVersion;
			if (v123 != null)
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, dest);
				global::ProtoBuf.BclHelpers.WriteNetObject(v123, dest, -1, global::ProtoBuf.BclHelpers.NetObjectOptions.DynamicType);
			}
			object v124 = obj.bundleLocation;
			if (v124 != null)
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.String, dest);
				global::ProtoBuf.BclHelpers.WriteNetObject(v124, dest, -1, global::ProtoBuf.BclHelpers.NetObjectOptions.DynamicType);
			}
			object v125 = obj.bundleName;
			if (v125 != null)
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.String, dest);
				global::ProtoBuf.BclHelpers.WriteNetObject(v125, dest, -1, global::ProtoBuf.BclHelpers.NetObjectOptions.DynamicType);
			}
			object v126 = obj.assetPath;
			if (v126 != null)
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.String, dest);
				global::ProtoBuf.BclHelpers.WriteNetObject(v126, dest, -1, global::ProtoBuf.BclHelpers.NetObjectOptions.DynamicType);
			}
			object v127 = obj.assetName;
			if (v127 != null)
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(6, global::ProtoBuf.WireType.String, dest);
				global::ProtoBuf.BclHelpers.WriteNetObject(v127, dest, -1, global::ProtoBuf.BclHelpers.NetObjectOptions.DynamicType);
			}
		}

		private static global::Belsavel.Core.AssetMetaInfoMessage Read(global::Belsavel.Core.AssetMetaInfoMessage obj, global::ProtoBuf.ProtoReader source)
		{
			int num;
			while ((num = source.ReadFieldHeader()) > 0)
			{
				if (obj == null)
				{
					obj = new global::Belsavel.Core.AssetMetaInfoMessage();
					global::ProtoBuf.ProtoReader.NoteObject(obj, source);
				}
				switch (num)
				{
				case 1:
				{
					obj.md5 = (object)global::ProtoBuf.BclHelpers.ReadNetObject(obj.md5, source, -1, null, global::ProtoBuf.BclHelpers.NetObjectOptions.DynamicType);
					continue;
				}
				case 2:
				{
					obj.contentVersion = (object)global::ProtoBuf.BclHelpers.ReadNetObject(obj.contentVersion, source, -1, null, global::ProtoBuf.BclHelpers.NetObjectOptions.DynamicType);
					continue;
				}
				case 3:
				{
					obj.bundleLocation = (object)global::ProtoBuf.BclHelpers.ReadNetObject(obj.bundleLocation, source, -1, null, global::ProtoBuf.BclHelpers.NetObjectOptions.DynamicType);
					continue;
				}
				case 4:
				{
					obj.bundleName = (object)global::ProtoBuf.BclHelpers.ReadNetObject(obj.bundleName, source, -1, null, global::ProtoBuf.BclHelpers.NetObjectOptions.DynamicType);
					continue;
				}
				case 5:
				{
					obj.assetPath = (object)global::ProtoBuf.BclHelpers.ReadNetObject(obj.assetPath, source, -1, null, global::ProtoBuf.BclHelpers.NetObjectOptions.DynamicType);
					continue;
				}
				case 6:
				{
					obj.assetName = (object)global::ProtoBuf.BclHelpers.ReadNetObject(obj.assetName, source, -1, null, global::ProtoBuf.BclHelpers.NetObjectOptions.DynamicType);
					continue;
				}
				default:
					source.SkipField();
					continue;
				}
			}
			if (obj == null)
			{
				obj = new global::Belsavel.Core.AssetMetaInfoMessage();
				global::ProtoBuf.ProtoReader.NoteObject(obj, source);
			}
			return obj;
		}

		// Key 237: Belsavel.GlobalCraftQueue.GlobalCraftQueueMessage.
		private static void Write(global::Belsavel.GlobalCraftQueue.GlobalCraftQueueMessage obj, global::ProtoBuf.ProtoWriter dest)
		{
			if (((object)obj).GetType() != typeof(global::Belsavel.GlobalCraftQueue.GlobalCraftQueueMessage))
			{
				global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::Belsavel.GlobalCraftQueue.GlobalCraftQueueMessage), ((object)obj).GetType());
			}
			int v128 = obj.id;
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
			global::ProtoBuf.ProtoWriter.WriteInt32(v128, dest);
			string v129 = obj.name;
			if (v129 != null)
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, dest);
				global::ProtoBuf.ProtoWriter.WriteString(v129, dest);
			}
			int v130 = obj.category;
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, dest);
			global::ProtoBuf.ProtoWriter.WriteInt32(v130, dest);
			int v131 = obj.subcategory;
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Variant, dest);
			global::ProtoBuf.ProtoWriter.WriteInt32(v131, dest);
			int[] v132 = obj.crafts;
			if (v132 != null)
			{
				foreach (int e133 in v132)
				{
					global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.Variant, dest);
					global::ProtoBuf.ProtoWriter.WriteInt32(e133, dest);
				}
			}
			int v134 = obj.maxQueueSlots;
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(6, global::ProtoBuf.WireType.Variant, dest);
			global::ProtoBuf.ProtoWriter.WriteInt32(v134, dest);
			int v135 = obj.initialQueueSlots;
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(7, global::ProtoBuf.WireType.Variant, dest);
			global::ProtoBuf.ProtoWriter.WriteInt32(v135, dest);
			global::Belsavel.Currency.CostMessage v136 = obj.queueSlotUnlockCost;
			if (v136 != null)
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(8, global::ProtoBuf.WireType.String, dest);
				global::ProtoBuf.SubItemToken token137 = global::ProtoBuf.ProtoWriter.StartSubItem(v136, dest);
				Write(v136, dest);
				global::ProtoBuf.ProtoWriter.EndSubItem(token137, dest);
			}
		}

		private static global::Belsavel.GlobalCraftQueue.GlobalCraftQueueMessage Read(global::Belsavel.GlobalCraftQueue.GlobalCraftQueueMessage obj, global::ProtoBuf.ProtoReader source)
		{
			int num;
			while ((num = source.ReadFieldHeader()) > 0)
			{
				if (obj == null)
				{
					obj = new global::Belsavel.GlobalCraftQueue.GlobalCraftQueueMessage();
					global::ProtoBuf.ProtoReader.NoteObject(obj, source);
				}
				switch (num)
				{
				case 1:
				{
					obj.id = source.ReadInt32();
					continue;
				}
				case 2:
				{
					obj.name = source.ReadString();
					continue;
				}
				case 3:
				{
					obj.category = source.ReadInt32();
					continue;
				}
				case 4:
				{
					obj.subcategory = source.ReadInt32();
					continue;
				}
				case 5:
				{
					global::System.Collections.Generic.List<int> list138 = new global::System.Collections.Generic.List<int>();
					if (source.WireType == global::ProtoBuf.WireType.String)
					{
						global::ProtoBuf.SubItemToken token139 = global::ProtoBuf.ProtoReader.StartSubItem(source);
						while (global::ProtoBuf.ProtoReader.HasSubValue(global::ProtoBuf.WireType.Variant, source))
						{
							list138.Add(source.ReadInt32());
						}
						global::ProtoBuf.ProtoReader.EndSubItem(token139, source);
					}
					else
					{
						int fieldNumber140 = source.FieldNumber;
						do
						{
							list138.Add(source.ReadInt32());
						} while (source.TryReadFieldHeader(fieldNumber140));
					}
					obj.crafts = list138.ToArray();
					continue;
				}
				case 6:
				{
					obj.maxQueueSlots = source.ReadInt32();
					continue;
				}
				case 7:
				{
					obj.initialQueueSlots = source.ReadInt32();
					continue;
				}
				case 8:
				{
					global::ProtoBuf.SubItemToken token141 = global::ProtoBuf.ProtoReader.StartSubItem(source);
					global::Belsavel.Currency.CostMessage item141 = Read(obj.queueSlotUnlockCost, source);
					global::ProtoBuf.ProtoReader.EndSubItem(token141, source);
					obj.queueSlotUnlockCost = item141;
					continue;
				}
				default:
					source.SkipField();
					continue;
				}
			}
			if (obj == null)
			{
				obj = new global::Belsavel.GlobalCraftQueue.GlobalCraftQueueMessage();
				global::ProtoBuf.ProtoReader.NoteObject(obj, source);
			}
			return obj;
		}

		// Key 238: Belsavel.Core.GlobalEventClientLevelBeatenCountMessage.
		private static void Write(global::Belsavel.Core.GlobalEventClientLevelBeatenCountMessage obj, global::ProtoBuf.ProtoWriter dest)
		{
			if (((object)obj).GetType() != typeof(global::Belsavel.Core.GlobalEventClientLevelBeatenCountMessage))
			{
				global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::Belsavel.Core.GlobalEventClientLevelBeatenCountMessage), ((object)obj).GetType());
			}
			object v142 = obj.levelBeatenCountDictionary;
			if (v142 != null)
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, dest);
				global::ProtoBuf.BclHelpers.WriteNetObject(v142, dest, -1, global::ProtoBuf.BclHelpers.NetObjectOptions.DynamicType);
			}
			object v143 = obj.promotionEventId;
			if (v143 != null)
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, dest);
				global::ProtoBuf.BclHelpers.WriteNetObject(v143, dest, -1, global::ProtoBuf.BclHelpers.NetObjectOptions.DynamicType);
			}
		}

		private static global::Belsavel.Core.GlobalEventClientLevelBeatenCountMessage Read(global::Belsavel.Core.GlobalEventClientLevelBeatenCountMessage obj, global::ProtoBuf.ProtoReader source)
		{
			int num;
			while ((num = source.ReadFieldHeader()) > 0)
			{
				if (obj == null)
				{
					obj = new global::Belsavel.Core.GlobalEventClientLevelBeatenCountMessage();
					global::ProtoBuf.ProtoReader.NoteObject(obj, source);
				}
				switch (num)
				{
				case 1:
				{
					obj.levelBeatenCountDictionary = (object)global::ProtoBuf.BclHelpers.ReadNetObject(obj.levelBeatenCountDictionary, source, -1, null, global::ProtoBuf.BclHelpers.NetObjectOptions.DynamicType);
					continue;
				}
				case 2:
				{
					obj.promotionEventId = (object)global::ProtoBuf.BclHelpers.ReadNetObject(obj.promotionEventId, source, -1, null, global::ProtoBuf.BclHelpers.NetObjectOptions.DynamicType);
					continue;
				}
				default:
					source.SkipField();
					continue;
				}
			}
			if (obj == null)
			{
				obj = new global::Belsavel.Core.GlobalEventClientLevelBeatenCountMessage();
				global::ProtoBuf.ProtoReader.NoteObject(obj, source);
			}
			return obj;
		}

		// Key 239: Belsavel.LimitedTimeEvents.GlobalEvents.GlobalEventGetLeaderboardMessage.
		private static void Write(global::Belsavel.LimitedTimeEvents.GlobalEvents.GlobalEventGetLeaderboardMessage obj, global::ProtoBuf.ProtoWriter dest)
		{
			if (((object)obj).GetType() != typeof(global::Belsavel.LimitedTimeEvents.GlobalEvents.GlobalEventGetLeaderboardMessage))
			{
				global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::Belsavel.LimitedTimeEvents.GlobalEvents.GlobalEventGetLeaderboardMessage), ((object)obj).GetType());
			}
		}

		private static global::Belsavel.LimitedTimeEvents.GlobalEvents.GlobalEventGetLeaderboardMessage Read(global::Belsavel.LimitedTimeEvents.GlobalEvents.GlobalEventGetLeaderboardMessage obj, global::ProtoBuf.ProtoReader source)
		{
			int num;
			while ((num = source.ReadFieldHeader()) > 0)
			{
				if (obj == null)
				{
					obj = new global::Belsavel.LimitedTimeEvents.GlobalEvents.GlobalEventGetLeaderboardMessage();
					global::ProtoBuf.ProtoReader.NoteObject(obj, source);
				}
				switch (num)
				{
				default:
					source.SkipField();
					continue;
				}
			}
			if (obj == null)
			{
				obj = new global::Belsavel.LimitedTimeEvents.GlobalEvents.GlobalEventGetLeaderboardMessage();
				global::ProtoBuf.ProtoReader.NoteObject(obj, source);
			}
			return obj;
		}

		// Key 240: Belsavel.LimitedTimeEvents.GlobalEvents.GlobalEventLeaderboardMessage.
		private static void Write(global::Belsavel.LimitedTimeEvents.GlobalEvents.GlobalEventLeaderboardMessage obj, global::ProtoBuf.ProtoWriter dest)
		{
			if (((object)obj).GetType() != typeof(global::Belsavel.LimitedTimeEvents.GlobalEvents.GlobalEventLeaderboardMessage))
			{
				global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::Belsavel.LimitedTimeEvents.GlobalEvents.GlobalEventLeaderboardMessage), ((object)obj).GetType());
			}
			object v144 = obj.teamList;
			if (v144 != null)
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, dest);
				global::ProtoBuf.BclHelpers.WriteNetObject(v144, dest, -1, global::ProtoBuf.BclHelpers.NetObjectOptions.DynamicType);
			}
			object v145 = obj.userList;
			if (v145 != null)
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, dest);
				global::ProtoBuf.BclHelpers.WriteNetObject(v145, dest, -1, global::ProtoBuf.BclHelpers.NetObjectOptions.DynamicType);
			}
		}

		private static global::Belsavel.LimitedTimeEvents.GlobalEvents.GlobalEventLeaderboardMessage Read(global::Belsavel.LimitedTimeEvents.GlobalEvents.GlobalEventLeaderboardMessage obj, global::ProtoBuf.ProtoReader source)
		{
			int num;
			while ((num = source.ReadFieldHeader()) > 0)
			{
				if (obj == null)
				{
					obj = new global::Belsavel.LimitedTimeEvents.GlobalEvents.GlobalEventLeaderboardMessage();
					global::ProtoBuf.ProtoReader.NoteObject(obj, source);
				}
				switch (num)
				{
				case 1:
				{
					obj.teamList = (object)global::ProtoBuf.BclHelpers.ReadNetObject(obj.teamList, source, -1, null, global::ProtoBuf.BclHelpers.NetObjectOptions.DynamicType);
					continue;
				}
				case 2:
				{
					obj.userList = (object)global::ProtoBuf.BclHelpers.ReadNetObject(obj.userList, source, -1, null, global::ProtoBuf.BclHelpers.NetObjectOptions.DynamicType);
					continue;
				}
				default:
					source.SkipField();
					continue;
				}
			}
			if (obj == null)
			{
				obj = new global::Belsavel.LimitedTimeEvents.GlobalEvents.GlobalEventLeaderboardMessage();
				global::ProtoBuf.ProtoReader.NoteObject(obj, source);
			}
			return obj;
		}
	}
}
