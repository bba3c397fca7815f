/*
 * Reads and writes tile-related game messages in the protobuf wire format, field by field, as
 * static members of a partial protobuf-net TypeModel subclass. Each Write overload first requires
 * the exact message type, then emits its fields in rising field-number order and leaves out null
 * references. Nested messages go inside StartSubItem/EndSubItem and are written by the overload
 * that matches their type. Each Read overload loops over field headers until the reader reports
 * none left, creates the target object the first time it is needed, and skips unknown fields.
 * Nested fields are read by passing the object already held in that field to the matching Read
 * overload, so the data merges into it.
 */
using S8Protobuf;
using System.Collections.Generic;
using ProtoBuf;
using ProtoBuf.Meta;
using System;
using Belsavel.Game;

namespace Belsavel.Core.Protobuf
{
	public sealed partial class GarnoLor : TypeModel
	{
		/// <summary>
		/// Fills a TilePrimaryPropertyVortexMessage from the stream: field 1 goes to count, field 2
		/// to color and field 3 to tileSlotPropertyType, and any other field is skipped. A null
		/// argument is allowed, because every branch creates the instance before storing into it.
		/// If a field number repeats, the last value read wins.
		/// </summary>
		private static Belsavel.Game.TilePrimaryPropertyVortexMessage Read(Belsavel.Game.TilePrimaryPropertyVortexMessage serializable, ProtoReader protoBufReader)
		{
			int fieldNumber;
			// ReadFieldHeader returns zero or less once the current message or sub-item has no
			// more fields, which ends the loop.
			while ((fieldNumber = protoBufReader.ReadFieldHeader()) > 0)
			{
				// One int local holds the raw varint for each of the three fields before it is
				// stored or cast.
				int count;
				if (fieldNumber != 1)
				{
					if (fieldNumber != 2)
					{
						if (fieldNumber != 3)
						{
							// Unknown field numbers still create the instance, so a message made
							// only of unknown fields produces an empty object rather than null.
							if (serializable == null)
							{
								Belsavel.Game.TilePrimaryPropertyVortexMessage serializable2 = new Belsavel.Game.TilePrimaryPropertyVortexMessage();
								// The new instance is registered with the reader as soon as it
								// exists, before any of its fields are assigned.
								ProtoReader.NoteObject(serializable2, protoBufReader);
								serializable = serializable2;
							}
							// SkipField uses the header's wire type to step over the value, so
							// unknown data of any kind is passed over without being stored.
							protoBufReader.SkipField();
						}
						else
						{
							if (serializable == null)
							{
								Belsavel.Game.TilePrimaryPropertyVortexMessage serializable3 = new Belsavel.Game.TilePrimaryPropertyVortexMessage();
								ProtoReader.NoteObject(serializable3, protoBufReader);
								serializable = serializable3;
							}
							count = protoBufReader.ReadInt32();
							// The int is cast straight to the enum with no check, so a number that
							// no enum member names is still stored, e.g. 99 becomes
							// (TileSlotPropertyType)99.
							serializable.tileSlotPropertyType = (global::Belsavel.Game.TileSlotPropertyType)count;
						}
					}
					else
					{
						if (serializable == null)
						{
							Belsavel.Game.TilePrimaryPropertyVortexMessage serializable4 = new Belsavel.Game.TilePrimaryPropertyVortexMessage();
							ProtoReader.NoteObject(serializable4, protoBufReader);
							serializable = serializable4;
						}
						count = protoBufReader.ReadInt32();
						// Same direct cast for the color enum nested in Tile; on the wire the
						// color is just its underlying integer.
						serializable.color = (global::Belsavel.Game.Tile.Color)count;
					}
				}
				else
				{
					if (serializable == null)
					{
						Belsavel.Game.TilePrimaryPropertyVortexMessage serializable5 = new Belsavel.Game.TilePrimaryPropertyVortexMessage();
						ProtoReader.NoteObject(serializable5, protoBufReader);
						serializable = serializable5;
					}
					count = protoBufReader.ReadInt32();
					serializable.count = count;
				}
			}
			// If the stream held no fields at all, the loop never runs, and this still hands back
			// a fresh default instance instead of null.
			if (serializable == null)
			{
				Belsavel.Game.TilePrimaryPropertyVortexMessage serializable6 = new Belsavel.Game.TilePrimaryPropertyVortexMessage();
				ProtoReader.NoteObject(serializable6, protoBufReader);
				serializable = serializable6;
			}
			return serializable;
		}

		/// <summary>
		/// Writes a TileSlotPropertiesMessage: the types list as repeated field 1, then up to six
		/// nested messages in fields 2 to 7. A null list or nested message writes nothing for its
		/// field, and so does an empty list. The argument must not be null, because GetType is
		/// called on it first.
		/// </summary>
		private static void Write(TileSlotPropertiesMessage serializable, ProtoWriter protoBufWriter)
		{
			// Only the exact type is accepted. A subclass instance makes ThrowUnexpectedSubtype
			// throw, so fields declared only on the subclass can never be dropped silently.
			if (serializable.GetType() != typeof (TileSlotPropertiesMessage))
			{
                TypeModel.ThrowUnexpectedSubtype(typeof(TileSlotPropertiesMessage), serializable.GetType());
            }

			List<Belsavel.Game.TileSlotPropertyType> types = serializable.types;
			if (types != null)
			{
				// The list's struct enumerator is used directly and disposed in finally. Changing
				// the list while this loop runs makes MoveNext throw InvalidOperationException.
				List<Belsavel.Game.TileSlotPropertyType>.Enumerator enumerator = types.GetEnumerator();
				try
				{
					while (enumerator.MoveNext())
					{
						// Each enum value is written as its underlying int with its own field
						// header, so the repeated field is unpacked: a list of 3 entries produces
						// 3 separate field-1 headers.
						int num = (int)enumerator.Current;
						ProtoWriter.WriteFieldHeader(1, WireType.Variant, protoBufWriter);
						ProtoWriter.WriteInt32(num, protoBufWriter);
					}
				}
				finally
				{
					enumerator.Dispose();
				}
			}
			Belsavel.Game.TileSlotPropertyTrappedMessage trapped = serializable.trapped;
			if (trapped != null)
			{
				// WireType.String marks a length-delimited value. StartSubItem and EndSubItem wrap
				// the nested message so that its byte length is written in front of it, and the
				// token from StartSubItem must go back to the matching EndSubItem.
				ProtoWriter.WriteFieldHeader(2, WireType.String, protoBufWriter);
				SubItemToken token = ProtoWriter.StartSubItem(trapped, protoBufWriter);
				// Overload resolution on the static type picks the TileSlotPropertyTrappedMessage
				// writer further down, which writes that message's own field numbers inside the
				// sub-item.
				Write(trapped, protoBufWriter);
				ProtoWriter.EndSubItem(token, protoBufWriter);
			}
			Belsavel.Game.TileSlotPropertyWallMessage wallRight = serializable.wallRight;
			if (wallRight != null)
			{
				ProtoWriter.WriteFieldHeader(3, WireType.String, protoBufWriter);
				// wallRight and wallTop share one message type and one writer. Only their field
				// numbers, 3 and 4, tell them apart on the wire, so those numbers must not be
				// swapped.
				SubItemToken token2 = ProtoWriter.StartSubItem(wallRight, protoBufWriter);
				Write(wallRight, protoBufWriter);
				ProtoWriter.EndSubItem(token2, protoBufWriter);
			}
			Belsavel.Game.TileSlotPropertyWallMessage wallTop = serializable.wallTop;
			if (wallTop != null)
			{
				ProtoWriter.WriteFieldHeader(4, WireType.String, protoBufWriter);
				SubItemToken token3 = ProtoWriter.StartSubItem(wallTop, protoBufWriter);
				Write(wallTop, protoBufWriter);
				ProtoWriter.EndSubItem(token3, protoBufWriter);
			}
			Belsavel.Game.TileSlotPropertyChainMessage chain = serializable.chain;
			if (chain != null)
			{
				// The chain writer emits only repeated region ints, so a chain with a null or
				// empty list still writes a header and a zero-length sub-item here.
				ProtoWriter.WriteFieldHeader(5, WireType.String, protoBufWriter);
				SubItemToken token4 = ProtoWriter.StartSubItem(chain, protoBufWriter);
				Write(chain, protoBufWriter);
				ProtoWriter.EndSubItem(token4, protoBufWriter);
			}
			Belsavel.Game.TileSlotPropertyHoneyMessage honey = serializable.honey;
			if (honey != null)
			{
				ProtoWriter.WriteFieldHeader(6, WireType.String, protoBufWriter);
				SubItemToken token5 = ProtoWriter.StartSubItem(honey, protoBufWriter);
				Write(honey, protoBufWriter);
				ProtoWriter.EndSubItem(token5, protoBufWriter);
            }
            Belsavel.Game.TileSlotPropertyPlateMessage plate = serializable.plate;
            if (plate != null)
            {
				ProtoWriter.WriteFieldHeader(7, WireType.String, protoBufWriter);
				SubItemToken token6 = ProtoWriter.StartSubItem(plate, protoBufWriter);
				Write(plate, protoBufWriter);
				ProtoWriter.EndSubItem(token6, protoBufWriter);
            }
        }

		/// <summary>
		/// Reads a TileSlotPropertiesMessage from the stream. Field 1 is the repeated types list,
		/// fields 2 to 7 are nested messages, and any other field is skipped. The nested branches
		/// differ only in the field they target and the Read overload they call.
		/// </summary>
		private static TileSlotPropertiesMessage Read(TileSlotPropertiesMessage serializable, ProtoReader protoBufReader)
		{
			int fieldNumber;
			while ((fieldNumber = protoBufReader.ReadFieldHeader()) > 0)
			{
				if (fieldNumber != 1)
				{
					SubItemToken token3;
					Belsavel.Game.TileSlotPropertyTrappedMessage trapped;
					Belsavel.Game.TileSlotPropertyTrappedMessage serializable5;
					if (fieldNumber != 2)
					{
						Belsavel.Game.TileSlotPropertyWallMessage wallRight;
						Belsavel.Game.TileSlotPropertyWallMessage serializable7;
						if (fieldNumber != 3)
						{
							Belsavel.Game.TileSlotPropertyWallMessage wallTop;
							Belsavel.Game.TileSlotPropertyWallMessage serializable9;
							if (fieldNumber != 4)
							{
								SubItemToken token4;
								Belsavel.Game.TileSlotPropertyChainMessage chain;
								Belsavel.Game.TileSlotPropertyChainMessage serializable11;
								if (fieldNumber != 5)
								{
									SubItemToken token5;
									Belsavel.Game.TileSlotPropertyHoneyMessage honey;
									Belsavel.Game.TileSlotPropertyHoneyMessage serializable13;
									if (fieldNumber != 6)
									{
										SubItemToken token6;
										Belsavel.Game.TileSlotPropertyPlateMessage plate;
										Belsavel.Game.TileSlotPropertyPlateMessage serializable15;
										if (fieldNumber != 7)
										{
											// Unknown field: the container is still created before
											// the value is skipped, so a message made only of
											// unknown fields never comes back as null.
											if (serializable == null)
											{
												TileSlotPropertiesMessage serializable16 = new TileSlotPropertiesMessage();
												ProtoReader.NoteObject(serializable16, protoBufReader);
												serializable = serializable16;
											}

											protoBufReader.SkipField();
                                        }
										else
										{
											if (serializable == null)
											{
												TileSlotPropertiesMessage serializable17 = new TileSlotPropertiesMessage();
												ProtoReader.NoteObject(serializable17, protoBufReader);
												serializable = serializable17;
											}

											// Passing the current plate lets a repeated field 7
											// merge into the same object. If plate is still null,
											// the nested Read creates one.
											Belsavel.Game.TileSlotPropertyPlateMessage plate2 = serializable.plate;
											// StartSubItem limits the reader to the
											// length-prefixed bytes of this field, so the nested
											// Read loop ends at the sub-message boundary and not
											// at the end of the whole stream.
											token6 = ProtoReader.StartSubItem(protoBufReader);
											plate = Read(plate2, protoBufReader);
											ProtoReader.EndSubItem(token6, protoBufReader);
											serializable15 = plate;

											// The shown nested Read methods return either the
											// instance they were given or a new one, so the field
											// ends up holding whatever was filled.
											if (serializable15 != null)
											{
												serializable.plate = serializable15;
											}
                                        }
                                    }
									else
									{
										if (serializable == null)
										{
											TileSlotPropertiesMessage serializable18 = new TileSlotPropertiesMessage();
											ProtoReader.NoteObject(serializable18, protoBufReader);
											serializable = serializable18;
										}

										Belsavel.Game.TileSlotPropertyHoneyMessage honey2 = serializable.honey;
										token5 = ProtoReader.StartSubItem(protoBufReader);
										honey = Read(honey2, protoBufReader);
										ProtoReader.EndSubItem(token5, protoBufReader);
										serializable13 = honey;

										if (serializable13 != null)
										{
											serializable.honey = serializable13;
										}
                                    }
                                }
								else
								{
									if (serializable == null)
									{
										TileSlotPropertiesMessage serializable19 = new TileSlotPropertiesMessage();
										ProtoReader.NoteObject(serializable19, protoBufReader);
										serializable = serializable19;
									}

									Belsavel.Game.TileSlotPropertyChainMessage chain2 = serializable.chain;
									token4 = ProtoReader.StartSubItem(protoBufReader);
									chain = Read(chain2, protoBufReader);
									ProtoReader.EndSubItem(token4, protoBufReader);
									serializable11 = chain;

									if (serializable11 != null)
									{
										serializable.chain = serializable11;
									}
                                }
                            }
							else
							{
								if (serializable == null)
								{
									TileSlotPropertiesMessage serializable20 = new TileSlotPropertiesMessage();
									ProtoReader.NoteObject(serializable20, protoBufReader);
									serializable = serializable20;
								}

								Belsavel.Game.TileSlotPropertyWallMessage wallTop2 = serializable.wallTop;
								token3 = ProtoReader.StartSubItem(protoBufReader);
								wallTop = Read(wallTop2, protoBufReader);
								ProtoReader.EndSubItem(token3, protoBufReader);
								serializable9 = wallTop;

								if (serializable9 != null)
								{
									serializable.wallTop = serializable9;
								}
                            }
                        }
						else
						{
							if (serializable == null)
							{
								TileSlotPropertiesMessage serializable21 = new TileSlotPropertiesMessage();
								ProtoReader.NoteObject(serializable21, protoBufReader);
								serializable = serializable21;
							}

							Belsavel.Game.TileSlotPropertyWallMessage wallRight2 = serializable.wallRight;
							// token3 is declared in the enclosing scope and reused for the
							// wallRight, wallTop and trapped branches. It only has to live from
							// StartSubItem to its matching EndSubItem.
							token3 = ProtoReader.StartSubItem(protoBufReader);
							wallRight = Read(wallRight2, protoBufReader);
							ProtoReader.EndSubItem(token3, protoBufReader);
							serializable7 = wallRight;

							if (serializable7 != null)
							{
								serializable.wallRight = serializable7;
							}
                        }
                    }
					else
					{
						if (serializable == null)
						{
							TileSlotPropertiesMessage serializable22 = new TileSlotPropertiesMessage();
							ProtoReader.NoteObject(serializable22, protoBufReader);
							serializable = serializable22;
						}

						// The existing trapped object, if any, is handed to the nested reader, so
						// its count is replaced only when field 1 shows up again in the new data.
						Belsavel.Game.TileSlotPropertyTrappedMessage trapped2 = serializable.trapped;
						token3 = ProtoReader.StartSubItem(protoBufReader);
						trapped = Read(trapped2, protoBufReader);
						ProtoReader.EndSubItem(token3, protoBufReader);
						serializable5 = trapped;

						if (serializable5 != null)
						{
							serializable.trapped = serializable5;
						}
                    }
                }
				else
				{
					if (serializable == null)
					{
						TileSlotPropertiesMessage serializable23 = new TileSlotPropertiesMessage();
						ProtoReader.NoteObject(serializable23, protoBufReader);
						serializable = serializable23;
					}

					// The original list reference is kept so the code can tell afterwards whether
					// a new list had to be created.
					List<Belsavel.Game.TileSlotPropertyType> types = serializable.types;
					List<Belsavel.Game.TileSlotPropertyType> types_OrigReference = types;
					if (types == null)
					{
						types = new List<Belsavel.Game.TileSlotPropertyType>();
					}

					// Both encodings of a repeated enum are accepted. With the Variant wire type,
					// each value has its own header. With the String wire type, the values are
					// packed into one length-delimited block.
					if (protoBufReader.WireType != WireType.String)
					{
						// Unpacked form: after reading the first value, TryReadFieldHeader
						// consumes the next header only if it carries the same field number. For
						// example, three back-to-back field-1 entries 2, 5, 7 are read in one
						// do-while, giving [2, 5, 7].
						int tag = protoBufReader.FieldNumber;
						do
						{
							// If field 1 entries are split up by other fields, the outer loop
							// enters this branch again and appends to the same list instead of
							// replacing it.
							types.Add((Belsavel.Game.TileSlotPropertyType)protoBufReader.ReadInt32());
						}

						while (protoBufReader.TryReadFieldHeader(tag));
					}
					else
					{
						// Packed form: HasSubValue stays true while bytes remain inside the
						// sub-item, so a block holding the varints 2 and 5 adds two entries.
						SubItemToken token = ProtoReader.StartSubItem(protoBufReader);
						while (ProtoReader.HasSubValue(WireType.Variant, protoBufReader))
						{
							types.Add((Belsavel.Game.TileSlotPropertyType)protoBufReader.ReadInt32());
						}

						ProtoReader.EndSubItem(token, protoBufReader);
					}

					// A list created here has to be stored back on the message, while an existing
					// list was filled in place. So the reference is kept only when it differs from
					// the original, e.g. a null types on entry becomes a new list and is assigned.
					types_OrigReference = (types_OrigReference == types ? null : types);

					if (types_OrigReference != null)
					{
						serializable.types = types_OrigReference;
                    }
				}
			}

			// An empty stream still produces a default TileSlotPropertiesMessage, which callers
			// can rely on being non-null.
			if (serializable == null)
			{
				TileSlotPropertiesMessage serializable24 = new TileSlotPropertiesMessage();
				ProtoReader.NoteObject(serializable24, protoBufReader);
				serializable = serializable24;
			}

			return serializable;
		}

		/// <summary>
		/// Writes a TileSlotPropertyChainMessage as repeated int32 field 1, one header per region
		/// in list order. A null or empty list writes no fields at all.
		/// </summary>
		private static void Write(Belsavel.Game.TileSlotPropertyChainMessage serializable, ProtoWriter protoBufWriter)
		{
			if (serializable.GetType() != typeof (Belsavel.Game.TileSlotPropertyChainMessage))
			{
                TypeModel.ThrowUnexpectedSubtype(typeof(Belsavel.Game.TileSlotPropertyChainMessage), serializable.GetType());
            }

			List<int> regions = serializable.regions;
			if (regions != null)
			{
				List<int>.Enumerator enumerator = regions.GetEnumerator();
				try
				{
					while (enumerator.MoveNext())
					{
						int num = enumerator.Current;
						// Region values are written unpacked. The chain reader accepts both this
						// form and the packed form.
						ProtoWriter.WriteFieldHeader(1, WireType.Variant, protoBufWriter);
						ProtoWriter.WriteInt32(num, protoBufWriter);
					}
				}
				finally
				{
					enumerator.Dispose();
				}
			}
		}

		/// <summary>
		/// Reads a TileSlotPropertyChainMessage. Field 1 adds each int to the regions list in
		/// either packed or unpacked form, and all other fields are skipped. Values are appended,
		/// so an instance passed in with existing regions keeps them, and the new ones follow.
		/// </summary>
		private static Belsavel.Game.TileSlotPropertyChainMessage Read(Belsavel.Game.TileSlotPropertyChainMessage serializable, ProtoReader protoBufReader)
		{
			int fieldNumber;
			while ((fieldNumber = protoBufReader.ReadFieldHeader()) > 0)
			{
				if (fieldNumber != 1)
				{
					if (serializable == null)
					{
						Belsavel.Game.TileSlotPropertyChainMessage serializable2 = new Belsavel.Game.TileSlotPropertyChainMessage();
						ProtoReader.NoteObject(serializable2, protoBufReader);
						serializable = serializable2;
					}

					protoBufReader.SkipField();
				}
				else
				{
					if (serializable == null)
					{
						Belsavel.Game.TileSlotPropertyChainMessage serializable3 = new Belsavel.Game.TileSlotPropertyChainMessage();
						ProtoReader.NoteObject(serializable3, protoBufReader);
						serializable = serializable3;
					}

					List<int> regions = serializable.regions;
					List<int> regions2 = regions;
					if (regions == null)
					{
						regions = new List<int>();
					}

					// Same two-encoding handling as the types list in the container reader: a
					// Variant field with repeated headers, or one length-delimited block of
					// varints.
					if (protoBufReader.WireType != WireType.String)
					{
						int tag = protoBufReader.FieldNumber;
						do
						{
							regions.Add(protoBufReader.ReadInt32());
						}

						while (protoBufReader.TryReadFieldHeader(tag));
					}
					else
					{
						SubItemToken token = ProtoReader.StartSubItem(protoBufReader);
						while (ProtoReader.HasSubValue(WireType.Variant, protoBufReader))
						{
							regions.Add(protoBufReader.ReadInt32());
						}

						ProtoReader.EndSubItem(token, protoBufReader);
					}

					// The regions property is reassigned only when a new list was created here. A
					// list that already existed was filled in place.
					regions2 = (regions2 == regions ? null : regions);

					if (regions2 != null)
					{
						serializable.regions = regions2;
                    }
				}
			}

			if (serializable == null)
			{
				Belsavel.Game.TileSlotPropertyChainMessage serializable4 = new Belsavel.Game.TileSlotPropertyChainMessage();
				ProtoReader.NoteObject(serializable4, protoBufReader);
				serializable = serializable4;
			}

			return serializable;
		}

		/// <summary>
		/// Writes a TileSlotPropertyHoneyMessage as the single int32 field 1. The count is written
		/// even when it is zero, so a honey sub-item is never empty on the wire.
		/// </summary>
		private static void Write(Belsavel.Game.TileSlotPropertyHoneyMessage serializable, ProtoWriter protoBufWriter)
		{
			if (serializable.GetType() != typeof (Belsavel.Game.TileSlotPropertyHoneyMessage))
			{
                TypeModel.ThrowUnexpectedSubtype(typeof(Belsavel.Game.TileSlotPropertyHoneyMessage), serializable.GetType());
            }

			int count = serializable.count;
			ProtoWriter.WriteFieldHeader(1, WireType.Variant, protoBufWriter);
			ProtoWriter.WriteInt32(count, protoBufWriter);
		}

		/// <summary>
		/// Reads field 1 into count and skips anything else. If field 1 appears more than once,
		/// only the last value read is kept.
		/// </summary>
		private static Belsavel.Game.TileSlotPropertyHoneyMessage Read(Belsavel.Game.TileSlotPropertyHoneyMessage serializable, ProtoReader protoBufReader)
		{
			int fieldNumber;
			while ((fieldNumber = protoBufReader.ReadFieldHeader()) > 0)
			{
				if (fieldNumber != 1)
				{
					if (serializable == null)
					{
						Belsavel.Game.TileSlotPropertyHoneyMessage serializable2 = new Belsavel.Game.TileSlotPropertyHoneyMessage();
						ProtoReader.NoteObject(serializable2, protoBufReader);
						serializable = serializable2;
					}

					protoBufReader.SkipField();
				}
				else
				{
					if (serializable == null)
					{
						Belsavel.Game.TileSlotPropertyHoneyMessage serializable3 = new Belsavel.Game.TileSlotPropertyHoneyMessage();
						ProtoReader.NoteObject(serializable3, protoBufReader);
						serializable = serializable3;
					}

					int count = protoBufReader.ReadInt32();
					serializable.count = count;
				}
			}

			if (serializable == null)
			{
				Belsavel.Game.TileSlotPropertyHoneyMessage serializable4 = new Belsavel.Game.TileSlotPropertyHoneyMessage();
				ProtoReader.NoteObject(serializable4, protoBufReader);
				serializable = serializable4;
			}

			return serializable;
		}

		/// <summary>
		/// Writes a TileSlotPropertyPlateMessage. It has the same layout as the honey writer: count
		/// as int32 field 1, always written, including zero.
		/// </summary>
		private static void Write(Belsavel.Game.TileSlotPropertyPlateMessage serializable, ProtoWriter protoBufWriter)
		{
			if (serializable.GetType() != typeof (Belsavel.Game.TileSlotPropertyPlateMessage))
			{
                TypeModel.ThrowUnexpectedSubtype(typeof(Belsavel.Game.TileSlotPropertyPlateMessage), serializable.GetType());
            }

			int count = serializable.count;
			ProtoWriter.WriteFieldHeader(1, WireType.Variant, protoBufWriter);
			ProtoWriter.WriteInt32(count, protoBufWriter);
		}

		/// <summary>
		/// Reads a plate message: field 1 sets count, the last occurrence wins, and unknown fields
		/// are skipped. Like the other readers, it returns a new instance when given null and the
		/// stream is empty.
		/// </summary>
		private static Belsavel.Game.TileSlotPropertyPlateMessage Read(Belsavel.Game.TileSlotPropertyPlateMessage serializable, ProtoReader protoBufReader)
		{
			int fieldNumber;
			while ((fieldNumber = protoBufReader.ReadFieldHeader()) > 0)
			{
				if (fieldNumber != 1)
				{
					if (serializable == null)
					{
						Belsavel.Game.TileSlotPropertyPlateMessage serializable2 = new Belsavel.Game.TileSlotPropertyPlateMessage();
						ProtoReader.NoteObject(serializable2, protoBufReader);
						serializable = serializable2;
					}

					protoBufReader.SkipField();
				}
				else
				{
					if (serializable == null)
					{
						Belsavel.Game.TileSlotPropertyPlateMessage serializable3 = new Belsavel.Game.TileSlotPropertyPlateMessage();
						ProtoReader.NoteObject(serializable3, protoBufReader);
						serializable = serializable3;
					}

					int count = protoBufReader.ReadInt32();
					serializable.count = count;
				}
			}

			if (serializable == null)
			{
				Belsavel.Game.TileSlotPropertyPlateMessage serializable4 = new Belsavel.Game.TileSlotPropertyPlateMessage();
				ProtoReader.NoteObject(serializable4, protoBufReader);
				serializable = serializable4;
			}

			return serializable;
		}

		/// <summary>
		/// Writes a TileSlotPropertyTrappedMessage. Count is the only field, int32 field 1, always
		/// written.
		/// </summary>
		private static void Write(Belsavel.Game.TileSlotPropertyTrappedMessage serializable, ProtoWriter protoBufWriter)
		{
			if (serializable.GetType() != typeof (Belsavel.Game.TileSlotPropertyTrappedMessage))
			{
                TypeModel.ThrowUnexpectedSubtype(typeof(Belsavel.Game.TileSlotPropertyTrappedMessage), serializable.GetType());
            }

			int count = serializable.count;
			ProtoWriter.WriteFieldHeader(1, WireType.Variant, protoBufWriter);
			ProtoWriter.WriteInt32(count, protoBufWriter);
		}

		/// <summary>
		/// Reads a trapped message the same way as honey and plate, so the three stay
		/// wire-compatible as long as each keeps count at field 1.
		/// </summary>
		private static Belsavel.Game.TileSlotPropertyTrappedMessage Read(Belsavel.Game.TileSlotPropertyTrappedMessage serializable, ProtoReader protoBufReader)
		{
			int fieldNumber;
			while ((fieldNumber = protoBufReader.ReadFieldHeader()) > 0)
			{
				if (fieldNumber != 1)
				{
					if (serializable == null)
					{
						Belsavel.Game.TileSlotPropertyTrappedMessage serializable2 = new Belsavel.Game.TileSlotPropertyTrappedMessage();
						ProtoReader.NoteObject(serializable2, protoBufReader);
						serializable = serializable2;
					}

					protoBufReader.SkipField();
				}
				else
				{
					if (serializable == null)
					{
						Belsavel.Game.TileSlotPropertyTrappedMessage serializable3 = new Belsavel.Game.TileSlotPropertyTrappedMessage();
						ProtoReader.NoteObject(serializable3, protoBufReader);
						serializable = serializable3;
					}

					int count = protoBufReader.ReadInt32();
					serializable.count = count;
				}
			}

			if (serializable == null)
			{
				Belsavel.Game.TileSlotPropertyTrappedMessage serializable4 = new Belsavel.Game.TileSlotPropertyTrappedMessage();
				ProtoReader.NoteObject(serializable4, protoBufReader);
				serializable = serializable4;
			}

			return serializable;
		}

		/// <summary>
		/// Writes a TileSlotPropertyWallMessage as three fields that are always present: type as
		/// its enum integer in field 1, permanent as a varint boolean in field 2, and count in
		/// field 3. Default values are written too.
		/// </summary>
		private static void Write(Belsavel.Game.TileSlotPropertyWallMessage serializable, ProtoWriter protoBufWriter)
		{
			if (serializable.GetType() != typeof (Belsavel.Game.TileSlotPropertyWallMessage))
			{
                TypeModel.ThrowUnexpectedSubtype(typeof(Belsavel.Game.TileSlotPropertyWallMessage), serializable.GetType());
            }

			int type = (int)serializable.type;
			ProtoWriter.WriteFieldHeader(1, WireType.Variant, protoBufWriter);
			ProtoWriter.WriteInt32(type, protoBufWriter);
			bool permanent = serializable.permanent;
			ProtoWriter.WriteFieldHeader(2, WireType.Variant, protoBufWriter);
			ProtoWriter.WriteBoolean(permanent, protoBufWriter);
			int count = serializable.count;
			ProtoWriter.WriteFieldHeader(3, WireType.Variant, protoBufWriter);
			ProtoWriter.WriteInt32(count, protoBufWriter);
		}

		/// <summary>
		/// Reads a wall message. Field 1 is cast to TileSlotPropertyType, field 2 is read as a
		/// boolean and field 3 is read as count. The int local named type is reused for the raw
		/// count value as well.
		/// </summary>
		private static Belsavel.Game.TileSlotPropertyWallMessage Read(Belsavel.Game.TileSlotPropertyWallMessage serializable, ProtoReader protoBufReader)
		{
			int fieldNumber;
			while ((fieldNumber = protoBufReader.ReadFieldHeader()) > 0)
			{
				int type;
				if (fieldNumber != 1)
				{
					if (fieldNumber != 2)
					{
						if (fieldNumber != 3)
						{
							if (serializable == null)
							{
								Belsavel.Game.TileSlotPropertyWallMessage serializable2 = new Belsavel.Game.TileSlotPropertyWallMessage();
								ProtoReader.NoteObject(serializable2, protoBufReader);
								serializable = serializable2;
							}
							protoBufReader.SkipField();
						}
						else
						{
							if (serializable == null)
							{
								Belsavel.Game.TileSlotPropertyWallMessage serializable3 = new Belsavel.Game.TileSlotPropertyWallMessage();
								ProtoReader.NoteObject(serializable3, protoBufReader);
								serializable = serializable3;
							}
							type = protoBufReader.ReadInt32();
							serializable.count = type;
						}
					}
					else
					{
						if (serializable == null)
						{
							Belsavel.Game.TileSlotPropertyWallMessage serializable4 = new Belsavel.Game.TileSlotPropertyWallMessage();
							ProtoReader.NoteObject(serializable4, protoBufReader);
							serializable = serializable4;
						}
						// ReadBoolean reads the varint for field 2. The writer above encodes
						// permanent with WriteBoolean, so the two sides agree.
						bool permanent = protoBufReader.ReadBoolean();
						serializable.permanent = permanent;
					}
				}
				else
				{
					if (serializable == null)
					{
						Belsavel.Game.TileSlotPropertyWallMessage serializable5 = new Belsavel.Game.TileSlotPropertyWallMessage();
						ProtoReader.NoteObject(serializable5, protoBufReader);
						serializable = serializable5;
					}
					type = protoBufReader.ReadInt32();
					// As elsewhere, the int is cast to the enum without a range check.
					serializable.type = (global::Belsavel.Game.TileSlotPropertyType)type;
				}
			}

			if (serializable == null)
			{
				Belsavel.Game.TileSlotPropertyWallMessage serializable6 = new Belsavel.Game.TileSlotPropertyWallMessage();
				ProtoReader.NoteObject(serializable6, protoBufReader);
				serializable = serializable6;
			}

			return serializable;
		}

		/// <summary>
		/// Writes a TileToPrefabMapMessage in fields 1 to 17. The dictionary-typed members become
		/// nested sub-items through the IntToStringDictionaryMessage writer, and the three string
		/// members are written directly. Null members are left out.
		/// </summary>
		private static void Write(Belsavel.Game.TileToPrefabMapMessage serializable, ProtoWriter protoBufWriter)
		{
			if (serializable.GetType() != typeof (Belsavel.Game.TileToPrefabMapMessage))
			{
                TypeModel.ThrowUnexpectedSubtype(typeof(Belsavel.Game.TileToPrefabMapMessage), serializable.GetType());
            }

            IntToStringDictionaryMessage normalTiles = serializable.normalTiles;
			if (normalTiles != null)
			{
				ProtoWriter.WriteFieldHeader(1, WireType.String, protoBufWriter);
				SubItemToken token = ProtoWriter.StartSubItem(normalTiles, protoBufWriter);
				Write(normalTiles, protoBufWriter);
				ProtoWriter.EndSubItem(token, protoBufWriter);
			}
			// The local is named blasterTiles, but it reads rowBlasterTiles. Field 2 carries the
			// row blaster map.
			IntToStringDictionaryMessage blasterTiles = serializable.rowBlasterTiles;
			if (blasterTiles != null)
			{
				ProtoWriter.WriteFieldHeader(2, WireType.String, protoBufWriter);
				SubItemToken token2 = ProtoWriter.StartSubItem(blasterTiles, protoBufWriter);
				Write(blasterTiles, protoBufWriter);
				ProtoWriter.EndSubItem(token2, protoBufWriter);
			}
			IntToStringDictionaryMessage columnBlasterTiles = serializable.columnBlasterTiles;
			if (columnBlasterTiles != null)
			{
				ProtoWriter.WriteFieldHeader(3, WireType.String, protoBufWriter);
				SubItemToken token3 = ProtoWriter.StartSubItem(columnBlasterTiles, protoBufWriter);
				Write(columnBlasterTiles, protoBufWriter);
				ProtoWriter.EndSubItem(token3, protoBufWriter);
			}
			IntToStringDictionaryMessage crossBlasterTiles = serializable.crossBlasterTiles;
			if (crossBlasterTiles != null)
			{
				ProtoWriter.WriteFieldHeader(4, WireType.String, protoBufWriter);
				SubItemToken token4 = ProtoWriter.StartSubItem(crossBlasterTiles, protoBufWriter);
				Write(crossBlasterTiles, protoBufWriter);
				ProtoWriter.EndSubItem(token4, protoBufWriter);
			}
			IntToStringDictionaryMessage bombTiles = serializable.bombTiles;
			if (bombTiles != null)
			{
				ProtoWriter.WriteFieldHeader(5, WireType.String, protoBufWriter);
				SubItemToken token5 = ProtoWriter.StartSubItem(bombTiles, protoBufWriter);
				Write(bombTiles, protoBufWriter);
				ProtoWriter.EndSubItem(token5, protoBufWriter);
			}
			// The strings are written as length-delimited UTF-8 without a sub-item. An empty
			// string is not null, so it still writes a header and a zero length.
			string typeDestroyerTile = serializable.typeDestroyerTile;
			if (typeDestroyerTile != null)
			{
				ProtoWriter.WriteFieldHeader(6, WireType.String, protoBufWriter);
				ProtoWriter.WriteString(typeDestroyerTile, protoBufWriter);
			}
			IntToStringDictionaryMessage propertyTiles = serializable.propertyTiles;
			if (propertyTiles != null)
			{
				ProtoWriter.WriteFieldHeader(7, WireType.String, protoBufWriter);
				SubItemToken token6 = ProtoWriter.StartSubItem(propertyTiles, protoBufWriter);
				Write(propertyTiles, protoBufWriter);
				ProtoWriter.EndSubItem(token6, protoBufWriter);
			}
			IntToStringDictionaryMessage blasterExplodeArmParticles = serializable.blasterExplodeArmParticles;
			if (blasterExplodeArmParticles != null)
			{
				ProtoWriter.WriteFieldHeader(8, WireType.String, protoBufWriter);
				SubItemToken token7 = ProtoWriter.StartSubItem(blasterExplodeArmParticles, protoBufWriter);
				Write(blasterExplodeArmParticles, protoBufWriter);
				ProtoWriter.EndSubItem(token7, protoBufWriter);
			}
			IntToStringDictionaryMessage blasterExplodeCenterParticles = serializable.blasterExplodeCenterParticles;
			if (blasterExplodeCenterParticles != null)
			{
				ProtoWriter.WriteFieldHeader(9, WireType.String, protoBufWriter);
				SubItemToken token8 = ProtoWriter.StartSubItem(blasterExplodeCenterParticles, protoBufWriter);
				Write(blasterExplodeCenterParticles, protoBufWriter);
				ProtoWriter.EndSubItem(token8, protoBufWriter);
			}
			IntToStringDictionaryMessage bombExplodeParticles = serializable.bombExplodeParticles;
			if (bombExplodeParticles != null)
			{
				ProtoWriter.WriteFieldHeader(10, WireType.String, protoBufWriter);
				SubItemToken token9 = ProtoWriter.StartSubItem(bombExplodeParticles, protoBufWriter);
				Write(bombExplodeParticles, protoBufWriter);
				ProtoWriter.EndSubItem(token9, protoBufWriter);
			}
			IntToStringDictionaryMessage blasterSquishCenterParticles = serializable.blasterSquishCenterParticles;
			if (blasterSquishCenterParticles != null)
			{
				ProtoWriter.WriteFieldHeader(11, WireType.String, protoBufWriter);
				SubItemToken token10 = ProtoWriter.StartSubItem(blasterSquishCenterParticles, protoBufWriter);
				Write(blasterSquishCenterParticles, protoBufWriter);
				ProtoWriter.EndSubItem(token10, protoBufWriter);
			}
			// vortexColoredTiles and vortexTileSlotPropertyTiles are separate dictionaries in
			// fields 12 and 13, and they must not be reordered, because readers match them by
			// number.
			IntToStringDictionaryMessage vortexColoredTiles = serializable.vortexColoredTiles;
			if (vortexColoredTiles != null)
			{
				ProtoWriter.WriteFieldHeader(12, WireType.String, protoBufWriter);
				SubItemToken token11 = ProtoWriter.StartSubItem(vortexColoredTiles, protoBufWriter);
				Write(vortexColoredTiles, protoBufWriter);
				ProtoWriter.EndSubItem(token11, protoBufWriter);
			}
			IntToStringDictionaryMessage vortexTileSlotPropertyTiles = serializable.vortexTileSlotPropertyTiles;
			if (vortexTileSlotPropertyTiles != null)
			{
				ProtoWriter.WriteFieldHeader(13, WireType.String, protoBufWriter);
				SubItemToken token12 = ProtoWriter.StartSubItem(vortexTileSlotPropertyTiles, protoBufWriter);
				Write(vortexTileSlotPropertyTiles, protoBufWriter);
				ProtoWriter.EndSubItem(token12, protoBufWriter);
			}
			IntToStringDictionaryMessage blasterTileMaterial = serializable.blasterTileMaterial;
			if (blasterTileMaterial != null)
			{
				ProtoWriter.WriteFieldHeader(14, WireType.String, protoBufWriter);
				SubItemToken token13 = ProtoWriter.StartSubItem(blasterTileMaterial, protoBufWriter);
				Write(blasterTileMaterial, protoBufWriter);
				ProtoWriter.EndSubItem(token13, protoBufWriter);
			}
			string blasterTilePrefabName = serializable.blasterTilePrefabName;
			if (blasterTilePrefabName != null)
			{
				ProtoWriter.WriteFieldHeader(15, WireType.String, protoBufWriter);
				ProtoWriter.WriteString(blasterTilePrefabName, protoBufWriter);
			}
			IntToStringDictionaryMessage bombTileMaterial = serializable.bombTileMaterial;
			if (bombTileMaterial != null)
			{
				// The hex constants continue the sequence: 0x10 is field 16 and 0x11 is field 17.
				// From field 16 on, the protobuf tag (field number shifted left three bits, plus
				// wire type) no longer fits in one varint byte, so these headers take two bytes.
				ProtoWriter.WriteFieldHeader(0x10, WireType.String, protoBufWriter);
				SubItemToken token14 = ProtoWriter.StartSubItem(bombTileMaterial, protoBufWriter);
				Write(bombTileMaterial, protoBufWriter);
				ProtoWriter.EndSubItem(token14, protoBufWriter);
			}
			// bombTilePrefabName is the last field written, as field 17, and it is skipped when
			// null, just like the other strings.
			string bombTilePrefabName = serializable.bombTilePrefabName;
			if (bombTilePrefabName != null)
			{
				ProtoWriter.WriteFieldHeader(0x11, WireType.String, protoBufWriter);
				ProtoWriter.WriteString(bombTilePrefabName, protoBufWriter);
			}
		}
	}
}
