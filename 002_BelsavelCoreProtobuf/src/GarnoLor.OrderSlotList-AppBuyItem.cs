/*
 * Reads and writes order-board, shop, game and change-event messages as protocol buffer wire data
 * through protobuf-net's ProtoReader and ProtoWriter; the order slot list is handled only by Read
 * here. Each Write overload first rejects derived types, then emits its fields in ascending
 * number, nesting child messages as length-delimited sub-items bracketed by StartSubItem and
 * EndSubItem and delegating to the overload for the child type. Each Read overload loops over
 * field headers until none remain, creates its target object lazily and registers it with the
 * reader, and skips unknown field numbers. Repeated fields gather consecutive entries with the
 * same number in one pass, and sub-message fields start from the instance already held. Every Read
 * returns a non-null object, even when the input has no fields.
 */
namespace Belsavel.Core.Protobuf {
  using System;
  using System.Collections.Generic;
  using ProtoBuf;
  using ProtoBuf.Meta;
  using ProtoBuf.Serializers;
  using ProtoBuf.Compiler;

  /// <summary>Metadata for the Protobuf structure for Belsavel libraries and experiences.</summary>
  /// <remarks>This is compiled into a DLL and may be used at run-time to reduce the cost of
  /// object introspection.</remarks>
  public sealed partial class GarnoLor : TypeModel {
    /// <summary>
    /// Builds or extends an order slot list. object_ is either an existing instance to merge into
    /// or null to create one. Field 1 carries slot entries, and every other field number is
    /// skipped.
    /// </summary>
    static global::Belsavel.OrderBoard.OrderSlotListMessage Read(global::Belsavel.OrderBoard.OrderSlotListMessage object_, ProtoBuf.ProtoReader reader) {
      int num;
      // ReadFieldHeader returns a positive field number for each field and zero when the current
      // message or sub-item ends, which stops the loop.
      while ((num = reader.ReadFieldHeader()) > 0) {
        switch (num) {
          case 1:
            // Creating the object only when it is null keeps a caller-supplied instance when
            // merging. NoteObject registers a new instance with the reader before any nested reads
            // run.
            if (object_ == null) {
              object_ = new global::Belsavel.OrderBoard.OrderSlotListMessage();
              ProtoReader.NoteObject(object_, reader);
            }
            global::Belsavel.OrderBoard.SingleOrderSlotMessage[] existing, combined;
            // Entries of this run are buffered in a list because the final array length is known
            // only after the run of field-1 headers ends.
            var list = new List<global::Belsavel.OrderBoard.SingleOrderSlotMessage>();
            int fieldNumber = reader.FieldNumber;
            // Each entry is its own length-delimited sub-message, and the token from StartSubItem
            // must go back to EndSubItem so the reader returns to the outer message's bounds.
            // TryReadFieldHeader consumes the next header only if it is field 1 again, so
            // consecutive entries are read in one pass; any other header is left for the outer
            // loop.
            do {
              SubItemToken token = ProtoReader.StartSubItem(reader);
              // Passing null makes the slot overload build a fresh slot for each entry instead of
              // reusing one.
              list.Add(Read((global::Belsavel.OrderBoard.SingleOrderSlotMessage)null, reader));
              ProtoReader.EndSubItem(token, reader);
            } while (reader.TryReadFieldHeader(fieldNumber));
            // New entries are appended, not swapped in. With 2 slots already present and 3 read
            // now, count is 2, combined has length 5, the old slots fill indexes 0 and 1 and the
            // new ones 2 to 4. A null existing array counts as 0, so only the new entries are
            // copied.
            existing = object_.slots;
            int count=existing==null ? 0 : existing.Length;
            combined = new global::Belsavel.OrderBoard.SingleOrderSlotMessage[count + list.Count];
            if (count!=0) existing.CopyTo(combined,0);
            list.CopyTo(combined,count);
            if (combined != null)
              object_.slots=combined;
            break;
          // Unknown field numbers are skipped according to their wire type, and the object is
          // still created so the result is not null.
          default:
            if (object_ == null) {
              object_ = new global::Belsavel.OrderBoard.OrderSlotListMessage();
              ProtoReader.NoteObject(object_, reader);
            }
            reader.SkipField();
            break;
        }
      }
      // Input with no fields, such as an empty sub-message, still yields an empty, registered
      // instance.
      if (object_ == null) {
        object_ = new global::Belsavel.OrderBoard.OrderSlotListMessage();
        ProtoReader.NoteObject(object_, reader);
      }
      return object_;
    }
    /// <summary>
    /// Writes ticket entries as repeated field 1, then the minimum and maximum ticket counts as
    /// fields 2 and 3.
    /// </summary>
    static void Write(global::Belsavel.OrderBoard.OrderTicketListMessage object_, ProtoBuf.ProtoWriter writer) {
      // Only the exact type is serialized here. Any derived type makes ThrowUnexpectedSubtype
      // throw before anything is written.
      if (object_.GetType() != typeof(global::Belsavel.OrderBoard.OrderTicketListMessage)) TypeModel.ThrowUnexpectedSubtype(typeof(global::Belsavel.OrderBoard.OrderTicketListMessage), object_.GetType());
        List<global::Belsavel.OrderBoard.SingleOrderTicketMessage> tickets = object_.tickets;
        // A null list writes nothing for field 1. Each element gets its own header, so the
        // repeated field is written unpacked, one sub-message per ticket.
        if (tickets!=null) {
          foreach (global::Belsavel.OrderBoard.SingleOrderTicketMessage ticket in tickets) {
            ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
            // StartSubItem and EndSubItem bracket the nested message written by the ticket
            // overload, so its length can be recorded in the length-delimited entry.
            SubItemToken token = ProtoWriter.StartSubItem(ticket, writer);
            Write(ticket, writer);
            ProtoWriter.EndSubItem(token, writer);
          }
        }
        // Both counts are written on every call, even when they are zero, so fields 2 and 3 are
        // always present in the output.
        int minTickets = object_.minTickets;
        ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
        ProtoWriter.WriteInt32(minTickets, writer);
        int maxTickets = object_.maxTickets;
        ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
        ProtoWriter.WriteInt32(maxTickets, writer);
    }
    /// <summary>
    /// Reads fields 1 to 3 back into a ticket list message, merging into object_ when one is
    /// supplied.
    /// </summary>
    static global::Belsavel.OrderBoard.OrderTicketListMessage Read(global::Belsavel.OrderBoard.OrderTicketListMessage object_, ProtoBuf.ProtoReader reader) {
      int num;
      while ((num = reader.ReadFieldHeader()) > 0) {
        switch (num) {
          case 1:
            if (object_ == null) {
              object_ = new global::Belsavel.OrderBoard.OrderTicketListMessage();
              ProtoReader.NoteObject(object_, reader);
            }
            // The existing list is reused and appended to. original remembers it so the property
            // is assigned only when a new list had to be created for a null one.
            List<global::Belsavel.OrderBoard.SingleOrderTicketMessage> tickets = object_.tickets, original = tickets;
            if (tickets == null) tickets = new List<global::Belsavel.OrderBoard.SingleOrderTicketMessage>();
            int fieldNumber = reader.FieldNumber;
            do {
              SubItemToken token = ProtoReader.StartSubItem(reader);
              tickets.Add(Read((global::Belsavel.OrderBoard.SingleOrderTicketMessage)null, reader));
              ProtoReader.EndSubItem(token, reader);
            } while (reader.TryReadFieldHeader(fieldNumber));
            if (tickets != original) object_.tickets = tickets;
            break;
          case 2:
            if (object_ == null) {
              object_ = new global::Belsavel.OrderBoard.OrderTicketListMessage();
              ProtoReader.NoteObject(object_, reader);
            }
            // Fields 2 and 3 are overwritten on each occurrence, so the last value in the stream
            // wins.
            int minTickets = reader.ReadInt32();
              object_.minTickets=minTickets;
            break;
          case 3:
            if (object_ == null) {
              object_ = new global::Belsavel.OrderBoard.OrderTicketListMessage();
              ProtoReader.NoteObject(object_, reader);
            }
            int maxTickets = reader.ReadInt32();
              object_.maxTickets=maxTickets;
            break;
          default:
            if (object_ == null) {
              object_ = new global::Belsavel.OrderBoard.OrderTicketListMessage();
              ProtoReader.NoteObject(object_, reader);
            }
            reader.SkipField();
            break;
        }
      }
      if (object_ == null) {
        object_ = new global::Belsavel.OrderBoard.OrderTicketListMessage();
        ProtoReader.NoteObject(object_, reader);
      }
      return object_;
    }
    /// <summary>
    /// Writes the product array as repeated field 1 and the type-to-products map as an optional
    /// sub-message in field 2.
    /// </summary>
    static void Write(global::Belsavel.Shop.StoreProductListMessage object_, ProtoBuf.ProtoWriter writer) {
      if (object_.GetType() != typeof(global::Belsavel.Shop.StoreProductListMessage)) TypeModel.ThrowUnexpectedSubtype(typeof(global::Belsavel.Shop.StoreProductListMessage), object_.GetType());
        global::Belsavel.Shop.StoreProductMessage[] products = object_.products;
        if (products!=null) {
          foreach (global::Belsavel.Shop.StoreProductMessage product in products) {
            // Null array slots are skipped, so fewer entries than the array length can be written.
            // An array of 4 with one null emits three field-1 entries.
            if (product == null) continue;
            ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
            SubItemToken token = ProtoWriter.StartSubItem(product, writer);
            Write(product, writer);
            ProtoWriter.EndSubItem(token, writer);
          }
        }
        // The map is written only when present. Without field 2 in the stream, a reader keeps
        // whatever map its object already holds.
        global::Belsavel.Shop.StoreProductTypeToMapMessage productsByType = object_.productsByType;
        if (productsByType!=null) {
          ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
          SubItemToken mapToken = ProtoWriter.StartSubItem(productsByType, writer);
          Write(productsByType, writer);
          ProtoWriter.EndSubItem(mapToken, writer);
        }
    }
    /// <summary>
    /// Reads the product array and the type map back, merging into object_ when one is supplied.
    /// </summary>
    static global::Belsavel.Shop.StoreProductListMessage Read(global::Belsavel.Shop.StoreProductListMessage object_, ProtoBuf.ProtoReader reader) {
      int num;
      while ((num = reader.ReadFieldHeader()) > 0) {
        switch (num) {
          case 1:
            if (object_ == null) {
              object_ = new global::Belsavel.Shop.StoreProductListMessage();
              ProtoReader.NoteObject(object_, reader);
            }
            global::Belsavel.Shop.StoreProductMessage[] products;
            // products is set to a new array holding only the entries of this run, and an array
            // already on the object is not combined with it. A run of 3 entries gives an array of
            // length 3 whatever the object held before.
            var list = new List<global::Belsavel.Shop.StoreProductMessage>();
            int fieldNumber = reader.FieldNumber;
            do {
              SubItemToken token = ProtoReader.StartSubItem(reader);
              list.Add(Read((global::Belsavel.Shop.StoreProductMessage)null, reader));
              ProtoReader.EndSubItem(token, reader);
            } while (reader.TryReadFieldHeader(fieldNumber));
            products = new global::Belsavel.Shop.StoreProductMessage[list.Count];
            list.CopyTo(products, 0);
            if (products != null)
              object_.products=products;
            break;
          case 2:
            if (object_ == null) {
              object_ = new global::Belsavel.Shop.StoreProductListMessage();
              ProtoReader.NoteObject(object_, reader);
            }
            // The current map is passed to the map overload as its starting object, and the
            // returned instance is stored when it is not null.
            global::Belsavel.Shop.StoreProductTypeToMapMessage existingMap = object_.productsByType, map;
            SubItemToken mapToken = ProtoReader.StartSubItem(reader);
            map = Read(existingMap, reader);
            ProtoReader.EndSubItem(mapToken, reader);
            if (map != null)
              object_.productsByType=map;
            break;
          default:
            if (object_ == null) {
              object_ = new global::Belsavel.Shop.StoreProductListMessage();
              ProtoReader.NoteObject(object_, reader);
            }
            reader.SkipField();
            break;
        }
      }
      if (object_ == null) {
        object_ = new global::Belsavel.Shop.StoreProductListMessage();
        ProtoReader.NoteObject(object_, reader);
      }
      return object_;
    }
    /// <summary>
    /// Writes five optional string-to-string dictionaries as fields 1 to 5 in fixed order. Each is
    /// emitted only when it is not null, nested as a length-delimited sub-item written by the
    /// dictionary overload.
    /// </summary>
    static void Write(global::Belsavel.Game.AnimationsMessage object_, ProtoBuf.ProtoWriter writer) {
      if (object_.GetType() != typeof(global::Belsavel.Game.AnimationsMessage)) TypeModel.ThrowUnexpectedSubtype(typeof(global::Belsavel.Game.AnimationsMessage), object_.GetType());
        StringToStringDictionaryMessage babyQuad = object_.baby_quad;
        if (babyQuad!=null) {
          ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
          SubItemToken token = ProtoWriter.StartSubItem(babyQuad, writer);
          Write(babyQuad, writer);
          ProtoWriter.EndSubItem(token, writer);
        }
        StringToStringDictionaryMessage standardBiped = object_.standard_biped;
        if (standardBiped!=null) {
          ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
          SubItemToken token = ProtoWriter.StartSubItem(standardBiped, writer);
          Write(standardBiped, writer);
          ProtoWriter.EndSubItem(token, writer);
        }
        StringToStringDictionaryMessage gopherRecipe = object_.obstacle_gopher_recipe;
        if (gopherRecipe!=null) {
          ProtoWriter.WriteFieldHeader(3, WireType.String, writer);
          SubItemToken token = ProtoWriter.StartSubItem(gopherRecipe, writer);
          Write(gopherRecipe, writer);
          ProtoWriter.EndSubItem(token, writer);
        }
        StringToStringDictionaryMessage gopherObstacle = object_.gopherObstacle;
        if (gopherObstacle!=null) {
          ProtoWriter.WriteFieldHeader(4, WireType.String, writer);
          SubItemToken token = ProtoWriter.StartSubItem(gopherObstacle, writer);
          Write(gopherObstacle, writer);
          ProtoWriter.EndSubItem(token, writer);
        }
        StringToStringDictionaryMessage orangutanRecipe = object_.obstacle_orangutan_recipe;
        if (orangutanRecipe!=null) {
          ProtoWriter.WriteFieldHeader(5, WireType.String, writer);
          SubItemToken token = ProtoWriter.StartSubItem(orangutanRecipe, writer);
          Write(orangutanRecipe, writer);
          ProtoWriter.EndSubItem(token, writer);
        }
    }
    /// <summary>
    /// Reads fields 1 to 5 back into an animations message. Each case hands the dictionary the
    /// object already holds to the dictionary overload and stores the returned dictionary when it
    /// is not null.
    /// </summary>
    static global::Belsavel.Game.AnimationsMessage Read(global::Belsavel.Game.AnimationsMessage object_, ProtoBuf.ProtoReader reader) {
      int num;
      while ((num = reader.ReadFieldHeader()) > 0) {
        switch (num) {
          case 1:
            if (object_ == null) {
              object_ = new global::Belsavel.Game.AnimationsMessage();
              ProtoReader.NoteObject(object_, reader);
            }
            StringToStringDictionaryMessage babyQuad = object_.baby_quad, babyQuadResult;
            // Local names differ per case because all sections of a C# switch share one
            // declaration scope, so the same name cannot be declared twice.
            SubItemToken babyQuadToken = ProtoReader.StartSubItem(reader);
            babyQuadResult = Read(babyQuad, reader);
            ProtoReader.EndSubItem(babyQuadToken, reader);
            if (babyQuadResult != null)
              object_.baby_quad=babyQuadResult;
            break;
          case 2:
            if (object_ == null) {
              object_ = new global::Belsavel.Game.AnimationsMessage();
              ProtoReader.NoteObject(object_, reader);
            }
            StringToStringDictionaryMessage standardBiped = object_.standard_biped, standardBipedResult;
            SubItemToken standardBipedToken = ProtoReader.StartSubItem(reader);
            standardBipedResult = Read(standardBiped, reader);
            ProtoReader.EndSubItem(standardBipedToken, reader);
            if (standardBipedResult != null)
              object_.standard_biped=standardBipedResult;
            break;
          case 3:
            if (object_ == null) {
              object_ = new global::Belsavel.Game.AnimationsMessage();
              ProtoReader.NoteObject(object_, reader);
            }
            StringToStringDictionaryMessage gopherRecipe = object_.obstacle_gopher_recipe, gopherRecipeResult;
            SubItemToken gopherRecipeToken = ProtoReader.StartSubItem(reader);
            gopherRecipeResult = Read(gopherRecipe, reader);
            ProtoReader.EndSubItem(gopherRecipeToken, reader);
            if (gopherRecipeResult != null)
              object_.obstacle_gopher_recipe=gopherRecipeResult;
            break;
          case 4:
            if (object_ == null) {
              object_ = new global::Belsavel.Game.AnimationsMessage();
              ProtoReader.NoteObject(object_, reader);
            }
            StringToStringDictionaryMessage gopherObstacle = object_.gopherObstacle, gopherObstacleResult;
            SubItemToken gopherObstacleToken = ProtoReader.StartSubItem(reader);
            gopherObstacleResult = Read(gopherObstacle, reader);
            ProtoReader.EndSubItem(gopherObstacleToken, reader);
            if (gopherObstacleResult != null)
              object_.gopherObstacle=gopherObstacleResult;
            break;
          case 5:
            if (object_ == null) {
              object_ = new global::Belsavel.Game.AnimationsMessage();
              ProtoReader.NoteObject(object_, reader);
            }
            StringToStringDictionaryMessage orangutanRecipe = object_.obstacle_orangutan_recipe, orangutanRecipeResult;
            SubItemToken orangutanRecipeToken = ProtoReader.StartSubItem(reader);
            orangutanRecipeResult = Read(orangutanRecipe, reader);
            ProtoReader.EndSubItem(orangutanRecipeToken, reader);
            if (orangutanRecipeResult != null)
              object_.obstacle_orangutan_recipe=orangutanRecipeResult;
            break;
          default:
            if (object_ == null) {
              object_ = new global::Belsavel.Game.AnimationsMessage();
              ProtoReader.NoteObject(object_, reader);
            }
            reader.SkipField();
            break;
        }
      }
      // An input with none of the five fields still produces an empty, registered instance.
      if (object_ == null) {
        object_ = new global::Belsavel.Game.AnimationsMessage();
        ProtoReader.NoteObject(object_, reader);
      }
      return object_;
    }
    /// <summary>
    /// Writes the nested change event as optional field 1, then itemId, quantity, endGameBundleId
    /// and levelId as varint fields 2 to 5.
    /// </summary>
    static void Write(global::Belsavel.Game.ChangeEvents.AppBuyItemChangeEventMessage object_, ProtoBuf.ProtoWriter writer) {
      // Derived types are rejected here too, before any bytes are written.
      if (object_.GetType() != typeof(global::Belsavel.Game.ChangeEvents.AppBuyItemChangeEventMessage)) TypeModel.ThrowUnexpectedSubtype(typeof(global::Belsavel.Game.ChangeEvents.AppBuyItemChangeEventMessage), object_.GetType());
        global::Belsavel.Core.ChangeEvents.ChangeEventMessage changeEvent = object_.ChangeEventMessage;
        if (changeEvent!=null) {
          ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
          SubItemToken token = ProtoWriter.StartSubItem(changeEvent, writer);
          Write(changeEvent, writer);
          ProtoWriter.EndSubItem(token, writer);
        }
        // Zero values are written too, so all four integer fields appear in every message this
        // method writes.
        int itemId = object_.itemId;
        ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
        ProtoWriter.WriteInt32(itemId, writer);
        int quantity = object_.quantity;
        ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
        ProtoWriter.WriteInt32(quantity, writer);
        int endGameBundleId = object_.endGameBundleId;
        ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer);
        ProtoWriter.WriteInt32(endGameBundleId, writer);
        int levelId = object_.levelId;
        ProtoWriter.WriteFieldHeader(5, WireType.Variant, writer);
        ProtoWriter.WriteInt32(levelId, writer);
    }
    /// <summary>
    /// Reads the change event and its four integer fields back into the message, merging into
    /// object_ when one is supplied.
    /// </summary>
    static global::Belsavel.Game.ChangeEvents.AppBuyItemChangeEventMessage Read(global::Belsavel.Game.ChangeEvents.AppBuyItemChangeEventMessage object_, ProtoBuf.ProtoReader reader) {
      int num;
      while ((num = reader.ReadFieldHeader()) > 0) {
        switch (num) {
          case 1:
            if (object_ == null) {
              object_ = new global::Belsavel.Game.ChangeEvents.AppBuyItemChangeEventMessage();
              ProtoReader.NoteObject(object_, reader);
            }
            global::Belsavel.Core.ChangeEvents.ChangeEventMessage changeEvent = object_.ChangeEventMessage;
            // The nested bytes of field 1 are consumed between StartSubItem and EndSubItem, with
            // the change event overload given the instance the object already holds.
            SubItemToken changeEventToken = ProtoReader.StartSubItem(reader);
            Read(changeEvent, reader);
            ProtoReader.EndSubItem(changeEventToken, reader);
            break;
          case 2:
            if (object_ == null) {
              object_ = new global::Belsavel.Game.ChangeEvents.AppBuyItemChangeEventMessage();
              ProtoReader.NoteObject(object_, reader);
            }
            // Integer fields are read as varints, matching WriteInt32, and each occurrence
            // overwrites the earlier value.
            int itemId = reader.ReadInt32();
              object_.itemId=itemId;
            break;
          case 3:
            if (object_ == null) {
              object_ = new global::Belsavel.Game.ChangeEvents.AppBuyItemChangeEventMessage();
              ProtoReader.NoteObject(object_, reader);
            }
            int quantity = reader.ReadInt32();
              object_.quantity=quantity;
            break;
          case 4:
            if (object_ == null) {
              object_ = new global::Belsavel.Game.ChangeEvents.AppBuyItemChangeEventMessage();
              ProtoReader.NoteObject(object_, reader);
            }
            int endGameBundleId = reader.ReadInt32();
              object_.endGameBundleId=endGameBundleId;
            break;
          case 5:
            if (object_ == null) {
              object_ = new global::Belsavel.Game.ChangeEvents.AppBuyItemChangeEventMessage();
              ProtoReader.NoteObject(object_, reader);
            }
            int levelId = reader.ReadInt32();
              object_.levelId=levelId;
            break;
          default:
            if (object_ == null) {
              object_ = new global::Belsavel.Game.ChangeEvents.AppBuyItemChangeEventMessage();
              ProtoReader.NoteObject(object_, reader);
            }
            reader.SkipField();
            break;
        }
      }
      // Ensures a non-null result when the input contains no fields at all.
      if (object_ == null) {
        object_ = new global::Belsavel.Game.ChangeEvents.AppBuyItemChangeEventMessage();
        ProtoReader.NoteObject(object_, reader);
      }
      return object_;
    }
  }
}
