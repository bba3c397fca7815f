/*
 * Converts several notice, membership and change-event messages to and from the protobuf wire
 * format through protobuf-net's ProtoReader and ProtoWriter, as overloads that C# picks by
 * parameter type. Each Read loops over field headers until the reader reports no more fields. It
 * sends each field number to one member, creates the instance only when it first needs one, and
 * skips unknown numbers. Each Write first rejects any derived runtime type, then emits fields in
 * ascending field-number order. Nested messages on both sides go through StartSubItem and
 * EndSubItem around a recursive call to the matching overload.
 */
using System;
using ProtoBuf;
using ProtoBuf.Meta;
using Belsavel.S8Protobuf;

namespace Belsavel.Core.Protobuf
{
	public sealed partial class GarnoLor : TypeModel
	{
		/// <summary>
		/// Fills a MandatoryNoticeMessage from the current message. Field 1 is the nested display
		/// notice, fields 2 to 9 are strings, 10 and 11 are booleans, and every other number is
		/// skipped. When the caller passes an existing instance, the incoming fields overwrite or
		/// merge into it rather than replacing it. When the caller passes null, a new object is
		/// created.
		/// </summary>
		private static Belsavel.DisplayNotice.MandatoryNoticeMessage Read(Belsavel.DisplayNotice.MandatoryNoticeMessage instance, ProtoReader source)
		{
			int num;
			// ReadFieldHeader returns 0 once the current message or sub-item has no more fields,
			// which ends the loop. Fields may therefore come in any order, and a repeated scalar
			// field keeps the last value read.
			while ((num = source.ReadFieldHeader()) > 0)
			{
				SubItemToken token;
				if (num != 1)
				{
					if (num == 2)
					{
						if (instance == null)
						{
							// The object is created lazily and registered with the reader through
							// NoteObject before any of its fields are set.
							ProtoReader.NoteObject(instance = new Belsavel.DisplayNotice.MandatoryNoticeMessage(), source);
						}
						// A null string from the reader leaves the existing url untouched instead
						// of clearing it. The same guard repeats for every string field below.
						string value = source.ReadString();
						if (value != null)
						{
							instance.url = value;
						}
					}
					else
					{
						if (num == 3)
						{
							if (instance == null)
							{
								ProtoReader.NoteObject(instance = new Belsavel.DisplayNotice.MandatoryNoticeMessage(), source);
							}
							string value = source.ReadString();
							if (value != null)
							{
								instance.html = value;
							}
						}
						else
						{
							if (num == 4)
							{
								if (instance == null)
								{
									ProtoReader.NoteObject(instance = new Belsavel.DisplayNotice.MandatoryNoticeMessage(), source);
								}
								string value = source.ReadString();
								if (value != null)
								{
									instance.text = value;
								}
							}
							else
							{
								if (num == 5)
								{
									if (instance == null)
									{
										ProtoReader.NoteObject(instance = new Belsavel.DisplayNotice.MandatoryNoticeMessage(), source);
									}
									string value = source.ReadString();
									if (value != null)
									{
										instance.buttonImage = value;
									}
								}
								else
								{
									if (num == 6)
									{
										if (instance == null)
										{
											ProtoReader.NoteObject(instance = new Belsavel.DisplayNotice.MandatoryNoticeMessage(), source);
										}
										string value = source.ReadString();
										if (value != null)
										{
											instance.buttonText = value;
										}
									}
									else
									{
										if (num == 7)
										{
											if (instance == null)
											{
												ProtoReader.NoteObject(instance = new Belsavel.DisplayNotice.MandatoryNoticeMessage(), source);
											}
											string value = source.ReadString();
											if (value != null)
											{
												instance.backgroundImage = value;
											}
										}
										else
										{
											if (num == 8)
											{
												if (instance == null)
												{
													ProtoReader.NoteObject(instance = new Belsavel.DisplayNotice.MandatoryNoticeMessage(), source);
												}
												string value = source.ReadString();
												if (value != null)
												{
													instance.headerImage = value;
												}
											}
											else
											{
												if (num == 9)
												{
													if (instance == null)
													{
														ProtoReader.NoteObject(instance = new Belsavel.DisplayNotice.MandatoryNoticeMessage(), source);
													}
													string value = source.ReadString();
													if (value != null)
													{
														instance.headerText = value;
													}
												}
												else
												{
													if (num == 10)
													{
														if (instance == null)
														{
															ProtoReader.NoteObject(instance = new Belsavel.DisplayNotice.MandatoryNoticeMessage(), source);
														}
														// Booleans are assigned directly with no null guard,
														// so a repeated field 10 keeps the last value read.
														instance.hasButton = source.ReadBoolean();
													}
													else
													{
														if (num == 11)
														{
															if (instance == null)
															{
																ProtoReader.NoteObject(instance = new Belsavel.DisplayNotice.MandatoryNoticeMessage(), source);
															}
															instance.hideCloseButton = source.ReadBoolean();
														}
														else
														{
															// An unknown field number still forces the instance
															// to exist. SkipField consumes that field's payload,
															// so the next ReadFieldHeader starts at the
															// following field.
															if (instance == null)
															{
																ProtoReader.NoteObject(instance = new Belsavel.DisplayNotice.MandatoryNoticeMessage(), source);
															}
															source.SkipField();
														}
													}
												}
											}
										}
									}
								}
							}
						}
					}
				}
				else
				{
					if (instance == null)
					{
						ProtoReader.NoteObject(instance = new Belsavel.DisplayNotice.MandatoryNoticeMessage(), source);
					}
					// The current displayNotice is passed into the nested Read so that data from
					// several field-1 occurrences merges into one object.
					Belsavel.DisplayNotice.DisplayNoticeMessage displayNotice = instance.displayNotice;
					// StartSubItem bounds the reader to the length-delimited payload of field 1.
					// EndSubItem must then be called with the same token to return to the outer
					// message.
					token = ProtoReader.StartSubItem(source);
					Belsavel.DisplayNotice.DisplayNoticeMessage displayNoticeMessage = Read(displayNotice, source);
					ProtoReader.EndSubItem(token, source);
					Belsavel.DisplayNotice.DisplayNoticeMessage display = displayNoticeMessage;
					// A null result from the nested Read does not clear a displayNotice that is
					// already set.
					if (display != null)
					{
						instance.displayNotice = display;
					}
				}
			}
			// If the stream held no fields and the caller passed null, an empty object is still
			// returned, so this method never returns null.
			if (instance == null)
			{
				ProtoReader.NoteObject(instance = new Belsavel.DisplayNotice.MandatoryNoticeMessage(), source);
			}
			return instance;
		}
		/// <summary>
		/// Writes a MembershipExpiredDisplayNoticeMessage as field 1, the nested display notice,
		/// and field 2, the membership type.
		/// </summary>
		private static void Write(Belsavel.DisplayNotice.MembershipExpiredDisplayNoticeMessage instance, ProtoWriter dest)
		{
			// Only the exact type is accepted. An instance of a derived class makes
			// ThrowUnexpectedSubtype raise an error before anything is written.
			if (instance.GetType() != typeof(Belsavel.DisplayNotice.MembershipExpiredDisplayNoticeMessage))
			{
				TypeModel.ThrowUnexpectedSubtype(typeof(Belsavel.DisplayNotice.MembershipExpiredDisplayNoticeMessage), instance.GetType());
			}
			Belsavel.DisplayNotice.DisplayNoticeMessage displayNotice = instance.displayNotice;
			if (displayNotice != null)
			{
				// WireType.String marks a length-delimited field. StartSubItem and EndSubItem
				// together supply the length prefix for the nested bytes.
				ProtoWriter.WriteFieldHeader(1, WireType.String, dest);
				SubItemToken token = ProtoWriter.StartSubItem(displayNotice, dest);
				Write(displayNotice, dest);
				ProtoWriter.EndSubItem(token, dest);
			}
			// Unlike the move-cell targets further down, membershipType is written even when it is
			// zero. A zero value therefore still costs a header byte and a value byte.
			int num = instance.membershipType;
			ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest);
			ProtoWriter.WriteInt32(num, dest);
		}
		/// <summary>
		/// Reads the counterpart of the Write above. Field 1 merges into the existing nested
		/// display notice, field 2 sets membershipType, and every other field is skipped.
		/// </summary>
		private static Belsavel.DisplayNotice.MembershipExpiredDisplayNoticeMessage Read(Belsavel.DisplayNotice.MembershipExpiredDisplayNoticeMessage instance, ProtoReader source)
		{
			int num;
			while ((num = source.ReadFieldHeader()) > 0)
			{
				if (num != 1)
				{
					if (num == 2)
					{
						if (instance == null)
						{
							ProtoReader.NoteObject(instance = new Belsavel.DisplayNotice.MembershipExpiredDisplayNoticeMessage(), source);
						}
						// ReadInt32 decodes the varint written by WriteInt32. Because there is no
						// null guard, each field-2 occurrence overwrites the previous one.
						int num2 = source.ReadInt32();
						instance.membershipType = num2;
					}
					else
					{
						if (instance == null)
						{
							ProtoReader.NoteObject(instance = new Belsavel.DisplayNotice.MembershipExpiredDisplayNoticeMessage(), source);
						}
						source.SkipField();
					}
				}
				else
				{
					if (instance == null)
					{
						ProtoReader.NoteObject(instance = new Belsavel.DisplayNotice.MembershipExpiredDisplayNoticeMessage(), source);
					}
					Belsavel.DisplayNotice.DisplayNoticeMessage displayNotice = instance.displayNotice;
					// The nested Read bounded by this token is the DisplayNoticeMessage overload,
					// chosen by the declared type of the displayNotice local.
					SubItemToken token = ProtoReader.StartSubItem(source);
					Belsavel.DisplayNotice.DisplayNoticeMessage displayNoticeMessage = Read(displayNotice, source);
					ProtoReader.EndSubItem(token, source);
					Belsavel.DisplayNotice.DisplayNoticeMessage display = displayNoticeMessage;
					if (display != null)
					{
						instance.displayNotice = display;
					}
				}
			}
			if (instance == null)
			{
				ProtoReader.NoteObject(instance = new Belsavel.DisplayNotice.MembershipExpiredDisplayNoticeMessage(), source);
			}
			return instance;
		}
		/// <summary>
		/// Uses the same field layout as the expired-notice Write: field 1 is the nested display
		/// notice, written only when non-null, and field 2 is membershipType, always written.
		/// </summary>
		private static void Write(Belsavel.DisplayNotice.MembershipMessageDisplayNoticeMessage instance, ProtoWriter dest)
		{
			// A derived runtime type is rejected before any bytes reach dest.
			if (instance.GetType() != typeof(Belsavel.DisplayNotice.MembershipMessageDisplayNoticeMessage))
			{
				TypeModel.ThrowUnexpectedSubtype(typeof(Belsavel.DisplayNotice.MembershipMessageDisplayNoticeMessage), instance.GetType());
			}
			Belsavel.DisplayNotice.DisplayNoticeMessage displayNotice = instance.displayNotice;
			if (displayNotice != null)
			{
				ProtoWriter.WriteFieldHeader(1, WireType.String, dest);
				SubItemToken token = ProtoWriter.StartSubItem(displayNotice, dest);
				Write(displayNotice, dest);
				ProtoWriter.EndSubItem(token, dest);
			}
			int num = instance.membershipType;
			ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest);
			ProtoWriter.WriteInt32(num, dest);
		}
		/// <summary>
		/// Reads the counterpart of the Write above, with the same lazy creation and skipping of
		/// unknown fields as the other Read overloads.
		/// </summary>
		private static Belsavel.DisplayNotice.MembershipMessageDisplayNoticeMessage Read(Belsavel.DisplayNotice.MembershipMessageDisplayNoticeMessage instance, ProtoReader source)
		{
			int num;
			while ((num = source.ReadFieldHeader()) > 0)
			{
				if (num != 1)
				{
					if (num == 2)
					{
						if (instance == null)
						{
							ProtoReader.NoteObject(instance = new Belsavel.DisplayNotice.MembershipMessageDisplayNoticeMessage(), source);
						}
						int num2 = source.ReadInt32();
						instance.membershipType = num2;
					}
					else
					{
						if (instance == null)
						{
							ProtoReader.NoteObject(instance = new Belsavel.DisplayNotice.MembershipMessageDisplayNoticeMessage(), source);
						}
						source.SkipField();
					}
				}
				else
				{
					if (instance == null)
					{
						ProtoReader.NoteObject(instance = new Belsavel.DisplayNotice.MembershipMessageDisplayNoticeMessage(), source);
					}
					// The existing nested object is handed to the nested Read so repeated field-1
					// data merges, and only a non-null result is stored back.
					Belsavel.DisplayNotice.DisplayNoticeMessage displayNotice = instance.displayNotice;
					SubItemToken token = ProtoReader.StartSubItem(source);
					Belsavel.DisplayNotice.DisplayNoticeMessage displayNoticeMessage = Read(displayNotice, source);
					ProtoReader.EndSubItem(token, source);
					Belsavel.DisplayNotice.DisplayNoticeMessage display = displayNoticeMessage;
					if (display != null)
					{
						instance.displayNotice = display;
					}
				}
			}
			if (instance == null)
			{
				ProtoReader.NoteObject(instance = new Belsavel.DisplayNotice.MembershipMessageDisplayNoticeMessage(), source);
			}
			return instance;
		}
		/// <summary>
		/// Writes a MembershipPackageMessage as twelve fields in ascending order. The integer
		/// fields 1 to 4, 7, 8 and 12 and the boolean field 9 are always written, even at zero or
		/// false. The nested fields 5, 6, 10 and 11 are written only when they are non-null.
		/// </summary>
		private static void Write(Belsavel.Membership.MembershipPackageMessage instance, ProtoWriter dest)
		{
			if (instance.GetType() != typeof(Belsavel.Membership.MembershipPackageMessage))
			{
				TypeModel.ThrowUnexpectedSubtype(typeof(Belsavel.Membership.MembershipPackageMessage), instance.GetType());
			}
			// membershipId, duration, collectionInterval and collectionTimeOffset go out as
			// varints in fields 1 to 4. A negative int32 takes the full ten-byte varint form under
			// standard protobuf encoding.
			int num = instance.membershipId;
			ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
			ProtoWriter.WriteInt32(num, dest);
			int num2 = instance.duration;
			ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest);
			ProtoWriter.WriteInt32(num2, dest);
			int num3 = instance.collectionInterval;
			ProtoWriter.WriteFieldHeader(3, WireType.Variant, dest);
			ProtoWriter.WriteInt32(num3, dest);
			int num4 = instance.collectionTimeOffset;
			ProtoWriter.WriteFieldHeader(4, WireType.Variant, dest);
			ProtoWriter.WriteInt32(num4, dest);
			// initialRewards is serialized by the ItemQuantityListMessage overload of Write inside
			// a length-delimited sub-item.
			Belsavel.Items.ItemQuantityListMessage itemQuantityListMessage = instance.initialRewards;
			if (itemQuantityListMessage != null)
			{
				ProtoWriter.WriteFieldHeader(5, WireType.String, dest);
				SubItemToken token = ProtoWriter.StartSubItem(itemQuantityListMessage, dest);
				Write(itemQuantityListMessage, dest);
				ProtoWriter.EndSubItem(token, dest);
			}
			// recurringRewards uses the same overload and wire type as initialRewards but goes to
			// field 6. On reading, the two are told apart only by field number.
			Belsavel.Items.ItemQuantityListMessage itemQuantityListMessage2 = instance.recurringRewards;
			if (itemQuantityListMessage2 != null)
			{
				ProtoWriter.WriteFieldHeader(6, WireType.String, dest);
				SubItemToken token = ProtoWriter.StartSubItem(itemQuantityListMessage2, dest);
				Write(itemQuantityListMessage2, dest);
				ProtoWriter.EndSubItem(token, dest);
			}
			int num5 = instance.priceTier;
			ProtoWriter.WriteFieldHeader(7, WireType.Variant, dest);
			ProtoWriter.WriteInt32(num5, dest);
			int num6 = instance.displayPriority;
			ProtoWriter.WriteFieldHeader(8, WireType.Variant, dest);
			ProtoWriter.WriteInt32(num6, dest);
			// The boolean goes out as a varint in field 9, as 0 or 1.
			bool value = instance.isUserEligible;
			ProtoWriter.WriteFieldHeader(9, WireType.Variant, dest);
			ProtoWriter.WriteBoolean(value, dest);
			// displayImageInfo and displayTextInfo share the StringToStringDictionaryMessage type
			// and differ only by field number, 10 and 11.
			StringToStringDictionaryMessage stringToStringDictionaryMessage = instance.displayImageInfo;
			if (stringToStringDictionaryMessage != null)
			{
				ProtoWriter.WriteFieldHeader(10, WireType.String, dest);
				SubItemToken token = ProtoWriter.StartSubItem(stringToStringDictionaryMessage, dest);
				Write(stringToStringDictionaryMessage, dest);
				ProtoWriter.EndSubItem(token, dest);
			}
			StringToStringDictionaryMessage stringToStringDictionaryMessage2 = instance.displayTextInfo;
			if (stringToStringDictionaryMessage2 != null)
			{
				ProtoWriter.WriteFieldHeader(11, WireType.String, dest);
				SubItemToken token = ProtoWriter.StartSubItem(stringToStringDictionaryMessage2, dest);
				Write(stringToStringDictionaryMessage2, dest);
				ProtoWriter.EndSubItem(token, dest);
			}
			// membershipType is field 12, after the nested dictionaries, so field order here
			// follows number and not member grouping.
			int num7 = instance.membershipType;
			ProtoWriter.WriteFieldHeader(12, WireType.Variant, dest);
			ProtoWriter.WriteInt32(num7, dest);
		}
		/// <summary>
		/// Reads a MembershipPackageMessage by testing the field number against 1 through 12 in a
		/// chain of not-equal checks. Each match sets one member, so that for example field 7 sets
		/// priceTier and field 9 sets isUserEligible. The four nested fields merge into their
		/// current values.
		/// </summary>
		private static Belsavel.Membership.MembershipPackageMessage Read(Belsavel.Membership.MembershipPackageMessage instance, ProtoReader source)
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
								if (num != 5)
								{
									if (num != 6)
									{
										if (num != 7)
										{
											if (num != 8)
											{
												if (num != 9)
												{
													if (num != 10)
													{
														if (num != 11)
														{
															// Only a number outside 1 to 12 reaches this branch,
															// where the instance is created if needed and the
															// field is skipped.
															if (num != 12)
															{
																if (instance == null)
																{
																	ProtoReader.NoteObject(instance = new Belsavel.Membership.MembershipPackageMessage(), source);
																}
																source.SkipField();
															}
															else
															{
																if (instance == null)
																{
																	ProtoReader.NoteObject(instance = new Belsavel.Membership.MembershipPackageMessage(), source);
																}
																int num2 = source.ReadInt32();
																instance.membershipType = num2;
															}
														}
														else
														{
															if (instance == null)
															{
																ProtoReader.NoteObject(instance = new Belsavel.Membership.MembershipPackageMessage(), source);
															}
															// Field 11 holds the text dictionary. Its current
															// value is passed in, so repeated field-11 data
															// accumulates in one object.
															StringToStringDictionaryMessage stringToStringDictionaryMessage = instance.displayTextInfo;
															SubItemToken token = ProtoReader.StartSubItem(source);
															// The call is qualified with the class name, but
															// overload resolution still picks the
															// StringToStringDictionaryMessage Read from the
															// declared type of its first argument.
															StringToStringDictionaryMessage stringToStringDictionaryMessage2 = Belsavel.Core.Protobuf.GarnoLor.Read(stringToStringDictionaryMessage, source);
															ProtoReader.EndSubItem(token, source);
															StringToStringDictionaryMessage textInfo = stringToStringDictionaryMessage2;
															// A null result leaves any existing displayTextInfo
															// in place.
															if (textInfo != null)
															{
																instance.displayTextInfo = textInfo;
															}
														}
													}
													else
													{
														if (instance == null)
														{
															ProtoReader.NoteObject(instance = new Belsavel.Membership.MembershipPackageMessage(), source);
														}
														// Field 10 holds the image dictionary and follows
														// the same pattern as field 11, with its own
														// members.
														StringToStringDictionaryMessage stringToStringDictionaryMessage3 = instance.displayImageInfo;
														SubItemToken token = ProtoReader.StartSubItem(source);
														StringToStringDictionaryMessage stringToStringDictionaryMessage4 = Belsavel.Core.Protobuf.GarnoLor.Read(stringToStringDictionaryMessage3, source);
														ProtoReader.EndSubItem(token, source);
														StringToStringDictionaryMessage imageInfo = stringToStringDictionaryMessage4;
														if (imageInfo != null)
														{
															instance.displayImageInfo = imageInfo;
														}
													}
												}
												else
												{
													if (instance == null)
													{
														ProtoReader.NoteObject(instance = new Belsavel.Membership.MembershipPackageMessage(), source);
													}
													instance.isUserEligible = source.ReadBoolean();
												}
											}
											else
											{
												if (instance == null)
												{
													ProtoReader.NoteObject(instance = new Belsavel.Membership.MembershipPackageMessage(), source);
												}
												int num2 = source.ReadInt32();
												instance.displayPriority = num2;
											}
										}
										else
										{
											if (instance == null)
											{
												ProtoReader.NoteObject(instance = new Belsavel.Membership.MembershipPackageMessage(), source);
											}
											int num2 = source.ReadInt32();
											instance.priceTier = num2;
										}
									}
									else
									{
										if (instance == null)
										{
											ProtoReader.NoteObject(instance = new Belsavel.Membership.MembershipPackageMessage(), source);
										}
										// Field 6 merges into recurringRewards, and field 5 below
										// merges into initialRewards. Both are decoded by the
										// ItemQuantityListMessage Read.
										Belsavel.Items.ItemQuantityListMessage itemQuantityListMessage = instance.recurringRewards;
										SubItemToken token = ProtoReader.StartSubItem(source);
										Belsavel.Items.ItemQuantityListMessage itemQuantityListMessage2 = Belsavel.Core.Protobuf.GarnoLor.Read(itemQuantityListMessage, source);
										ProtoReader.EndSubItem(token, source);
										Belsavel.Items.ItemQuantityListMessage itemQuantityList = itemQuantityListMessage2;
										if (itemQuantityList != null)
										{
											instance.recurringRewards = itemQuantityList;
										}
									}
								}
								else
								{
									if (instance == null)
									{
										ProtoReader.NoteObject(instance = new Belsavel.Membership.MembershipPackageMessage(), source);
									}
									Belsavel.Items.ItemQuantityListMessage itemQuantityListMessage3 = instance.initialRewards;
									SubItemToken token = ProtoReader.StartSubItem(source);
									Belsavel.Items.ItemQuantityListMessage itemQuantityListMessage4 = Belsavel.Core.Protobuf.GarnoLor.Read(itemQuantityListMessage3, source);
									ProtoReader.EndSubItem(token, source);
									Belsavel.Items.ItemQuantityListMessage itemQuantityList2 = itemQuantityListMessage4;
									if (itemQuantityList2 != null)
									{
										instance.initialRewards = itemQuantityList2;
									}
								}
							}
							else
							{
								if (instance == null)
								{
									ProtoReader.NoteObject(instance = new Belsavel.Membership.MembershipPackageMessage(), source);
								}
								int num2 = source.ReadInt32();
								instance.collectionTimeOffset = num2;
							}
						}
						else
						{
							if (instance == null)
							{
								ProtoReader.NoteObject(instance = new Belsavel.Membership.MembershipPackageMessage(), source);
							}
							int num2 = source.ReadInt32();
							instance.collectionInterval = num2;
						}
					}
					else
					{
						if (instance == null)
						{
							ProtoReader.NoteObject(instance = new Belsavel.Membership.MembershipPackageMessage(), source);
						}
						int num2 = source.ReadInt32();
						instance.duration = num2;
					}
				}
				else
				{
					if (instance == null)
					{
						ProtoReader.NoteObject(instance = new Belsavel.Membership.MembershipPackageMessage(), source);
					}
					int num2 = source.ReadInt32();
					// Field 1 sets membershipId. It is the first number tested, so it sits in the
					// outermost else.
					instance.membershipId = num2;
				}
			}
			if (instance == null)
			{
				ProtoReader.NoteObject(instance = new Belsavel.Membership.MembershipPackageMessage(), source);
			}
			return instance;
		}
		/// <summary>
		/// Writes a MoveCellChangeEventMessage. Field 1 is the nested cell change event, written
		/// when non-null, and targetX, targetZ and targetRotation are written only when non-zero.
		/// For example, with targetX 0, targetZ 3 and targetRotation 0, only the header for field 3
		/// and the value 3 follow the nested message.
		/// </summary>
		private static void Write(Belsavel.Core.ChangeEvents.MoveCellChangeEventMessage instance, ProtoWriter dest)
		{
			if (instance.GetType() != typeof(Belsavel.Core.ChangeEvents.MoveCellChangeEventMessage))
			{
				TypeModel.ThrowUnexpectedSubtype(typeof(Belsavel.Core.ChangeEvents.MoveCellChangeEventMessage), instance.GetType());
			}
			Belsavel.Core.ChangeEvents.CellChangeEventMessage cellChangeEventMessage = instance.cellChangeEventMessage;
			if (cellChangeEventMessage != null)
			{
				ProtoWriter.WriteFieldHeader(1, WireType.String, dest);
				SubItemToken token = ProtoWriter.StartSubItem(cellChangeEventMessage, dest);
				// This Write call resolves to the CellChangeEventMessage overload from the type of
				// the cellChangeEventMessage local.
				Write(cellChangeEventMessage, dest);
				ProtoWriter.EndSubItem(token, dest);
			}
			int num = instance.targetX;
			// A zero target is left out entirely. A reader that starts from a fresh instance then
			// keeps the default of 0, but a reader that merges into an existing instance keeps
			// that instance's earlier value.
			if (num != 0)
			{
				ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest);
				ProtoWriter.WriteInt32(num, dest);
			}
			int num2 = instance.targetZ;
			if (num2 != 0)
			{
				ProtoWriter.WriteFieldHeader(3, WireType.Variant, dest);
				ProtoWriter.WriteInt32(num2, dest);
			}
			int num3 = instance.targetRotation;
			if (num3 != 0)
			{
				ProtoWriter.WriteFieldHeader(4, WireType.Variant, dest);
				ProtoWriter.WriteInt32(num3, dest);
			}
		}
		/// <summary>
		/// Reads a MoveCellChangeEventMessage. Field 1 is the nested cell change event, fields 2 to
		/// 4 are the target coordinates and rotation, and everything else is skipped. Absent fields
		/// keep whatever the instance already held.
		/// </summary>
		private static Belsavel.Core.ChangeEvents.MoveCellChangeEventMessage Read(Belsavel.Core.ChangeEvents.MoveCellChangeEventMessage instance, ProtoReader source)
		{
			int num;
			while ((num = source.ReadFieldHeader()) > 0)
			{
				// The token is used only in the field-1 branch below.
				SubItemToken token;
				if (num != 1)
				{
					if (num != 2)
					{
						if (num != 3)
						{
							if (num != 4)
							{
								if (instance == null)
								{
									ProtoReader.NoteObject(instance = new Belsavel.Core.ChangeEvents.MoveCellChangeEventMessage(), source);
								}
								source.SkipField();
							}
							else
							{
								if (instance == null)
								{
									ProtoReader.NoteObject(instance = new Belsavel.Core.ChangeEvents.MoveCellChangeEventMessage(), source);
								}
								int num2 = source.ReadInt32();
								instance.targetRotation = num2;
							}
						}
						else
						{
							if (instance == null)
							{
								ProtoReader.NoteObject(instance = new Belsavel.Core.ChangeEvents.MoveCellChangeEventMessage(), source);
							}
							int num2 = source.ReadInt32();
							instance.targetZ = num2;
						}
					}
					else
					{
						if (instance == null)
						{
							ProtoReader.NoteObject(instance = new Belsavel.Core.ChangeEvents.MoveCellChangeEventMessage(), source);
						}
						int num2 = source.ReadInt32();
						instance.targetX = num2;
					}
				}
				else
				{
					if (instance == null)
					{
						ProtoReader.NoteObject(instance = new Belsavel.Core.ChangeEvents.MoveCellChangeEventMessage(), source);
					}
					// The nested read merges into the existing cellChangeEventMessage, and only a
					// non-null result replaces it.
					Belsavel.Core.ChangeEvents.CellChangeEventMessage cellChangeEventMessage = instance.cellChangeEventMessage;
					token = ProtoReader.StartSubItem(source);
					Belsavel.Core.ChangeEvents.CellChangeEventMessage cellChangeEventMessage2 = Read(cellChangeEventMessage, source);
					ProtoReader.EndSubItem(token, source);
					Belsavel.Core.ChangeEvents.CellChangeEventMessage message = cellChangeEventMessage2;
					if (message != null)
					{
						instance.cellChangeEventMessage = message;
					}
				}
			}
			if (instance == null)
			{
				ProtoReader.NoteObject(instance = new Belsavel.Core.ChangeEvents.MoveCellChangeEventMessage(), source);
			}
			return instance;
		}
		/// <summary>
		/// Writes a MoveWallDecoChangeEventMessage. Field 1 is the nested change event when
		/// non-null. Fields 2 to 6 hold x, z, newX, newZ and itemId, always written. Fields 7 and 8
		/// hold the old and new wall orientations.
		/// </summary>
		private static void Write(Belsavel.Core.ChangeEvents.MoveWallDecoChangeEventMessage instance, ProtoWriter dest)
		{
			if (instance.GetType() != typeof(Belsavel.Core.ChangeEvents.MoveWallDecoChangeEventMessage))
			{
				TypeModel.ThrowUnexpectedSubtype(typeof(Belsavel.Core.ChangeEvents.MoveWallDecoChangeEventMessage), instance.GetType());
			}
			// The nested member here is the capitalized ChangeEventMessage property, and the
			// ChangeEventMessage overload of Write serializes it.
			Belsavel.Core.ChangeEvents.ChangeEventMessage changeEventMessage = instance.ChangeEventMessage;
			if (changeEventMessage != null)
			{
				ProtoWriter.WriteFieldHeader(1, WireType.String, dest);
				SubItemToken token = ProtoWriter.StartSubItem(changeEventMessage, dest);
				Write(changeEventMessage, dest);
				ProtoWriter.EndSubItem(token, dest);
			}
			// The old position x and z and the new position newX and newZ are always written, even
			// when they are zero, unlike the move-cell targets.
			int num = instance.x;
			ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest);
			ProtoWriter.WriteInt32(num, dest);
			int num2 = instance.z;
			ProtoWriter.WriteFieldHeader(3, WireType.Variant, dest);
			ProtoWriter.WriteInt32(num2, dest);
			int num3 = instance.newX;
			ProtoWriter.WriteFieldHeader(4, WireType.Variant, dest);
			ProtoWriter.WriteInt32(num3, dest);
			int num4 = instance.newZ;
			ProtoWriter.WriteFieldHeader(5, WireType.Variant, dest);
			ProtoWriter.WriteInt32(num4, dest);
			int num5 = instance.itemId;
			ProtoWriter.WriteFieldHeader(6, WireType.Variant, dest);
			ProtoWriter.WriteInt32(num5, dest);
			// Only orientation values 0, 1 and 2 are accepted, each written as the same integer.
			// The header for field 7 is already written before the switch, so a value such as
			// (WallOrientation)3 calls ThrowEnumException after dest has received a dangling field
			// header.
			Belsavel.CellBoard.WallOrientation orientation = instance.orientation;
			ProtoWriter.WriteFieldHeader(7, WireType.Variant, dest);
			switch (orientation)
			{
			case ((Belsavel.CellBoard.WallOrientation)(0)):
				ProtoWriter.WriteInt32(0, dest);
				break;
			case ((Belsavel.CellBoard.WallOrientation)(1)):
				ProtoWriter.WriteInt32(1, dest);
				break;
			case ((Belsavel.CellBoard.WallOrientation)(2)):
				ProtoWriter.WriteInt32(2, dest);
				break;
			default:
				ProtoWriter.ThrowEnumException(dest, orientation);
				break;
			}
			// newOrientation follows the same 0, 1, 2 mapping in field 8, and any other value also
			// calls ThrowEnumException after its header is written.
			Belsavel.CellBoard.WallOrientation newOrientation = instance.newOrientation;
			ProtoWriter.WriteFieldHeader(8, WireType.Variant, dest);
			switch (newOrientation)
			{
			case ((Belsavel.CellBoard.WallOrientation)(0)):
				ProtoWriter.WriteInt32(0, dest);
				break;
			case ((Belsavel.CellBoard.WallOrientation)(1)):
				ProtoWriter.WriteInt32(1, dest);
				break;
			case ((Belsavel.CellBoard.WallOrientation)(2)):
				ProtoWriter.WriteInt32(2, dest);
				break;
			default:
				ProtoWriter.ThrowEnumException(dest, newOrientation);
				break;
			}
		}
	}
}
