/*
 * Serializes and deserializes a group of protobuf messages (int-keyed vignette dictionaries, lists
 * of gates, items and limited-time events, and change events that add cells, expansions or
 * experience) as part of a protobuf-net TypeModel. Each Write first rejects any runtime subtype,
 * then emits the message's fields in ascending field-number order, framing nested messages as
 * length-delimited sub-items and handing them to the overload for their type. Each Read loops over
 * field headers, creates and registers the target message with the reader on the first field,
 * dispatches on the field number, and skips numbers it does not know. Repeated fields are gathered
 * by reading consecutive headers that carry the same number. A Read that finds no fields at all
 * still returns a new, empty instance.
 */
using System;
using ProtoBuf;
using ProtoBuf.Serializers;
using ProtoBuf.Meta;
using Belsavel.Game;
using Belsavel.Game.Gate;
using Belsavel.Game.Items;
using Belsavel.Game.LimitedTimeEvents;
using Belsavel.Social.ChangeEvents;
using Belsavel.Core.ChangeEvents;
using Belsavel.CellBoard.ChangeEvents;
using System.Collections.Generic;
namespace Belsavel.Core.Protobuf {
	public sealed partial class GarnoLor : TypeModel {
		/// <summary>
		/// Reads keys as field 1 and values as field 2, two parallel repeated fields; passing null
		/// for message makes the method create one. Each run of field 1 or field 2 builds a fresh
		/// array that replaces the previous one rather than appending to it.
		/// </summary>
		static WorldMapVignetteDictionaryMessage Read(WorldMapVignetteDictionaryMessage message, ProtoReader reader) {
			// ReadFieldHeader returns 0 at the end of the current message or sub-item, which ends
			// the loop.
			for (int num; (num = reader.ReadFieldHeader()) > 0;) {
				int[] array;
				if (num != 1) {
					WorldMapVignetteMessage[] array2;
					if (num != 2) {
						// An unknown field still creates the message, so the returned value is
						// non-null even when every field is skipped; SkipField discards the
						// payload according to its wire type.
						if (message == null) {
							WorldMapVignetteDictionaryMessage created = new WorldMapVignetteDictionaryMessage();
							// Registers the new instance with the reader before any of its content
							// is read.
							ProtoReader.NoteObject(created, reader);
							message = created;
						}
						reader.SkipField();
					} else {
						if (message == null) {
							WorldMapVignetteDictionaryMessage created = new WorldMapVignetteDictionaryMessage();
							ProtoReader.NoteObject(created, reader);
							message = created;
						}
						List<WorldMapVignetteMessage> list = new List<WorldMapVignetteMessage>();
						// Keeping the field number lets the do-while take only the directly
						// following headers with the same number; TryReadFieldHeader leaves any
						// other header for the outer loop.
						int fieldNumber = reader.FieldNumber;
						do {
							List<WorldMapVignetteMessage> items = list;
							// Each element is length-delimited; StartSubItem limits reading to
							// that element's bytes and EndSubItem returns the reader to the
							// enclosing message.
							SubItemToken token = ProtoReader.StartSubItem(reader);
							// Passing null makes the nested Read build a fresh element. Three
							// back-to-back field-2 entries give a three-element values array.
							WorldMapVignetteMessage item = GarnoLor.Read((WorldMapVignetteMessage)null, reader);
							ProtoReader.EndSubItem(token, reader);
							items.Add(item);
						} while (reader.TryReadFieldHeader(fieldNumber));
						array2 = new WorldMapVignetteMessage[list.Count];
						list.CopyTo(array2, 0);
						array2 = array2;
						if (array2 != null) {
							message.values = array2;
						}
					}
				} else {
					if (message == null) {
						WorldMapVignetteDictionaryMessage created = new WorldMapVignetteDictionaryMessage();
						ProtoReader.NoteObject(created, reader);
						message = created;
					}
					List<int> list2 = new List<int>();
					// Keys accept both encodings: separate varint entries, each with its own
					// header, or one packed length-delimited block. Packed keys 3 and 7 arrive as
					// a single header with wire type String, a length of 2, then the bytes 03 and
					// 07, which the HasSubValue loop reads until the block runs out.
					if (reader.WireType != WireType.String) {
						int fieldNumber2 = reader.FieldNumber;
						do {
							list2.Add(reader.ReadInt32());
						} while (reader.TryReadFieldHeader(fieldNumber2));
					} else {
						SubItemToken token2 = ProtoReader.StartSubItem(reader);
						while (ProtoReader.HasSubValue(WireType.Variant, reader)) {
							list2.Add(reader.ReadInt32());
						}
						ProtoReader.EndSubItem(token2, reader);
					}
					// The list is copied into an array sized exactly to the number of keys read.
					array = new int[list2.Count];
					list2.CopyTo(array, 0);
					array = array;
					if (array != null) {
						message.keys = array;
					}
				}
			}
			if (message == null) {
				WorldMapVignetteDictionaryMessage created = new WorldMapVignetteDictionaryMessage();
				ProtoReader.NoteObject(created, reader);
				message = created;
			}
			// Runs once after every field has been read, and also when the stream held no fields;
			// it is the only after-deserialize hook called in this code.
			message.AfterProtobufDeserialize();
			return message;
		}
		/// <summary>
		/// The exact type check throws for subclasses, because this writer knows only the fields of
		/// AppGateListMessage itself.
		/// </summary>
		static void Write(AppGateListMessage message, ProtoWriter writer) {
			if (message.GetType() != typeof(AppGateListMessage)) {
				TypeModel.ThrowUnexpectedSubtype(typeof(AppGateListMessage), message.GetType());
			}
			AppGateMessage[] array = message.values;
			if (array != null) {
				AppGateMessage[] array2 = array;
				for (int i = 0; i < array2.Length; i++) {
					AppGateMessage appGateMessage = array2[i];
					// Null elements are skipped, so the written count can be less than the array
					// length. An array of [a, null, b] writes two entries and reads back as [a,
					// b].
					if (appGateMessage != null) {
						// StartSubItem frames the nested message so its byte length precedes its
						// content; EndSubItem closes that frame.
						ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
						SubItemToken token = ProtoWriter.StartSubItem(appGateMessage, writer);
						Write(appGateMessage, writer);
						ProtoWriter.EndSubItem(token, writer);
					}
				}
			}
		}
		/// <summary>
		/// Mirrors the writer above: each run of field 1 becomes a new values array that replaces
		/// any earlier one.
		/// </summary>
		static AppGateListMessage Read(AppGateListMessage message, ProtoReader reader) {
			for (int num; (num = reader.ReadFieldHeader()) > 0;) {
				if (num != 1) {
					if (message == null) {
						AppGateListMessage created = new AppGateListMessage();
						ProtoReader.NoteObject(created, reader);
						message = created;
					}
					reader.SkipField();
				} else {
					if (message == null) {
						AppGateListMessage created = new AppGateListMessage();
						ProtoReader.NoteObject(created, reader);
						message = created;
					}
					List<AppGateMessage> list = new List<AppGateMessage>();
					int fieldNumber = reader.FieldNumber;
					do {
						List<AppGateMessage> items = list;
						SubItemToken token = ProtoReader.StartSubItem(reader);
						// A null argument makes the element Read create each AppGateMessage.
						AppGateMessage item = GarnoLor.Read((AppGateMessage)null, reader);
						ProtoReader.EndSubItem(token, reader);
						items.Add(item);
					} while (reader.TryReadFieldHeader(fieldNumber));
					AppGateMessage[] array = new AppGateMessage[list.Count];
					list.CopyTo(array, 0);
					array = array;
					if (array != null) {
						message.values = array;
					}
				}
			}
			if (message == null) {
				AppGateListMessage created = new AppGateListMessage();
				ProtoReader.NoteObject(created, reader);
				message = created;
			}
			return message;
		}
		/// <summary>
		/// Same layout as the gate list writer, with AppItemMessage elements under field 1 and
		/// nulls skipped.
		/// </summary>
		static void Write(AppItemListMessage message, ProtoWriter writer) {
			if (message.GetType() != typeof(AppItemListMessage)) {
				TypeModel.ThrowUnexpectedSubtype(typeof(AppItemListMessage), message.GetType());
			}
			AppItemMessage[] array = message.values;
			if (array != null) {
				AppItemMessage[] array2 = array;
				for (int i = 0; i < array2.Length; i++) {
					AppItemMessage appItemMessage = array2[i];
					if (appItemMessage != null) {
						ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
						SubItemToken token = ProtoWriter.StartSubItem(appItemMessage, writer);
						Write(appItemMessage, writer);
						ProtoWriter.EndSubItem(token, writer);
					}
				}
			}
		}
		/// <summary>
		/// Reads back the item list; an input without field 1 leaves values as the constructor set
		/// it.
		/// </summary>
		static AppItemListMessage Read(AppItemListMessage message, ProtoReader reader) {
			for (int num; (num = reader.ReadFieldHeader()) > 0;) {
				if (num != 1) {
					if (message == null) {
						AppItemListMessage created = new AppItemListMessage();
						ProtoReader.NoteObject(created, reader);
						message = created;
					}
					reader.SkipField();
				} else {
					if (message == null) {
						AppItemListMessage created = new AppItemListMessage();
						ProtoReader.NoteObject(created, reader);
						message = created;
					}
					List<AppItemMessage> list = new List<AppItemMessage>();
					int fieldNumber = reader.FieldNumber;
					do {
						List<AppItemMessage> items = list;
						SubItemToken token = ProtoReader.StartSubItem(reader);
						AppItemMessage item = GarnoLor.Read((AppItemMessage)null, reader);
						ProtoReader.EndSubItem(token, reader);
						items.Add(item);
					} while (reader.TryReadFieldHeader(fieldNumber));
					AppItemMessage[] array = new AppItemMessage[list.Count];
					list.CopyTo(array, 0);
					array = array;
					if (array != null) {
						message.values = array;
					}
				}
			}
			if (message == null) {
				AppItemListMessage created = new AppItemListMessage();
				ProtoReader.NoteObject(created, reader);
				message = created;
			}
			return message;
		}
		/// <summary>
		/// Elements are SpecialWorldEventMessage, written one per field-1 entry; null elements
		/// produce no bytes.
		/// </summary>
		static void Write(AppLimitedTimeEventListMessage message, ProtoWriter writer) {
			if (message.GetType() != typeof(AppLimitedTimeEventListMessage)) {
				TypeModel.ThrowUnexpectedSubtype(typeof(AppLimitedTimeEventListMessage), message.GetType());
			}
			SpecialWorldEventMessage[] array = message.values;
			if (array != null) {
				SpecialWorldEventMessage[] array2 = array;
				for (int i = 0; i < array2.Length; i++) {
					SpecialWorldEventMessage specialWorldEventMessage = array2[i];
					if (specialWorldEventMessage != null) {
						ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
						SubItemToken token = ProtoWriter.StartSubItem(specialWorldEventMessage, writer);
						Write(specialWorldEventMessage, writer);
						ProtoWriter.EndSubItem(token, writer);
					}
				}
			}
		}
		/// <summary>
		/// Each consecutive run of field 1 is gathered into one array of SpecialWorldEventMessage.
		/// </summary>
		static AppLimitedTimeEventListMessage Read(AppLimitedTimeEventListMessage message, ProtoReader reader) {
			for (int num; (num = reader.ReadFieldHeader()) > 0;) {
				if (num != 1) {
					if (message == null) {
						AppLimitedTimeEventListMessage created = new AppLimitedTimeEventListMessage();
						ProtoReader.NoteObject(created, reader);
						message = created;
					}
					reader.SkipField();
				} else {
					if (message == null) {
						AppLimitedTimeEventListMessage created = new AppLimitedTimeEventListMessage();
						ProtoReader.NoteObject(created, reader);
						message = created;
					}
					List<SpecialWorldEventMessage> list = new List<SpecialWorldEventMessage>();
					int fieldNumber = reader.FieldNumber;
					do {
						List<SpecialWorldEventMessage> items = list;
						SubItemToken token = ProtoReader.StartSubItem(reader);
						SpecialWorldEventMessage item = GarnoLor.Read((SpecialWorldEventMessage)null, reader);
						ProtoReader.EndSubItem(token, reader);
						items.Add(item);
					} while (reader.TryReadFieldHeader(fieldNumber));
					SpecialWorldEventMessage[] array = new SpecialWorldEventMessage[list.Count];
					list.CopyTo(array, 0);
					array = array;
					if (array != null) {
						message.values = array;
					}
				}
			}
			if (message == null) {
				AppLimitedTimeEventListMessage created = new AppLimitedTimeEventListMessage();
				ProtoReader.NoteObject(created, reader);
				message = created;
			}
			return message;
		}
		/// <summary>
		/// Writes the nested ChangeEventMessage as field 1, then each request id as field 2 and
		/// each profile id as field 3, one header per string. An empty list writes nothing, the
		/// same as a null list.
		/// </summary>
		static void Write(AcceptRequestChangeEventMessage message, ProtoWriter writer) {
			if (message.GetType() != typeof(AcceptRequestChangeEventMessage)) {
				TypeModel.ThrowUnexpectedSubtype(typeof(AcceptRequestChangeEventMessage), message.GetType());
			}
			ChangeEventMessage changeEventMessage = message.ChangeEventMessage;
			if (changeEventMessage != null) {
				ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
				SubItemToken token = ProtoWriter.StartSubItem(changeEventMessage, writer);
				Write(changeEventMessage, writer);
				ProtoWriter.EndSubItem(token, writer);
			}
			// Field 2 is written in full before field 3, so in the output all request ids precede
			// all profile ids.
			List<string> list = message.requestIds;
			List<string> list2;
			if (list != null) {
				list2 = list;
				foreach (string current in list2) {
					ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
					ProtoWriter.WriteString(current, writer);
				}
			}
			List<string> list3 = message.profileIds;
			if (list3 != null) {
				list2 = list3;
				foreach (string current2 in list2) {
					ProtoWriter.WriteFieldHeader(3, WireType.String, writer);
					ProtoWriter.WriteString(current2, writer);
				}
			}
		}
		/// <summary>
		/// Unlike the array readers above, the string lists append to whatever list the message
		/// already holds, so several separate runs of field 2 or field 3 accumulate; a new list is
		/// created only when the field is null.
		/// </summary>
		static AcceptRequestChangeEventMessage Read(AcceptRequestChangeEventMessage message, ProtoReader reader) {
			for (int num; (num = reader.ReadFieldHeader()) > 0;) {
				if (num != 1) {
					List<string> list;
					List<string> list2;
					if (num != 2) {
						if (num != 3) {
							if (message == null) {
								AcceptRequestChangeEventMessage created = new AcceptRequestChangeEventMessage();
								ProtoReader.NoteObject(created, reader);
								message = created;
							}
							reader.SkipField();
						} else {
							if (message == null) {
								AcceptRequestChangeEventMessage created = new AcceptRequestChangeEventMessage();
								ProtoReader.NoteObject(created, reader);
								message = created;
							}
							list = message.profileIds;
							list2 = list;
							if (list == null) {
								list = new List<string>();
							}
							// Consecutive field-3 strings are read into the same list until a
							// different header appears.
							int fieldNumber = reader.FieldNumber;
							do {
								list.Add(reader.ReadString());
							} while (reader.TryReadFieldHeader(fieldNumber));
							// The list is assigned back only when it was newly created; an
							// existing list has already been filled in place.
							if (message.profileIds != list) {
								message.profileIds = list;
							}
						}
					} else {
						if (message == null) {
							AcceptRequestChangeEventMessage created = new AcceptRequestChangeEventMessage();
							ProtoReader.NoteObject(created, reader);
							message = created;
						}
						list2 = message.requestIds;
						list = list2;
						if (list2 == null) {
							list2 = new List<string>();
						}
						int fieldNumber2 = reader.FieldNumber;
						do {
							list2.Add(reader.ReadString());
						} while (reader.TryReadFieldHeader(fieldNumber2));
						if (message.requestIds != list2) {
							message.requestIds = list2;
						}
					}
				} else {
					if (message == null) {
						AcceptRequestChangeEventMessage created = new AcceptRequestChangeEventMessage();
						ProtoReader.NoteObject(created, reader);
						message = created;
					}
					// The existing nested message is passed in, so its Read fills that instance
					// rather than a new one; the result is stored only when non-null.
					ChangeEventMessage existing = message.ChangeEventMessage;
					SubItemToken token = ProtoReader.StartSubItem(reader);
					ChangeEventMessage changeEventMessage = GarnoLor.Read(existing, reader);
					ProtoReader.EndSubItem(token, reader);
					ChangeEventMessage changeEventMessage2 = changeEventMessage;
					if (changeEventMessage2 != null) {
						message.ChangeEventMessage = changeEventMessage2;
					}
				}
			}
			if (message == null) {
				AcceptRequestChangeEventMessage created = new AcceptRequestChangeEventMessage();
				ProtoReader.NoteObject(created, reader);
				message = created;
			}
			return message;
		}
		/// <summary>
		/// Scalar fields 2 to 5 are always written, even when zero, while the nested message in
		/// field 1 is skipped when null. Int32 values use plain varints, so a negative value such
		/// as -90 takes ten bytes.
		/// </summary>
		static void Write(AddCellChangeEventMessage message, ProtoWriter writer) {
			if (message.GetType() != typeof(AddCellChangeEventMessage)) {
				TypeModel.ThrowUnexpectedSubtype(typeof(AddCellChangeEventMessage), message.GetType());
			}
			CellChangeEventMessage cellChangeEventMessage = message.cellChangeEventMessage;
			if (cellChangeEventMessage != null) {
				ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
				SubItemToken token = ProtoWriter.StartSubItem(cellChangeEventMessage, writer);
				Write(cellChangeEventMessage, writer);
				ProtoWriter.EndSubItem(token, writer);
			}
			int value = message.targetX;
			ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
			ProtoWriter.WriteInt32(value, writer);
			int value2 = message.targetZ;
			ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
			ProtoWriter.WriteInt32(value2, writer);
			int value3 = message.targetRotation;
			ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer);
			ProtoWriter.WriteInt32(value3, writer);
			int value4 = message.itemId;
			ProtoWriter.WriteFieldHeader(5, WireType.Variant, writer);
			ProtoWriter.WriteInt32(value4, writer);
		}
		/// <summary>
		/// Dispatches on field numbers 1 to 5; if a scalar field appears twice, the later value
		/// overwrites the earlier one.
		/// </summary>
		static AddCellChangeEventMessage Read(AddCellChangeEventMessage message, ProtoReader reader) {
			for (int num; (num = reader.ReadFieldHeader()) > 0;) {
				if (num != 1) {
					int num2;
					if (num != 2) {
						if (num != 3) {
							if (num != 4) {
								if (num != 5) {
									if (message == null) {
										AddCellChangeEventMessage created = new AddCellChangeEventMessage();
										ProtoReader.NoteObject(created, reader);
										message = created;
									}
									// Field numbers above 5 or other unknown numbers are skipped,
									// so newer senders can add fields without breaking this
									// reader.
									reader.SkipField();
								} else {
									if (message == null) {
										AddCellChangeEventMessage created = new AddCellChangeEventMessage();
										ProtoReader.NoteObject(created, reader);
										message = created;
									}
									num2 = reader.ReadInt32();
									message.itemId = num2;
								}
							} else {
								if (message == null) {
									AddCellChangeEventMessage created = new AddCellChangeEventMessage();
									ProtoReader.NoteObject(created, reader);
									message = created;
								}
								num2 = reader.ReadInt32();
								message.targetRotation = num2;
							}
						} else {
							if (message == null) {
								AddCellChangeEventMessage created = new AddCellChangeEventMessage();
								ProtoReader.NoteObject(created, reader);
								message = created;
							}
							num2 = reader.ReadInt32();
							message.targetZ = num2;
						}
					} else {
						if (message == null) {
							AddCellChangeEventMessage created = new AddCellChangeEventMessage();
							ProtoReader.NoteObject(created, reader);
							message = created;
						}
						num2 = reader.ReadInt32();
						message.targetX = num2;
					}
				} else {
					if (message == null) {
						AddCellChangeEventMessage created = new AddCellChangeEventMessage();
						ProtoReader.NoteObject(created, reader);
						message = created;
					}
					CellChangeEventMessage existing = message.cellChangeEventMessage;
					SubItemToken token = ProtoReader.StartSubItem(reader);
					// Merges into the existing cellChangeEventMessage when the message already has
					// one.
					CellChangeEventMessage cellChangeEventMessage = GarnoLor.Read(existing, reader);
					ProtoReader.EndSubItem(token, reader);
					CellChangeEventMessage cellChangeEventMessage2 = cellChangeEventMessage;
					if (cellChangeEventMessage2 != null) {
						message.cellChangeEventMessage = cellChangeEventMessage2;
					}
				}
			}
			if (message == null) {
				AddCellChangeEventMessage created = new AddCellChangeEventMessage();
				ProtoReader.NoteObject(created, reader);
				message = created;
			}
			return message;
		}
		/// <summary>
		/// Writes the nested ChangeEventMessage, then expansionId as an int32 varint, withFavor as
		/// a boolean varint (0 or 1) and startingCellId as an unsigned 64-bit varint.
		/// </summary>
		static void Write(AddExpansionChangeEventMessage message, ProtoWriter writer) {
			if (message.GetType() != typeof(AddExpansionChangeEventMessage)) {
				TypeModel.ThrowUnexpectedSubtype(typeof(AddExpansionChangeEventMessage), message.GetType());
			}
			ChangeEventMessage changeEventMessage = message.ChangeEventMessage;
			if (changeEventMessage != null) {
				ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
				SubItemToken token = ProtoWriter.StartSubItem(changeEventMessage, writer);
				Write(changeEventMessage, writer);
				ProtoWriter.EndSubItem(token, writer);
			}
			int value = message.expansionId;
			ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
			ProtoWriter.WriteInt32(value, writer);
			bool value2 = message.withFavor;
			ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
			ProtoWriter.WriteBoolean(value2, writer);
			ulong value3 = message.startingCellId;
			ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer);
			ProtoWriter.WriteUInt64(value3, writer);
		}
		/// <summary>
		/// Reads fields 1 to 4 of the expansion event; the encoding of each scalar must match the
		/// writer above or the values will be misread.
		/// </summary>
		static AddExpansionChangeEventMessage Read(AddExpansionChangeEventMessage message, ProtoReader reader) {
			for (int num; (num = reader.ReadFieldHeader()) > 0;) {
				if (num != 1) {
					int num2;
					if (num != 2) {
						if (num != 3) {
							if (num != 4) {
								if (message == null) {
									AddExpansionChangeEventMessage created = new AddExpansionChangeEventMessage();
									ProtoReader.NoteObject(created, reader);
									message = created;
								}
								reader.SkipField();
							} else {
								if (message == null) {
									AddExpansionChangeEventMessage created = new AddExpansionChangeEventMessage();
									ProtoReader.NoteObject(created, reader);
									message = created;
								}
								// Read as unsigned 64-bit to match WriteUInt64, so ids above the
								// signed range read back unchanged.
								ulong startingCellId = reader.ReadUInt64();
								message.startingCellId = startingCellId;
							}
						} else {
							if (message == null) {
								AddExpansionChangeEventMessage created = new AddExpansionChangeEventMessage();
								ProtoReader.NoteObject(created, reader);
								message = created;
							}
							bool withFavor = reader.ReadBoolean();
							message.withFavor = withFavor;
						}
					} else {
						if (message == null) {
							AddExpansionChangeEventMessage created = new AddExpansionChangeEventMessage();
							ProtoReader.NoteObject(created, reader);
							message = created;
						}
						num2 = reader.ReadInt32();
						message.expansionId = num2;
					}
				} else {
					if (message == null) {
						AddExpansionChangeEventMessage created = new AddExpansionChangeEventMessage();
						ProtoReader.NoteObject(created, reader);
						message = created;
					}
					// The nested ChangeEventMessage is read into the message's current instance
					// when one exists.
					ChangeEventMessage existing = message.ChangeEventMessage;
					SubItemToken token = ProtoReader.StartSubItem(reader);
					ChangeEventMessage changeEventMessage = GarnoLor.Read(existing, reader);
					ProtoReader.EndSubItem(token, reader);
					ChangeEventMessage changeEventMessage2 = changeEventMessage;
					if (changeEventMessage2 != null) {
						message.ChangeEventMessage = changeEventMessage2;
					}
				}
			}
			if (message == null) {
				AddExpansionChangeEventMessage created = new AddExpansionChangeEventMessage();
				ProtoReader.NoteObject(created, reader);
				message = created;
			}
			return message;
		}
		/// <summary>
		/// Writes the nested ChangeEventMessage as field 1 when present, then experience as field 2
		/// even when it is zero.
		/// </summary>
		static void Write(AddExperienceChangeEventMessage message, ProtoWriter writer) {
			if (message.GetType() != typeof(AddExperienceChangeEventMessage)) {
				TypeModel.ThrowUnexpectedSubtype(typeof(AddExperienceChangeEventMessage), message.GetType());
			}
			ChangeEventMessage changeEventMessage = message.ChangeEventMessage;
			if (changeEventMessage != null) {
				ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
				SubItemToken token = ProtoWriter.StartSubItem(changeEventMessage, writer);
				Write(changeEventMessage, writer);
				ProtoWriter.EndSubItem(token, writer);
			}
			int value = message.experience;
			ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
			ProtoWriter.WriteInt32(value, writer);
		}
		/// <summary>
		/// The experience value is last-wins if field 2 repeats; the nested field 1 merges into any
		/// existing ChangeEventMessage.
		/// </summary>
		static AddExperienceChangeEventMessage Read(AddExperienceChangeEventMessage message, ProtoReader reader) {
			for (int num; (num = reader.ReadFieldHeader()) > 0;) {
				if (num != 1) {
					if (num != 2) {
						if (message == null) {
							AddExperienceChangeEventMessage created = new AddExperienceChangeEventMessage();
							ProtoReader.NoteObject(created, reader);
							message = created;
						}
						reader.SkipField();
					} else {
						if (message == null) {
							AddExperienceChangeEventMessage created = new AddExperienceChangeEventMessage();
							ProtoReader.NoteObject(created, reader);
							message = created;
						}
						int experience = reader.ReadInt32();
						message.experience = experience;
					}
				} else {
					if (message == null) {
						AddExperienceChangeEventMessage created = new AddExperienceChangeEventMessage();
						ProtoReader.NoteObject(created, reader);
						message = created;
					}
					ChangeEventMessage existing = message.ChangeEventMessage;
					SubItemToken token = ProtoReader.StartSubItem(reader);
					ChangeEventMessage changeEventMessage = GarnoLor.Read(existing, reader);
					ProtoReader.EndSubItem(token, reader);
					ChangeEventMessage changeEventMessage2 = changeEventMessage;
					if (changeEventMessage2 != null) {
						message.ChangeEventMessage = changeEventMessage2;
					}
				}
			}
			// Empty input, with no fields at all, yields a default-constructed
			// AddExperienceChangeEventMessage rather than null.
			if (message == null) {
				AddExperienceChangeEventMessage created = new AddExperienceChangeEventMessage();
				ProtoReader.NoteObject(created, reader);
				message = created;
			}
			return message;
		}
	}
}
