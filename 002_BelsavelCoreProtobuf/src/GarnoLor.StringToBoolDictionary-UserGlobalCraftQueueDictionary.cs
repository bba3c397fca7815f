/*
 * Converts dictionary messages to and from the protobuf wire format, each held as two parallel
 * arrays with keys in field 1 and values in field 2. Each Write method runs the message's
 * pre-serialize hook, rejects subclass instances, then emits every non-null key and value as its
 * own tagged entry. Each Read method loops over field headers, gathers each run of same-numbered
 * entries into a list, copies the list into an array on the message and skips unknown fields. The
 * message instance is created on the first field or at the end, so even an empty stream yields an
 * object, and the post-deserialize hook runs last. Nested message values are framed as
 * length-delimited sub-items and passed to the Read or Write overload for the element type, so
 * keys and values are paired only by their position in the two arrays.
 */
using System;
using System.Collections.Generic;
using ProtoBuf.Meta;
using ProtoBuf;
using Belsavel.StormLib;
using Belsavel.StormLib.Networking;
using Belsavel.StormLib.Protocol;
using Belsavel.FacebookSocial.Protobuf;

namespace Belsavel.Core.Protobuf
{
		public sealed partial class GarnoLor : TypeModel
		{
				/// <summary>
				/// Rebuilds a string-to-bool dictionary from the reader. It fills _value in place
				/// when one is passed, or creates one, and returns it with keys and values set from
				/// fields 1 and 2.
				/// </summary>
				static StringToBoolDictionaryMessage Read(StringToBoolDictionaryMessage _value, ProtoReader reader) 
				{

						int num;
						// ReadFieldHeader returns zero when the current message or sub-item ends,
						// which ends the loop; any positive result is a field number to dispatch
						// on.
						while((num = reader.ReadFieldHeader()) > 0)
						{
								switch(num)
								{
										case 1:
												{

														// The instance is created here, not before the loop,
														// so a caller-supplied object is filled in place.
														// NoteObject registers a new instance with the
														// reader before any of its contents are read.
														if (_value == null)
																ProtoReader.NoteObject(_value = new StringToBoolDictionaryMessage(), reader);

														List<System.String> list = new List<System.String>();
														// The field number is kept so that
														// TryReadFieldHeader consumes the next header only
														// when it repeats this field; a run of consecutive
														// field 1 entries thus becomes one list.
														int field = reader.FieldNumber;
														do 
														{

																list.Add(reader.ReadString());

														} while (reader.TryReadFieldHeader(field));

														// The new array replaces keys outright rather than
														// appending. Keys "a" and "b", then a value, then
														// key "c" as a separate run leave keys as just
														// ["c"].
														string[] val = new string[list.Count];
														list.CopyTo( val, 0);
														val = val;
														if (val != null)
																_value.keys = val;

												}
												continue;

										case 2:
												{

														if (_value == null)
																ProtoReader.NoteObject(_value = new StringToBoolDictionaryMessage(), reader);

														List<System.Boolean> list = new List<System.Boolean>();

														// Repeated bools may arrive unpacked, each with its
														// own Variant header, or packed into one
														// length-delimited block. The wire type of the
														// current header tells which form follows.
														if (reader.WireType != WireType.String)
														{
																int field = reader.FieldNumber;
																do 
																{

																		list.Add(reader.ReadBoolean());

																} while (reader.TryReadFieldHeader(field));
														}
														else
														{
																// StartSubItem limits the reader to the packed
																// block's length, and HasSubValue stays true until
																// that length is used up. EndSubItem must follow to
																// restore the outer limit before the next header is
																// read. A 3-byte block 01 00 01 yields true, false,
																// true.
																SubItemToken st = ProtoReader.StartSubItem(reader);
																while (ProtoReader.HasSubValue(ProtoBuf.WireType.Variant, reader))
																{

																		list.Add(reader.ReadBoolean());

																}
																ProtoReader.EndSubItem(st, reader);
														}

														bool[] val = new bool[list.Count];
														list.CopyTo( val, 0);
														val = val;
														if (val != null)
																_value.values = val;

												}
												continue;

								}

								// An unknown field number still forces the instance to exist.
								// SkipField then discards the value according to its wire type, so
								// the next header is read from the right position.
								if (_value == null)
										ProtoReader.NoteObject(_value = new StringToBoolDictionaryMessage(), reader);

								reader.SkipField ();

						}

						// This is reached even for an empty stream: zero fields still return a new
						// instance, with keys and values left as its constructor sets them.
						if (_value == null)
								ProtoReader.NoteObject(_value = new StringToBoolDictionaryMessage(), reader);

						// The post-deserialize hook runs once, after both arrays are assigned, so
						// it sees the final keys and values together.
						_value.AfterProtobufDeserialize();

						return _value;

				}


				/// <summary>
				/// Writes keys as field 1 and values as field 2, each element behind its own
				/// header. The pre-serialize hook runs first, so any state it prepares is what gets
				/// written.
				/// </summary>
				static void Write(StringToFloatDictionaryMessage _value, ProtoWriter writer) 
				{

						_value.BeforeProtbufSerialize();

						// Only the exact declared type is accepted; a subclass instance throws
						// here, before any byte is written.
						if (_value.GetType() != typeof(StringToFloatDictionaryMessage)) 
								ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(StringToFloatDictionaryMessage), _value.GetType());

						System.String[] val = _value.keys;
						if (val != null)
						{
								foreach (System.String _item in val)
								{

										// Null keys are dropped. Keys ["a", null, "c"] put two
										// field 1 entries on the wire and read back as ["a", "c"],
										// while all three float values are still written.
										if (_item == null)
												continue;

										ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
										ProtoWriter.WriteString (_item, writer);

								}
						}

						System.Single[] val0 = _value.values;
						if (val0 != null)
						{
								foreach (System.Single _item in val0)
								{

										// Floats are written unpacked, as one Fixed32 header plus
										// four bytes each. The matching Read accepts this form as
										// well as a packed block.
										ProtoWriter.WriteFieldHeader(2, WireType.Fixed32, writer);
										ProtoWriter.WriteSingle (_item, writer);

								}
						}

				}

				/// <summary>
				/// Has the same shape as the bool reader, but values are 32-bit floats, so a packed
				/// block is walked with the Fixed32 wire type.
				/// </summary>
				static StringToFloatDictionaryMessage Read(StringToFloatDictionaryMessage _value, ProtoReader reader) 
				{

						int num;
						while((num = reader.ReadFieldHeader()) > 0)
						{
								switch(num)
								{
										case 1:
												{

														if (_value == null)
																ProtoReader.NoteObject(_value = new StringToFloatDictionaryMessage(), reader);

														List<System.String> list = new List<System.String>();
														int field = reader.FieldNumber;
														do 
														{

																// ReadString consumes one length-prefixed string per
																// key entry; an empty string on the wire becomes an
																// empty key, not a skipped one.
																list.Add(reader.ReadString());

														} while (reader.TryReadFieldHeader(field));

														string[] val = new string[list.Count];
														list.CopyTo( val, 0);
														val = val;
														if (val != null)
																_value.keys = val;

												}
												continue;

										case 2:
												{

														if (_value == null)
																ProtoReader.NoteObject(_value = new StringToFloatDictionaryMessage(), reader);

														List<System.Single> list = new List<System.Single>();

														// Inside a packed block floats are fixed four-byte
														// values, so HasSubValue is asked for Fixed32. A
														// 12-byte block yields three floats.
														if (reader.WireType != WireType.String)
														{
																int field = reader.FieldNumber;
																do 
																{

																		list.Add(reader.ReadSingle());

																} while (reader.TryReadFieldHeader(field));
														}
														else
														{
																// The sub-item token must be passed back to
																// EndSubItem; without it the reader would stay
																// confined to the packed block and misread the next
																// header.
																SubItemToken st = ProtoReader.StartSubItem(reader);
																while (ProtoReader.HasSubValue(ProtoBuf.WireType.Fixed32, reader))
																{

																		list.Add(reader.ReadSingle());

																}
																ProtoReader.EndSubItem(st, reader);
														}

														float[] val = new float[list.Count];
														list.CopyTo( val, 0);
														val = val;
														if (val != null)
																_value.values = val;

												}
												continue;

								}

								if (_value == null)
										ProtoReader.NoteObject(_value = new StringToFloatDictionaryMessage(), reader);

								// Skipping keeps any field other than 1 and 2 from stopping the
								// read, so newer data with extra fields still loads its keys and
								// values.
								reader.SkipField ();

						}

						if (_value == null)
								ProtoReader.NoteObject(_value = new StringToFloatDictionaryMessage(), reader);

						// The hook runs only after the loop ends, so it never sees a half-filled
						// message.
						_value.AfterProtobufDeserialize();

						return _value;

				}


				/// <summary>
				/// Writes int values as Variant entries. WriteInt32 encodes a negative number as a
				/// sign-extended varint, so -1 takes ten bytes while 1 takes one.
				/// </summary>
				static void Write(StringToIntDictionaryMessage _value, ProtoWriter writer) 
				{

						_value.BeforeProtbufSerialize();

						if (_value.GetType() != typeof(StringToIntDictionaryMessage)) 
								ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(StringToIntDictionaryMessage), _value.GetType());

						System.String[] val = _value.keys;
						if (val != null)
						{
								foreach (System.String _item in val)
								{

										if (_item == null)
												continue;

										// Each key gets a String-wire-type header because strings
										// are length-delimited; field 1 always carries that wire
										// type here.
										ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
										ProtoWriter.WriteString (_item, writer);

								}
						}

						System.Int32[] val0 = _value.values;
						if (val0 != null)
						{
								foreach (System.Int32 _item in val0)
								{

										ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
										ProtoWriter.WriteInt32 (_item, writer);

								}
						}

				}

				/// <summary>
				/// Reads string keys and Int32 values. Values may come unpacked as separate Variant
				/// entries or packed into one length-delimited block.
				/// </summary>
				static StringToIntDictionaryMessage Read(StringToIntDictionaryMessage _value, ProtoReader reader) 
				{

						int num;
						while((num = reader.ReadFieldHeader()) > 0)
						{
								switch(num)
								{
										case 1:
												{

														if (_value == null)
																ProtoReader.NoteObject(_value = new StringToIntDictionaryMessage(), reader);

														List<System.String> list = new List<System.String>();
														int field = reader.FieldNumber;
														do 
														{

																list.Add(reader.ReadString());

														} while (reader.TryReadFieldHeader(field));

														string[] val = new string[list.Count];
														list.CopyTo( val, 0);
														val = val;
														if (val != null)
																_value.keys = val;

												}
												continue;

										case 2:
												{

														if (_value == null)
																ProtoReader.NoteObject(_value = new StringToIntDictionaryMessage(), reader);

														List<System.Int32> list = new List<System.Int32>();

														// A String wire type on field 2 can only mean a
														// packed block of varints, since an Int32 is never
														// length-delimited on its own.
														if (reader.WireType != WireType.String)
														{
																int field = reader.FieldNumber;
																do 
																{

																		list.Add(reader.ReadInt32());

																} while (reader.TryReadFieldHeader(field));
														}
														else
														{
																SubItemToken st = ProtoReader.StartSubItem(reader);
																// Each ReadInt32 inside the block consumes one
																// varint of 1 to 10 bytes, so the element count
																// comes from walking the block, not from its length.
																while (ProtoReader.HasSubValue(ProtoBuf.WireType.Variant, reader))
																{

																		list.Add(reader.ReadInt32());

																}
																ProtoReader.EndSubItem(st, reader);
														}

														int[] val = new int[list.Count];
														list.CopyTo( val, 0);
														val = val;
														if (val != null)
																_value.values = val;

												}
												continue;

								}

								if (_value == null)
										ProtoReader.NoteObject(_value = new StringToIntDictionaryMessage(), reader);

								// As in the other readers, unknown fields are skipped after the
								// instance is made, so the result is never null.
								reader.SkipField ();

						}

						if (_value == null)
								ProtoReader.NoteObject(_value = new StringToIntDictionaryMessage(), reader);

						_value.AfterProtobufDeserialize();

						return _value;

				}


				/// <summary>
				/// Both arrays hold strings here, so null entries are skipped in keys and values
				/// separately, and the two counts read back can differ.
				/// </summary>
				static void Write(StringToStringDictionaryMessage _value, ProtoWriter writer) 
				{

						_value.BeforeProtbufSerialize();

						if (_value.GetType() != typeof(StringToStringDictionaryMessage)) 
								ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(StringToStringDictionaryMessage), _value.GetType());

						System.String[] val = _value.keys;
						if (val != null)
						{
								foreach (System.String _item in val)
								{

										if (_item == null)
												continue;

										ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
										ProtoWriter.WriteString (_item, writer);

								}
						}

						System.String[] val0 = _value.values;
						if (val0 != null)
						{
								foreach (System.String _item in val0)
								{

										// A null value is dropped just as a null key is. Values
										// ["x", null] write only one field 2 entry.
										if (_item == null)
												continue;

										ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
										ProtoWriter.WriteString (_item, writer);

								}
						}

				}

				/// <summary>
				/// Both fields are runs of strings, and strings cannot be packed, so neither branch
				/// checks for a length-delimited block.
				/// </summary>
				static StringToStringDictionaryMessage Read(StringToStringDictionaryMessage _value, ProtoReader reader) 
				{

						int num;
						while((num = reader.ReadFieldHeader()) > 0)
						{
								switch(num)
								{
										case 1:
												{

														if (_value == null)
																ProtoReader.NoteObject(_value = new StringToStringDictionaryMessage(), reader);

														List<System.String> list = new List<System.String>();
														int field = reader.FieldNumber;
														do 
														{

																list.Add(reader.ReadString());

														} while (reader.TryReadFieldHeader(field));

														string[] val = new string[list.Count];
														list.CopyTo( val, 0);
														val = val;
														if (val != null)
																_value.keys = val;

												}
												continue;

										case 2:
												{

														if (_value == null)
																ProtoReader.NoteObject(_value = new StringToStringDictionaryMessage(), reader);

														// This branch has the same logic as field 1 but
														// stores into values; a later separate run of field
														// 2 again replaces the earlier array.
														List<System.String> list = new List<System.String>();
														int field = reader.FieldNumber;
														do 
														{

																list.Add(reader.ReadString());

														} while (reader.TryReadFieldHeader(field));

														string[] val = new string[list.Count];
														list.CopyTo( val, 0);
														val = val;
														if (val != null)
																_value.values = val;

												}
												continue;

								}

								if (_value == null)
										ProtoReader.NoteObject(_value = new StringToStringDictionaryMessage(), reader);

								reader.SkipField ();

						}

						if (_value == null)
								ProtoReader.NoteObject(_value = new StringToStringDictionaryMessage(), reader);

						_value.AfterProtobufDeserialize();

						return _value;

				}


				/// <summary>
				/// Writes a dictionary with int keys and nested message values. Keys go out
				/// unpacked as Variant entries, and each value is framed as its own sub-message.
				/// </summary>
				static void Write(Belsavel.OrderBoard.UserActiveOrdersPerBoardDictionaryMessage _value, ProtoWriter writer) 
				{

						_value.BeforeProtbufSerialize();

						if (_value.GetType() != typeof(Belsavel.OrderBoard.UserActiveOrdersPerBoardDictionaryMessage)) 
								ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(Belsavel.OrderBoard.UserActiveOrdersPerBoardDictionaryMessage), _value.GetType());

						System.Int32[] val = _value.keys;
						if (val != null)
						{
								foreach (System.Int32 _item in val)
								{

										ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
										ProtoWriter.WriteInt32 (_item, writer);

								}
						}

						Belsavel.OrderBoard.ActiveOrdersDictionaryMessage[] val0 = _value.values;
						if (val0 != null)
						{
								foreach (Belsavel.OrderBoard.ActiveOrdersDictionaryMessage _item in val0)
								{

										// Null nested values are skipped, which leaves fewer
										// values than keys on the wire.
										if (_item == null)
												continue;

										// Each nested value gets a String-wire-type header.
										// StartSubItem and EndSubItem wrap the nested Write so its
										// bytes are length-prefixed, and overload resolution on
										// _item's static type picks the writer for that element
										// type.
										ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
										SubItemToken st = ProtoWriter.StartSubItem(_item, writer);
										Write(_item, writer);
										ProtoWriter.EndSubItem(st, writer);

								}
						}

				}

				/// <summary>
				/// Reads int keys, packed or unpacked, and nested message values. Each value is
				/// read inside its own sub-item by the reader for its element type.
				/// </summary>
				static Belsavel.OrderBoard.UserActiveOrdersPerBoardDictionaryMessage Read(Belsavel.OrderBoard.UserActiveOrdersPerBoardDictionaryMessage _value, ProtoReader reader) 
				{

						int num;
						while((num = reader.ReadFieldHeader()) > 0)
						{
								switch(num)
								{
										case 1:
												{

														if (_value == null)
																ProtoReader.NoteObject(_value = new Belsavel.OrderBoard.UserActiveOrdersPerBoardDictionaryMessage(), reader);

														List<System.Int32> list = new List<System.Int32>();

														// Int keys are accepted in packed form even though
														// the matching writer emits them unpacked, so both
														// layouts load.
														if (reader.WireType != WireType.String)
														{
																int field = reader.FieldNumber;
																do 
																{

																		list.Add(reader.ReadInt32());

																} while (reader.TryReadFieldHeader(field));
														}
														else
														{
																SubItemToken st = ProtoReader.StartSubItem(reader);
																while (ProtoReader.HasSubValue(ProtoBuf.WireType.Variant, reader))
																{

																		list.Add(reader.ReadInt32());

																}
																ProtoReader.EndSubItem(st, reader);
														}

														int[] val = new int[list.Count];
														list.CopyTo( val, 0);
														val = val;
														if (val != null)
																_value.keys = val;

												}
												continue;

										case 2:
												{

														if (_value == null)
																ProtoReader.NoteObject(_value = new Belsavel.OrderBoard.UserActiveOrdersPerBoardDictionaryMessage(), reader);

														List<Belsavel.OrderBoard.ActiveOrdersDictionaryMessage> list = new List<Belsavel.OrderBoard.ActiveOrdersDictionaryMessage>();
														int field = reader.FieldNumber;
														do 
														{

																// Each nested entry is its own length-delimited
																// block. Passing default, which is null, lets the
																// element reader create a fresh instance, and
																// EndSubItem returns the reader to the outer bounds
																// before TryReadFieldHeader looks for the next
																// entry.
																SubItemToken st = ProtoReader.StartSubItem(reader);
																Belsavel.OrderBoard.ActiveOrdersDictionaryMessage item = Read(default(Belsavel.OrderBoard.ActiveOrdersDictionaryMessage), reader);
																ProtoReader.EndSubItem(st, reader);
																// An item is added even when its block is empty, so
																// an empty nested message still takes its place in
																// values.
																list.Add(item);

														} while (reader.TryReadFieldHeader(field));

														Belsavel.OrderBoard.ActiveOrdersDictionaryMessage[] val = new Belsavel.OrderBoard.ActiveOrdersDictionaryMessage[list.Count];
														list.CopyTo( val, 0);
														val = val;
														if (val != null)
																_value.values = val;

												}
												continue;

								}

								if (_value == null)
										ProtoReader.NoteObject(_value = new Belsavel.OrderBoard.UserActiveOrdersPerBoardDictionaryMessage(), reader);

								reader.SkipField ();

						}

						if (_value == null)
								ProtoReader.NoteObject(_value = new Belsavel.OrderBoard.UserActiveOrdersPerBoardDictionaryMessage(), reader);

						_value.AfterProtobufDeserialize();

						return _value;

				}

				/// <summary>
				/// Lays out the message like the writer above: Variant keys in field 1 and
				/// length-prefixed nested messages in field 2, each written by the element type's
				/// own Write.
				/// </summary>
				static void Write(Belsavel.CellBoard.UserExpansionDictionaryMessage _value, ProtoWriter writer) 
				{

						_value.BeforeProtbufSerialize();

						if (_value.GetType() != typeof(Belsavel.CellBoard.UserExpansionDictionaryMessage)) 
								ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(Belsavel.CellBoard.UserExpansionDictionaryMessage), _value.GetType());

						System.Int32[] val = _value.keys;
						if (val != null)
						{
								foreach (System.Int32 _item in val)
								{

										ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
										ProtoWriter.WriteInt32 (_item, writer);

								}
						}

						Belsavel.CellBoard.UserExpansionMessage[] val0 = _value.values;
						if (val0 != null)
						{
								foreach (Belsavel.CellBoard.UserExpansionMessage _item in val0)
								{

										if (_item == null)
												continue;

										// The header must come before StartSubItem, because the
										// sub-item only reserves the length prefix that follows
										// the header.
										ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
										SubItemToken st = ProtoWriter.StartSubItem(_item, writer);
										Write(_item, writer);
										ProtoWriter.EndSubItem(st, writer);

								}
						}

				}

				/// <summary>
				/// Mirrors the reader above for this type. Keys may be packed, and each value is
				/// read through its element type's Read inside its own sub-item.
				/// </summary>
				static Belsavel.CellBoard.UserExpansionDictionaryMessage Read(Belsavel.CellBoard.UserExpansionDictionaryMessage _value, ProtoReader reader) 
				{

						int num;
						while((num = reader.ReadFieldHeader()) > 0)
						{
								switch(num)
								{
										case 1:
												{

														if (_value == null)
																ProtoReader.NoteObject(_value = new Belsavel.CellBoard.UserExpansionDictionaryMessage(), reader);

														List<System.Int32> list = new List<System.Int32>();

														if (reader.WireType != WireType.String)
														{
																int field = reader.FieldNumber;
																do 
																{

																		list.Add(reader.ReadInt32());

																} while (reader.TryReadFieldHeader(field));
														}
														else
														{
																SubItemToken st = ProtoReader.StartSubItem(reader);
																// Packed keys are varints, so the block is walked
																// with the Variant wire type until its length is
																// consumed.
																while (ProtoReader.HasSubValue(ProtoBuf.WireType.Variant, reader))
																{

																		list.Add(reader.ReadInt32());

																}
																ProtoReader.EndSubItem(st, reader);
														}

														int[] val = new int[list.Count];
														list.CopyTo( val, 0);
														val = val;
														if (val != null)
																_value.keys = val;

												}
												continue;

										case 2:
												{

														if (_value == null)
																ProtoReader.NoteObject(_value = new Belsavel.CellBoard.UserExpansionDictionaryMessage(), reader);

														List<Belsavel.CellBoard.UserExpansionMessage> list = new List<Belsavel.CellBoard.UserExpansionMessage>();
														int field = reader.FieldNumber;
														do 
														{

																SubItemToken st = ProtoReader.StartSubItem(reader);
																// A fresh element is created for each entry. Three
																// consecutive field 2 entries give a three-element
																// values array, in stream order.
																Belsavel.CellBoard.UserExpansionMessage item = Read(default(Belsavel.CellBoard.UserExpansionMessage), reader);
																ProtoReader.EndSubItem(st, reader);
																list.Add(item);

														} while (reader.TryReadFieldHeader(field));

														Belsavel.CellBoard.UserExpansionMessage[] val = new Belsavel.CellBoard.UserExpansionMessage[list.Count];
														list.CopyTo( val, 0);
														val = val;
														if (val != null)
																_value.values = val;

												}
												continue;

								}

								if (_value == null)
										ProtoReader.NoteObject(_value = new Belsavel.CellBoard.UserExpansionDictionaryMessage(), reader);

								reader.SkipField ();

						}

						if (_value == null)
								ProtoReader.NoteObject(_value = new Belsavel.CellBoard.UserExpansionDictionaryMessage(), reader);

						_value.AfterProtobufDeserialize();

						return _value;

				}

				/// <summary>
				/// Writes keys as unpacked Int32 varints, then each non-null nested value as a
				/// length-prefixed sub-message under field 2.
				/// </summary>
				static void Write(Belsavel.GlobalCraftQueue.UserGlobalCraftQueueDictionaryMessage _value, ProtoWriter writer) 
				{

						_value.BeforeProtbufSerialize();

						if (_value.GetType() != typeof(Belsavel.GlobalCraftQueue.UserGlobalCraftQueueDictionaryMessage)) 
								ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(Belsavel.GlobalCraftQueue.UserGlobalCraftQueueDictionaryMessage), _value.GetType());

						System.Int32[] val = _value.keys;
						if (val != null)
						{
								foreach (System.Int32 _item in val)
								{

										ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
										ProtoWriter.WriteInt32 (_item, writer);

								}
						}

						Belsavel.GlobalCraftQueue.UserGlobalCraftQueueMessage[] val0 = _value.values;
						if (val0 != null)
						{
								foreach (Belsavel.GlobalCraftQueue.UserGlobalCraftQueueMessage _item in val0)
								{

										if (_item == null)
												continue;

										ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
										// The token from StartSubItem ties the nested bytes to
										// their length prefix; EndSubItem must be called with it
										// before the next header is written.
										SubItemToken st = ProtoWriter.StartSubItem(_item, writer);
										Write(_item, writer);
										ProtoWriter.EndSubItem(st, writer);

								}
						}

				}

				/// <summary>
				/// Reads keys and nested values in the same layout as the writer: keys in either
				/// form, and values as one sub-item per entry.
				/// </summary>
				static Belsavel.GlobalCraftQueue.UserGlobalCraftQueueDictionaryMessage Read(Belsavel.GlobalCraftQueue.UserGlobalCraftQueueDictionaryMessage _value, ProtoReader reader) 
				{

						int num;
						while((num = reader.ReadFieldHeader()) > 0)
						{
								switch(num)
								{
										case 1:
												{

														if (_value == null)
																ProtoReader.NoteObject(_value = new Belsavel.GlobalCraftQueue.UserGlobalCraftQueueDictionaryMessage(), reader);

														List<System.Int32> list = new List<System.Int32>();

														// An unpacked key run ends at the first header for
														// another field, and TryReadFieldHeader leaves that
														// header for the outer loop to dispatch.
														if (reader.WireType != WireType.String)
														{
																int field = reader.FieldNumber;
																do 
																{

																		list.Add(reader.ReadInt32());

																} while (reader.TryReadFieldHeader(field));
														}
														else
														{
																SubItemToken st = ProtoReader.StartSubItem(reader);
																while (ProtoReader.HasSubValue(ProtoBuf.WireType.Variant, reader))
																{

																		list.Add(reader.ReadInt32());

																}
																ProtoReader.EndSubItem(st, reader);
														}

														int[] val = new int[list.Count];
														list.CopyTo( val, 0);
														val = val;
														if (val != null)
																_value.keys = val;

												}
												continue;

										case 2:
												{

														if (_value == null)
																ProtoReader.NoteObject(_value = new Belsavel.GlobalCraftQueue.UserGlobalCraftQueueDictionaryMessage(), reader);

														List<Belsavel.GlobalCraftQueue.UserGlobalCraftQueueMessage> list = new List<Belsavel.GlobalCraftQueue.UserGlobalCraftQueueMessage>();
														int field = reader.FieldNumber;
														do 
														{

																SubItemToken st = ProtoReader.StartSubItem(reader);
																// The nested reader runs within the sub-item's
																// bounds, so it stops at the end of this entry even
																// if the entry holds fields it does not know.
																Belsavel.GlobalCraftQueue.UserGlobalCraftQueueMessage item = Read(default(Belsavel.GlobalCraftQueue.UserGlobalCraftQueueMessage), reader);
																ProtoReader.EndSubItem(st, reader);
																list.Add(item);

														} while (reader.TryReadFieldHeader(field));

														Belsavel.GlobalCraftQueue.UserGlobalCraftQueueMessage[] val = new Belsavel.GlobalCraftQueue.UserGlobalCraftQueueMessage[list.Count];
														list.CopyTo( val, 0);
														val = val;
														if (val != null)
																_value.values = val;

												}
												continue;

								}

								if (_value == null)
										ProtoReader.NoteObject(_value = new Belsavel.GlobalCraftQueue.UserGlobalCraftQueueDictionaryMessage(), reader);

								reader.SkipField ();

						}

						// Ensures a non-null result when field 1 and field 2 never appeared, for
						// example an empty nested block.
						if (_value == null)
								ProtoReader.NoteObject(_value = new Belsavel.GlobalCraftQueue.UserGlobalCraftQueueDictionaryMessage(), reader);

						// Called last, after values from every field run are assigned, so the
						// message sees its final arrays.
						_value.AfterProtobufDeserialize();

						return _value;

				}

		}
}
