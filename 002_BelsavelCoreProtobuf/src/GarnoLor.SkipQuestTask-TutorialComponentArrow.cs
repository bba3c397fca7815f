/*
 * Serializes and deserializes game and sign-in messages with protobuf-net, one Write and one Read
 * overload per message type. Each writer first requires the object's exact runtime type. It then
 * emits fields in ascending number, and nested messages go between a StartSubItem/EndSubItem pair
 * around a recursive Write chosen by overload. Each reader loops over field headers until the
 * current sub-item or stream ends. It creates its object only when the first field arrives and
 * registers it with NoteObject, dispatches on the field number, skips unknown numbers, and returns
 * a fresh default instance when no field arrived. All shared state lives in the ProtoWriter or
 * ProtoReader passed along: its position, its sub-item limits and the pending tokens, which must
 * be closed in the order they were opened.
 */
namespace Belsavel.Core.Protobuf
{
	/// <summary>
	/// Writers and readers for keys 410-418, 473-477, 516-521 and 562-565, then the readers for keys 7,
	/// 126, 236, 325, 338 and 350, whose writers are in other pieces: each field in ascending number, in
	/// the encoding protobuf-net gives its declared type (scalars as varints or fixed, nested messages as
	/// length-prefixed sub-items, enums by number, lists one header per element).
	/// </summary>
	public sealed partial class GarnoLor : global::ProtoBuf.Meta.TypeModel
	{
		// Key 410: Belsavel.Core.ChangeEvents.SkipQuestTaskChangeEventMessage.
		private static void Write(global::Belsavel.Core.ChangeEvents.SkipQuestTaskChangeEventMessage obj, global::ProtoBuf.ProtoWriter dest)
		{
			// The comparison is on the exact runtime type, so an instance of a subclass is
			// rejected rather than written with only the base fields. ThrowUnexpectedSubtype
			// throws, so no field below is reached for such an object. Every writer here opens
			// with the same guard.
			if (((object)obj).GetType() != typeof(global::Belsavel.Core.ChangeEvents.SkipQuestTaskChangeEventMessage))
			{
				global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::Belsavel.Core.ChangeEvents.SkipQuestTaskChangeEventMessage), ((object)obj).GetType());
			}
			// The nested change event goes out as field 1 with wire type String (header byte 0x0A)
			// only when it is present. A null reference writes nothing, so on the reading side the
			// property keeps whatever the constructor gave it.
			global::Belsavel.Core.ChangeEvents.ChangeEventMessage changeEventMessage = obj.ChangeEventMessage;
			if (changeEventMessage != null)
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, dest);
				// StartSubItem and EndSubItem must pair around the nested Write with the same
				// token. The writer leaves room for the length prefix and fills it in at
				// EndSubItem, once the nested byte count is known. Dropping EndSubItem or swapping
				// tokens would misplace every byte that follows.
				global::ProtoBuf.SubItemToken token619 = global::ProtoBuf.ProtoWriter.StartSubItem(changeEventMessage, dest);
				// Overload resolution on the declared static type picks the ChangeEventMessage
				// writer, so the nested bytes follow that type's field layout.
				Write(changeEventMessage, dest);
				global::ProtoBuf.ProtoWriter.EndSubItem(token619, dest);
			}
			// The three ints are written unconditionally, zero included, each after a header of
			// (field << 3) | 0, that is 0x10, 0x18 and 0x20. Example: questId 150 becomes 0x10
			// 0x96 0x01. A negative value such as -1 takes ten bytes because an int32 varint is
			// sign-extended to 64 bits.
			int questId = obj.questId;
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, dest);
			global::ProtoBuf.ProtoWriter.WriteInt32(questId, dest);
			int taskIndex = obj.taskIndex;
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, dest);
			global::ProtoBuf.ProtoWriter.WriteInt32(taskIndex, dest);
			int skipCost = obj.skipCost;
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Variant, dest);
			global::ProtoBuf.ProtoWriter.WriteInt32(skipCost, dest);
		}

		private static global::Belsavel.Core.ChangeEvents.SkipQuestTaskChangeEventMessage Read(global::Belsavel.Core.ChangeEvents.SkipQuestTaskChangeEventMessage obj, global::ProtoBuf.ProtoReader source)
		{
			// When the caller passes an existing obj, the fields are merged into it; otherwise a
			// new instance is built. Callers must use the return value, because a null obj is
			// replaced only inside this method.
			int num;
			// ReadFieldHeader returns the next field number, or 0 at the end of the current
			// sub-item or stream, which ends the loop. The wire type it read stays on source for
			// the ReadInt32 or sub-item calls in each case.
			while ((num = source.ReadFieldHeader()) > 0)
			{
				// The instance is created only once a field actually arrives. NoteObject registers
				// it with the reader straight away, so protobuf-net's reference tracking can
				// resolve to this object while its nested fields are still being read.
				if (obj == null)
				{
					obj = new global::Belsavel.Core.ChangeEvents.SkipQuestTaskChangeEventMessage();
					global::ProtoBuf.ProtoReader.NoteObject(obj, source);
				}
				switch (num)
				{
				case 1:
				{
					// The nested field's length prefix bounds the inner Read. StartSubItem narrows
					// the reader to those bytes, the inner header loop stops at that limit, and
					// EndSubItem restores the outer limit. Passing the current
					// obj.ChangeEventMessage means a second field 1 merges into the first value
					// instead of replacing it.
					global::ProtoBuf.SubItemToken token623 = global::ProtoBuf.ProtoReader.StartSubItem(source);
					global::Belsavel.Core.ChangeEvents.ChangeEventMessage item623 = Read(obj.ChangeEventMessage, source);
					global::ProtoBuf.ProtoReader.EndSubItem(token623, source);
					obj.ChangeEventMessage = item623;
					continue;
				}
				case 2:
				{
					// A repeated scalar field simply overwrites the earlier value, so the last
					// occurrence wins. Nested messages behave differently and merge.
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
				// A field number with no case, for example one a newer sender added, is skipped
				// according to its wire type. The reader stays aligned and the remaining known
				// fields still load.
				default:
					source.SkipField();
					continue;
				}
			}
			// If the payload has no fields the loop never creates obj. The method still returns a
			// fresh default instance rather than null, and every reader in this class ends the
			// same way.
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
			// Nothing follows the type check, so an instance of exactly this type encodes to zero
			// bytes. Nested inside another message, it appears as a header followed by a length of
			// 0.
			if (((object)obj).GetType() != typeof(global::Belsavel.Core.SocialSignOn.SocialLoginMessage))
			{
				global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::Belsavel.Core.SocialSignOn.SocialLoginMessage), ((object)obj).GetType());
			}
		}

		private static global::Belsavel.Core.SocialSignOn.SocialLoginMessage Read(global::Belsavel.Core.SocialSignOn.SocialLoginMessage obj, global::ProtoBuf.ProtoReader source)
		{
			int num;
			// The switch has only a default branch, so every incoming field is skipped. The result
			// is a new instance, or the passed-in one unchanged, either way registered with
			// NoteObject once any field was seen.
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
			// The only field is the facebook sub-message. When it is null the whole message writes
			// no bytes after the type check, the same output as the empty type under key 411.
			global::Belsavel.Core.SocialSignOn.FacebookSignInParametersMessage facebook = obj.facebook;
			if (facebook != null)
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, dest);
				global::ProtoBuf.SubItemToken token625 = global::ProtoBuf.ProtoWriter.StartSubItem(facebook, dest);
				Write(facebook, dest);
				global::ProtoBuf.ProtoWriter.EndSubItem(token625, dest);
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
					global::ProtoBuf.SubItemToken token626 = global::ProtoBuf.ProtoReader.StartSubItem(source);
					// The existing facebook value is passed in, so repeated occurrences of field 1
					// merge into one object. With a null starting value the nested reader builds a
					// new one.
					global::Belsavel.Core.SocialSignOn.FacebookSignInParametersMessage item626 = Read(obj.facebook, source);
					global::ProtoBuf.ProtoReader.EndSubItem(token626, source);
					obj.facebook = item626;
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
			// Fields 1 and 2 are nested messages and field 3 is a length-prefixed UTF-8 string.
			// Each is written only when non-null, so an instance with all three null produces no
			// bytes.
			global::Belsavel.Core.API.RequestMessage requestMessage = obj.RequestMessage;
			if (requestMessage != null)
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, dest);
				global::ProtoBuf.SubItemToken token628 = global::ProtoBuf.ProtoWriter.StartSubItem(requestMessage, dest);
				Write(requestMessage, dest);
				global::ProtoBuf.ProtoWriter.EndSubItem(token628, dest);
			}
			global::Belsavel.Core.API.LoginMessage loginMessage = obj.loginMessage;
			if (loginMessage != null)
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, dest);
				global::ProtoBuf.SubItemToken token630 = global::ProtoBuf.ProtoWriter.StartSubItem(loginMessage, dest);
				Write(loginMessage, dest);
				global::ProtoBuf.ProtoWriter.EndSubItem(token630, dest);
			}
			// The string goes out as header 0x1A, then a varint byte count, then the UTF-8 bytes.
			// A four-character ASCII value, for example, costs 1 + 1 + 4 = 6 bytes.
			string apiVersion = obj.apiVersion;
			if (apiVersion != null)
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.String, dest);
				global::ProtoBuf.ProtoWriter.WriteString(apiVersion, dest);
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
					global::ProtoBuf.SubItemToken token632 = global::ProtoBuf.ProtoReader.StartSubItem(source);
					// The existing RequestMessage is used as the merge target. When several
					// field-1 sub-items arrive, their contents accumulate in one object.
					global::Belsavel.Core.API.RequestMessage item632 = Read(obj.RequestMessage, source);
					global::ProtoBuf.ProtoReader.EndSubItem(token632, source);
					obj.RequestMessage = item632;
					continue;
				}
				case 2:
				{
					global::ProtoBuf.SubItemToken token633 = global::ProtoBuf.ProtoReader.StartSubItem(source);
					global::Belsavel.Core.API.LoginMessage item633 = Read(obj.loginMessage, source);
					global::ProtoBuf.ProtoReader.EndSubItem(token633, source);
					obj.loginMessage = item633;
					continue;
				}
				case 3:
				{
					// ReadString replaces any earlier value, so of several field-3 strings only
					// the last is kept.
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
			// The whole dictionary travels as one nested message in field 1. Its entries are laid
			// out by the StringToStringDictionaryMessage writer that overload resolution selects
			// here.
			global::Belsavel.Core.Protobuf.StringToStringDictionaryMessage socialIdsWithSocialAccount = obj.socialIdsWithSocialAccount;
			if (socialIdsWithSocialAccount != null)
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, dest);
				global::ProtoBuf.SubItemToken token635 = global::ProtoBuf.ProtoWriter.StartSubItem(socialIdsWithSocialAccount, dest);
				Write(socialIdsWithSocialAccount, dest);
				global::ProtoBuf.ProtoWriter.EndSubItem(token635, dest);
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
					global::ProtoBuf.SubItemToken token636 = global::ProtoBuf.ProtoReader.StartSubItem(source);
					// Passing the current dictionary message lets a repeated field 1 merge into
					// it. Replacing the argument with null would instead keep only the last
					// occurrence's contents.
					global::Belsavel.Core.Protobuf.StringToStringDictionaryMessage item636 = Read(obj.socialIdsWithSocialAccount, source);
					global::ProtoBuf.ProtoReader.EndSubItem(token636, source);
					obj.socialIdsWithSocialAccount = item636;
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
			// Field numbers 1 and 3 carry the same types as in key 413, and only field 2 differs:
			// a dictionary message instead of a login message. The two readers therefore decode
			// RequestMessage and apiVersion identically.
			global::Belsavel.Core.API.RequestMessage requestMessage = obj.RequestMessage;
			if (requestMessage != null)
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, dest);
				global::ProtoBuf.SubItemToken token638 = global::ProtoBuf.ProtoWriter.StartSubItem(requestMessage, dest);
				Write(requestMessage, dest);
				global::ProtoBuf.ProtoWriter.EndSubItem(token638, dest);
			}
			global::Belsavel.Core.Protobuf.StringToStringDictionaryMessage socialIds = obj.socialIds;
			if (socialIds != null)
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, dest);
				global::ProtoBuf.SubItemToken token640 = global::ProtoBuf.ProtoWriter.StartSubItem(socialIds, dest);
				Write(socialIds, dest);
				global::ProtoBuf.ProtoWriter.EndSubItem(token640, dest);
			}
			string apiVersion = obj.apiVersion;
			if (apiVersion != null)
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.String, dest);
				global::ProtoBuf.ProtoWriter.WriteString(apiVersion, dest);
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
					global::ProtoBuf.SubItemToken token642 = global::ProtoBuf.ProtoReader.StartSubItem(source);
					// The merge target is the existing RequestMessage, as in the other readers of
					// this class.
					global::Belsavel.Core.API.RequestMessage item642 = Read(obj.RequestMessage, source);
					global::ProtoBuf.ProtoReader.EndSubItem(token642, source);
					obj.RequestMessage = item642;
					continue;
				}
				case 2:
				{
					global::ProtoBuf.SubItemToken token643 = global::ProtoBuf.ProtoReader.StartSubItem(source);
					// The socialIds dictionary message is merged rather than replaced when field 2
					// appears more than once.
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
			// The flag is written even when false, as 0x08 followed by 0x00 or 0x01. This message
			// therefore never encodes to zero bytes, unlike the optional-only ones above.
			bool userWillGetTransferred = obj.userWillGetTransferred;
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
			global::ProtoBuf.ProtoWriter.WriteBoolean(userWillGetTransferred, dest);
			// guestUserProfile follows as field 2 only when non-null. Its contents come from the
			// SelfDescribingProtobufMessage writer chosen by overload.
			global::Belsavel.Core.Protobuf.SelfDescribingProtobufMessage guestUserProfile = obj.guestUserProfile;
			if (guestUserProfile != null)
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, dest);
				global::ProtoBuf.SubItemToken token646 = global::ProtoBuf.ProtoWriter.StartSubItem(guestUserProfile, dest);
				Write(guestUserProfile, dest);
				global::ProtoBuf.ProtoWriter.EndSubItem(token646, dest);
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
					// Field 1 is read with ReadBoolean, matching the WriteBoolean varint the
					// writer uses for it.
					obj.userWillGetTransferred = source.ReadBoolean();
					continue;
				}
				case 2:
				{
					global::ProtoBuf.SubItemToken token647 = global::ProtoBuf.ProtoReader.StartSubItem(source);
					// The nested profile is merged into any value obj already holds. The token
					// keeps the inner reader from running past the length prefix.
					global::Belsavel.Core.Protobuf.SelfDescribingProtobufMessage item647 = Read(obj.guestUserProfile, source);
					global::ProtoBuf.ProtoReader.EndSubItem(token647, source);
					obj.guestUserProfile = item647;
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
			// This layout matches key 415 field for field: request message, dictionary message and
			// string under numbers 1 to 3. Bytes written for one therefore decode cleanly as the
			// other.
			global::Belsavel.Core.API.RequestMessage requestMessage = obj.RequestMessage;
			if (requestMessage != null)
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, dest);
				global::ProtoBuf.SubItemToken token649 = global::ProtoBuf.ProtoWriter.StartSubItem(requestMessage, dest);
				Write(requestMessage, dest);
				global::ProtoBuf.ProtoWriter.EndSubItem(token649, dest);
			}
			// The dictionary goes out as field 2 (header 0x12) only when non-null.
			global::Belsavel.Core.Protobuf.StringToStringDictionaryMessage socialIds = obj.socialIds;
			if (socialIds != null)
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, dest);
				global::ProtoBuf.SubItemToken token651 = global::ProtoBuf.ProtoWriter.StartSubItem(socialIds, dest);
				Write(socialIds, dest);
				global::ProtoBuf.ProtoWriter.EndSubItem(token651, dest);
			}
			string apiVersion = obj.apiVersion;
			if (apiVersion != null)
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.String, dest);
				global::ProtoBuf.ProtoWriter.WriteString(apiVersion, dest);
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
					global::ProtoBuf.SubItemToken token653 = global::ProtoBuf.ProtoReader.StartSubItem(source);
					// The existing RequestMessage is the merge target, so repeated field 1
					// sub-items accumulate in one object.
					global::Belsavel.Core.API.RequestMessage item653 = Read(obj.RequestMessage, source);
					global::ProtoBuf.ProtoReader.EndSubItem(token653, source);
					obj.RequestMessage = item653;
					continue;
				}
				case 2:
				{
					global::ProtoBuf.SubItemToken token654 = global::ProtoBuf.ProtoReader.StartSubItem(source);
					// A second field 2 merges into the dictionary message read earlier rather than
					// starting over.
					global::Belsavel.Core.Protobuf.StringToStringDictionaryMessage item654 = Read(obj.socialIds, source);
					global::ProtoBuf.ProtoReader.EndSubItem(token654, source);
					obj.socialIds = item654;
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
			// The boolean is written even when false, as 0x08 followed by 0x00 or 0x01.
			bool userReloaded = obj.userReloaded;
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
			global::ProtoBuf.ProtoWriter.WriteBoolean(userReloaded, dest);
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
					// A repeated field 1 overwrites the flag, so the last occurrence wins.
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
			// itemId and count are always written, while lastGiftedName appears only when
			// non-null. Example: itemId 5, count 300 and a null name give 08 05 10 AC 02, where
			// 300 splits into the varint bytes 0xAC 0x02.
			int itemId = obj.itemId;
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
			global::ProtoBuf.ProtoWriter.WriteInt32(itemId, dest);
			int count = obj.count;
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, dest);
			global::ProtoBuf.ProtoWriter.WriteInt32(count, dest);
			string lastGiftedName = obj.lastGiftedName;
			if (lastGiftedName != null)
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.String, dest);
				global::ProtoBuf.ProtoWriter.WriteString(lastGiftedName, dest);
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
					// Each case assigns on its own, so the order of fields on the wire makes no
					// difference to the result. A field that never appears keeps the constructor's
					// value, or the passed-in obj's value when merging.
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
			// Both ints are written unconditionally as varints under headers 0x08 and 0x10, so
			// even a zeroed instance costs four bytes.
			int dropId = obj.dropId;
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
			global::ProtoBuf.ProtoWriter.WriteInt32(dropId, dest);
			int numRolled = obj.numRolled;
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, dest);
			global::ProtoBuf.ProtoWriter.WriteInt32(numRolled, dest);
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
					// dropId and numRolled are plain overwrites; a duplicated field keeps its last
					// value.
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
			// membershipId is an int32 varint and the three times are int64 varints, all written
			// without a null or default check.
			int membershipId = obj.membershipId;
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
			global::ProtoBuf.ProtoWriter.WriteInt32(membershipId, dest);
			// WriteInt64 writes a plain varint without zigzag, so a negative time costs ten bytes,
			// while small positive values stay short.
			long startTime = obj.startTime;
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, dest);
			global::ProtoBuf.ProtoWriter.WriteInt64(startTime, dest);
			long endTime = obj.endTime;
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, dest);
			global::ProtoBuf.ProtoWriter.WriteInt64(endTime, dest);
			long lastCollectedTime = obj.lastCollectedTime;
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Variant, dest);
			global::ProtoBuf.ProtoWriter.WriteInt64(lastCollectedTime, dest);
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
					// Each long field is read back with ReadInt64, the same width the writer used
					// for fields 2 to 4.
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
			// Like key 411, the writer emits nothing beyond the type check, so an instance encodes
			// to zero bytes.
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
				// The default branch is the only one, so all fields are skipped and the returned
				// object carries no data from the stream.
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
			// The single int field is always written, so even league 0 produces the two bytes 0x08
			// 0x00.
			int league = obj.league;
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
			global::ProtoBuf.ProtoWriter.WriteInt32(league, dest);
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
					// A repeated field 1 overwrites league, so the last value wins.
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
			// Five fields go out unconditionally in number order. The coordinates, region and
			// count are plain int32 varints.
			int x = obj.x;
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
			global::ProtoBuf.ProtoWriter.WriteInt32(x, dest);
			int y = obj.y;
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, dest);
			global::ProtoBuf.ProtoWriter.WriteInt32(y, dest);
			int region = obj.region;
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, dest);
			global::ProtoBuf.ProtoWriter.WriteInt32(region, dest);
			// The enum is cast to int and written as a varint, so only its numeric value reaches
			// the wire. Renumbering the Color members would change how already stored data
			// decodes.
			global::Belsavel.Game.Tile.Color color = obj.color;
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Variant, dest);
			global::ProtoBuf.ProtoWriter.WriteInt32((int)color, dest);
			int count = obj.count;
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.Variant, dest);
			global::ProtoBuf.ProtoWriter.WriteInt32(count, dest);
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
					// A C# enum cast accepts any int, so a number with no matching Color member is
					// stored unchanged instead of failing here.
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
			// The enum field 1 is always written as its numeric value, even when it is the zero
			// member.
			global::Belsavel.Game.ConveyorBeltType conveyorBeltType = obj.conveyorBeltType;
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
			global::ProtoBuf.ProtoWriter.WriteInt32((int)conveyorBeltType, dest);
			// Each non-null element becomes its own field-2 sub-item with its own header; the list
			// is not packed. Null elements are dropped, so [a, null, b] reads back as [a, b], and
			// an empty or null list writes no field 2 at all.
			global::System.Collections.Generic.List<global::Belsavel.Game.ConveyorBeltSectionMessage> sections = obj.sections;
			if (sections != null)
			{
				foreach (global::Belsavel.Game.ConveyorBeltSectionMessage e673 in sections)
				{
					if (e673 == null) continue;
					global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, dest);
					global::ProtoBuf.SubItemToken token674 = global::ProtoBuf.ProtoWriter.StartSubItem(e673, dest);
					Write(e673, dest);
					global::ProtoBuf.ProtoWriter.EndSubItem(token674, dest);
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
					// When obj already has a list, the new sections are appended to it, so merging
					// into a populated message adds sections rather than replacing them. One pass
					// of this loop consumes a whole run of consecutive field-2 headers.
					global::System.Collections.Generic.List<global::Belsavel.Game.ConveyorBeltSectionMessage> list675 = obj.sections ?? new global::System.Collections.Generic.List<global::Belsavel.Game.ConveyorBeltSectionMessage>();
					// The field number is saved because TryReadFieldHeader consumes the next
					// header only when it matches this number. Any other header is left for the
					// outer while loop to read.
					int fieldNumber676 = source.FieldNumber;
					do
					{
						global::ProtoBuf.SubItemToken token677 = global::ProtoBuf.ProtoReader.StartSubItem(source);
						// Each element is read with a null seed, so it is always a new object and
						// never merges into the element before it.
						global::Belsavel.Game.ConveyorBeltSectionMessage item677 = Read((global::Belsavel.Game.ConveyorBeltSectionMessage)null, source);
						global::ProtoBuf.ProtoReader.EndSubItem(token677, source);
						list675.Add(item677);
					} while (source.TryReadFieldHeader(fieldNumber676));
					// The assignment matters only when a new list was created above. An existing
					// list was already extended in place.
					obj.sections = list675;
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
			// x, y and the direction enum go out as three unconditional varints under headers
			// 0x08, 0x10 and 0x18.
			int x = obj.x;
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
			global::ProtoBuf.ProtoWriter.WriteInt32(x, dest);
			int y = obj.y;
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, dest);
			global::ProtoBuf.ProtoWriter.WriteInt32(y, dest);
			global::Belsavel.Game.ConveyorBeltDirection direction = obj.direction;
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, dest);
			global::ProtoBuf.ProtoWriter.WriteInt32((int)direction, dest);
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
					// The cast stores any numeric value, including ones no ConveyorBeltDirection
					// member defines.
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
			// The only content is the nested change event in field 1. A null event leaves the
			// message with no bytes after the type check.
			global::Belsavel.Core.ChangeEvents.ChangeEventMessage changeEventMessage = obj.ChangeEventMessage;
			if (changeEventMessage != null)
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, dest);
				global::ProtoBuf.SubItemToken token682 = global::ProtoBuf.ProtoWriter.StartSubItem(changeEventMessage, dest);
				Write(changeEventMessage, dest);
				global::ProtoBuf.ProtoWriter.EndSubItem(token682, dest);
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
					global::ProtoBuf.SubItemToken token683 = global::ProtoBuf.ProtoReader.StartSubItem(source);
					// The existing change event is passed in, so repeated field 1 sub-items merge.
					global::Belsavel.Core.ChangeEvents.ChangeEventMessage item683 = Read(obj.ChangeEventMessage, source);
					global::ProtoBuf.ProtoReader.EndSubItem(token683, source);
					obj.ChangeEventMessage = item683;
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
			// Both strings are optional and written only when non-null: name under header 0x0A and
			// comments under 0x12.
			string name = obj.name;
			if (name != null)
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, dest);
				global::ProtoBuf.ProtoWriter.WriteString(name, dest);
			}
			string comments = obj.comments;
			if (comments != null)
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, dest);
				global::ProtoBuf.ProtoWriter.WriteString(comments, dest);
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
					// Each string is replaced on repeat, so only the last name and the last
					// comments survive.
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
			// All seven ints are written unconditionally under headers 0x08 through 0x38. The last
			// one, field 7, is (7 << 3) | 0 = 0x38.
			int incentivizationThreshold = obj.incentivizationThreshold;
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
			global::ProtoBuf.ProtoWriter.WriteInt32(incentivizationThreshold, dest);
			int connectDialogInterval = obj.connectDialogInterval;
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, dest);
			global::ProtoBuf.ProtoWriter.WriteInt32(connectDialogInterval, dest);
			int appStartPopupInterval = obj.appStartPopupInterval;
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, dest);
			global::ProtoBuf.ProtoWriter.WriteInt32(appStartPopupInterval, dest);
			int appStartPopupTime = obj.appStartPopupTime;
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Variant, dest);
			global::ProtoBuf.ProtoWriter.WriteInt32(appStartPopupTime, dest);
			int appStartInboxInterval = obj.appStartInboxInterval;
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.Variant, dest);
			global::ProtoBuf.ProtoWriter.WriteInt32(appStartInboxInterval, dest);
			int appStartInboxMinMessages = obj.appStartInboxMinMessages;
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(6, global::ProtoBuf.WireType.Variant, dest);
			global::ProtoBuf.ProtoWriter.WriteInt32(appStartInboxMinMessages, dest);
			int maxInboxMessages = obj.maxInboxMessages;
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(7, global::ProtoBuf.WireType.Variant, dest);
			global::ProtoBuf.ProtoWriter.WriteInt32(maxInboxMessages, dest);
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
				// Each case overwrites one setting. Absent fields keep the constructor's value, or
				// the merged obj's value.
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
			// actionType is always written. The swap and useBoostOnSlot sub-messages are each
			// written only when non-null, and this writer does not tie either of them to
			// actionType, so both, one or neither may appear.
			int actionType = obj.actionType;
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
			global::ProtoBuf.ProtoWriter.WriteInt32(actionType, dest);
			global::Belsavel.Game.TutorialActionSwapMessage swap = obj.swap;
			if (swap != null)
			{
				// The swap sub-message is field 2 (header 0x12), and its body comes from the
				// TutorialActionSwapMessage writer below.
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, dest);
				global::ProtoBuf.SubItemToken token695 = global::ProtoBuf.ProtoWriter.StartSubItem(swap, dest);
				Write(swap, dest);
				global::ProtoBuf.ProtoWriter.EndSubItem(token695, dest);
			}
			global::Belsavel.Game.TutorialActionUseBoostOnSlotMessage useBoostOnSlot = obj.useBoostOnSlot;
			if (useBoostOnSlot != null)
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.String, dest);
				global::ProtoBuf.SubItemToken token697 = global::ProtoBuf.ProtoWriter.StartSubItem(useBoostOnSlot, dest);
				Write(useBoostOnSlot, dest);
				global::ProtoBuf.ProtoWriter.EndSubItem(token697, dest);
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
					global::ProtoBuf.SubItemToken token698 = global::ProtoBuf.ProtoReader.StartSubItem(source);
					// The existing swap is the merge target, so a repeated field 2 adds to it
					// instead of replacing it.
					global::Belsavel.Game.TutorialActionSwapMessage item698 = Read(obj.swap, source);
					global::ProtoBuf.ProtoReader.EndSubItem(token698, source);
					obj.swap = item698;
					continue;
				}
				case 3:
				{
					global::ProtoBuf.SubItemToken token699 = global::ProtoBuf.ProtoReader.StartSubItem(source);
					// useBoostOnSlot is merged the same way as swap, through the reader for key
					// 564 below.
					global::Belsavel.Game.TutorialActionUseBoostOnSlotMessage item699 = Read(obj.useBoostOnSlot, source);
					global::ProtoBuf.ProtoReader.EndSubItem(token699, source);
					obj.useBoostOnSlot = item699;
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
			// The two slot positions are four unconditional int32 varints, fields 1 to 4 in x, y,
			// x, y order.
			int slot1X = obj.slot1X;
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
			global::ProtoBuf.ProtoWriter.WriteInt32(slot1X, dest);
			int slot1Y = obj.slot1Y;
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, dest);
			global::ProtoBuf.ProtoWriter.WriteInt32(slot1Y, dest);
			int slot2X = obj.slot2X;
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, dest);
			global::ProtoBuf.ProtoWriter.WriteInt32(slot2X, dest);
			int slot2Y = obj.slot2Y;
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Variant, dest);
			global::ProtoBuf.ProtoWriter.WriteInt32(slot2Y, dest);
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
					// Fields may arrive in any order, and each assignment is independent of the
					// others.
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
			// Two unconditional varints, slotX under 0x08 and slotY under 0x10.
			int slotX = obj.slotX;
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
			global::ProtoBuf.ProtoWriter.WriteInt32(slotX, dest);
			int slotY = obj.slotY;
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, dest);
			global::ProtoBuf.ProtoWriter.WriteInt32(slotY, dest);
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
					// A repeated field simply overwrites the earlier value.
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
			// Each non-null key point becomes its own field-1 sub-item; null entries are dropped
			// and the list is not packed. Example: two points give two 0x0A headers, each followed
			// by a length and the TileSlotMessage bytes.
			global::System.Collections.Generic.List<global::Belsavel.Puzzle.TileSlotMessage> keyPoints = obj.keyPoints;
			if (keyPoints != null)
			{
				foreach (global::Belsavel.Puzzle.TileSlotMessage e707 in keyPoints)
				{
					if (e707 == null) continue;
					global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, dest);
					global::ProtoBuf.SubItemToken token708 = global::ProtoBuf.ProtoWriter.StartSubItem(e707, dest);
					Write(e707, dest);
					global::ProtoBuf.ProtoWriter.EndSubItem(token708, dest);
				}
			}
			// pointerAction is always written as its numeric enum value, while imageName (field 3)
			// appears only when non-null.
			global::Belsavel.Game.TutorialPointerAction pointerAction = obj.pointerAction;
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, dest);
			global::ProtoBuf.ProtoWriter.WriteInt32((int)pointerAction, dest);
			string imageName = obj.imageName;
			if (imageName != null)
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.String, dest);
				global::ProtoBuf.ProtoWriter.WriteString(imageName, dest);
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
					// New key points are appended to any list obj already holds, as with the
					// conveyor sections. The whole run of consecutive field-1 sub-items is read in
					// one pass.
					global::System.Collections.Generic.List<global::Belsavel.Puzzle.TileSlotMessage> list711 = obj.keyPoints ?? new global::System.Collections.Generic.List<global::Belsavel.Puzzle.TileSlotMessage>();
					int fieldNumber712 = source.FieldNumber;
					do
					{
						global::ProtoBuf.SubItemToken token713 = global::ProtoBuf.ProtoReader.StartSubItem(source);
						// A null seed makes each TileSlotMessage a fresh object, so list entries
						// never share state.
						global::Belsavel.Puzzle.TileSlotMessage item713 = Read((global::Belsavel.Puzzle.TileSlotMessage)null, source);
						global::ProtoBuf.ProtoReader.EndSubItem(token713, source);
						list711.Add(item713);
					} while (source.TryReadFieldHeader(fieldNumber712));
					obj.keyPoints = list711;
					continue;
				}
				case 2:
				{
					// The cast keeps any number, including ones outside the TutorialPointerAction
					// members.
					obj.pointerAction = (global::Belsavel.Game.TutorialPointerAction)source.ReadInt32();
					continue;
				}
				case 3:
				{
					// Field 3 is read as a string that replaces any earlier value.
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
			// Unlike the list readers above, both repeated fields here land in arrays. Each run
			// starts a fresh list that is then turned into an array, so nothing from a passed-in
			// obj is kept.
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
					// A second, separate run of field 1 later in the message replaces the array
					// with only that run's strings. Example: headers in the order 1, 1, 2, 1 leave
					// keys with one element, from the last run.
					global::System.Collections.Generic.List<string> list714 = new global::System.Collections.Generic.List<string>();
					int fieldNumber715 = source.FieldNumber;
					do
					{
						// Strings cannot be packed, so each element arrives with its own field-1
						// header, and TryReadFieldHeader moves on to the next one.
						list714.Add(source.ReadString());
					} while (source.TryReadFieldHeader(fieldNumber715));
					obj.keys = list714.ToArray();
					continue;
				}
				case 2:
				{
					// values is filled from field 2 the same way. It is built independently of
					// keys, and the two arrays are only as long as their own runs.
					global::System.Collections.Generic.List<global::Belsavel.Core.Initialization.PrefabPreloadInfoMessage> list716 = new global::System.Collections.Generic.List<global::Belsavel.Core.Initialization.PrefabPreloadInfoMessage>();
					int fieldNumber717 = source.FieldNumber;
					do
					{
						global::ProtoBuf.SubItemToken token718 = global::ProtoBuf.ProtoReader.StartSubItem(source);
						// A null seed makes each PrefabPreloadInfoMessage a new object, never
						// merged with the one before.
						global::Belsavel.Core.Initialization.PrefabPreloadInfoMessage item718 = Read((global::Belsavel.Core.Initialization.PrefabPreloadInfoMessage)null, source);
						global::ProtoBuf.ProtoReader.EndSubItem(token718, source);
						list716.Add(item718);
					} while (source.TryReadFieldHeader(fieldNumber717));
					obj.values = list716.ToArray();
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
			// AfterProtobufDeserialize runs once at the end on every path that returns, including
			// an empty payload and a merge into a passed-in obj. It therefore sees the final keys
			// and values arrays.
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
					global::ProtoBuf.SubItemToken token719 = global::ProtoBuf.ProtoReader.StartSubItem(source);
					// The existing RequestMessage is passed as the merge target, so repeated field
					// 1 sub-items combine.
					global::Belsavel.Core.API.RequestMessage item719 = Read(obj.RequestMessage, source);
					global::ProtoBuf.ProtoReader.EndSubItem(token719, source);
					obj.RequestMessage = item719;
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
				// Thirteen scalar fields, each a plain assignment where the last occurrence wins.
				// With no nested messages, merging into an existing obj overwrites only the fields
				// present on the wire and keeps the rest.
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
					// receivedTime is read as an int32 varint, while the time fields of key 475
					// use int64.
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
					// Field 10 is read as a boolean like field 2. The strings in fields 1, 3 to 5,
					// 9, 11 and 12 use ReadString.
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
					// The change event in field 1 is merged into the existing one, as in the other
					// change-event readers.
					global::ProtoBuf.SubItemToken token720 = global::ProtoBuf.ProtoReader.StartSubItem(source);
					global::Belsavel.Core.ChangeEvents.ChangeEventMessage item720 = Read(obj.ChangeEventMessage, source);
					global::ProtoBuf.ProtoReader.EndSubItem(token720, source);
					obj.ChangeEventMessage = item720;
					continue;
				}
				case 2:
				{
					// sourceId and favorCost are int32 varints; repeats overwrite.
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
					global::ProtoBuf.SubItemToken token721 = global::ProtoBuf.ProtoReader.StartSubItem(source);
					// The options sub-message in field 4 merges into the current optionsMessage,
					// which is passed as the seed.
					global::Belsavel.Gate.GatePassOptionsMessage item721 = Read(obj.optionsMessage, source);
					global::ProtoBuf.ProtoReader.EndSubItem(token721, source);
					obj.optionsMessage = item721;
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
					// Twenty-one scalar fields. Each assignment overwrites, and fields missing
					// from the wire keep their prior values.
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
					// The button rectangle in fields 5 to 8 is read as four int32 varints.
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
					// width and height are read with ReadSingle, which follows the fixed-size wire
					// type in their header rather than the varint used by the button and close
					// coordinates.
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
					// The close-button rectangle in fields 13 to 16 and closeDelay in field 17 are
					// int32 varints.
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
					// The URL and name strings in fields 18 to 21 each replace any earlier value.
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
					// The int list may arrive packed or unpacked, and the header's wire type
					// decides which. Example for parentIds [3, 270]: packed is 0x1A 0x03 03 8E 02,
					// unpacked is 0x18 03 0x18 8E 02, and both yield the same array.
					global::System.Collections.Generic.List<int> list722 = new global::System.Collections.Generic.List<int>();
					if (source.WireType == global::ProtoBuf.WireType.String)
					{
						global::ProtoBuf.SubItemToken token723 = global::ProtoBuf.ProtoReader.StartSubItem(source);
						// In the packed form, HasSubValue stays true until the block's length is
						// used up. The loop then reads varints with no per-element header, and an
						// empty block yields an empty array.
						while (global::ProtoBuf.ProtoReader.HasSubValue(global::ProtoBuf.WireType.Variant, source))
						{
							list722.Add(source.ReadInt32());
						}
						global::ProtoBuf.ProtoReader.EndSubItem(token723, source);
					}
					else
					{
						// In the unpacked form, every element has its own field-3 header, and
						// TryReadFieldHeader consumes only headers with the same number.
						int fieldNumber724 = source.FieldNumber;
						do
						{
							list722.Add(source.ReadInt32());
						} while (source.TryReadFieldHeader(fieldNumber724));
					}
					// A fresh list is built for each occurrence, so a later run of field 3
					// replaces parentIds instead of adding to it.
					obj.parentIds = list722.ToArray();
					continue;
				}
				case 4:
				{
					// orParentIds (field 4) accepts both the packed and the unpacked form, exactly
					// like parentIds.
					global::System.Collections.Generic.List<int> list725 = new global::System.Collections.Generic.List<int>();
					if (source.WireType == global::ProtoBuf.WireType.String)
					{
						global::ProtoBuf.SubItemToken token726 = global::ProtoBuf.ProtoReader.StartSubItem(source);
						while (global::ProtoBuf.ProtoReader.HasSubValue(global::ProtoBuf.WireType.Variant, source))
						{
							list725.Add(source.ReadInt32());
						}
						global::ProtoBuf.ProtoReader.EndSubItem(token726, source);
					}
					else
					{
						int fieldNumber727 = source.FieldNumber;
						do
						{
							list725.Add(source.ReadInt32());
						} while (source.TryReadFieldHeader(fieldNumber727));
					}
					obj.orParentIds = list725.ToArray();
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
					// maxLevel, minLevel and minRating (fields 13 to 15) are read as 16-bit
					// integers from their varints.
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
					// releaseTime uses ReadInt64, like expirationTime in field 10.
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
					// rewardStars and rewardEnergy are 16-bit reads, while the other reward
					// amounts in fields 17 to 21, 24 and 27 to 30 are int32.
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
					// rewardHidden is the only boolean in this message.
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
					// Task sub-items are gathered into a fresh list and stored as an array. A
					// later, separate run of field 32 replaces the tasks read earlier.
					global::System.Collections.Generic.List<global::Belsavel.Core.GameContext.QuestTaskMessage> list728 = new global::System.Collections.Generic.List<global::Belsavel.Core.GameContext.QuestTaskMessage>();
					int fieldNumber729 = source.FieldNumber;
					do
					{
						global::ProtoBuf.SubItemToken token730 = global::ProtoBuf.ProtoReader.StartSubItem(source);
						// A null seed gives each QuestTaskMessage its own new object.
						global::Belsavel.Core.GameContext.QuestTaskMessage item730 = Read((global::Belsavel.Core.GameContext.QuestTaskMessage)null, source);
						global::ProtoBuf.ProtoReader.EndSubItem(token730, source);
						list728.Add(item730);
					} while (source.TryReadFieldHeader(fieldNumber729));
					obj.tasks = list728.ToArray();
					continue;
				}
				case 33:
				{
					obj.timeLimit = source.ReadInt32();
					continue;
				}
				case 34:
				{
					global::ProtoBuf.SubItemToken token731 = global::ProtoBuf.ProtoReader.StartSubItem(source);
					// The four view sub-messages in fields 34 to 37 are single nested fields. Each
					// one merges into the value obj already holds.
					global::DetailsViewMessage item731 = Read(obj.detailsView, source);
					global::ProtoBuf.ProtoReader.EndSubItem(token731, source);
					obj.detailsView = item731;
					continue;
				}
				case 35:
				{
					global::ProtoBuf.SubItemToken token732 = global::ProtoBuf.ProtoReader.StartSubItem(source);
					global::RewardViewMessage item732 = Read(obj.rewardView, source);
					global::ProtoBuf.ProtoReader.EndSubItem(token732, source);
					obj.rewardView = item732;
					continue;
				}
				case 36:
				{
					global::ProtoBuf.SubItemToken token733 = global::ProtoBuf.ProtoReader.StartSubItem(source);
					global::IntroViewMessage item733 = Read(obj.introView, source);
					global::ProtoBuf.ProtoReader.EndSubItem(token733, source);
					obj.introView = item733;
					continue;
				}
				case 37:
				{
					global::ProtoBuf.SubItemToken token734 = global::ProtoBuf.ProtoReader.StartSubItem(source);
					global::ExpirationViewMessage item734 = Read(obj.expirationView, source);
					global::ProtoBuf.ProtoReader.EndSubItem(token734, source);
					obj.expirationView = item734;
					continue;
				}
				case 38:
				{
					// illustrationViews is a repeated sub-message read into a new array per run.
					// Like tasks, a later run replaces it.
					global::System.Collections.Generic.List<global::IllustrationViewMessage> list735 = new global::System.Collections.Generic.List<global::IllustrationViewMessage>();
					int fieldNumber736 = source.FieldNumber;
					do
					{
						global::ProtoBuf.SubItemToken token737 = global::ProtoBuf.ProtoReader.StartSubItem(source);
						// Each illustration view is read with a null seed, so entries stay
						// separate objects.
						global::IllustrationViewMessage item737 = Read((global::IllustrationViewMessage)null, source);
						global::ProtoBuf.ProtoReader.EndSubItem(token737, source);
						list735.Add(item737);
					} while (source.TryReadFieldHeader(fieldNumber736));
					obj.illustrationViews = list735.ToArray();
					continue;
				}
				case 39:
				{
					// childIds accepts packed and unpacked encodings like fields 3 and 4, and each
					// run replaces the array.
					global::System.Collections.Generic.List<int> list738 = new global::System.Collections.Generic.List<int>();
					if (source.WireType == global::ProtoBuf.WireType.String)
					{
						global::ProtoBuf.SubItemToken token739 = global::ProtoBuf.ProtoReader.StartSubItem(source);
						while (global::ProtoBuf.ProtoReader.HasSubValue(global::ProtoBuf.WireType.Variant, source))
						{
							list738.Add(source.ReadInt32());
						}
						global::ProtoBuf.ProtoReader.EndSubItem(token739, source);
					}
					else
					{
						int fieldNumber740 = source.FieldNumber;
						do
						{
							list738.Add(source.ReadInt32());
						} while (source.TryReadFieldHeader(fieldNumber740));
					}
					obj.childIds = list738.ToArray();
					continue;
				}
				case 40:
				{
					// flags and mutuallyExclusiveGroupId (field 41) are plain int32 varints.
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
					global::ProtoBuf.SubItemToken token741 = global::ProtoBuf.ProtoReader.StartSubItem(source);
					// The currency group in field 43 merges into the existing rewardCurrencyGroup
					// when one is present.
					global::Belsavel.Currency.GameCurrencyAmountGroupMessage item741 = Read(obj.rewardCurrencyGroup, source);
					global::ProtoBuf.ProtoReader.EndSubItem(token741, source);
					obj.rewardCurrencyGroup = item741;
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
