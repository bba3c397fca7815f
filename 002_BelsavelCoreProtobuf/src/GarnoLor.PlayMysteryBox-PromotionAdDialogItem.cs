/*
 * Serializes and deserializes four message types to and from the protobuf wire format through
 * paired Write and Read methods on the GarnoLor type model. Each Write first rejects any runtime
 * type other than the exact declared type. It then emits fields in ascending field-number order,
 * writing nested messages as length-prefixed sub-items through the matching Write overload. Each
 * Read shown loops over field headers and dispatches by number. It creates and registers the
 * target instance the first time one is needed, then hands nested messages to the matching Read
 * overload. The PrefabPreloadInfoMessage pair calls the PreloadedPrefabEntryMessage pair for its
 * repeated entries, so both pairs must agree on field numbers and wire types.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;
using ProtoBuf.Meta;
namespace Belsavel.Core.Protobuf
{
	public sealed partial class GarnoLor : TypeModel
	{
		/// <summary>
		/// Writes fields 1 to 7. mysteryBoxId, selectedPayoutId and isFree are always emitted, even
		/// when zero or false. The four nested messages are written only when non-null, so on the
		/// wire a null nested message is simply an absent field.
		/// </summary>
		private static void Write(Belsavel.MysteryBox.ChangeEvents.PlayMysteryBoxChangeEventMessage message, ProtoBuf.ProtoWriter protoWriter)
		{
			// The exact type comparison means an instance of a derived class throws instead of
			// being encoded with only this type's fields.
			Type typeFromHandle = typeof(Belsavel.MysteryBox.ChangeEvents.PlayMysteryBoxChangeEventMessage);
			if (message.GetType() != typeFromHandle)
			{
				TypeModel.ThrowUnexpectedSubtype(typeFromHandle, message.GetType());
			}
			Belsavel.Core.ChangeEvents.ChangeEventMessage changeEventMessage = message.ChangeEventMessage;
			if (changeEventMessage != null)
			{
				// WireType.String marks a length-delimited field. StartSubItem and EndSubItem
				// bracket the nested Write so that its byte length precedes it, and each token
				// must be ended before the next field header is written.
				ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, protoWriter);
				SubItemToken token = ProtoWriter.StartSubItem(changeEventMessage, protoWriter);
				Write(changeEventMessage, protoWriter);
				ProtoWriter.EndSubItem(token, protoWriter);
			}
			// Int32 values go out as varints. A negative value such as -1 takes ten bytes, because
			// protobuf sign-extends negative int32 values to 64 bits before varint encoding.
			int num = message.mysteryBoxId;
			ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, protoWriter);
			ProtoWriter.WriteInt32(num, protoWriter);
			int num2 = message.selectedPayoutId;
			ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, protoWriter);
			ProtoWriter.WriteInt32(num2, protoWriter);
			// A boolean is a varint of 0 or 1. False is still written, so field 4 is present in
			// every encoded message.
			bool flag = message.isFree;
			ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.Variant, protoWriter);
			ProtoWriter.WriteBoolean(flag, protoWriter);
			Belsavel.Currency.GameCurrencyAmountGroupMessage gameCurrencyAmountGroupMessage = message.currencyCostGroupMessage;
			if (gameCurrencyAmountGroupMessage != null)
			{
				ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.String, protoWriter);
				SubItemToken token2 = ProtoWriter.StartSubItem(gameCurrencyAmountGroupMessage, protoWriter);
				Write(gameCurrencyAmountGroupMessage, protoWriter);
				ProtoWriter.EndSubItem(token2, protoWriter);
			}
			Belsavel.Rewards.RewardGroupMessage rewardGroupMessage = message.rewardGroupMessage;
			if (rewardGroupMessage != null)
			{
				ProtoWriter.WriteFieldHeader(6, ProtoBuf.WireType.String, protoWriter);
				SubItemToken token3 = ProtoWriter.StartSubItem(rewardGroupMessage, protoWriter);
				Write(rewardGroupMessage, protoWriter);
				ProtoWriter.EndSubItem(token3, protoWriter);
			}
			// additionalLogData is field 7 and is written through the
			// StringToStringDictionaryMessage overload of Write.
			StringToStringDictionaryMessage stringToStringDictionaryMessage = message.additionalLogData;
			if (stringToStringDictionaryMessage != null)
			{
				ProtoWriter.WriteFieldHeader(7, ProtoBuf.WireType.String, protoWriter);
				SubItemToken token4 = ProtoWriter.StartSubItem(stringToStringDictionaryMessage, protoWriter);
				Write(stringToStringDictionaryMessage, protoWriter);
				ProtoWriter.EndSubItem(token4, protoWriter);
			}
		}

		/// <summary>
		/// Reads until ReadFieldHeader returns 0, which marks the end of the current sub-item or
		/// stream. The message argument may be null or an existing instance. Scalars present in the
		/// input overwrite their current values, and fields absent from the input leave the
		/// instance as it was. Dispatch is by field number alone, so the order of fields in the
		/// input does not matter.
		/// </summary>
		private static Belsavel.MysteryBox.ChangeEvents.PlayMysteryBoxChangeEventMessage Read(Belsavel.MysteryBox.ChangeEvents.PlayMysteryBoxChangeEventMessage message, ProtoReader protoReader)
		{
			int num;
			while ((num = protoReader.ReadFieldHeader()) > 0)
			{
				if (num != 1)
				{
					if (num != 2)
					{
						if (num != 3)
						{
							if (num != 4)
							{
								if (num != 5)
								{
									if (num != 6)
									{
										if (num != 7)
										{
											// An unknown field number is skipped rather than
											// rejected. The instance is created before the skip,
											// so input that holds only unknown fields still yields
											// a non-null result.
											if (message == null)
											{
												Belsavel.MysteryBox.ChangeEvents.PlayMysteryBoxChangeEventMessage created = new Belsavel.MysteryBox.ChangeEvents.PlayMysteryBoxChangeEventMessage();
												// The new instance is registered with the reader
												// before any of its fields are filled in.
												ProtoReader.NoteObject(created, protoReader);
												message = created;
											}
											protoReader.SkipField();
										}
										else
										{
											if (message == null)
											{
												Belsavel.MysteryBox.ChangeEvents.PlayMysteryBoxChangeEventMessage created2 = new Belsavel.MysteryBox.ChangeEvents.PlayMysteryBoxChangeEventMessage();
												ProtoReader.NoteObject(created2, protoReader);
												message = created2;
											}
											// The current additionalLogData is passed as the
											// starting instance for the nested Read, not null.
											StringToStringDictionaryMessage existingLogData = message.additionalLogData;
											SubItemToken token5 = ProtoReader.StartSubItem(protoReader);
											StringToStringDictionaryMessage stringToStringDictionaryMessage = Belsavel.Core.Protobuf.GarnoLor.Read(existingLogData, protoReader);
											ProtoReader.EndSubItem(token5, protoReader);
											// The result is stored only when non-null, so this
											// branch never clears an existing value.
											StringToStringDictionaryMessage stringToStringDictionaryMessage2 = stringToStringDictionaryMessage;
											if (stringToStringDictionaryMessage2 != null)
											{
												message.additionalLogData = stringToStringDictionaryMessage2;
											}
										}
									}
									else
									{
										if (message == null)
										{
											Belsavel.MysteryBox.ChangeEvents.PlayMysteryBoxChangeEventMessage created6 = new Belsavel.MysteryBox.ChangeEvents.PlayMysteryBoxChangeEventMessage();
											ProtoReader.NoteObject(created6, protoReader);
											message = created6;
										}
										// Field 6 follows the same pattern as field 7. The
										// existing rewardGroupMessage is handed to the nested
										// Read, and the result is kept only if non-null.
										Belsavel.Rewards.RewardGroupMessage existingRewardGroup = message.rewardGroupMessage;
										SubItemToken token7 = ProtoReader.StartSubItem(protoReader);
										Belsavel.Rewards.RewardGroupMessage rewardGroupMessage = Belsavel.Core.Protobuf.GarnoLor.Read(existingRewardGroup, protoReader);
										ProtoReader.EndSubItem(token7, protoReader);
										Belsavel.Rewards.RewardGroupMessage rewardGroupMessage2 = rewardGroupMessage;
										if (rewardGroupMessage2 != null)
										{
											message.rewardGroupMessage = rewardGroupMessage2;
										}
									}
								}
								else
								{
									if (message == null)
									{
										Belsavel.MysteryBox.ChangeEvents.PlayMysteryBoxChangeEventMessage created8 = new Belsavel.MysteryBox.ChangeEvents.PlayMysteryBoxChangeEventMessage();
										ProtoReader.NoteObject(created8, protoReader);
										message = created8;
									}
									// Field 5 fills currencyCostGroupMessage by the same pattern,
									// using the GameCurrencyAmountGroupMessage overload of Read.
									Belsavel.Currency.GameCurrencyAmountGroupMessage existingCostGroup = message.currencyCostGroupMessage;
									SubItemToken token9 = ProtoReader.StartSubItem(protoReader);
									Belsavel.Currency.GameCurrencyAmountGroupMessage gameCurrencyAmountGroupMessage = Belsavel.Core.Protobuf.GarnoLor.Read(existingCostGroup, protoReader);
									ProtoReader.EndSubItem(token9, protoReader);
									Belsavel.Currency.GameCurrencyAmountGroupMessage gameCurrencyAmountGroupMessage2 = gameCurrencyAmountGroupMessage;
									if (gameCurrencyAmountGroupMessage2 != null)
									{
										message.currencyCostGroupMessage = gameCurrencyAmountGroupMessage2;
									}
								}
							}
							else
							{
								if (message == null)
								{
									Belsavel.MysteryBox.ChangeEvents.PlayMysteryBoxChangeEventMessage created10 = new Belsavel.MysteryBox.ChangeEvents.PlayMysteryBoxChangeEventMessage();
									ProtoReader.NoteObject(created10, protoReader);
									message = created10;
								}
								// If field 4 appears more than once, each occurrence overwrites
								// isFree, so the last value on the wire wins.
								bool flag = protoReader.ReadBoolean();
								message.isFree = flag;
							}
						}
						else
						{
							if (message == null)
							{
								Belsavel.MysteryBox.ChangeEvents.PlayMysteryBoxChangeEventMessage created11 = new Belsavel.MysteryBox.ChangeEvents.PlayMysteryBoxChangeEventMessage();
								ProtoReader.NoteObject(created11, protoReader);
								message = created11;
							}
							// ReadInt32 decodes the varint. A value written with the ten-byte
							// negative encoding comes back as the same negative int.
							int num2 = protoReader.ReadInt32();
							message.selectedPayoutId = num2;
						}
					}
					else
					{
						if (message == null)
						{
							Belsavel.MysteryBox.ChangeEvents.PlayMysteryBoxChangeEventMessage created12 = new Belsavel.MysteryBox.ChangeEvents.PlayMysteryBoxChangeEventMessage();
							ProtoReader.NoteObject(created12, protoReader);
							message = created12;
						}
						int num3 = protoReader.ReadInt32();
						message.mysteryBoxId = num3;
					}
				}
				else
				{
					if (message == null)
					{
						Belsavel.MysteryBox.ChangeEvents.PlayMysteryBoxChangeEventMessage created13 = new Belsavel.MysteryBox.ChangeEvents.PlayMysteryBoxChangeEventMessage();
						ProtoReader.NoteObject(created13, protoReader);
						message = created13;
					}
					// Field 1 is handled like the other nested fields. The existing
					// ChangeEventMessage is passed in, and only a non-null result replaces it.
					Belsavel.Core.ChangeEvents.ChangeEventMessage existingChangeEvent = message.ChangeEventMessage;
					SubItemToken token14 = ProtoReader.StartSubItem(protoReader);
					Belsavel.Core.ChangeEvents.ChangeEventMessage changeEventMessage = Belsavel.Core.Protobuf.GarnoLor.Read(existingChangeEvent, protoReader);
					ProtoReader.EndSubItem(token14, protoReader);
					Belsavel.Core.ChangeEvents.ChangeEventMessage changeEventMessage2 = changeEventMessage;
					if (changeEventMessage2 != null)
					{
						message.ChangeEventMessage = changeEventMessage2;
					}
				}
			}
			// When the input is empty and the first header is already 0, a fresh registered
			// instance is still created. Together with the branches above, this means the method
			// never returns null.
			if (message == null)
			{
				Belsavel.MysteryBox.ChangeEvents.PlayMysteryBoxChangeEventMessage created15 = new Belsavel.MysteryBox.ChangeEvents.PlayMysteryBoxChangeEventMessage();
				ProtoReader.NoteObject(created15, protoReader);
				message = created15;
			}
			return message;
		}

		/// <summary>
		/// Writes the entries as repeated field 1, one length-prefixed sub-item per element, then
		/// the two millisecond ints as fields 2 and 3. A null array writes nothing for field 1.
		/// </summary>
		private static void Write(Belsavel.Core.Initialization.PrefabPreloadInfoMessage message, ProtoBuf.ProtoWriter protoWriter)
		{
			Type typeFromHandle = typeof(Belsavel.Core.Initialization.PrefabPreloadInfoMessage);
			if (message.GetType() != typeFromHandle)
			{
				TypeModel.ThrowUnexpectedSubtype(typeFromHandle, message.GetType());
			}
			Belsavel.Core.Initialization.PreloadedPrefabEntryMessage[] array = message.preloadedPrefabEntries;
			if (array != null)
			{
				int num = array.Length;
				for (int i = 0; i < num; i++)
				{
					Belsavel.Core.Initialization.PreloadedPrefabEntryMessage preloadedPrefabEntryMessage = array[i];
					// Null elements are skipped. For example, an array of {a, null, b} is written
					// as two entries and reads back as an array of length 2.
					if (preloadedPrefabEntryMessage != null)
					{
						ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, protoWriter);
						SubItemToken token = ProtoWriter.StartSubItem(preloadedPrefabEntryMessage, protoWriter);
						Write(preloadedPrefabEntryMessage, protoWriter);
						ProtoWriter.EndSubItem(token, protoWriter);
					}
				}
			}
			// amortizeOverMiliseconds and delayMiliseconds are always written, zero included.
			int num2 = message.amortizeOverMiliseconds;
			ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, protoWriter);
			ProtoWriter.WriteInt32(num2, protoWriter);
			int num3 = message.delayMiliseconds;
			ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, protoWriter);
			ProtoWriter.WriteInt32(num3, protoWriter);
		}

		/// <summary>
		/// Repeated field 1 is appended to any existing preloadedPrefabEntries rather than
		/// replacing them. The two int fields simply overwrite their current values.
		/// </summary>
		private static Belsavel.Core.Initialization.PrefabPreloadInfoMessage Read(Belsavel.Core.Initialization.PrefabPreloadInfoMessage message, ProtoBuf.ProtoReader protoReader)
		{
			int num;
			while ((num = protoReader.ReadFieldHeader()) > 0)
			{
				if (num != 1)
				{
					if (num != 2)
					{
						if (num != 3)
						{
							if (message == null)
							{
								Belsavel.Core.Initialization.PrefabPreloadInfoMessage created = new Belsavel.Core.Initialization.PrefabPreloadInfoMessage();
								ProtoReader.NoteObject(created, protoReader);
								message = created;
							}
							protoReader.SkipField();
						}
						else
						{
							if (message == null)
							{
								Belsavel.Core.Initialization.PrefabPreloadInfoMessage created2 = new Belsavel.Core.Initialization.PrefabPreloadInfoMessage();
								ProtoReader.NoteObject(created2, protoReader);
								message = created2;
							}
							int value = protoReader.ReadInt32();
							message.delayMiliseconds = value;
						}
					}
					else
					{
						if (message == null)
						{
							Belsavel.Core.Initialization.PrefabPreloadInfoMessage created3 = new Belsavel.Core.Initialization.PrefabPreloadInfoMessage();
							ProtoReader.NoteObject(created3, protoReader);
							message = created3;
						}
						int value2 = protoReader.ReadInt32();
						message.amortizeOverMiliseconds = value2;
					}
				}
				else
				{
					if (message == null)
					{
						Belsavel.Core.Initialization.PrefabPreloadInfoMessage created4 = new Belsavel.Core.Initialization.PrefabPreloadInfoMessage();
						ProtoReader.NoteObject(created4, protoReader);
						message = created4;
					}
					Belsavel.Core.Initialization.PreloadedPrefabEntryMessage[] array = message.preloadedPrefabEntries;
					// Consecutive field-1 headers are consumed in one batch. The do loop reads one
					// entry, and TryReadFieldHeader advances only if the next header is also field
					// 1. Runs that are not adjacent, such as fields 1,1,2,1, enter this branch
					// twice and are appended in two steps.
					List<Belsavel.Core.Initialization.PreloadedPrefabEntryMessage> list = new List<Belsavel.Core.Initialization.PreloadedPrefabEntryMessage>();
					int fieldNumber = protoReader.FieldNumber;
					do
					{
						SubItemToken token = ProtoReader.StartSubItem(protoReader);
						// Null is passed, so every entry is a new instance and never merges into
						// an existing one.
						Belsavel.Core.Initialization.PreloadedPrefabEntryMessage entry = Belsavel.Core.Protobuf.GarnoLor.Read((Belsavel.Core.Initialization.PreloadedPrefabEntryMessage)null, protoReader);
						ProtoReader.EndSubItem(token, protoReader);
						list.Add(entry);
					}
					while (protoReader.TryReadFieldHeader(fieldNumber));
					Belsavel.Core.Initialization.PreloadedPrefabEntryMessage[] array2 = array;
					int num2;
					if (array == null)
					{
						num2 = 0;
					}
					else
					{
						num2 = array2.Length;
					}
					// From here on, fieldNumber holds the count of existing entries and serves as
					// the copy offset for the new ones. For example, 2 existing entries plus 3
					// read entries give a new array of 5, with the old entries at indexes 0 to 1
					// and the new ones at 2 to 4.
					fieldNumber = num2;
					Belsavel.Core.Initialization.PreloadedPrefabEntryMessage[] array3 = new Belsavel.Core.Initialization.PreloadedPrefabEntryMessage[num2 + list.Count];
					// When there is no existing array, or it is empty, only the list is copied,
					// starting at index 0.
					if (fieldNumber != 0)
					{
						array.CopyTo(array3, 0);
					}
					list.CopyTo(array3, fieldNumber);
					Belsavel.Core.Initialization.PreloadedPrefabEntryMessage[] array4 = array3;
					if (array3 != null)
					{
						message.preloadedPrefabEntries = array4;
					}
				}
			}
			if (message == null)
			{
				Belsavel.Core.Initialization.PrefabPreloadInfoMessage created5 = new Belsavel.Core.Initialization.PrefabPreloadInfoMessage();
				ProtoReader.NoteObject(created5, protoReader);
				message = created5;
			}
			return message;
		}

		/// <summary>
		/// Writes prefabName, preloadedAmount, poolKey and objectPoolKey as fields 1 to 4. Of
		/// these, only the three strings can be omitted, and only when they are null.
		/// </summary>
		private static void Write(Belsavel.Core.Initialization.PreloadedPrefabEntryMessage message, ProtoBuf.ProtoWriter protoWriter)
		{
			Type typeFromHandle = typeof(Belsavel.Core.Initialization.PreloadedPrefabEntryMessage);
			if (message.GetType() != typeFromHandle)
			{
				TypeModel.ThrowUnexpectedSubtype(typeFromHandle, message.GetType());
			}
			string text = message.prefabName;
			if (text != null)
			{
				ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, protoWriter);
				// WriteString emits the string as UTF-8 bytes preceded by their length.
				ProtoWriter.WriteString(text, protoWriter);
			}
			// preloadedAmount is always written, even when zero.
			int num = message.preloadedAmount;
			ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, protoWriter);
			ProtoWriter.WriteInt32(num, protoWriter);
			string text2 = message.poolKey;
			if (text2 != null)
			{
				ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.String, protoWriter);
				ProtoWriter.WriteString(text2, protoWriter);
			}
			string text3 = message.objectPoolKey;
			if (text3 != null)
			{
				ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.String, protoWriter);
				ProtoWriter.WriteString(text3, protoWriter);
			}
		}

		/// <summary>
		/// Fills a PreloadedPrefabEntryMessage from fields 1 to 4. A string is assigned only when
		/// ReadString returns non-null, so a string field missing from the input keeps whatever
		/// value the instance already had.
		/// </summary>
		private static Belsavel.Core.Initialization.PreloadedPrefabEntryMessage Read(Belsavel.Core.Initialization.PreloadedPrefabEntryMessage message, ProtoReader protoReader)
		{
			int num;
			while ((num = protoReader.ReadFieldHeader()) > 0)
			{
				if (num != 1)
				{
					if (num != 2)
					{
						if (num != 3)
						{
							if (num != 4)
							{
								if (message == null)
								{
									Belsavel.Core.Initialization.PreloadedPrefabEntryMessage created = new Belsavel.Core.Initialization.PreloadedPrefabEntryMessage();
									ProtoReader.NoteObject(created, protoReader);
									message = created;
								}
								// Unknown fields are skipped after the instance has been ensured,
								// matching the other Read methods.
								protoReader.SkipField();
							}
							else
							{
								if (message == null)
								{
									Belsavel.Core.Initialization.PreloadedPrefabEntryMessage created2 = new Belsavel.Core.Initialization.PreloadedPrefabEntryMessage();
									ProtoReader.NoteObject(created2, protoReader);
									message = created2;
								}
								string text = protoReader.ReadString();
								if (text != null)
								{
									message.objectPoolKey = text;
								}
							}
						}
						else
						{
							if (message == null)
							{
								Belsavel.Core.Initialization.PreloadedPrefabEntryMessage created3 = new Belsavel.Core.Initialization.PreloadedPrefabEntryMessage();
								ProtoReader.NoteObject(created3, protoReader);
								message = created3;
							}
							string text2 = protoReader.ReadString();
							if (text2 != null)
							{
								message.poolKey = text2;
							}
						}
					}
					else
					{
						if (message == null)
						{
							Belsavel.Core.Initialization.PreloadedPrefabEntryMessage created4 = new Belsavel.Core.Initialization.PreloadedPrefabEntryMessage();
							ProtoReader.NoteObject(created4, protoReader);
							message = created4;
						}
						int value = protoReader.ReadInt32();
						// If field 2 repeats, the last preloadedAmount read wins.
						message.preloadedAmount = value;
					}
				}
				else
				{
					if (message == null)
					{
						Belsavel.Core.Initialization.PreloadedPrefabEntryMessage created5 = new Belsavel.Core.Initialization.PreloadedPrefabEntryMessage();
						ProtoReader.NoteObject(created5, protoReader);
						message = created5;
					}
					string text4 = protoReader.ReadString();
					if (text4 != null)
					{
						message.prefabName = text4;
					}
				}
			}
			// As in the other Reads, an empty sub-item still produces a registered instance rather
			// than null.
			if (message == null)
			{
				Belsavel.Core.Initialization.PreloadedPrefabEntryMessage created6 = new Belsavel.Core.Initialization.PreloadedPrefabEntryMessage();
				ProtoReader.NoteObject(created6, protoReader);
				message = created6;
			}
			return message;
		}

		/// <summary>
		/// Covers field numbers 1 to 21. The strings at fields 1 to 3, 9, 12 and 18 to 21 are
		/// written only when non-null. The bool, ints and floats are always written.
		/// </summary>
		private static void Write(Belsavel.Ads.PromotionAdDialogItemMessage message, ProtoBuf.ProtoWriter protoWriter)
		{
			Type typeFromHandle = typeof(Belsavel.Ads.PromotionAdDialogItemMessage);
			if (message.GetType() != typeFromHandle)
			{
				TypeModel.ThrowUnexpectedSubtype(typeFromHandle, message.GetType());
			}
			string text = message.type;
			if (text != null)
			{
				ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, protoWriter);
				ProtoWriter.WriteString(text, protoWriter);
			}
			string text2 = message.appleAppId;
			if (text2 != null)
			{
				ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, protoWriter);
				ProtoWriter.WriteString(text2, protoWriter);
			}
			string text3 = message.androidAppId;
			if (text3 != null)
			{
				ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.String, protoWriter);
				ProtoWriter.WriteString(text3, protoWriter);
			}
			// isScreenTappable is field 4, encoded as a varint of 0 or 1, and false is still
			// emitted.
			bool value = message.isScreenTappable;
			ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.Variant, protoWriter);
			ProtoWriter.WriteBoolean(value, protoWriter);
			// buttonX to buttonH take fields 5 to 8 and closeX to closeH take fields 13 to 16,
			// each as its own varint. A reader must map the same numbers back to the same fields.
			int num = message.buttonX;
			ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.Variant, protoWriter);
			ProtoWriter.WriteInt32(num, protoWriter);
			int num2 = message.buttonY;
			ProtoWriter.WriteFieldHeader(6, ProtoBuf.WireType.Variant, protoWriter);
			ProtoWriter.WriteInt32(num2, protoWriter);
			int num3 = message.buttonW;
			ProtoWriter.WriteFieldHeader(7, ProtoBuf.WireType.Variant, protoWriter);
			ProtoWriter.WriteInt32(num3, protoWriter);
			int num4 = message.buttonH;
			ProtoWriter.WriteFieldHeader(8, ProtoBuf.WireType.Variant, protoWriter);
			ProtoWriter.WriteInt32(num4, protoWriter);
			string text4 = message.backgroundImageUrl;
			if (text4 != null)
			{
				ProtoWriter.WriteFieldHeader(9, ProtoBuf.WireType.String, protoWriter);
				ProtoWriter.WriteString(text4, protoWriter);
			}
			// width and height, fields 10 and 11, use Fixed32. Each takes four bytes whatever its
			// value, unlike the varint ints around them.
			float value2 = message.width;
			ProtoWriter.WriteFieldHeader(10, ProtoBuf.WireType.Fixed32, protoWriter);
			ProtoWriter.WriteSingle(value2, protoWriter);
			float value3 = message.height;
			ProtoWriter.WriteFieldHeader(11, ProtoBuf.WireType.Fixed32, protoWriter);
			ProtoWriter.WriteSingle(value3, protoWriter);
			string text5 = message.closeButtonImageUrl;
			if (text5 != null)
			{
				ProtoWriter.WriteFieldHeader(12, ProtoBuf.WireType.String, protoWriter);
				ProtoWriter.WriteString(text5, protoWriter);
			}
			int num5 = message.closeX;
			ProtoWriter.WriteFieldHeader(13, ProtoBuf.WireType.Variant, protoWriter);
			ProtoWriter.WriteInt32(num5, protoWriter);
			int num6 = message.closeY;
			ProtoWriter.WriteFieldHeader(14, ProtoBuf.WireType.Variant, protoWriter);
			ProtoWriter.WriteInt32(num6, protoWriter);
			int num7 = message.closeW;
			ProtoWriter.WriteFieldHeader(15, ProtoBuf.WireType.Variant, protoWriter);
			ProtoWriter.WriteInt32(num7, protoWriter);
			int num8 = message.closeH;
			ProtoWriter.WriteFieldHeader(16, ProtoBuf.WireType.Variant, protoWriter);
			ProtoWriter.WriteInt32(num8, protoWriter);
			// closeDelay is field 17 and is always emitted, even when zero.
			int num9 = message.closeDelay;
			ProtoWriter.WriteFieldHeader(17, ProtoBuf.WireType.Variant, protoWriter);
			ProtoWriter.WriteInt32(num9, protoWriter);
			// The four strings from installUrl to iconName take fields 18 to 21, in that order,
			// and each is skipped when null.
			string text6 = message.installUrl;
			if (text6 != null)
			{
				ProtoWriter.WriteFieldHeader(18, ProtoBuf.WireType.String, protoWriter);
				ProtoWriter.WriteString(text6, protoWriter);
			}
			string text7 = message.engagementUrl;
			if (text7 != null)
			{
				ProtoWriter.WriteFieldHeader(19, ProtoBuf.WireType.String, protoWriter);
				ProtoWriter.WriteString(text7, protoWriter);
			}
			string text8 = message.appHandler;
			if (text8 != null)
			{
				ProtoWriter.WriteFieldHeader(20, ProtoBuf.WireType.String, protoWriter);
				ProtoWriter.WriteString(text8, protoWriter);
			}
			string text9 = message.iconName;
			if (text9 != null)
			{
				ProtoWriter.WriteFieldHeader(21, ProtoBuf.WireType.String, protoWriter);
				ProtoWriter.WriteString(text9, protoWriter);
			}
		}
	}
}
