/*
 * Converts the rewarded-video-ad message types to and from the protocol buffer wire format with
 * protobuf-net's ProtoReader and ProtoWriter. The types are the config, limiter,
 * placement-to-sequence, reward sequence entry, reward sequence and user views messages. Each
 * Write first rejects subclasses of the declared type, then emits the fields in ascending
 * field-number order. Each Read loops over field headers and merges them into the instance passed
 * in, creating that instance on the first field if the caller passed null. Nested messages are
 * bracketed by StartSubItem/EndSubItem and handed to the overload for their own type. Repeated
 * fields append to any list that already exists.
 */
namespace Belsavel.Core.Protobuf {
  using System;
  using System.Collections.Generic;
  using ProtoBuf;
  using ProtoBuf.Meta;

  public sealed partial class GarnoLor : TypeModel {
    /// <summary>
    /// Reads a config message, merging into value or into a new instance. Fields 1 to 3 are strings
    /// (appId, clientSecurityToken, userId), 4 and 5 are int32 (bucketId, conditionGroupId), 6 is a
    /// repeated limiter message, and 7 and 8 are nested dictionary messages. The result is never
    /// null, even for an empty message.
    /// </summary>
    private static global::Belsavel.RewardedVideoAds.RewardedVideoAdsConfigMessage Read(global::Belsavel.RewardedVideoAds.RewardedVideoAdsConfigMessage value, ProtoReader source) {
      int num;
      // ReadFieldHeader returns 0 at the end of the current message or sub-item, which ends the
      // loop. Any positive value is a field number to dispatch on.
      while ((num = source.ReadFieldHeader()) > 0) {
        switch (num) {
          case 1:
            // The instance is created lazily, on the first field seen, and is registered with the
            // reader through NoteObject right after creation. Every case repeats this check
            // because any field may arrive first.
            if (value == null) {
              global::Belsavel.RewardedVideoAds.RewardedVideoAdsConfigMessage protoFactoryInstance = new global::Belsavel.RewardedVideoAds.RewardedVideoAdsConfigMessage();
              ProtoReader.NoteObject(protoFactoryInstance, source);
              value = protoFactoryInstance;
            }
            {
              string str = source.ReadString();
              // A null result leaves the existing appId untouched. Otherwise the string overwrites
              // it, so when field 1 occurs twice the last occurrence wins.
              if (str != null) {
                value.appId = str;
              }
            }
            break;
          case 2:
            if (value == null) {
              global::Belsavel.RewardedVideoAds.RewardedVideoAdsConfigMessage protoFactoryInstance2 = new global::Belsavel.RewardedVideoAds.RewardedVideoAdsConfigMessage();
              ProtoReader.NoteObject(protoFactoryInstance2, source);
              value = protoFactoryInstance2;
            }
            {
              string str2 = source.ReadString();
              if (str2 != null) {
                value.clientSecurityToken = str2;
              }
            }
            break;
          case 3:
            if (value == null) {
              global::Belsavel.RewardedVideoAds.RewardedVideoAdsConfigMessage protoFactoryInstance3 = new global::Belsavel.RewardedVideoAds.RewardedVideoAdsConfigMessage();
              ProtoReader.NoteObject(protoFactoryInstance3, source);
              value = protoFactoryInstance3;
            }
            {
              string str3 = source.ReadString();
              if (str3 != null) {
                value.userId = str3;
              }
            }
            break;
          case 4:
            if (value == null) {
              global::Belsavel.RewardedVideoAds.RewardedVideoAdsConfigMessage protoFactoryInstance4 = new global::Belsavel.RewardedVideoAds.RewardedVideoAdsConfigMessage();
              ProtoReader.NoteObject(protoFactoryInstance4, source);
              value = protoFactoryInstance4;
            }
            {
              // ReadInt32 decodes according to the header's wire type. The value overwrites any
              // earlier bucketId, so for repeated occurrences the last one wins.
              int num2 = source.ReadInt32();
              value.bucketId = num2;
            }
            break;
          case 5:
            if (value == null) {
              global::Belsavel.RewardedVideoAds.RewardedVideoAdsConfigMessage protoFactoryInstance5 = new global::Belsavel.RewardedVideoAds.RewardedVideoAdsConfigMessage();
              ProtoReader.NoteObject(protoFactoryInstance5, source);
              value = protoFactoryInstance5;
            }
            {
              int num3 = source.ReadInt32();
              value.conditionGroupId = num3;
            }
            break;
          case 6:
            if (value == null) {
              global::Belsavel.RewardedVideoAds.RewardedVideoAdsConfigMessage protoFactoryInstance6 = new global::Belsavel.RewardedVideoAds.RewardedVideoAdsConfigMessage();
              ProtoReader.NoteObject(protoFactoryInstance6, source);
              value = protoFactoryInstance6;
            }
            {
              // The existing list is kept and new elements are appended to it rather than
              // replacing it. For example, a config already holding 2 limiters that reads 3
              // limiter records ends up with 5.
              List<global::Belsavel.RewardedVideoAds.RewardedVideoAdsLimiterMessage> limiter = value.limiter;
              List<global::Belsavel.RewardedVideoAds.RewardedVideoAdsLimiterMessage> obj = limiter;
              if (limiter == null) {
                limiter = new List<global::Belsavel.RewardedVideoAds.RewardedVideoAdsLimiterMessage>();
              }
              // The field number is captured so that TryReadFieldHeader consumes only a following
              // header with this same number. That lets one pass read a consecutive run of limiter
              // records. A different number stops the run and is left for the outer loop.
              int fieldNumber = source.FieldNumber;
              do {
                // Each limiter is length-delimited. StartSubItem bounds the reader to that length,
                // so the nested Read stops at the element's end instead of running into the
                // parent's remaining fields.
                SubItemToken subItemToken = ProtoReader.StartSubItem(source);
                // default is passed so each element is built as a fresh instance rather than
                // merged into an earlier one.
                global::Belsavel.RewardedVideoAds.RewardedVideoAdsLimiterMessage item = Read(default(global::Belsavel.RewardedVideoAds.RewardedVideoAdsLimiterMessage), source);
                ProtoReader.EndSubItem(subItemToken, source);
                limiter.Add(item);
              } while (source.TryReadFieldHeader(fieldNumber));
              // If the list already existed, the elements were appended in place and nothing needs
              // assigning. Only a list created just above is stored back on value.
              obj = ((obj == limiter) ? null : limiter);
              if (obj != null) {
                value.limiter = obj;
              }
            }
            break;
          case 7:
            if (value == null) {
              global::Belsavel.RewardedVideoAds.RewardedVideoAdsConfigMessage protoFactoryInstance7 = new global::Belsavel.RewardedVideoAds.RewardedVideoAdsConfigMessage();
              ProtoReader.NoteObject(protoFactoryInstance7, source);
              value = protoFactoryInstance7;
            }
            {
              SubItemToken subItemToken = ProtoReader.StartSubItem(source);
              // The current sequences object is passed in, so a repeated field 7 merges into it
              // rather than replacing it. The dictionary overload builds a new one when it is
              // null.
              global::Belsavel.RewardedVideoAds.RewardedVideoAdsRewardSequenceIdToSequenceDictionaryMessage sequences = Read(value.sequences, source);
              ProtoReader.EndSubItem(subItemToken, source);
              // The assignment keeps value.sequences non-null once field 7 has been seen.
              if (sequences != null) {
                value.sequences = sequences;
              }
            }
            break;
          case 8:
            if (value == null) {
              global::Belsavel.RewardedVideoAds.RewardedVideoAdsConfigMessage protoFactoryInstance8 = new global::Belsavel.RewardedVideoAds.RewardedVideoAdsConfigMessage();
              ProtoReader.NoteObject(protoFactoryInstance8, source);
              value = protoFactoryInstance8;
            }
            {
              SubItemToken subItemToken = ProtoReader.StartSubItem(source);
              // Like field 7, this merges into the existing placements object when there is one.
              global::Belsavel.RewardedVideoAds.RewardedVideoAdsRewardPlacementToSequenceDictionaryMessage placements = Read(value.placements, source);
              ProtoReader.EndSubItem(subItemToken, source);
              if (placements != null) {
                value.placements = placements;
              }
            }
            break;
          // Unknown field numbers are skipped, which lets newer data with extra fields still load.
          // The instance is still created first, so a message holding only unknown fields yields a
          // non-null object.
          default:
            if (value == null) {
              global::Belsavel.RewardedVideoAds.RewardedVideoAdsConfigMessage protoFactoryInstance9 = new global::Belsavel.RewardedVideoAds.RewardedVideoAdsConfigMessage();
              ProtoReader.NoteObject(protoFactoryInstance9, source);
              value = protoFactoryInstance9;
            }
            source.SkipField();
            break;
        }
      }
      // Reached when the message had no fields at all, for example a zero-length sub-item. An
      // empty but non-null instance is returned so callers can assign the result without a null
      // check.
      if (value == null) {
        global::Belsavel.RewardedVideoAds.RewardedVideoAdsConfigMessage protoFactoryInstance10 = new global::Belsavel.RewardedVideoAds.RewardedVideoAdsConfigMessage();
        ProtoReader.NoteObject(protoFactoryInstance10, source);
        value = protoFactoryInstance10;
      }
      return value;
    }
    /// <summary>
    /// Writes a limiter as two varint fields: 1 holds videos and 2 holds seconds. Both are written
    /// even when zero, so videos=3 and seconds=60 produce two header and value pairs. obj must be
    /// non-null, because GetType is called on it.
    /// </summary>
    private static void Write(global::Belsavel.RewardedVideoAds.RewardedVideoAdsLimiterMessage obj, ProtoWriter dest) {
      Type parameterType = typeof(global::Belsavel.RewardedVideoAds.RewardedVideoAdsLimiterMessage);
      Type type = obj.GetType();
      // Only the exact declared type may be written. A subclass instance goes to
      // ThrowUnexpectedSubtype instead of being written with its extra members silently dropped.
      if (type != parameterType) {
        ThrowUnexpectedSubtype(typeof(global::Belsavel.RewardedVideoAds.RewardedVideoAdsLimiterMessage), type);
      }
      int videos = obj.videos;
      ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
      ProtoWriter.WriteInt32(videos, dest);
      int seconds = obj.seconds;
      ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest);
      ProtoWriter.WriteInt32(seconds, dest);
    }

    /// <summary>
    /// Reads a limiter, merging into value or a new instance. Field 1 sets videos, field 2 sets
    /// seconds, and any other field is skipped. A message with no fields still returns a new
    /// instance whose fields keep their defaults.
    /// </summary>
    private static global::Belsavel.RewardedVideoAds.RewardedVideoAdsLimiterMessage Read(global::Belsavel.RewardedVideoAds.RewardedVideoAdsLimiterMessage value, ProtoReader source) {
      int num;
      while ((num = source.ReadFieldHeader()) > 0) {
        switch (num) {
          case 1:
            if (value == null) {
              global::Belsavel.RewardedVideoAds.RewardedVideoAdsLimiterMessage protoFactoryInstance = new global::Belsavel.RewardedVideoAds.RewardedVideoAdsLimiterMessage();
              ProtoReader.NoteObject(protoFactoryInstance, source);
              value = protoFactoryInstance;
            }
            {
              int num2 = source.ReadInt32();
              // For repeated occurrences of field 1 the last one wins.
              value.videos = num2;
            }
            break;
          case 2:
            if (value == null) {
              global::Belsavel.RewardedVideoAds.RewardedVideoAdsLimiterMessage protoFactoryInstance2 = new global::Belsavel.RewardedVideoAds.RewardedVideoAdsLimiterMessage();
              ProtoReader.NoteObject(protoFactoryInstance2, source);
              value = protoFactoryInstance2;
            }
            {
              int num3 = source.ReadInt32();
              value.seconds = num3;
            }
            break;
          default:
            if (value == null) {
              global::Belsavel.RewardedVideoAds.RewardedVideoAdsLimiterMessage protoFactoryInstance3 = new global::Belsavel.RewardedVideoAds.RewardedVideoAdsLimiterMessage();
              ProtoReader.NoteObject(protoFactoryInstance3, source);
              value = protoFactoryInstance3;
            }
            source.SkipField();
            break;
        }
      }
      if (value == null) {
        global::Belsavel.RewardedVideoAds.RewardedVideoAdsLimiterMessage protoFactoryInstance4 = new global::Belsavel.RewardedVideoAds.RewardedVideoAdsLimiterMessage();
        ProtoReader.NoteObject(protoFactoryInstance4, source);
        value = protoFactoryInstance4;
      }
      return value;
    }
    /// <summary>
    /// Writes a placement-to-sequence record as four int32 varints: bucketId (1), placementId (2),
    /// sequenceId (3) and viewCap (4). Each is written even when zero, so a decoded record always
    /// carries all four fields.
    /// </summary>
    private static void Write(global::Belsavel.RewardedVideoAds.RewardedVideoAdsRewardPlacementToSequenceMessage obj, ProtoWriter dest) {
      Type parameterType = typeof(global::Belsavel.RewardedVideoAds.RewardedVideoAdsRewardPlacementToSequenceMessage);
      Type type = obj.GetType();
      if (type != parameterType) {
        ThrowUnexpectedSubtype(typeof(global::Belsavel.RewardedVideoAds.RewardedVideoAdsRewardPlacementToSequenceMessage), type);
      }
      int bucketId = obj.bucketId;
      ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
      ProtoWriter.WriteInt32(bucketId, dest);
      int placementId = obj.placementId;
      ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest);
      ProtoWriter.WriteInt32(placementId, dest);
      int sequenceId = obj.sequenceId;
      ProtoWriter.WriteFieldHeader(3, WireType.Variant, dest);
      ProtoWriter.WriteInt32(sequenceId, dest);
      int viewCap = obj.viewCap;
      ProtoWriter.WriteFieldHeader(4, WireType.Variant, dest);
      ProtoWriter.WriteInt32(viewCap, dest);
    }

    /// <summary>
    /// Reads a placement-to-sequence record. Fields 1 to 4 map onto bucketId, placementId,
    /// sequenceId and viewCap, and unknown fields are skipped. Fields missing from the stream keep
    /// the values of the passed-in value, or the defaults of a new instance.
    /// </summary>
    private static global::Belsavel.RewardedVideoAds.RewardedVideoAdsRewardPlacementToSequenceMessage Read(global::Belsavel.RewardedVideoAds.RewardedVideoAdsRewardPlacementToSequenceMessage value, ProtoReader source) {
      int num;
      while ((num = source.ReadFieldHeader()) > 0) {
        switch (num) {
          case 1:
            if (value == null) {
              global::Belsavel.RewardedVideoAds.RewardedVideoAdsRewardPlacementToSequenceMessage protoFactoryInstance = new global::Belsavel.RewardedVideoAds.RewardedVideoAdsRewardPlacementToSequenceMessage();
              ProtoReader.NoteObject(protoFactoryInstance, source);
              value = protoFactoryInstance;
            }
            {
              int num2 = source.ReadInt32();
              value.bucketId = num2;
            }
            break;
          case 2:
            if (value == null) {
              global::Belsavel.RewardedVideoAds.RewardedVideoAdsRewardPlacementToSequenceMessage protoFactoryInstance2 = new global::Belsavel.RewardedVideoAds.RewardedVideoAdsRewardPlacementToSequenceMessage();
              ProtoReader.NoteObject(protoFactoryInstance2, source);
              value = protoFactoryInstance2;
            }
            {
              int num3 = source.ReadInt32();
              value.placementId = num3;
            }
            break;
          case 3:
            if (value == null) {
              global::Belsavel.RewardedVideoAds.RewardedVideoAdsRewardPlacementToSequenceMessage protoFactoryInstance3 = new global::Belsavel.RewardedVideoAds.RewardedVideoAdsRewardPlacementToSequenceMessage();
              ProtoReader.NoteObject(protoFactoryInstance3, source);
              value = protoFactoryInstance3;
            }
            {
              int num4 = source.ReadInt32();
              value.sequenceId = num4;
            }
            break;
          case 4:
            if (value == null) {
              global::Belsavel.RewardedVideoAds.RewardedVideoAdsRewardPlacementToSequenceMessage protoFactoryInstance4 = new global::Belsavel.RewardedVideoAds.RewardedVideoAdsRewardPlacementToSequenceMessage();
              ProtoReader.NoteObject(protoFactoryInstance4, source);
              value = protoFactoryInstance4;
            }
            {
              int num5 = source.ReadInt32();
              value.viewCap = num5;
            }
            break;
          default:
            if (value == null) {
              global::Belsavel.RewardedVideoAds.RewardedVideoAdsRewardPlacementToSequenceMessage protoFactoryInstance5 = new global::Belsavel.RewardedVideoAds.RewardedVideoAdsRewardPlacementToSequenceMessage();
              ProtoReader.NoteObject(protoFactoryInstance5, source);
              value = protoFactoryInstance5;
            }
            // Skipping keeps the reader positioned at the next header, so records carrying extra
            // field numbers still decode.
            source.SkipField();
            break;
        }
      }
      if (value == null) {
        global::Belsavel.RewardedVideoAds.RewardedVideoAdsRewardPlacementToSequenceMessage protoFactoryInstance6 = new global::Belsavel.RewardedVideoAds.RewardedVideoAdsRewardPlacementToSequenceMessage();
        ProtoReader.NoteObject(protoFactoryInstance6, source);
        value = protoFactoryInstance6;
      }
      return value;
    }
    /// <summary>
    /// Writes one reward sequence entry. The int fields sequenceId (1), sequenceIndex (2), rewardId
    /// (4) and quantity (5) are always written. rewardType (3) and the nested currencyRewardGroup
    /// (6) are written only when non-null.
    /// </summary>
    private static void Write(global::Belsavel.RewardedVideoAds.RewardedVideoAdsRewardSequenceEntryMessage obj, ProtoWriter dest) {
      SubItemToken subItemToken;
      Type parameterType = typeof(global::Belsavel.RewardedVideoAds.RewardedVideoAdsRewardSequenceEntryMessage);
      Type type = obj.GetType();
      // The exact-type check works as in the other Write methods: a subclass instance is rejected.
      if (type != parameterType) {
        ThrowUnexpectedSubtype(typeof(global::Belsavel.RewardedVideoAds.RewardedVideoAdsRewardSequenceEntryMessage), type);
      }
      int sequenceId = obj.sequenceId;
      ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
      ProtoWriter.WriteInt32(sequenceId, dest);
      int sequenceIndex = obj.sequenceIndex;
      ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest);
      ProtoWriter.WriteInt32(sequenceIndex, dest);
      string rewardType = obj.rewardType;
      // A null rewardType produces no field 3 at all. On read, that leaves the default of a fresh
      // instance, or the existing value of a merged one.
      if (rewardType != null) {
        ProtoWriter.WriteFieldHeader(3, WireType.String, dest);
        ProtoWriter.WriteString(rewardType, dest);
      }
      int rewardId = obj.rewardId;
      ProtoWriter.WriteFieldHeader(4, WireType.Variant, dest);
      ProtoWriter.WriteInt32(rewardId, dest);
      int quantity = obj.quantity;
      ProtoWriter.WriteFieldHeader(5, WireType.Variant, dest);
      ProtoWriter.WriteInt32(quantity, dest);
      global::Belsavel.Currency.GameCurrencyAmountGroupMessage currencyRewardGroup = obj.currencyRewardGroup;
      // The nested group is written length-prefixed. StartSubItem reserves the prefix, and
      // EndSubItem fills it in once the group's bytes are known, so the two must stay paired
      // around the inner Write.
      if (currencyRewardGroup != null) {
        ProtoWriter.WriteFieldHeader(6, WireType.String, dest);
        subItemToken = ProtoWriter.StartSubItem(currencyRewardGroup, dest);
        // This dispatches to the Write overload for the currency group type.
        Write(currencyRewardGroup, dest);
        ProtoWriter.EndSubItem(subItemToken, dest);
      }
    }

    /// <summary>
    /// Reads a reward sequence entry. Fields 1, 2, 4 and 5 are int32, field 3 is a string, and
    /// field 6 is a nested currency group merged into any existing one. Unknown fields are skipped
    /// and the result is never null.
    /// </summary>
    private static global::Belsavel.RewardedVideoAds.RewardedVideoAdsRewardSequenceEntryMessage Read(global::Belsavel.RewardedVideoAds.RewardedVideoAdsRewardSequenceEntryMessage value, ProtoReader source) {
      int num;
      while ((num = source.ReadFieldHeader()) > 0) {
        switch (num) {
          case 1:
            if (value == null) {
              global::Belsavel.RewardedVideoAds.RewardedVideoAdsRewardSequenceEntryMessage protoFactoryInstance = new global::Belsavel.RewardedVideoAds.RewardedVideoAdsRewardSequenceEntryMessage();
              ProtoReader.NoteObject(protoFactoryInstance, source);
              value = protoFactoryInstance;
            }
            {
              int num2 = source.ReadInt32();
              value.sequenceId = num2;
            }
            break;
          case 2:
            if (value == null) {
              global::Belsavel.RewardedVideoAds.RewardedVideoAdsRewardSequenceEntryMessage protoFactoryInstance2 = new global::Belsavel.RewardedVideoAds.RewardedVideoAdsRewardSequenceEntryMessage();
              ProtoReader.NoteObject(protoFactoryInstance2, source);
              value = protoFactoryInstance2;
            }
            {
              int num3 = source.ReadInt32();
              value.sequenceIndex = num3;
            }
            break;
          case 3:
            if (value == null) {
              global::Belsavel.RewardedVideoAds.RewardedVideoAdsRewardSequenceEntryMessage protoFactoryInstance3 = new global::Belsavel.RewardedVideoAds.RewardedVideoAdsRewardSequenceEntryMessage();
              ProtoReader.NoteObject(protoFactoryInstance3, source);
              value = protoFactoryInstance3;
            }
            {
              // A null string leaves the previous rewardType in place. Otherwise the last
              // occurrence of field 3 wins.
              string str = source.ReadString();
              if (str != null) {
                value.rewardType = str;
              }
            }
            break;
          case 4:
            if (value == null) {
              global::Belsavel.RewardedVideoAds.RewardedVideoAdsRewardSequenceEntryMessage protoFactoryInstance4 = new global::Belsavel.RewardedVideoAds.RewardedVideoAdsRewardSequenceEntryMessage();
              ProtoReader.NoteObject(protoFactoryInstance4, source);
              value = protoFactoryInstance4;
            }
            {
              int num4 = source.ReadInt32();
              value.rewardId = num4;
            }
            break;
          case 5:
            if (value == null) {
              global::Belsavel.RewardedVideoAds.RewardedVideoAdsRewardSequenceEntryMessage protoFactoryInstance5 = new global::Belsavel.RewardedVideoAds.RewardedVideoAdsRewardSequenceEntryMessage();
              ProtoReader.NoteObject(protoFactoryInstance5, source);
              value = protoFactoryInstance5;
            }
            {
              int num5 = source.ReadInt32();
              value.quantity = num5;
            }
            break;
          case 6:
            if (value == null) {
              global::Belsavel.RewardedVideoAds.RewardedVideoAdsRewardSequenceEntryMessage protoFactoryInstance6 = new global::Belsavel.RewardedVideoAds.RewardedVideoAdsRewardSequenceEntryMessage();
              ProtoReader.NoteObject(protoFactoryInstance6, source);
              value = protoFactoryInstance6;
            }
            {
              // The sub-item bounds limit the nested Read to the group's bytes. The existing group
              // is passed in so that repeated occurrences merge.
              SubItemToken subItemToken = ProtoReader.StartSubItem(source);
              global::Belsavel.Currency.GameCurrencyAmountGroupMessage currencyRewardGroup = Read(value.currencyRewardGroup, source);
              ProtoReader.EndSubItem(subItemToken, source);
              if (currencyRewardGroup != null) {
                value.currencyRewardGroup = currencyRewardGroup;
              }
            }
            break;
          default:
            if (value == null) {
              global::Belsavel.RewardedVideoAds.RewardedVideoAdsRewardSequenceEntryMessage protoFactoryInstance7 = new global::Belsavel.RewardedVideoAds.RewardedVideoAdsRewardSequenceEntryMessage();
              ProtoReader.NoteObject(protoFactoryInstance7, source);
              value = protoFactoryInstance7;
            }
            source.SkipField();
            break;
        }
      }
      if (value == null) {
        global::Belsavel.RewardedVideoAds.RewardedVideoAdsRewardSequenceEntryMessage protoFactoryInstance8 = new global::Belsavel.RewardedVideoAds.RewardedVideoAdsRewardSequenceEntryMessage();
        ProtoReader.NoteObject(protoFactoryInstance8, source);
        value = protoFactoryInstance8;
      }
      return value;
    }
    /// <summary>
    /// Writes a reward sequence: sequenceId (1), then cooldown (2), then each rewards element as
    /// its own length-delimited field-3 record. A null list writes no field 3, and so does an empty
    /// one. The reader then leaves rewards as whatever the target already held.
    /// </summary>
    private static void Write(global::Belsavel.RewardedVideoAds.RewardedVideoAdsRewardSequenceMessage obj, ProtoWriter dest) {
      Type parameterType = typeof(global::Belsavel.RewardedVideoAds.RewardedVideoAdsRewardSequenceMessage);
      Type type = obj.GetType();
      if (type != parameterType) {
        ThrowUnexpectedSubtype(typeof(global::Belsavel.RewardedVideoAds.RewardedVideoAdsRewardSequenceMessage), type);
      }
      int sequenceId = obj.sequenceId;
      ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
      ProtoWriter.WriteInt32(sequenceId, dest);
      int cooldown = obj.cooldown;
      ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest);
      ProtoWriter.WriteInt32(cooldown, dest);
      List<global::Belsavel.RewardedVideoAds.RewardedVideoAdsRewardSequenceEntryMessage> rewards = obj.rewards;
      if (rewards != null) {
        // Iterates with the List enumerator. Changing the list while it is being written makes
        // MoveNext throw InvalidOperationException.
        List<global::Belsavel.RewardedVideoAds.RewardedVideoAdsRewardSequenceEntryMessage>.Enumerator enumerator = rewards.GetEnumerator();
        while (enumerator.MoveNext()) {
          global::Belsavel.RewardedVideoAds.RewardedVideoAdsRewardSequenceEntryMessage current = enumerator.Current;
          // Each element repeats the field-3 header. The reader's TryReadFieldHeader loop depends
          // on this, reading the run back as one list.
          ProtoWriter.WriteFieldHeader(3, WireType.String, dest);
          SubItemToken subItemToken = ProtoWriter.StartSubItem(current, dest);
          Write(current, dest);
          ProtoWriter.EndSubItem(subItemToken, dest);
        }
      }
    }

    /// <summary>
    /// Reads a reward sequence. Fields 1 and 2 are int32 (sequenceId and cooldown), and field 3 is
    /// a repeated entry message appended to rewards. Other fields are skipped.
    /// </summary>
    private static global::Belsavel.RewardedVideoAds.RewardedVideoAdsRewardSequenceMessage Read(global::Belsavel.RewardedVideoAds.RewardedVideoAdsRewardSequenceMessage value, ProtoReader source) {
      int num;
      while ((num = source.ReadFieldHeader()) > 0) {
        switch (num) {
          case 1:
            if (value == null) {
              global::Belsavel.RewardedVideoAds.RewardedVideoAdsRewardSequenceMessage protoFactoryInstance = new global::Belsavel.RewardedVideoAds.RewardedVideoAdsRewardSequenceMessage();
              ProtoReader.NoteObject(protoFactoryInstance, source);
              value = protoFactoryInstance;
            }
            {
              int num2 = source.ReadInt32();
              value.sequenceId = num2;
            }
            break;
          case 2:
            if (value == null) {
              global::Belsavel.RewardedVideoAds.RewardedVideoAdsRewardSequenceMessage protoFactoryInstance2 = new global::Belsavel.RewardedVideoAds.RewardedVideoAdsRewardSequenceMessage();
              ProtoReader.NoteObject(protoFactoryInstance2, source);
              value = protoFactoryInstance2;
            }
            {
              int num3 = source.ReadInt32();
              value.cooldown = num3;
            }
            break;
          case 3:
            if (value == null) {
              global::Belsavel.RewardedVideoAds.RewardedVideoAdsRewardSequenceMessage protoFactoryInstance3 = new global::Belsavel.RewardedVideoAds.RewardedVideoAdsRewardSequenceMessage();
              ProtoReader.NoteObject(protoFactoryInstance3, source);
              value = protoFactoryInstance3;
            }
            {
              // Entries are appended to an existing list, as with the config's limiters. A target
              // that already holds 1 entry and reads a run of 4 ends with 5.
              List<global::Belsavel.RewardedVideoAds.RewardedVideoAdsRewardSequenceEntryMessage> rewards = value.rewards;
              List<global::Belsavel.RewardedVideoAds.RewardedVideoAdsRewardSequenceEntryMessage> obj = rewards;
              if (rewards == null) {
                rewards = new List<global::Belsavel.RewardedVideoAds.RewardedVideoAdsRewardSequenceEntryMessage>();
              }
              // The captured number lets TryReadFieldHeader keep consuming consecutive field-3
              // records in this one case visit.
              int fieldNumber = source.FieldNumber;
              do {
                SubItemToken subItemToken = ProtoReader.StartSubItem(source);
                // Each entry starts from default, so each element is a distinct new object rather
                // than a merge into the previous one.
                global::Belsavel.RewardedVideoAds.RewardedVideoAdsRewardSequenceEntryMessage item = Read(default(global::Belsavel.RewardedVideoAds.RewardedVideoAdsRewardSequenceEntryMessage), source);
                ProtoReader.EndSubItem(subItemToken, source);
                rewards.Add(item);
              } while (source.TryReadFieldHeader(fieldNumber));
              // Only a newly created list needs storing, because an existing one was filled in
              // place.
              obj = ((obj == rewards) ? null : rewards);
              if (obj != null) {
                value.rewards = obj;
              }
            }
            break;
          default:
            if (value == null) {
              global::Belsavel.RewardedVideoAds.RewardedVideoAdsRewardSequenceMessage protoFactoryInstance4 = new global::Belsavel.RewardedVideoAds.RewardedVideoAdsRewardSequenceMessage();
              ProtoReader.NoteObject(protoFactoryInstance4, source);
              value = protoFactoryInstance4;
            }
            source.SkipField();
            break;
        }
      }
      // An empty message still yields an instance, here with rewards left at the type's own
      // initial value.
      if (value == null) {
        global::Belsavel.RewardedVideoAds.RewardedVideoAdsRewardSequenceMessage protoFactoryInstance5 = new global::Belsavel.RewardedVideoAds.RewardedVideoAdsRewardSequenceMessage();
        ProtoReader.NoteObject(protoFactoryInstance5, source);
        value = protoFactoryInstance5;
      }
      return value;
    }
    /// <summary>
    /// Writes a user's view state: the nested sequences dictionary (1), the seenVideoTimestamps
    /// ints (2) and the nested placements dictionary (3). The two nested messages are written only
    /// when non-null.
    /// </summary>
    private static void Write(global::Belsavel.RewardedVideoAds.RewardedVideoAdsUserViewsMessage obj, ProtoWriter dest) {
      SubItemToken subItemToken;
      Type parameterType = typeof(global::Belsavel.RewardedVideoAds.RewardedVideoAdsUserViewsMessage);
      Type type = obj.GetType();
      if (type != parameterType) {
        ThrowUnexpectedSubtype(typeof(global::Belsavel.RewardedVideoAds.RewardedVideoAdsUserViewsMessage), type);
      }
      global::Belsavel.RewardedVideoAds.UserRewardedVideoAdsRewardSequenceDictionaryMessage sequences = obj.sequences;
      if (sequences != null) {
        ProtoWriter.WriteFieldHeader(1, WireType.String, dest);
        subItemToken = ProtoWriter.StartSubItem(sequences, dest);
        Write(sequences, dest);
        ProtoWriter.EndSubItem(subItemToken, dest);
      }
      // Timestamps are written unpacked, with one header per value. Three timestamps therefore
      // produce three separate field-2 varint pairs rather than one length-delimited block.
      List<int> seenVideoTimestamps = obj.seenVideoTimestamps;
      if (seenVideoTimestamps != null) {
        List<int>.Enumerator enumerator = seenVideoTimestamps.GetEnumerator();
        while (enumerator.MoveNext()) {
          int current = enumerator.Current;
          ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest);
          ProtoWriter.WriteInt32(current, dest);
        }
      }
      // The placements dictionary goes through its own Write overload. The sub-item length prefix
      // is filled in by EndSubItem once that overload returns.
      global::Belsavel.RewardedVideoAds.UserRewardedVideoAdsRewardPlacementDictionaryMessage placements = obj.placements;
      if (placements != null) {
        ProtoWriter.WriteFieldHeader(3, WireType.String, dest);
        subItemToken = ProtoWriter.StartSubItem(placements, dest);
        Write(placements, dest);
        ProtoWriter.EndSubItem(subItemToken, dest);
      }
    }

    /// <summary>
    /// Reads a user's view state. Fields 1 and 3 merge into the existing nested dictionary
    /// messages. Field 2 appends int32 timestamps and accepts both the packed and the unpacked
    /// encoding. Unknown fields are skipped.
    /// </summary>
    private static global::Belsavel.RewardedVideoAds.RewardedVideoAdsUserViewsMessage Read(global::Belsavel.RewardedVideoAds.RewardedVideoAdsUserViewsMessage value, ProtoReader source) {
      int num;
      while ((num = source.ReadFieldHeader()) > 0) {
        switch (num) {
          case 1:
            if (value == null) {
              global::Belsavel.RewardedVideoAds.RewardedVideoAdsUserViewsMessage protoFactoryInstance = new global::Belsavel.RewardedVideoAds.RewardedVideoAdsUserViewsMessage();
              ProtoReader.NoteObject(protoFactoryInstance, source);
              value = protoFactoryInstance;
            }
            {
              SubItemToken subItemToken = ProtoReader.StartSubItem(source);
              // The existing sequences object is merged into when present, so a repeated field 1
              // accumulates rather than replaces.
              global::Belsavel.RewardedVideoAds.UserRewardedVideoAdsRewardSequenceDictionaryMessage sequences = Read(value.sequences, source);
              ProtoReader.EndSubItem(subItemToken, source);
              if (sequences != null) {
                value.sequences = sequences;
              }
            }
            break;
          case 2:
            if (value == null) {
              global::Belsavel.RewardedVideoAds.RewardedVideoAdsUserViewsMessage protoFactoryInstance2 = new global::Belsavel.RewardedVideoAds.RewardedVideoAdsUserViewsMessage();
              ProtoReader.NoteObject(protoFactoryInstance2, source);
              value = protoFactoryInstance2;
            }
            {
              // As with the other lists, an existing list is appended to and a missing one is
              // created here.
              List<int> seenVideoTimestamps = value.seenVideoTimestamps;
              List<int> obj = seenVideoTimestamps;
              if (seenVideoTimestamps == null) {
                seenVideoTimestamps = new List<int>();
              }
              // A String wire type means the packed form: one length-delimited block holding many
              // varints. Any other wire type is the unpacked form, one value per header. Reading
              // the unpacked form uses the same consecutive-header loop as the message lists.
              if (source.WireType != WireType.String) {
                int fieldNumber = source.FieldNumber;
                do {
                  seenVideoTimestamps.Add(source.ReadInt32());
                }
                while (source.TryReadFieldHeader(fieldNumber));
              } else {
                // In the packed branch the sub-item bounds the block's length. HasSubValue stays
                // true while bytes remain, so a block holding three varints adds three timestamps.
                SubItemToken subItemToken = ProtoReader.StartSubItem(source);
                while (ProtoReader.HasSubValue(WireType.Variant, source)) {
                  seenVideoTimestamps.Add(source.ReadInt32());
                }
                ProtoReader.EndSubItem(subItemToken, source);
              }
              // The list is stored on value only when it was created above. An existing list has
              // already received the new timestamps in place.
              obj = ((obj == seenVideoTimestamps) ? null : seenVideoTimestamps);
              if (obj != null) {
                value.seenVideoTimestamps = obj;
              }
            }
            break;
          case 3:
            if (value == null) {
              global::Belsavel.RewardedVideoAds.RewardedVideoAdsUserViewsMessage protoFactoryInstance3 = new global::Belsavel.RewardedVideoAds.RewardedVideoAdsUserViewsMessage();
              ProtoReader.NoteObject(protoFactoryInstance3, source);
              value = protoFactoryInstance3;
            }
            {
              // Placements merge into the existing dictionary message in the same way as sequences
              // in field 1.
              SubItemToken subItemToken = ProtoReader.StartSubItem(source);
              global::Belsavel.RewardedVideoAds.UserRewardedVideoAdsRewardPlacementDictionaryMessage placements = Read(value.placements, source);
              ProtoReader.EndSubItem(subItemToken, source);
              if (placements != null) {
                value.placements = placements;
              }
            }
            break;
          default:
            if (value == null) {
              global::Belsavel.RewardedVideoAds.RewardedVideoAdsUserViewsMessage protoFactoryInstance4 = new global::Belsavel.RewardedVideoAds.RewardedVideoAdsUserViewsMessage();
              ProtoReader.NoteObject(protoFactoryInstance4, source);
              value = protoFactoryInstance4;
            }
            // Unrecognised fields are skipped after the instance exists, so the returned object is
            // non-null even when only unknown fields arrive.
            source.SkipField();
            break;
        }
      }
      // A user views message with no fields still produces an empty instance. Callers therefore
      // never receive null from this overload.
      if (value == null) {
        global::Belsavel.RewardedVideoAds.RewardedVideoAdsUserViewsMessage protoFactoryInstance5 = new global::Belsavel.RewardedVideoAds.RewardedVideoAdsUserViewsMessage();
        ProtoReader.NoteObject(protoFactoryInstance5, source);
        value = protoFactoryInstance5;
      }
      return value;
    }
  }
}
