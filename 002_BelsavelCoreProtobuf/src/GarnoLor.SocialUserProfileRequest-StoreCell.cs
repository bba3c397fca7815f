/*
 * Converts several game messages between objects and the protobuf wire format through static Read
 * and Write overloads on a partial TypeModel class. Each Write first rejects any instance whose
 * runtime type is not exactly the declared type. It then emits field headers and values in
 * field-number order, always writing scalar fields and writing nested messages as length-prefixed
 * sub-items only when they are non-null. Each Read loops over field headers until the reader
 * reports none left, creating the target object at the first header if the caller passed null.
 * Nested fields go to the matching Read overload between StartSubItem and EndSubItem calls,
 * unknown field numbers are skipped, and an empty input still yields a fresh object.
 */
#pragma warning disable 1591, 0612
#region Designer generated code

using System;
using ProtoBuf;

namespace Belsavel.Core.Protobuf {
	public sealed partial class GarnoLor: global::ProtoBuf.Meta.TypeModel {
		#region static serializer/deserializer methods

		/// <summary>
		/// Rebuilds a social user profile request from the reader and merges into instance when one
		/// is given. With a null instance, the object is created at the first field header, or
		/// after the loop if the input holds no fields, so the result is not null.
		/// </summary>
		private static Belsavel.Core.SocialSignOn.SocialUserProfileRequestMessage Read(Belsavel.Core.SocialSignOn.SocialUserProfileRequestMessage instance, ProtoReader source) {
			int num;
			// ReadFieldHeader returns 0 once the current message or sub-item has no more fields,
			// which ends the loop. A positive value is the field number: a header byte of 0x12 (2
			// shifted left by 3, plus wire type 2 for length-delimited) yields 2.
			while((num = source.ReadFieldHeader()) > 0)
				switch(num) {
				case (int) 1: {
					// Creating the object lazily in each case keeps a caller-supplied instance, so
					// reading merges into it instead of replacing it.
					if(instance == null) {
						Belsavel.Core.SocialSignOn.SocialUserProfileRequestMessage new_instance = new Belsavel.Core.SocialSignOn.SocialUserProfileRequestMessage();
						// The new object is handed to the reader as soon as it exists, before any
						// of its fields are filled.
						ProtoReader.NoteObject(new_instance, source);
						instance = new_instance;
					}
					// The current value is passed down so that a nested message appearing twice is
					// merged into the same RequestMessage object rather than the second copy
					// replacing the first.
					Belsavel.Core.API.RequestMessage new_field_val = instance.RequestMessage;
					// StartSubItem reads the length prefix and bounds the nested Read to that many
					// bytes. EndSubItem must follow with the same token to return to the outer
					// message; without it the reader would stay inside the nested region.
					global::ProtoBuf.SubItemToken optional_RequestMessage_token = ProtoReader.StartSubItem(source);
					// Overload resolution by the static type of new_field_val picks the
					// RequestMessage reader.
					Belsavel.Core.API.RequestMessage read_value = Read(new_field_val, source);
					ProtoReader.EndSubItem(optional_RequestMessage_token, source);
					Belsavel.Core.API.RequestMessage new_field_val2 = read_value;
					// A null result leaves the existing field value untouched.
					if(new_field_val2 != null) {
						instance.RequestMessage = new_field_val2;
					}
					continue;
				}
				case (int) 2: {
					if(instance == null) {
						Belsavel.Core.SocialSignOn.SocialUserProfileRequestMessage new_instance = new Belsavel.Core.SocialSignOn.SocialUserProfileRequestMessage();
						ProtoReader.NoteObject(new_instance, source);
						instance = new_instance;
					}
					StringToStringDictionaryMessage new_field_val = instance.socialIds;
					global::ProtoBuf.SubItemToken optional_socialIds_token = ProtoReader.StartSubItem(source);
					// socialIds is read through the StringToStringDictionaryMessage overload and
					// merges into any dictionary message already on the instance.
					StringToStringDictionaryMessage read_value = Read(new_field_val, source);
					ProtoReader.EndSubItem(optional_socialIds_token, source);
					StringToStringDictionaryMessage new_field_val2 = read_value;
					if(new_field_val2 != null) {
						instance.socialIds = new_field_val2;
					}
					continue;
				}
				case (int) 3: {
					if(instance == null) {
						Belsavel.Core.SocialSignOn.SocialUserProfileRequestMessage new_instance = new Belsavel.Core.SocialSignOn.SocialUserProfileRequestMessage();
						ProtoReader.NoteObject(new_instance, source);
						instance = new_instance;
					}
					// Field 3 is a length-prefixed UTF-8 string, and a later occurrence of field 3
					// overwrites an earlier one because strings are not merged.
					string new_field_val = source.ReadString();
					if(new_field_val != null) {
						instance.apiVersion = new_field_val;
					}
					continue;
				}
				// Field numbers this type does not handle, such as 4, are skipped according to
				// their wire type so that reading resumes at the next header. The instance is
				// still created, so input with only unknown fields still produces an object.
				default: {
					if(instance == null) {
						Belsavel.Core.SocialSignOn.SocialUserProfileRequestMessage new_instance = new Belsavel.Core.SocialSignOn.SocialUserProfileRequestMessage();
						ProtoReader.NoteObject(new_instance, source);
						instance = new_instance;
					}
					source.SkipField();
					continue;
				}
				}
			// This is reached with a null instance only when the input had no fields at all, and
			// the caller still gets an empty, registered object.
			if(instance == null) {
				Belsavel.Core.SocialSignOn.SocialUserProfileRequestMessage new_instance = new Belsavel.Core.SocialSignOn.SocialUserProfileRequestMessage();
				ProtoReader.NoteObject(new_instance, source);
				instance = new_instance;
			}
			return instance;
		}

		/// <summary>
		/// Writes a social user profile response. instance must not be null, because GetType is
		/// called on it before anything else.
		/// </summary>
		private static void Write(Belsavel.Core.SocialSignOn.SocialUserProfileResponseMessage instance, ProtoWriter dest) {
			// Only the exact declared type is accepted. A subclass instance makes
			// ThrowUnexpectedSubtype throw, since this method would write only the fields of the
			// declared type.
			if(instance.GetType() != typeof(Belsavel.Core.SocialSignOn.SocialUserProfileResponseMessage))   {
				global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(Belsavel.Core.SocialSignOn.SocialUserProfileResponseMessage), instance.GetType());
			}
			bool field_value = instance.autoSelect;
			// autoSelect is written even when false, so the output starts with header byte 0x08
			// (field 1, varint) followed by 0x00 or 0x01.
			ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
			ProtoWriter.WriteBoolean(field_value, dest);
			SelfDescribingProtobufMessage ref__socialUserProfile = instance.socialUserProfile;
			// A null profile writes nothing for field 2, and on reading, socialUserProfile then
			// keeps whatever value the receiving object already had.
			if(ref__socialUserProfile == null) {
			} else {
				ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, dest);
				// StartSubItem sets aside room for the length prefix and EndSubItem fills it in
				// once the nested Write has finished. The two calls must therefore bracket exactly
				// one nested message.
				global::ProtoBuf.SubItemToken ref__socialUserProfile_token = ProtoWriter.StartSubItem(ref__socialUserProfile, dest);
				Write(ref__socialUserProfile, dest);
				ProtoWriter.EndSubItem(ref__socialUserProfile_token, dest);
			}
		}

		/// <summary>
		/// Reads the response fields in whatever order they arrive. A repeated field 1 overwrites
		/// autoSelect, while a repeated field 2 is merged into the existing socialUserProfile
		/// object.
		/// </summary>
		private static Belsavel.Core.SocialSignOn.SocialUserProfileResponseMessage Read(Belsavel.Core.SocialSignOn.SocialUserProfileResponseMessage instance, ProtoReader source) {
			int num;
			while((num = source.ReadFieldHeader()) > 0)
				switch(num) {
				case (int) 1: {
					if(instance == null) {
						Belsavel.Core.SocialSignOn.SocialUserProfileResponseMessage new_instance = new Belsavel.Core.SocialSignOn.SocialUserProfileResponseMessage();
						ProtoReader.NoteObject(new_instance, source);
						instance = new_instance;
					}
					// Booleans arrive as varints: ReadBoolean turns 0 into false and 1 into true.
					bool new_field_val = source.ReadBoolean();
					instance.autoSelect = new_field_val;
					continue;
				}
				case (int) 2: {
					if(instance == null) {
						Belsavel.Core.SocialSignOn.SocialUserProfileResponseMessage new_instance = new Belsavel.Core.SocialSignOn.SocialUserProfileResponseMessage();
						ProtoReader.NoteObject(new_instance, source);
						instance = new_instance;
					}
					SelfDescribingProtobufMessage new_field_val = instance.socialUserProfile;
					global::ProtoBuf.SubItemToken optional_socialUserProfile_token = ProtoReader.StartSubItem(source);
					// The nested profile is read by the SelfDescribingProtobufMessage overload,
					// confined to the byte range opened by StartSubItem.
					SelfDescribingProtobufMessage read_value = Read(new_field_val, source);
					ProtoReader.EndSubItem(optional_socialUserProfile_token, source);
					SelfDescribingProtobufMessage new_field_val2 = read_value;
					if(new_field_val2 != null) {
						instance.socialUserProfile = new_field_val2;
					}
					continue;
				}
				default: {
					if(instance == null) {
						Belsavel.Core.SocialSignOn.SocialUserProfileResponseMessage new_instance = new Belsavel.Core.SocialSignOn.SocialUserProfileResponseMessage();
						ProtoReader.NoteObject(new_instance, source);
						instance = new_instance;
					}
					source.SkipField();
					continue;
				}
				}
			if(instance == null) {
				Belsavel.Core.SocialSignOn.SocialUserProfileResponseMessage new_instance = new Belsavel.Core.SocialSignOn.SocialUserProfileResponseMessage();
				ProtoReader.NoteObject(new_instance, source);
				instance = new_instance;
			}
			return instance;
		}

		/// <summary>
		/// Serialises a sound-settings change event as two optional nested messages: the shared
		/// change-event header as field 1 and the settings as field 2, each omitted when null.
		/// </summary>
		private static void Write(Belsavel.Core.ChangeEvents.SoundSettingsChangeEventMessage instance, ProtoWriter dest) {
			if(instance.GetType() != typeof(Belsavel.Core.ChangeEvents.SoundSettingsChangeEventMessage))   {
				global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(Belsavel.Core.ChangeEvents.SoundSettingsChangeEventMessage), instance.GetType());
			}
			Belsavel.Core.ChangeEvents.ChangeEventMessage ref__ChangeEventMessage = instance.ChangeEventMessage;
			if(ref__ChangeEventMessage == null) {
			} else {
				ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, dest);
				global::ProtoBuf.SubItemToken ref__ChangeEventMessage_token = ProtoWriter.StartSubItem(ref__ChangeEventMessage, dest);
				// The nested object is written by the overload chosen for the static type
				// ChangeEventMessage.
				Write(ref__ChangeEventMessage, dest);
				ProtoWriter.EndSubItem(ref__ChangeEventMessage_token, dest);
			}
			Belsavel.Core.GameContext.SoundSettingsMessage ref__settingsMessage = instance.settingsMessage;
			if(ref__settingsMessage == null) {
			} else {
				ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, dest);
				global::ProtoBuf.SubItemToken ref__settingsMessage_token = ProtoWriter.StartSubItem(ref__settingsMessage, dest);
				Write(ref__settingsMessage, dest);
				ProtoWriter.EndSubItem(ref__settingsMessage_token, dest);
			}
		}

		/// <summary>
		/// Restores a sound-settings change event. Both fields are nested messages, so their bytes
		/// are consumed by the ChangeEventMessage and SoundSettingsMessage overloads inside their
		/// own length bounds.
		/// </summary>
		private static Belsavel.Core.ChangeEvents.SoundSettingsChangeEventMessage Read(Belsavel.Core.ChangeEvents.SoundSettingsChangeEventMessage instance, ProtoReader source) {
			int num;
			while((num = source.ReadFieldHeader()) > 0)
				switch(num) {
				case (int) 1: {
					if(instance == null) {
						Belsavel.Core.ChangeEvents.SoundSettingsChangeEventMessage new_instance = new Belsavel.Core.ChangeEvents.SoundSettingsChangeEventMessage();
						ProtoReader.NoteObject(new_instance, source);
						instance = new_instance;
					}
					Belsavel.Core.ChangeEvents.ChangeEventMessage new_field_val = instance.ChangeEventMessage;
					global::ProtoBuf.SubItemToken optional_ChangeEventMessage_token = ProtoReader.StartSubItem(source);
					Belsavel.Core.ChangeEvents.ChangeEventMessage read_value = Read(new_field_val, source);
					ProtoReader.EndSubItem(optional_ChangeEventMessage_token, source);
					Belsavel.Core.ChangeEvents.ChangeEventMessage new_field_val2 = read_value;
					if(new_field_val2 != null) {
						instance.ChangeEventMessage = new_field_val2;
					}
					continue;
				}
				case (int) 2: {
					if(instance == null) {
						Belsavel.Core.ChangeEvents.SoundSettingsChangeEventMessage new_instance = new Belsavel.Core.ChangeEvents.SoundSettingsChangeEventMessage();
						ProtoReader.NoteObject(new_instance, source);
						instance = new_instance;
					}
					Belsavel.Core.GameContext.SoundSettingsMessage new_field_val = instance.settingsMessage;
					global::ProtoBuf.SubItemToken optional_settingsMessage_token = ProtoReader.StartSubItem(source);
					// Passing settingsMessage in lets two field-2 entries merge: a later entry
					// carrying only isEffectsSoundEnabled keeps isMusicSoundEnabled from the
					// earlier entry.
					Belsavel.Core.GameContext.SoundSettingsMessage read_value = Read(new_field_val, source);
					ProtoReader.EndSubItem(optional_settingsMessage_token, source);
					Belsavel.Core.GameContext.SoundSettingsMessage new_field_val2 = read_value;
					if(new_field_val2 != null) {
						instance.settingsMessage = new_field_val2;
					}
					continue;
				}
				default: {
					if(instance == null) {
						Belsavel.Core.ChangeEvents.SoundSettingsChangeEventMessage new_instance = new Belsavel.Core.ChangeEvents.SoundSettingsChangeEventMessage();
						ProtoReader.NoteObject(new_instance, source);
						instance = new_instance;
					}
					source.SkipField();
					continue;
				}
				}
			if(instance == null) {
				Belsavel.Core.ChangeEvents.SoundSettingsChangeEventMessage new_instance = new Belsavel.Core.ChangeEvents.SoundSettingsChangeEventMessage();
				ProtoReader.NoteObject(new_instance, source);
				instance = new_instance;
			}
			return instance;
		}

		/// <summary>
		/// Both flags are always written, so a settings message with both off still takes four
		/// bytes: 0x08 0x00 0x10 0x00.
		/// </summary>
		private static void Write(Belsavel.Core.GameContext.SoundSettingsMessage instance, ProtoWriter dest) {
			if(instance.GetType() != typeof(Belsavel.Core.GameContext.SoundSettingsMessage))   {
				global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(Belsavel.Core.GameContext.SoundSettingsMessage), instance.GetType());
			}
			bool field_value = instance.isMusicSoundEnabled;
			ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
			ProtoWriter.WriteBoolean(field_value, dest);
			bool field_value2 = instance.isEffectsSoundEnabled;
			// The header for field 2 as a varint is 2 shifted left by 3 plus 0, which gives 0x10.
			ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, dest);
			ProtoWriter.WriteBoolean(field_value2, dest);
		}

		/// <summary>
		/// A flag missing from the input keeps the value instance already had, or the default of a
		/// freshly created object when instance was null.
		/// </summary>
		private static Belsavel.Core.GameContext.SoundSettingsMessage Read(Belsavel.Core.GameContext.SoundSettingsMessage instance, ProtoReader source) {
			int num;
			while((num = source.ReadFieldHeader()) > 0)
				switch(num) {
				case (int) 1: {
					if(instance == null) {
						Belsavel.Core.GameContext.SoundSettingsMessage new_instance = new Belsavel.Core.GameContext.SoundSettingsMessage();
						ProtoReader.NoteObject(new_instance, source);
						instance = new_instance;
					}
					bool new_field_val = source.ReadBoolean();
					instance.isMusicSoundEnabled = new_field_val;
					continue;
				}
				case (int) 2: {
					if(instance == null) {
						Belsavel.Core.GameContext.SoundSettingsMessage new_instance = new Belsavel.Core.GameContext.SoundSettingsMessage();
						ProtoReader.NoteObject(new_instance, source);
						instance = new_instance;
					}
					bool new_field_val = source.ReadBoolean();
					instance.isEffectsSoundEnabled = new_field_val;
					continue;
				}
				default: {
					if(instance == null) {
						Belsavel.Core.GameContext.SoundSettingsMessage new_instance = new Belsavel.Core.GameContext.SoundSettingsMessage();
						ProtoReader.NoteObject(new_instance, source);
						instance = new_instance;
					}
					source.SkipField();
					continue;
				}
				}
			if(instance == null) {
				Belsavel.Core.GameContext.SoundSettingsMessage new_instance = new Belsavel.Core.GameContext.SoundSettingsMessage();
				ProtoReader.NoteObject(new_instance, source);
				instance = new_instance;
			}
			return instance;
		}

		/// <summary>
		/// Writes the optional change-event header as field 1, then slotId and favorCost as int32
		/// varints in fields 2 and 3, whose values are always written.
		/// </summary>
		private static void Write(Belsavel.OrderBoard.ChangeEvents.SpeedUpOrderBoardCooldownChangeEventMessage instance, ProtoWriter dest) {
			if(instance.GetType() != typeof(Belsavel.OrderBoard.ChangeEvents.SpeedUpOrderBoardCooldownChangeEventMessage))   {
				global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(Belsavel.OrderBoard.ChangeEvents.SpeedUpOrderBoardCooldownChangeEventMessage), instance.GetType());
			}
			Belsavel.Core.ChangeEvents.ChangeEventMessage ref__ChangeEventMessage = instance.ChangeEventMessage;
			if(ref__ChangeEventMessage == null) {
			} else {
				ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, dest);
				global::ProtoBuf.SubItemToken ref__ChangeEventMessage_token = ProtoWriter.StartSubItem(ref__ChangeEventMessage, dest);
				Write(ref__ChangeEventMessage, dest);
				ProtoWriter.EndSubItem(ref__ChangeEventMessage_token, dest);
			}
			int field_value = instance.slotId;
			ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, dest);
			// WriteInt32 uses the plain varint form, so a value of 5 takes one byte while a
			// negative value takes ten, because negatives are sign-extended to 64 bits.
			ProtoWriter.WriteInt32(field_value, dest);
			int field_value2 = instance.favorCost;
			ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, dest);
			ProtoWriter.WriteInt32(field_value2, dest);
		}

		/// <summary>
		/// Restores the speed-up event. slotId and favorCost are read as int32 and overwrite their
		/// fields each time they appear.
		/// </summary>
		private static Belsavel.OrderBoard.ChangeEvents.SpeedUpOrderBoardCooldownChangeEventMessage Read(Belsavel.OrderBoard.ChangeEvents.SpeedUpOrderBoardCooldownChangeEventMessage instance, ProtoReader source) {
			int num;
			while((num = source.ReadFieldHeader()) > 0)
				switch(num) {
				case (int) 1: {
					if(instance == null) {
						Belsavel.OrderBoard.ChangeEvents.SpeedUpOrderBoardCooldownChangeEventMessage new_instance = new Belsavel.OrderBoard.ChangeEvents.SpeedUpOrderBoardCooldownChangeEventMessage();
						ProtoReader.NoteObject(new_instance, source);
						instance = new_instance;
					}
					Belsavel.Core.ChangeEvents.ChangeEventMessage new_field_val = instance.ChangeEventMessage;
					global::ProtoBuf.SubItemToken optional_ChangeEventMessage_token = ProtoReader.StartSubItem(source);
					Belsavel.Core.ChangeEvents.ChangeEventMessage read_value = Read(new_field_val, source);
					ProtoReader.EndSubItem(optional_ChangeEventMessage_token, source);
					Belsavel.Core.ChangeEvents.ChangeEventMessage new_field_val2 = read_value;
					if(new_field_val2 != null) {
						instance.ChangeEventMessage = new_field_val2;
					}
					continue;
				}
				case (int) 2: {
					if(instance == null) {
						Belsavel.OrderBoard.ChangeEvents.SpeedUpOrderBoardCooldownChangeEventMessage new_instance = new Belsavel.OrderBoard.ChangeEvents.SpeedUpOrderBoardCooldownChangeEventMessage();
						ProtoReader.NoteObject(new_instance, source);
						instance = new_instance;
					}
					int new_field_val = source.ReadInt32();
					instance.slotId = new_field_val;
					continue;
				}
				case (int) 3: {
					if(instance == null) {
						Belsavel.OrderBoard.ChangeEvents.SpeedUpOrderBoardCooldownChangeEventMessage new_instance = new Belsavel.OrderBoard.ChangeEvents.SpeedUpOrderBoardCooldownChangeEventMessage();
						ProtoReader.NoteObject(new_instance, source);
						instance = new_instance;
					}
					// favorCost is read exactly like slotId, and only the field number tells the
					// two apart.
					int new_field_val = source.ReadInt32();
					instance.favorCost = new_field_val;
					continue;
				}
				default: {
					if(instance == null) {
						Belsavel.OrderBoard.ChangeEvents.SpeedUpOrderBoardCooldownChangeEventMessage new_instance = new Belsavel.OrderBoard.ChangeEvents.SpeedUpOrderBoardCooldownChangeEventMessage();
						ProtoReader.NoteObject(new_instance, source);
						instance = new_instance;
					}
					source.SkipField();
					continue;
				}
				}
			if(instance == null) {
				Belsavel.OrderBoard.ChangeEvents.SpeedUpOrderBoardCooldownChangeEventMessage new_instance = new Belsavel.OrderBoard.ChangeEvents.SpeedUpOrderBoardCooldownChangeEventMessage();
				ProtoReader.NoteObject(new_instance, source);
				instance = new_instance;
			}
			return instance;
		}

		/// <summary>
		/// Writes the stall count as a varint and the three float statistics as fixed four-byte
		/// values. Each float field therefore costs five bytes: its header 0x15, 0x1D or 0x25, then
		/// four little-endian bytes.
		/// </summary>
		private static void Write(Belsavel.PerformanceTracking.ChangeEvents.StallSampleMessage instance, ProtoWriter dest) {
			if(instance.GetType() != typeof(Belsavel.PerformanceTracking.ChangeEvents.StallSampleMessage))   {
				global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(Belsavel.PerformanceTracking.ChangeEvents.StallSampleMessage), instance.GetType());
			}
			int field_value = instance.stalls;
			ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
			ProtoWriter.WriteInt32(field_value, dest);
			float field_value2 = instance.stallsAvg;
			ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Fixed32, dest);
			ProtoWriter.WriteSingle(field_value2, dest);
			float field_value3 = instance.stallsMax;
			ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Fixed32, dest);
			ProtoWriter.WriteSingle(field_value3, dest);
			float field_value4 = instance.stallsStdDeviation;
			ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Fixed32, dest);
			ProtoWriter.WriteSingle(field_value4, dest);
		}

		/// <summary>
		/// Fields 2 to 4 are read with ReadSingle to match the fixed 32-bit form that Write emits,
		/// while field 1 is read as int32.
		/// </summary>
		private static Belsavel.PerformanceTracking.ChangeEvents.StallSampleMessage Read(Belsavel.PerformanceTracking.ChangeEvents.StallSampleMessage instance, ProtoReader source) {
			int num;
			while((num = source.ReadFieldHeader()) > 0)
				switch(num) {
				case (int) 1: {
					if(instance == null) {
						Belsavel.PerformanceTracking.ChangeEvents.StallSampleMessage new_instance = new Belsavel.PerformanceTracking.ChangeEvents.StallSampleMessage();
						ProtoReader.NoteObject(new_instance, source);
						instance = new_instance;
					}
					int new_field_val = source.ReadInt32();
					instance.stalls = new_field_val;
					continue;
				}
				case (int) 2: {
					if(instance == null) {
						Belsavel.PerformanceTracking.ChangeEvents.StallSampleMessage new_instance = new Belsavel.PerformanceTracking.ChangeEvents.StallSampleMessage();
						ProtoReader.NoteObject(new_instance, source);
						instance = new_instance;
					}
					float new_field_val = source.ReadSingle();
					instance.stallsAvg = new_field_val;
					continue;
				}
				case (int) 3: {
					if(instance == null) {
						Belsavel.PerformanceTracking.ChangeEvents.StallSampleMessage new_instance = new Belsavel.PerformanceTracking.ChangeEvents.StallSampleMessage();
						ProtoReader.NoteObject(new_instance, source);
						instance = new_instance;
					}
					float new_field_val = source.ReadSingle();
					instance.stallsMax = new_field_val;
					continue;
				}
				case (int) 4: {
					if(instance == null) {
						Belsavel.PerformanceTracking.ChangeEvents.StallSampleMessage new_instance = new Belsavel.PerformanceTracking.ChangeEvents.StallSampleMessage();
						ProtoReader.NoteObject(new_instance, source);
						instance = new_instance;
					}
					// stallsStdDeviation is taken as the reader delivers it, with no range check.
					float new_field_val = source.ReadSingle();
					instance.stallsStdDeviation = new_field_val;
					continue;
				}
				default: {
					if(instance == null) {
						Belsavel.PerformanceTracking.ChangeEvents.StallSampleMessage new_instance = new Belsavel.PerformanceTracking.ChangeEvents.StallSampleMessage();
						ProtoReader.NoteObject(new_instance, source);
						instance = new_instance;
					}
					source.SkipField();
					continue;
				}
				}
			if(instance == null) {
				Belsavel.PerformanceTracking.ChangeEvents.StallSampleMessage new_instance = new Belsavel.PerformanceTracking.ChangeEvents.StallSampleMessage();
				ProtoReader.NoteObject(new_instance, source);
				instance = new_instance;
			}
			return instance;
		}

		/// <summary>
		/// Unlike the events built on ChangeEventMessage, field 1 here carries a
		/// CellChangeEventMessage, written only when non-null. craftId follows as field 2.
		/// </summary>
		private static void Write(Belsavel.Core.ChangeEvents.StartCraftChangeEventMessage instance, ProtoWriter dest) {
			if(instance.GetType() != typeof(Belsavel.Core.ChangeEvents.StartCraftChangeEventMessage))   {
				global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(Belsavel.Core.ChangeEvents.StartCraftChangeEventMessage), instance.GetType());
			}
			Belsavel.Core.ChangeEvents.CellChangeEventMessage ref__cellChangeEventMessage = instance.cellChangeEventMessage;
			if(ref__cellChangeEventMessage == null) {
			} else {
				ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, dest);
				global::ProtoBuf.SubItemToken ref__cellChangeEventMessage_token = ProtoWriter.StartSubItem(ref__cellChangeEventMessage, dest);
				Write(ref__cellChangeEventMessage, dest);
				ProtoWriter.EndSubItem(ref__cellChangeEventMessage_token, dest);
			}
			int field_value = instance.craftId;
			ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, dest);
			ProtoWriter.WriteInt32(field_value, dest);
		}

		/// <summary>
		/// If the input holds only field 2, the result has craftId set and cellChangeEventMessage
		/// left at the value of the passed instance or the constructor default.
		/// </summary>
		private static Belsavel.Core.ChangeEvents.StartCraftChangeEventMessage Read(Belsavel.Core.ChangeEvents.StartCraftChangeEventMessage instance, ProtoReader source) {
			int num;
			while((num = source.ReadFieldHeader()) > 0)
				switch(num) {
				case (int) 1: {
					if(instance == null) {
						Belsavel.Core.ChangeEvents.StartCraftChangeEventMessage new_instance = new Belsavel.Core.ChangeEvents.StartCraftChangeEventMessage();
						ProtoReader.NoteObject(new_instance, source);
						instance = new_instance;
					}
					Belsavel.Core.ChangeEvents.CellChangeEventMessage new_field_val = instance.cellChangeEventMessage;
					global::ProtoBuf.SubItemToken optional_cellChangeEventMessage_token = ProtoReader.StartSubItem(source);
					// The cell event is merged into any cellChangeEventMessage already on the
					// instance.
					Belsavel.Core.ChangeEvents.CellChangeEventMessage read_value = Read(new_field_val, source);
					ProtoReader.EndSubItem(optional_cellChangeEventMessage_token, source);
					Belsavel.Core.ChangeEvents.CellChangeEventMessage new_field_val2 = read_value;
					if(new_field_val2 != null) {
						instance.cellChangeEventMessage = new_field_val2;
					}
					continue;
				}
				case (int) 2: {
					if(instance == null) {
						Belsavel.Core.ChangeEvents.StartCraftChangeEventMessage new_instance = new Belsavel.Core.ChangeEvents.StartCraftChangeEventMessage();
						ProtoReader.NoteObject(new_instance, source);
						instance = new_instance;
					}
					int new_field_val = source.ReadInt32();
					instance.craftId = new_field_val;
					continue;
				}
				default: {
					if(instance == null) {
						Belsavel.Core.ChangeEvents.StartCraftChangeEventMessage new_instance = new Belsavel.Core.ChangeEvents.StartCraftChangeEventMessage();
						ProtoReader.NoteObject(new_instance, source);
						instance = new_instance;
					}
					source.SkipField();
					continue;
				}
				}
			if(instance == null) {
				Belsavel.Core.ChangeEvents.StartCraftChangeEventMessage new_instance = new Belsavel.Core.ChangeEvents.StartCraftChangeEventMessage();
				ProtoReader.NoteObject(new_instance, source);
				instance = new_instance;
			}
			return instance;
		}

		/// <summary>
		/// Uses the same layout as the craft event, except that field 1 is the general change-event
		/// header and field 2 is questId. A questId of 0 is still written, as header 0x10 and byte
		/// 0x00.
		/// </summary>
		private static void Write(Belsavel.Core.ChangeEvents.StartQuestChangeEventMessage instance, ProtoWriter dest) {
			if(instance.GetType() != typeof(Belsavel.Core.ChangeEvents.StartQuestChangeEventMessage))   {
				global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(Belsavel.Core.ChangeEvents.StartQuestChangeEventMessage), instance.GetType());
			}
			Belsavel.Core.ChangeEvents.ChangeEventMessage ref__ChangeEventMessage = instance.ChangeEventMessage;
			if(ref__ChangeEventMessage == null) {
			} else {
				ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, dest);
				global::ProtoBuf.SubItemToken ref__ChangeEventMessage_token = ProtoWriter.StartSubItem(ref__ChangeEventMessage, dest);
				Write(ref__ChangeEventMessage, dest);
				ProtoWriter.EndSubItem(ref__ChangeEventMessage_token, dest);
			}
			int field_value = instance.questId;
			ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, dest);
			ProtoWriter.WriteInt32(field_value, dest);
		}

		/// <summary>
		/// Mirrors the quest Write: field 1 merges into the existing header object and field 2
		/// replaces questId.
		/// </summary>
		private static Belsavel.Core.ChangeEvents.StartQuestChangeEventMessage Read(Belsavel.Core.ChangeEvents.StartQuestChangeEventMessage instance, ProtoReader source) {
			int num;
			while((num = source.ReadFieldHeader()) > 0)
				switch(num) {
				case (int) 1: {
					if(instance == null) {
						Belsavel.Core.ChangeEvents.StartQuestChangeEventMessage new_instance = new Belsavel.Core.ChangeEvents.StartQuestChangeEventMessage();
						ProtoReader.NoteObject(new_instance, source);
						instance = new_instance;
					}
					Belsavel.Core.ChangeEvents.ChangeEventMessage new_field_val = instance.ChangeEventMessage;
					global::ProtoBuf.SubItemToken optional_ChangeEventMessage_token = ProtoReader.StartSubItem(source);
					Belsavel.Core.ChangeEvents.ChangeEventMessage read_value = Read(new_field_val, source);
					ProtoReader.EndSubItem(optional_ChangeEventMessage_token, source);
					Belsavel.Core.ChangeEvents.ChangeEventMessage new_field_val2 = read_value;
					if(new_field_val2 != null) {
						instance.ChangeEventMessage = new_field_val2;
					}
					continue;
				}
				case (int) 2: {
					if(instance == null) {
						Belsavel.Core.ChangeEvents.StartQuestChangeEventMessage new_instance = new Belsavel.Core.ChangeEvents.StartQuestChangeEventMessage();
						ProtoReader.NoteObject(new_instance, source);
						instance = new_instance;
					}
					int new_field_val = source.ReadInt32();
					instance.questId = new_field_val;
					continue;
				}
				default: {
					if(instance == null) {
						Belsavel.Core.ChangeEvents.StartQuestChangeEventMessage new_instance = new Belsavel.Core.ChangeEvents.StartQuestChangeEventMessage();
						ProtoReader.NoteObject(new_instance, source);
						instance = new_instance;
					}
					source.SkipField();
					continue;
				}
				}
			if(instance == null) {
				Belsavel.Core.ChangeEvents.StartQuestChangeEventMessage new_instance = new Belsavel.Core.ChangeEvents.StartQuestChangeEventMessage();
				ProtoReader.NoteObject(new_instance, source);
				instance = new_instance;
			}
			return instance;
		}

		/// <summary>
		/// Writes the single capacity field unconditionally, so a capacity of 300 becomes 0x08 0xAC
		/// 0x02 (low seven bits 0x2C with the continuation bit set, then 0x02).
		/// </summary>
		private static void Write(Belsavel.Items.StorageItemMessage instance, ProtoWriter dest) {
			if(instance.GetType() != typeof(Belsavel.Items.StorageItemMessage))   {
				global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(Belsavel.Items.StorageItemMessage), instance.GetType());
			}
			int field_value = instance.capacity;
			ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
			ProtoWriter.WriteInt32(field_value, dest);
		}

		/// <summary>
		/// Reading the bytes 0x08 0xAC 0x02 gives a capacity of 300, and any other field number is
		/// skipped.
		/// </summary>
		private static Belsavel.Items.StorageItemMessage Read(Belsavel.Items.StorageItemMessage instance, ProtoReader source) {
			int num;
			while((num = source.ReadFieldHeader()) > 0)
				switch(num) {
				case (int) 1: {
					if(instance == null) {
						Belsavel.Items.StorageItemMessage new_instance = new Belsavel.Items.StorageItemMessage();
						ProtoReader.NoteObject(new_instance, source);
						instance = new_instance;
					}
					int new_field_val = source.ReadInt32();
					instance.capacity = new_field_val;
					continue;
				}
				default: {
					if(instance == null) {
						Belsavel.Items.StorageItemMessage new_instance = new Belsavel.Items.StorageItemMessage();
						ProtoReader.NoteObject(new_instance, source);
						instance = new_instance;
					}
					source.SkipField();
					continue;
				}
				}
			if(instance == null) {
				Belsavel.Items.StorageItemMessage new_instance = new Belsavel.Items.StorageItemMessage();
				ProtoReader.NoteObject(new_instance, source);
				instance = new_instance;
			}
			return instance;
		}

		/// <summary>
		/// Writes only the nested cell change event as field 1. With a null cellChangeEventMessage,
		/// the message body is empty and nothing is emitted.
		/// </summary>
		private static void Write(Belsavel.Core.ChangeEvents.StoreCellChangeEventMessage instance, ProtoWriter dest) {
			if(instance.GetType() != typeof(Belsavel.Core.ChangeEvents.StoreCellChangeEventMessage))   {
				global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(Belsavel.Core.ChangeEvents.StoreCellChangeEventMessage), instance.GetType());
			}
			Belsavel.Core.ChangeEvents.CellChangeEventMessage ref__cellChangeEventMessage = instance.cellChangeEventMessage;
			if(ref__cellChangeEventMessage == null) {
			} else {
				ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, dest);
				global::ProtoBuf.SubItemToken ref__cellChangeEventMessage_token = ProtoWriter.StartSubItem(ref__cellChangeEventMessage, dest);
				// The cell event goes to the CellChangeEventMessage overload, which writes that
				// object's own fields inside the reserved length prefix.
				Write(ref__cellChangeEventMessage, dest);
				ProtoWriter.EndSubItem(ref__cellChangeEventMessage_token, dest);
			}
		}
		#endregion

	}
}

#endregion
#pragma warning restore 1591, 0612
