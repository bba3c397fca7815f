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
			global::Belsavel.Core.ChangeEvents.ChangeEventMessage v607 = obj.ChangeEventMessage;
			if (v607 != null)
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, dest);
				global::ProtoBuf.SubItemToken token608 = global::ProtoBuf.ProtoWriter.StartSubItem(v607, dest);
				Write(v607, dest);
				global::ProtoBuf.ProtoWriter.EndSubItem(token608, dest);
			}
			int v609 = obj.questId;
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, dest);
			global::ProtoBuf.ProtoWriter.WriteInt32(v609, dest);
			int v610 = obj.taskIndex;
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, dest);
			global::ProtoBuf.ProtoWriter.WriteInt32(v610, dest);
			int v611 = obj.skipCost;
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Variant, dest);
			global::ProtoBuf.ProtoWriter.WriteInt32(v611, dest);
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
					global::ProtoBuf.SubItemToken token612 = global::ProtoBuf.ProtoReader.StartSubItem(source);
					global::Belsavel.Core.ChangeEvents.ChangeEventMessage item612 = Read(obj.ChangeEventMessage, source);
					global::ProtoBuf.ProtoReader.EndSubItem(token612, source);
					obj.ChangeEventMessage = item612;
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
			global::Belsavel.Core.SocialSignOn.FacebookSignInParametersMessage v613 = obj.facebook;
			if (v613 != null)
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, dest);
				global::ProtoBuf.SubItemToken token614 = global::ProtoBuf.ProtoWriter.StartSubItem(v613, dest);
				Write(v613, dest);
				global::ProtoBuf.ProtoWriter.EndSubItem(token614, dest);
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
					global::ProtoBuf.SubItemToken token615 = global::ProtoBuf.ProtoReader.StartSubItem(source);
					global::Belsavel.Core.SocialSignOn.FacebookSignInParametersMessage item615 = Read(obj.facebook, source);
					global::ProtoBuf.ProtoReader.EndSubItem(token615, source);
					obj.facebook = item615;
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
			global::Belsavel.Core.API.RequestMessage v616 = obj.RequestMessage;
			if (v616 != null)
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, dest);
				global::ProtoBuf.SubItemToken token617 = global::ProtoBuf.ProtoWriter.StartSubItem(v616, dest);
				Write(v616, dest);
				global::ProtoBuf.ProtoWriter.EndSubItem(token617, dest);
			}
			global::Belsavel.Core.API.LoginMessage v618 = obj.loginMessage;
			if (v618 != null)
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, dest);
				global::ProtoBuf.SubItemToken token619 = global::ProtoBuf.ProtoWriter.StartSubItem(v618, dest);
				Write(v618, dest);
				global::ProtoBuf.ProtoWriter.EndSubItem(token619, dest);
			}
			string v620 = obj.apiVersion;
			if (v620 != null)
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.String, dest);
				global::ProtoBuf.ProtoWriter.WriteString(v620, dest);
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
					global::ProtoBuf.SubItemToken token621 = global::ProtoBuf.ProtoReader.StartSubItem(source);
					global::Belsavel.Core.API.RequestMessage item621 = Read(obj.RequestMessage, source);
					global::ProtoBuf.ProtoReader.EndSubItem(token621, source);
					obj.RequestMessage = item621;
					continue;
				}
				case 2:
				{
					global::ProtoBuf.SubItemToken token622 = global::ProtoBuf.ProtoReader.StartSubItem(source);
					global::Belsavel.Core.API.LoginMessage item622 = Read(obj.loginMessage, source);
					global::ProtoBuf.ProtoReader.EndSubItem(token622, source);
					obj.loginMessage = item622;
					continue;
				}
				case 3:
				{
					obj.apiVersion = source.ReadString();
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
			global::Belsavel.Core.Protobuf.StringToStringDictionaryMessage v623 = obj.socialIdsWithSocialAccount;
			if (v623 != null)
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, dest);
				global::ProtoBuf.SubItemToken token624 = global::ProtoBuf.ProtoWriter.StartSubItem(v623, dest);
				Write(v623, dest);
				global::ProtoBuf.ProtoWriter.EndSubItem(token624, dest);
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
					global::ProtoBuf.SubItemToken token625 = global::ProtoBuf.ProtoReader.StartSubItem(source);
					global::Belsavel.Core.Protobuf.StringToStringDictionaryMessage item625 = Read(obj.socialIdsWithSocialAccount, source);
					global::ProtoBuf.ProtoReader.EndSubItem(token625, source);
					obj.socialIdsWithSocialAccount = item625;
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
			global::Belsavel.Core.API.RequestMessage v626 = obj.RequestMessage;
			if (v626 != null)
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, dest);
				global::ProtoBuf.SubItemToken token627 = global::ProtoBuf.ProtoWriter.StartSubItem(v626, dest);
				Write(v626, dest);
				global::ProtoBuf.ProtoWriter.EndSubItem(token627, dest);
			}
			global::Belsavel.Core.Protobuf.StringToStringDictionaryMessage v628 = obj.socialIds;
			if (v628 != null)
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, dest);
				global::ProtoBuf.SubItemToken token629 = global::ProtoBuf.ProtoWriter.StartSubItem(v628, dest);
				Write(v628, dest);
				global::ProtoBuf.ProtoWriter.EndSubItem(token629, dest);
			}
			string v630 = obj.apiVersion;
			if (v630 != null)
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.String, dest);
				global::ProtoBuf.ProtoWriter.WriteString(v630, dest);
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
					global::ProtoBuf.SubItemToken token631 = global::ProtoBuf.ProtoReader.StartSubItem(source);
					global::Belsavel.Core.API.RequestMessage item631 = Read(obj.RequestMessage, source);
					global::ProtoBuf.ProtoReader.EndSubItem(token631, source);
					obj.RequestMessage = item631;
					continue;
				}
				case 2:
				{
					global::ProtoBuf.SubItemToken token632 = global::ProtoBuf.ProtoReader.StartSubItem(source);
					global::Belsavel.Core.Protobuf.StringToStringDictionaryMessage item632 = Read(obj.socialIds, source);
					global::ProtoBuf.ProtoReader.EndSubItem(token632, source);
					obj.socialIds = item632;
					continue;
				}
				case 3:
				{
					obj.apiVersion = source.ReadString();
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
			bool v633 = obj.userWillGetTransferred;
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
			global::ProtoBuf.ProtoWriter.WriteBoolean(v633, dest);
			global::Belsavel.Core.Protobuf.SelfDescribingProtobufMessage v634 = obj.guestUserProfile;
			if (v634 != null)
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, dest);
				global::ProtoBuf.SubItemToken token635 = global::ProtoBuf.ProtoWriter.StartSubItem(v634, dest);
				Write(v634, dest);
				global::ProtoBuf.ProtoWriter.EndSubItem(token635, dest);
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
					obj.userWillGetTransferred = source.ReadBoolean();
					continue;
				}
				case 2:
				{
					global::ProtoBuf.SubItemToken token636 = global::ProtoBuf.ProtoReader.StartSubItem(source);
					global::Belsavel.Core.Protobuf.SelfDescribingProtobufMessage item636 = Read(obj.guestUserProfile, source);
					global::ProtoBuf.ProtoReader.EndSubItem(token636, source);
					obj.guestUserProfile = item636;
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
			global::Belsavel.Core.API.RequestMessage v637 = obj.RequestMessage;
			if (v637 != null)
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, dest);
				global::ProtoBuf.SubItemToken token638 = global::ProtoBuf.ProtoWriter.StartSubItem(v637, dest);
				Write(v637, dest);
				global::ProtoBuf.ProtoWriter.EndSubItem(token638, dest);
			}
			global::Belsavel.Core.Protobuf.StringToStringDictionaryMessage v639 = obj.socialIds;
			if (v639 != null)
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, dest);
				global::ProtoBuf.SubItemToken token640 = global::ProtoBuf.ProtoWriter.StartSubItem(v639, dest);
				Write(v639, dest);
				global::ProtoBuf.ProtoWriter.EndSubItem(token640, dest);
			}
			string v641 = obj.apiVersion;
			if (v641 != null)
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.String, dest);
				global::ProtoBuf.ProtoWriter.WriteString(v641, dest);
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
					global::ProtoBuf.SubItemToken token642 = global::ProtoBuf.ProtoReader.StartSubItem(source);
					global::Belsavel.Core.API.RequestMessage item642 = Read(obj.RequestMessage, source);
					global::ProtoBuf.ProtoReader.EndSubItem(token642, source);
					obj.RequestMessage = item642;
					continue;
				}
				case 2:
				{
					global::ProtoBuf.SubItemToken token643 = global::ProtoBuf.ProtoReader.StartSubItem(source);
					global::Belsavel.Core.Protobuf.StringToStringDictionaryMessage item643 = Read(obj.socialIds, source);
					global::ProtoBuf.ProtoReader.EndSubItem(token643, source);
					obj.socialIds = item643;
					continue;
				}
				case 3:
				{
					obj.apiVersion = source.ReadString();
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
			bool v644 = obj.userReloaded;
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
			global::ProtoBuf.ProtoWriter.WriteBoolean(v644, dest);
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
			int v645 = obj.itemId;
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
			global::ProtoBuf.ProtoWriter.WriteInt32(v645, dest);
			int v646 = obj.count;
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, dest);
			global::ProtoBuf.ProtoWriter.WriteInt32(v646, dest);
			string v647 = obj.lastGiftedName;
			if (v647 != null)
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.String, dest);
				global::ProtoBuf.ProtoWriter.WriteString(v647, dest);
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
			int v648 = obj.dropId;
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
			global::ProtoBuf.ProtoWriter.WriteInt32(v648, dest);
			int v649 = obj.numRolled;
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, dest);
			global::ProtoBuf.ProtoWriter.WriteInt32(v649, dest);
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
			int v650 = obj.membershipId;
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
			global::ProtoBuf.ProtoWriter.WriteInt32(v650, dest);
			long v651 = obj.startTime;
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, dest);
			global::ProtoBuf.ProtoWriter.WriteInt64(v651, dest);
			long v652 = obj.endTime;
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, dest);
			global::ProtoBuf.ProtoWriter.WriteInt64(v652, dest);
			long v653 = obj.lastCollectedTime;
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Variant, dest);
			global::ProtoBuf.ProtoWriter.WriteInt64(v653, dest);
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
					obj.membershipId = source.ReadInt32();
					continue;
				}
				case 2:
				{
					obj.startTime = source.ReadInt64();
					continue;
				}
				case 3:
				{
					obj.endTime = source.ReadInt64();
					continue;
				}
				case 4:
				{
					obj.lastCollectedTime = source.ReadInt64();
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
			int v654 = obj.league;
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
			global::ProtoBuf.ProtoWriter.WriteInt32(v654, dest);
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
					obj.league = source.ReadInt32();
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
			int v655 = obj.x;
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
			global::ProtoBuf.ProtoWriter.WriteInt32(v655, dest);
			int v656 = obj.y;
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, dest);
			global::ProtoBuf.ProtoWriter.WriteInt32(v656, dest);
			int v657 = obj.region;
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, dest);
			global::ProtoBuf.ProtoWriter.WriteInt32(v657, dest);
			global::Belsavel.Game.Tile.Color v658 = obj.color;
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Variant, dest);
			global::ProtoBuf.ProtoWriter.WriteInt32((int)v658, dest);
			int v659 = obj.count;
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.Variant, dest);
			global::ProtoBuf.ProtoWriter.WriteInt32(v659, dest);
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
			global::Belsavel.Game.ConveyorBeltType v660 = obj.conveyorBeltType;
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
			global::ProtoBuf.ProtoWriter.WriteInt32((int)v660, dest);
			global::System.Collections.Generic.List<global::Belsavel.Game.ConveyorBeltSectionMessage> v661 = obj.sections;
			if (v661 != null)
			{
				foreach (global::Belsavel.Game.ConveyorBeltSectionMessage e662 in v661)
				{
					if (e662 == null) continue;
					global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, dest);
					global::ProtoBuf.SubItemToken token663 = global::ProtoBuf.ProtoWriter.StartSubItem(e662, dest);
					Write(e662, dest);
					global::ProtoBuf.ProtoWriter.EndSubItem(token663, dest);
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
					global::System.Collections.Generic.List<global::Belsavel.Game.ConveyorBeltSectionMessage> list664 = obj.sections ?? new global::System.Collections.Generic.List<global::Belsavel.Game.ConveyorBeltSectionMessage>();
					int fieldNumber665 = source.FieldNumber;
					do
					{
						global::ProtoBuf.SubItemToken token666 = global::ProtoBuf.ProtoReader.StartSubItem(source);
						global::Belsavel.Game.ConveyorBeltSectionMessage item666 = Read((global::Belsavel.Game.ConveyorBeltSectionMessage)null, source);
						global::ProtoBuf.ProtoReader.EndSubItem(token666, source);
						list664.Add(item666);
					} while (source.TryReadFieldHeader(fieldNumber665));
					obj.sections = list664;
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
			int v667 = obj.x;
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
			global::ProtoBuf.ProtoWriter.WriteInt32(v667, dest);
			int v668 = obj.y;
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, dest);
			global::ProtoBuf.ProtoWriter.WriteInt32(v668, dest);
			global::Belsavel.Game.ConveyorBeltDirection v669 = obj.direction;
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, dest);
			global::ProtoBuf.ProtoWriter.WriteInt32((int)v669, dest);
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
			global::Belsavel.Core.ChangeEvents.ChangeEventMessage v670 = obj.ChangeEventMessage;
			if (v670 != null)
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, dest);
				global::ProtoBuf.SubItemToken token671 = global::ProtoBuf.ProtoWriter.StartSubItem(v670, dest);
				Write(v670, dest);
				global::ProtoBuf.ProtoWriter.EndSubItem(token671, dest);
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
					global::ProtoBuf.SubItemToken token672 = global::ProtoBuf.ProtoReader.StartSubItem(source);
					global::Belsavel.Core.ChangeEvents.ChangeEventMessage item672 = Read(obj.ChangeEventMessage, source);
					global::ProtoBuf.ProtoReader.EndSubItem(token672, source);
					obj.ChangeEventMessage = item672;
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
			string v673 = obj.name;
			if (v673 != null)
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, dest);
				global::ProtoBuf.ProtoWriter.WriteString(v673, dest);
			}
			string v674 = obj.comments;
			if (v674 != null)
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, dest);
				global::ProtoBuf.ProtoWriter.WriteString(v674, dest);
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
			int v675 = obj.incentivizationThreshold;
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
			global::ProtoBuf.ProtoWriter.WriteInt32(v675, dest);
			int v676 = obj.connectDialogInterval;
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, dest);
			global::ProtoBuf.ProtoWriter.WriteInt32(v676, dest);
			int v677 = obj.appStartPopupInterval;
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, dest);
			global::ProtoBuf.ProtoWriter.WriteInt32(v677, dest);
			int v678 = obj.appStartPopupTime;
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Variant, dest);
			global::ProtoBuf.ProtoWriter.WriteInt32(v678, dest);
			int v679 = obj.appStartInboxInterval;
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.Variant, dest);
			global::ProtoBuf.ProtoWriter.WriteInt32(v679, dest);
			int v680 = obj.appStartInboxMinMessages;
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(6, global::ProtoBuf.WireType.Variant, dest);
			global::ProtoBuf.ProtoWriter.WriteInt32(v680, dest);
			int v681 = obj.maxInboxMessages;
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(7, global::ProtoBuf.WireType.Variant, dest);
			global::ProtoBuf.ProtoWriter.WriteInt32(v681, dest);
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
			int v682 = obj.actionType;
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
			global::ProtoBuf.ProtoWriter.WriteInt32(v682, dest);
			global::Belsavel.Game.TutorialActionSwapMessage v683 = obj.swap;
			if (v683 != null)
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, dest);
				global::ProtoBuf.SubItemToken token684 = global::ProtoBuf.ProtoWriter.StartSubItem(v683, dest);
				Write(v683, dest);
				global::ProtoBuf.ProtoWriter.EndSubItem(token684, dest);
			}
			global::Belsavel.Game.TutorialActionUseBoostOnSlotMessage v685 = obj.useBoostOnSlot;
			if (v685 != null)
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.String, dest);
				global::ProtoBuf.SubItemToken token686 = global::ProtoBuf.ProtoWriter.StartSubItem(v685, dest);
				Write(v685, dest);
				global::ProtoBuf.ProtoWriter.EndSubItem(token686, dest);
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
					global::ProtoBuf.SubItemToken token687 = global::ProtoBuf.ProtoReader.StartSubItem(source);
					global::Belsavel.Game.TutorialActionSwapMessage item687 = Read(obj.swap, source);
					global::ProtoBuf.ProtoReader.EndSubItem(token687, source);
					obj.swap = item687;
					continue;
				}
				case 3:
				{
					global::ProtoBuf.SubItemToken token688 = global::ProtoBuf.ProtoReader.StartSubItem(source);
					global::Belsavel.Game.TutorialActionUseBoostOnSlotMessage item688 = Read(obj.useBoostOnSlot, source);
					global::ProtoBuf.ProtoReader.EndSubItem(token688, source);
					obj.useBoostOnSlot = item688;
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
			int v689 = obj.slot1X;
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
			global::ProtoBuf.ProtoWriter.WriteInt32(v689, dest);
			int v690 = obj.slot1Y;
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, dest);
			global::ProtoBuf.ProtoWriter.WriteInt32(v690, dest);
			int v691 = obj.slot2X;
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, dest);
			global::ProtoBuf.ProtoWriter.WriteInt32(v691, dest);
			int v692 = obj.slot2Y;
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Variant, dest);
			global::ProtoBuf.ProtoWriter.WriteInt32(v692, dest);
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
			int v693 = obj.slotX;
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
			global::ProtoBuf.ProtoWriter.WriteInt32(v693, dest);
			int v694 = obj.slotY;
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, dest);
			global::ProtoBuf.ProtoWriter.WriteInt32(v694, dest);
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
			global::System.Collections.Generic.List<global::Belsavel.Puzzle.TileSlotMessage> v695 = obj.keyPoints;
			if (v695 != null)
			{
				foreach (global::Belsavel.Puzzle.TileSlotMessage e696 in v695)
				{
					if (e696 == null) continue;
					global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, dest);
					global::ProtoBuf.SubItemToken token697 = global::ProtoBuf.ProtoWriter.StartSubItem(e696, dest);
					Write(e696, dest);
					global::ProtoBuf.ProtoWriter.EndSubItem(token697, dest);
				}
			}
			global::Belsavel.Game.TutorialPointerAction v698 = obj.pointerAction;
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, dest);
			global::ProtoBuf.ProtoWriter.WriteInt32((int)v698, dest);
			string v699 = obj.imageName;
			if (v699 != null)
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.String, dest);
				global::ProtoBuf.ProtoWriter.WriteString(v699, dest);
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
					global::System.Collections.Generic.List<global::Belsavel.Puzzle.TileSlotMessage> list700 = obj.keyPoints ?? new global::System.Collections.Generic.List<global::Belsavel.Puzzle.TileSlotMessage>();
					int fieldNumber701 = source.FieldNumber;
					do
					{
						global::ProtoBuf.SubItemToken token702 = global::ProtoBuf.ProtoReader.StartSubItem(source);
						global::Belsavel.Puzzle.TileSlotMessage item702 = Read((global::Belsavel.Puzzle.TileSlotMessage)null, source);
						global::ProtoBuf.ProtoReader.EndSubItem(token702, source);
						list700.Add(item702);
					} while (source.TryReadFieldHeader(fieldNumber701));
					obj.keyPoints = list700;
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
					global::System.Collections.Generic.List<string> list703 = new global::System.Collections.Generic.List<string>();
					int fieldNumber704 = source.FieldNumber;
					do
					{
						list703.Add(source.ReadString());
					} while (source.TryReadFieldHeader(fieldNumber704));
					obj.keys = list703.ToArray();
					continue;
				}
				case 2:
				{
					global::System.Collections.Generic.List<global::Belsavel.Core.Initialization.PrefabPreloadInfoMessage> list705 = new global::System.Collections.Generic.List<global::Belsavel.Core.Initialization.PrefabPreloadInfoMessage>();
					int fieldNumber706 = source.FieldNumber;
					do
					{
						global::ProtoBuf.SubItemToken token707 = global::ProtoBuf.ProtoReader.StartSubItem(source);
						global::Belsavel.Core.Initialization.PrefabPreloadInfoMessage item707 = Read((global::Belsavel.Core.Initialization.PrefabPreloadInfoMessage)null, source);
						global::ProtoBuf.ProtoReader.EndSubItem(token707, source);
						list705.Add(item707);
					} while (source.TryReadFieldHeader(fieldNumber706));
					obj.values = list705.ToArray();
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
					global::ProtoBuf.SubItemToken token708 = global::ProtoBuf.ProtoReader.StartSubItem(source);
					global::Belsavel.Core.API.RequestMessage item708 = Read(obj.RequestMessage, source);
					global::ProtoBuf.ProtoReader.EndSubItem(token708, source);
					obj.RequestMessage = item708;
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
					global::ProtoBuf.SubItemToken token709 = global::ProtoBuf.ProtoReader.StartSubItem(source);
					global::Belsavel.Core.ChangeEvents.ChangeEventMessage item709 = Read(obj.ChangeEventMessage, source);
					global::ProtoBuf.ProtoReader.EndSubItem(token709, source);
					obj.ChangeEventMessage = item709;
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
					global::ProtoBuf.SubItemToken token710 = global::ProtoBuf.ProtoReader.StartSubItem(source);
					global::Belsavel.Gate.GatePassOptionsMessage item710 = Read(obj.optionsMessage, source);
					global::ProtoBuf.ProtoReader.EndSubItem(token710, source);
					obj.optionsMessage = item710;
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
					global::System.Collections.Generic.List<int> list711 = new global::System.Collections.Generic.List<int>();
					if (source.WireType == global::ProtoBuf.WireType.String)
					{
						global::ProtoBuf.SubItemToken token712 = global::ProtoBuf.ProtoReader.StartSubItem(source);
						while (global::ProtoBuf.ProtoReader.HasSubValue(global::ProtoBuf.WireType.Variant, source))
						{
							list711.Add(source.ReadInt32());
						}
						global::ProtoBuf.ProtoReader.EndSubItem(token712, source);
					}
					else
					{
						int fieldNumber713 = source.FieldNumber;
						do
						{
							list711.Add(source.ReadInt32());
						} while (source.TryReadFieldHeader(fieldNumber713));
					}
					obj.parentIds = list711.ToArray();
					continue;
				}
				case 4:
				{
					global::System.Collections.Generic.List<int> list714 = new global::System.Collections.Generic.List<int>();
					if (source.WireType == global::ProtoBuf.WireType.String)
					{
						global::ProtoBuf.SubItemToken token715 = global::ProtoBuf.ProtoReader.StartSubItem(source);
						while (global::ProtoBuf.ProtoReader.HasSubValue(global::ProtoBuf.WireType.Variant, source))
						{
							list714.Add(source.ReadInt32());
						}
						global::ProtoBuf.ProtoReader.EndSubItem(token715, source);
					}
					else
					{
						int fieldNumber716 = source.FieldNumber;
						do
						{
							list714.Add(source.ReadInt32());
						} while (source.TryReadFieldHeader(fieldNumber716));
					}
					obj.orParentIds = list714.ToArray();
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
					global::System.Collections.Generic.List<global::Belsavel.Core.GameContext.QuestTaskMessage> list717 = new global::System.Collections.Generic.List<global::Belsavel.Core.GameContext.QuestTaskMessage>();
					int fieldNumber718 = source.FieldNumber;
					do
					{
						global::ProtoBuf.SubItemToken token719 = global::ProtoBuf.ProtoReader.StartSubItem(source);
						global::Belsavel.Core.GameContext.QuestTaskMessage item719 = Read((global::Belsavel.Core.GameContext.QuestTaskMessage)null, source);
						global::ProtoBuf.ProtoReader.EndSubItem(token719, source);
						list717.Add(item719);
					} while (source.TryReadFieldHeader(fieldNumber718));
					obj.tasks = list717.ToArray();
					continue;
				}
				case 33:
				{
					obj.timeLimit = source.ReadInt32();
					continue;
				}
				case 34:
				{
					global::ProtoBuf.SubItemToken token720 = global::ProtoBuf.ProtoReader.StartSubItem(source);
					global::DetailsViewMessage item720 = Read(obj.detailsView, source);
					global::ProtoBuf.ProtoReader.EndSubItem(token720, source);
					obj.detailsView = item720;
					continue;
				}
				case 35:
				{
					global::ProtoBuf.SubItemToken token721 = global::ProtoBuf.ProtoReader.StartSubItem(source);
					global::RewardViewMessage item721 = Read(obj.rewardView, source);
					global::ProtoBuf.ProtoReader.EndSubItem(token721, source);
					obj.rewardView = item721;
					continue;
				}
				case 36:
				{
					global::ProtoBuf.SubItemToken token722 = global::ProtoBuf.ProtoReader.StartSubItem(source);
					global::IntroViewMessage item722 = Read(obj.introView, source);
					global::ProtoBuf.ProtoReader.EndSubItem(token722, source);
					obj.introView = item722;
					continue;
				}
				case 37:
				{
					global::ProtoBuf.SubItemToken token723 = global::ProtoBuf.ProtoReader.StartSubItem(source);
					global::ExpirationViewMessage item723 = Read(obj.expirationView, source);
					global::ProtoBuf.ProtoReader.EndSubItem(token723, source);
					obj.expirationView = item723;
					continue;
				}
				case 38:
				{
					global::System.Collections.Generic.List<global::IllustrationViewMessage> list724 = new global::System.Collections.Generic.List<global::IllustrationViewMessage>();
					int fieldNumber725 = source.FieldNumber;
					do
					{
						global::ProtoBuf.SubItemToken token726 = global::ProtoBuf.ProtoReader.StartSubItem(source);
						global::IllustrationViewMessage item726 = Read((global::IllustrationViewMessage)null, source);
						global::ProtoBuf.ProtoReader.EndSubItem(token726, source);
						list724.Add(item726);
					} while (source.TryReadFieldHeader(fieldNumber725));
					obj.illustrationViews = list724.ToArray();
					continue;
				}
				case 39:
				{
					global::System.Collections.Generic.List<int> list727 = new global::System.Collections.Generic.List<int>();
					if (source.WireType == global::ProtoBuf.WireType.String)
					{
						global::ProtoBuf.SubItemToken token728 = global::ProtoBuf.ProtoReader.StartSubItem(source);
						while (global::ProtoBuf.ProtoReader.HasSubValue(global::ProtoBuf.WireType.Variant, source))
						{
							list727.Add(source.ReadInt32());
						}
						global::ProtoBuf.ProtoReader.EndSubItem(token728, source);
					}
					else
					{
						int fieldNumber729 = source.FieldNumber;
						do
						{
							list727.Add(source.ReadInt32());
						} while (source.TryReadFieldHeader(fieldNumber729));
					}
					obj.childIds = list727.ToArray();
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
					global::ProtoBuf.SubItemToken token730 = global::ProtoBuf.ProtoReader.StartSubItem(source);
					global::Belsavel.Currency.GameCurrencyAmountGroupMessage item730 = Read(obj.rewardCurrencyGroup, source);
					global::ProtoBuf.ProtoReader.EndSubItem(token730, source);
					obj.rewardCurrencyGroup = item730;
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
