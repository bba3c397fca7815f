/*
 * Serializes and deserializes several game message types with protobuf-net: a loot drop, board
 * item summaries and a single summary, a cell board, and a limited-time-sale change event that is
 * only written. Each Write overload takes one message and emits its fields in field-number order
 * through the shared ProtoWriter. Nested messages are wrapped in a length-delimited sub-item and
 * handed to the overload for their own type. Each Read overload loops over field headers from the
 * shared ProtoReader, creates its object the first time it needs one, and skips unknown fields.
 * Every StartSubItem token must be handed back to EndSubItem on the same writer or reader before
 * that stream is used for anything else.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;
using ProtoBuf.Meta;
using Belsavel.Currency;
using Belsavel.Items;
using Belsavel.CellBoard;
namespace Belsavel.Core.Protobuf {
    public sealed partial class GarnoLor : ProtoBuf.Meta.TypeModel {
        /// <summary>
        /// Writes a loot drop. The int fields 1 and 3–6 are always emitted, even when zero. The
        /// string field, the object field and the three nested reward messages (100–102) are
        /// emitted only when non-null. A null field is therefore indistinguishable on the wire from
        /// an omitted one.
        /// </summary>
        private static void Write(Belsavel.Loot.BaseLootDropMessage obj, ProtoBuf.ProtoWriter dest) {
              // Only the exact type is accepted. A subclass instance throws instead of being
              // written without its extra members, because nothing here records which subtype was
              // serialized.
              if(obj.GetType() != typeof(Belsavel.Loot.BaseLootDropMessage))ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(Belsavel.Loot.BaseLootDropMessage), obj.GetType());
              // The header for field 1 with Variant wire type is the byte (1<<3)|0 = 0x08, so id =
              // 0 still costs two bytes: 0x08 0x00. Negative ints are sign-extended to a 10-byte
              // varint under the protobuf int32 rule.
              int tmp1 = obj.id;
              ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
              ProtoBuf.ProtoWriter.WriteInt32(tmp1, dest);
              string tmp2 = obj.dropKey;
              // With a null key nothing is written, and a later Read leaves dropKey as the
              // constructor set it.
              if(tmp2 == null) {
              } else {
                  ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, dest);
                  ProtoBuf.ProtoWriter.WriteString(tmp2, dest);
              }
              int tmp3 = obj.minLevel;
              ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, dest);
              ProtoBuf.ProtoWriter.WriteInt32(tmp3, dest);
              int tmp4 = obj.maxLevel;
              ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.Variant, dest);
              ProtoBuf.ProtoWriter.WriteInt32(tmp4, dest);
              int tmp5 = obj.maxRolls;
              ProtoBuf.ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.Variant, dest);
              ProtoBuf.ProtoWriter.WriteInt32(tmp5, dest);
              int tmp6 = obj.weight;
              ProtoBuf.ProtoWriter.WriteFieldHeader(6, ProtoBuf.WireType.Variant, dest);
              ProtoBuf.ProtoWriter.WriteInt32(tmp6, dest);
              // This value goes through protobuf-net's net-object helper with AsReference. It is
              // written as a wrapper that tracks object identity rather than as a plain nested
              // message.
              object tmp7 = obj.rewardDeprecated;
              if(tmp7 == null) {
              } else {
                  ProtoBuf.ProtoWriter.WriteFieldHeader(7, ProtoBuf.WireType.String, dest);
                  ProtoBuf.BclHelpers.WriteNetObject(tmp7, dest, -1, ProtoBuf.BclHelpers.NetObjectOptions.AsReference);
              }
              // Each nested reward is a length-delimited field. StartSubItem opens the length
              // prefix and EndSubItem closes it once the overload chosen by the static type of
              // tmp8 has written the body.
              Belsavel.Loot.LootDropItemRewardMessage tmp8 = obj.itemRewardMessage;
              if(tmp8 == null) {
              } else {
                  ProtoBuf.ProtoWriter.WriteFieldHeader(100, ProtoBuf.WireType.String, dest);
                  SubItemToken tmp9 = ProtoBuf.ProtoWriter.StartSubItem(tmp8, dest);
                  Write(tmp8, dest);
                  ProtoBuf.ProtoWriter.EndSubItem(tmp9, dest);
              }
              Belsavel.Loot.LootDropKeyRewardMessage tmp10 = obj.keyRewardMessage;
              if(tmp10 == null) {
              } else {
                  ProtoBuf.ProtoWriter.WriteFieldHeader(101, ProtoBuf.WireType.String, dest);
                  SubItemToken tmp11 = ProtoBuf.ProtoWriter.StartSubItem(tmp10, dest);
                  Write(tmp10, dest);
                  ProtoBuf.ProtoWriter.EndSubItem(tmp11, dest);
              }
              Belsavel.Currency.GameCurrencyAmountGroupMessage tmp12 = obj.currencyGroupRewardMessage;
              if(tmp12 == null) {
              } else {
                  ProtoBuf.ProtoWriter.WriteFieldHeader(102, ProtoBuf.WireType.String, dest);
                  SubItemToken tmp13 = ProtoBuf.ProtoWriter.StartSubItem(tmp12, dest);
                  Write(tmp12, dest);
                  ProtoBuf.ProtoWriter.EndSubItem(tmp13, dest);
              }
        }
        /// <summary>
        /// Reads a loot drop, merging into obj when one is passed, or creating one otherwise. The
        /// loop ends when ReadFieldHeader returns 0, which happens at the end of the stream or the
        /// current sub-item. Every case first creates obj if it is still null and registers it
        /// through NoteObject, so reference-tracked content read afterwards can resolve back to it.
        /// Repeated scalar fields overwrite earlier values, so the last occurrence wins.
        /// </summary>
        private static Belsavel.Loot.BaseLootDropMessage Read(Belsavel.Loot.BaseLootDropMessage obj, ProtoBuf.ProtoReader source) {
              int num;
              while((num = source.ReadFieldHeader()) > 0) {
                  switch (num) {
                      case 1:
                          if(obj == null) {ProtoBuf.ProtoReader.NoteObject(obj = new Belsavel.Loot.BaseLootDropMessage(), source);}
                          int tmp14 = source.ReadInt32();
                          obj.id = tmp14;
                          break;
                      case 2:
                          if(obj == null) {ProtoBuf.ProtoReader.NoteObject(obj = new Belsavel.Loot.BaseLootDropMessage(), source);}
                          string tmp15 = source.ReadString();
                          // The field is assigned only for a non-null result, so an existing value
                          // is kept otherwise.
                          if(tmp15 != null) {
                              obj.dropKey = tmp15;
                          }
                          break;
                      case 3:
                          if(obj == null) {ProtoBuf.ProtoReader.NoteObject(obj = new Belsavel.Loot.BaseLootDropMessage(), source);}
                          int tmp16 = source.ReadInt32();
                          obj.minLevel = tmp16;
                          break;
                      case 4:
                          if(obj == null) {ProtoBuf.ProtoReader.NoteObject(obj = new Belsavel.Loot.BaseLootDropMessage(), source);}
                          int tmp17 = source.ReadInt32();
                          obj.maxLevel = tmp17;
                          break;
                      case 5:
                          if(obj == null) {ProtoBuf.ProtoReader.NoteObject(obj = new Belsavel.Loot.BaseLootDropMessage(), source);}
                          int tmp18 = source.ReadInt32();
                          obj.maxRolls = tmp18;
                          break;
                      case 6:
                          if(obj == null) {ProtoBuf.ProtoReader.NoteObject(obj = new Belsavel.Loot.BaseLootDropMessage(), source);}
                          int tmp19 = source.ReadInt32();
                          obj.weight = tmp19;
                          break;
                      case 7:
                          if(obj == null) {ProtoBuf.ProtoReader.NoteObject(obj = new Belsavel.Loot.BaseLootDropMessage(), source);}
                          // The current value is passed in so the helper can reuse or merge into
                          // it. A null result leaves the field unchanged.
                          object tmp20 = ProtoBuf.BclHelpers.ReadNetObject(obj.rewardDeprecated, source, -1, null, ProtoBuf.BclHelpers.NetObjectOptions.AsReference);
                          if(tmp20 != null) {
                              obj.rewardDeprecated = tmp20;
                          }
                          break;
                      case 100:
                          if(obj == null) {ProtoBuf.ProtoReader.NoteObject(obj = new Belsavel.Loot.BaseLootDropMessage(), source);}
                          {Belsavel.Loot.LootDropItemRewardMessage tmp21 = obj.itemRewardMessage;
                          SubItemToken tmp22 = ProtoBuf.ProtoReader.StartSubItem(source);
                          // This resolves to the Read overload for LootDropItemRewardMessage. It
                          // must run between StartSubItem and EndSubItem so that it stops at the
                          // sub-item's end rather than consuming the parent's remaining fields.
                          Belsavel.Loot.LootDropItemRewardMessage tmp23 = Read(tmp21, source);
                          ProtoBuf.ProtoReader.EndSubItem(tmp22, source);
                          Belsavel.Loot.LootDropItemRewardMessage tmp24 = tmp23;
                          if(tmp24 != null) {
                              obj.itemRewardMessage = tmp24;
                          }}
                          break;
                      case 101:
                          if(obj == null) {ProtoBuf.ProtoReader.NoteObject(obj = new Belsavel.Loot.BaseLootDropMessage(), source);}
                          {Belsavel.Loot.LootDropKeyRewardMessage tmp25 = obj.keyRewardMessage;
                          SubItemToken tmp26 = ProtoBuf.ProtoReader.StartSubItem(source);
                          Belsavel.Loot.LootDropKeyRewardMessage tmp27 = Read(tmp25, source);
                          ProtoBuf.ProtoReader.EndSubItem(tmp26, source);
                          Belsavel.Loot.LootDropKeyRewardMessage tmp28 = tmp27;
                          if(tmp28 != null) {
                              obj.keyRewardMessage = tmp28;
                          }}
                          break;
                      case 102:
                          if(obj == null) {ProtoBuf.ProtoReader.NoteObject(obj = new Belsavel.Loot.BaseLootDropMessage(), source);}
                          {Belsavel.Currency.GameCurrencyAmountGroupMessage tmp29 = obj.currencyGroupRewardMessage;
                          SubItemToken tmp30 = ProtoBuf.ProtoReader.StartSubItem(source);
                          Belsavel.Currency.GameCurrencyAmountGroupMessage tmp31 = Read(tmp29, source);
                          ProtoBuf.ProtoReader.EndSubItem(tmp30, source);
                          Belsavel.Currency.GameCurrencyAmountGroupMessage tmp32 = tmp31;
                          if(tmp32 != null) {
                              obj.currencyGroupRewardMessage = tmp32;
                          }}
                          break;
                      // Unrecognized field numbers are skipped rather than rejected. This lets
                      // payloads that carry extra fields still be read, and it still creates obj
                      // so the result has an instance.
                      default:
                          if(obj == null) {ProtoBuf.ProtoReader.NoteObject(obj = new Belsavel.Loot.BaseLootDropMessage(), source);}
                          source.SkipField();
                          break;
                  }
              }
              // An empty payload never enters the loop. This line ensures the method returns a
              // default instance rather than null even then.
              if(obj == null) {ProtoBuf.ProtoReader.NoteObject(obj = new Belsavel.Loot.BaseLootDropMessage(), source);}
              return obj;
        }
        /// <summary>
        /// Writes a board's item summaries. The board id is always written, and each list element
        /// becomes its own field-2 sub-item (unpacked repeated). A null list and an empty list both
        /// write nothing, so the reader cannot tell them apart.
        /// </summary>
        private static void Write(Belsavel.Items.BoardItemSummariesMessage obj, ProtoBuf.ProtoWriter dest) {
              if(obj.GetType() != typeof(Belsavel.Items.BoardItemSummariesMessage))ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(Belsavel.Items.BoardItemSummariesMessage), obj.GetType());
              int tmp33 = obj.boardId;
              ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
              ProtoBuf.ProtoWriter.WriteInt32(tmp33, dest);
              List<Belsavel.Items.BoardItemSummaryMessage> tmp34 = obj.summaries;
              if(tmp34 == null) {
              } else {
                  // Every element must be non-null, because each is passed straight to the nested
                  // Write, which calls GetType on it.
                  foreach (Belsavel.Items.BoardItemSummaryMessage tmp35 in tmp34) {
                      ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, dest);
                      SubItemToken tmp36 = ProtoBuf.ProtoWriter.StartSubItem(tmp35, dest);
                      Write(tmp35, dest);
                      ProtoBuf.ProtoWriter.EndSubItem(tmp36, dest);
                  }
              }
        }
        /// <summary>
        /// Reads item summaries, merging into obj if given. Summaries are appended to any list
        /// already present instead of replacing it.
        /// </summary>
        private static Belsavel.Items.BoardItemSummariesMessage Read(Belsavel.Items.BoardItemSummariesMessage obj, ProtoBuf.ProtoReader source) {
              int num;
              while((num = source.ReadFieldHeader()) > 0) {
                  switch (num) {
                      case 1:
                          if(obj == null) {ProtoBuf.ProtoReader.NoteObject(obj = new Belsavel.Items.BoardItemSummariesMessage(), source);}
                          int tmp37 = source.ReadInt32();
                          obj.boardId = tmp37;
                          break;
                      case 2:
                          if(obj == null) {ProtoBuf.ProtoReader.NoteObject(obj = new Belsavel.Items.BoardItemSummariesMessage(), source);}
                          {List<Belsavel.Items.BoardItemSummaryMessage> tmp38 = obj.summaries;
                          List<Belsavel.Items.BoardItemSummaryMessage> tmp39 = tmp38;
                          if(tmp38 == null) {tmp38 = new List<Belsavel.Items.BoardItemSummaryMessage>();}
                          
                          // The outer loop has already consumed the first field-2 header.
                          // TryReadFieldHeader(2) then consumes each following header only if it
                          // is also field 2, so one pass reads a consecutive run. A later,
                          // non-adjacent field 2 re-enters this case and appends again.
                          do {
                              List<Belsavel.Items.BoardItemSummaryMessage> tmp40 = tmp38;
                              SubItemToken tmp41 = ProtoBuf.ProtoReader.StartSubItem(source);
                              // Each element starts from null, so every entry becomes a fresh
                              // instance rather than merging into an earlier one.
                              Belsavel.Items.BoardItemSummaryMessage tmp42 = Read((Belsavel.Items.BoardItemSummaryMessage)null, source);
                              ProtoBuf.ProtoReader.EndSubItem(tmp41, source);
                              tmp40.Add(tmp42);
                          } while(source.TryReadFieldHeader(2));
                          // When the existing list was filled in place, tmp39 becomes null and no
                          // reassignment happens. Only a newly created list is stored. For
                          // example, 2 existing items plus 3 read gives the same list with 5
                          // items, while a null list plus 3 read assigns a new 3-item list.
                          tmp39 = object.ReferenceEquals(tmp39, tmp38) ? null : tmp38;
                          List<Belsavel.Items.BoardItemSummaryMessage> tmp43 = tmp39;
                          if(tmp43 != null) {
                              obj.summaries = tmp43;
                          }}
                          break;
                      default:
                          if(obj == null) {ProtoBuf.ProtoReader.NoteObject(obj = new Belsavel.Items.BoardItemSummariesMessage(), source);}
                          source.SkipField();
                          break;
                  }
              }
              if(obj == null) {ProtoBuf.ProtoReader.NoteObject(obj = new Belsavel.Items.BoardItemSummariesMessage(), source);}
              return obj;
        }
        /// <summary>
        /// Writes one summary. Both fields are optional references, so a summary whose key and
        /// dictionary are both null serializes to zero bytes. Read then returns a new default
        /// instance for it.
        /// </summary>
        private static void Write(Belsavel.Items.BoardItemSummaryMessage obj, ProtoBuf.ProtoWriter dest) {
              if(obj.GetType() != typeof(Belsavel.Items.BoardItemSummaryMessage))ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(Belsavel.Items.BoardItemSummaryMessage), obj.GetType());
              string tmp44 = obj.summaryKey;
              if(tmp44 == null) {
              } else {
                  ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, dest);
                  ProtoBuf.ProtoWriter.WriteString(tmp44, dest);
              }
              // The dictionary is written as a length-delimited sub-item through the overload for
              // its own type.
              StringToIntDictionaryMessage tmp45 = obj.summaryDictionary;
              if(tmp45 == null) {
              } else {
                  ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, dest);
                  SubItemToken tmp46 = ProtoBuf.ProtoWriter.StartSubItem(tmp45, dest);
                  Write(tmp45, dest);
                  ProtoBuf.ProtoWriter.EndSubItem(tmp46, dest);
              }
        }
        /// <summary>
        /// Reads one summary, keeping current values for any field whose read yields null. The
        /// nested dictionary is merged into the existing one when present.
        /// </summary>
        private static Belsavel.Items.BoardItemSummaryMessage Read(Belsavel.Items.BoardItemSummaryMessage obj, ProtoBuf.ProtoReader source) {
              int num;
              while((num = source.ReadFieldHeader()) > 0) {
                  switch (num) {
                      case 1:
                          if(obj == null) {ProtoBuf.ProtoReader.NoteObject(obj = new Belsavel.Items.BoardItemSummaryMessage(), source);}
                          string tmp47 = source.ReadString();
                          if(tmp47 != null) {
                              obj.summaryKey = tmp47;
                          }
                          break;
                      case 2:
                          if(obj == null) {ProtoBuf.ProtoReader.NoteObject(obj = new Belsavel.Items.BoardItemSummaryMessage(), source);}
                          {StringToIntDictionaryMessage tmp48 = obj.summaryDictionary;
                          SubItemToken tmp49 = ProtoBuf.ProtoReader.StartSubItem(source);
                          // The current dictionary is passed in, so repeated field-2 occurrences
                          // merge rather than replace.
                          StringToIntDictionaryMessage tmp50 = Read(tmp48, source);
                          ProtoBuf.ProtoReader.EndSubItem(tmp49, source);
                          StringToIntDictionaryMessage tmp51 = tmp50;
                          if(tmp51 != null) {
                              obj.summaryDictionary = tmp51;
                          }}
                          break;
                      default:
                          if(obj == null) {ProtoBuf.ProtoReader.NoteObject(obj = new Belsavel.Items.BoardItemSummaryMessage(), source);}
                          source.SkipField();
                          break;
                  }
              }
              if(obj == null) {ProtoBuf.ProtoReader.NoteObject(obj = new Belsavel.Items.BoardItemSummaryMessage(), source);}
              return obj;
        }
        /// <summary>
        /// Writes a board. The five ints (fields 1–5) are always emitted. Cells are written as
        /// repeated net objects in field 6, the two dictionaries as sub-items in fields 7 and 8,
        /// and citizens as repeated sub-items in field 9. Ground and walls follow as sub-items in
        /// fields 10 and 11, and purchased item ids as unpacked repeated varints in field 12. Null
        /// references write nothing.
        /// </summary>
        private static void Write(Belsavel.CellBoard.BoardMessage obj, ProtoBuf.ProtoWriter dest) {
              if(obj.GetType() != typeof(Belsavel.CellBoard.BoardMessage))ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(Belsavel.CellBoard.BoardMessage), obj.GetType());
              int tmp52 = obj.x;
              ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
              ProtoBuf.ProtoWriter.WriteInt32(tmp52, dest);
              int tmp53 = obj.z;
              ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, dest);
              ProtoBuf.ProtoWriter.WriteInt32(tmp53, dest);
              int tmp54 = obj.width;
              ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, dest);
              ProtoBuf.ProtoWriter.WriteInt32(tmp54, dest);
              int tmp55 = obj.height;
              ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.Variant, dest);
              ProtoBuf.ProtoWriter.WriteInt32(tmp55, dest);
              int tmp56 = obj.boardVersion;
              ProtoBuf.ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.Variant, dest);
              ProtoBuf.ProtoWriter.WriteInt32(tmp56, dest);
              List<object> tmp57 = obj.cells;
              if(tmp57 == null) {
              } else {
                  // Each cell is written through the net-object helper with AsReference. A single
                  // instance appearing more than once keeps a shared identity when read back,
                  // instead of being written as independent copies.
                  foreach (object tmp58 in tmp57) {
                      ProtoBuf.ProtoWriter.WriteFieldHeader(6, ProtoBuf.WireType.String, dest);
                      ProtoBuf.BclHelpers.WriteNetObject(tmp58, dest, -1, ProtoBuf.BclHelpers.NetObjectOptions.AsReference);
                  }
              }
              Belsavel.CellBoard.UserExpansionDictionaryMessage tmp59 = obj.userExpansions;
              if(tmp59 == null) {
              } else {
                  ProtoBuf.ProtoWriter.WriteFieldHeader(7, ProtoBuf.WireType.String, dest);
                  SubItemToken tmp60 = ProtoBuf.ProtoWriter.StartSubItem(tmp59, dest);
                  Write(tmp59, dest);
                  ProtoBuf.ProtoWriter.EndSubItem(tmp60, dest);
              }
              Belsavel.CellBoard.UserItemDictionaryMessage tmp61 = obj.userItems;
              if(tmp61 == null) {
              } else {
                  ProtoBuf.ProtoWriter.WriteFieldHeader(8, ProtoBuf.WireType.String, dest);
                  SubItemToken tmp62 = ProtoBuf.ProtoWriter.StartSubItem(tmp61, dest);
                  Write(tmp61, dest);
                  ProtoBuf.ProtoWriter.EndSubItem(tmp62, dest);
              }
              Belsavel.CellBoard.CitizenMessage[] tmp63 = obj.citizens;
              if(tmp63 == null) {
              } else {
                  // Null entries in the array are skipped rather than written. An array [a, null,
                  // b] is read back as the two-element array [a, b].
                  foreach (Belsavel.CellBoard.CitizenMessage tmp64 in tmp63) {
                      if(tmp64 == null) {
                      } else {
                          ProtoBuf.ProtoWriter.WriteFieldHeader(9, ProtoBuf.WireType.String, dest);
                          SubItemToken tmp65 = ProtoBuf.ProtoWriter.StartSubItem(tmp64, dest);
                          Write(tmp64, dest);
                          ProtoBuf.ProtoWriter.EndSubItem(tmp65, dest);
                      }
                  }
              }
              Belsavel.CellBoard.GroundMessage tmp66 = obj.ground;
              if(tmp66 == null) {
              } else {
                  ProtoBuf.ProtoWriter.WriteFieldHeader(10, ProtoBuf.WireType.String, dest);
                  SubItemToken tmp67 = ProtoBuf.ProtoWriter.StartSubItem(tmp66, dest);
                  Write(tmp66, dest);
                  ProtoBuf.ProtoWriter.EndSubItem(tmp67, dest);
              }
              Belsavel.CellBoard.WallFeatureMessage tmp68 = obj.walls;
              if(tmp68 == null) {
              } else {
                  ProtoBuf.ProtoWriter.WriteFieldHeader(11, ProtoBuf.WireType.String, dest);
                  SubItemToken tmp69 = ProtoBuf.ProtoWriter.StartSubItem(tmp68, dest);
                  Write(tmp68, dest);
                  ProtoBuf.ProtoWriter.EndSubItem(tmp69, dest);
              }
              List<int> tmp70 = obj.userPurchasedItems;
              if(tmp70 == null) {
              } else {
                  // Ids are written unpacked, with one header per value. The field-12 Variant tag
                  // is (12<<3)|0 = 96 = 0x60, so the list [5, 7] becomes the bytes 0x60 0x05 0x60
                  // 0x07.
                  foreach (int tmp71 in tmp70) {
                      ProtoBuf.ProtoWriter.WriteFieldHeader(12, ProtoBuf.WireType.Variant, dest);
                      ProtoBuf.ProtoWriter.WriteInt32(tmp71, dest);
                  }
              }
        }
        /// <summary>
        /// Reads a board, merging into obj if given. Scalars take the last value seen and nested
        /// dictionaries, ground and walls merge into existing instances. The cells, citizens and
        /// purchased ids are rebuilt from each run and replace what was there.
        /// </summary>
        private static Belsavel.CellBoard.BoardMessage Read(Belsavel.CellBoard.BoardMessage obj, ProtoBuf.ProtoReader source) {
              int num;
              while((num = source.ReadFieldHeader()) > 0) {
                  switch (num) {
                      case 1:
                          if(obj == null) {ProtoBuf.ProtoReader.NoteObject(obj = new Belsavel.CellBoard.BoardMessage(), source);}
                          int tmp72 = source.ReadInt32();
                          obj.x = tmp72;
                          break;
                      case 2:
                          if(obj == null) {ProtoBuf.ProtoReader.NoteObject(obj = new Belsavel.CellBoard.BoardMessage(), source);}
                          int tmp73 = source.ReadInt32();
                          obj.z = tmp73;
                          break;
                      case 3:
                          if(obj == null) {ProtoBuf.ProtoReader.NoteObject(obj = new Belsavel.CellBoard.BoardMessage(), source);}
                          int tmp74 = source.ReadInt32();
                          obj.width = tmp74;
                          break;
                      case 4:
                          if(obj == null) {ProtoBuf.ProtoReader.NoteObject(obj = new Belsavel.CellBoard.BoardMessage(), source);}
                          int tmp75 = source.ReadInt32();
                          obj.height = tmp75;
                          break;
                      case 5:
                          if(obj == null) {ProtoBuf.ProtoReader.NoteObject(obj = new Belsavel.CellBoard.BoardMessage(), source);}
                          int tmp76 = source.ReadInt32();
                          obj.boardVersion = tmp76;
                          break;
                      case 6:
                          if(obj == null) {ProtoBuf.ProtoReader.NoteObject(obj = new Belsavel.CellBoard.BoardMessage(), source);}
                          {List<object> tmp77 = null;
                          List<object> tmp78 = tmp77 == null ? (tmp77 = new List<object>()) : tmp77;
                          
                          do {
                              // Each cell starts from null and is restored through the net-object
                              // helper. That helper resolves references written with AsReference.
                              tmp77.Add(ProtoBuf.BclHelpers.ReadNetObject(null, source, -1, null, ProtoBuf.BclHelpers.NetObjectOptions.AsReference));
                          } while(source.TryReadFieldHeader(6));
                          List<object> tmp79 = tmp77;
                          if(tmp79 != null) {
                              obj.cells = tmp79;
                          }}
                          break;
                      case 7:
                          if(obj == null) {ProtoBuf.ProtoReader.NoteObject(obj = new Belsavel.CellBoard.BoardMessage(), source);}
                          {Belsavel.CellBoard.UserExpansionDictionaryMessage tmp80 = obj.userExpansions;
                          SubItemToken tmp81 = ProtoBuf.ProtoReader.StartSubItem(source);
                          Belsavel.CellBoard.UserExpansionDictionaryMessage tmp82 = Read(tmp80, source);
                          ProtoBuf.ProtoReader.EndSubItem(tmp81, source);
                          Belsavel.CellBoard.UserExpansionDictionaryMessage tmp83 = tmp82;
                          if(tmp83 != null) {
                              obj.userExpansions = tmp83;
                          }}
                          break;
                      case 8:
                          if(obj == null) {ProtoBuf.ProtoReader.NoteObject(obj = new Belsavel.CellBoard.BoardMessage(), source);}
                          {Belsavel.CellBoard.UserItemDictionaryMessage tmp84 = obj.userItems;
                          SubItemToken tmp85 = ProtoBuf.ProtoReader.StartSubItem(source);
                          Belsavel.CellBoard.UserItemDictionaryMessage tmp86 = Read(tmp84, source);
                          ProtoBuf.ProtoReader.EndSubItem(tmp85, source);
                          Belsavel.CellBoard.UserItemDictionaryMessage tmp87 = tmp86;
                          if(tmp87 != null) {
                              obj.userItems = tmp87;
                          }}
                          break;
                      case 9:
                          if(obj == null) {ProtoBuf.ProtoReader.NoteObject(obj = new Belsavel.CellBoard.BoardMessage(), source);}
                          {Belsavel.CellBoard.CitizenMessage[] tmp88;
                          List<Belsavel.CellBoard.CitizenMessage> tmp89 = new List<Belsavel.CellBoard.CitizenMessage>();
                          
                          do {
                              List<Belsavel.CellBoard.CitizenMessage> tmp90 = tmp89;
                              SubItemToken tmp91 = ProtoBuf.ProtoReader.StartSubItem(source);
                              // Each citizen is read into a fresh instance; an existing array's
                              // entries are never merged into.
                              Belsavel.CellBoard.CitizenMessage tmp92 = Read((Belsavel.CellBoard.CitizenMessage)null, source);
                              ProtoBuf.ProtoReader.EndSubItem(tmp91, source);
                              tmp90.Add(tmp92);
                          } while(source.TryReadFieldHeader(9));
                          // The new array always replaces obj.citizens. For example, three
                          // consecutive field-9 entries produce a length-3 array.
                          tmp89.CopyTo(tmp88 = new Belsavel.CellBoard.CitizenMessage[tmp89.Count], 0);
                          Belsavel.CellBoard.CitizenMessage[] tmp93 = tmp88;
                          if(tmp93 != null) {
                              obj.citizens = tmp93;
                          }}
                          break;
                      case 10:
                          if(obj == null) {ProtoBuf.ProtoReader.NoteObject(obj = new Belsavel.CellBoard.BoardMessage(), source);}
                          {Belsavel.CellBoard.GroundMessage tmp94 = obj.ground;
                          SubItemToken tmp95 = ProtoBuf.ProtoReader.StartSubItem(source);
                          // The existing ground is passed in, so a repeated field 10 merges into
                          // the same instance.
                          Belsavel.CellBoard.GroundMessage tmp96 = Read(tmp94, source);
                          ProtoBuf.ProtoReader.EndSubItem(tmp95, source);
                          Belsavel.CellBoard.GroundMessage tmp97 = tmp96;
                          if(tmp97 != null) {
                              obj.ground = tmp97;
                          }}
                          break;
                      case 11:
                          if(obj == null) {ProtoBuf.ProtoReader.NoteObject(obj = new Belsavel.CellBoard.BoardMessage(), source);}
                          {Belsavel.CellBoard.WallFeatureMessage tmp98 = obj.walls;
                          SubItemToken tmp99 = ProtoBuf.ProtoReader.StartSubItem(source);
                          Belsavel.CellBoard.WallFeatureMessage tmp100 = Read(tmp98, source);
                          ProtoBuf.ProtoReader.EndSubItem(tmp99, source);
                          Belsavel.CellBoard.WallFeatureMessage tmp101 = tmp100;
                          if(tmp101 != null) {
                              obj.walls = tmp101;
                          }}
                          break;
                      case 12:
                          if(obj == null) {ProtoBuf.ProtoReader.NoteObject(obj = new Belsavel.CellBoard.BoardMessage(), source);}
                          {List<int> tmp102 = null;
                          List<int> tmp103 = tmp102 == null ? (tmp102 = new List<int>()) : tmp102;
                          
                          // Both repeated encodings are accepted. Variant means unpacked, one
                          // header per value, read as a run like the other lists. String wire type
                          // means packed: one length-delimited block of varints, read until
                          // HasSubValue reports the block is exhausted. For example, the packed
                          // bytes 0x62 0x02 0x05 0x07 give [5, 7].
                          if(source.WireType != ProtoBuf.WireType.String) {
                              do {
                                  tmp102.Add(source.ReadInt32());
                              } while(source.TryReadFieldHeader(12));
                          } else {
                              SubItemToken tmp104 = ProtoBuf.ProtoReader.StartSubItem(source);
                              while(ProtoBuf.ProtoReader.HasSubValue(ProtoBuf.WireType.Variant, source)) {
                                  tmp102.Add(source.ReadInt32());
                              }
                              ProtoBuf.ProtoReader.EndSubItem(tmp104, source);
                          }
                          // The rebuilt list replaces any existing purchased-item list; earlier
                          // values are not kept.
                          List<int> tmp105 = tmp102;
                          if(tmp105 != null) {
                              obj.userPurchasedItems = tmp105;
                          }}
                          break;
                      default:
                          if(obj == null) {ProtoBuf.ProtoReader.NoteObject(obj = new Belsavel.CellBoard.BoardMessage(), source);}
                          source.SkipField();
                          break;
                  }
              }
              if(obj == null) {ProtoBuf.ProtoReader.NoteObject(obj = new Belsavel.CellBoard.BoardMessage(), source);}
              return obj;
        }
        /// <summary>
        /// Writes a limited-time-sale change event. The nested ChangeEventMessage goes in field 1
        /// only when non-null. The five scalars are always written: triggerTime as a 64-bit varint
        /// and isInGame as a 0/1 varint. A false flag therefore still costs two bytes.
        /// </summary>
        private static void Write(Belsavel.Core.ChangeEvents.BoostLimitedTimeSaleTriggeredChangeEventMessage obj, ProtoBuf.ProtoWriter dest) {
              if(obj.GetType() != typeof(Belsavel.Core.ChangeEvents.BoostLimitedTimeSaleTriggeredChangeEventMessage))ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(Belsavel.Core.ChangeEvents.BoostLimitedTimeSaleTriggeredChangeEventMessage), obj.GetType());
              Belsavel.Core.ChangeEvents.ChangeEventMessage tmp106 = obj.ChangeEventMessage;
              if(tmp106 == null) {
              } else {
                  ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, dest);
                  SubItemToken tmp107 = ProtoBuf.ProtoWriter.StartSubItem(tmp106, dest);
                  Write(tmp106, dest);
                  ProtoBuf.ProtoWriter.EndSubItem(tmp107, dest);
              }
              int tmp108 = obj.packageId;
              ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, dest);
              ProtoBuf.ProtoWriter.WriteInt32(tmp108, dest);
              int tmp109 = obj.currentGems;
              ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, dest);
              ProtoBuf.ProtoWriter.WriteInt32(tmp109, dest);
              long tmp110 = obj.triggerTime;
              ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.Variant, dest);
              // A long varint uses up to 10 bytes. A negative time always takes all 10.
              ProtoBuf.ProtoWriter.WriteInt64(tmp110, dest);
              bool tmp111 = obj.isInGame;
              ProtoBuf.ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.Variant, dest);
              ProtoBuf.ProtoWriter.WriteBoolean(tmp111, dest);
              int tmp112 = obj.levelId;
              ProtoBuf.ProtoWriter.WriteFieldHeader(6, ProtoBuf.WireType.Variant, dest);
              ProtoBuf.ProtoWriter.WriteInt32(tmp112, dest);
        }
    }
}
