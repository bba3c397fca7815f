/*
 * Reads and writes several protobuf message types as hand-written protobuf-net serializer
 * overloads on a TypeModel subclass; the right overload is chosen by the static type of its first
 * argument, and nested messages reach their own overloads the same way. Each Read loops over field
 * headers until the current message or sub-item ends. It creates the target instance lazily on the
 * first field, registers it with the reader through NoteObject, and then assigns scalars, merges
 * nested messages or appends repeated entries. Each Write rejects derived types and then emits
 * fields in ascending field-number order, framing nested messages between StartSubItem and
 * EndSubItem.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;
using ProtoBuf.Meta;

namespace Belsavel.Core.Protobuf
{
  public sealed partial class GarnoLor : global::ProtoBuf.Meta.TypeModel
  {

    /// <summary>
    /// Decodes field 1 into placementId and field 2 into balance, both as varint Int32, and skips
    /// any other field; a may be null or an existing instance to update, and the method never
    /// returns null because the final check creates an instance when none exists.
    /// </summary>
    private static Belsavel.RewardedVideoAds.UserRewardedVideoAdsRewardPlacementDataMessage Read(Belsavel.RewardedVideoAds.UserRewardedVideoAdsRewardPlacementDataMessage a, global::ProtoBuf.ProtoReader b)
    {
      // ReadFieldHeader returns 0 when the current message or sub-item limit is reached, so the
      // loop reads exactly this message's fields even when it is nested inside another.
      global::System.Int32 num;
      while ((num = b.ReadFieldHeader()) > 0)
      {
        switch (num)
        {
          // Every case repeats the null check because any field, known or unknown, may be the
          // first one the stream delivers.
          case 1:
          {
            if (object.ReferenceEquals(a, null))
            {
              var sub = new Belsavel.RewardedVideoAds.UserRewardedVideoAdsRewardPlacementDataMessage();
              ProtoReader.NoteObject(sub, b);
              a = sub;
            }
            // If field 1 appears twice, the later value overwrites the earlier, following
            // protobuf's last-one-wins rule for scalars.
            var num1 = b.ReadInt32();
            a.placementId = num1;
            continue;
          }
          case 2:
          {
            if (object.ReferenceEquals(a, null))
            {
              var sub = new Belsavel.RewardedVideoAds.UserRewardedVideoAdsRewardPlacementDataMessage();
              ProtoReader.NoteObject(sub, b);
              a = sub;
            }
            var num2 = b.ReadInt32();
            a.balance = num2;
            continue;
          }
          // An unknown field still forces the instance into existence before its payload is
          // discarded, so a message that holds only unrecognised fields still yields an object.
          default:
          {
            if (object.ReferenceEquals(a, null))
            {
              var sub = new Belsavel.RewardedVideoAds.UserRewardedVideoAdsRewardPlacementDataMessage();
              ProtoReader.NoteObject(sub, b);
              a = sub;
            }
            // SkipField uses the wire type from the header just read to step over the payload,
            // whether it is a varint, a fixed-width value or a length-prefixed block.
            b.SkipField();
            continue;
          }
        }
      }
      // Handles a message with zero fields: an empty payload produces a fresh default instance
      // instead of null, and it is registered with the reader like the other creation paths.
      if (object.ReferenceEquals(a, null))
      {
        var created = new Belsavel.RewardedVideoAds.UserRewardedVideoAdsRewardPlacementDataMessage();
        ProtoReader.NoteObject(created, b);
        a = created;
      }
      return a;
    }

    /// <summary>
    /// Writes startTimestamp as field 1 and lastSequenceIndex as field 2, both as varint Int32 and
    /// both unconditionally, so zero values still take space on the wire.
    /// </summary>
    private static void Write(Belsavel.RewardedVideoAds.UserRewardedVideoAdsRewardSequenceDataMessage a, global::ProtoBuf.ProtoWriter b)
    {
      // The exact type comparison, rather than an is test, makes a derived instance throw through
      // ThrowUnexpectedSubtype instead of being written as if it were the base type.
      if (a.GetType() != typeof(Belsavel.RewardedVideoAds.UserRewardedVideoAdsRewardSequenceDataMessage))
      {
        TypeModel.ThrowUnexpectedSubtype(typeof(Belsavel.RewardedVideoAds.UserRewardedVideoAdsRewardSequenceDataMessage), a.GetType());
      }
      global::System.Int32 num = a.startTimestamp;
      global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, WireType.Variant, b);
      // Under standard protobuf int32 encoding a negative value such as -1 is sign-extended and
      // written as a ten-byte varint, while 0 to 127 take a single byte.
      global::ProtoBuf.ProtoWriter.WriteInt32(num, b);
      global::System.Int32 num2 = a.lastSequenceIndex;
      global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, WireType.Variant, b);
      global::ProtoBuf.ProtoWriter.WriteInt32(num2, b);
    }

    /// <summary>
    /// Mirrors the matching Write: field 1 goes to startTimestamp and field 2 to lastSequenceIndex,
    /// other fields are skipped, and an empty payload still returns a new instance.
    /// </summary>
    private static Belsavel.RewardedVideoAds.UserRewardedVideoAdsRewardSequenceDataMessage Read(Belsavel.RewardedVideoAds.UserRewardedVideoAdsRewardSequenceDataMessage a, global::ProtoBuf.ProtoReader b)
    {
      global::System.Int32 num;
      while ((num = b.ReadFieldHeader()) > 0)
      {
        switch (num)
        {
          case 1:
          {
            if (object.ReferenceEquals(a, null))
            {
              var sub = new Belsavel.RewardedVideoAds.UserRewardedVideoAdsRewardSequenceDataMessage();
              ProtoReader.NoteObject(sub, b);
              a = sub;
            }
            // The value is read only after the null check, so the assignment below always has a
            // target.
            var num1 = b.ReadInt32();
            a.startTimestamp = num1;
            continue;
          }
          case 2:
          {
            if (object.ReferenceEquals(a, null))
            {
              var sub = new Belsavel.RewardedVideoAds.UserRewardedVideoAdsRewardSequenceDataMessage();
              ProtoReader.NoteObject(sub, b);
              a = sub;
            }
            var num2 = b.ReadInt32();
            a.lastSequenceIndex = num2;
            continue;
          }
          default:
          {
            if (object.ReferenceEquals(a, null))
            {
              var sub = new Belsavel.RewardedVideoAds.UserRewardedVideoAdsRewardSequenceDataMessage();
              ProtoReader.NoteObject(sub, b);
              a = sub;
            }
            // Unknown fields are consumed and dropped; they are not kept on the object and will
            // not be written back by Write.
            b.SkipField();
            continue;
          }
        }
      }
      if (object.ReferenceEquals(a, null))
      {
        var created = new Belsavel.RewardedVideoAds.UserRewardedVideoAdsRewardSequenceDataMessage();
        ProtoReader.NoteObject(created, b);
        a = created;
      }
      return a;
    }

    /// <summary>
    /// Writes every entry of itemQuantities as its own length-delimited field 1, the unpacked
    /// repeated form, and writes nothing when the list is null, so an empty list and a null list
    /// look the same on the wire.
    /// </summary>
    private static void Write(Belsavel.Items.UserScheduledItemGrantPerThresholdMessage a, global::ProtoBuf.ProtoWriter b)
    {
      if (a.GetType() != typeof(Belsavel.Items.UserScheduledItemGrantPerThresholdMessage))
      {
        TypeModel.ThrowUnexpectedSubtype(typeof(Belsavel.Items.UserScheduledItemGrantPerThresholdMessage), a.GetType());
      }
      if (a.itemQuantities != null)
      {
        var list = a.itemQuantities;
        foreach (var current in list)
        {
          global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, WireType.String, b);
          // StartSubItem returns a token that EndSubItem uses to fix the length prefix of the
          // nested block; the two calls must pair up around exactly one nested Write.
          var pos = global::ProtoBuf.ProtoWriter.StartSubItem(current, b);
          // Resolves to the ItemQuantityMessage overload by static type, so each element is framed
          // as a nested message inside this one.
          Write(current, b);
          global::ProtoBuf.ProtoWriter.EndSubItem(pos, b);
        }
      }
    }

    /// <summary>
    /// Reads repeated field 1 into itemQuantities, appending to a list that already exists and
    /// creating one only when the field is null; other fields are skipped.
    /// </summary>
    private static Belsavel.Items.UserScheduledItemGrantPerThresholdMessage Read(Belsavel.Items.UserScheduledItemGrantPerThresholdMessage a, global::ProtoBuf.ProtoReader b)
    {
      global::System.Int32 num;
      while ((num = b.ReadFieldHeader()) > 0)
      {
        switch (num)
        {
          case 1:
          {
            if (object.ReferenceEquals(a, null))
            {
              var sub = new Belsavel.Items.UserScheduledItemGrantPerThresholdMessage();
              ProtoReader.NoteObject(sub, b);
              a = sub;
            }
            // original remembers the list the object held before this group so the code below can
            // tell whether a new list was allocated.
            var itemQuantities = a.itemQuantities;
            var original = itemQuantities;
            if (itemQuantities == null)
            {
              itemQuantities = new List<Belsavel.Items.ItemQuantityMessage>();
            }
            // The field number is captured so the loop below keeps consuming entries only while
            // the next header carries the same number.
            int fieldNumber = b.FieldNumber;
            // Each iteration reads one element as a bounded sub-item; TryReadFieldHeader consumes
            // the next header only when it matches, so for fields 1,1,2 two elements are added and
            // field 2 is left for the outer loop.
            do
            {
              var pos = global::ProtoBuf.ProtoReader.StartSubItem(b);
              // Passing a typed null makes the nested Read create a fresh element for each entry
              // instead of merging into a shared one.
              var item = Read((Belsavel.Items.ItemQuantityMessage)null, b);
              global::ProtoBuf.ProtoReader.EndSubItem(pos, b);
              itemQuantities.Add(item);
            }
            while (b.TryReadFieldHeader(fieldNumber));
            // When the existing list was appended to in place, nothing needs assigning; only a
            // newly allocated list is stored on the object.
            if (original == itemQuantities)
            {
              itemQuantities = null;
            }
            // With an original null list and two entries, a new two-element list is assigned here;
            // a later group of field 1 then appends to that same list.
            if (itemQuantities != null)
            {
              a.itemQuantities = itemQuantities;
            }
            continue;
          }
          default:
          {
            if (object.ReferenceEquals(a, null))
            {
              var sub = new Belsavel.Items.UserScheduledItemGrantPerThresholdMessage();
              ProtoReader.NoteObject(sub, b);
              a = sub;
            }
            // Unknown fields between groups of field 1 are skipped without disturbing the list
            // built so far.
            b.SkipField();
            continue;
          }
        }
      }
      if (object.ReferenceEquals(a, null))
      {
        var created = new Belsavel.Items.UserScheduledItemGrantPerThresholdMessage();
        ProtoReader.NoteObject(created, b);
        a = created;
      }
      return a;
    }

    /// <summary>
    /// Writes soundSettings as nested field 1 and notificationSettings as nested field 3, each only
    /// when non-null, and isMultiDeviceEnabled as field 2 always.
    /// </summary>
    private static void Write(Belsavel.Core.GameContext.UserSettingsMessage a, global::ProtoBuf.ProtoWriter b)
    {
      if (a.GetType() != typeof(Belsavel.Core.GameContext.UserSettingsMessage))
      {
        TypeModel.ThrowUnexpectedSubtype(typeof(Belsavel.Core.GameContext.UserSettingsMessage), a.GetType());
      }
      if (a.soundSettings != null)
      {
        var soundSettings = a.soundSettings;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, WireType.String, b);
        var pos = global::ProtoBuf.ProtoWriter.StartSubItem(soundSettings, b);
        Write(soundSettings, b);
        global::ProtoBuf.ProtoWriter.EndSubItem(pos, b);
      }
      global::System.Boolean flag = a.isMultiDeviceEnabled;
      global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, WireType.Variant, b);
      // A bool is written as a varint of 0 or 1, so false is still emitted as a two-byte field.
      global::ProtoBuf.ProtoWriter.WriteBoolean(flag, b);
      if (a.notificationSettings != null)
      {
        var notificationSettings = a.notificationSettings;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, WireType.String, b);
        var pos = global::ProtoBuf.ProtoWriter.StartSubItem(notificationSettings, b);
        Write(notificationSettings, b);
        global::ProtoBuf.ProtoWriter.EndSubItem(pos, b);
      }
    }

    /// <summary>
    /// Reads fields 1 and 3 as nested messages and field 2 as a bool; the nested reads receive the
    /// object's current sub-message so repeated occurrences reach the existing instance.
    /// </summary>
    private static Belsavel.Core.GameContext.UserSettingsMessage Read(Belsavel.Core.GameContext.UserSettingsMessage a, global::ProtoBuf.ProtoReader b)
    {
      global::System.Int32 num;
      while ((num = b.ReadFieldHeader()) > 0)
      {
        switch (num)
        {
          case 1:
          {
            if (object.ReferenceEquals(a, null))
            {
              var sub = new Belsavel.Core.GameContext.UserSettingsMessage();
              ProtoReader.NoteObject(sub, b);
              a = sub;
            }
            // The current soundSettings, possibly null, is handed to the nested Read, which
            // returns either that instance or a newly created one.
            var soundSettings = a.soundSettings;
            // StartSubItem bounds the reader to the length-prefixed block, so the nested Read
            // stops at its end; EndSubItem restores the outer limit and must follow on every path.
            var pos = global::ProtoBuf.ProtoReader.StartSubItem(b);
            Belsavel.Core.GameContext.SoundSettingsMessage ser;
            var value = ser = Read(soundSettings, b);
            global::ProtoBuf.ProtoReader.EndSubItem(pos, b);
            // The field is only replaced when the nested read produced an object.
            if (ser != null)
            {
              a.soundSettings = value;
            }
            continue;
          }
          case 2:
          {
            if (object.ReferenceEquals(a, null))
            {
              var sub = new Belsavel.Core.GameContext.UserSettingsMessage();
              ProtoReader.NoteObject(sub, b);
              a = sub;
            }
            // ReadBoolean maps the varint to false for 0 and true otherwise.
            var value2 = b.ReadBoolean();
            a.isMultiDeviceEnabled = value2;
            continue;
          }
          case 3:
          {
            if (object.ReferenceEquals(a, null))
            {
              var sub = new Belsavel.Core.GameContext.UserSettingsMessage();
              ProtoReader.NoteObject(sub, b);
              a = sub;
            }
            // Same merge pattern as field 1: the existing notificationSettings is passed in so the
            // nested reader can build on it.
            var notificationSettings = a.notificationSettings;
            var pos = global::ProtoBuf.ProtoReader.StartSubItem(b);
            Belsavel.Core.GameContext.NotificationSettingsMessage notificationResult;
            var value3 = notificationResult = Read(notificationSettings, b);
            global::ProtoBuf.ProtoReader.EndSubItem(pos, b);
            if (notificationResult != null)
            {
              a.notificationSettings = value3;
            }
            continue;
          }
          default:
          {
            if (object.ReferenceEquals(a, null))
            {
              var sub = new Belsavel.Core.GameContext.UserSettingsMessage();
              ProtoReader.NoteObject(sub, b);
              a = sub;
            }
            // Skipping keeps the reader aligned on the next header even when the stream carries
            // fields this model does not know.
            b.SkipField();
            continue;
          }
        }
      }
      if (object.ReferenceEquals(a, null))
      {
        var created = new Belsavel.Core.GameContext.UserSettingsMessage();
        ProtoReader.NoteObject(created, b);
        a = created;
      }
      return a;
    }

    /// <summary>
    /// Writes tutorialId, stepId and _state as varint Int32 fields 1, 2 and 3, always, in that
    /// order.
    /// </summary>
    private static void Write(Belsavel.Tutorials.UserTutorialProgressMessage a, global::ProtoBuf.ProtoWriter b)
    {
      if (a.GetType() != typeof(Belsavel.Tutorials.UserTutorialProgressMessage))
      {
        TypeModel.ThrowUnexpectedSubtype(typeof(Belsavel.Tutorials.UserTutorialProgressMessage), a.GetType());
      }
      global::System.Int32 num = a.tutorialId;
      global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, WireType.Variant, b);
      global::ProtoBuf.ProtoWriter.WriteInt32(num, b);
      global::System.Int32 num2 = a.stepId;
      global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, WireType.Variant, b);
      global::ProtoBuf.ProtoWriter.WriteInt32(num2, b);
      // _state is written as its raw int value with no translation.
      global::System.Int32 num3 = a._state;
      global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, WireType.Variant, b);
      global::ProtoBuf.ProtoWriter.WriteInt32(num3, b);
    }

    /// <summary>
    /// Decodes fields 1 to 3 into tutorialId, stepId and _state and skips other fields; an empty
    /// payload yields a default instance.
    /// </summary>
    private static Belsavel.Tutorials.UserTutorialProgressMessage Read(Belsavel.Tutorials.UserTutorialProgressMessage a, global::ProtoBuf.ProtoReader b)
    {
      global::System.Int32 num;
      while ((num = b.ReadFieldHeader()) > 0)
      {
        switch (num)
        {
          case 1:
          {
            if (object.ReferenceEquals(a, null))
            {
              var sub = new Belsavel.Tutorials.UserTutorialProgressMessage();
              ProtoReader.NoteObject(sub, b);
              a = sub;
            }
            var num1 = b.ReadInt32();
            a.tutorialId = num1;
            continue;
          }
          case 2:
          {
            if (object.ReferenceEquals(a, null))
            {
              var sub = new Belsavel.Tutorials.UserTutorialProgressMessage();
              ProtoReader.NoteObject(sub, b);
              a = sub;
            }
            var num2 = b.ReadInt32();
            a.stepId = num2;
            continue;
          }
          case 3:
          {
            if (object.ReferenceEquals(a, null))
            {
              var sub = new Belsavel.Tutorials.UserTutorialProgressMessage();
              ProtoReader.NoteObject(sub, b);
              a = sub;
            }
            var num3 = b.ReadInt32();
            // The int read from field 3 is stored directly in _state, so any value, including one
            // outside the expected range, is kept as is.
            a._state = num3;
            continue;
          }
          default:
          {
            if (object.ReferenceEquals(a, null))
            {
              var sub = new Belsavel.Tutorials.UserTutorialProgressMessage();
              ProtoReader.NoteObject(sub, b);
              a = sub;
            }
            b.SkipField();
            continue;
          }
        }
      }
      if (object.ReferenceEquals(a, null))
      {
        var created = new Belsavel.Tutorials.UserTutorialProgressMessage();
        ProtoReader.NoteObject(created, b);
        a = created;
      }
      return a;
    }

    /// <summary>
    /// Writes userCount, previousWorldEventId and previousUserCount as varint fields 1, 3 and 4,
    /// and four reward arrays as repeated nested fields 2, 5, 6 and 7, keeping the wire in
    /// field-number order.
    /// </summary>
    private static void Write(Belsavel.WorldEvent.UserWorldEventMessage a, global::ProtoBuf.ProtoWriter b)
    {
      if (a.GetType() != typeof(Belsavel.WorldEvent.UserWorldEventMessage))
      {
        TypeModel.ThrowUnexpectedSubtype(typeof(Belsavel.WorldEvent.UserWorldEventMessage), a.GetType());
      }
      global::System.Int32 num = a.userCount;
      global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, WireType.Variant, b);
      global::ProtoBuf.ProtoWriter.WriteInt32(num, b);
      // A null array writes nothing, so after a read the field holds whatever it held before
      // rather than becoming an empty array.
      if (a.completedUserRewards != null)
      {
        var array = a.completedUserRewards;
        for (int i = 0; i < array.Length; i++)
        {
          Belsavel.WorldEvent.WorldEventItemRewardMessage reward;
          // Null elements are skipped, so the array compacts on a round trip: [r1, null, r2] is
          // read back as a two-element array.
          if ((reward = array[i]) != null)
          {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, WireType.String, b);
            var pos = global::ProtoBuf.ProtoWriter.StartSubItem(reward, b);
            // Each reward goes through the WorldEventItemRewardMessage overload inside its own
            // length-prefixed block.
            Write(reward, b);
            global::ProtoBuf.ProtoWriter.EndSubItem(pos, b);
          }
        }
      }
      // Field 3 is written after the field 2 array and before field 4, matching the field numbers.
      global::System.Int32 num2 = a.previousWorldEventId;
      global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, WireType.Variant, b);
      global::ProtoBuf.ProtoWriter.WriteInt32(num2, b);
      global::System.Int32 num3 = a.previousUserCount;
      global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, WireType.Variant, b);
      global::ProtoBuf.ProtoWriter.WriteInt32(num3, b);
      if (a.previousCompletedUserRewards != null)
      {
        var array = a.previousCompletedUserRewards;
        for (int i = 0; i < array.Length; i++)
        {
          Belsavel.WorldEvent.WorldEventItemRewardMessage reward;
          if ((reward = array[i]) != null)
          {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, WireType.String, b);
            var pos = global::ProtoBuf.ProtoWriter.StartSubItem(reward, b);
            Write(reward, b);
            global::ProtoBuf.ProtoWriter.EndSubItem(pos, b);
          }
        }
      }
      if (a.completedCommunityRewards != null)
      {
        var array = a.completedCommunityRewards;
        for (int i = 0; i < array.Length; i++)
        {
          Belsavel.WorldEvent.WorldEventItemRewardMessage reward;
          if ((reward = array[i]) != null)
          {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(6, WireType.String, b);
            var pos = global::ProtoBuf.ProtoWriter.StartSubItem(reward, b);
            Write(reward, b);
            global::ProtoBuf.ProtoWriter.EndSubItem(pos, b);
          }
        }
      }
      if (a.previousCompletedCommunityRewards != null)
      {
        var array = a.previousCompletedCommunityRewards;
        for (int i = 0; i < array.Length; i++)
        {
          Belsavel.WorldEvent.WorldEventItemRewardMessage reward;
          if ((reward = array[i]) != null)
          {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(7, WireType.String, b);
            var pos = global::ProtoBuf.ProtoWriter.StartSubItem(reward, b);
            Write(reward, b);
            global::ProtoBuf.ProtoWriter.EndSubItem(pos, b);
          }
        }
      }
    }

    /// <summary>
    /// Decodes the scalar fields 1, 3 and 4 and the repeated reward fields 2, 5, 6 and 7; each
    /// group of a repeated field is appended to the existing array by building a new, longer array.
    /// </summary>
    private static Belsavel.WorldEvent.UserWorldEventMessage Read(Belsavel.WorldEvent.UserWorldEventMessage a, global::ProtoBuf.ProtoReader b)
    {
      global::System.Int32 num;
      while ((num = b.ReadFieldHeader()) > 0)
      {
        switch (num)
        {
          case 1:
          {
            if (object.ReferenceEquals(a, null))
            {
              var sub = new Belsavel.WorldEvent.UserWorldEventMessage();
              ProtoReader.NoteObject(sub, b);
              a = sub;
            }
            var num1 = b.ReadInt32();
            a.userCount = num1;
            continue;
          }
          case 2:
          {
            if (object.ReferenceEquals(a, null))
            {
              var sub = new Belsavel.WorldEvent.UserWorldEventMessage();
              ProtoReader.NoteObject(sub, b);
              a = sub;
            }
            // The current array is kept so the newly read entries can be appended after its
            // contents.
            var completedUserRewards = a.completedUserRewards;
            var rewards = new List<Belsavel.WorldEvent.WorldEventItemRewardMessage>();
            // Entries with the same field number that follow one another are all collected into
            // this temporary list before the array is resized once.
            int fieldNumber = b.FieldNumber;
            do
            {
              var pos = global::ProtoBuf.ProtoReader.StartSubItem(b);
              // A typed null asks the nested Read for a fresh reward instance per entry.
              var reward = Read((Belsavel.WorldEvent.WorldEventItemRewardMessage)null, b);
              global::ProtoBuf.ProtoReader.EndSubItem(pos, b);
              rewards.Add(reward);
            }
            while (b.TryReadFieldHeader(fieldNumber));
            // num2 is the old array's length, or 0 when the array is null.
            int num2;
            if (completedUserRewards != null)
            {
              num2 = completedUserRewards.Length;
            }
            else
            {
              num2 = 0;
            }
            // fieldNumber is reused here to hold the old length, which serves as the copy offset
            // below; it no longer holds a field number after this point.
            fieldNumber = num2;
            // For an existing length of 2 and 3 new entries this allocates 5 slots: the old
            // entries go to 0 and 1 and the new ones to 2 through 4.
            var array2 = new Belsavel.WorldEvent.WorldEventItemRewardMessage[num2 + rewards.Count];
            // The guard avoids calling CopyTo on a null array when nothing existed before.
            if (fieldNumber != 0)
            {
              completedUserRewards.CopyTo(array2, 0);
            }
            rewards.CopyTo(array2, fieldNumber);
            var value = array2;
            // value is always a freshly allocated array here, so the assignment always happens,
            // even if the array it replaces was the same length.
            if (value != null)
            {
              a.completedUserRewards = value;
            }
            continue;
          }
          case 3:
          {
            if (object.ReferenceEquals(a, null))
            {
              var sub = new Belsavel.WorldEvent.UserWorldEventMessage();
              ProtoReader.NoteObject(sub, b);
              a = sub;
            }
            var num3 = b.ReadInt32();
            a.previousWorldEventId = num3;
            continue;
          }
          case 4:
          {
            if (object.ReferenceEquals(a, null))
            {
              var sub = new Belsavel.WorldEvent.UserWorldEventMessage();
              ProtoReader.NoteObject(sub, b);
              a = sub;
            }
            var num4 = b.ReadInt32();
            a.previousUserCount = num4;
            continue;
          }
          case 5:
          {
            if (object.ReferenceEquals(a, null))
            {
              var sub = new Belsavel.WorldEvent.UserWorldEventMessage();
              ProtoReader.NoteObject(sub, b);
              a = sub;
            }
            // Same append scheme as field 2, applied to previousCompletedUserRewards.
            var previousCompletedUserRewards = a.previousCompletedUserRewards;
            var rewards = new List<Belsavel.WorldEvent.WorldEventItemRewardMessage>();
            int fieldNumber = b.FieldNumber;
            do
            {
              var pos = global::ProtoBuf.ProtoReader.StartSubItem(b);
              var reward = Read((Belsavel.WorldEvent.WorldEventItemRewardMessage)null, b);
              global::ProtoBuf.ProtoReader.EndSubItem(pos, b);
              rewards.Add(reward);
            }
            while (b.TryReadFieldHeader(fieldNumber));
            int num5;
            if (previousCompletedUserRewards != null)
            {
              num5 = previousCompletedUserRewards.Length;
            }
            else
            {
              num5 = 0;
            }
            fieldNumber = num5;
            // The new array's length is the old length plus the count just read; the old contents
            // come first.
            var array = new Belsavel.WorldEvent.WorldEventItemRewardMessage[num5 + rewards.Count];
            if (fieldNumber != 0)
            {
              previousCompletedUserRewards.CopyTo(array, 0);
            }
            rewards.CopyTo(array, fieldNumber);
            var value2 = array;
            if (value2 != null)
            {
              a.previousCompletedUserRewards = value2;
            }
            continue;
          }
          case 6:
          {
            if (object.ReferenceEquals(a, null))
            {
              var sub = new Belsavel.WorldEvent.UserWorldEventMessage();
              ProtoReader.NoteObject(sub, b);
              a = sub;
            }
            // Same append scheme, applied to completedCommunityRewards for field 6.
            var completedCommunityRewards = a.completedCommunityRewards;
            var rewards = new List<Belsavel.WorldEvent.WorldEventItemRewardMessage>();
            int fieldNumber = b.FieldNumber;
            do
            {
              var pos = global::ProtoBuf.ProtoReader.StartSubItem(b);
              var reward = Read((Belsavel.WorldEvent.WorldEventItemRewardMessage)null, b);
              global::ProtoBuf.ProtoReader.EndSubItem(pos, b);
              rewards.Add(reward);
            }
            while (b.TryReadFieldHeader(fieldNumber));
            int num6;
            if (completedCommunityRewards != null)
            {
              num6 = completedCommunityRewards.Length;
            }
            else
            {
              num6 = 0;
            }
            fieldNumber = num6;
            // Old community rewards are copied first and new ones after them, so wire order is
            // kept within each group.
            var array2 = new Belsavel.WorldEvent.WorldEventItemRewardMessage[num6 + rewards.Count];
            if (fieldNumber != 0)
            {
              completedCommunityRewards.CopyTo(array2, 0);
            }
            rewards.CopyTo(array2, fieldNumber);
            var value3 = array2;
            if (value3 != null)
            {
              a.completedCommunityRewards = value3;
            }
            continue;
          }
          case 7:
          {
            if (object.ReferenceEquals(a, null))
            {
              var sub = new Belsavel.WorldEvent.UserWorldEventMessage();
              ProtoReader.NoteObject(sub, b);
              a = sub;
            }
            // Same append scheme, applied to previousCompletedCommunityRewards for field 7.
            var previousCompletedCommunityRewards = a.previousCompletedCommunityRewards;
            var rewards = new List<Belsavel.WorldEvent.WorldEventItemRewardMessage>();
            int fieldNumber = b.FieldNumber;
            do
            {
              var pos = global::ProtoBuf.ProtoReader.StartSubItem(b);
              var reward = Read((Belsavel.WorldEvent.WorldEventItemRewardMessage)null, b);
              global::ProtoBuf.ProtoReader.EndSubItem(pos, b);
              rewards.Add(reward);
            }
            while (b.TryReadFieldHeader(fieldNumber));
            int num7;
            if (previousCompletedCommunityRewards != null)
            {
              num7 = previousCompletedCommunityRewards.Length;
            }
            else
            {
              num7 = 0;
            }
            fieldNumber = num7;
            // If field 7 appears in two separate groups, the second group ends up after the first
            // in this array.
            var array3 = new Belsavel.WorldEvent.WorldEventItemRewardMessage[num7 + rewards.Count];
            if (fieldNumber != 0)
            {
              previousCompletedCommunityRewards.CopyTo(array3, 0);
            }
            rewards.CopyTo(array3, fieldNumber);
            var value4 = array3;
            if (value4 != null)
            {
              a.previousCompletedCommunityRewards = value4;
            }
            continue;
          }
          default:
          {
            if (object.ReferenceEquals(a, null))
            {
              var sub = new Belsavel.WorldEvent.UserWorldEventMessage();
              ProtoReader.NoteObject(sub, b);
              a = sub;
            }
            // Unknown fields are dropped, so they do not survive a read and write round trip.
            b.SkipField();
            continue;
          }
        }
      }
      if (object.ReferenceEquals(a, null))
      {
        var created = new Belsavel.WorldEvent.UserWorldEventMessage();
        ProtoReader.NoteObject(created, b);
        a = created;
      }
      return a;
    }

    /// <summary>
    /// Writes displayNotice as nested field 1 when it is non-null; a null displayNotice leaves the
    /// message empty on the wire.
    /// </summary>
    private static void Write(Belsavel.DisplayNotice.ValuePackNoticeMessage a, global::ProtoBuf.ProtoWriter b)
    {
      if (a.GetType() != typeof(Belsavel.DisplayNotice.ValuePackNoticeMessage))
      {
        TypeModel.ThrowUnexpectedSubtype(typeof(Belsavel.DisplayNotice.ValuePackNoticeMessage), a.GetType());
      }
      if (a.displayNotice != null)
      {
        var displayNotice = a.displayNotice;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, WireType.String, b);
        var pos = global::ProtoBuf.ProtoWriter.StartSubItem(displayNotice, b);
        // Dispatches to the DisplayNoticeMessage overload, nested between the length-prefix calls.
        Write(displayNotice, b);
        global::ProtoBuf.ProtoWriter.EndSubItem(pos, b);
      }
    }

    /// <summary>
    /// Reads field 1 as a nested DisplayNoticeMessage, passing the existing displayNotice so a
    /// repeated field 1 reaches the same instance; other fields are skipped.
    /// </summary>
    private static Belsavel.DisplayNotice.ValuePackNoticeMessage Read(Belsavel.DisplayNotice.ValuePackNoticeMessage a, global::ProtoBuf.ProtoReader b)
    {
      global::System.Int32 num;
      while ((num = b.ReadFieldHeader()) > 0)
      {
        switch (num)
        {
          case 1:
          {
            if (object.ReferenceEquals(a, null))
            {
              var sub = new Belsavel.DisplayNotice.ValuePackNoticeMessage();
              ProtoReader.NoteObject(sub, b);
              a = sub;
            }
            var displayNotice = a.displayNotice;
            // The nested read is confined to the sub-item's length, so trailing outer fields are
            // not consumed by it.
            var pos = global::ProtoBuf.ProtoReader.StartSubItem(b);
            Belsavel.DisplayNotice.DisplayNoticeMessage ser;
            var value = ser = Read(displayNotice, b);
            global::ProtoBuf.ProtoReader.EndSubItem(pos, b);
            // displayNotice is only replaced when the nested Read returns an object.
            if (ser != null)
            {
              a.displayNotice = value;
            }
            continue;
          }
          default:
          {
            if (object.ReferenceEquals(a, null))
            {
              var sub = new Belsavel.DisplayNotice.ValuePackNoticeMessage();
              ProtoReader.NoteObject(sub, b);
              a = sub;
            }
            b.SkipField();
            continue;
          }
        }
      }
      // A payload without fields still returns a registered default instance.
      if (object.ReferenceEquals(a, null))
      {
        var created = new Belsavel.DisplayNotice.ValuePackNoticeMessage();
        ProtoReader.NoteObject(created, b);
        a = created;
      }
      return a;
    }

    /// <summary>
    /// Writes x, y and z as 32-bit floats in fields 1, 2 and 3 with Fixed32 wire type, always, so
    /// each field takes a one-byte header plus four bytes and the whole message is 15 bytes.
    /// </summary>
    private static void Write(Vector3Message a, global::ProtoBuf.ProtoWriter b)
    {
      // A derived Vector3Message instance is rejected here rather than serialized as the base
      // type.
      if (a.GetType() != typeof(Vector3Message))
      {
        TypeModel.ThrowUnexpectedSubtype(typeof(Vector3Message), a.GetType());
      }
      global::System.Single num = a.x;
      // Fixed32 stores the float's four IEEE 754 bytes directly, so 0, negative values and NaN all
      // use the same width.
      global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, WireType.Fixed32, b);
      global::ProtoBuf.ProtoWriter.WriteSingle(num, b);
      global::System.Single num2 = a.y;
      global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, WireType.Fixed32, b);
      global::ProtoBuf.ProtoWriter.WriteSingle(num2, b);
      global::System.Single num3 = a.z;
      global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, WireType.Fixed32, b);
      global::ProtoBuf.ProtoWriter.WriteSingle(num3, b);
    }
  }
}
