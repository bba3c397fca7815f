#pragma warning disable CS1591, CS0612, CS0618, CS3021, IDE1006
namespace Belsavel.Core.Protobuf
{

  public sealed partial class GarnoLor : ProtoBuf.Meta.TypeModel
  {

    /// <summary>
    /// Reads a ThirdPartyUserDataMessage and merges it into __instance when one is passed. Fields 1
    /// to 3 are nested dictionary messages and field 4 is a list of ints. If the message has no
    /// fields at all, the instance is created after the loop, so the result is never null.
    /// </summary>
    private static global::Belsavel.Game.ThirdPartyUserDataMessage Read(global::Belsavel.Game.ThirdPartyUserDataMessage __instance, global::ProtoBuf.ProtoReader source)
    {
      int num;
      // ReadFieldHeader returns the next field number, or 0 at the end of the current message or
      // sub-item, and 0 ends the loop. Every Read overload here uses this same loop shape.
      while((num = source.ReadFieldHeader()) > 0)
      {

        // Each case number is a field number and must equal the number that the writer of this
        // type puts on the wire for the same property.
        switch (num)
        {
          // The instance is created lazily on the first field seen, and NoteObject registers it
          // with the reader before any nested value is read. Each case, and the default branch,
          // repeats this check, so whichever field arrives first triggers the creation.
          case 1:
            {
              //* Property;  Name="invitationsSent" Type="StringToIntDictionaryMessage" Access="ReadWrite" IsRepeated="False" IsPacked="False" IsRequired="False" IsNullable="True" ImplementsINotifyPropertyChanged="False" ImplementsINotifyCollectionChanged="False" 
              if(__instance == null)
                ProtoBuf.ProtoReader.NoteObject(__instance = new global::Belsavel.Game.ThirdPartyUserDataMessage(), source);
              StringToIntDictionaryMessage __value;
              // StartSubItem reads the length prefix of the nested message and returns a token.
              // Until EndSubItem is called, the nested Read's ReadFieldHeader stops at the end of
              // that nested message instead of running into the outer fields.
              var _s__value = ProtoBuf.ProtoReader.StartSubItem(source);
              // The current invitationsSent is passed in so that a second occurrence of field 1
              // merges into the existing dictionary message instead of discarding it. The property
              // is assigned only when the nested Read returns non-null.
              if((__value = Read(__instance.invitationsSent, source))!=null)
                __instance.invitationsSent = __value;
              // EndSubItem must receive the token from StartSubItem and must run after the nested
              // read, because it restores the outer message's limits. Without it, the outer loop
              // would stay confined to the sub-item's length.
              ProtoBuf.ProtoReader.EndSubItem(_s__value, source);
              break;
            }
          // Same nested-message steps as field 1: lazy creation, StartSubItem, merge into the
          // current giftRequestsSent, then EndSubItem.
          case 2:
            {
              //* Property;  Name="giftRequestsSent" Type="StringToIntDictionaryMessage" Access="ReadWrite" IsRepeated="False" IsPacked="False" IsRequired="False" IsNullable="True" ImplementsINotifyPropertyChanged="False" ImplementsINotifyCollectionChanged="False" 
              if(__instance == null)
                ProtoBuf.ProtoReader.NoteObject(__instance = new global::Belsavel.Game.ThirdPartyUserDataMessage(), source);
              StringToIntDictionaryMessage __value;
              var _s__value = ProtoBuf.ProtoReader.StartSubItem(source);
              // The existing giftRequestsSent is reused as the merge target, so repeated field 2
              // entries accumulate into one object.
              if((__value = Read(__instance.giftRequestsSent, source))!=null)
                __instance.giftRequestsSent = __value;
              ProtoBuf.ProtoReader.EndSubItem(_s__value, source);
              break;
            }
          // Same nested-message steps as fields 1 and 2, applied to giftsSent.
          case 3:
            {
              //* Property;  Name="giftsSent" Type="StringToIntDictionaryMessage" Access="ReadWrite" IsRepeated="False" IsPacked="False" IsRequired="False" IsNullable="True" ImplementsINotifyPropertyChanged="False" ImplementsINotifyCollectionChanged="False" 
              if(__instance == null)
                ProtoBuf.ProtoReader.NoteObject(__instance = new global::Belsavel.Game.ThirdPartyUserDataMessage(), source);
              StringToIntDictionaryMessage __value;
              var _s__value = ProtoBuf.ProtoReader.StartSubItem(source);
              // The current giftsSent is passed in, so the nested Read fills it in place when it
              // already exists.
              if((__value = Read(__instance.giftsSent, source))!=null)
                __instance.giftsSent = __value;
              ProtoBuf.ProtoReader.EndSubItem(_s__value, source);
              break;
            }
          // The int list may arrive packed, as one length-delimited block of varints, or unpacked,
          // as one varint per field occurrence. Both forms are accepted even though the property
          // is marked IsPacked False, and both forms append to the same list.
          case 4:
            {
              //* Property;  Name="giftRedeemHistory" Type="System.Collections.Generic.List`1&lt;System.Int32&gt;" Access="ReadWrite" IsRepeated="True" IsPacked="False" IsRequired="False" IsNullable="False" ImplementsINotifyPropertyChanged="False" ImplementsINotifyCollectionChanged="False" 
              if(__instance == null)
                ProtoBuf.ProtoReader.NoteObject(__instance = new global::Belsavel.Game.ThirdPartyUserDataMessage(), source);
              // Holds the list exactly as the instance had it, possibly null, so that after
              // reading the code can tell whether a new list object was made.
              var ___giftRedeemHistory = (global::System.Collections.Generic.List<int>)__instance.giftRedeemHistory;
              // This second reference keeps the original value while the first variable may be
              // replaced by a fresh list.
              var __giftRedeemHistory = ___giftRedeemHistory;
              // A null property gets a new empty list. An existing list is appended to, so the
              // items it already holds stay in front of the new ones.
              if(___giftRedeemHistory == null)
                ___giftRedeemHistory = new global::System.Collections.Generic.List<int>();
              // WireType.String is the length-delimited wire type, which for a list of ints means
              // the packed form.
              if(source.WireType == ProtoBuf.WireType.String)
              {
                // The packed block is bounded like a nested message: the token marks its end for
                // HasSubValue and must be handed back to EndSubItem.
                var token = ProtoBuf.ProtoReader.StartSubItem(source);
                // HasSubValue stays true while bytes remain in the packed block. For a block
                // holding the varints 3 and 7, the loop adds 3, then 7, then stops at the block's
                // end.
                while (ProtoBuf.ProtoReader.HasSubValue(ProtoBuf.WireType.Variant, source))
                  ___giftRedeemHistory.Add(source.ReadInt32());
                // Closes the packed block so the outer loop resumes at the next field header after
                // it.
                ProtoBuf.ProtoReader.EndSubItem(token, source);
              }
              else
              {
                // Unpacked form: the header just read covers one value. Its field number is saved
                // so the values that follow directly under the same number can be picked up in the
                // same pass.
                var field = source.FieldNumber;
                // TryReadFieldHeader consumes the next header only if it carries the same field
                // number. A run of three field-4 entries is therefore read by this one do-while.
                // Any other header is left in place for the outer loop to read.
                do { ___giftRedeemHistory.Add(source.ReadInt32()); } while(source.TryReadFieldHeader(field));
              }
              // If the list is the object the instance already held, the reference becomes null
              // and nothing is reassigned. If a new list was made, it is kept for assignment.
              // Example: a null property leads to a new list that differs from the saved null, so
              // the new list is stored.
              __giftRedeemHistory = ___giftRedeemHistory == __giftRedeemHistory ? null : ___giftRedeemHistory;
              // Only a newly created list needs storing, because an existing list was filled in
              // place.
              if(__giftRedeemHistory != null)
                __instance.giftRedeemHistory = __giftRedeemHistory;
              break;
            }
          // Unknown field numbers are skipped rather than rejected, so data that carries extra
          // fields still reads. The instance is still created here so that a message consisting
          // only of unknown fields yields an object.
          default:
            if(__instance == null)
              ProtoBuf.ProtoReader.NoteObject(__instance = new global::Belsavel.Game.ThirdPartyUserDataMessage(), source);
            // SkipField consumes the field's value according to the wire type of the header just
            // read: a varint, a fixed width, or a length-prefixed block.
            source.SkipField();
            break;
        }
      }
      // An instance is still missing here only when no field header was read at all, for example a
      // zero-length sub-item. In that case a default-constructed object is returned instead of
      // null.
      if(__instance == null)
        ProtoBuf.ProtoReader.NoteObject(__instance = new global::Belsavel.Game.ThirdPartyUserDataMessage(), source);
      return __instance;
    }

    /// <summary>
    /// Writes all nine TileAttributeMessage fields in order 1 to 9 without skipping default values.
    /// A zero int therefore still costs a one-byte header and a one-byte value on the wire.
    /// </summary>
    private static void Write(global::Belsavel.Game.TileAttributeMessage __value, global::ProtoBuf.ProtoWriter dest)
    {
      // Only the exact type passes this check. A subclass instance makes ThrowUnexpectedSubtype
      // throw, so fields that only the subclass holds are not silently lost. A null __value fails
      // at GetType, so callers must pass a message.
      if(__value.GetType() != typeof(global::Belsavel.Game.TileAttributeMessage))
        ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::Belsavel.Game.TileAttributeMessage), __value.GetType());
      {
        //* Property;  Name="fillProbability" Type="Single" Access="ReadWrite" IsRepeated="False" IsPacked="False" IsRequired="False" IsNullable="False" ImplementsINotifyPropertyChanged="False" ImplementsINotifyCollectionChanged="False" 
        var fillProbability = (float) __value.fillProbability;
        // Floats use Fixed32, which is four bytes in IEEE 754 single precision, so 0.5 and 0.0
        // both take four bytes. The reader's ReadSingle for field 1 depends on this wire type.
        ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Fixed32, dest);
        ProtoBuf.ProtoWriter.WriteSingle(fillProbability, dest);
      }
      {
        //* Property;  Name="fallProbability" Type="Single" Access="ReadWrite" IsRepeated="False" IsPacked="False" IsRequired="False" IsNullable="False" ImplementsINotifyPropertyChanged="False" ImplementsINotifyCollectionChanged="False" 
        var fallProbability = (float) __value.fallProbability;
        // fallProbability follows the same Fixed32 layout under field 2, matching the reader's
        // case 2.
        ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Fixed32, dest);
        ProtoBuf.ProtoWriter.WriteSingle(fallProbability, dest);
      }
      {
        //* Property;  Name="refillIntervalMin" Type="Int32" Access="ReadWrite" IsRepeated="False" IsPacked="False" IsRequired="False" IsNullable="False" ImplementsINotifyPropertyChanged="False" ImplementsINotifyCollectionChanged="False" 
        var refillIntervalMin = (global::System.Int32) __value.refillIntervalMin;
        // Int32 values go out as varints, so a small non-negative value such as 3 takes one byte
        // after the header. The reader decodes this with ReadInt32 in case 3.
        ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, dest);
        ProtoBuf.ProtoWriter.WriteInt32(refillIntervalMin, dest);
      }
      {
        //* Property;  Name="refillIntervalMax" Type="Int32" Access="ReadWrite" IsRepeated="False" IsPacked="False" IsRequired="False" IsNullable="False" ImplementsINotifyPropertyChanged="False" ImplementsINotifyCollectionChanged="False" 
        var refillIntervalMax = (global::System.Int32) __value.refillIntervalMax;
        // refillIntervalMax is field 4. Its number must stay in step with case 4 in the Read for
        // this type.
        ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.Variant, dest);
        ProtoBuf.ProtoWriter.WriteInt32(refillIntervalMax, dest);
      }
      {
        //* Property;  Name="numberToSkip" Type="Int32" Access="ReadWrite" IsRepeated="False" IsPacked="False" IsRequired="False" IsNullable="False" ImplementsINotifyPropertyChanged="False" ImplementsINotifyCollectionChanged="False" 
        var numberToSkip = (global::System.Int32) __value.numberToSkip;
        // numberToSkip is field 5, read back by case 5.
        ProtoBuf.ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.Variant, dest);
        ProtoBuf.ProtoWriter.WriteInt32(numberToSkip, dest);
      }
      {
        //* Property;  Name="numberOnBoardMin" Type="Int32" Access="ReadWrite" IsRepeated="False" IsPacked="False" IsRequired="False" IsNullable="False" ImplementsINotifyPropertyChanged="False" ImplementsINotifyCollectionChanged="False" 
        var numberOnBoardMin = (global::System.Int32) __value.numberOnBoardMin;
        // numberOnBoardMin is field 6, read back by case 6.
        ProtoBuf.ProtoWriter.WriteFieldHeader(6, ProtoBuf.WireType.Variant, dest);
        ProtoBuf.ProtoWriter.WriteInt32(numberOnBoardMin, dest);
      }
      {
        //* Property;  Name="numberOnBoardMax" Type="Int32" Access="ReadWrite" IsRepeated="False" IsPacked="False" IsRequired="False" IsNullable="False" ImplementsINotifyPropertyChanged="False" ImplementsINotifyCollectionChanged="False" 
        var numberOnBoardMax = (global::System.Int32) __value.numberOnBoardMax;
        // numberOnBoardMax is field 7. Renumbering it here without changing case 7 in Read would
        // put the value into a different property.
        ProtoBuf.ProtoWriter.WriteFieldHeader(7, ProtoBuf.WireType.Variant, dest);
        ProtoBuf.ProtoWriter.WriteInt32(numberOnBoardMax, dest);
      }
      {
        //* Property;  Name="numberOnBoardFillMax" Type="Int32" Access="ReadWrite" IsRepeated="False" IsPacked="False" IsRequired="False" IsNullable="False" ImplementsINotifyPropertyChanged="False" ImplementsINotifyCollectionChanged="False" 
        var numberOnBoardFillMax = (global::System.Int32) __value.numberOnBoardFillMax;
        // numberOnBoardFillMax is field 8, read back by case 8.
        ProtoBuf.ProtoWriter.WriteFieldHeader(8, ProtoBuf.WireType.Variant, dest);
        ProtoBuf.ProtoWriter.WriteInt32(numberOnBoardFillMax, dest);
      }
      {
        //* Property;  Name="obstacleValue" Type="Int32" Access="ReadWrite" IsRepeated="False" IsPacked="False" IsRequired="False" IsNullable="False" ImplementsINotifyPropertyChanged="False" ImplementsINotifyCollectionChanged="False" 
        var obstacleValue = (global::System.Int32) __value.obstacleValue;
        // obstacleValue is field 9, the last field of this message.
        ProtoBuf.ProtoWriter.WriteFieldHeader(9, ProtoBuf.WireType.Variant, dest);
        ProtoBuf.ProtoWriter.WriteInt32(obstacleValue, dest);
      }
    }

    /// <summary>
    /// Reads TileAttributeMessage fields into __instance, creating it if needed. A present field
    /// overwrites the property, an absent field leaves the current value alone, and a field that
    /// appears twice keeps the later value.
    /// </summary>
    private static global::Belsavel.Game.TileAttributeMessage Read(global::Belsavel.Game.TileAttributeMessage __instance, global::ProtoBuf.ProtoReader source)
    {
      int num;
      while((num = source.ReadFieldHeader()) > 0)
      {

        switch (num)
        {
          case 1:
            {
              //* Property;  Name="fillProbability" Type="Single" Access="ReadWrite" IsRepeated="False" IsPacked="False" IsRequired="False" IsNullable="False" ImplementsINotifyPropertyChanged="False" ImplementsINotifyCollectionChanged="False" 
              if(__instance == null)
                ProtoBuf.ProtoReader.NoteObject(__instance = new global::Belsavel.Game.TileAttributeMessage(), source);
              // ReadSingle expects the four-byte Fixed32 value that Write emits for field 1.
              float __value;
              __value = source.ReadSingle();
              __instance.fillProbability = __value;
              break;
            }
          case 2:
            {
              //* Property;  Name="fallProbability" Type="Single" Access="ReadWrite" IsRepeated="False" IsPacked="False" IsRequired="False" IsNullable="False" ImplementsINotifyPropertyChanged="False" ImplementsINotifyCollectionChanged="False" 
              if(__instance == null)
                ProtoBuf.ProtoReader.NoteObject(__instance = new global::Belsavel.Game.TileAttributeMessage(), source);
              // Same Fixed32 decoding for fallProbability under field 2.
              float __value;
              __value = source.ReadSingle();
              __instance.fallProbability = __value;
              break;
            }
          case 3:
            {
              //* Property;  Name="refillIntervalMin" Type="Int32" Access="ReadWrite" IsRepeated="False" IsPacked="False" IsRequired="False" IsNullable="False" ImplementsINotifyPropertyChanged="False" ImplementsINotifyCollectionChanged="False" 
              if(__instance == null)
                ProtoBuf.ProtoReader.NoteObject(__instance = new global::Belsavel.Game.TileAttributeMessage(), source);
              global::System.Int32 __value;
              // ReadInt32 decodes the varint that WriteInt32 produced for field 3.
              __value = source.ReadInt32();
              __instance.refillIntervalMin = __value;
              break;
            }
          case 4:
            {
              //* Property;  Name="refillIntervalMax" Type="Int32" Access="ReadWrite" IsRepeated="False" IsPacked="False" IsRequired="False" IsNullable="False" ImplementsINotifyPropertyChanged="False" ImplementsINotifyCollectionChanged="False" 
              if(__instance == null)
                ProtoBuf.ProtoReader.NoteObject(__instance = new global::Belsavel.Game.TileAttributeMessage(), source);
              global::System.Int32 __value;
              // Field 4 is decoded the same way as field 3, into refillIntervalMax.
              __value = source.ReadInt32();
              __instance.refillIntervalMax = __value;
              break;
            }
          case 5:
            {
              //* Property;  Name="numberToSkip" Type="Int32" Access="ReadWrite" IsRepeated="False" IsPacked="False" IsRequired="False" IsNullable="False" ImplementsINotifyPropertyChanged="False" ImplementsINotifyCollectionChanged="False" 
              if(__instance == null)
                ProtoBuf.ProtoReader.NoteObject(__instance = new global::Belsavel.Game.TileAttributeMessage(), source);
              global::System.Int32 __value;
              // numberToSkip comes from field 5 as a plain varint int.
              __value = source.ReadInt32();
              __instance.numberToSkip = __value;
              break;
            }
          case 6:
            {
              //* Property;  Name="numberOnBoardMin" Type="Int32" Access="ReadWrite" IsRepeated="False" IsPacked="False" IsRequired="False" IsNullable="False" ImplementsINotifyPropertyChanged="False" ImplementsINotifyCollectionChanged="False" 
              if(__instance == null)
                ProtoBuf.ProtoReader.NoteObject(__instance = new global::Belsavel.Game.TileAttributeMessage(), source);
              global::System.Int32 __value;
              // numberOnBoardMin from field 6.
              __value = source.ReadInt32();
              __instance.numberOnBoardMin = __value;
              break;
            }
          case 7:
            {
              //* Property;  Name="numberOnBoardMax" Type="Int32" Access="ReadWrite" IsRepeated="False" IsPacked="False" IsRequired="False" IsNullable="False" ImplementsINotifyPropertyChanged="False" ImplementsINotifyCollectionChanged="False" 
              if(__instance == null)
                ProtoBuf.ProtoReader.NoteObject(__instance = new global::Belsavel.Game.TileAttributeMessage(), source);
              global::System.Int32 __value;
              // numberOnBoardMax from field 7.
              __value = source.ReadInt32();
              __instance.numberOnBoardMax = __value;
              break;
            }
          case 8:
            {
              //* Property;  Name="numberOnBoardFillMax" Type="Int32" Access="ReadWrite" IsRepeated="False" IsPacked="False" IsRequired="False" IsNullable="False" ImplementsINotifyPropertyChanged="False" ImplementsINotifyCollectionChanged="False" 
              if(__instance == null)
                ProtoBuf.ProtoReader.NoteObject(__instance = new global::Belsavel.Game.TileAttributeMessage(), source);
              global::System.Int32 __value;
              // numberOnBoardFillMax from field 8.
              __value = source.ReadInt32();
              __instance.numberOnBoardFillMax = __value;
              break;
            }
          case 9:
            {
              //* Property;  Name="obstacleValue" Type="Int32" Access="ReadWrite" IsRepeated="False" IsPacked="False" IsRequired="False" IsNullable="False" ImplementsINotifyPropertyChanged="False" ImplementsINotifyCollectionChanged="False" 
              if(__instance == null)
                ProtoBuf.ProtoReader.NoteObject(__instance = new global::Belsavel.Game.TileAttributeMessage(), source);
              global::System.Int32 __value;
              // obstacleValue from field 9. A larger field number falls through to the default
              // branch.
              __value = source.ReadInt32();
              __instance.obstacleValue = __value;
              break;
            }
          default:
            if(__instance == null)
              ProtoBuf.ProtoReader.NoteObject(__instance = new global::Belsavel.Game.TileAttributeMessage(), source);
            // Unknown fields are consumed and dropped, so they do not survive a read followed by a
            // write of this type.
            source.SkipField();
            break;
        }
      }
      // A TileAttributeMessage with no fields is returned as a default-constructed object, never
      // null.
      if(__instance == null)
        ProtoBuf.ProtoReader.NoteObject(__instance = new global::Belsavel.Game.TileAttributeMessage(), source);
      return __instance;
    }

    /// <summary>
    /// Writes value and maxValue as fields 1 and 2, always both and always as varints.
    /// </summary>
    private static void Write(global::Belsavel.Game.TilePrimaryPropertyAlarmMessage __value, global::ProtoBuf.ProtoWriter dest)
    {
      // Only the exact TilePrimaryPropertyAlarmMessage type is accepted, because subclasses cause
      // a throw.
      if(__value.GetType() != typeof(global::Belsavel.Game.TilePrimaryPropertyAlarmMessage))
        ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::Belsavel.Game.TilePrimaryPropertyAlarmMessage), __value.GetType());
      {
        //* Property;  Name="value" Type="Int32" Access="ReadWrite" IsRepeated="False" IsPacked="False" IsRequired="False" IsNullable="False" ImplementsINotifyPropertyChanged="False" ImplementsINotifyCollectionChanged="False" 
        var value = (global::System.Int32) __value.value;
        ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
        ProtoBuf.ProtoWriter.WriteInt32(value, dest);
      }
      {
        //* Property;  Name="maxValue" Type="Int32" Access="ReadWrite" IsRepeated="False" IsPacked="False" IsRequired="False" IsNullable="False" ImplementsINotifyPropertyChanged="False" ImplementsINotifyCollectionChanged="False" 
        var maxValue = (global::System.Int32) __value.maxValue;
        ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, dest);
        ProtoBuf.ProtoWriter.WriteInt32(maxValue, dest);
      }
    }

    /// <summary>
    /// Reads the two int fields of an alarm message. It merges into __instance when one is given
    /// and returns a new object for an empty sub-item.
    /// </summary>
    private static global::Belsavel.Game.TilePrimaryPropertyAlarmMessage Read(global::Belsavel.Game.TilePrimaryPropertyAlarmMessage __instance, global::ProtoBuf.ProtoReader source)
    {
      int num;
      while((num = source.ReadFieldHeader()) > 0)
      {

        switch (num)
        {
          case 1:
            {
              //* Property;  Name="value" Type="Int32" Access="ReadWrite" IsRepeated="False" IsPacked="False" IsRequired="False" IsNullable="False" ImplementsINotifyPropertyChanged="False" ImplementsINotifyCollectionChanged="False" 
              if(__instance == null)
                ProtoBuf.ProtoReader.NoteObject(__instance = new global::Belsavel.Game.TilePrimaryPropertyAlarmMessage(), source);
              global::System.Int32 __value;
              __value = source.ReadInt32();
              // value is assigned as a plain int, with no range check against maxValue.
              __instance.value = __value;
              break;
            }
          case 2:
            {
              //* Property;  Name="maxValue" Type="Int32" Access="ReadWrite" IsRepeated="False" IsPacked="False" IsRequired="False" IsNullable="False" ImplementsINotifyPropertyChanged="False" ImplementsINotifyCollectionChanged="False" 
              if(__instance == null)
                ProtoBuf.ProtoReader.NoteObject(__instance = new global::Belsavel.Game.TilePrimaryPropertyAlarmMessage(), source);
              global::System.Int32 __value;
              __value = source.ReadInt32();
              // maxValue is assigned independently of value, so their order on the wire does not
              // matter.
              __instance.maxValue = __value;
              break;
            }
          default:
            if(__instance == null)
              ProtoBuf.ProtoReader.NoteObject(__instance = new global::Belsavel.Game.TilePrimaryPropertyAlarmMessage(), source);
            source.SkipField();
            break;
        }
      }
      if(__instance == null)
        ProtoBuf.ProtoReader.NoteObject(__instance = new global::Belsavel.Game.TilePrimaryPropertyAlarmMessage(), source);
      return __instance;
    }

    /// <summary>
    /// Writes count and color as fields 1 and 2. color is converted to Int32 for the wire.
    /// </summary>
    private static void Write(global::Belsavel.Game.TilePrimaryPropertyBreakableMessage __value, global::ProtoBuf.ProtoWriter dest)
    {
      // Only the exact TilePrimaryPropertyBreakableMessage type is accepted, because subclasses
      // cause a throw.
      if(__value.GetType() != typeof(global::Belsavel.Game.TilePrimaryPropertyBreakableMessage))
        ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::Belsavel.Game.TilePrimaryPropertyBreakableMessage), __value.GetType());
      {
        //* Property;  Name="count" Type="Int32" Access="ReadWrite" IsRepeated="False" IsPacked="False" IsRequired="False" IsNullable="False" ImplementsINotifyPropertyChanged="False" ImplementsINotifyCollectionChanged="False" 
        var count = (global::System.Int32) __value.count;
        ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
        ProtoBuf.ProtoWriter.WriteInt32(count, dest);
      }
      {
        //* Property;  Name="color" Type="Int32" Access="ReadWrite" IsRepeated="False" IsPacked="False" IsRequired="False" IsNullable="False" ImplementsINotifyPropertyChanged="False" ImplementsINotifyCollectionChanged="False" 
        var color = (global::System.Int32) __value.color;
        ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, dest);
        ProtoBuf.ProtoWriter.WriteInt32(color, dest);
      }
    }

    /// <summary>
    /// Reads a breakable message. count comes from field 1 and the color enum from field 2.
    /// </summary>
    private static global::Belsavel.Game.TilePrimaryPropertyBreakableMessage Read(global::Belsavel.Game.TilePrimaryPropertyBreakableMessage __instance, global::ProtoBuf.ProtoReader source)
    {
      int num;
      while((num = source.ReadFieldHeader()) > 0)
      {

        switch (num)
        {
          case 1:
            {
              //* Property;  Name="count" Type="Int32" Access="ReadWrite" IsRepeated="False" IsPacked="False" IsRequired="False" IsNullable="False" ImplementsINotifyPropertyChanged="False" ImplementsINotifyCollectionChanged="False" 
              if(__instance == null)
                ProtoBuf.ProtoReader.NoteObject(__instance = new global::Belsavel.Game.TilePrimaryPropertyBreakableMessage(), source);
              global::System.Int32 __value;
              __value = source.ReadInt32();
              // count is stored as read, with no check for negative values.
              __instance.count = __value;
              break;
            }
          case 2:
            {
              //* Property;  Name="color" Type="Int32" Access="ReadWrite" IsRepeated="False" IsPacked="False" IsRequired="False" IsNullable="False" ImplementsINotifyPropertyChanged="False" ImplementsINotifyCollectionChanged="False" 
              if(__instance == null)
                ProtoBuf.ProtoReader.NoteObject(__instance = new global::Belsavel.Game.TilePrimaryPropertyBreakableMessage(), source);
              global::System.Int32 __value;
              __value = source.ReadInt32();
              // The int is cast to Tile.Color without a range check. An integer that matches no
              // named member is kept as that numeric enum value.
              __instance.color = (global::Belsavel.Game.Tile.Color)__value;
              break;
            }
          default:
            if(__instance == null)
              ProtoBuf.ProtoReader.NoteObject(__instance = new global::Belsavel.Game.TilePrimaryPropertyBreakableMessage(), source);
            source.SkipField();
            break;
        }
      }
      if(__instance == null)
        ProtoBuf.ProtoReader.NoteObject(__instance = new global::Belsavel.Game.TilePrimaryPropertyBreakableMessage(), source);
      return __instance;
    }

    /// <summary>
    /// Writes the single color field as an Int32 varint under field 1.
    /// </summary>
    private static void Write(global::Belsavel.Game.TilePrimaryPropertyColoredMessage __value, global::ProtoBuf.ProtoWriter dest)
    {
      if(__value.GetType() != typeof(global::Belsavel.Game.TilePrimaryPropertyColoredMessage))
        ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::Belsavel.Game.TilePrimaryPropertyColoredMessage), __value.GetType());
      {
        //* Property;  Name="color" Type="Int32" Access="ReadWrite" IsRepeated="False" IsPacked="False" IsRequired="False" IsNullable="False" ImplementsINotifyPropertyChanged="False" ImplementsINotifyCollectionChanged="False" 
        var color = (global::System.Int32) __value.color;
        ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
        ProtoBuf.ProtoWriter.WriteInt32(color, dest);
      }
    }

    /// <summary>
    /// Reads a colored message. Because an instance is created even for an empty sub-item, this
    /// overload never returns null.
    /// </summary>
    private static global::Belsavel.Game.TilePrimaryPropertyColoredMessage Read(global::Belsavel.Game.TilePrimaryPropertyColoredMessage __instance, global::ProtoBuf.ProtoReader source)
    {
      int num;
      while((num = source.ReadFieldHeader()) > 0)
      {

        switch (num)
        {
          case 1:
            {
              //* Property;  Name="color" Type="Int32" Access="ReadWrite" IsRepeated="False" IsPacked="False" IsRequired="False" IsNullable="False" ImplementsINotifyPropertyChanged="False" ImplementsINotifyCollectionChanged="False" 
              if(__instance == null)
                ProtoBuf.ProtoReader.NoteObject(__instance = new global::Belsavel.Game.TilePrimaryPropertyColoredMessage(), source);
              global::System.Int32 __value;
              __value = source.ReadInt32();
              // Same unchecked cast to Tile.Color as in the breakable message.
              __instance.color = (global::Belsavel.Game.Tile.Color)__value;
              break;
            }
          default:
            if(__instance == null)
              ProtoBuf.ProtoReader.NoteObject(__instance = new global::Belsavel.Game.TilePrimaryPropertyColoredMessage(), source);
            // Fields other than 1 are skipped and lost.
            source.SkipField();
            break;
        }
      }
      if(__instance == null)
        ProtoBuf.ProtoReader.NoteObject(__instance = new global::Belsavel.Game.TilePrimaryPropertyColoredMessage(), source);
      return __instance;
    }

    /// <summary>
    /// Always writes the type field, then writes each of the six nested property messages in fields
    /// 2 to 7 only when it is non-null. A message with only colored set produces fields 1 and 2,
    /// and nothing else.
    /// </summary>
    private static void Write(global::Belsavel.Game.TilePrimaryPropertyMessage __value, global::ProtoBuf.ProtoWriter dest)
    {
      // Only the exact TilePrimaryPropertyMessage type is accepted, because subclasses cause a
      // throw.
      if(__value.GetType() != typeof(global::Belsavel.Game.TilePrimaryPropertyMessage))
        ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::Belsavel.Game.TilePrimaryPropertyMessage), __value.GetType());
      {
        //* Property;  Name="type" Type="Int32" Access="ReadWrite" IsRepeated="False" IsPacked="False" IsRequired="False" IsNullable="False" ImplementsINotifyPropertyChanged="False" ImplementsINotifyCollectionChanged="False" 
        var type = (global::System.Int32) __value.type;
        ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
        ProtoBuf.ProtoWriter.WriteInt32(type, dest);
      }
      // A null nested member is omitted entirely. The reader treats an omitted field as absent and
      // leaves the matching property as it was.
      if(__value.colored != null)
      {
        var member = __value.colored;
        //* Property;  Name="colored" Type="Belsavel.Game.TilePrimaryPropertyColoredMessage" Access="ReadWrite" IsRepeated="False" IsPacked="False" IsRequired="False" IsNullable="True" ImplementsINotifyPropertyChanged="False" ImplementsINotifyCollectionChanged="False" 
        ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, dest);
        // StartSubItem and EndSubItem bracket the nested Write so the nested bytes receive their
        // length prefix. The header, start and end calls must stay in this order and stay paired.
        var token = ProtoBuf.ProtoWriter.StartSubItem(member, dest);
        // Overload resolution chooses the Write for TilePrimaryPropertyColoredMessage, which
        // repeats the exact-type check for the nested object.
        Write(member, dest);
        ProtoBuf.ProtoWriter.EndSubItem(token, dest);
      }
      if(__value.special != null)
      {
        // special uses the same header, sub-item and nested Write sequence under field 3.
        var member = __value.special;
        //* Property;  Name="special" Type="Belsavel.Game.TilePrimaryPropertySpecialMessage" Access="ReadWrite" IsRepeated="False" IsPacked="False" IsRequired="False" IsNullable="True" ImplementsINotifyPropertyChanged="False" ImplementsINotifyCollectionChanged="False" 
        ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.String, dest);
        var token = ProtoBuf.ProtoWriter.StartSubItem(member, dest);
        Write(member, dest);
        ProtoBuf.ProtoWriter.EndSubItem(token, dest);
      }
      if(__value.breakable != null)
      {
        // breakable is written as a sub-item under field 4.
        var member = __value.breakable;
        //* Property;  Name="breakable" Type="Belsavel.Game.TilePrimaryPropertyBreakableMessage" Access="ReadWrite" IsRepeated="False" IsPacked="False" IsRequired="False" IsNullable="True" ImplementsINotifyPropertyChanged="False" ImplementsINotifyCollectionChanged="False" 
        ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.String, dest);
        var token = ProtoBuf.ProtoWriter.StartSubItem(member, dest);
        Write(member, dest);
        ProtoBuf.ProtoWriter.EndSubItem(token, dest);
      }
      if(__value.alarm != null)
      {
        // alarm is written as a sub-item under field 5.
        var member = __value.alarm;
        //* Property;  Name="alarm" Type="Belsavel.Game.TilePrimaryPropertyAlarmMessage" Access="ReadWrite" IsRepeated="False" IsPacked="False" IsRequired="False" IsNullable="True" ImplementsINotifyPropertyChanged="False" ImplementsINotifyCollectionChanged="False" 
        ProtoBuf.ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.String, dest);
        var token = ProtoBuf.ProtoWriter.StartSubItem(member, dest);
        Write(member, dest);
        ProtoBuf.ProtoWriter.EndSubItem(token, dest);
      }
      if(__value.vortex != null)
      {
        // vortex is written as a sub-item under field 6, using the vortex Write overload at the
        // end of this class.
        var member = __value.vortex;
        //* Property;  Name="vortex" Type="Belsavel.Game.TilePrimaryPropertyVortexMessage" Access="ReadWrite" IsRepeated="False" IsPacked="False" IsRequired="False" IsNullable="True" ImplementsINotifyPropertyChanged="False" ImplementsINotifyCollectionChanged="False" 
        ProtoBuf.ProtoWriter.WriteFieldHeader(6, ProtoBuf.WireType.String, dest);
        var token = ProtoBuf.ProtoWriter.StartSubItem(member, dest);
        Write(member, dest);
        ProtoBuf.ProtoWriter.EndSubItem(token, dest);
      }
      if(__value.morph != null)
      {
        // morph is written as a sub-item under field 7, the last field of this message.
        var member = __value.morph;
        //* Property;  Name="morph" Type="Belsavel.Game.TilePrimaryPropertyMorphMessage" Access="ReadWrite" IsRepeated="False" IsPacked="False" IsRequired="False" IsNullable="True" ImplementsINotifyPropertyChanged="False" ImplementsINotifyCollectionChanged="False" 
        ProtoBuf.ProtoWriter.WriteFieldHeader(7, ProtoBuf.WireType.String, dest);
        var token = ProtoBuf.ProtoWriter.StartSubItem(member, dest);
        Write(member, dest);
        ProtoBuf.ProtoWriter.EndSubItem(token, dest);
      }
    }

    /// <summary>
    /// Reads the type enum and up to six nested property messages. Each nested Read receives the
    /// current property, so data arriving for an already set sub-object merges into that object.
    /// </summary>
    private static global::Belsavel.Game.TilePrimaryPropertyMessage Read(global::Belsavel.Game.TilePrimaryPropertyMessage __instance, global::ProtoBuf.ProtoReader source)
    {
      int num;
      while((num = source.ReadFieldHeader()) > 0)
      {

        switch (num)
        {
          case 1:
            {
              //* Property;  Name="type" Type="Int32" Access="ReadWrite" IsRepeated="False" IsPacked="False" IsRequired="False" IsNullable="False" ImplementsINotifyPropertyChanged="False" ImplementsINotifyCollectionChanged="False" 
              if(__instance == null)
                ProtoBuf.ProtoReader.NoteObject(__instance = new global::Belsavel.Game.TilePrimaryPropertyMessage(), source);
              global::System.Int32 __value;
              __value = source.ReadInt32();
              // The type is cast to TilePrimaryPropertyType without a range check, and it is not
              // compared with which nested messages are present.
              __instance.type = (global::Belsavel.Game.TilePrimaryPropertyType)__value;
              break;
            }
          case 2:
            {
              //* Property;  Name="colored" Type="Belsavel.Game.TilePrimaryPropertyColoredMessage" Access="ReadWrite" IsRepeated="False" IsPacked="False" IsRequired="False" IsNullable="True" ImplementsINotifyPropertyChanged="False" ImplementsINotifyCollectionChanged="False" 
              if(__instance == null)
                ProtoBuf.ProtoReader.NoteObject(__instance = new global::Belsavel.Game.TilePrimaryPropertyMessage(), source);
              global::Belsavel.Game.TilePrimaryPropertyColoredMessage __value;
              var _s__value = ProtoBuf.ProtoReader.StartSubItem(source);
              // The colored Read never returns null, so this assignment always runs. Passing the
              // current colored lets new fields merge into it.
              if((__value = Read(__instance.colored, source))!=null)
                __instance.colored = __value;
              ProtoBuf.ProtoReader.EndSubItem(_s__value, source);
              break;
            }
          case 3:
            {
              //* Property;  Name="special" Type="Belsavel.Game.TilePrimaryPropertySpecialMessage" Access="ReadWrite" IsRepeated="False" IsPacked="False" IsRequired="False" IsNullable="True" ImplementsINotifyPropertyChanged="False" ImplementsINotifyCollectionChanged="False" 
              if(__instance == null)
                ProtoBuf.ProtoReader.NoteObject(__instance = new global::Belsavel.Game.TilePrimaryPropertyMessage(), source);
              global::Belsavel.Game.TilePrimaryPropertySpecialMessage __value;
              var _s__value = ProtoBuf.ProtoReader.StartSubItem(source);
              // The special Read never returns null either, so special is always set once field 3
              // appears.
              if((__value = Read(__instance.special, source))!=null)
                __instance.special = __value;
              ProtoBuf.ProtoReader.EndSubItem(_s__value, source);
              break;
            }
          case 4:
            {
              //* Property;  Name="breakable" Type="Belsavel.Game.TilePrimaryPropertyBreakableMessage" Access="ReadWrite" IsRepeated="False" IsPacked="False" IsRequired="False" IsNullable="True" ImplementsINotifyPropertyChanged="False" ImplementsINotifyCollectionChanged="False" 
              if(__instance == null)
                ProtoBuf.ProtoReader.NoteObject(__instance = new global::Belsavel.Game.TilePrimaryPropertyMessage(), source);
              global::Belsavel.Game.TilePrimaryPropertyBreakableMessage __value;
              var _s__value = ProtoBuf.ProtoReader.StartSubItem(source);
              // breakable is read and merged the same way under field 4.
              if((__value = Read(__instance.breakable, source))!=null)
                __instance.breakable = __value;
              ProtoBuf.ProtoReader.EndSubItem(_s__value, source);
              break;
            }
          case 5:
            {
              //* Property;  Name="alarm" Type="Belsavel.Game.TilePrimaryPropertyAlarmMessage" Access="ReadWrite" IsRepeated="False" IsPacked="False" IsRequired="False" IsNullable="True" ImplementsINotifyPropertyChanged="False" ImplementsINotifyCollectionChanged="False" 
              if(__instance == null)
                ProtoBuf.ProtoReader.NoteObject(__instance = new global::Belsavel.Game.TilePrimaryPropertyMessage(), source);
              global::Belsavel.Game.TilePrimaryPropertyAlarmMessage __value;
              var _s__value = ProtoBuf.ProtoReader.StartSubItem(source);
              // alarm is read and merged the same way under field 5.
              if((__value = Read(__instance.alarm, source))!=null)
                __instance.alarm = __value;
              ProtoBuf.ProtoReader.EndSubItem(_s__value, source);
              break;
            }
          case 6:
            {
              //* Property;  Name="vortex" Type="Belsavel.Game.TilePrimaryPropertyVortexMessage" Access="ReadWrite" IsRepeated="False" IsPacked="False" IsRequired="False" IsNullable="True" ImplementsINotifyPropertyChanged="False" ImplementsINotifyCollectionChanged="False" 
              if(__instance == null)
                ProtoBuf.ProtoReader.NoteObject(__instance = new global::Belsavel.Game.TilePrimaryPropertyMessage(), source);
              global::Belsavel.Game.TilePrimaryPropertyVortexMessage __value;
              var _s__value = ProtoBuf.ProtoReader.StartSubItem(source);
              // vortex is assigned only when its Read returns non-null.
              if((__value = Read(__instance.vortex, source))!=null)
                __instance.vortex = __value;
              ProtoBuf.ProtoReader.EndSubItem(_s__value, source);
              break;
            }
          case 7:
            {
              //* Property;  Name="morph" Type="Belsavel.Game.TilePrimaryPropertyMorphMessage" Access="ReadWrite" IsRepeated="False" IsPacked="False" IsRequired="False" IsNullable="True" ImplementsINotifyPropertyChanged="False" ImplementsINotifyCollectionChanged="False" 
              if(__instance == null)
                ProtoBuf.ProtoReader.NoteObject(__instance = new global::Belsavel.Game.TilePrimaryPropertyMessage(), source);
              global::Belsavel.Game.TilePrimaryPropertyMorphMessage __value;
              var _s__value = ProtoBuf.ProtoReader.StartSubItem(source);
              // The morph Read never returns null, so field 7 always sets morph.
              if((__value = Read(__instance.morph, source))!=null)
                __instance.morph = __value;
              ProtoBuf.ProtoReader.EndSubItem(_s__value, source);
              break;
            }
          default:
            if(__instance == null)
              ProtoBuf.ProtoReader.NoteObject(__instance = new global::Belsavel.Game.TilePrimaryPropertyMessage(), source);
            source.SkipField();
            break;
        }
      }
      if(__instance == null)
        ProtoBuf.ProtoReader.NoteObject(__instance = new global::Belsavel.Game.TilePrimaryPropertyMessage(), source);
      return __instance;
    }

    /// <summary>
    /// Writes the single color field of a morph message under field 1.
    /// </summary>
    private static void Write(global::Belsavel.Game.TilePrimaryPropertyMorphMessage __value, global::ProtoBuf.ProtoWriter dest)
    {
      if(__value.GetType() != typeof(global::Belsavel.Game.TilePrimaryPropertyMorphMessage))
        ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::Belsavel.Game.TilePrimaryPropertyMorphMessage), __value.GetType());
      {
        //* Property;  Name="color" Type="Int32" Access="ReadWrite" IsRepeated="False" IsPacked="False" IsRequired="False" IsNullable="False" ImplementsINotifyPropertyChanged="False" ImplementsINotifyCollectionChanged="False" 
        var color = (global::System.Int32) __value.color;
        ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
        ProtoBuf.ProtoWriter.WriteInt32(color, dest);
      }
    }

    private static global::Belsavel.Game.TilePrimaryPropertyMorphMessage Read(global::Belsavel.Game.TilePrimaryPropertyMorphMessage __instance, global::ProtoBuf.ProtoReader source)
    {
      int num;
      while((num = source.ReadFieldHeader()) > 0)
      {

        switch (num)
        {
          case 1:
            {
              //* Property;  Name="color" Type="Int32" Access="ReadWrite" IsRepeated="False" IsPacked="False" IsRequired="False" IsNullable="False" ImplementsINotifyPropertyChanged="False" ImplementsINotifyCollectionChanged="False" 
              if(__instance == null)
                ProtoBuf.ProtoReader.NoteObject(__instance = new global::Belsavel.Game.TilePrimaryPropertyMorphMessage(), source);
              global::System.Int32 __value;
              __value = source.ReadInt32();
              // Unlike the other color fields in this class, this one is assigned as a plain int,
              // with no enum cast.
              __instance.color = __value;
              break;
            }
          default:
            if(__instance == null)
              ProtoBuf.ProtoReader.NoteObject(__instance = new global::Belsavel.Game.TilePrimaryPropertyMorphMessage(), source);
            source.SkipField();
            break;
        }
      }
      if(__instance == null)
        ProtoBuf.ProtoReader.NoteObject(__instance = new global::Belsavel.Game.TilePrimaryPropertyMorphMessage(), source);
      return __instance;
    }

    /// <summary>
    /// Writes tileColor and specialType as Int32 varints under fields 1 and 2.
    /// </summary>
    private static void Write(global::Belsavel.Game.TilePrimaryPropertySpecialMessage __value, global::ProtoBuf.ProtoWriter dest)
    {
      if(__value.GetType() != typeof(global::Belsavel.Game.TilePrimaryPropertySpecialMessage))
        ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::Belsavel.Game.TilePrimaryPropertySpecialMessage), __value.GetType());
      {
        //* Property;  Name="tileColor" Type="Int32" Access="ReadWrite" IsRepeated="False" IsPacked="False" IsRequired="False" IsNullable="False" ImplementsINotifyPropertyChanged="False" ImplementsINotifyCollectionChanged="False" 
        var tileColor = (global::System.Int32) __value.tileColor;
        ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
        ProtoBuf.ProtoWriter.WriteInt32(tileColor, dest);
      }
      {
        //* Property;  Name="specialType" Type="Int32" Access="ReadWrite" IsRepeated="False" IsPacked="False" IsRequired="False" IsNullable="False" ImplementsINotifyPropertyChanged="False" ImplementsINotifyCollectionChanged="False" 
        var specialType = (global::System.Int32) __value.specialType;
        ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, dest);
        ProtoBuf.ProtoWriter.WriteInt32(specialType, dest);
      }
    }

    /// <summary>
    /// Reads a special message, casting both ints to their enum types.
    /// </summary>
    private static global::Belsavel.Game.TilePrimaryPropertySpecialMessage Read(global::Belsavel.Game.TilePrimaryPropertySpecialMessage __instance, global::ProtoBuf.ProtoReader source)
    {
      int num;
      while((num = source.ReadFieldHeader()) > 0)
      {

        switch (num)
        {
          case 1:
            {
              //* Property;  Name="tileColor" Type="Int32" Access="ReadWrite" IsRepeated="False" IsPacked="False" IsRequired="False" IsNullable="False" ImplementsINotifyPropertyChanged="False" ImplementsINotifyCollectionChanged="False" 
              if(__instance == null)
                ProtoBuf.ProtoReader.NoteObject(__instance = new global::Belsavel.Game.TilePrimaryPropertySpecialMessage(), source);
              global::System.Int32 __value;
              __value = source.ReadInt32();
              // The cast to Tile.Color keeps unnamed numeric values as they are.
              __instance.tileColor = (global::Belsavel.Game.Tile.Color)__value;
              break;
            }
          case 2:
            {
              //* Property;  Name="specialType" Type="Int32" Access="ReadWrite" IsRepeated="False" IsPacked="False" IsRequired="False" IsNullable="False" ImplementsINotifyPropertyChanged="False" ImplementsINotifyCollectionChanged="False" 
              if(__instance == null)
                ProtoBuf.ProtoReader.NoteObject(__instance = new global::Belsavel.Game.TilePrimaryPropertySpecialMessage(), source);
              global::System.Int32 __value;
              __value = source.ReadInt32();
              // The cast to SpecialTileType is unchecked in the same way as the color cast.
              __instance.specialType = (global::Belsavel.Game.SpecialTileType)__value;
              break;
            }
          default:
            if(__instance == null)
              ProtoBuf.ProtoReader.NoteObject(__instance = new global::Belsavel.Game.TilePrimaryPropertySpecialMessage(), source);
            source.SkipField();
            break;
        }
      }
      if(__instance == null)
        ProtoBuf.ProtoReader.NoteObject(__instance = new global::Belsavel.Game.TilePrimaryPropertySpecialMessage(), source);
      return __instance;
    }

    /// <summary>
    /// Writes count, color and tileSlotPropertyType as fields 1 to 3, always all three, each as an
    /// Int32 varint.
    /// </summary>
    private static void Write(global::Belsavel.Game.TilePrimaryPropertyVortexMessage __value, global::ProtoBuf.ProtoWriter dest)
    {
      // Only the exact TilePrimaryPropertyVortexMessage type is accepted, because subclasses cause
      // a throw.
      if(__value.GetType() != typeof(global::Belsavel.Game.TilePrimaryPropertyVortexMessage))
        ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::Belsavel.Game.TilePrimaryPropertyVortexMessage), __value.GetType());
      {
        //* Property;  Name="count" Type="Int32" Access="ReadWrite" IsRepeated="False" IsPacked="False" IsRequired="False" IsNullable="False" ImplementsINotifyPropertyChanged="False" ImplementsINotifyCollectionChanged="False" 
        var count = (global::System.Int32) __value.count;
        ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
        ProtoBuf.ProtoWriter.WriteInt32(count, dest);
      }
      {
        //* Property;  Name="color" Type="Int32" Access="ReadWrite" IsRepeated="False" IsPacked="False" IsRequired="False" IsNullable="False" ImplementsINotifyPropertyChanged="False" ImplementsINotifyCollectionChanged="False" 
        var color = (global::System.Int32) __value.color;
        ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, dest);
        // color is converted from its declared type to Int32 before being written under field 2.
        ProtoBuf.ProtoWriter.WriteInt32(color, dest);
      }
      {
        //* Property;  Name="tileSlotPropertyType" Type="Int32" Access="ReadWrite" IsRepeated="False" IsPacked="False" IsRequired="False" IsNullable="False" ImplementsINotifyPropertyChanged="False" ImplementsINotifyCollectionChanged="False" 
        var tileSlotPropertyType = (global::System.Int32) __value.tileSlotPropertyType;
        ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, dest);
        // tileSlotPropertyType goes out as field 3, the highest field number this message writes.
        ProtoBuf.ProtoWriter.WriteInt32(tileSlotPropertyType, dest);
      }
    }
  }
}

#pragma warning restore CS1591, CS0612, CS0618, CS3021, IDE1006
