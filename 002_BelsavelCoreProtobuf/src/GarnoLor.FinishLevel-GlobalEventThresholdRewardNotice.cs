/*
 * Write overloads on the GarnoLor type model turn a level-finish change event, a glass size
 * descriptor and two global-event reward notices into protobuf fields, and Read overloads rebuild
 * the first three from a ProtoReader. Each Write emits its fields in ascending number order.
 * Nested messages are length-delimited sub-items whose bodies are written by the Write overload
 * that matches the field's static type. Each Read loops over field headers and merges values into
 * an instance it is given, or into one it creates lazily and registers with NoteObject. Fields
 * with unknown numbers are skipped, and every nested read or write is bracketed by a matching
 * StartSubItem/EndSubItem token pair.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;
using ProtoBuf.Meta;

namespace Belsavel.Core.Protobuf
{
  public sealed partial class GarnoLor : TypeModel {
    /// <summary>
    /// Serializes a finish-level event as fields 1 to 24. Value fields (the ints, the bool at 12
    /// and the long at 22) are written every time, including zeros. Reference fields (the nested
    /// ChangeEventMessage, the two strings and the three int lists) are written only when non-null,
    /// so on the wire a null one looks the same as an absent one.
    /// </summary>
    private static void Write(global::Belsavel.Game.ChangeEvents.FinishLevelChangeEventMessage writing, ProtoWriter dest) {
      // Only the exact type is accepted, and a derived instance is handed to
      // ThrowUnexpectedSubtype before any field is emitted. This method knows only this type's
      // field layout, so anything a subclass adds would otherwise not be written.
      if (writing.GetType() != typeof(global::Belsavel.Game.ChangeEvents.FinishLevelChangeEventMessage)) ThrowUnexpectedSubtype(typeof(global::Belsavel.Game.ChangeEvents.FinishLevelChangeEventMessage), writing.GetType());
      var toWrite_24 = writing.ChangeEventMessage;
      if (toWrite_24 != null) {
        // Field 1 is length-delimited. The token from StartSubItem must be passed to EndSubItem
        // exactly once after the nested Write, so that the nested bytes are bounded and the outer
        // message continues correctly after them.
        ProtoWriter.WriteFieldHeader(1, WireType.String, dest);
        SubItemToken token_24 = ProtoWriter.StartSubItem(toWrite_24, dest);
        Write(toWrite_24, dest);
        ProtoWriter.EndSubItem(token_24, dest);
      }
      var toWrite_33 = writing.levelNumber;
      ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest);
      ProtoWriter.WriteInt32(toWrite_33, dest);
      var toWrite_34 = writing.score;
      ProtoWriter.WriteFieldHeader(3, WireType.Variant, dest);
      ProtoWriter.WriteInt32(toWrite_34, dest);
      var toWrite_35 = writing.stars;
      ProtoWriter.WriteFieldHeader(4, WireType.Variant, dest);
      ProtoWriter.WriteInt32(toWrite_35, dest);
      var toWrite_36 = writing.movesMade;
      ProtoWriter.WriteFieldHeader(5, WireType.Variant, dest);
      ProtoWriter.WriteInt32(toWrite_36, dest);
      var toWrite_37 = writing.timesReshuffled;
      ProtoWriter.WriteFieldHeader(6, WireType.Variant, dest);
      ProtoWriter.WriteInt32(toWrite_37, dest);
      var toWrite_38 = writing.resourcesAtEndOfGame;
      ProtoWriter.WriteFieldHeader(7, WireType.Variant, dest);
      ProtoWriter.WriteInt32(toWrite_38, dest);
      var toWrite_39 = writing.allItemsUsed;
      // Repeated ints are written unpacked, with one header and varint per element; for example, a
      // list [3, 5] becomes 8:3 then 8:5. An empty list, like a null one, produces no bytes, so a
      // reader cannot tell the two apart.
      if (toWrite_39 != null)
      foreach (var item in toWrite_39) {
        ProtoWriter.WriteFieldHeader(8, WireType.Variant, dest);
        ProtoWriter.WriteInt32(item, dest);
      }
      var toWrite_40 = writing.allPaidItemsUsed;
      if (toWrite_40 != null)
      foreach (var item in toWrite_40) {
        ProtoWriter.WriteFieldHeader(9, WireType.Variant, dest);
        ProtoWriter.WriteInt32(item, dest);
      }
      var toWrite_41 = writing.revision;
      ProtoWriter.WriteFieldHeader(10, WireType.Variant, dest);
      ProtoWriter.WriteInt32(toWrite_41, dest);
      var toWrite_42 = writing.winConditionRemaining;
      ProtoWriter.WriteFieldHeader(11, WireType.Variant, dest);
      ProtoWriter.WriteInt32(toWrite_42, dest);
      var toWrite_43 = writing.leftGameEarly;
      ProtoWriter.WriteFieldHeader(12, WireType.Variant, dest);
      // The bool goes out as a varint, 0 or 1.
      ProtoWriter.WriteBoolean(toWrite_43, dest);
      var toWrite_44 = writing.attempts;
      ProtoWriter.WriteFieldHeader(13, WireType.Variant, dest);
      ProtoWriter.WriteInt32(toWrite_44, dest);
      var toWrite_45 = writing.seed;
      ProtoWriter.WriteFieldHeader(14, WireType.Variant, dest);
      ProtoWriter.WriteInt32(toWrite_45, dest);
      var toWrite_46 = writing.goalType;
      ProtoWriter.WriteFieldHeader(15, WireType.Variant, dest);
      ProtoWriter.WriteInt32(toWrite_46, dest);
      var toWrite_47 = writing.startingMoves;
      ProtoWriter.WriteFieldHeader(16, WireType.Variant, dest);
      ProtoWriter.WriteInt32(toWrite_47, dest);
      var toWrite_48 = writing.goalProgress;
      // A null string writes no field. An empty string is not null, so it is still written, with
      // zero length.
      if (toWrite_48 != null) {
        ProtoWriter.WriteFieldHeader(17, WireType.String, dest);
        ProtoWriter.WriteString(toWrite_48, dest);
      }
      var toWrite_49 = writing.acquiredBabies;
      if (toWrite_49 != null)
      foreach (var item in toWrite_49) {
        ProtoWriter.WriteFieldHeader(18, WireType.Variant, dest);
        ProtoWriter.WriteInt32(item, dest);
      }
      var toWrite_50 = writing.favorSpent;
      ProtoWriter.WriteFieldHeader(19, WireType.Variant, dest);
      ProtoWriter.WriteInt32(toWrite_50, dest);
      var toWrite_51 = writing.replayTokensEarned;
      ProtoWriter.WriteFieldHeader(20, WireType.Variant, dest);
      ProtoWriter.WriteInt32(toWrite_51, dest);
      var toWrite_52 = writing.globalEventPointsEarned;
      ProtoWriter.WriteFieldHeader(21, WireType.Variant, dest);
      ProtoWriter.WriteInt32(toWrite_52, dest);
      var toWrite_53 = writing.globalEventRewardedPoints;
      ProtoWriter.WriteFieldHeader(22, WireType.Variant, dest);
      // Field 22 is the only 64-bit integer in this message, and its read side uses ReadInt64 so
      // values beyond int range survive the round trip.
      ProtoWriter.WriteInt64(toWrite_53, dest);
      var toWrite_54 = writing.globalEventPromotionEventId;
      ProtoWriter.WriteFieldHeader(23, WireType.Variant, dest);
      ProtoWriter.WriteInt32(toWrite_54, dest);
      var toWrite_55 = writing.matchedTileCountLogString;
      if (toWrite_55 != null) {
        ProtoWriter.WriteFieldHeader(24, WireType.String, dest);
        ProtoWriter.WriteString(toWrite_55, dest);
      }
    }
    /// <summary>
    /// Merges the stream into instance, which may be null. Scalars read later overwrite earlier
    /// values, list fields append, and string fields are replaced only by non-null reads. The while
    /// loop stops when ReadFieldHeader returns zero or less, which marks the end of the current
    /// message or sub-item.
    /// </summary>
    private static global::Belsavel.Game.ChangeEvents.FinishLevelChangeEventMessage Read(global::Belsavel.Game.ChangeEvents.FinishLevelChangeEventMessage instance, ProtoReader source) {
      int num;
      while ((num = source.ReadFieldHeader()) > 0)
      switch (num) {
        #region case 1:
        case 1: {
          // Every case repeats this lazy creation because any field may arrive first. The new
          // object is registered with the reader through NoteObject at the moment it is created,
          // before anything nested is read into it.
          if (instance == null) ProtoReader.NoteObject(instance = new global::Belsavel.Game.ChangeEvents.FinishLevelChangeEventMessage(), source);
          var toReadDirect_24 = instance.ChangeEventMessage;
          // The nested read runs between the sub-item tokens, so the reader always advances past
          // the whole of field 1. The object passed in is whatever ChangeEventMessage holds at
          // this point.
          var token_24 = ProtoReader.StartSubItem(source);
          var newValue_24 = Read(toReadDirect_24, source);
          ProtoReader.EndSubItem(token_24, source);
          // Nothing to do
          break;
        }
        #endregion
        #region case 2:
        case 2: {
          if (instance == null) ProtoReader.NoteObject(instance = new global::Belsavel.Game.ChangeEvents.FinishLevelChangeEventMessage(), source);
          var toSet_33 = source.ReadInt32();
          instance.levelNumber = toSet_33;
          break;
        }
        #endregion
        #region case 3:
        case 3: {
          if (instance == null) ProtoReader.NoteObject(instance = new global::Belsavel.Game.ChangeEvents.FinishLevelChangeEventMessage(), source);
          var toSet_34 = source.ReadInt32();
          instance.score = toSet_34;
          break;
        }
        #endregion
        #region case 4:
        case 4: {
          if (instance == null) ProtoReader.NoteObject(instance = new global::Belsavel.Game.ChangeEvents.FinishLevelChangeEventMessage(), source);
          var toSet_35 = source.ReadInt32();
          instance.stars = toSet_35;
          break;
        }
        #endregion
        #region case 5:
        case 5: {
          if (instance == null) ProtoReader.NoteObject(instance = new global::Belsavel.Game.ChangeEvents.FinishLevelChangeEventMessage(), source);
          var toSet_36 = source.ReadInt32();
          instance.movesMade = toSet_36;
          break;
        }
        #endregion
        #region case 6:
        case 6: {
          if (instance == null) ProtoReader.NoteObject(instance = new global::Belsavel.Game.ChangeEvents.FinishLevelChangeEventMessage(), source);
          var toSet_37 = source.ReadInt32();
          instance.timesReshuffled = toSet_37;
          break;
        }
        #endregion
        #region case 7:
        case 7: {
          if (instance == null) ProtoReader.NoteObject(instance = new global::Belsavel.Game.ChangeEvents.FinishLevelChangeEventMessage(), source);
          var toSet_38 = source.ReadInt32();
          instance.resourcesAtEndOfGame = toSet_38;
          break;
        }
        #endregion
        #region case 8:
        case 8: {
          if (instance == null) ProtoReader.NoteObject(instance = new global::Belsavel.Game.ChangeEvents.FinishLevelChangeEventMessage(), source);
          // The existing list is reused, so repeated runs of field 8, or a read into an already
          // filled instance, append rather than replace. A list is created only when none exists
          // yet.
          var toAdd_39 = instance.allItemsUsed;
          var toAdd_39_isNew = (toAdd_39 == null);
          if (toAdd_39_isNew) toAdd_39 = new List<int>();
          // Both encodings are accepted. Packed data arrives as wire type String, one
          // length-delimited block of varints that is read until HasSubValue reports the block is
          // used up.
          if (source.WireType == WireType.String) {
            var token_39 = ProtoReader.StartSubItem(source);
            while (ProtoReader.HasSubValue(WireType.Variant, source)) toAdd_39.Add(source.ReadInt32());
            ProtoReader.EndSubItem(token_39, source);
          } else {
            // For unpacked data, the current element is read, and then TryReadFieldHeader consumes
            // the next header only if it is the same field. For example, 8:3, 8:5, 9:1 adds 3 and
            // 5, then sees 9, returns false and leaves that header for the outer loop.
            num = source.FieldNumber;
            do toAdd_39.Add(source.ReadInt32());
            while (source.TryReadFieldHeader(num));
          }
          // Only a list created here needs assigning; an existing list was already filled in
          // place.
          if (toAdd_39_isNew && toAdd_39 != null) instance.allItemsUsed = toAdd_39;
          break;
        }
        #endregion
        #region case 9:
        case 9: {
          if (instance == null) ProtoReader.NoteObject(instance = new global::Belsavel.Game.ChangeEvents.FinishLevelChangeEventMessage(), source);
          // Field 9 uses the same packed-or-unpacked handling and the same append-to-existing rule
          // as field 8.
          var toAdd_40 = instance.allPaidItemsUsed;
          var toAdd_40_isNew = (toAdd_40 == null);
          if (toAdd_40_isNew) toAdd_40 = new List<int>();
          if (source.WireType == WireType.String) {
            var token_40 = ProtoReader.StartSubItem(source);
            while (ProtoReader.HasSubValue(WireType.Variant, source)) toAdd_40.Add(source.ReadInt32());
            ProtoReader.EndSubItem(token_40, source);
          } else {
            num = source.FieldNumber;
            do toAdd_40.Add(source.ReadInt32());
            while (source.TryReadFieldHeader(num));
          }
          if (toAdd_40_isNew && toAdd_40 != null) instance.allPaidItemsUsed = toAdd_40;
          break;
        }
        #endregion
        #region case 10:
        case 10: {
          if (instance == null) ProtoReader.NoteObject(instance = new global::Belsavel.Game.ChangeEvents.FinishLevelChangeEventMessage(), source);
          var toSet_41 = source.ReadInt32();
          instance.revision = toSet_41;
          break;
        }
        #endregion
        #region case 11:
        case 11: {
          if (instance == null) ProtoReader.NoteObject(instance = new global::Belsavel.Game.ChangeEvents.FinishLevelChangeEventMessage(), source);
          var toSet_42 = source.ReadInt32();
          instance.winConditionRemaining = toSet_42;
          break;
        }
        #endregion
        #region case 12:
        case 12: {
          if (instance == null) ProtoReader.NoteObject(instance = new global::Belsavel.Game.ChangeEvents.FinishLevelChangeEventMessage(), source);
          // The varint is read back as a bool.
          var toSet_43 = source.ReadBoolean();
          instance.leftGameEarly = toSet_43;
          break;
        }
        #endregion
        #region case 13:
        case 13: {
          if (instance == null) ProtoReader.NoteObject(instance = new global::Belsavel.Game.ChangeEvents.FinishLevelChangeEventMessage(), source);
          var toSet_44 = source.ReadInt32();
          instance.attempts = toSet_44;
          break;
        }
        #endregion
        #region case 14:
        case 14: {
          if (instance == null) ProtoReader.NoteObject(instance = new global::Belsavel.Game.ChangeEvents.FinishLevelChangeEventMessage(), source);
          var toSet_45 = source.ReadInt32();
          instance.seed = toSet_45;
          break;
        }
        #endregion
        #region case 15:
        case 15: {
          if (instance == null) ProtoReader.NoteObject(instance = new global::Belsavel.Game.ChangeEvents.FinishLevelChangeEventMessage(), source);
          var toSet_46 = source.ReadInt32();
          instance.goalType = toSet_46;
          break;
        }
        #endregion
        #region case 16:
        case 16: {
          if (instance == null) ProtoReader.NoteObject(instance = new global::Belsavel.Game.ChangeEvents.FinishLevelChangeEventMessage(), source);
          var toSet_47 = source.ReadInt32();
          instance.startingMoves = toSet_47;
          break;
        }
        #endregion
        #region case 17:
        case 17: {
          if (instance == null) ProtoReader.NoteObject(instance = new global::Belsavel.Game.ChangeEvents.FinishLevelChangeEventMessage(), source);
          var toSet_48 = source.ReadString();
          // The null check keeps any goalProgress the instance already had when the read yields
          // null.
          if (toSet_48 != null) instance.goalProgress = toSet_48;
          break;
        }
        #endregion
        #region case 18:
        case 18: {
          if (instance == null) ProtoReader.NoteObject(instance = new global::Belsavel.Game.ChangeEvents.FinishLevelChangeEventMessage(), source);
          // Field 18 follows the same list rules as fields 8 and 9, including reuse of an existing
          // list.
          var toAdd_49 = instance.acquiredBabies;
          var toAdd_49_isNew = (toAdd_49 == null);
          if (toAdd_49_isNew) toAdd_49 = new List<int>();
          if (source.WireType == WireType.String) {
            var token_49 = ProtoReader.StartSubItem(source);
            while (ProtoReader.HasSubValue(WireType.Variant, source)) toAdd_49.Add(source.ReadInt32());
            ProtoReader.EndSubItem(token_49, source);
          } else {
            num = source.FieldNumber;
            do toAdd_49.Add(source.ReadInt32());
            while (source.TryReadFieldHeader(num));
          }
          if (toAdd_49_isNew && toAdd_49 != null) instance.acquiredBabies = toAdd_49;
          break;
        }
        #endregion
        #region case 19:
        case 19: {
          if (instance == null) ProtoReader.NoteObject(instance = new global::Belsavel.Game.ChangeEvents.FinishLevelChangeEventMessage(), source);
          var toSet_50 = source.ReadInt32();
          instance.favorSpent = toSet_50;
          break;
        }
        #endregion
        #region case 20:
        case 20: {
          if (instance == null) ProtoReader.NoteObject(instance = new global::Belsavel.Game.ChangeEvents.FinishLevelChangeEventMessage(), source);
          var toSet_51 = source.ReadInt32();
          instance.replayTokensEarned = toSet_51;
          break;
        }
        #endregion
        #region case 21:
        case 21: {
          if (instance == null) ProtoReader.NoteObject(instance = new global::Belsavel.Game.ChangeEvents.FinishLevelChangeEventMessage(), source);
          var toSet_52 = source.ReadInt32();
          instance.globalEventPointsEarned = toSet_52;
          break;
        }
        #endregion
        #region case 22:
        case 22: {
          if (instance == null) ProtoReader.NoteObject(instance = new global::Belsavel.Game.ChangeEvents.FinishLevelChangeEventMessage(), source);
          // Read as a 64-bit value to match the WriteInt64 on the write side.
          var toSet_53 = source.ReadInt64();
          instance.globalEventRewardedPoints = toSet_53;
          break;
        }
        #endregion
        #region case 23:
        case 23: {
          if (instance == null) ProtoReader.NoteObject(instance = new global::Belsavel.Game.ChangeEvents.FinishLevelChangeEventMessage(), source);
          var toSet_54 = source.ReadInt32();
          instance.globalEventPromotionEventId = toSet_54;
          break;
        }
        #endregion
        #region case 24:
        case 24: {
          if (instance == null) ProtoReader.NoteObject(instance = new global::Belsavel.Game.ChangeEvents.FinishLevelChangeEventMessage(), source);
          var toSet_55 = source.ReadString();
          if (toSet_55 != null) instance.matchedTileCountLogString = toSet_55;
          break;
        }
        #endregion
        #region default:
        // Unknown field numbers are skipped with SkipField, so data carrying extra fields still
        // loads. The instance is created here as well, so a message made only of unknown fields
        // still yields an object.
        default:
          if (instance == null) ProtoReader.NoteObject(instance = new global::Belsavel.Game.ChangeEvents.FinishLevelChangeEventMessage(), source);
          source.SkipField();
          break;
        #endregion
      }
      // Input with no fields, such as an empty sub-item, never enters the loop, so this line makes
      // the method return a new default object rather than null when none was passed in.
      if (instance == null) ProtoReader.NoteObject(instance = new global::Belsavel.Game.ChangeEvents.FinishLevelChangeEventMessage(), source);
      return instance;
    }
    /// <summary>
    /// Writes width as field 1 and height as field 2, both unconditionally; for example, width 8
    /// and height 0 still emit two fields.
    /// </summary>
    private static void Write(global::Belsavel.Game.GlassDescriptorMessage writing, ProtoWriter dest) {
      if (writing.GetType() != typeof(global::Belsavel.Game.GlassDescriptorMessage)) ThrowUnexpectedSubtype(typeof(global::Belsavel.Game.GlassDescriptorMessage), writing.GetType());
      var toWrite_74 = writing.width;
      ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
      ProtoWriter.WriteInt32(toWrite_74, dest);
      var toWrite_75 = writing.height;
      ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest);
      ProtoWriter.WriteInt32(toWrite_75, dest);
    }
    /// <summary>
    /// A field missing from the stream leaves the instance's current value untouched. A field that
    /// appears twice keeps the last value, and unknown fields are skipped.
    /// </summary>
    private static global::Belsavel.Game.GlassDescriptorMessage Read(global::Belsavel.Game.GlassDescriptorMessage instance, ProtoReader source) {
      int num;
      while ((num = source.ReadFieldHeader()) > 0)
      switch (num) {
        #region case 1:
        case 1: {
          if (instance == null) ProtoReader.NoteObject(instance = new global::Belsavel.Game.GlassDescriptorMessage(), source);
          var toSet_74 = source.ReadInt32();
          instance.width = toSet_74;
          break;
        }
        #endregion
        #region case 2:
        case 2: {
          if (instance == null) ProtoReader.NoteObject(instance = new global::Belsavel.Game.GlassDescriptorMessage(), source);
          var toSet_75 = source.ReadInt32();
          instance.height = toSet_75;
          break;
        }
        #endregion
        #region default:
        default:
          if (instance == null) ProtoReader.NoteObject(instance = new global::Belsavel.Game.GlassDescriptorMessage(), source);
          source.SkipField();
          break;
        #endregion
      }
      if (instance == null) ProtoReader.NoteObject(instance = new global::Belsavel.Game.GlassDescriptorMessage(), source);
      return instance;
    }
    /// <summary>
    /// Writes two nested messages (fields 1 and 2) and three strings (fields 3 to 5), leaving out
    /// any that are null. Each nested body is written by the Write overload for that field's type.
    /// </summary>
    private static void Write(global::Belsavel.Game.LimitedTimeEvents.GlobalEvents.DisplayNotice.GlobalEventEventEndRewardNoticeMessage writing, ProtoWriter dest) {
      if (writing.GetType() != typeof(global::Belsavel.Game.LimitedTimeEvents.GlobalEvents.DisplayNotice.GlobalEventEventEndRewardNoticeMessage)) ThrowUnexpectedSubtype(typeof(global::Belsavel.Game.LimitedTimeEvents.GlobalEvents.DisplayNotice.GlobalEventEventEndRewardNoticeMessage), writing.GetType());
      var toWrite_76 = writing.displayNotice;
      if (toWrite_76 != null) {
        ProtoWriter.WriteFieldHeader(1, WireType.String, dest);
        SubItemToken token_76 = ProtoWriter.StartSubItem(toWrite_76, dest);
        Write(toWrite_76, dest);
        ProtoWriter.EndSubItem(token_76, dest);
      }
      var toWrite_84 = writing.rewards;
      if (toWrite_84 != null) {
        ProtoWriter.WriteFieldHeader(2, WireType.String, dest);
        SubItemToken token_84 = ProtoWriter.StartSubItem(toWrite_84, dest);
        Write(toWrite_84, dest);
        ProtoWriter.EndSubItem(token_84, dest);
      }
      var toWrite_89 = writing.headerText;
      if (toWrite_89 != null) {
        ProtoWriter.WriteFieldHeader(3, WireType.String, dest);
        ProtoWriter.WriteString(toWrite_89, dest);
      }
      var toWrite_90 = writing.bodyText;
      if (toWrite_90 != null) {
        ProtoWriter.WriteFieldHeader(4, WireType.String, dest);
        ProtoWriter.WriteString(toWrite_90, dest);
      }
      var toWrite_91 = writing.imageName;
      if (toWrite_91 != null) {
        ProtoWriter.WriteFieldHeader(5, WireType.String, dest);
        ProtoWriter.WriteString(toWrite_91, dest);
      }
    }
    /// <summary>
    /// Same merge loop as the other Read methods: lazy creation, last value wins for strings, and
    /// unknown fields are skipped.
    /// </summary>
    private static global::Belsavel.Game.LimitedTimeEvents.GlobalEvents.DisplayNotice.GlobalEventEventEndRewardNoticeMessage Read(global::Belsavel.Game.LimitedTimeEvents.GlobalEvents.DisplayNotice.GlobalEventEventEndRewardNoticeMessage instance, ProtoReader source) {
      int num;
      while ((num = source.ReadFieldHeader()) > 0)
      switch (num) {
        #region case 1:
        case 1: {
          if (instance == null) ProtoReader.NoteObject(instance = new global::Belsavel.Game.LimitedTimeEvents.GlobalEvents.DisplayNotice.GlobalEventEventEndRewardNoticeMessage(), source);
          // The current displayNotice is passed into the nested Read. Any non-null result is
          // stored back, so a null field ends up holding the object the nested Read created, and
          // an existing one receives the merged result.
          var toReadDirect_76 = instance.displayNotice;
          var token_76 = ProtoReader.StartSubItem(source);
          var newValue_76 = Read(toReadDirect_76, source);
          ProtoReader.EndSubItem(token_76, source);
          if (newValue_76 != null) instance.displayNotice = newValue_76;
          break;
        }
        #endregion
        #region case 2:
        case 2: {
          if (instance == null) ProtoReader.NoteObject(instance = new global::Belsavel.Game.LimitedTimeEvents.GlobalEvents.DisplayNotice.GlobalEventEventEndRewardNoticeMessage(), source);
          // Rewards are merged the same way as displayNotice, with the result assigned only when
          // non-null.
          var toReadDirect_84 = instance.rewards;
          var token_84 = ProtoReader.StartSubItem(source);
          var newValue_84 = Read(toReadDirect_84, source);
          ProtoReader.EndSubItem(token_84, source);
          if (newValue_84 != null) instance.rewards = newValue_84;
          break;
        }
        #endregion
        #region case 3:
        case 3: {
          if (instance == null) ProtoReader.NoteObject(instance = new global::Belsavel.Game.LimitedTimeEvents.GlobalEvents.DisplayNotice.GlobalEventEventEndRewardNoticeMessage(), source);
          var toSet_89 = source.ReadString();
          // A null read leaves the existing headerText in place; bodyText and imageName below
          // follow the same rule.
          if (toSet_89 != null) instance.headerText = toSet_89;
          break;
        }
        #endregion
        #region case 4:
        case 4: {
          if (instance == null) ProtoReader.NoteObject(instance = new global::Belsavel.Game.LimitedTimeEvents.GlobalEvents.DisplayNotice.GlobalEventEventEndRewardNoticeMessage(), source);
          var toSet_90 = source.ReadString();
          if (toSet_90 != null) instance.bodyText = toSet_90;
          break;
        }
        #endregion
        #region case 5:
        case 5: {
          if (instance == null) ProtoReader.NoteObject(instance = new global::Belsavel.Game.LimitedTimeEvents.GlobalEvents.DisplayNotice.GlobalEventEventEndRewardNoticeMessage(), source);
          var toSet_91 = source.ReadString();
          if (toSet_91 != null) instance.imageName = toSet_91;
          break;
        }
        #endregion
        #region default:
        // Unrecognised fields are skipped after the instance exists, which keeps the result
        // non-null.
        default:
          if (instance == null) ProtoReader.NoteObject(instance = new global::Belsavel.Game.LimitedTimeEvents.GlobalEvents.DisplayNotice.GlobalEventEventEndRewardNoticeMessage(), source);
          source.SkipField();
          break;
        #endregion
      }
      // This guarantees a non-null return even when the sub-item held no fields at all.
      if (instance == null) ProtoReader.NoteObject(instance = new global::Belsavel.Game.LimitedTimeEvents.GlobalEvents.DisplayNotice.GlobalEventEventEndRewardNoticeMessage(), source);
      return instance;
    }
    /// <summary>
    /// Uses the same layout as the event-end notice for fields 1 and 2, with null nested messages
    /// left out. After that come two value fields that are always written.
    /// </summary>
    private static void Write(global::Belsavel.Game.LimitedTimeEvents.GlobalEvents.DisplayNotice.GlobalEventThresholdRewardNoticeMessage writing, ProtoWriter dest) {
      if (writing.GetType() != typeof(global::Belsavel.Game.LimitedTimeEvents.GlobalEvents.DisplayNotice.GlobalEventThresholdRewardNoticeMessage)) ThrowUnexpectedSubtype(typeof(global::Belsavel.Game.LimitedTimeEvents.GlobalEvents.DisplayNotice.GlobalEventThresholdRewardNoticeMessage), writing.GetType());
      var toWrite_95 = writing.displayNotice;
      if (toWrite_95 != null) {
        ProtoWriter.WriteFieldHeader(1, WireType.String, dest);
        SubItemToken token_95 = ProtoWriter.StartSubItem(toWrite_95, dest);
        Write(toWrite_95, dest);
        ProtoWriter.EndSubItem(token_95, dest);
      }
      // The rewards sub-item is framed by its own token pair, separate from the displayNotice pair
      // above.
      var toWrite_96 = writing.rewards;
      if (toWrite_96 != null) {
        ProtoWriter.WriteFieldHeader(2, WireType.String, dest);
        SubItemToken token_96 = ProtoWriter.StartSubItem(toWrite_96, dest);
        Write(toWrite_96, dest);
        ProtoWriter.EndSubItem(token_96, dest);
      }
      // prizeNumber is written even when it is 0, so the receiver always gets the field
      // explicitly.
      var toWrite_97 = writing.prizeNumber;
      ProtoWriter.WriteFieldHeader(3, WireType.Variant, dest);
      ProtoWriter.WriteInt32(toWrite_97, dest);
      // The bool is written as a varint, 0 or 1, and is always present.
      var toWrite_98 = writing.presentImmediate;
      ProtoWriter.WriteFieldHeader(4, WireType.Variant, dest);
      ProtoWriter.WriteBoolean(toWrite_98, dest);
    }
  }
}
