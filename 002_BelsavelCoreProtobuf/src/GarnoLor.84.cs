namespace Belsavel.Core.Protobuf
{
	/// <summary>
	/// Writers and readers for keys 410 to 350: each field in ascending number, in
	/// the encoding protobuf-net gives its declared type (scalars as varints or fixed, nested messages as
	/// length-prefixed sub-items, enums by number, lists one header per element).
	/// </summary>
	public sealed partial class GarnoLor : global::ProtoBuf.Meta.TypeModel
	{
		// Key 410: Belsavel.Core.ChangeEvents.SkipQuestTaskChangeEventMessage.
		private static void Write(global::Belsavel.Core.ChangeEvents.SkipQuestTaskChangeEventMessage obj, global::ProtoBuf.ProtoWriter dest)
		{
			if (((object)obj).GetType() != typeof(global::Belsavel.Core.ChangeEvents.SkipQuestTaskChangeEventMessage))
			{
				global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::Belsavel.Core.ChangeEvents.SkipQuestTaskChangeEventMessage), ((object)obj).GetType());
			}
			global::Belsavel.Core.ChangeEvents.ChangeEventMessage v425 = obj.ChangeEventMessage;
			if (v425 != null)
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, dest);
				global::ProtoBuf.SubItemToken token426 = global::ProtoBuf.ProtoWriter.StartSubItem(v425, dest);
				Write(v425, dest);
				global::ProtoBuf.ProtoWriter.EndSubItem(token426, dest);
			}
			int v427 = obj.questId;
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, dest);
			global::ProtoBuf.ProtoWriter.WriteInt32(v427, dest);
			int v428 = obj.taskIndex;
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, dest);
			global::ProtoBuf.ProtoWriter.WriteInt32(v428, dest);
			int v429 = obj.skipCost;
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Variant, dest);
			global::ProtoBuf.ProtoWriter.WriteInt32(v429, dest);
		}

		private static global::Belsavel.Core.ChangeEvents.SkipQuestTaskChangeEventMessage Read(global::Belsavel.Core.ChangeEvents.SkipQuestTaskChangeEventMessage obj, global::ProtoBuf.ProtoReader source)
		{
			int num;
			while ((num = source.ReadFieldHeader()) > 0)
			{
				if (obj == null)
				{
					obj = new global::Belsavel.Core.ChangeEvents.SkipQuestTaskChangeEventMessage();
					global::ProtoBuf.ProtoReader.NoteObject(obj, source);
				}
				switch (num)
				{
				case 1:
				{
					global::ProtoBuf.SubItemToken token430 = global::ProtoBuf.ProtoReader.StartSubItem(source);
					global::Belsavel.Core.ChangeEvents.ChangeEventMessage item430 = Read(obj.ChangeEventMessage, source);
					global::ProtoBuf.ProtoReader.EndSubItem(token430, source);
					obj.ChangeEventMessage = item430;
					continue;
				}
				case 2:
				{
					obj.questId = source.ReadInt32();
					continue;
				}
				case 3:
				{
					obj.taskIndex = source.ReadInt32();
					continue;
				}
				case 4:
				{
					obj.skipCost = source.ReadInt32();
					continue;
				}
				default:
					source.SkipField();
					continue;
				}
			}
			if (obj == null)
			{
				obj = new global::Belsavel.Core.ChangeEvents.SkipQuestTaskChangeEventMessage();
				global::ProtoBuf.ProtoReader.NoteObject(obj, source);
			}
			return obj;
		}

		// Key 411: Belsavel.Core.SocialSignOn.SocialLoginMessage.
		private static void Write(global::Belsavel.Core.SocialSignOn.SocialLoginMessage obj, global::ProtoBuf.ProtoWriter dest)
		{
			if (((object)obj).GetType() != typeof(global::Belsavel.Core.SocialSignOn.SocialLoginMessage))
			{
				global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::Belsavel.Core.SocialSignOn.SocialLoginMessage), ((object)obj).GetType());
			}
		}

		private static global::Belsavel.Core.SocialSignOn.SocialLoginMessage Read(global::Belsavel.Core.SocialSignOn.SocialLoginMessage obj, global::ProtoBuf.ProtoReader source)
		{
			int num;
			while ((num = source.ReadFieldHeader()) > 0)
			{
				if (obj == null)
				{
					obj = new global::Belsavel.Core.SocialSignOn.SocialLoginMessage();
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
				obj = new global::Belsavel.Core.SocialSignOn.SocialLoginMessage();
				global::ProtoBuf.ProtoReader.NoteObject(obj, source);
			}
			return obj;
		}

		// Key 412: Belsavel.Core.SocialSignOn.SocialNetworkSignInParametersMessage.
		private static void Write(global::Belsavel.Core.SocialSignOn.SocialNetworkSignInParametersMessage obj, global::ProtoBuf.ProtoWriter dest)
		{
			if (((object)obj).GetType() != typeof(global::Belsavel.Core.SocialSignOn.SocialNetworkSignInParametersMessage))
			{
				global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::Belsavel.Core.SocialSignOn.SocialNetworkSignInParametersMessage), ((object)obj).GetType());
			}
			global::Belsavel.Core.SocialSignOn.FacebookSignInParametersMessage v431 = obj.facebook;
			if (v431 != null)
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, dest);
				global::ProtoBuf.SubItemToken token432 = global::ProtoBuf.ProtoWriter.StartSubItem(v431, dest);
				Write(v431, dest);
				global::ProtoBuf.ProtoWriter.EndSubItem(token432, dest);
			}
		}

		private static global::Belsavel.Core.SocialSignOn.SocialNetworkSignInParametersMessage Read(global::Belsavel.Core.SocialSignOn.SocialNetworkSignInParametersMessage obj, global::ProtoBuf.ProtoReader source)
		{
			int num;
			while ((num = source.ReadFieldHeader()) > 0)
			{
				if (obj == null)
				{
					obj = new global::Belsavel.Core.SocialSignOn.SocialNetworkSignInParametersMessage();
					global::ProtoBuf.ProtoReader.NoteObject(obj, source);
				}
				switch (num)
				{
				case 1:
				{
					global::ProtoBuf.SubItemToken token433 = global::ProtoBuf.ProtoReader.StartSubItem(source);
					global::Belsavel.Core.SocialSignOn.FacebookSignInParametersMessage item433 = Read(obj.facebook, source);
					global::ProtoBuf.ProtoReader.EndSubItem(token433, source);
					obj.facebook = item433;
					continue;
				}
				default:
					source.SkipField();
					continue;
				}
			}
			if (obj == null)
			{
				obj = new global::Belsavel.Core.SocialSignOn.SocialNetworkSignInParametersMessage();
				global::ProtoBuf.ProtoReader.NoteObject(obj, source);
			}
			return obj;
		}

		// Key 413: Belsavel.Core.SocialSignOn.SocialSignInMessage.
		private static void Write(global::Belsavel.Core.SocialSignOn.SocialSignInMessage obj, global::ProtoBuf.ProtoWriter dest)
		{
			if (((object)obj).GetType() != typeof(global::Belsavel.Core.SocialSignOn.SocialSignInMessage))
			{
				global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::Belsavel.Core.SocialSignOn.SocialSignInMessage), ((object)obj).GetType());
			}
			object v434 = obj.apiVersion;
			if (v434 != null)
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, dest);
				global::ProtoBuf.BclHelpers.WriteNetObject(v434, dest, -1, global::ProtoBuf.BclHelpers.NetObjectOptions.DynamicType);
			}
			global::Belsavel.Core.API.LoginMessage v435 = obj.loginMessage;
			if (v435 != null)
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, dest);
				global::ProtoBuf.SubItemToken token436 = global::ProtoBuf.ProtoWriter.StartSubItem(v435, dest);
				Write(v435, dest);
				global::ProtoBuf.ProtoWriter.EndSubItem(token436, dest);
			}
		}

		private static global::Belsavel.Core.SocialSignOn.SocialSignInMessage Read(global::Belsavel.Core.SocialSignOn.SocialSignInMessage obj, global::ProtoBuf.ProtoReader source)
		{
			int num;
			while ((num = source.ReadFieldHeader()) > 0)
			{
				if (obj == null)
				{
					obj = new global::Belsavel.Core.SocialSignOn.SocialSignInMessage();
					global::ProtoBuf.ProtoReader.NoteObject(obj, source);
				}
				switch (num)
				{
				case 1:
				{
					obj.apiVersion = (object)global::ProtoBuf.BclHelpers.ReadNetObject(obj.apiVersion, source, -1, null, global::ProtoBuf.BclHelpers.NetObjectOptions.DynamicType);
					continue;
				}
				case 2:
				{
					global::ProtoBuf.SubItemToken token437 = global::ProtoBuf.ProtoReader.StartSubItem(source);
					global::Belsavel.Core.API.LoginMessage item437 = Read(obj.loginMessage, source);
					global::ProtoBuf.ProtoReader.EndSubItem(token437, source);
					obj.loginMessage = item437;
					continue;
				}
				default:
					source.SkipField();
					continue;
				}
			}
			if (obj == null)
			{
				obj = new global::Belsavel.Core.SocialSignOn.SocialSignInMessage();
				global::ProtoBuf.ProtoReader.NoteObject(obj, source);
			}
			return obj;
		}

		// Key 414: Belsavel.Core.SocialSignOn.SocialSignInResponseMessage.
		private static void Write(global::Belsavel.Core.SocialSignOn.SocialSignInResponseMessage obj, global::ProtoBuf.ProtoWriter dest)
		{
			if (((object)obj).GetType() != typeof(global::Belsavel.Core.SocialSignOn.SocialSignInResponseMessage))
			{
				global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::Belsavel.Core.SocialSignOn.SocialSignInResponseMessage), ((object)obj).GetType());
			}
			global::Belsavel.Core.Protobuf.StringToStringDictionaryMessage v438 = obj.socialIdsWithSocialAccount;
			if (v438 != null)
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, dest);
				global::ProtoBuf.SubItemToken token439 = global::ProtoBuf.ProtoWriter.StartSubItem(v438, dest);
				Write(v438, dest);
				global::ProtoBuf.ProtoWriter.EndSubItem(token439, dest);
			}
		}

		private static global::Belsavel.Core.SocialSignOn.SocialSignInResponseMessage Read(global::Belsavel.Core.SocialSignOn.SocialSignInResponseMessage obj, global::ProtoBuf.ProtoReader source)
		{
			int num;
			while ((num = source.ReadFieldHeader()) > 0)
			{
				if (obj == null)
				{
					obj = new global::Belsavel.Core.SocialSignOn.SocialSignInResponseMessage();
					global::ProtoBuf.ProtoReader.NoteObject(obj, source);
				}
				switch (num)
				{
				case 1:
				{
					global::ProtoBuf.SubItemToken token440 = global::ProtoBuf.ProtoReader.StartSubItem(source);
					global::Belsavel.Core.Protobuf.StringToStringDictionaryMessage item440 = Read(obj.socialIdsWithSocialAccount, source);
					global::ProtoBuf.ProtoReader.EndSubItem(token440, source);
					obj.socialIdsWithSocialAccount = item440;
					continue;
				}
				default:
					source.SkipField();
					continue;
				}
			}
			if (obj == null)
			{
				obj = new global::Belsavel.Core.SocialSignOn.SocialSignInResponseMessage();
				global::ProtoBuf.ProtoReader.NoteObject(obj, source);
			}
			return obj;
		}

		// Key 415: Belsavel.Core.SocialSignOn.SocialSignOutAttemptRequestMessage.
		private static void Write(global::Belsavel.Core.SocialSignOn.SocialSignOutAttemptRequestMessage obj, global::ProtoBuf.ProtoWriter dest)
		{
			if (((object)obj).GetType() != typeof(global::Belsavel.Core.SocialSignOn.SocialSignOutAttemptRequestMessage))
			{
				global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::Belsavel.Core.SocialSignOn.SocialSignOutAttemptRequestMessage), ((object)obj).GetType());
			}
			object v441 = obj.apiVersion;
			if (v441 != null)
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, dest);
				global::ProtoBuf.BclHelpers.WriteNetObject(v441, dest, -1, global::ProtoBuf.BclHelpers.NetObjectOptions.DynamicType);
			}
			global::Belsavel.Core.Protobuf.StringToStringDictionaryMessage v442 = obj.socialIds;
			if (v442 != null)
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, dest);
				global::ProtoBuf.SubItemToken token443 = global::ProtoBuf.ProtoWriter.StartSubItem(v442, dest);
				Write(v442, dest);
				global::ProtoBuf.ProtoWriter.EndSubItem(token443, dest);
			}
		}

		private static global::Belsavel.Core.SocialSignOn.SocialSignOutAttemptRequestMessage Read(global::Belsavel.Core.SocialSignOn.SocialSignOutAttemptRequestMessage obj, global::ProtoBuf.ProtoReader source)
		{
			int num;
			while ((num = source.ReadFieldHeader()) > 0)
			{
				if (obj == null)
				{
					obj = new global::Belsavel.Core.SocialSignOn.SocialSignOutAttemptRequestMessage();
					global::ProtoBuf.ProtoReader.NoteObject(obj, source);
				}
				switch (num)
				{
				case 1:
				{
					obj.apiVersion = (object)global::ProtoBuf.BclHelpers.ReadNetObject(obj.apiVersion, source, -1, null, global::ProtoBuf.BclHelpers.NetObjectOptions.DynamicType);
					continue;
				}
				case 2:
				{
					global::ProtoBuf.SubItemToken token444 = global::ProtoBuf.ProtoReader.StartSubItem(source);
					global::Belsavel.Core.Protobuf.StringToStringDictionaryMessage item444 = Read(obj.socialIds, source);
					global::ProtoBuf.ProtoReader.EndSubItem(token444, source);
					obj.socialIds = item444;
					continue;
				}
				default:
					source.SkipField();
					continue;
				}
			}
			if (obj == null)
			{
				obj = new global::Belsavel.Core.SocialSignOn.SocialSignOutAttemptRequestMessage();
				global::ProtoBuf.ProtoReader.NoteObject(obj, source);
			}
			return obj;
		}

		// Key 416: Belsavel.Core.SocialSignOn.SocialSignOutAttemptResponseMessage.
		private static void Write(global::Belsavel.Core.SocialSignOn.SocialSignOutAttemptResponseMessage obj, global::ProtoBuf.ProtoWriter dest)
		{
			if (((object)obj).GetType() != typeof(global::Belsavel.Core.SocialSignOn.SocialSignOutAttemptResponseMessage))
			{
				global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::Belsavel.Core.SocialSignOn.SocialSignOutAttemptResponseMessage), ((object)obj).GetType());
			}
			object v445 = obj.guestUserProfile;
			if (v445 != null)
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, dest);
				global::ProtoBuf.BclHelpers.WriteNetObject(v445, dest, -1, global::ProtoBuf.BclHelpers.NetObjectOptions.DynamicType);
			}
			object v446 = obj.userWillGetTransferred;
			if (v446 != null)
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, dest);
				global::ProtoBuf.BclHelpers.WriteNetObject(v446, dest, -1, global::ProtoBuf.BclHelpers.NetObjectOptions.DynamicType);
			}
		}

		private static global::Belsavel.Core.SocialSignOn.SocialSignOutAttemptResponseMessage Read(global::Belsavel.Core.SocialSignOn.SocialSignOutAttemptResponseMessage obj, global::ProtoBuf.ProtoReader source)
		{
			int num;
			while ((num = source.ReadFieldHeader()) > 0)
			{
				if (obj == null)
				{
					obj = new global::Belsavel.Core.SocialSignOn.SocialSignOutAttemptResponseMessage();
					global::ProtoBuf.ProtoReader.NoteObject(obj, source);
				}
				switch (num)
				{
				case 1:
				{
					obj.guestUserProfile = (object)global::ProtoBuf.BclHelpers.ReadNetObject(obj.guestUserProfile, source, -1, null, global::ProtoBuf.BclHelpers.NetObjectOptions.DynamicType);
					continue;
				}
				case 2:
				{
					obj.userWillGetTransferred = (object)global::ProtoBuf.BclHelpers.ReadNetObject(obj.userWillGetTransferred, source, -1, null, global::ProtoBuf.BclHelpers.NetObjectOptions.DynamicType);
					continue;
				}
				default:
					source.SkipField();
					continue;
				}
			}
			if (obj == null)
			{
				obj = new global::Belsavel.Core.SocialSignOn.SocialSignOutAttemptResponseMessage();
				global::ProtoBuf.ProtoReader.NoteObject(obj, source);
			}
			return obj;
		}

		// Key 417: Belsavel.Core.SocialSignOn.SocialSignOutMessage.
		private static void Write(global::Belsavel.Core.SocialSignOn.SocialSignOutMessage obj, global::ProtoBuf.ProtoWriter dest)
		{
			if (((object)obj).GetType() != typeof(global::Belsavel.Core.SocialSignOn.SocialSignOutMessage))
			{
				global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::Belsavel.Core.SocialSignOn.SocialSignOutMessage), ((object)obj).GetType());
			}
			object v447 = obj.apiVersion;
			if (v447 != null)
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, dest);
				global::ProtoBuf.BclHelpers.WriteNetObject(v447, dest, -1, global::ProtoBuf.BclHelpers.NetObjectOptions.DynamicType);
			}
			global::Belsavel.Core.Protobuf.StringToStringDictionaryMessage v448 = obj.socialIds;
			if (v448 != null)
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, dest);
				global::ProtoBuf.SubItemToken token449 = global::ProtoBuf.ProtoWriter.StartSubItem(v448, dest);
				Write(v448, dest);
				global::ProtoBuf.ProtoWriter.EndSubItem(token449, dest);
			}
		}

		private static global::Belsavel.Core.SocialSignOn.SocialSignOutMessage Read(global::Belsavel.Core.SocialSignOn.SocialSignOutMessage obj, global::ProtoBuf.ProtoReader source)
		{
			int num;
			while ((num = source.ReadFieldHeader()) > 0)
			{
				if (obj == null)
				{
					obj = new global::Belsavel.Core.SocialSignOn.SocialSignOutMessage();
					global::ProtoBuf.ProtoReader.NoteObject(obj, source);
				}
				switch (num)
				{
				case 1:
				{
					obj.apiVersion = (object)global::ProtoBuf.BclHelpers.ReadNetObject(obj.apiVersion, source, -1, null, global::ProtoBuf.BclHelpers.NetObjectOptions.DynamicType);
					continue;
				}
				case 2:
				{
					global::ProtoBuf.SubItemToken token450 = global::ProtoBuf.ProtoReader.StartSubItem(source);
					global::Belsavel.Core.Protobuf.StringToStringDictionaryMessage item450 = Read(obj.socialIds, source);
					global::ProtoBuf.ProtoReader.EndSubItem(token450, source);
					obj.socialIds = item450;
					continue;
				}
				default:
					source.SkipField();
					continue;
				}
			}
			if (obj == null)
			{
				obj = new global::Belsavel.Core.SocialSignOn.SocialSignOutMessage();
				global::ProtoBuf.ProtoReader.NoteObject(obj, source);
			}
			return obj;
		}

		// Key 418: Belsavel.Core.SocialSignOn.SocialSignOutResponseMessage.
		private static void Write(global::Belsavel.Core.SocialSignOn.SocialSignOutResponseMessage obj, global::ProtoBuf.ProtoWriter dest)
		{
			if (((object)obj).GetType() != typeof(global::Belsavel.Core.SocialSignOn.SocialSignOutResponseMessage))
			{
				global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::Belsavel.Core.SocialSignOn.SocialSignOutResponseMessage), ((object)obj).GetType());
			}
			bool v451 = obj.userReloaded;
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
			global::ProtoBuf.ProtoWriter.WriteBoolean(v451, dest);
		}

		private static global::Belsavel.Core.SocialSignOn.SocialSignOutResponseMessage Read(global::Belsavel.Core.SocialSignOn.SocialSignOutResponseMessage obj, global::ProtoBuf.ProtoReader source)
		{
			int num;
			while ((num = source.ReadFieldHeader()) > 0)
			{
				if (obj == null)
				{
					obj = new global::Belsavel.Core.SocialSignOn.SocialSignOutResponseMessage();
					global::ProtoBuf.ProtoReader.NoteObject(obj, source);
				}
				switch (num)
				{
				case 1:
				{
					obj.userReloaded = source.ReadBoolean();
					continue;
				}
				default:
					source.SkipField();
					continue;
				}
			}
			if (obj == null)
			{
				obj = new global::Belsavel.Core.SocialSignOn.SocialSignOutResponseMessage();
				global::ProtoBuf.ProtoReader.NoteObject(obj, source);
			}
			return obj;
		}

		// Key 473: Belsavel.CellBoard.UserItemMessage.
		private static void Write(global::Belsavel.CellBoard.UserItemMessage obj, global::ProtoBuf.ProtoWriter dest)
		{
			if (((object)obj).GetType() != typeof(global::Belsavel.CellBoard.UserItemMessage))
			{
				global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::Belsavel.CellBoard.UserItemMessage), ((object)obj).GetType());
			}
			int v452 = obj.itemId;
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
			global::ProtoBuf.ProtoWriter.WriteInt32(v452, dest);
			int v453 = obj.count;
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, dest);
			global::ProtoBuf.ProtoWriter.WriteInt32(v453, dest);
			string v454 = obj.lastGiftedName;
			if (v454 != null)
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.String, dest);
				global::ProtoBuf.ProtoWriter.WriteString(v454, dest);
			}
		}

		private static global::Belsavel.CellBoard.UserItemMessage Read(global::Belsavel.CellBoard.UserItemMessage obj, global::ProtoBuf.ProtoReader source)
		{
			int num;
			while ((num = source.ReadFieldHeader()) > 0)
			{
				if (obj == null)
				{
					obj = new global::Belsavel.CellBoard.UserItemMessage();
					global::ProtoBuf.ProtoReader.NoteObject(obj, source);
				}
				switch (num)
				{
				case 1:
				{
					obj.itemId = source.ReadInt32();
					continue;
				}
				case 2:
				{
					obj.count = source.ReadInt32();
					continue;
				}
				case 3:
				{
					obj.lastGiftedName = source.ReadString();
					continue;
				}
				default:
					source.SkipField();
					continue;
				}
			}
			if (obj == null)
			{
				obj = new global::Belsavel.CellBoard.UserItemMessage();
				global::ProtoBuf.ProtoReader.NoteObject(obj, source);
			}
			return obj;
		}

		// Key 474: Belsavel.Loot.UserLootTrackingMessage.
		private static void Write(global::Belsavel.Loot.UserLootTrackingMessage obj, global::ProtoBuf.ProtoWriter dest)
		{
			if (((object)obj).GetType() != typeof(global::Belsavel.Loot.UserLootTrackingMessage))
			{
				global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::Belsavel.Loot.UserLootTrackingMessage), ((object)obj).GetType());
			}
			int v455 = obj.dropId;
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
			global::ProtoBuf.ProtoWriter.WriteInt32(v455, dest);
			int v456 = obj.numRolled;
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, dest);
			global::ProtoBuf.ProtoWriter.WriteInt32(v456, dest);
		}

		private static global::Belsavel.Loot.UserLootTrackingMessage Read(global::Belsavel.Loot.UserLootTrackingMessage obj, global::ProtoBuf.ProtoReader source)
		{
			int num;
			while ((num = source.ReadFieldHeader()) > 0)
			{
				if (obj == null)
				{
					obj = new global::Belsavel.Loot.UserLootTrackingMessage();
					global::ProtoBuf.ProtoReader.NoteObject(obj, source);
				}
				switch (num)
				{
				case 1:
				{
					obj.dropId = source.ReadInt32();
					continue;
				}
				case 2:
				{
					obj.numRolled = source.ReadInt32();
					continue;
				}
				default:
					source.SkipField();
					continue;
				}
			}
			if (obj == null)
			{
				obj = new global::Belsavel.Loot.UserLootTrackingMessage();
				global::ProtoBuf.ProtoReader.NoteObject(obj, source);
			}
			return obj;
		}

		// Key 475: Belsavel.Membership.UserMembershipMessage.
		private static void Write(global::Belsavel.Membership.UserMembershipMessage obj, global::ProtoBuf.ProtoWriter dest)
		{
			if (((object)obj).GetType() != typeof(global::Belsavel.Membership.UserMembershipMessage))
			{
				global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::Belsavel.Membership.UserMembershipMessage), ((object)obj).GetType());
			}
			object v457 = obj.lastCollectedTime;
			if (v457 != null)
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, dest);
				global::ProtoBuf.BclHelpers.WriteNetObject(v457, dest, -1, global::ProtoBuf.BclHelpers.NetObjectOptions.DynamicType);
			}
			object v458 = obj.endTime;
			if (v458 != null)
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, dest);
				global::ProtoBuf.BclHelpers.WriteNetObject(v458, dest, -1, global::ProtoBuf.BclHelpers.NetObjectOptions.DynamicType);
			}
			object v459 = obj.startTime;
			if (v459 != null)
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.String, dest);
				global::ProtoBuf.BclHelpers.WriteNetObject(v459, dest, -1, global::ProtoBuf.BclHelpers.NetObjectOptions.DynamicType);
			}
			object v460 = obj.membershipId;
			if (v460 != null)
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.String, dest);
				global::ProtoBuf.BclHelpers.WriteNetObject(v460, dest, -1, global::ProtoBuf.BclHelpers.NetObjectOptions.DynamicType);
			}
		}

		private static global::Belsavel.Membership.UserMembershipMessage Read(global::Belsavel.Membership.UserMembershipMessage obj, global::ProtoBuf.ProtoReader source)
		{
			int num;
			while ((num = source.ReadFieldHeader()) > 0)
			{
				if (obj == null)
				{
					obj = new global::Belsavel.Membership.UserMembershipMessage();
					global::ProtoBuf.ProtoReader.NoteObject(obj, source);
				}
				switch (num)
				{
				case 1:
				{
					obj.lastCollectedTime = (object)global::ProtoBuf.BclHelpers.ReadNetObject(obj.lastCollectedTime, source, -1, null, global::ProtoBuf.BclHelpers.NetObjectOptions.DynamicType);
					continue;
				}
				case 2:
				{
					obj.endTime = (object)global::ProtoBuf.BclHelpers.ReadNetObject(obj.endTime, source, -1, null, global::ProtoBuf.BclHelpers.NetObjectOptions.DynamicType);
					continue;
				}
				case 3:
				{
					obj.startTime = (object)global::ProtoBuf.BclHelpers.ReadNetObject(obj.startTime, source, -1, null, global::ProtoBuf.BclHelpers.NetObjectOptions.DynamicType);
					continue;
				}
				case 4:
				{
					obj.membershipId = (object)global::ProtoBuf.BclHelpers.ReadNetObject(obj.membershipId, source, -1, null, global::ProtoBuf.BclHelpers.NetObjectOptions.DynamicType);
					continue;
				}
				default:
					source.SkipField();
					continue;
				}
			}
			if (obj == null)
			{
				obj = new global::Belsavel.Membership.UserMembershipMessage();
				global::ProtoBuf.ProtoReader.NoteObject(obj, source);
			}
			return obj;
		}

		// Key 476: Belsavel.Core.GameContext.UserProgressMessage.
		private static void Write(global::Belsavel.Core.GameContext.UserProgressMessage obj, global::ProtoBuf.ProtoWriter dest)
		{
			if (((object)obj).GetType() != typeof(global::Belsavel.Core.GameContext.UserProgressMessage))
			{
				global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::Belsavel.Core.GameContext.UserProgressMessage), ((object)obj).GetType());
			}
		}

		private static global::Belsavel.Core.GameContext.UserProgressMessage Read(global::Belsavel.Core.GameContext.UserProgressMessage obj, global::ProtoBuf.ProtoReader source)
		{
			int num;
			while ((num = source.ReadFieldHeader()) > 0)
			{
				if (obj == null)
				{
					obj = new global::Belsavel.Core.GameContext.UserProgressMessage();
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
				obj = new global::Belsavel.Core.GameContext.UserProgressMessage();
				global::ProtoBuf.ProtoReader.NoteObject(obj, source);
			}
			return obj;
		}

		// Key 477: Belsavel.ReplayEvent.UserReplayEventLeaderboardInfoMessage.
		private static void Write(global::Belsavel.ReplayEvent.UserReplayEventLeaderboardInfoMessage obj, global::ProtoBuf.ProtoWriter dest)
		{
			if (((object)obj).GetType() != typeof(global::Belsavel.ReplayEvent.UserReplayEventLeaderboardInfoMessage))
			{
				global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::Belsavel.ReplayEvent.UserReplayEventLeaderboardInfoMessage), ((object)obj).GetType());
			}
			object v461 = obj.league;
			if (v461 != null)
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, dest);
				global::ProtoBuf.BclHelpers.WriteNetObject(v461, dest, -1, global::ProtoBuf.BclHelpers.NetObjectOptions.DynamicType);
			}
		}

		private static global::Belsavel.ReplayEvent.UserReplayEventLeaderboardInfoMessage Read(global::Belsavel.ReplayEvent.UserReplayEventLeaderboardInfoMessage obj, global::ProtoBuf.ProtoReader source)
		{
			int num;
			while ((num = source.ReadFieldHeader()) > 0)
			{
				if (obj == null)
				{
					obj = new global::Belsavel.ReplayEvent.UserReplayEventLeaderboardInfoMessage();
					global::ProtoBuf.ProtoReader.NoteObject(obj, source);
				}
				switch (num)
				{
				case 1:
				{
					obj.league = (object)global::ProtoBuf.BclHelpers.ReadNetObject(obj.league, source, -1, null, global::ProtoBuf.BclHelpers.NetObjectOptions.DynamicType);
					continue;
				}
				default:
					source.SkipField();
					continue;
				}
			}
			if (obj == null)
			{
				obj = new global::Belsavel.ReplayEvent.UserReplayEventLeaderboardInfoMessage();
				global::ProtoBuf.ProtoReader.NoteObject(obj, source);
			}
			return obj;
		}

		// Key 516: Belsavel.Game.ChainLockMessage.
		private static void Write(global::Belsavel.Game.ChainLockMessage obj, global::ProtoBuf.ProtoWriter dest)
		{
			if (((object)obj).GetType() != typeof(global::Belsavel.Game.ChainLockMessage))
			{
				global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::Belsavel.Game.ChainLockMessage), ((object)obj).GetType());
			}
			int v462 = obj.x;
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
			global::ProtoBuf.ProtoWriter.WriteInt32(v462, dest);
			int v463 = obj.y;
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, dest);
			global::ProtoBuf.ProtoWriter.WriteInt32(v463, dest);
			int v464 = obj.region;
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, dest);
			global::ProtoBuf.ProtoWriter.WriteInt32(v464, dest);
			global::Belsavel.Game.Tile.Color v465 = obj.color;
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Variant, dest);
			global::ProtoBuf.ProtoWriter.WriteInt32((int)v465, dest);
			int v466 = obj.count;
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.Variant, dest);
			global::ProtoBuf.ProtoWriter.WriteInt32(v466, dest);
		}

		private static global::Belsavel.Game.ChainLockMessage Read(global::Belsavel.Game.ChainLockMessage obj, global::ProtoBuf.ProtoReader source)
		{
			int num;
			while ((num = source.ReadFieldHeader()) > 0)
			{
				if (obj == null)
				{
					obj = new global::Belsavel.Game.ChainLockMessage();
					global::ProtoBuf.ProtoReader.NoteObject(obj, source);
				}
				switch (num)
				{
				case 1:
				{
					obj.x = source.ReadInt32();
					continue;
				}
				case 2:
				{
					obj.y = source.ReadInt32();
					continue;
				}
				case 3:
				{
					obj.region = source.ReadInt32();
					continue;
				}
				case 4:
				{
					obj.color = (global::Belsavel.Game.Tile.Color)source.ReadInt32();
					continue;
				}
				case 5:
				{
					obj.count = source.ReadInt32();
					continue;
				}
				default:
					source.SkipField();
					continue;
				}
			}
			if (obj == null)
			{
				obj = new global::Belsavel.Game.ChainLockMessage();
				global::ProtoBuf.ProtoReader.NoteObject(obj, source);
			}
			return obj;
		}

		// Key 517: Belsavel.Game.ConveyorBeltMessage.
		private static void Write(global::Belsavel.Game.ConveyorBeltMessage obj, global::ProtoBuf.ProtoWriter dest)
		{
			if (((object)obj).GetType() != typeof(global::Belsavel.Game.ConveyorBeltMessage))
			{
				global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::Belsavel.Game.ConveyorBeltMessage), ((object)obj).GetType());
			}
			global::Belsavel.Game.ConveyorBeltType v467 = obj.conveyorBeltType;
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
			global::ProtoBuf.ProtoWriter.WriteInt32((int)v467, dest);
			global::System.Collections.Generic.List<global::Belsavel.Game.ConveyorBeltSectionMessage> v468 = obj.sections;
			if (v468 != null)
			{
				foreach (global::Belsavel.Game.ConveyorBeltSectionMessage e469 in v468)
				{
					if (e469 == null) continue;
					global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, dest);
					global::ProtoBuf.SubItemToken token470 = global::ProtoBuf.ProtoWriter.StartSubItem(e469, dest);
					Write(e469, dest);
					global::ProtoBuf.ProtoWriter.EndSubItem(token470, dest);
				}
			}
		}

		private static global::Belsavel.Game.ConveyorBeltMessage Read(global::Belsavel.Game.ConveyorBeltMessage obj, global::ProtoBuf.ProtoReader source)
		{
			int num;
			while ((num = source.ReadFieldHeader()) > 0)
			{
				if (obj == null)
				{
					obj = new global::Belsavel.Game.ConveyorBeltMessage();
					global::ProtoBuf.ProtoReader.NoteObject(obj, source);
				}
				switch (num)
				{
				case 1:
				{
					obj.conveyorBeltType = (global::Belsavel.Game.ConveyorBeltType)source.ReadInt32();
					continue;
				}
				case 2:
				{
					global::System.Collections.Generic.List<global::Belsavel.Game.ConveyorBeltSectionMessage> list471 = obj.sections ?? new global::System.Collections.Generic.List<global::Belsavel.Game.ConveyorBeltSectionMessage>();
					int fieldNumber472 = source.FieldNumber;
					do
					{
						global::ProtoBuf.SubItemToken token473 = global::ProtoBuf.ProtoReader.StartSubItem(source);
						global::Belsavel.Game.ConveyorBeltSectionMessage item473 = Read((global::Belsavel.Game.ConveyorBeltSectionMessage)null, source);
						global::ProtoBuf.ProtoReader.EndSubItem(token473, source);
						list471.Add(item473);
					} while (source.TryReadFieldHeader(fieldNumber472));
					obj.sections = list471;
					continue;
				}
				default:
					source.SkipField();
					continue;
				}
			}
			if (obj == null)
			{
				obj = new global::Belsavel.Game.ConveyorBeltMessage();
				global::ProtoBuf.ProtoReader.NoteObject(obj, source);
			}
			return obj;
		}

		// Key 518: Belsavel.Game.ConveyorBeltSectionMessage.
		private static void Write(global::Belsavel.Game.ConveyorBeltSectionMessage obj, global::ProtoBuf.ProtoWriter dest)
		{
			if (((object)obj).GetType() != typeof(global::Belsavel.Game.ConveyorBeltSectionMessage))
			{
				global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::Belsavel.Game.ConveyorBeltSectionMessage), ((object)obj).GetType());
			}
			int v474 = obj.x;
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
			global::ProtoBuf.ProtoWriter.WriteInt32(v474, dest);
			int v475 = obj.y;
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, dest);
			global::ProtoBuf.ProtoWriter.WriteInt32(v475, dest);
			global::Belsavel.Game.ConveyorBeltDirection v476 = obj.direction;
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, dest);
			global::ProtoBuf.ProtoWriter.WriteInt32((int)v476, dest);
		}

		private static global::Belsavel.Game.ConveyorBeltSectionMessage Read(global::Belsavel.Game.ConveyorBeltSectionMessage obj, global::ProtoBuf.ProtoReader source)
		{
			int num;
			while ((num = source.ReadFieldHeader()) > 0)
			{
				if (obj == null)
				{
					obj = new global::Belsavel.Game.ConveyorBeltSectionMessage();
					global::ProtoBuf.ProtoReader.NoteObject(obj, source);
				}
				switch (num)
				{
				case 1:
				{
					obj.x = source.ReadInt32();
					continue;
				}
				case 2:
				{
					obj.y = source.ReadInt32();
					continue;
				}
				case 3:
				{
					obj.direction = (global::Belsavel.Game.ConveyorBeltDirection)source.ReadInt32();
					continue;
				}
				default:
					source.SkipField();
					continue;
				}
			}
			if (obj == null)
			{
				obj = new global::Belsavel.Game.ConveyorBeltSectionMessage();
				global::ProtoBuf.ProtoReader.NoteObject(obj, source);
			}
			return obj;
		}

		// Key 519: Belsavel.Game.ChangeEvents.DeclinedFBConnectChangeEventMessage.
		private static void Write(global::Belsavel.Game.ChangeEvents.DeclinedFBConnectChangeEventMessage obj, global::ProtoBuf.ProtoWriter dest)
		{
			if (((object)obj).GetType() != typeof(global::Belsavel.Game.ChangeEvents.DeclinedFBConnectChangeEventMessage))
			{
				global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::Belsavel.Game.ChangeEvents.DeclinedFBConnectChangeEventMessage), ((object)obj).GetType());
			}
			global::Belsavel.Core.ChangeEvents.ChangeEventMessage v477 = obj.ChangeEventMessage;
			if (v477 != null)
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, dest);
				global::ProtoBuf.SubItemToken token478 = global::ProtoBuf.ProtoWriter.StartSubItem(v477, dest);
				Write(v477, dest);
				global::ProtoBuf.ProtoWriter.EndSubItem(token478, dest);
			}
		}

		private static global::Belsavel.Game.ChangeEvents.DeclinedFBConnectChangeEventMessage Read(global::Belsavel.Game.ChangeEvents.DeclinedFBConnectChangeEventMessage obj, global::ProtoBuf.ProtoReader source)
		{
			int num;
			while ((num = source.ReadFieldHeader()) > 0)
			{
				if (obj == null)
				{
					obj = new global::Belsavel.Game.ChangeEvents.DeclinedFBConnectChangeEventMessage();
					global::ProtoBuf.ProtoReader.NoteObject(obj, source);
				}
				switch (num)
				{
				case 1:
				{
					global::ProtoBuf.SubItemToken token479 = global::ProtoBuf.ProtoReader.StartSubItem(source);
					global::Belsavel.Core.ChangeEvents.ChangeEventMessage item479 = Read(obj.ChangeEventMessage, source);
					global::ProtoBuf.ProtoReader.EndSubItem(token479, source);
					obj.ChangeEventMessage = item479;
					continue;
				}
				default:
					source.SkipField();
					continue;
				}
			}
			if (obj == null)
			{
				obj = new global::Belsavel.Game.ChangeEvents.DeclinedFBConnectChangeEventMessage();
				global::ProtoBuf.ProtoReader.NoteObject(obj, source);
			}
			return obj;
		}

		// Key 520: Belsavel.Game.EditorLevelMessage.
		private static void Write(global::Belsavel.Game.EditorLevelMessage obj, global::ProtoBuf.ProtoWriter dest)
		{
			if (((object)obj).GetType() != typeof(global::Belsavel.Game.EditorLevelMessage))
			{
				global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::Belsavel.Game.EditorLevelMessage), ((object)obj).GetType());
			}
			string v480 = obj.name;
			if (v480 != null)
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, dest);
				global::ProtoBuf.ProtoWriter.WriteString(v480, dest);
			}
			string v481 = obj.comments;
			if (v481 != null)
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, dest);
				global::ProtoBuf.ProtoWriter.WriteString(v481, dest);
			}
		}

		private static global::Belsavel.Game.EditorLevelMessage Read(global::Belsavel.Game.EditorLevelMessage obj, global::ProtoBuf.ProtoReader source)
		{
			int num;
			while ((num = source.ReadFieldHeader()) > 0)
			{
				if (obj == null)
				{
					obj = new global::Belsavel.Game.EditorLevelMessage();
					global::ProtoBuf.ProtoReader.NoteObject(obj, source);
				}
				switch (num)
				{
				case 1:
				{
					obj.name = source.ReadString();
					continue;
				}
				case 2:
				{
					obj.comments = source.ReadString();
					continue;
				}
				default:
					source.SkipField();
					continue;
				}
			}
			if (obj == null)
			{
				obj = new global::Belsavel.Game.EditorLevelMessage();
				global::ProtoBuf.ProtoReader.NoteObject(obj, source);
			}
			return obj;
		}

		// Key 521: Belsavel.Game.FacebookDialogConstantsMessage.
		private static void Write(global::Belsavel.Game.FacebookDialogConstantsMessage obj, global::ProtoBuf.ProtoWriter dest)
		{
			if (((object)obj).GetType() != typeof(global::Belsavel.Game.FacebookDialogConstantsMessage))
			{
				global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::Belsavel.Game.FacebookDialogConstantsMessage), ((object)obj).GetType());
			}
			int v482 = obj.incentivizationThreshold;
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
			global::ProtoBuf.ProtoWriter.WriteInt32(v482, dest);
			int v483 = obj.connectDialogInterval;
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, dest);
			global::ProtoBuf.ProtoWriter.WriteInt32(v483, dest);
			int v484 = obj.appStartPopupInterval;
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, dest);
			global::ProtoBuf.ProtoWriter.WriteInt32(v484, dest);
			int v485 = obj.appStartPopupTime;
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Variant, dest);
			global::ProtoBuf.ProtoWriter.WriteInt32(v485, dest);
			int v486 = obj.appStartInboxInterval;
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.Variant, dest);
			global::ProtoBuf.ProtoWriter.WriteInt32(v486, dest);
			int v487 = obj.appStartInboxMinMessages;
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(6, global::ProtoBuf.WireType.Variant, dest);
			global::ProtoBuf.ProtoWriter.WriteInt32(v487, dest);
			int v488 = obj.maxInboxMessages;
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(7, global::ProtoBuf.WireType.Variant, dest);
			global::ProtoBuf.ProtoWriter.WriteInt32(v488, dest);
		}

		private static global::Belsavel.Game.FacebookDialogConstantsMessage Read(global::Belsavel.Game.FacebookDialogConstantsMessage obj, global::ProtoBuf.ProtoReader source)
		{
			int num;
			while ((num = source.ReadFieldHeader()) > 0)
			{
				if (obj == null)
				{
					obj = new global::Belsavel.Game.FacebookDialogConstantsMessage();
					global::ProtoBuf.ProtoReader.NoteObject(obj, source);
				}
				switch (num)
				{
				case 1:
				{
					obj.incentivizationThreshold = source.ReadInt32();
					continue;
				}
				case 2:
				{
					obj.connectDialogInterval = source.ReadInt32();
					continue;
				}
				case 3:
				{
					obj.appStartPopupInterval = source.ReadInt32();
					continue;
				}
				case 4:
				{
					obj.appStartPopupTime = source.ReadInt32();
					continue;
				}
				case 5:
				{
					obj.appStartInboxInterval = source.ReadInt32();
					continue;
				}
				case 6:
				{
					obj.appStartInboxMinMessages = source.ReadInt32();
					continue;
				}
				case 7:
				{
					obj.maxInboxMessages = source.ReadInt32();
					continue;
				}
				default:
					source.SkipField();
					continue;
				}
			}
			if (obj == null)
			{
				obj = new global::Belsavel.Game.FacebookDialogConstantsMessage();
				global::ProtoBuf.ProtoReader.NoteObject(obj, source);
			}
			return obj;
		}

		// Key 562: Belsavel.Game.TutorialActionMessage.
		private static void Write(global::Belsavel.Game.TutorialActionMessage obj, global::ProtoBuf.ProtoWriter dest)
		{
			if (((object)obj).GetType() != typeof(global::Belsavel.Game.TutorialActionMessage))
			{
				global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::Belsavel.Game.TutorialActionMessage), ((object)obj).GetType());
			}
			int v489 = obj.actionType;
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
			global::ProtoBuf.ProtoWriter.WriteInt32(v489, dest);
			global::Belsavel.Game.TutorialActionSwapMessage v490 = obj.swap;
			if (v490 != null)
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, dest);
				global::ProtoBuf.SubItemToken token491 = global::ProtoBuf.ProtoWriter.StartSubItem(v490, dest);
				Write(v490, dest);
				global::ProtoBuf.ProtoWriter.EndSubItem(token491, dest);
			}
			global::Belsavel.Game.TutorialActionUseBoostOnSlotMessage v492 = obj.useBoostOnSlot;
			if (v492 != null)
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.String, dest);
				global::ProtoBuf.SubItemToken token493 = global::ProtoBuf.ProtoWriter.StartSubItem(v492, dest);
				Write(v492, dest);
				global::ProtoBuf.ProtoWriter.EndSubItem(token493, dest);
			}
		}

		private static global::Belsavel.Game.TutorialActionMessage Read(global::Belsavel.Game.TutorialActionMessage obj, global::ProtoBuf.ProtoReader source)
		{
			int num;
			while ((num = source.ReadFieldHeader()) > 0)
			{
				if (obj == null)
				{
					obj = new global::Belsavel.Game.TutorialActionMessage();
					global::ProtoBuf.ProtoReader.NoteObject(obj, source);
				}
				switch (num)
				{
				case 1:
				{
					obj.actionType = source.ReadInt32();
					continue;
				}
				case 2:
				{
					global::ProtoBuf.SubItemToken token494 = global::ProtoBuf.ProtoReader.StartSubItem(source);
					global::Belsavel.Game.TutorialActionSwapMessage item494 = Read(obj.swap, source);
					global::ProtoBuf.ProtoReader.EndSubItem(token494, source);
					obj.swap = item494;
					continue;
				}
				case 3:
				{
					global::ProtoBuf.SubItemToken token495 = global::ProtoBuf.ProtoReader.StartSubItem(source);
					global::Belsavel.Game.TutorialActionUseBoostOnSlotMessage item495 = Read(obj.useBoostOnSlot, source);
					global::ProtoBuf.ProtoReader.EndSubItem(token495, source);
					obj.useBoostOnSlot = item495;
					continue;
				}
				default:
					source.SkipField();
					continue;
				}
			}
			if (obj == null)
			{
				obj = new global::Belsavel.Game.TutorialActionMessage();
				global::ProtoBuf.ProtoReader.NoteObject(obj, source);
			}
			return obj;
		}

		// Key 563: Belsavel.Game.TutorialActionSwapMessage.
		private static void Write(global::Belsavel.Game.TutorialActionSwapMessage obj, global::ProtoBuf.ProtoWriter dest)
		{
			if (((object)obj).GetType() != typeof(global::Belsavel.Game.TutorialActionSwapMessage))
			{
				global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::Belsavel.Game.TutorialActionSwapMessage), ((object)obj).GetType());
			}
			int v496 = obj.slot1X;
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
			global::ProtoBuf.ProtoWriter.WriteInt32(v496, dest);
			int v497 = obj.slot1Y;
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, dest);
			global::ProtoBuf.ProtoWriter.WriteInt32(v497, dest);
			int v498 = obj.slot2X;
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, dest);
			global::ProtoBuf.ProtoWriter.WriteInt32(v498, dest);
			int v499 = obj.slot2Y;
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Variant, dest);
			global::ProtoBuf.ProtoWriter.WriteInt32(v499, dest);
		}

		private static global::Belsavel.Game.TutorialActionSwapMessage Read(global::Belsavel.Game.TutorialActionSwapMessage obj, global::ProtoBuf.ProtoReader source)
		{
			int num;
			while ((num = source.ReadFieldHeader()) > 0)
			{
				if (obj == null)
				{
					obj = new global::Belsavel.Game.TutorialActionSwapMessage();
					global::ProtoBuf.ProtoReader.NoteObject(obj, source);
				}
				switch (num)
				{
				case 1:
				{
					obj.slot1X = source.ReadInt32();
					continue;
				}
				case 2:
				{
					obj.slot1Y = source.ReadInt32();
					continue;
				}
				case 3:
				{
					obj.slot2X = source.ReadInt32();
					continue;
				}
				case 4:
				{
					obj.slot2Y = source.ReadInt32();
					continue;
				}
				default:
					source.SkipField();
					continue;
				}
			}
			if (obj == null)
			{
				obj = new global::Belsavel.Game.TutorialActionSwapMessage();
				global::ProtoBuf.ProtoReader.NoteObject(obj, source);
			}
			return obj;
		}

		// Key 564: Belsavel.Game.TutorialActionUseBoostOnSlotMessage.
		private static void Write(global::Belsavel.Game.TutorialActionUseBoostOnSlotMessage obj, global::ProtoBuf.ProtoWriter dest)
		{
			if (((object)obj).GetType() != typeof(global::Belsavel.Game.TutorialActionUseBoostOnSlotMessage))
			{
				global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::Belsavel.Game.TutorialActionUseBoostOnSlotMessage), ((object)obj).GetType());
			}
			int v500 = obj.slotX;
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
			global::ProtoBuf.ProtoWriter.WriteInt32(v500, dest);
			int v501 = obj.slotY;
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, dest);
			global::ProtoBuf.ProtoWriter.WriteInt32(v501, dest);
		}

		private static global::Belsavel.Game.TutorialActionUseBoostOnSlotMessage Read(global::Belsavel.Game.TutorialActionUseBoostOnSlotMessage obj, global::ProtoBuf.ProtoReader source)
		{
			int num;
			while ((num = source.ReadFieldHeader()) > 0)
			{
				if (obj == null)
				{
					obj = new global::Belsavel.Game.TutorialActionUseBoostOnSlotMessage();
					global::ProtoBuf.ProtoReader.NoteObject(obj, source);
				}
				switch (num)
				{
				case 1:
				{
					obj.slotX = source.ReadInt32();
					continue;
				}
				case 2:
				{
					obj.slotY = source.ReadInt32();
					continue;
				}
				default:
					source.SkipField();
					continue;
				}
			}
			if (obj == null)
			{
				obj = new global::Belsavel.Game.TutorialActionUseBoostOnSlotMessage();
				global::ProtoBuf.ProtoReader.NoteObject(obj, source);
			}
			return obj;
		}

		// Key 565: Belsavel.Game.TutorialComponentArrowMessage.
		private static void Write(global::Belsavel.Game.TutorialComponentArrowMessage obj, global::ProtoBuf.ProtoWriter dest)
		{
			if (((object)obj).GetType() != typeof(global::Belsavel.Game.TutorialComponentArrowMessage))
			{
				global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::Belsavel.Game.TutorialComponentArrowMessage), ((object)obj).GetType());
			}
			global::System.Collections.Generic.List<global::Belsavel.Puzzle.TileSlotMessage> v502 = obj.keyPoints;
			if (v502 != null)
			{
				foreach (global::Belsavel.Puzzle.TileSlotMessage e503 in v502)
				{
					if (e503 == null) continue;
					global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, dest);
					global::ProtoBuf.SubItemToken token504 = global::ProtoBuf.ProtoWriter.StartSubItem(e503, dest);
					Write(e503, dest);
					global::ProtoBuf.ProtoWriter.EndSubItem(token504, dest);
				}
			}
			global::Belsavel.Game.TutorialPointerAction v505 = obj.pointerAction;
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, dest);
			global::ProtoBuf.ProtoWriter.WriteInt32((int)v505, dest);
			string v506 = obj.imageName;
			if (v506 != null)
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.String, dest);
				global::ProtoBuf.ProtoWriter.WriteString(v506, dest);
			}
		}

		private static global::Belsavel.Game.TutorialComponentArrowMessage Read(global::Belsavel.Game.TutorialComponentArrowMessage obj, global::ProtoBuf.ProtoReader source)
		{
			int num;
			while ((num = source.ReadFieldHeader()) > 0)
			{
				if (obj == null)
				{
					obj = new global::Belsavel.Game.TutorialComponentArrowMessage();
					global::ProtoBuf.ProtoReader.NoteObject(obj, source);
				}
				switch (num)
				{
				case 1:
				{
					global::System.Collections.Generic.List<global::Belsavel.Puzzle.TileSlotMessage> list507 = obj.keyPoints ?? new global::System.Collections.Generic.List<global::Belsavel.Puzzle.TileSlotMessage>();
					int fieldNumber508 = source.FieldNumber;
					do
					{
						global::ProtoBuf.SubItemToken token509 = global::ProtoBuf.ProtoReader.StartSubItem(source);
						global::Belsavel.Puzzle.TileSlotMessage item509 = Read((global::Belsavel.Puzzle.TileSlotMessage)null, source);
						global::ProtoBuf.ProtoReader.EndSubItem(token509, source);
						list507.Add(item509);
					} while (source.TryReadFieldHeader(fieldNumber508));
					obj.keyPoints = list507;
					continue;
				}
				case 2:
				{
					obj.pointerAction = (global::Belsavel.Game.TutorialPointerAction)source.ReadInt32();
					continue;
				}
				case 3:
				{
					obj.imageName = source.ReadString();
					continue;
				}
				default:
					source.SkipField();
					continue;
				}
			}
			if (obj == null)
			{
				obj = new global::Belsavel.Game.TutorialComponentArrowMessage();
				global::ProtoBuf.ProtoReader.NoteObject(obj, source);
			}
			return obj;
		}

		// Key 7: Belsavel.Core.Initialization.PrefabPreloadMapMessage.
		private static global::Belsavel.Core.Initialization.PrefabPreloadMapMessage Read(global::Belsavel.Core.Initialization.PrefabPreloadMapMessage obj, global::ProtoBuf.ProtoReader source)
		{
			int num;
			while ((num = source.ReadFieldHeader()) > 0)
			{
				if (obj == null)
				{
					obj = new global::Belsavel.Core.Initialization.PrefabPreloadMapMessage();
					global::ProtoBuf.ProtoReader.NoteObject(obj, source);
				}
				switch (num)
				{
				case 1:
				{
					global::System.Collections.Generic.List<string> list510 = new global::System.Collections.Generic.List<string>();
					int fieldNumber511 = source.FieldNumber;
					do
					{
						list510.Add(source.ReadString());
					} while (source.TryReadFieldHeader(fieldNumber511));
					obj.keys = list510.ToArray();
					continue;
				}
				case 2:
				{
					global::System.Collections.Generic.List<global::Belsavel.Core.Initialization.PrefabPreloadInfoMessage> list512 = new global::System.Collections.Generic.List<global::Belsavel.Core.Initialization.PrefabPreloadInfoMessage>();
					int fieldNumber513 = source.FieldNumber;
					do
					{
						global::ProtoBuf.SubItemToken token514 = global::ProtoBuf.ProtoReader.StartSubItem(source);
						global::Belsavel.Core.Initialization.PrefabPreloadInfoMessage item514 = Read((global::Belsavel.Core.Initialization.PrefabPreloadInfoMessage)null, source);
						global::ProtoBuf.ProtoReader.EndSubItem(token514, source);
						list512.Add(item514);
					} while (source.TryReadFieldHeader(fieldNumber513));
					obj.values = list512.ToArray();
					continue;
				}
				default:
					source.SkipField();
					continue;
				}
			}
			if (obj == null)
			{
				obj = new global::Belsavel.Core.Initialization.PrefabPreloadMapMessage();
				global::ProtoBuf.ProtoReader.NoteObject(obj, source);
			}
			obj.AfterProtobufDeserialize();
			return obj;
		}

		// Key 126: Belsavel.Core.API.ApplyChangesMessage.
		private static global::Belsavel.Core.API.ApplyChangesMessage Read(global::Belsavel.Core.API.ApplyChangesMessage obj, global::ProtoBuf.ProtoReader source)
		{
			int num;
			while ((num = source.ReadFieldHeader()) > 0)
			{
				if (obj == null)
				{
					obj = new global::Belsavel.Core.API.ApplyChangesMessage();
					global::ProtoBuf.ProtoReader.NoteObject(obj, source);
				}
				switch (num)
				{
				case 1:
				{
					global::ProtoBuf.SubItemToken token515 = global::ProtoBuf.ProtoReader.StartSubItem(source);
					global::Belsavel.Core.API.RequestMessage item515 = Read(obj.RequestMessage, source);
					global::ProtoBuf.ProtoReader.EndSubItem(token515, source);
					obj.RequestMessage = item515;
					continue;
				}
				default:
					source.SkipField();
					continue;
				}
			}
			if (obj == null)
			{
				obj = new global::Belsavel.Core.API.ApplyChangesMessage();
				global::ProtoBuf.ProtoReader.NoteObject(obj, source);
			}
			return obj;
		}

		// Key 236: Belsavel.Core.GameContext.GiftMessage.
		private static global::Belsavel.Core.GameContext.GiftMessage Read(global::Belsavel.Core.GameContext.GiftMessage obj, global::ProtoBuf.ProtoReader source)
		{
			int num;
			while ((num = source.ReadFieldHeader()) > 0)
			{
				if (obj == null)
				{
					obj = new global::Belsavel.Core.GameContext.GiftMessage();
					global::ProtoBuf.ProtoReader.NoteObject(obj, source);
				}
				switch (num)
				{
				case 1:
				{
					obj.giftId = source.ReadString();
					continue;
				}
				case 2:
				{
					obj.hasAcceptedGift = source.ReadBoolean();
					continue;
				}
				case 3:
				{
					obj.senderAccountId = source.ReadString();
					continue;
				}
				case 4:
				{
					obj.senderProfileId = source.ReadString();
					continue;
				}
				case 5:
				{
					obj.senderName = source.ReadString();
					continue;
				}
				case 6:
				{
					obj.itemId = source.ReadInt32();
					continue;
				}
				case 7:
				{
					obj.itemQuantity = source.ReadInt32();
					continue;
				}
				case 8:
				{
					obj.receivedTime = source.ReadInt32();
					continue;
				}
				case 9:
				{
					obj.senderAvatar = source.ReadString();
					continue;
				}
				case 10:
				{
					obj.fromRequest = source.ReadBoolean();
					continue;
				}
				case 11:
				{
					obj.senderFbuid = source.ReadString();
					continue;
				}
				case 12:
				{
					obj.senderFBName = source.ReadString();
					continue;
				}
				case 13:
				{
					obj.senderLevel = source.ReadInt32();
					continue;
				}
				default:
					source.SkipField();
					continue;
				}
			}
			if (obj == null)
			{
				obj = new global::Belsavel.Core.GameContext.GiftMessage();
				global::ProtoBuf.ProtoReader.NoteObject(obj, source);
			}
			return obj;
		}

		// Key 325: Belsavel.Core.ChangeEvents.PassGateChangeEventMessage.
		private static global::Belsavel.Core.ChangeEvents.PassGateChangeEventMessage Read(global::Belsavel.Core.ChangeEvents.PassGateChangeEventMessage obj, global::ProtoBuf.ProtoReader source)
		{
			int num;
			while ((num = source.ReadFieldHeader()) > 0)
			{
				if (obj == null)
				{
					obj = new global::Belsavel.Core.ChangeEvents.PassGateChangeEventMessage();
					global::ProtoBuf.ProtoReader.NoteObject(obj, source);
				}
				switch (num)
				{
				case 1:
				{
					global::ProtoBuf.SubItemToken token516 = global::ProtoBuf.ProtoReader.StartSubItem(source);
					global::Belsavel.Core.ChangeEvents.ChangeEventMessage item516 = Read(obj.ChangeEventMessage, source);
					global::ProtoBuf.ProtoReader.EndSubItem(token516, source);
					obj.ChangeEventMessage = item516;
					continue;
				}
				case 2:
				{
					obj.sourceId = source.ReadInt32();
					continue;
				}
				case 3:
				{
					obj.favorCost = source.ReadInt32();
					continue;
				}
				case 4:
				{
					global::ProtoBuf.SubItemToken token517 = global::ProtoBuf.ProtoReader.StartSubItem(source);
					global::Belsavel.Gate.GatePassOptionsMessage item517 = Read(obj.optionsMessage, source);
					global::ProtoBuf.ProtoReader.EndSubItem(token517, source);
					obj.optionsMessage = item517;
					continue;
				}
				default:
					source.SkipField();
					continue;
				}
			}
			if (obj == null)
			{
				obj = new global::Belsavel.Core.ChangeEvents.PassGateChangeEventMessage();
				global::ProtoBuf.ProtoReader.NoteObject(obj, source);
			}
			return obj;
		}

		// Key 338: Belsavel.Ads.PromotionAdDialogItemMessage.
		private static global::Belsavel.Ads.PromotionAdDialogItemMessage Read(global::Belsavel.Ads.PromotionAdDialogItemMessage obj, global::ProtoBuf.ProtoReader source)
		{
			int num;
			while ((num = source.ReadFieldHeader()) > 0)
			{
				if (obj == null)
				{
					obj = new global::Belsavel.Ads.PromotionAdDialogItemMessage();
					global::ProtoBuf.ProtoReader.NoteObject(obj, source);
				}
				switch (num)
				{
				case 1:
				{
					obj.type = source.ReadString();
					continue;
				}
				case 2:
				{
					obj.appleAppId = source.ReadString();
					continue;
				}
				case 3:
				{
					obj.androidAppId = source.ReadString();
					continue;
				}
				case 4:
				{
					obj.isScreenTappable = source.ReadBoolean();
					continue;
				}
				case 5:
				{
					obj.buttonX = source.ReadInt32();
					continue;
				}
				case 6:
				{
					obj.buttonY = source.ReadInt32();
					continue;
				}
				case 7:
				{
					obj.buttonW = source.ReadInt32();
					continue;
				}
				case 8:
				{
					obj.buttonH = source.ReadInt32();
					continue;
				}
				case 9:
				{
					obj.backgroundImageUrl = source.ReadString();
					continue;
				}
				case 10:
				{
					obj.width = source.ReadSingle();
					continue;
				}
				case 11:
				{
					obj.height = source.ReadSingle();
					continue;
				}
				case 12:
				{
					obj.closeButtonImageUrl = source.ReadString();
					continue;
				}
				case 13:
				{
					obj.closeX = source.ReadInt32();
					continue;
				}
				case 14:
				{
					obj.closeY = source.ReadInt32();
					continue;
				}
				case 15:
				{
					obj.closeW = source.ReadInt32();
					continue;
				}
				case 16:
				{
					obj.closeH = source.ReadInt32();
					continue;
				}
				case 17:
				{
					obj.closeDelay = source.ReadInt32();
					continue;
				}
				case 18:
				{
					obj.installUrl = source.ReadString();
					continue;
				}
				case 19:
				{
					obj.engagementUrl = source.ReadString();
					continue;
				}
				case 20:
				{
					obj.appHandler = source.ReadString();
					continue;
				}
				case 21:
				{
					obj.iconName = source.ReadString();
					continue;
				}
				default:
					source.SkipField();
					continue;
				}
			}
			if (obj == null)
			{
				obj = new global::Belsavel.Ads.PromotionAdDialogItemMessage();
				global::ProtoBuf.ProtoReader.NoteObject(obj, source);
			}
			return obj;
		}

		// Key 350: Belsavel.Core.GameContext.QuestMessage.
		private static global::Belsavel.Core.GameContext.QuestMessage Read(global::Belsavel.Core.GameContext.QuestMessage obj, global::ProtoBuf.ProtoReader source)
		{
			int num;
			while ((num = source.ReadFieldHeader()) > 0)
			{
				if (obj == null)
				{
					obj = new global::Belsavel.Core.GameContext.QuestMessage();
					global::ProtoBuf.ProtoReader.NoteObject(obj, source);
				}
				switch (num)
				{
				case 1:
				{
					obj.questId = source.ReadInt32();
					continue;
				}
				case 2:
				{
					obj.title = source.ReadString();
					continue;
				}
				case 3:
				{
					global::System.Collections.Generic.List<int> list518 = new global::System.Collections.Generic.List<int>();
					if (source.WireType == global::ProtoBuf.WireType.String)
					{
						global::ProtoBuf.SubItemToken token519 = global::ProtoBuf.ProtoReader.StartSubItem(source);
						while (global::ProtoBuf.ProtoReader.HasSubValue(global::ProtoBuf.WireType.Variant, source))
						{
							list518.Add(source.ReadInt32());
						}
						global::ProtoBuf.ProtoReader.EndSubItem(token519, source);
					}
					else
					{
						int fieldNumber520 = source.FieldNumber;
						do
						{
							list518.Add(source.ReadInt32());
						} while (source.TryReadFieldHeader(fieldNumber520));
					}
					obj.parentIds = list518.ToArray();
					continue;
				}
				case 4:
				{
					global::System.Collections.Generic.List<int> list521 = new global::System.Collections.Generic.List<int>();
					if (source.WireType == global::ProtoBuf.WireType.String)
					{
						global::ProtoBuf.SubItemToken token522 = global::ProtoBuf.ProtoReader.StartSubItem(source);
						while (global::ProtoBuf.ProtoReader.HasSubValue(global::ProtoBuf.WireType.Variant, source))
						{
							list521.Add(source.ReadInt32());
						}
						global::ProtoBuf.ProtoReader.EndSubItem(token522, source);
					}
					else
					{
						int fieldNumber523 = source.FieldNumber;
						do
						{
							list521.Add(source.ReadInt32());
						} while (source.TryReadFieldHeader(fieldNumber523));
					}
					obj.orParentIds = list521.ToArray();
					continue;
				}
				case 5:
				{
					obj.customType = source.ReadInt32();
					continue;
				}
				case 6:
				{
					obj.chainName = source.ReadString();
					continue;
				}
				case 7:
				{
					obj.displayPriority = source.ReadInt32();
					continue;
				}
				case 8:
				{
					obj.externalPriority = source.ReadInt32();
					continue;
				}
				case 9:
				{
					obj.expirationRewardFavorCost = source.ReadInt32();
					continue;
				}
				case 10:
				{
					obj.expirationTime = source.ReadInt64();
					continue;
				}
				case 11:
				{
					obj.icon = source.ReadString();
					continue;
				}
				case 12:
				{
					obj.guideId = source.ReadInt32();
					continue;
				}
				case 13:
				{
					obj.maxLevel = source.ReadInt16();
					continue;
				}
				case 14:
				{
					obj.minLevel = source.ReadInt16();
					continue;
				}
				case 15:
				{
					obj.minRating = source.ReadInt16();
					continue;
				}
				case 16:
				{
					obj.releaseTime = source.ReadInt64();
					continue;
				}
				case 17:
				{
					obj.rewardCash = source.ReadInt32();
					continue;
				}
				case 18:
				{
					obj.rewardSecondary = source.ReadInt32();
					continue;
				}
				case 19:
				{
					obj.rewardExperience = source.ReadInt32();
					continue;
				}
				case 20:
				{
					obj.rewardFavorPoints = source.ReadInt32();
					continue;
				}
				case 21:
				{
					obj.rewardFood = source.ReadInt32();
					continue;
				}
				case 22:
				{
					obj.rewardStars = source.ReadInt16();
					continue;
				}
				case 23:
				{
					obj.rewardEnergy = source.ReadInt16();
					continue;
				}
				case 24:
				{
					obj.rewardItemId = source.ReadInt32();
					continue;
				}
				case 25:
				{
					obj.rewardImageName = source.ReadString();
					continue;
				}
				case 26:
				{
					obj.rewardHidden = source.ReadBoolean();
					continue;
				}
				case 27:
				{
					obj.rewardItemQuantity = source.ReadInt32();
					continue;
				}
				case 28:
				{
					obj.rewardUnlockItemId = source.ReadInt32();
					continue;
				}
				case 29:
				{
					obj.rewardUnlockCraftId = source.ReadInt32();
					continue;
				}
				case 30:
				{
					obj.rewardUnlockExpansionId = source.ReadInt32();
					continue;
				}
				case 31:
				{
					obj.rewardAction = source.ReadString();
					continue;
				}
				case 32:
				{
					global::System.Collections.Generic.List<global::Belsavel.Core.GameContext.QuestTaskMessage> list524 = new global::System.Collections.Generic.List<global::Belsavel.Core.GameContext.QuestTaskMessage>();
					int fieldNumber525 = source.FieldNumber;
					do
					{
						global::ProtoBuf.SubItemToken token526 = global::ProtoBuf.ProtoReader.StartSubItem(source);
						global::Belsavel.Core.GameContext.QuestTaskMessage item526 = Read((global::Belsavel.Core.GameContext.QuestTaskMessage)null, source);
						global::ProtoBuf.ProtoReader.EndSubItem(token526, source);
						list524.Add(item526);
					} while (source.TryReadFieldHeader(fieldNumber525));
					obj.tasks = list524.ToArray();
					continue;
				}
				case 33:
				{
					obj.timeLimit = source.ReadInt32();
					continue;
				}
				case 34:
				{
					global::ProtoBuf.SubItemToken token527 = global::ProtoBuf.ProtoReader.StartSubItem(source);
					global::DetailsViewMessage item527 = Read(obj.detailsView, source);
					global::ProtoBuf.ProtoReader.EndSubItem(token527, source);
					obj.detailsView = item527;
					continue;
				}
				case 35:
				{
					global::ProtoBuf.SubItemToken token528 = global::ProtoBuf.ProtoReader.StartSubItem(source);
					global::RewardViewMessage item528 = Read(obj.rewardView, source);
					global::ProtoBuf.ProtoReader.EndSubItem(token528, source);
					obj.rewardView = item528;
					continue;
				}
				case 36:
				{
					global::ProtoBuf.SubItemToken token529 = global::ProtoBuf.ProtoReader.StartSubItem(source);
					global::IntroViewMessage item529 = Read(obj.introView, source);
					global::ProtoBuf.ProtoReader.EndSubItem(token529, source);
					obj.introView = item529;
					continue;
				}
				case 37:
				{
					global::ProtoBuf.SubItemToken token530 = global::ProtoBuf.ProtoReader.StartSubItem(source);
					global::ExpirationViewMessage item530 = Read(obj.expirationView, source);
					global::ProtoBuf.ProtoReader.EndSubItem(token530, source);
					obj.expirationView = item530;
					continue;
				}
				case 38:
				{
					global::System.Collections.Generic.List<global::IllustrationViewMessage> list531 = new global::System.Collections.Generic.List<global::IllustrationViewMessage>();
					int fieldNumber532 = source.FieldNumber;
					do
					{
						global::ProtoBuf.SubItemToken token533 = global::ProtoBuf.ProtoReader.StartSubItem(source);
						global::IllustrationViewMessage item533 = Read((global::IllustrationViewMessage)null, source);
						global::ProtoBuf.ProtoReader.EndSubItem(token533, source);
						list531.Add(item533);
					} while (source.TryReadFieldHeader(fieldNumber532));
					obj.illustrationViews = list531.ToArray();
					continue;
				}
				case 39:
				{
					global::System.Collections.Generic.List<int> list534 = new global::System.Collections.Generic.List<int>();
					if (source.WireType == global::ProtoBuf.WireType.String)
					{
						global::ProtoBuf.SubItemToken token535 = global::ProtoBuf.ProtoReader.StartSubItem(source);
						while (global::ProtoBuf.ProtoReader.HasSubValue(global::ProtoBuf.WireType.Variant, source))
						{
							list534.Add(source.ReadInt32());
						}
						global::ProtoBuf.ProtoReader.EndSubItem(token535, source);
					}
					else
					{
						int fieldNumber536 = source.FieldNumber;
						do
						{
							list534.Add(source.ReadInt32());
						} while (source.TryReadFieldHeader(fieldNumber536));
					}
					obj.childIds = list534.ToArray();
					continue;
				}
				case 40:
				{
					obj.flags = source.ReadInt32();
					continue;
				}
				case 41:
				{
					obj.mutuallyExclusiveGroupId = source.ReadInt32();
					continue;
				}
				case 42:
				{
					obj.achievementId = source.ReadString();
					continue;
				}
				case 43:
				{
					global::ProtoBuf.SubItemToken token537 = global::ProtoBuf.ProtoReader.StartSubItem(source);
					global::Belsavel.Currency.GameCurrencyAmountGroupMessage item537 = Read(obj.rewardCurrencyGroup, source);
					global::ProtoBuf.ProtoReader.EndSubItem(token537, source);
					obj.rewardCurrencyGroup = item537;
					continue;
				}
				default:
					source.SkipField();
					continue;
				}
			}
			if (obj == null)
			{
				obj = new global::Belsavel.Core.GameContext.QuestMessage();
				global::ProtoBuf.ProtoReader.NoteObject(obj, source);
			}
			return obj;
		}
	}
}
