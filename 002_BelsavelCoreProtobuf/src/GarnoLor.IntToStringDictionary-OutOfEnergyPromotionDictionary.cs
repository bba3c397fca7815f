/*
 * Converts several dictionary message types to and from the protobuf wire format with
 * protobuf-net's low-level ProtoReader and ProtoWriter. Each dictionary lives on its
 * ProtobufDictionary base as two parallel arrays: keys are always field 1 and values are always
 * field 2. Write runs the base's BeforeProtbufSerialize hook before it emits either array, and
 * Read fills both arrays before it calls AfterProtobufDeserialize, so the arrays are the only
 * state that crosses the wire. Values are handled by type: plain strings, nested messages framed
 * by sub-item tokens and passed to the matching Read or Write overload, or dynamically typed
 * objects through BclHelpers.
 */
using System;
using ProtoBuf;
using ProtoBuf.Meta;
using S8Analytics;
using Belsavel.Core.Protobuf.Message;
using Belsavel.Items;
using Belsavel.Loot;
using Belsavel.LimitedTimeEvents.KingOfTheHill;
using Belsavel.Membership;
using Belsavel.Puzzle;
using Belsavel.Levels;
using Belsavel.Energy;
using System.Collections.Generic;

namespace Belsavel.Core.Protobuf
{
	public sealed partial class GarnoLor : TypeModel 
	{
		/// <summary>
		/// Builds an int-to-string dictionary by scanning field headers until the message ends.
		/// Field 1 becomes the int keys, field 2 becomes the string values, and any other field is
		/// skipped. The result is the instance passed in, or a new one when null is passed, and it
		/// is never null.
		/// </summary>
		private static IntToStringDictionaryMessage Read(IntToStringDictionaryMessage messageInstance, ProtoReader protoReader)
		{
			while (true)
			{
				int fieldNumber;
				// ReadFieldHeader returns zero or less once the current message or sub-item has no
				// bytes left, and this break is the loop's only exit.
				if ((fieldNumber = protoReader.ReadFieldHeader()) <= 0)	
                {
                	break;
                }
				if (fieldNumber == 1)
				{
					// The instance is created the first time any field is seen. NoteObject
					// registers it with the reader before its fields are filled.
					if (messageInstance == null) 
                    {
                        IntToStringDictionaryMessage messageInstance2 = new IntToStringDictionaryMessage();
                        ProtoReader.NoteObject(messageInstance2, protoReader);
                        messageInstance = messageInstance2;
                    }
					// Keys may arrive in two encodings, and both give the same list. For example,
					// keys 3 and 7 can arrive unpacked as 08 03 08 07 (a header before every
					// value) or packed as 0A 02 03 07 (one length-delimited field holding both
					// varints).
					List<int> items = new List<int>();
					if (protoReader.WireType != WireType.String)
					{
						do
						{
							// After each value, TryReadFieldHeader consumes the next header only
							// if it carries this same field number. Otherwise it leaves the header
							// for the outer ReadFieldHeader, so the run stops at the first
							// different field.
							items.Add(protoReader.ReadInt32());
						} while(protoReader.TryReadFieldHeader(fieldNumber));
					}
					else 
					{
						// StartSubItem reads the length prefix and limits the reader to that span.
						// HasSubValue stays true while packed bytes remain, and EndSubItem
						// restores the outer limit.
						SubItemToken token = ProtoReader.StartSubItem(protoReader);
						while (ProtoReader.HasSubValue(WireType.Variant, protoReader))
						{
							items.Add(protoReader.ReadInt32());
						}
						ProtoReader.EndSubItem(token, protoReader);
					}
					// The list is copied into an array of exact size, and that array replaces any
					// keys the instance already held. Because the writers emit all keys as one
					// unbroken run, one run reads back as the whole key array.
					int[] array = new int[items.Count];
					items.CopyTo(array, 0);
					array = array;
					if (array != null)
					{
						messageInstance.keys = array;
					}
					continue;
				}
				if (fieldNumber == 2)
				{
					if (messageInstance == null) 
					{
						IntToStringDictionaryMessage messageInstance3 = new IntToStringDictionaryMessage();
						ProtoReader.NoteObject(messageInstance3, protoReader);
						messageInstance = messageInstance3;
					}
					List<string> items2 = new List<string>();
					// Strings cannot be packed, so values only arrive as repeated length-delimited
					// fields, each holding one string.
					do
					{
						items2.Add(protoReader.ReadString());
					} while(protoReader.TryReadFieldHeader(fieldNumber));
					string[] array2 = new string[items2.Count];
					items2.CopyTo(array2, 0);
					array2 = array2;
					if (array2 != null)
					{
						messageInstance.values = array2;
					}
					continue;
				}
				// An unknown field number still creates the instance. SkipField then consumes that
				// field's payload according to its wire type, so the next header read starts in
				// the right place.
				if (messageInstance == null) 
				{
					IntToStringDictionaryMessage messageInstance4 = new IntToStringDictionaryMessage();
					ProtoReader.NoteObject(messageInstance4, protoReader);
					messageInstance = messageInstance4;
				}
				protoReader.SkipField();
			}
			// An empty message never enters a field branch, so the instance is created here
			// instead. The base-class hook then runs on whatever arrays were filled, which may be
			// none.
			if (messageInstance == null) 
			{
				IntToStringDictionaryMessage messageInstance5 = new IntToStringDictionaryMessage();
				ProtoReader.NoteObject(messageInstance5, protoReader);
				messageInstance = messageInstance5;
			}
			((ProtobufDictionary<int, string>) messageInstance).AfterProtobufDeserialize();
			return messageInstance;
		}

		/// <summary>
		/// Writes an item dictionary by first running the base's pre-serialize hook, then checking
		/// the exact runtime type, then emitting every key as field 1 and every non-null value as
		/// field 2.
		/// </summary>
		private static void Write(ItemDictionaryMessage messageInstance, ProtoWriter protoWriter)
		{
			((ProtobufDictionary<int, object>) messageInstance).BeforeProtbufSerialize();
			// The comparison uses the exact type, so any subclass makes ThrowUnexpectedSubtype
			// throw. The pre-serialize hook has already run by the time this throws.
			if (messageInstance.GetType() != typeof(ItemDictionaryMessage))
			{
				TypeModel.ThrowUnexpectedSubtype(typeof(ItemDictionaryMessage), messageInstance.GetType());
			}
			// A null keys array writes nothing for field 1, and the reader then leaves keys as it
			// was.
			int[] messageInstance2 = ((ProtobufDictionary<int, object>) messageInstance).keys;
			if (messageInstance2 == null)
			{}
			else
			{
				// Keys are written unpacked, with one varint header (0x08 for field 1) before each
				// value. Key 5 therefore becomes the bytes 08 05, and the reader accepts this form
				// as well as the packed one.
				foreach (int key in messageInstance2)
				{
					ProtoWriter.WriteFieldHeader(1, WireType.Variant, protoWriter);
					ProtoWriter.WriteInt32(key, protoWriter);
				}
			}
			object[] messageInstance3 = ((ProtobufDictionary<int, object>) messageInstance).values;
			if (messageInstance3 == null)
			{}
			else
			{
				// A null value writes no field and leaves no placeholder. Each null therefore
				// makes the value array read back one element shorter than the key array.
				foreach (object o in messageInstance3)
				{
					if (o == null)
					{}
					else
					{
						ProtoWriter.WriteFieldHeader(2, WireType.String, protoWriter);
						// The DynamicType option stores the object's concrete type alongside its
						// data. This lets Read rebuild the object without knowing its type in
						// advance.
						BclHelpers.WriteNetObject(o, protoWriter, -1, BclHelpers.NetObjectOptions.DynamicType);
					}
				}
			}
		}

		/// <summary>
		/// Mirrors the int-to-string reader. Keys are read the same way, but each value is rebuilt
		/// as an object of the type recorded by the writer. The result is never null.
		/// </summary>
		private static ItemDictionaryMessage Read(ItemDictionaryMessage messageInstance, ProtoReader protoReader)
		{
			while (true)
			{
				int fieldNumber;
				if ((fieldNumber = protoReader.ReadFieldHeader()) <= 0)	
                {
                    break;
                }
				if (fieldNumber == 1)
				{
					if (messageInstance == null) 
                    {
                        ItemDictionaryMessage messageInstance2 = new ItemDictionaryMessage();
                        ProtoReader.NoteObject(messageInstance2, protoReader);
                        messageInstance = messageInstance2;
                    }
					List<int> items = new List<int>();
					if (protoReader.WireType != WireType.String)
					{
						// Inside this branch, the reader's current FieldNumber is always 1, so the
						// run check compares against field 1.
						int fieldNumber2 = protoReader.FieldNumber;
						do
						{
							items.Add(protoReader.ReadInt32());
						} while(protoReader.TryReadFieldHeader(fieldNumber2));
					}
					else 
					{
						SubItemToken token = ProtoReader.StartSubItem(protoReader);
						while (ProtoReader.HasSubValue(WireType.Variant, protoReader))
						{
							items.Add(protoReader.ReadInt32());
						}
						ProtoReader.EndSubItem(token, protoReader);
					}
					int[] array = new int[items.Count];
					items.CopyTo(array, 0);
					array = array;
					if (array != null)
					{
						messageInstance.keys = array;
					}
					continue;
				}
				if (fieldNumber == 2)
				{
					if (messageInstance == null) 
					{
						ItemDictionaryMessage messageInstance3 = new ItemDictionaryMessage();
						ProtoReader.NoteObject(messageInstance3, protoReader);
						messageInstance = messageInstance3;
					}
					List<object> items2 = new List<object>();
					int fieldNumber3 = protoReader.FieldNumber;
					do
					{
						// Passing a null type together with DynamicType makes ReadNetObject take
						// the type from the data itself. Each call consumes one field-2 payload.
						items2.Add(BclHelpers.ReadNetObject(null, protoReader, -1, null, BclHelpers.NetObjectOptions.DynamicType));
					} while(protoReader.TryReadFieldHeader(fieldNumber3));
					object[] array2 = new object[items2.Count];
					items2.CopyTo(array2, 0);
					array2 = array2;
					if (array2 != null)
					{
						messageInstance.values = array2;
					}
					continue;
				}
				if (messageInstance == null) 
				{
					ItemDictionaryMessage messageInstance4 = new ItemDictionaryMessage();
					ProtoReader.NoteObject(messageInstance4, protoReader);
					messageInstance = messageInstance4;
				}
				protoReader.SkipField();
			}
			if (messageInstance == null) 
			{
				ItemDictionaryMessage messageInstance5 = new ItemDictionaryMessage();
				ProtoReader.NoteObject(messageInstance5, protoReader);
				messageInstance = messageInstance5;
			}
			((ProtobufDictionary<int, object>) messageInstance).AfterProtobufDeserialize();
			return messageInstance;
		}

		/// <summary>
		/// Writes an item loot dictionary. The steps match the item dictionary writer, except that
		/// each value is a nested message written through its own Write overload.
		/// </summary>
		private static void Write(ItemLootDictionaryMessage messageInstance, ProtoWriter protoWriter)
		{
			((ProtobufDictionary<int, ItemLootMessage>) messageInstance).BeforeProtbufSerialize();
			if (messageInstance.GetType() != typeof(ItemLootDictionaryMessage))
			{
				TypeModel.ThrowUnexpectedSubtype(typeof(ItemLootDictionaryMessage), messageInstance.GetType());
			}
			int[] messageInstance2 = ((ProtobufDictionary<int, ItemLootMessage>) messageInstance).keys;
			if (messageInstance2 == null)
			{}
			else
			{
				foreach (int key in messageInstance2)
				{
					ProtoWriter.WriteFieldHeader(1, WireType.Variant, protoWriter);
					ProtoWriter.WriteInt32(key, protoWriter);
				}
			}
			ItemLootMessage[] messageInstance3 = ((ProtobufDictionary<int, ItemLootMessage>) messageInstance).values;
			if (messageInstance3 == null)
			{}
			else
			{
				foreach (ItemLootMessage itemLootMessage in messageInstance3)
				{
					if (itemLootMessage == null)
					{}
					else
					{
						ProtoWriter.WriteFieldHeader(2, WireType.String, protoWriter);
						// The nested message is length-delimited. The token from StartSubItem has
						// to reach EndSubItem after the nested Write, so that the length prefix
						// for the nested bytes can be completed.
						SubItemToken token = ProtoWriter.StartSubItem(itemLootMessage, protoWriter);
						// Overload resolution picks the ItemLootMessage writer from the variable's
						// static type.
						Write(itemLootMessage, protoWriter);
						ProtoWriter.EndSubItem(token, protoWriter);
					}
				}
			}
		}

		/// <summary>
		/// Reads an item loot dictionary. Int keys are read in either encoding, and each field-2
		/// payload is parsed as one nested loot message.
		/// </summary>
		private static ItemLootDictionaryMessage Read(ItemLootDictionaryMessage messageInstance, ProtoReader protoReader)
		{
			while (true)
			{
				int fieldNumber;
				if ((fieldNumber = protoReader.ReadFieldHeader()) <= 0)	
                {
                    break;
                }
				if (fieldNumber == 1)
				{
					if (messageInstance == null) 
                    {
                        ItemLootDictionaryMessage messageInstance2 = new ItemLootDictionaryMessage();
                        ProtoReader.NoteObject(messageInstance2, protoReader);
                        messageInstance = messageInstance2;
                    }
					List<int> items = new List<int>();
					if (protoReader.WireType != WireType.String)
					{
						int fieldNumber2 = protoReader.FieldNumber;
						do
						{
							items.Add(protoReader.ReadInt32());
						} while(protoReader.TryReadFieldHeader(fieldNumber2));
					}
					else 
					{
						SubItemToken token = ProtoReader.StartSubItem(protoReader);
						while (ProtoReader.HasSubValue(WireType.Variant, protoReader))
						{
							items.Add(protoReader.ReadInt32());
						}
						ProtoReader.EndSubItem(token, protoReader);
					}
					int[] array = new int[items.Count];
					items.CopyTo(array, 0);
					array = array;
					if (array != null)
					{
						messageInstance.keys = array;
					}
					continue;
				}
				if (fieldNumber == 2)
				{
					if (messageInstance == null) 
					{
						ItemLootDictionaryMessage messageInstance3 = new ItemLootDictionaryMessage();
						ProtoReader.NoteObject(messageInstance3, protoReader);
						messageInstance = messageInstance3;
					}
					List<ItemLootMessage> items2 = new List<ItemLootMessage>();
					int fieldNumber3 = protoReader.FieldNumber;
					do
					{
						// Each element is its own length-delimited sub-message. StartSubItem
						// limits the reader to that element, so the nested Read stops at the
						// element's end when its ReadFieldHeader returns zero.
						SubItemToken itemToken = ProtoReader.StartSubItem(protoReader);
						// The cast selects the ItemLootMessage overload, and the null argument
						// makes that overload create a fresh element.
						ItemLootMessage item = Read((ItemLootMessage)null, protoReader);
						ProtoReader.EndSubItem(itemToken, protoReader);
						items2.Add(item);
					} while(protoReader.TryReadFieldHeader(fieldNumber3));
					ItemLootMessage[] array2 = new ItemLootMessage[items2.Count];
					items2.CopyTo(array2, 0);
					array2 = array2;
					if (array2 != null)
					{
						messageInstance.values = array2;
					}
					continue;
				}
				if (messageInstance == null) 
				{
					ItemLootDictionaryMessage messageInstance4 = new ItemLootDictionaryMessage();
					ProtoReader.NoteObject(messageInstance4, protoReader);
					messageInstance = messageInstance4;
				}
				protoReader.SkipField();
			}
			if (messageInstance == null) 
			{
				ItemLootDictionaryMessage messageInstance5 = new ItemLootDictionaryMessage();
				ProtoReader.NoteObject(messageInstance5, protoReader);
				messageInstance = messageInstance5;
			}
			((ProtobufDictionary<int, ItemLootMessage>) messageInstance).AfterProtobufDeserialize();
			return messageInstance;
		}
        /// <summary>
        /// Writes the leaderboard reward dictionary: int keys as field 1, and each non-null reward
        /// list as a nested field-2 message.
        /// </summary>
        private static void Write(KingOfTheHillLeaderboardRewardDictionaryMessage messageInstance, ProtoWriter protoWriter)
        {
            ((ProtobufDictionary<int, PuzzleItemRewardListMessage> )messageInstance).BeforeProtbufSerialize();
            if (messageInstance.GetType() != typeof(KingOfTheHillLeaderboardRewardDictionaryMessage))
            {
                TypeModel.ThrowUnexpectedSubtype(typeof(KingOfTheHillLeaderboardRewardDictionaryMessage), messageInstance.GetType());
            }
            int[] messageInstance2 = ((ProtobufDictionary<int, PuzzleItemRewardListMessage>) messageInstance).keys;
            if (messageInstance2 == null)
            {}
            else
            {
                foreach (int key in messageInstance2)
                {
                    ProtoWriter.WriteFieldHeader(1, WireType.Variant, protoWriter);
                    ProtoWriter.WriteInt32(key, protoWriter);
                }
            }
            PuzzleItemRewardListMessage[] messageInstance3 = ((ProtobufDictionary<int, PuzzleItemRewardListMessage>) messageInstance).values;
            if (messageInstance3 == null)
            {}
            else
            {
                foreach (PuzzleItemRewardListMessage rewardListMessage in messageInstance3)
                {
                    // Skipped null lists shorten the value array that is read back, while the key
                    // array keeps its full length.
                    if (rewardListMessage == null)
                    {}
                    else
                    {
                        ProtoWriter.WriteFieldHeader(2, WireType.String, protoWriter);
                        SubItemToken token = ProtoWriter.StartSubItem(rewardListMessage, protoWriter);
                        Write(rewardListMessage, protoWriter);
                        ProtoWriter.EndSubItem(token, protoWriter);
                    }
                }
            }
        }

        /// <summary>
        /// Reads the leaderboard reward dictionary. Keys are read packed or unpacked, and each
        /// field-2 payload is one nested reward list parsed inside its own sub-item span.
        /// </summary>
        private static KingOfTheHillLeaderboardRewardDictionaryMessage Read(KingOfTheHillLeaderboardRewardDictionaryMessage messageInstance, ProtoReader protoReader)
        {
            while (true)
            {
                int fieldNumber;
                if ((fieldNumber = protoReader.ReadFieldHeader()) <= 0)	
                {
                    break;
                }
                if (fieldNumber == 1)
                {
                    if (messageInstance == null) 
                    {
                        KingOfTheHillLeaderboardRewardDictionaryMessage messageInstance2 = new KingOfTheHillLeaderboardRewardDictionaryMessage();
                        ProtoReader.NoteObject(messageInstance2, protoReader);
                        messageInstance = messageInstance2;
                    }
                    List<int> items = new List<int>();
                    if (protoReader.WireType != WireType.String)
                    {
                        int fieldNumber2 = protoReader.FieldNumber;
                        do
                        {
                            items.Add(protoReader.ReadInt32());
                        } while(protoReader.TryReadFieldHeader(fieldNumber2));
                    }
                    else 
                    {
                        SubItemToken token = ProtoReader.StartSubItem(protoReader);
                        while (ProtoReader.HasSubValue(WireType.Variant, protoReader))
                        {
                            items.Add(protoReader.ReadInt32());
                        }
                        ProtoReader.EndSubItem(token, protoReader);
                    }
                    int[] array = new int[items.Count];
                    items.CopyTo(array, 0);
                    array = array;
                    if (array != null)
                    {
                        messageInstance.keys = array;
                    }
                    continue;
                }
                if (fieldNumber == 2)
                {
                    if (messageInstance == null) 
                    {
                        KingOfTheHillLeaderboardRewardDictionaryMessage messageInstance3 = new KingOfTheHillLeaderboardRewardDictionaryMessage();
                        ProtoReader.NoteObject(messageInstance3, protoReader);
                        messageInstance = messageInstance3;
                    }
                    List<PuzzleItemRewardListMessage> items2 = new List<PuzzleItemRewardListMessage>();
                    int fieldNumber3 = protoReader.FieldNumber;
                    do
                    {
                        SubItemToken itemToken = ProtoReader.StartSubItem(protoReader);
                        // The null argument, cast to the reward list type, selects the matching
                        // Read overload and asks it for a new instance.
                        PuzzleItemRewardListMessage item = Read((PuzzleItemRewardListMessage)null, protoReader);
                        ProtoReader.EndSubItem(itemToken, protoReader);
                        items2.Add(item);
                    } while(protoReader.TryReadFieldHeader(fieldNumber3));
                    PuzzleItemRewardListMessage[] array2 = new PuzzleItemRewardListMessage[items2.Count];
                    items2.CopyTo(array2, 0);
                    array2 = array2;
                    if (array2 != null)
                    {
                        messageInstance.values = array2;
                    }
                    continue;
                }
                if (messageInstance == null) 
                {
                    KingOfTheHillLeaderboardRewardDictionaryMessage messageInstance4 = new KingOfTheHillLeaderboardRewardDictionaryMessage();
                    ProtoReader.NoteObject(messageInstance4, protoReader);
                    messageInstance = messageInstance4;
                }
                protoReader.SkipField();
            }
            if (messageInstance == null) 
            {
                KingOfTheHillLeaderboardRewardDictionaryMessage messageInstance5 = new KingOfTheHillLeaderboardRewardDictionaryMessage();
                ProtoReader.NoteObject(messageInstance5, protoReader);
                messageInstance = messageInstance5;
            }
            ((ProtobufDictionary<int, PuzzleItemRewardListMessage>) messageInstance).AfterProtobufDeserialize();
            return messageInstance;
        }
		/// <summary>
		/// Writes level data with the same layout as the item dictionary: unpacked int keys, then
		/// non-null values carrying their concrete type.
		/// </summary>
		private static void Write(LevelDataDictionaryMessage messageInstance, ProtoWriter protoWriter)
		{
			((ProtobufDictionary<int, object>) messageInstance).BeforeProtbufSerialize();
			if (messageInstance.GetType() != typeof(LevelDataDictionaryMessage))
			{
				TypeModel.ThrowUnexpectedSubtype(typeof(LevelDataDictionaryMessage), messageInstance.GetType());
			}
			int[] messageInstance2 = ((ProtobufDictionary<int, object>) messageInstance).keys;
			if (messageInstance2 == null)
			{}
			else
			{
				foreach (int key in messageInstance2)
				{
					ProtoWriter.WriteFieldHeader(1, WireType.Variant, protoWriter);
					ProtoWriter.WriteInt32(key, protoWriter);
				}
			}
			object[] messageInstance3 = ((ProtobufDictionary<int, object>) messageInstance).values;
			if (messageInstance3 == null)
			{}
			else
			{
				foreach (object o in messageInstance3)
				{
					if (o == null)
					{}
					else
					{
						ProtoWriter.WriteFieldHeader(2, WireType.String, protoWriter);
						BclHelpers.WriteNetObject(o, protoWriter, -1, BclHelpers.NetObjectOptions.DynamicType);
					}
				}
			}
		}

		/// <summary>
		/// Reads level data. Keys are read in either encoding, and values are dynamically typed
		/// objects, so an unknown type recorded in the data fails inside BclHelpers.
		/// </summary>
		private static LevelDataDictionaryMessage Read(LevelDataDictionaryMessage messageInstance, ProtoReader protoReader)
		{
			while (true)
			{
				int fieldNumber;
				if ((fieldNumber = protoReader.ReadFieldHeader()) <= 0)	
                {
                    break;
                }
				if (fieldNumber == 1)
				{
					if (messageInstance == null) 
                    {
                        LevelDataDictionaryMessage messageInstance2 = new LevelDataDictionaryMessage();
                        ProtoReader.NoteObject(messageInstance2, protoReader);
                        messageInstance = messageInstance2;
                    }
					List<int> items = new List<int>();
					if (protoReader.WireType != WireType.String)
					{
						int fieldNumber2 = protoReader.FieldNumber;
						do
						{
							items.Add(protoReader.ReadInt32());
						} while(protoReader.TryReadFieldHeader(fieldNumber2));
					}
					else 
					{
						SubItemToken token = ProtoReader.StartSubItem(protoReader);
						while (ProtoReader.HasSubValue(WireType.Variant, protoReader))
						{
							items.Add(protoReader.ReadInt32());
						}
						ProtoReader.EndSubItem(token, protoReader);
					}
					int[] array = new int[items.Count];
					items.CopyTo(array, 0);
					array = array;
					if (array != null)
					{
						messageInstance.keys = array;
					}
					continue;
				}
				if (fieldNumber == 2)
				{
					if (messageInstance == null) 
					{
						LevelDataDictionaryMessage messageInstance3 = new LevelDataDictionaryMessage();
						ProtoReader.NoteObject(messageInstance3, protoReader);
						messageInstance = messageInstance3;
					}
					List<object> items2 = new List<object>();
					int fieldNumber3 = protoReader.FieldNumber;
					do
					{
						// One object is read per field-2 occurrence, and the loop continues while
						// the next header is still field 2.
						items2.Add(BclHelpers.ReadNetObject(null, protoReader, -1, null, BclHelpers.NetObjectOptions.DynamicType));
					} while(protoReader.TryReadFieldHeader(fieldNumber3));
					object[] array2 = new object[items2.Count];
					items2.CopyTo(array2, 0);
					array2 = array2;
					if (array2 != null)
					{
						messageInstance.values = array2;
					}
					continue;
				}
				if (messageInstance == null) 
				{
					LevelDataDictionaryMessage messageInstance4 = new LevelDataDictionaryMessage();
					ProtoReader.NoteObject(messageInstance4, protoReader);
					messageInstance = messageInstance4;
				}
				protoReader.SkipField();
			}
			if (messageInstance == null) 
			{
				LevelDataDictionaryMessage messageInstance5 = new LevelDataDictionaryMessage();
				ProtoReader.NoteObject(messageInstance5, protoReader);
				messageInstance = messageInstance5;
			}
			((ProtobufDictionary<int, object>) messageInstance).AfterProtobufDeserialize();
			return messageInstance;
		}

		/// <summary>
		/// Writes level progress with the same key and value encoding as the level data writer. It
		/// runs the pre-serialize hook first and rejects subclasses.
		/// </summary>
		private static void Write(LevelProgressDictionaryMessage messageInstance, ProtoWriter protoWriter)
		{
			((ProtobufDictionary<int, object>) messageInstance).BeforeProtbufSerialize();
			if (messageInstance.GetType() != typeof(LevelProgressDictionaryMessage))
			{
				TypeModel.ThrowUnexpectedSubtype(typeof(LevelProgressDictionaryMessage), messageInstance.GetType());
			}
			int[] messageInstance2 = ((ProtobufDictionary<int, object>) messageInstance).keys;
			if (messageInstance2 == null)
			{}
			else
			{
				foreach (int key in messageInstance2)
				{
					ProtoWriter.WriteFieldHeader(1, WireType.Variant, protoWriter);
					ProtoWriter.WriteInt32(key, protoWriter);
				}
			}
			object[] messageInstance3 = ((ProtobufDictionary<int, object>) messageInstance).values;
			if (messageInstance3 == null)
			{}
			else
			{
				foreach (object o in messageInstance3)
				{
					if (o == null)
					{}
					else
					{
						ProtoWriter.WriteFieldHeader(2, WireType.String, protoWriter);
						BclHelpers.WriteNetObject(o, protoWriter, -1, BclHelpers.NetObjectOptions.DynamicType);
					}
				}
			}
		}

		/// <summary>
		/// Reads level progress. Its steps match the level data reader, and the result is never
		/// null.
		/// </summary>
		private static LevelProgressDictionaryMessage Read(LevelProgressDictionaryMessage messageInstance, ProtoReader protoReader)
		{
			while (true)
			{
				int fieldNumber;
				if ((fieldNumber = protoReader.ReadFieldHeader()) <= 0)	
                {
                    break;
                }
				if (fieldNumber == 1)
				{
					if (messageInstance == null) 
                    {
                        LevelProgressDictionaryMessage messageInstance2 = new LevelProgressDictionaryMessage();
                        ProtoReader.NoteObject(messageInstance2, protoReader);
                        messageInstance = messageInstance2;
                    }
					List<int> items = new List<int>();
					if (protoReader.WireType != WireType.String)
					{
						int fieldNumber2 = protoReader.FieldNumber;
						do
						{
							items.Add(protoReader.ReadInt32());
						} while(protoReader.TryReadFieldHeader(fieldNumber2));
					}
					else 
					{
						SubItemToken token = ProtoReader.StartSubItem(protoReader);
						while (ProtoReader.HasSubValue(WireType.Variant, protoReader))
						{
							items.Add(protoReader.ReadInt32());
						}
						ProtoReader.EndSubItem(token, protoReader);
					}
					int[] array = new int[items.Count];
					items.CopyTo(array, 0);
					array = array;
					if (array != null)
					{
						messageInstance.keys = array;
					}
					continue;
				}
				if (fieldNumber == 2)
				{
					if (messageInstance == null) 
					{
						LevelProgressDictionaryMessage messageInstance3 = new LevelProgressDictionaryMessage();
						ProtoReader.NoteObject(messageInstance3, protoReader);
						messageInstance = messageInstance3;
					}
					List<object> items2 = new List<object>();
					int fieldNumber3 = protoReader.FieldNumber;
					do
					{
						// Each object's type comes from the data, written there by the DynamicType
						// option during Write.
						items2.Add(BclHelpers.ReadNetObject(null, protoReader, -1, null, BclHelpers.NetObjectOptions.DynamicType));
					} while(protoReader.TryReadFieldHeader(fieldNumber3));
					object[] array2 = new object[items2.Count];
					items2.CopyTo(array2, 0);
					array2 = array2;
					if (array2 != null)
					{
						messageInstance.values = array2;
					}
					continue;
				}
				if (messageInstance == null) 
				{
					LevelProgressDictionaryMessage messageInstance4 = new LevelProgressDictionaryMessage();
					ProtoReader.NoteObject(messageInstance4, protoReader);
					messageInstance = messageInstance4;
				}
				protoReader.SkipField();
			}
			if (messageInstance == null) 
			{
				LevelProgressDictionaryMessage messageInstance5 = new LevelProgressDictionaryMessage();
				ProtoReader.NoteObject(messageInstance5, protoReader);
				messageInstance = messageInstance5;
			}
			((ProtobufDictionary<int, object>) messageInstance).AfterProtobufDeserialize();
			return messageInstance;
		}
        /// <summary>
        /// Writes the promotion dictionary. It differs from the others in using string keys,
        /// written as length-delimited field 1, with the values as nested promotion messages in
        /// field 2.
        /// </summary>
        private static void Write(OutOfEnergyPromotionDictionaryMessage messageInstance, ProtoWriter protoWriter)
        {
            ((ProtobufDictionary<string, OutOfEnergyPromotionMessage>) messageInstance).BeforeProtbufSerialize();
            if (messageInstance.GetType() != typeof(OutOfEnergyPromotionDictionaryMessage))
            {
                TypeModel.ThrowUnexpectedSubtype(typeof(OutOfEnergyPromotionDictionaryMessage), messageInstance.GetType());
            }
            string[] messageInstance2 = ((ProtobufDictionary<string, OutOfEnergyPromotionMessage>) messageInstance).keys;
            if (messageInstance2 == null)
            {}
            else
            {
                foreach (string text in messageInstance2)
                {
                    // A null key writes nothing. Each null key therefore shortens the key array
                    // that is read back, just as null values shorten the value array.
                    if (text == null)
                    {}
                    else
                    {
                        // Each string key gets its own length-delimited header (0x0A for field 1),
                        // followed by the string's length and its bytes.
                        ProtoWriter.WriteFieldHeader(1, WireType.String, protoWriter);
                        ProtoWriter.WriteString(text, protoWriter);
                    }
                }
            }
            OutOfEnergyPromotionMessage[] messageInstance3 = ((ProtobufDictionary<string, OutOfEnergyPromotionMessage>) messageInstance).values;
            if (messageInstance3 == null)
            {}
            else
            {
                foreach (OutOfEnergyPromotionMessage promotionMessage in messageInstance3)
                {
                    if (promotionMessage == null)
                    {}
                    else
                    {
                        ProtoWriter.WriteFieldHeader(2, WireType.String, protoWriter);
                        SubItemToken token = ProtoWriter.StartSubItem(promotionMessage, protoWriter);
                        Write(promotionMessage, protoWriter);
                        ProtoWriter.EndSubItem(token, protoWriter);
                    }
                }
            }
        }

        /// <summary>
        /// Reads the promotion dictionary. String keys and nested promotion values are gathered
        /// into exact-size arrays, unknown fields are skipped, and a new instance is created when
        /// null is passed.
        /// </summary>
        private static OutOfEnergyPromotionDictionaryMessage Read(OutOfEnergyPromotionDictionaryMessage messageInstance, ProtoReader protoReader)
        {
            while (true)
            {
                int fieldNumber;
                if ((fieldNumber = protoReader.ReadFieldHeader()) <= 0)	
                {
                    break;
                }
                if (fieldNumber == 1)
                {
                    if (messageInstance == null) 
                    {
                        OutOfEnergyPromotionDictionaryMessage messageInstance2 = new OutOfEnergyPromotionDictionaryMessage();
                        ProtoReader.NoteObject(messageInstance2, protoReader);
                        messageInstance = messageInstance2;
                    }
                    List<string> items = new List<string>();
                    // String keys have no packed form, so only the repeated-field loop is needed
                    // here.
                    int fieldNumber2 = protoReader.FieldNumber;
                    do
                    {
                        items.Add(protoReader.ReadString());
                    } while(protoReader.TryReadFieldHeader(fieldNumber2));
                    string[] array = new string[items.Count];
                    items.CopyTo(array, 0);
                    array = array;
                    if (array != null)
                    {
                        messageInstance.keys = array;
                    }
                    continue;
                }
                if (fieldNumber == 2)
                {
                    if (messageInstance == null) 
                    {
                        OutOfEnergyPromotionDictionaryMessage messageInstance3 = new OutOfEnergyPromotionDictionaryMessage();
                        ProtoReader.NoteObject(messageInstance3, protoReader);
                        messageInstance = messageInstance3;
                    }
                    List<OutOfEnergyPromotionMessage> items2 = new List<OutOfEnergyPromotionMessage>();
                    int fieldNumber3 = protoReader.FieldNumber;
                    do
                    {
                        SubItemToken itemToken = ProtoReader.StartSubItem(protoReader);
                        // The null argument, cast to the promotion message type, selects that
                        // type's Read overload. The surrounding sub-item keeps that Read inside
                        // one element.
                        OutOfEnergyPromotionMessage item = Read((OutOfEnergyPromotionMessage)null, protoReader);
                        ProtoReader.EndSubItem(itemToken, protoReader);
                        items2.Add(item);
                    } while(protoReader.TryReadFieldHeader(fieldNumber3));
                    OutOfEnergyPromotionMessage[] array2 = new OutOfEnergyPromotionMessage[items2.Count];
                    items2.CopyTo(array2, 0);
                    array2 = array2;
                    if (array2 != null)
                    {
                        messageInstance.values = array2;
                    }
                    continue;
                }
                if (messageInstance == null) 
                {
                    OutOfEnergyPromotionDictionaryMessage messageInstance4 = new OutOfEnergyPromotionDictionaryMessage();
                    ProtoReader.NoteObject(messageInstance4, protoReader);
                    messageInstance = messageInstance4;
                }
                protoReader.SkipField();
            }
            // With no fields at all, the result is a new, empty dictionary rather than null, and
            // the post-deserialize hook still runs on it.
            if (messageInstance == null) 
            {
                OutOfEnergyPromotionDictionaryMessage messageInstance5 = new OutOfEnergyPromotionDictionaryMessage();
                ProtoReader.NoteObject(messageInstance5, protoReader);
                messageInstance = messageInstance5;
            }
            ((ProtobufDictionary<string, OutOfEnergyPromotionMessage>) messageInstance).AfterProtobufDeserialize();
            return messageInstance;
        }
	}
}
