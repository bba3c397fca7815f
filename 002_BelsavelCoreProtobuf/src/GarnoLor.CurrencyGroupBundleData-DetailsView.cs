/*
 * Converts several message types to and from the protobuf wire format through protobuf-net's
 * ProtoWriter and ProtoReader, as static Read and Write overloads on the GarnoLor type model. Each
 * Write first rejects any runtime subtype, then emits its fields in ascending field-number order.
 * Each Read loops over field headers and dispatches on the field number, creating the target
 * object on first need and skipping unknown fields. Nested messages are framed by a
 * StartSubItem/EndSubItem pair and handed to the overload for their static type. A Read merges
 * into an instance passed in, or returns a new one when the input is empty.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;
using ProtoBuf.Meta;
using ProtoBuf.Serializers;

namespace Belsavel.Core.Protobuf
{
	public sealed partial class GarnoLor : TypeModel
	{
		/// <summary>
		/// Merges eight fields into value: 1 bundleId, 2 storeProductId, 3 currencyAmounts
		/// (nested), 4 displayIndex, 5 iconPrefabName, 6 bannerType, 7 salePercentage and 8
		/// displayBonusAmount. When a scalar field appears more than once, the last occurrence
		/// wins. For example, bundleId 4 followed later by bundleId 9 leaves 9.
		/// </summary>
		private static global::Belsavel.CurrencyGroupBundles.CurrencyGroupBundleDataMessage Read(global::Belsavel.CurrencyGroupBundles.CurrencyGroupBundleDataMessage value, ProtoBuf.ProtoReader source)
		{
			int num;
			// ReadFieldHeader returns 0 at the end of the current message or sub-item, which ends
			// the loop. Inside a nested call, that end is the boundary set by the caller's
			// StartSubItem, not the end of the whole stream.
			while ((num = source.ReadFieldHeader()) > 0)
			{
				int num2;
				string text2;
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
											if (num != 8)
											{
												// Unknown field numbers still force the object into
												// existence, so the result matches the case where
												// only known fields were sent.
												if (value == null)
												{
													value = new global::Belsavel.CurrencyGroupBundles.CurrencyGroupBundleDataMessage();
													// Registers the freshly created instance with the
													// reader before any of its fields are read.
													ProtoReader.NoteObject(value, source);
												}
												// SkipField consumes the unknown field's payload
												// whatever its wire type. Without it, the next
												// ReadFieldHeader would decode payload bytes as a
												// header.
												source.SkipField();
												continue;
											}
											if (value == null)
											{
												value = new global::Belsavel.CurrencyGroupBundles.CurrencyGroupBundleDataMessage();
												ProtoReader.NoteObject(value, source);
											}
											num2 = source.ReadInt32();
											value.displayBonusAmount = num2;
											continue;
										}
										if (value == null)
										{
											value = new global::Belsavel.CurrencyGroupBundles.CurrencyGroupBundleDataMessage();
											ProtoReader.NoteObject(value, source);
										}
										num2 = source.ReadInt32();
										value.salePercentage = num2;
										continue;
									}
									if (value == null)
									{
										value = new global::Belsavel.CurrencyGroupBundles.CurrencyGroupBundleDataMessage();
										ProtoReader.NoteObject(value, source);
									}
									num2 = source.ReadInt32();
									value.bannerType = num2;
									continue;
								}
								if (value == null)
								{
									value = new global::Belsavel.CurrencyGroupBundles.CurrencyGroupBundleDataMessage();
									ProtoReader.NoteObject(value, source);
								}
								// A null string leaves the earlier iconPrefabName in place rather
								// than clearing it.
								text2 = source.ReadString();
								if (text2 != null)
								{
									value.iconPrefabName = text2;
									continue;
								}
								continue;
							}
							if (value == null)
							{
								value = new global::Belsavel.CurrencyGroupBundles.CurrencyGroupBundleDataMessage();
								ProtoReader.NoteObject(value, source);
							}
							num2 = source.ReadInt32();
							value.displayIndex = num2;
							continue;
						}
						if (value == null)
						{
							value = new global::Belsavel.CurrencyGroupBundles.CurrencyGroupBundleDataMessage();
							ProtoReader.NoteObject(value, source);
						}
						// The current currencyAmounts is passed as the merge target, so a second
						// field-3 occurrence adds to the same group instead of replacing it.
						global::Belsavel.Currency.GameCurrencyAmountGroupMessage gameCurrencyAmountGroupMessage = value.currencyAmounts;
						// StartSubItem reads the length prefix and confines the reader to that
						// many bytes. EndSubItem must follow the nested Read so the outer loop
						// resumes at the next field of this message.
						ProtoBuf.SubItemToken subItemToken = ProtoReader.StartSubItem(source);
						global::Belsavel.Currency.GameCurrencyAmountGroupMessage gameCurrencyAmountGroupMessage2 = GarnoLor.Read(gameCurrencyAmountGroupMessage, source);
						ProtoReader.EndSubItem(subItemToken, source);
						global::Belsavel.Currency.GameCurrencyAmountGroupMessage gameCurrencyAmountGroupMessage3 = gameCurrencyAmountGroupMessage2;
						// Only a non-null result is stored, so an existing group is never cleared
						// here.
						if (gameCurrencyAmountGroupMessage3 != null)
						{
							value.currencyAmounts = gameCurrencyAmountGroupMessage3;
							continue;
						}
						continue;
					}
					else
					{
						if (value == null)
						{
							value = new global::Belsavel.CurrencyGroupBundles.CurrencyGroupBundleDataMessage();
							ProtoReader.NoteObject(value, source);
						}
						// Field 1 is the only branch left when field numbers 2 to 8 have been
						// ruled out, and it is handled in the else branch further down.
						text2 = source.ReadString();
						if (text2 != null)
						{
							value.storeProductId = text2;
							continue;
						}
						continue;
					}
				}
				else
				{
					if (value == null)
					{
						value = new global::Belsavel.CurrencyGroupBundles.CurrencyGroupBundleDataMessage();
						ProtoReader.NoteObject(value, source);
					}
					num2 = source.ReadInt32();
					value.bundleId = num2;
					continue;
				}
			}
			// Empty input, or input holding only a zero-length sub-item, reaches here with no
			// fields read and still yields a default instance. A caller-supplied value is returned
			// unchanged in that case.
			if (value == null)
			{
				value = new global::Belsavel.CurrencyGroupBundles.CurrencyGroupBundleDataMessage();
				ProtoReader.NoteObject(value, source);
			}
			return value;
		}
		/// <summary>
		/// Writes field 1 as a nested notice, fields 2 and 3 as varint int32, and field 4 as
		/// repeated int32.
		/// </summary>
		private static void Write(global::Belsavel.DisplayNotice.DailyBonusNoticeMessage message, ProtoBuf.ProtoWriter dest)
		{
			// The writer knows only this exact type's fields, so a derived instance is rejected
			// through ThrowUnexpectedSubtype instead of being written with fields missing.
			if (message.GetType() != typeof(global::Belsavel.DisplayNotice.DailyBonusNoticeMessage))
			{
				TypeModel.ThrowUnexpectedSubtype(typeof(global::Belsavel.DisplayNotice.DailyBonusNoticeMessage), message.GetType());
			}
			global::Belsavel.DisplayNotice.DisplayNoticeMessage displayNotice = message.displayNotice;
			// A null displayNotice omits field 1 entirely, and the reader then keeps whatever
			// notice the target already had.
			if (displayNotice != null)
			{
				// WireType.String marks a length-delimited payload. The nested message's length is
				// settled between StartSubItem and EndSubItem, so the inner Write needs no size of
				// its own.
				ProtoWriter.WriteFieldHeader(1, WireType.String, dest);
				ProtoBuf.SubItemToken subItemToken = ProtoWriter.StartSubItem(displayNotice, dest);
				GarnoLor.Write(displayNotice, dest);
				ProtoWriter.EndSubItem(subItemToken, dest);
			}
			// Both int fields are written even when zero, so a count of 0 still appears on the
			// wire as field 2.
			int dailyBonusCount = message.dailyBonusCount;
			ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest);
			ProtoWriter.WriteInt32(dailyBonusCount, dest);
			int bonusAmount = message.bonusAmount;
			ProtoWriter.WriteFieldHeader(3, WireType.Variant, dest);
			ProtoWriter.WriteInt32(bonusAmount, dest);
			// Elements are written unpacked, with one header per value. For example, {5, 10}
			// becomes two separate field-4 entries, and a null or empty array writes nothing.
			int[] dailyBonusArray = message.dailyBonusArray;
			if (dailyBonusArray != null)
			{
				for (int i = 0; i < dailyBonusArray.Length; i++)
				{
					ProtoWriter.WriteFieldHeader(4, WireType.Variant, dest);
					ProtoWriter.WriteInt32(dailyBonusArray[i], dest);
				}
			}
		}
		/// <summary>
		/// Merges fields 1 to 4 into value. Field 4 is accepted in both packed and unpacked
		/// encodings, and new values are always appended to any existing dailyBonusArray.
		/// </summary>
		private static global::Belsavel.DisplayNotice.DailyBonusNoticeMessage Read(global::Belsavel.DisplayNotice.DailyBonusNoticeMessage value, ProtoBuf.ProtoReader source)
		{
			int num;
			while ((num = source.ReadFieldHeader()) > 0)
			{
				if (num != 1)
				{
					if (num != 2)
					{
						if (num != 3)
						{
							if (num != 4)
							{
								if (value == null)
								{
									value = new global::Belsavel.DisplayNotice.DailyBonusNoticeMessage();
									ProtoReader.NoteObject(value, source);
								}
								source.SkipField();
							}
							else
							{
								if (value == null)
								{
									value = new global::Belsavel.DisplayNotice.DailyBonusNoticeMessage();
									ProtoReader.NoteObject(value, source);
								}
								int[] dailyBonusArray = value.dailyBonusArray;
								int[] array;
								// A length-delimited wire type means the packed encoding, where
								// one sub-item holds many varints. Any other wire type is treated
								// as one unpacked element per header.
								if (source.WireType == WireType.String)
								{
									ProtoBuf.SubItemToken subItemToken = ProtoReader.StartSubItem(source);
									List<int> list = new List<int>();
									// HasSubValue is true while the packed span still has bytes,
									// so every varint inside it is collected before EndSubItem.
									while (ProtoReader.HasSubValue(WireType.Variant, source))
									{
										list.Add(source.ReadInt32());
									}
									ProtoReader.EndSubItem(subItemToken, source);
									int[] array2 = dailyBonusArray;
									int num2;
									// A null existing array counts as length 0, so nothing is
									// copied ahead of the new values.
									if (dailyBonusArray == null)
									{
										num2 = 0;
									}
									else
									{
										num2 = array2.Length;
									}
									int num3 = num2;
									// The array is rebuilt at the combined size so earlier values
									// keep their order. For example, existing {1, 2} plus packed
									// {3} gives {1, 2, 3}.
									array = new int[num3 + list.Count];
									if (num3 != 0)
									{
										dailyBonusArray.CopyTo(array, 0);
									}
									list.CopyTo(array, num3);
								}
								else
								{
									List<int> list2 = new List<int>();
									// Remembers field 4 so the loop below can gather a run of
									// adjacent unpacked entries in one pass.
									int fieldNumber = source.FieldNumber;
									do
									{
										list2.Add(source.ReadInt32());
									}
									while (source.TryReadFieldHeader(fieldNumber));
									int[] array3 = dailyBonusArray;
									int num4;
									if (dailyBonusArray == null)
									{
										num4 = 0;
									}
									else
									{
										num4 = array3.Length;
									}
									// Separate runs of field 4, split by other fields, are each
									// appended in turn. For example, 7, then field 2, then 8
									// yields {7, 8}.
									int num5 = num4;
									array = new int[num5 + list2.Count];
									if (num5 != 0)
									{
										dailyBonusArray.CopyTo(array, 0);
									}
									list2.CopyTo(array, num5);
								}
								int[] array4 = array;
								if (array4 != null)
								{
									value.dailyBonusArray = array4;
								}
							}
						}
						else
						{
							if (value == null)
							{
								value = new global::Belsavel.DisplayNotice.DailyBonusNoticeMessage();
								ProtoReader.NoteObject(value, source);
							}
							int num6 = source.ReadInt32();
							value.bonusAmount = num6;
						}
					}
					else
					{
						if (value == null)
						{
							value = new global::Belsavel.DisplayNotice.DailyBonusNoticeMessage();
							ProtoReader.NoteObject(value, source);
						}
						int num6 = source.ReadInt32();
						value.dailyBonusCount = num6;
					}
				}
				else
				{
					if (value == null)
					{
						value = new global::Belsavel.DisplayNotice.DailyBonusNoticeMessage();
						ProtoReader.NoteObject(value, source);
					}
					// The existing notice is the merge target, so a repeated field 1 adds to one
					// notice object.
					global::Belsavel.DisplayNotice.DisplayNoticeMessage displayNoticeMessage = value.displayNotice;
					ProtoBuf.SubItemToken subItemToken2 = ProtoReader.StartSubItem(source);
					global::Belsavel.DisplayNotice.DisplayNoticeMessage displayNoticeMessage2 = GarnoLor.Read(displayNoticeMessage, source);
					ProtoReader.EndSubItem(subItemToken2, source);
					global::Belsavel.DisplayNotice.DisplayNoticeMessage displayNoticeMessage3 = displayNoticeMessage2;
					if (displayNoticeMessage3 != null)
					{
						value.displayNotice = displayNoticeMessage3;
					}
				}
			}
			if (value == null)
			{
				value = new global::Belsavel.DisplayNotice.DailyBonusNoticeMessage();
				ProtoReader.NoteObject(value, source);
			}
			return value;
		}
		/// <summary>
		/// Writes the nested ChangeEventMessage as field 1, the currency group as field 2 and
		/// isCost as field 3.
		/// </summary>
		private static void Write(global::Belsavel.Core.ChangeEvents.DebugCurrencyChangeEventMessage message, ProtoBuf.ProtoWriter dest)
		{
			if (message.GetType() != typeof(global::Belsavel.Core.ChangeEvents.DebugCurrencyChangeEventMessage))
			{
				TypeModel.ThrowUnexpectedSubtype(typeof(global::Belsavel.Core.ChangeEvents.DebugCurrencyChangeEventMessage), message.GetType());
			}
			global::Belsavel.Core.ChangeEvents.ChangeEventMessage changeEventMessage = message.ChangeEventMessage;
			// One token variable serves both sub-items, because each Start/End pair completes
			// before the next one begins.
			ProtoBuf.SubItemToken subItemToken;
			if (changeEventMessage != null)
			{
				ProtoWriter.WriteFieldHeader(1, WireType.String, dest);
				subItemToken = ProtoWriter.StartSubItem(changeEventMessage, dest);
				GarnoLor.Write(changeEventMessage, dest);
				ProtoWriter.EndSubItem(subItemToken, dest);
			}
			global::Belsavel.Currency.GameCurrencyAmountGroupMessage currencyAmount = message.currencyAmount;
			if (currencyAmount != null)
			{
				ProtoWriter.WriteFieldHeader(2, WireType.String, dest);
				subItemToken = ProtoWriter.StartSubItem(currencyAmount, dest);
				GarnoLor.Write(currencyAmount, dest);
				ProtoWriter.EndSubItem(subItemToken, dest);
			}
			// isCost is written even when false, so field 3 is always present in the output.
			bool isCost = message.isCost;
			ProtoWriter.WriteFieldHeader(3, WireType.Variant, dest);
			ProtoWriter.WriteBoolean(isCost, dest);
		}
		/// <summary>
		/// Reads field 1 as a nested ChangeEventMessage, field 2 as the currency group, merged into
		/// currencyAmount, and field 3 as isCost.
		/// </summary>
		private static global::Belsavel.Core.ChangeEvents.DebugCurrencyChangeEventMessage Read(global::Belsavel.Core.ChangeEvents.DebugCurrencyChangeEventMessage value, ProtoBuf.ProtoReader source)
		{
			int num;
			while ((num = source.ReadFieldHeader()) > 0)
			{
				if (num != 1)
				{
					if (num != 2)
					{
						if (num != 3)
						{
							if (value == null)
							{
								value = new global::Belsavel.Core.ChangeEvents.DebugCurrencyChangeEventMessage();
								ProtoReader.NoteObject(value, source);
							}
							source.SkipField();
						}
						else
						{
							if (value == null)
							{
								value = new global::Belsavel.Core.ChangeEvents.DebugCurrencyChangeEventMessage();
								ProtoReader.NoteObject(value, source);
							}
							// ReadBoolean decodes the varint written by WriteBoolean on the write
							// side of field 3.
							bool isCost = source.ReadBoolean();
							value.isCost = isCost;
						}
					}
					else
					{
						if (value == null)
						{
							value = new global::Belsavel.Core.ChangeEvents.DebugCurrencyChangeEventMessage();
							ProtoReader.NoteObject(value, source);
						}
						global::Belsavel.Currency.GameCurrencyAmountGroupMessage gameCurrencyAmountGroupMessage = value.currencyAmount;
						ProtoBuf.SubItemToken subItemToken = ProtoReader.StartSubItem(source);
						global::Belsavel.Currency.GameCurrencyAmountGroupMessage gameCurrencyAmountGroupMessage2 = GarnoLor.Read(gameCurrencyAmountGroupMessage, source);
						ProtoReader.EndSubItem(subItemToken, source);
						global::Belsavel.Currency.GameCurrencyAmountGroupMessage gameCurrencyAmountGroupMessage3 = gameCurrencyAmountGroupMessage2;
						if (gameCurrencyAmountGroupMessage3 != null)
						{
							value.currencyAmount = gameCurrencyAmountGroupMessage3;
						}
					}
				}
				else
				{
					if (value == null)
					{
						value = new global::Belsavel.Core.ChangeEvents.DebugCurrencyChangeEventMessage();
						ProtoReader.NoteObject(value, source);
					}
					// The existing ChangeEventMessage is passed as the merge target, and the
					// sub-item is consumed fully between StartSubItem and EndSubItem.
					global::Belsavel.Core.ChangeEvents.ChangeEventMessage changeEventMessage = value.ChangeEventMessage;
					ProtoBuf.SubItemToken subItemToken2 = ProtoReader.StartSubItem(source);
					global::Belsavel.Core.ChangeEvents.ChangeEventMessage changeEventMessage2 = GarnoLor.Read(changeEventMessage, source);
					ProtoReader.EndSubItem(subItemToken2, source);
				}
			}
			if (value == null)
			{
				value = new global::Belsavel.Core.ChangeEvents.DebugCurrencyChangeEventMessage();
				ProtoReader.NoteObject(value, source);
			}
			return value;
		}
		/// <summary>
		/// Writes only field 1. A null RequestMessage produces an empty message with no bytes.
		/// </summary>
		private static void Write(global::Belsavel.Core.API.DebugForceSDVUpdateMessage message, ProtoBuf.ProtoWriter dest)
		{
			if (message.GetType() != typeof(global::Belsavel.Core.API.DebugForceSDVUpdateMessage))
			{
				TypeModel.ThrowUnexpectedSubtype(typeof(global::Belsavel.Core.API.DebugForceSDVUpdateMessage), message.GetType());
			}
			global::Belsavel.Core.API.RequestMessage requestMessage = message.RequestMessage;
			if (requestMessage != null)
			{
				ProtoWriter.WriteFieldHeader(1, WireType.String, dest);
				ProtoBuf.SubItemToken subItemToken = ProtoWriter.StartSubItem(requestMessage, dest);
				GarnoLor.Write(requestMessage, dest);
				ProtoWriter.EndSubItem(subItemToken, dest);
			}
		}
		/// <summary>
		/// A repeated field 1 merges into the same RequestMessage, and unknown fields are skipped.
		/// </summary>
		private static global::Belsavel.Core.API.DebugForceSDVUpdateMessage Read(global::Belsavel.Core.API.DebugForceSDVUpdateMessage value, ProtoBuf.ProtoReader source)
		{
			int num;
			while ((num = source.ReadFieldHeader()) > 0)
			{
				if (num != 1)
				{
					if (value == null)
					{
						value = new global::Belsavel.Core.API.DebugForceSDVUpdateMessage();
						ProtoReader.NoteObject(value, source);
					}
					source.SkipField();
				}
				else
				{
					if (value == null)
					{
						value = new global::Belsavel.Core.API.DebugForceSDVUpdateMessage();
						ProtoReader.NoteObject(value, source);
					}
					global::Belsavel.Core.API.RequestMessage requestMessage = value.RequestMessage;
					ProtoBuf.SubItemToken subItemToken = ProtoReader.StartSubItem(source);
					global::Belsavel.Core.API.RequestMessage requestMessage2 = GarnoLor.Read(requestMessage, source);
					ProtoReader.EndSubItem(subItemToken, source);
					global::Belsavel.Core.API.RequestMessage requestMessage3 = requestMessage2;
					if (requestMessage3 != null)
					{
						value.RequestMessage = requestMessage3;
					}
				}
			}
			if (value == null)
			{
				value = new global::Belsavel.Core.API.DebugForceSDVUpdateMessage();
				ProtoReader.NoteObject(value, source);
			}
			return value;
		}
		/// <summary>
		/// The nested ChangeEventMessage is written only when present, while level is written as a
		/// varint even when zero.
		/// </summary>
		private static void Write(global::Belsavel.Core.ChangeEvents.DebugSetUserLevelChangeEventMessage message, ProtoBuf.ProtoWriter dest)
		{
			if (message.GetType() != typeof(global::Belsavel.Core.ChangeEvents.DebugSetUserLevelChangeEventMessage))
			{
				TypeModel.ThrowUnexpectedSubtype(typeof(global::Belsavel.Core.ChangeEvents.DebugSetUserLevelChangeEventMessage), message.GetType());
			}
			global::Belsavel.Core.ChangeEvents.ChangeEventMessage changeEventMessage = message.ChangeEventMessage;
			if (changeEventMessage != null)
			{
				ProtoWriter.WriteFieldHeader(1, WireType.String, dest);
				ProtoBuf.SubItemToken subItemToken = ProtoWriter.StartSubItem(changeEventMessage, dest);
				GarnoLor.Write(changeEventMessage, dest);
				ProtoWriter.EndSubItem(subItemToken, dest);
			}
			int level = message.level;
			ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest);
			ProtoWriter.WriteInt32(level, dest);
		}
		/// <summary>
		/// Field 2 sets level, with the last occurrence winning. Field 1 is read through a
		/// length-delimited sub-item so the outer loop stays aligned.
		/// </summary>
		private static global::Belsavel.Core.ChangeEvents.DebugSetUserLevelChangeEventMessage Read(global::Belsavel.Core.ChangeEvents.DebugSetUserLevelChangeEventMessage value, ProtoBuf.ProtoReader source)
		{
			int num;
			while ((num = source.ReadFieldHeader()) > 0)
			{
				if (num != 1)
				{
					if (num != 2)
					{
						if (value == null)
						{
							value = new global::Belsavel.Core.ChangeEvents.DebugSetUserLevelChangeEventMessage();
							ProtoReader.NoteObject(value, source);
						}
						source.SkipField();
					}
					else
					{
						if (value == null)
						{
							value = new global::Belsavel.Core.ChangeEvents.DebugSetUserLevelChangeEventMessage();
							ProtoReader.NoteObject(value, source);
						}
						int level = source.ReadInt32();
						value.level = level;
					}
				}
				else
				{
					if (value == null)
					{
						value = new global::Belsavel.Core.ChangeEvents.DebugSetUserLevelChangeEventMessage();
						ProtoReader.NoteObject(value, source);
					}
					global::Belsavel.Core.ChangeEvents.ChangeEventMessage changeEventMessage = value.ChangeEventMessage;
					ProtoBuf.SubItemToken subItemToken = ProtoReader.StartSubItem(source);
					global::Belsavel.Core.ChangeEvents.ChangeEventMessage changeEventMessage2 = GarnoLor.Read(changeEventMessage, source);
					ProtoReader.EndSubItem(subItemToken, source);
				}
			}
			if (value == null)
			{
				value = new global::Belsavel.Core.ChangeEvents.DebugSetUserLevelChangeEventMessage();
				ProtoReader.NoteObject(value, source);
			}
			return value;
		}
		/// <summary>
		/// nodeId is always written as field 1. prefabName is written as field 2 only when it is
		/// non-null.
		/// </summary>
		private static void Write(global::Belsavel.DecorationNodes.DecorationNodeMessage message, ProtoBuf.ProtoWriter dest)
		{
			if (message.GetType() != typeof(global::Belsavel.DecorationNodes.DecorationNodeMessage))
			{
				TypeModel.ThrowUnexpectedSubtype(typeof(global::Belsavel.DecorationNodes.DecorationNodeMessage), message.GetType());
			}
			int nodeId = message.nodeId;
			ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
			ProtoWriter.WriteInt32(nodeId, dest);
			string prefabName = message.prefabName;
			if (prefabName != null)
			{
				ProtoWriter.WriteFieldHeader(2, WireType.String, dest);
				ProtoWriter.WriteString(prefabName, dest);
			}
		}
		/// <summary>
		/// A null string for field 2 keeps any earlier prefabName.
		/// </summary>
		private static global::Belsavel.DecorationNodes.DecorationNodeMessage Read(global::Belsavel.DecorationNodes.DecorationNodeMessage value, ProtoBuf.ProtoReader source)
		{
			int num;
			while ((num = source.ReadFieldHeader()) > 0)
			{
				if (num != 1)
				{
					if (num != 2)
					{
						if (value == null)
						{
							value = new global::Belsavel.DecorationNodes.DecorationNodeMessage();
							ProtoReader.NoteObject(value, source);
						}
						source.SkipField();
					}
					else
					{
						if (value == null)
						{
							value = new global::Belsavel.DecorationNodes.DecorationNodeMessage();
							ProtoReader.NoteObject(value, source);
						}
						string text = source.ReadString();
						if (text != null)
						{
							value.prefabName = text;
						}
					}
				}
				else
				{
					if (value == null)
					{
						value = new global::Belsavel.DecorationNodes.DecorationNodeMessage();
						ProtoReader.NoteObject(value, source);
					}
					int nodeId = source.ReadInt32();
					value.nodeId = nodeId;
				}
			}
			if (value == null)
			{
				value = new global::Belsavel.DecorationNodes.DecorationNodeMessage();
				ProtoReader.NoteObject(value, source);
			}
			return value;
		}
		/// <summary>
		/// weight is an unsigned 32-bit value sent as a varint through WriteUInt32 and read back
		/// with ReadUInt32, so values above int.MaxValue survive the round trip.
		/// </summary>
		private static void Write(global::Belsavel.DecorationNodes.DecorationNodeTypeEntryMessage message, ProtoBuf.ProtoWriter dest)
		{
			if (message.GetType() != typeof(global::Belsavel.DecorationNodes.DecorationNodeTypeEntryMessage))
			{
				TypeModel.ThrowUnexpectedSubtype(typeof(global::Belsavel.DecorationNodes.DecorationNodeTypeEntryMessage), message.GetType());
			}
			int nodeId = message.nodeId;
			ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
			ProtoWriter.WriteInt32(nodeId, dest);
			uint weight = message.weight;
			ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest);
			ProtoWriter.WriteUInt32(weight, dest);
		}
		private static global::Belsavel.DecorationNodes.DecorationNodeTypeEntryMessage Read(global::Belsavel.DecorationNodes.DecorationNodeTypeEntryMessage value, ProtoBuf.ProtoReader source)
		{
			int num;
			while ((num = source.ReadFieldHeader()) > 0)
			{
				if (num != 1)
				{
					if (num != 2)
					{
						if (value == null)
						{
							value = new global::Belsavel.DecorationNodes.DecorationNodeTypeEntryMessage();
							ProtoReader.NoteObject(value, source);
						}
						source.SkipField();
					}
					else
					{
						if (value == null)
						{
							value = new global::Belsavel.DecorationNodes.DecorationNodeTypeEntryMessage();
							ProtoReader.NoteObject(value, source);
						}
						uint weight = source.ReadUInt32();
						value.weight = weight;
					}
				}
				else
				{
					if (value == null)
					{
						value = new global::Belsavel.DecorationNodes.DecorationNodeTypeEntryMessage();
						ProtoReader.NoteObject(value, source);
					}
					int nodeId = source.ReadInt32();
					value.nodeId = nodeId;
				}
			}
			if (value == null)
			{
				value = new global::Belsavel.DecorationNodes.DecorationNodeTypeEntryMessage();
				ProtoReader.NoteObject(value, source);
			}
			return value;
		}
		/// <summary>
		/// Each list entry becomes its own length-delimited field-1 record in list order. A null
		/// list writes nothing.
		/// </summary>
		private static void Write(global::Belsavel.DecorationNodes.DecorationNodeTypeMessage message, ProtoBuf.ProtoWriter dest)
		{
			if (message.GetType() != typeof(global::Belsavel.DecorationNodes.DecorationNodeTypeMessage))
			{
				TypeModel.ThrowUnexpectedSubtype(typeof(global::Belsavel.DecorationNodes.DecorationNodeTypeMessage), message.GetType());
			}
			List<global::Belsavel.DecorationNodes.DecorationNodeTypeEntryMessage> decorationNodeTypeEntries = message._decorationNodeTypeEntries;
			if (decorationNodeTypeEntries != null)
			{
				List<global::Belsavel.DecorationNodes.DecorationNodeTypeEntryMessage> list = decorationNodeTypeEntries;
				foreach (global::Belsavel.DecorationNodes.DecorationNodeTypeEntryMessage decorationNodeTypeEntryMessage in list)
				{
					ProtoWriter.WriteFieldHeader(1, WireType.String, dest);
					ProtoBuf.SubItemToken subItemToken = ProtoWriter.StartSubItem(decorationNodeTypeEntryMessage, dest);
					GarnoLor.Write(decorationNodeTypeEntryMessage, dest);
					ProtoWriter.EndSubItem(subItemToken, dest);
				}
			}
		}
		/// <summary>
		/// Repeated field-1 entries are appended to _decorationNodeTypeEntries, creating the list
		/// only when the target has none.
		/// </summary>
		private static global::Belsavel.DecorationNodes.DecorationNodeTypeMessage Read(global::Belsavel.DecorationNodes.DecorationNodeTypeMessage value, ProtoBuf.ProtoReader source)
		{
			int num;
			while ((num = source.ReadFieldHeader()) > 0)
			{
				if (num != 1)
				{
					if (value == null)
					{
						value = new global::Belsavel.DecorationNodes.DecorationNodeTypeMessage();
						ProtoReader.NoteObject(value, source);
					}
					source.SkipField();
				}
				else
				{
					if (value == null)
					{
						value = new global::Belsavel.DecorationNodes.DecorationNodeTypeMessage();
						ProtoReader.NoteObject(value, source);
					}
					// list2 keeps the original reference so the code can tell later whether the
					// list was created here or was the existing one.
					List<global::Belsavel.DecorationNodes.DecorationNodeTypeEntryMessage> list = value._decorationNodeTypeEntries;
					List<global::Belsavel.DecorationNodes.DecorationNodeTypeEntryMessage> list2 = list;
					if (list == null)
					{
						list = new List<global::Belsavel.DecorationNodes.DecorationNodeTypeEntryMessage>();
					}
					int fieldNumber = source.FieldNumber;
					do
					{
						List<global::Belsavel.DecorationNodes.DecorationNodeTypeEntryMessage> list3 = list;
						ProtoBuf.SubItemToken subItemToken = ProtoReader.StartSubItem(source);
						// A null merge target gives each entry a fresh instance, so records never
						// merge with one another.
						global::Belsavel.DecorationNodes.DecorationNodeTypeEntryMessage decorationNodeTypeEntryMessage = GarnoLor.Read((global::Belsavel.DecorationNodes.DecorationNodeTypeEntryMessage)null, source);
						ProtoReader.EndSubItem(subItemToken, source);
						list3.Add(decorationNodeTypeEntryMessage);
					}
					while (source.TryReadFieldHeader(fieldNumber));
					// When the existing list was filled in place, no reassignment is needed. For
					// example, an existing list of 2 plus 3 incoming entries becomes the same list
					// with 5 entries.
					if (object.ReferenceEquals(list2, list))
					{
						list = null;
					}
					List<global::Belsavel.DecorationNodes.DecorationNodeTypeEntryMessage> list4 = list;
					// Only a newly created list is stored back on the message.
					if (list4 != null)
					{
						value._decorationNodeTypeEntries = list4;
					}
				}
			}
			if (value == null)
			{
				value = new global::Belsavel.DecorationNodes.DecorationNodeTypeMessage();
				ProtoReader.NoteObject(value, source);
			}
			return value;
		}
		/// <summary>
		/// text and image are written as length-delimited strings under fields 1 and 2, and each is
		/// omitted when null.
		/// </summary>
		private static void Write(global::DetailsViewMessage message, ProtoBuf.ProtoWriter dest)
		{
			if (message.GetType() != typeof(global::DetailsViewMessage))
			{
				TypeModel.ThrowUnexpectedSubtype(typeof(global::DetailsViewMessage), message.GetType());
			}
			string text = message.text;
			if (text != null)
			{
				ProtoWriter.WriteFieldHeader(1, WireType.String, dest);
				ProtoWriter.WriteString(text, dest);
			}
			string image = message.image;
			if (image != null)
			{
				ProtoWriter.WriteFieldHeader(2, WireType.String, dest);
				ProtoWriter.WriteString(image, dest);
			}
		}
		/// <summary>
		/// Fields 1 and 2 set text and image. A null string read for either field keeps the
		/// previous value, and other fields are skipped.
		/// </summary>
		private static global::DetailsViewMessage Read(global::DetailsViewMessage value, ProtoBuf.ProtoReader source)
		{
			int num;
			while ((num = source.ReadFieldHeader()) > 0)
			{
				string text;
				if (num != 1)
				{
					if (num != 2)
					{
						if (value == null)
						{
							value = new global::DetailsViewMessage();
							ProtoReader.NoteObject(value, source);
						}
						source.SkipField();
					}
					else
					{
						if (value == null)
						{
							value = new global::DetailsViewMessage();
							ProtoReader.NoteObject(value, source);
						}
						text = source.ReadString();
						if (text != null)
						{
							value.image = text;
						}
					}
				}
				else
				{
					if (value == null)
					{
						value = new global::DetailsViewMessage();
						ProtoReader.NoteObject(value, source);
					}
					text = source.ReadString();
					if (text != null)
					{
						value.text = text;
					}
				}
			}
			if (value == null)
			{
				value = new global::DetailsViewMessage();
				ProtoReader.NoteObject(value, source);
			}
			return value;
		}
	}
}
