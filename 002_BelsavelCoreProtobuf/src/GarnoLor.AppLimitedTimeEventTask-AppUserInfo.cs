/*
 * Converts several game message types to and from the protobuf wire format, as static Write and
 * Read overloads on a protobuf-net TypeModel. Write checks that it was given the exact declared
 * type. It then emits fields in ascending field-number order: scalars are always written, while
 * strings and nested messages are written only when non-null. Read loops over field headers and
 * creates the target object on first need. It hands nested messages to the matching GarnoLor
 * overload with the current nested value, appends repeated integers to any existing array, and
 * skips unknown fields. Field numbers in each Write match the cases in the Read for the same type.
 */
namespace Belsavel.Core.Protobuf
{
  using System;
  using System.Collections.Generic;

  public sealed partial class GarnoLor : global::ProtoBuf.Meta.TypeModel
  {
    /// <summary>
    /// Fills `instance`, or a new AppLimitedTimeEventTaskMessage when it is null, from the fields
    /// in `source` and returns it. Fields already on a passed-in object stay unless the stream
    /// carries them. Scalars and strings are overwritten; arrays in fields 7 and 8 are extended.
    /// </summary>
    private static global::Belsavel.Game.LimitedTimeEvents.AppLimitedTimeEventTaskMessage Read(global::Belsavel.Game.LimitedTimeEvents.AppLimitedTimeEventTaskMessage instance, global::ProtoBuf.ProtoReader source)
    {
      int num;
      // ReadFieldHeader returns 0 once the current message or sub-item has no more bytes, so this
      // loop reads exactly one message even when nested inside a larger stream.
      while ((num = source.ReadFieldHeader()) > 0)
      {
        global::ProtoBuf.SubItemToken token;
        // Fields may arrive in any order. A scalar field that appears twice keeps the last value
        // read, because each case simply overwrites the member.
        switch (num)
        {
          case 1:
            // Every case repeats this lazy creation, so the object exists whichever field happens
            // to arrive first.
            if (instance == null)
              
              {
                var __typed = new global::Belsavel.Game.LimitedTimeEvents.AppLimitedTimeEventTaskMessage();
                // The new object is registered with the reader before any field is applied to it,
                // which protobuf-net relies on when tracking objects by reference.
                global::ProtoBuf.ProtoReader.NoteObject(__typed, source);
                instance = __typed;
              }
              
            // The current nested value is passed on, as each Read here does with its own instance
            // argument. So if field 1 appears twice, the second occurrence is read into the same
            // object rather than replacing it.
            global::Belsavel.LimitedTimeEvents.LimitedTimeEventTaskMessage __taskMessage = instance.taskMessage;
            // StartSubItem reads the length prefix and limits the reader to that many bytes. The
            // nested Read stops at that limit, and EndSubItem must follow to restore the outer
            // limit before the loop reads the next header.
            token = global::ProtoBuf.ProtoReader.StartSubItem(source);
            global::Belsavel.LimitedTimeEvents.LimitedTimeEventTaskMessage __value136 = GarnoLor.Read(__taskMessage, source);
            global::ProtoBuf.ProtoReader.EndSubItem(token, source);
            global::Belsavel.LimitedTimeEvents.LimitedTimeEventTaskMessage __typed_taskMessage;
            __typed_taskMessage = __value136;
            // A null result leaves the existing taskMessage unchanged instead of clearing it.
            if (__typed_taskMessage != null)
              
              {
                instance.taskMessage = __typed_taskMessage;
              }
              
            break;
            
          case 2:
            if (instance == null)
              
              {
                var __typed = new global::Belsavel.Game.LimitedTimeEvents.AppLimitedTimeEventTaskMessage();
                global::ProtoBuf.ProtoReader.NoteObject(__typed, source);
                instance = __typed;
              }
              
            int __worldId;
            // Reads a variant-encoded integer, the same encoding the Write methods use for their
            // int fields.
            __worldId = source.ReadInt32();
            instance.worldId = __worldId;
            break;
            
          case 3:
            if (instance == null)
              
              {
                var __typed = new global::Belsavel.Game.LimitedTimeEvents.AppLimitedTimeEventTaskMessage();
                global::ProtoBuf.ProtoReader.NoteObject(__typed, source);
                instance = __typed;
              }
              
            string __prefabName;
            __prefabName = source.ReadString();
            string __typed_prefabName;
            __typed_prefabName = __prefabName;
            // A null string leaves prefabName as it was; an empty string read from the wire is
            // assigned normally.
            if (__typed_prefabName != null)
              
              {
                instance.prefabName = __typed_prefabName;
              }
              
            break;
            
          case 4:
            if (instance == null)
              
              {
                var __typed = new global::Belsavel.Game.LimitedTimeEvents.AppLimitedTimeEventTaskMessage();
                global::ProtoBuf.ProtoReader.NoteObject(__typed, source);
                instance = __typed;
              }
              
            int __taskType;
            __taskType = source.ReadInt32();
            instance.taskType = __taskType;
            break;
            
          case 5:
            if (instance == null)
              
              {
                var __typed = new global::Belsavel.Game.LimitedTimeEvents.AppLimitedTimeEventTaskMessage();
                global::ProtoBuf.ProtoReader.NoteObject(__typed, source);
                instance = __typed;
              }
              
            int __globalEventType;
            __globalEventType = source.ReadInt32();
            instance.globalEventType = __globalEventType;
            break;
            
          case 6:
            if (instance == null)
              
              {
                var __typed = new global::Belsavel.Game.LimitedTimeEvents.AppLimitedTimeEventTaskMessage();
                global::ProtoBuf.ProtoReader.NoteObject(__typed, source);
                instance = __typed;
              }
              
            int __globalEventGoalType;
            __globalEventGoalType = source.ReadInt32();
            instance.globalEventGoalType = __globalEventGoalType;
            break;
            
          case 7:
            if (instance == null)
              
              {
                var __typed = new global::Belsavel.Game.LimitedTimeEvents.AppLimitedTimeEventTaskMessage();
                global::ProtoBuf.ProtoReader.NoteObject(__typed, source);
                instance = __typed;
              }
              
            // The array already on the instance is kept so that newly read values are appended to
            // it rather than replacing it.
            int[] __value131 = instance.blackListedLevelIds;
            List<int> __tmp131 = new List<int>();
            // Repeated integers may arrive packed, as one length-delimited block with wire type
            // String, or unpacked, with one field header per value. Both layouts are accepted here
            // whichever way the writer chose.
            if (source.WireType != global::ProtoBuf.WireType.String)
              
              {
                // Unpacked case: the first value's header has already been consumed.
                // TryReadFieldHeader consumes the next header only if it carries the same field
                // number, so a run of consecutive values is gathered in one pass. Any other header
                // is left for the outer loop.
                int __fieldNumber = source.FieldNumber;
                do
                  
                  {
                    int val;
                    val = source.ReadInt32();
                    __tmp131.Add(val);
                  }
                  
                while (source.TryReadFieldHeader(__fieldNumber));
              }
              
            else
              
              {
                // Packed case: the block is treated as a sub-item. HasSubValue stays true while
                // bytes remain inside it, and each pass reads one varint.
                global::ProtoBuf.SubItemToken __token_131 = global::ProtoBuf.ProtoReader.StartSubItem(source);
                while (global::ProtoBuf.ProtoReader.HasSubValue(global::ProtoBuf.WireType.Variant, source))
                  
                  {
                    int val;
                    val = source.ReadInt32();
                    __tmp131.Add(val);
                  }
                  
                global::ProtoBuf.ProtoReader.EndSubItem(__token_131, source);
              }
              
            // The result length is the old length plus the new count. For example, existing [4, 7]
            // followed by incoming values 1 and 9 gives a four-element array [4, 7, 1, 9]; a null
            // existing array counts as length 0, giving just [1, 9].
            int[] __xfappend_131 = __value131, __xfresult_131; int __xflen_131 = __xfappend_131 == null ? 0 : __xfappend_131.Length;
            __xfresult_131 = new int[__xflen_131 + __tmp131.Count];
            // Copying is skipped when there was nothing before, which also avoids passing a null
            // source to Array.Copy.
            if (__xflen_131 != 0)
              
              {
                global::System.Array.Copy(__xfappend_131, __xfresult_131, __xflen_131);
              }
              
            // New values go after the old ones, starting at the index just past the copied prefix.
            __tmp131.CopyTo(__xfresult_131, __xflen_131);
            __value131 = __xfresult_131;
            int[] __typed_blackListedLevelIds;
            __typed_blackListedLevelIds = __value131;
            if (__typed_blackListedLevelIds != null)
              
              {
                instance.blackListedLevelIds = __typed_blackListedLevelIds;
              }
              
            break;
            
          case 8:
            if (instance == null)
              
              {
                var __typed = new global::Belsavel.Game.LimitedTimeEvents.AppLimitedTimeEventTaskMessage();
                global::ProtoBuf.ProtoReader.NoteObject(__typed, source);
                instance = __typed;
              }
              
            // Same rule as field 7. If the message carries field 8 in two separate runs, for
            // example [2] then later [3, 5], the instance ends up holding [2, 3, 5].
            int[] __value132 = instance.pointMultiplierTiers;
            List<int> __tmp132 = new List<int>();
            if (source.WireType != global::ProtoBuf.WireType.String)
              
              {
                int __fieldNumber = source.FieldNumber;
                do
                  
                  {
                    int val;
                    val = source.ReadInt32();
                    __tmp132.Add(val);
                  }
                  
                while (source.TryReadFieldHeader(__fieldNumber));
              }
              
            else
              
              {
                global::ProtoBuf.SubItemToken __token_132 = global::ProtoBuf.ProtoReader.StartSubItem(source);
                while (global::ProtoBuf.ProtoReader.HasSubValue(global::ProtoBuf.WireType.Variant, source))
                  
                  {
                    int val;
                    val = source.ReadInt32();
                    __tmp132.Add(val);
                  }
                  
                global::ProtoBuf.ProtoReader.EndSubItem(__token_132, source);
              }
              
            int[] __xfappend_132 = __value132, __xfresult_132; int __xflen_132 = __xfappend_132 == null ? 0 : __xfappend_132.Length;
            __xfresult_132 = new int[__xflen_132 + __tmp132.Count];
            if (__xflen_132 != 0)
              
              {
                global::System.Array.Copy(__xfappend_132, __xfresult_132, __xflen_132);
              }
              
            __tmp132.CopyTo(__xfresult_132, __xflen_132);
            __value132 = __xfresult_132;
            int[] __typed_pointMultiplierTiers;
            __typed_pointMultiplierTiers = __value132;
            if (__typed_pointMultiplierTiers != null)
              
              {
                instance.pointMultiplierTiers = __typed_pointMultiplierTiers;
              }
              
            break;
            
          // Field numbers this reader does not know are skipped by wire type, so data written with
          // extra fields still reads without error.
          default:
            if (instance == null)
              
              {
                var __typed = new global::Belsavel.Game.LimitedTimeEvents.AppLimitedTimeEventTaskMessage();
                global::ProtoBuf.ProtoReader.NoteObject(__typed, source);
                instance = __typed;
              }
              
            // SkipField consumes the unknown field's value so that the next ReadFieldHeader lands
            // on a real header.
            source.SkipField();
            break;
        }
      }
      // A message with no fields, such as a zero-length sub-item, never enters any case. This
      // block ensures the caller still gets a default object rather than null.
      if (instance == null)
      {
        var __typed = new global::Belsavel.Game.LimitedTimeEvents.AppLimitedTimeEventTaskMessage();
        global::ProtoBuf.ProtoReader.NoteObject(__typed, source);
        instance = __typed;
      }
      return instance;
    }
    /// <summary>
    /// Writes an AppSocialUserProfileMessage as fields 1 to 8. `instance` must not be null, since
    /// GetType is called on it before any check.
    /// </summary>
    private static void Write(global::Belsavel.Game.AppSocialUserProfileMessage instance, global::ProtoBuf.ProtoWriter dest)
    {
      // Only the exact class is accepted; an instance of a subclass makes ThrowUnexpectedSubtype
      // raise an error instead of writing the base fields alone.
      if (instance.GetType() != typeof(global::Belsavel.Game.AppSocialUserProfileMessage))
      {
        global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::Belsavel.Game.AppSocialUserProfileMessage), instance.GetType());
      }
      bool __isCurrentProfile = instance.isCurrentProfile;
      // The flag is written even when false, so every encoded profile carries field 1 explicitly.
      global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
      global::ProtoBuf.ProtoWriter.WriteBoolean(__isCurrentProfile, dest);
      string __accountId = instance.accountId;
      // A null string produces no field at all. On reading, the member then keeps whatever value
      // the target object already had. An empty string is still written, as a zero-length value.
      if (__accountId != null)
      {
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, dest);
        global::ProtoBuf.ProtoWriter.WriteString(__accountId, dest);
      }
      string __network = instance.network;
      if (__network != null)
      {
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.String, dest);
        global::ProtoBuf.ProtoWriter.WriteString(__network, dest);
      }
      string __networkDisplayName = instance.networkDisplayName;
      if (__networkDisplayName != null)
      {
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.String, dest);
        global::ProtoBuf.ProtoWriter.WriteString(__networkDisplayName, dest);
      }
      string __name = instance.name;
      if (__name != null)
      {
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.String, dest);
        global::ProtoBuf.ProtoWriter.WriteString(__name, dest);
      }
      var __typed_level = instance.level;
      // Plain variant encoding is used for all int fields here. A negative number, such as a level
      // of -1, is sign-extended and takes ten bytes on the wire.
      global::ProtoBuf.ProtoWriter.WriteFieldHeader(6, global::ProtoBuf.WireType.Variant, dest);
      global::ProtoBuf.ProtoWriter.WriteInt32(__typed_level, dest);
      int __favorAmount = instance.favorAmount;
      global::ProtoBuf.ProtoWriter.WriteFieldHeader(7, global::ProtoBuf.WireType.Variant, dest);
      global::ProtoBuf.ProtoWriter.WriteInt32(__favorAmount, dest);
      // Written unconditionally like the other ints, so a value of 0 still appears as field 8.
      int __secsSinceLastLogin = instance.secsSinceLastLogin;
      global::ProtoBuf.ProtoWriter.WriteFieldHeader(8, global::ProtoBuf.WireType.Variant, dest);
      global::ProtoBuf.ProtoWriter.WriteInt32(__secsSinceLastLogin, dest);
    }
    /// <summary>
    /// Mirror of the profile Write: fields 1 to 8 map to the same members, and reading a stream
    /// produced by that Write restores every non-null member.
    /// </summary>
    private static global::Belsavel.Game.AppSocialUserProfileMessage Read(global::Belsavel.Game.AppSocialUserProfileMessage instance, global::ProtoBuf.ProtoReader source)
    {
      int num;
      while ((num = source.ReadFieldHeader()) > 0)
      {
        switch (num)
        {
          case 1:
            if (instance == null)
              
              {
                var __typed = new global::Belsavel.Game.AppSocialUserProfileMessage();
                global::ProtoBuf.ProtoReader.NoteObject(__typed, source);
                instance = __typed;
              }
              
            bool __isCurrentProfile;
            // Reads the variant written by WriteBoolean, giving true for any non-zero value.
            __isCurrentProfile = source.ReadBoolean();
            instance.isCurrentProfile = __isCurrentProfile;
            break;
            
          case 2:
            if (instance == null)
              
              {
                var __typed = new global::Belsavel.Game.AppSocialUserProfileMessage();
                global::ProtoBuf.ProtoReader.NoteObject(__typed, source);
                instance = __typed;
              }
              
            string __accountId;
            __accountId = source.ReadString();
            string __typed_accountId;
            __typed_accountId = __accountId;
            // Null strings do not overwrite an existing accountId; the same guard is used for
            // network, networkDisplayName and name below.
            if (__typed_accountId != null)
              
              {
                instance.accountId = __typed_accountId;
              }
              
            break;
            
          case 3:
            if (instance == null)
              
              {
                var __typed = new global::Belsavel.Game.AppSocialUserProfileMessage();
                global::ProtoBuf.ProtoReader.NoteObject(__typed, source);
                instance = __typed;
              }
              
            string __network;
            __network = source.ReadString();
            string __typed_network;
            __typed_network = __network;
            if (__typed_network != null)
              
              {
                instance.network = __typed_network;
              }
              
            break;
            
          case 4:
            if (instance == null)
              
              {
                var __typed = new global::Belsavel.Game.AppSocialUserProfileMessage();
                global::ProtoBuf.ProtoReader.NoteObject(__typed, source);
                instance = __typed;
              }
              
            string __networkDisplayName;
            __networkDisplayName = source.ReadString();
            string __typed_networkDisplayName;
            __typed_networkDisplayName = __networkDisplayName;
            if (__typed_networkDisplayName != null)
              
              {
                instance.networkDisplayName = __typed_networkDisplayName;
              }
              
            break;
            
          case 5:
            if (instance == null)
              
              {
                var __typed = new global::Belsavel.Game.AppSocialUserProfileMessage();
                global::ProtoBuf.ProtoReader.NoteObject(__typed, source);
                instance = __typed;
              }
              
            string __name;
            __name = source.ReadString();
            string __typed_name;
            __typed_name = __name;
            if (__typed_name != null)
              
              {
                instance.name = __typed_name;
              }
              
            break;
            
          case 6:
            if (instance == null)
              
              {
                var __typed = new global::Belsavel.Game.AppSocialUserProfileMessage();
                global::ProtoBuf.ProtoReader.NoteObject(__typed, source);
                instance = __typed;
              }
              
            int __level;
            // Reads back the variant written for field 6, restoring negative values from their
            // ten-byte form.
            __level = source.ReadInt32();
            instance.level = __level;
            break;
            
          case 7:
            if (instance == null)
              
              {
                var __typed = new global::Belsavel.Game.AppSocialUserProfileMessage();
                global::ProtoBuf.ProtoReader.NoteObject(__typed, source);
                instance = __typed;
              }
              
            int __favorAmount;
            __favorAmount = source.ReadInt32();
            instance.favorAmount = __favorAmount;
            break;
            
          case 8:
            if (instance == null)
              
              {
                var __typed = new global::Belsavel.Game.AppSocialUserProfileMessage();
                global::ProtoBuf.ProtoReader.NoteObject(__typed, source);
                instance = __typed;
              }
              
            int __secsSinceLastLogin;
            __secsSinceLastLogin = source.ReadInt32();
            instance.secsSinceLastLogin = __secsSinceLastLogin;
            break;
            
          default:
            if (instance == null)
              
              {
                var __typed = new global::Belsavel.Game.AppSocialUserProfileMessage();
                global::ProtoBuf.ProtoReader.NoteObject(__typed, source);
                instance = __typed;
              }
              
            source.SkipField();
            break;
        }
      }
      if (instance == null)
      {
        var __typed = new global::Belsavel.Game.AppSocialUserProfileMessage();
        global::ProtoBuf.ProtoReader.NoteObject(__typed, source);
        instance = __typed;
      }
      return instance;
    }
    /// <summary>
    /// Writes the four integer fields of a tile descriptor. All four are emitted even when zero, so
    /// the encoded size never drops below four header-plus-value pairs.
    /// </summary>
    private static void Write(global::Belsavel.Game.AppTileDescriptorMessage instance, global::ProtoBuf.ProtoWriter dest)
    {
      if (instance.GetType() != typeof(global::Belsavel.Game.AppTileDescriptorMessage))
      {
        global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::Belsavel.Game.AppTileDescriptorMessage), instance.GetType());
      }
      // Field 1 is specialTileFlag; the field order of 1 to 4 here is the order the matching Read
      // expects, though Read would also accept any order.
      int __specialTileFlag = instance.specialTileFlag;
      global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
      global::ProtoBuf.ProtoWriter.WriteInt32(__specialTileFlag, dest);
      int __tileType = instance.tileType;
      global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, dest);
      global::ProtoBuf.ProtoWriter.WriteInt32(__tileType, dest);
      int __obstacleValue = instance.obstacleValue;
      global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, dest);
      global::ProtoBuf.ProtoWriter.WriteInt32(__obstacleValue, dest);
      int __maxObstacleValue = instance.maxObstacleValue;
      global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Variant, dest);
      global::ProtoBuf.ProtoWriter.WriteInt32(__maxObstacleValue, dest);
    }
    /// <summary>
    /// Restores the four tile descriptor integers by field number; fields that are absent keep the
    /// values of the passed-in object, or of a newly constructed one.
    /// </summary>
    private static global::Belsavel.Game.AppTileDescriptorMessage Read(global::Belsavel.Game.AppTileDescriptorMessage instance, global::ProtoBuf.ProtoReader source)
    {
      int num;
      while ((num = source.ReadFieldHeader()) > 0)
      {
        switch (num)
        {
          case 1:
            if (instance == null)
              
              {
                var __typed = new global::Belsavel.Game.AppTileDescriptorMessage();
                global::ProtoBuf.ProtoReader.NoteObject(__typed, source);
                instance = __typed;
              }
              
            int __specialTileFlag;
            __specialTileFlag = source.ReadInt32();
            instance.specialTileFlag = __specialTileFlag;
            break;
            
          case 2:
            if (instance == null)
              
              {
                var __typed = new global::Belsavel.Game.AppTileDescriptorMessage();
                global::ProtoBuf.ProtoReader.NoteObject(__typed, source);
                instance = __typed;
              }
              
            int __tileType;
            __tileType = source.ReadInt32();
            instance.tileType = __tileType;
            break;
            
          case 3:
            if (instance == null)
              
              {
                var __typed = new global::Belsavel.Game.AppTileDescriptorMessage();
                global::ProtoBuf.ProtoReader.NoteObject(__typed, source);
                instance = __typed;
              }
              
            int __obstacleValue;
            __obstacleValue = source.ReadInt32();
            instance.obstacleValue = __obstacleValue;
            break;
            
          case 4:
            if (instance == null)
              
              {
                var __typed = new global::Belsavel.Game.AppTileDescriptorMessage();
                global::ProtoBuf.ProtoReader.NoteObject(__typed, source);
                instance = __typed;
              }
              
            int __maxObstacleValue;
            __maxObstacleValue = source.ReadInt32();
            instance.maxObstacleValue = __maxObstacleValue;
            break;
            
          default:
            if (instance == null)
              
              {
                var __typed = new global::Belsavel.Game.AppTileDescriptorMessage();
                global::ProtoBuf.ProtoReader.NoteObject(__typed, source);
                instance = __typed;
              }
              
            source.SkipField();
            break;
        }
      }
      if (instance == null)
      {
        var __typed = new global::Belsavel.Game.AppTileDescriptorMessage();
        global::ProtoBuf.ProtoReader.NoteObject(__typed, source);
        instance = __typed;
      }
      return instance;
    }
    /// <summary>
    /// Writes an AppTileMessage, whose only field is the nested primary property message. If
    /// primary is null the encoded message is empty, and reading it back gives an object whose
    /// primary keeps its constructed value.
    /// </summary>
    private static void Write(global::Belsavel.Game.AppTileMessage instance, global::ProtoBuf.ProtoWriter dest)
    {
      if (instance.GetType() != typeof(global::Belsavel.Game.AppTileMessage))
      {
        global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::Belsavel.Game.AppTileMessage), instance.GetType());
      }
      global::Belsavel.Game.TilePrimaryPropertyMessage __primary = instance.primary;
      if (__primary != null)
      {
        // Nested messages use wire type String because they are length-delimited on the wire.
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, dest);
        // StartSubItem and EndSubItem bracket the nested Write so that the writer can emit the
        // length prefix for the bytes produced in between; the two calls must stay paired.
        global::ProtoBuf.SubItemToken __token = global::ProtoBuf.ProtoWriter.StartSubItem(__primary, dest);
        GarnoLor.Write(__primary, dest);
        global::ProtoBuf.ProtoWriter.EndSubItem(__token, dest);
      }
    }
    /// <summary>
    /// Reads an AppTileMessage; only field 1 is understood and everything else is skipped.
    /// </summary>
    private static global::Belsavel.Game.AppTileMessage Read(global::Belsavel.Game.AppTileMessage instance, global::ProtoBuf.ProtoReader source)
    {
      int num;
      while ((num = source.ReadFieldHeader()) > 0)
      {
        switch (num)
        {
          case 1:
            if (instance == null)
              
              {
                var __typed = new global::Belsavel.Game.AppTileMessage();
                global::ProtoBuf.ProtoReader.NoteObject(__typed, source);
                instance = __typed;
              }
              
            // The existing primary object is handed to the nested Read so that repeated
            // occurrences of field 1 accumulate into one object.
            global::Belsavel.Game.TilePrimaryPropertyMessage __primary = instance.primary;
            global::ProtoBuf.SubItemToken __token_primary = global::ProtoBuf.ProtoReader.StartSubItem(source);
            global::Belsavel.Game.TilePrimaryPropertyMessage __value133 = GarnoLor.Read(__primary, source);
            global::ProtoBuf.ProtoReader.EndSubItem(__token_primary, source);
            global::Belsavel.Game.TilePrimaryPropertyMessage __typed_primary;
            __typed_primary = __value133;
            // A null result from the nested Read does not clear the existing primary.
            if (__typed_primary != null)
              
              {
                instance.primary = __typed_primary;
              }
              
            break;
            
          default:
            if (instance == null)
              
              {
                var __typed = new global::Belsavel.Game.AppTileMessage();
                global::ProtoBuf.ProtoReader.NoteObject(__typed, source);
                instance = __typed;
              }
              
            source.SkipField();
            break;
        }
      }
      if (instance == null)
      {
        var __typed = new global::Belsavel.Game.AppTileMessage();
        global::ProtoBuf.ProtoReader.NoteObject(__typed, source);
        instance = __typed;
      }
      return instance;
    }
    /// <summary>
    /// Writes an AppTileSlotMessage as two nested messages, fields 1 and 5, around three scalar
    /// fields, 2 to 4, that are always written.
    /// </summary>
    private static void Write(global::Belsavel.Game.AppTileSlotMessage instance, global::ProtoBuf.ProtoWriter dest)
    {
      if (instance.GetType() != typeof(global::Belsavel.Game.AppTileSlotMessage))
      {
        global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::Belsavel.Game.AppTileSlotMessage), instance.GetType());
      }
      global::Belsavel.Puzzle.TileSlotMessage __tileSlot = instance.tileSlot;
      if (__tileSlot != null)
      {
        // Field 1 is written only when tileSlot is non-null, and is length-delimited through the
        // sub-item pair below.
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, dest);
        global::ProtoBuf.SubItemToken __token = global::ProtoBuf.ProtoWriter.StartSubItem(__tileSlot, dest);
        GarnoLor.Write(__tileSlot, dest);
        global::ProtoBuf.ProtoWriter.EndSubItem(__token, dest);
      }
      int __type = instance.type;
      global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, dest);
      global::ProtoBuf.ProtoWriter.WriteInt32(__type, dest);
      // Both booleans are always emitted, so false is encoded explicitly rather than left out.
      bool __dontFill = instance.dontFill;
      global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, dest);
      global::ProtoBuf.ProtoWriter.WriteBoolean(__dontFill, dest);
      bool __dontSpread = instance.dontSpread;
      global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Variant, dest);
      global::ProtoBuf.ProtoWriter.WriteBoolean(__dontSpread, dest);
      global::Belsavel.Game.TileSlotPropertiesMessage __properties = instance.properties;
      // The properties sub-message, field 5, is omitted entirely when null.
      if (__properties != null)
      {
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.String, dest);
        global::ProtoBuf.SubItemToken __token = global::ProtoBuf.ProtoWriter.StartSubItem(__properties, dest);
        GarnoLor.Write(__properties, dest);
        global::ProtoBuf.ProtoWriter.EndSubItem(__token, dest);
      }
    }
    /// <summary>
    /// Reads an AppTileSlotMessage. Nested fields 1 and 5 are read into their current values
    /// through the matching overloads, and fields 2 to 4 overwrite the scalars.
    /// </summary>
    private static global::Belsavel.Game.AppTileSlotMessage Read(global::Belsavel.Game.AppTileSlotMessage instance, global::ProtoBuf.ProtoReader source)
    {
      int num;
      while ((num = source.ReadFieldHeader()) > 0)
      {
        // A single token variable serves both nested cases, since only one sub-item is open at a
        // time inside this loop.
        global::ProtoBuf.SubItemToken token;
        switch (num)
        {
          case 1:
            if (instance == null)
              {
                var __typed = new global::Belsavel.Game.AppTileSlotMessage();
                global::ProtoBuf.ProtoReader.NoteObject(__typed, source);
                instance = __typed;
              }
              
            // Passing the current tileSlot lets the nested Read fill an existing object.
            global::Belsavel.Puzzle.TileSlotMessage __tileSlot = instance.tileSlot;
            token = global::ProtoBuf.ProtoReader.StartSubItem(source);
            global::Belsavel.Puzzle.TileSlotMessage __value135 = GarnoLor.Read(__tileSlot, source);
            global::ProtoBuf.ProtoReader.EndSubItem(token, source);
            global::Belsavel.Puzzle.TileSlotMessage __typed_tileSlot;
            __typed_tileSlot = __value135;
            if (__typed_tileSlot != null)
              {
                instance.tileSlot = __typed_tileSlot;
              }
              
            break;
            
          case 2:
            if (instance == null)
              {
                var __typed = new global::Belsavel.Game.AppTileSlotMessage();
                global::ProtoBuf.ProtoReader.NoteObject(__typed, source);
                instance = __typed;
              }
              
            int __type;
            __type = source.ReadInt32();
            instance.type = __type;
            break;
            
          case 3:
            if (instance == null)
              {
                var __typed = new global::Belsavel.Game.AppTileSlotMessage();
                global::ProtoBuf.ProtoReader.NoteObject(__typed, source);
                instance = __typed;
              }
              
            bool __dontFill;
            // Reads the variant written for dontFill.
            __dontFill = source.ReadBoolean();
            instance.dontFill = __dontFill;
            break;
            
          case 4:
            if (instance == null)
              {
                var __typed = new global::Belsavel.Game.AppTileSlotMessage();
                global::ProtoBuf.ProtoReader.NoteObject(__typed, source);
                instance = __typed;
              }
              
            bool __dontSpread;
            __dontSpread = source.ReadBoolean();
            instance.dontSpread = __dontSpread;
            break;
            
          case 5:
            if (instance == null)
              {
                var __typed = new global::Belsavel.Game.AppTileSlotMessage();
                global::ProtoBuf.ProtoReader.NoteObject(__typed, source);
                instance = __typed;
              }
              
            // Same handling as field 1: the existing properties are passed in and replaced only by
            // a non-null result.
            global::Belsavel.Game.TileSlotPropertiesMessage __properties = instance.properties;
            token = global::ProtoBuf.ProtoReader.StartSubItem(source);
            global::Belsavel.Game.TileSlotPropertiesMessage __value134 = GarnoLor.Read(__properties, source);
            global::ProtoBuf.ProtoReader.EndSubItem(token, source);
            global::Belsavel.Game.TileSlotPropertiesMessage __typed_properties;
            __typed_properties = __value134;
            if (__typed_properties != null)
              {
                instance.properties = __typed_properties;
              }
              
            break;
            
          default:
            if (instance == null)
              {
                var __typed = new global::Belsavel.Game.AppTileSlotMessage();
                global::ProtoBuf.ProtoReader.NoteObject(__typed, source);
                instance = __typed;
              }
              
            source.SkipField();
            break;
        }
      }
      if (instance == null)
      {
        var __typed = new global::Belsavel.Game.AppTileSlotMessage();
        global::ProtoBuf.ProtoReader.NoteObject(__typed, source);
        instance = __typed;
      }
      return instance;
    }
    /// <summary>
    /// Writes an AppUseItemChangeEventMessage: a nested ChangeEventMessage as field 1, then four
    /// integers as fields 2 to 5, all written even when zero.
    /// </summary>
    private static void Write(global::Belsavel.Game.ChangeEvents.AppUseItemChangeEventMessage instance, global::ProtoBuf.ProtoWriter dest)
    {
      if (instance.GetType() != typeof(global::Belsavel.Game.ChangeEvents.AppUseItemChangeEventMessage))
      {
        global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::Belsavel.Game.ChangeEvents.AppUseItemChangeEventMessage), instance.GetType());
      }
      global::Belsavel.Core.ChangeEvents.ChangeEventMessage __ChangeEventMessage = instance.ChangeEventMessage;
      if (__ChangeEventMessage != null)
      {
        // The nested change-event message is written only when present, length-prefixed via the
        // sub-item pair.
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, dest);
        global::ProtoBuf.SubItemToken __token = global::ProtoBuf.ProtoWriter.StartSubItem(__ChangeEventMessage, dest);
        GarnoLor.Write(__ChangeEventMessage, dest);
        global::ProtoBuf.ProtoWriter.EndSubItem(__token, dest);
      }
      // The four int fields follow in numeric order, each as a variant.
      int __itemId = instance.itemId;
      global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, dest);
      global::ProtoBuf.ProtoWriter.WriteInt32(__itemId, dest);
      int __bonusType = instance.bonusType;
      global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, dest);
      global::ProtoBuf.ProtoWriter.WriteInt32(__bonusType, dest);
      int __levelId = instance.levelId;
      global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Variant, dest);
      global::ProtoBuf.ProtoWriter.WriteInt32(__levelId, dest);
      int __quantity = instance.quantity;
      global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.Variant, dest);
      global::ProtoBuf.ProtoWriter.WriteInt32(__quantity, dest);
    }
    /// <summary>
    /// Reads an AppUseItemChangeEventMessage; fields 2 to 5 overwrite the integer members and
    /// unknown fields are skipped.
    /// </summary>
    private static global::Belsavel.Game.ChangeEvents.AppUseItemChangeEventMessage Read(global::Belsavel.Game.ChangeEvents.AppUseItemChangeEventMessage instance, global::ProtoBuf.ProtoReader source)
    {
      int num;
      while ((num = source.ReadFieldHeader()) > 0)
      {
        global::ProtoBuf.SubItemToken token;
        switch (num)
        {
          case 1:
            if (instance == null)
              
              {
                var __typed = new global::Belsavel.Game.ChangeEvents.AppUseItemChangeEventMessage();
                global::ProtoBuf.ProtoReader.NoteObject(__typed, source);
                instance = __typed;
              }
              
            // The current ChangeEventMessage is passed to the nested Read, with the sub-item
            // bracket keeping that Read inside the length-delimited block.
            global::Belsavel.Core.ChangeEvents.ChangeEventMessage __ChangeEventMessage = instance.ChangeEventMessage;
            token = global::ProtoBuf.ProtoReader.StartSubItem(source);
            global::Belsavel.Core.ChangeEvents.ChangeEventMessage __value137 = GarnoLor.Read(__ChangeEventMessage, source);
            // EndSubItem restores the outer limit so that the next ReadFieldHeader reads a header
            // of this message and not of the nested one.
            global::ProtoBuf.ProtoReader.EndSubItem(token, source);
            break;
            
          case 2:
            if (instance == null)
              
              {
                var __typed = new global::Belsavel.Game.ChangeEvents.AppUseItemChangeEventMessage();
                global::ProtoBuf.ProtoReader.NoteObject(__typed, source);
                instance = __typed;
              }
              
            int __itemId;
            // Reads itemId as a variant, matching field 2 in the Write above.
            __itemId = source.ReadInt32();
            instance.itemId = __itemId;
            break;
            
          case 3:
            if (instance == null)
              
              {
                var __typed = new global::Belsavel.Game.ChangeEvents.AppUseItemChangeEventMessage();
                global::ProtoBuf.ProtoReader.NoteObject(__typed, source);
                instance = __typed;
              }
              
            int __bonusType;
            __bonusType = source.ReadInt32();
            instance.bonusType = __bonusType;
            break;
            
          case 4:
            if (instance == null)
              
              {
                var __typed = new global::Belsavel.Game.ChangeEvents.AppUseItemChangeEventMessage();
                global::ProtoBuf.ProtoReader.NoteObject(__typed, source);
                instance = __typed;
              }
              
            int __levelId;
            __levelId = source.ReadInt32();
            instance.levelId = __levelId;
            break;
            
          case 5:
            if (instance == null)
              
              {
                var __typed = new global::Belsavel.Game.ChangeEvents.AppUseItemChangeEventMessage();
                global::ProtoBuf.ProtoReader.NoteObject(__typed, source);
                instance = __typed;
              }
              
            int __quantity;
            // Reads quantity, field 5; a repeated field 5 keeps only the last value.
            __quantity = source.ReadInt32();
            instance.quantity = __quantity;
            break;
            
          default:
            if (instance == null)
              
              {
                var __typed = new global::Belsavel.Game.ChangeEvents.AppUseItemChangeEventMessage();
                global::ProtoBuf.ProtoReader.NoteObject(__typed, source);
                instance = __typed;
              }
              
            source.SkipField();
            break;
        }
      }
      if (instance == null)
      {
        var __typed = new global::Belsavel.Game.ChangeEvents.AppUseItemChangeEventMessage();
        global::ProtoBuf.ProtoReader.NoteObject(__typed, source);
        instance = __typed;
      }
      return instance;
    }
    /// <summary>
    /// Writes an AppUserInfoMessage: three optional nested messages (fields 1, 2 and 4) and one
    /// integer (field 3) that is always written. The nested messages go through the GarnoLor
    /// overloads for their own types.
    /// </summary>
    private static void Write(global::Belsavel.Game.AppUserInfoMessage instance, global::ProtoBuf.ProtoWriter dest)
    {
      if (instance.GetType() != typeof(global::Belsavel.Game.AppUserInfoMessage))
      {
        global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::Belsavel.Game.AppUserInfoMessage), instance.GetType());
      }
      global::Belsavel.Core.GameContext.UserInfoMessage __userInfo = instance.userInfo;
      if (__userInfo != null)
      {
        // The user info block is field 1 and is written only when non-null.
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, dest);
        global::ProtoBuf.SubItemToken __token = global::ProtoBuf.ProtoWriter.StartSubItem(__userInfo, dest);
        GarnoLor.Write(__userInfo, dest);
        global::ProtoBuf.ProtoWriter.EndSubItem(__token, dest);
      }
      global::Belsavel.Core.GameContext.PuzzleUserInfoMessage __puzzleUserInfo = instance.puzzleUserInfo;
      if (__puzzleUserInfo != null)
      {
        // The puzzle user info is field 2 and is skipped entirely when null, so a reader sees no
        // field 2 at all in that case.
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, dest);
        global::ProtoBuf.SubItemToken __token = global::ProtoBuf.ProtoWriter.StartSubItem(__puzzleUserInfo, dest);
        GarnoLor.Write(__puzzleUserInfo, dest);
        global::ProtoBuf.ProtoWriter.EndSubItem(__token, dest);
      }
      // The integer lies between the nested messages in field-number order and is written even
      // when 0.
      int __numberOfTimesDeclinedFBConnect = instance.numberOfTimesDeclinedFBConnect;
      global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, dest);
      global::ProtoBuf.ProtoWriter.WriteInt32(__numberOfTimesDeclinedFBConnect, dest);
      global::Belsavel.Game.ThirdPartyUserDataMessage __thirdPartyUserData = instance.thirdPartyUserData;
      if (__thirdPartyUserData != null)
      {
        // Third-party data is field 4, length-delimited like the other nested fields, and omitted
        // when null.
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.String, dest);
        global::ProtoBuf.SubItemToken __token = global::ProtoBuf.ProtoWriter.StartSubItem(__thirdPartyUserData, dest);
        GarnoLor.Write(__thirdPartyUserData, dest);
        global::ProtoBuf.ProtoWriter.EndSubItem(__token, dest);
      }
    }
  }
}
