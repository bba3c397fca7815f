/*
 * Serializes several message classes and enums to and from the protobuf wire format through
 * protobuf-net's ProtoReader and ProtoWriter, as pairs of static Write and Read overloads on a
 * partial TypeModel. Each message Write first checks that the object is exactly the declared type,
 * then writes its fields in field-number order. For nested script messages it calls the script
 * overload inside a length-prefixed sub-item. Each message Read loops over field headers until the
 * reader reports none left, creating the instance lazily, assigning fields as they arrive and
 * skipping unknown ones. Enum overloads write or read one varint under field 1 and accept only the
 * numeric values listed, throwing on any other.
 */
#pragma warning disable CS1591, CS0612, NullableWarnings
namespace Belsavel.Core.Protobuf
{
  public sealed partial class GarnoLor : global::ProtoBuf.Meta.TypeModel
  {
    /// <summary>
    /// Fills a UserBabyMessage from the reader. The caller may pass an existing instance to merge
    /// into, or null to get a new one. Fields can arrive in any order, and the loop runs until
    /// ReadFieldHeader returns 0, which ends the current message or sub-item.
    /// </summary>
    private static global::Belsavel.Game.UserBabyMessage Read(global::Belsavel.Game.UserBabyMessage instance, global::ProtoBuf.ProtoReader source)
    {
      // Holds the field number of the header just read; the switch below dispatches on it.
      int num;
      while ((num = source.ReadFieldHeader()) > 0)
      {
        switch (num)
        {
          case 1: // babyId
            // The instance is only created once a field is seen, and NoteObject registers that new
            // object with the reader. Every branch repeats this check because any field may be the
            // first one.
            if (instance is null) global::ProtoBuf.ProtoReader.NoteObject(instance = new global::Belsavel.Game.UserBabyMessage(), source);
            // If the same field number appears more than once, each read overwrites the last, so
            // the final occurrence wins.
            instance.babyId = source.ReadInt32();
            break;
          case 2: // acquired
            if (instance is null) global::ProtoBuf.ProtoReader.NoteObject(instance = new global::Belsavel.Game.UserBabyMessage(), source);
            // A varint 0 reads as false and any non-zero value reads as true.
            instance.acquired = source.ReadBoolean();
            break;
          case 3: // unlocked
            if (instance is null) global::ProtoBuf.ProtoReader.NoteObject(instance = new global::Belsavel.Game.UserBabyMessage(), source);
            instance.unlocked = source.ReadBoolean();
            break;
          case 4: // dialogSeenFlag
            if (instance is null) global::ProtoBuf.ProtoReader.NoteObject(instance = new global::Belsavel.Game.UserBabyMessage(), source);
            instance.dialogSeenFlag = source.ReadInt32();
            break;
          // Unknown field numbers are skipped instead of rejected, so data that carries extra
          // fields still loads. The instance is still created on this path.
          default:
            if (instance is null) global::ProtoBuf.ProtoReader.NoteObject(instance = new global::Belsavel.Game.UserBabyMessage(), source);
            source.SkipField();
            break;
        }
      }
      // A message with no fields at all still returns a fresh object rather than null.
      if (instance is null) global::ProtoBuf.ProtoReader.NoteObject(instance = new global::Belsavel.Game.UserBabyMessage(), source);
      return instance;
    }
    /// <summary>
    /// Writes a WorldMapVignetteMessage as fields 1 to 3. The exact-type check throws for any
    /// subclass, because only the fields of this exact type are known here.
    /// </summary>
    private static void Write(global::Belsavel.Game.WorldMapVignetteMessage obj, global::ProtoBuf.ProtoWriter dest)
    {
      global::System.Type type = obj.GetType();
      if(type != typeof(global::Belsavel.Game.WorldMapVignetteMessage))
      {
        global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::Belsavel.Game.WorldMapVignetteMessage), type);
      }
      {
        // levelId is written even when it is 0; this writer does not omit default values.
        int levelId = obj.levelId;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
        global::ProtoBuf.ProtoWriter.WriteInt32(levelId, dest);
      }
      // A null list writes nothing. An empty list also writes nothing, so after a round trip the
      // reader cannot tell empty from null. The list leaves a freshly read instance's field null,
      // or an existing list untouched.
      if (obj.animationNames is {} __dynVal2)
      {
        var __recycleDyn2 = __dynVal2;
        // Each string goes out as its own field 2 record with its own header. The list is not
        // written as one packed block, which is why the reader collects consecutive field 2
        // records into one list.
        for (int i = 0; i < __recycleDyn2.Count; i++)
        {
          string __item = __recycleDyn2[i];
        {
          global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, dest);
          global::ProtoBuf.ProtoWriter.WriteString(__item, dest);
        }
        }
      }
      if (obj.scripts is {} __dynVal3)
      {
        var __recycleDyn3 = __dynVal3;
        for (int i = 0; i < __recycleDyn3.Count; i++)
        {
          // Script messages are nested, so each one needs a length-delimited sub-item rather than
          // a plain value.
          Belsavel.Game.WorldMapVignetteScriptMessage __item = __recycleDyn3[i];
        {
          global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.String, dest);
          global::ProtoBuf.SubItemToken __token
          = global::ProtoBuf.ProtoWriter.StartSubItem(__item, dest);
          // Resolves to the WorldMapVignetteScriptMessage overload further down, which writes the
          // script's own fields 1 to 3.
          Write(__item, dest);
          global::ProtoBuf.ProtoWriter.EndSubItem(__token, dest);
        }
        }
      }
    }
    /// <summary>
    /// Reads a WorldMapVignetteMessage. Repeated fields 2 and 3 are appended to any list the
    /// instance already has, so reading into an existing object adds to its lists rather than
    /// replacing them.
    /// </summary>
    private static global::Belsavel.Game.WorldMapVignetteMessage Read(global::Belsavel.Game.WorldMapVignetteMessage instance, global::ProtoBuf.ProtoReader source)
    {
      int num;
      while ((num = source.ReadFieldHeader()) > 0)
      {
        switch (num)
        {
          case 1: // levelId
            if (instance is null) global::ProtoBuf.ProtoReader.NoteObject(instance = new global::Belsavel.Game.WorldMapVignetteMessage(), source);
            instance.levelId = source.ReadInt32();
            break;
          case 2: // animationNames
            if (instance is null) global::ProtoBuf.ProtoReader.NoteObject(instance = new global::Belsavel.Game.WorldMapVignetteMessage(), source);
            // The existing list is kept and appended to. A new list is created only when the field
            // is null, and it is stored back only in that case, which the reference comparison
            // below detects.
            var __tmp472 = instance.animationNames;
            var __tmp472_orig = __tmp472;
            __tmp472 ??= new global::System.Collections.Generic.List<string>();
            // Remembers the current field number so the do-while can keep taking records with the
            // same number. TryReadFieldHeader advances only when the next header matches it and
            // otherwise leaves that header for the outer while loop.
            int __fieldNumber471 = source.FieldNumber;
            do { __tmp472.Add(source.ReadString()); }
            while (source.TryReadFieldHeader(__fieldNumber471));
            if ((object)__tmp472_orig != (object)__tmp472) instance.animationNames = __tmp472;
            break;
          case 3: // scripts
            if (instance is null) global::ProtoBuf.ProtoReader.NoteObject(instance = new global::Belsavel.Game.WorldMapVignetteMessage(), source);
            var __tmp473 = instance.scripts;
            var __tmp473_orig = __tmp473;
            // Same reuse-or-create rule as animationNames, applied to the list of nested script
            // messages.
            __tmp473 ??= new global::System.Collections.Generic.List<global::Belsavel.Game.WorldMapVignetteScriptMessage>();
            int __fieldNumber472 = source.FieldNumber;
            do
            {
              // Each element is a length-limited sub-item. StartSubItem confines the nested Read
              // to that length, and EndSubItem closes it before the next header is read.
              global::ProtoBuf.SubItemToken __token = global::ProtoBuf.ProtoReader.StartSubItem(source);
              // Passing null makes the script reader create a new object for every element rather
              // than merging into a shared one.
              global::Belsavel.Game.WorldMapVignetteScriptMessage __item = Read((global::Belsavel.Game.WorldMapVignetteScriptMessage)null, source);
              global::ProtoBuf.ProtoReader.EndSubItem(__token, source);
              __tmp473.Add(__item);
            }
            while (source.TryReadFieldHeader(__fieldNumber472));
            if ((object)__tmp473_orig != (object)__tmp473) instance.scripts = __tmp473;
            break;
          default:
            if (instance is null) global::ProtoBuf.ProtoReader.NoteObject(instance = new global::Belsavel.Game.WorldMapVignetteMessage(), source);
            source.SkipField();
            break;
        }
      }
      if (instance is null) global::ProtoBuf.ProtoReader.NoteObject(instance = new global::Belsavel.Game.WorldMapVignetteMessage(), source);
      return instance;
    }
    /// <summary>
    /// Writes a WorldMapVignetteScriptMessage. Fields 1 and 2 are value types and are always
    /// written. Field 3 is written only when the string is not null.
    /// </summary>
    private static void Write(global::Belsavel.Game.WorldMapVignetteScriptMessage obj, global::ProtoBuf.ProtoWriter dest)
    {
      global::System.Type type = obj.GetType();
      if(type != typeof(global::Belsavel.Game.WorldMapVignetteScriptMessage))
      {
        global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::Belsavel.Game.WorldMapVignetteScriptMessage), type);
      }
      {
        int characterPosition = obj.characterPosition;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
        global::ProtoBuf.ProtoWriter.WriteInt32(characterPosition, dest);
      }
      {
        float delay = obj.delay;
        // Fixed32 means the float is stored as four raw bytes rather than a varint, matching the
        // ReadSingle call in the reader below.
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Fixed32, dest);
        global::ProtoBuf.ProtoWriter.WriteSingle(delay, dest);
      }
      if (obj.script is {} __dynVal3)
      {
        {
          global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.String, dest);
          global::ProtoBuf.ProtoWriter.WriteString(__dynVal3, dest);
        }
      }
    }
    /// <summary>
    /// Reads a WorldMapVignetteScriptMessage, whether it is nested in a vignette's scripts list or
    /// standalone. Like the other readers it creates the instance lazily and skips unknown fields.
    /// </summary>
    private static global::Belsavel.Game.WorldMapVignetteScriptMessage Read(global::Belsavel.Game.WorldMapVignetteScriptMessage instance, global::ProtoBuf.ProtoReader source)
    {
      int num;
      while ((num = source.ReadFieldHeader()) > 0)
      {
        switch (num)
        {
          case 1: // characterPosition
            if (instance is null) global::ProtoBuf.ProtoReader.NoteObject(instance = new global::Belsavel.Game.WorldMapVignetteScriptMessage(), source);
            instance.characterPosition = source.ReadInt32();
            break;
          case 2: // delay
            if (instance is null) global::ProtoBuf.ProtoReader.NoteObject(instance = new global::Belsavel.Game.WorldMapVignetteScriptMessage(), source);
            instance.delay = source.ReadSingle();
            break;
          case 3: // script
            if (instance is null) global::ProtoBuf.ProtoReader.NoteObject(instance = new global::Belsavel.Game.WorldMapVignetteScriptMessage(), source);
            {
              // The result is checked before assigning, so a null from ReadString leaves any
              // script value already on the instance in place.
              string __tmp476 = source.ReadString();
              if (__tmp476 is not null) instance.script = __tmp476;
            }
            break;
          default:
            if (instance is null) global::ProtoBuf.ProtoReader.NoteObject(instance = new global::Belsavel.Game.WorldMapVignetteScriptMessage(), source);
            source.SkipField();
            break;
        }
      }
      if (instance is null) global::ProtoBuf.ProtoReader.NoteObject(instance = new global::Belsavel.Game.WorldMapVignetteScriptMessage(), source);
      return instance;
    }
    /// <summary>
    /// Enum writers emit field header 1 followed by the numeric value as a varint. Here 0, 1 and 2
    /// are valid; any other integer cast to WallOrientation, such as 3, reaches ThrowEnumException
    /// and nothing more is written.
    /// </summary>
    private static void Write(global::Belsavel.CellBoard.WallOrientation obj, global::ProtoBuf.ProtoWriter dest)
    {
      global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
      switch (obj)
      {
        case ((global::Belsavel.CellBoard.WallOrientation)(0)):
          global::ProtoBuf.ProtoWriter.WriteInt32((int)0, dest);
          break;
        case ((global::Belsavel.CellBoard.WallOrientation)(1)):
          global::ProtoBuf.ProtoWriter.WriteInt32((int)1, dest);
          break;
        case ((global::Belsavel.CellBoard.WallOrientation)(2)):
          global::ProtoBuf.ProtoWriter.WriteInt32((int)2, dest);
          break;
        default:
          global::ProtoBuf.ProtoWriter.ThrowEnumException(dest, obj);
          break;
      }
    }
    /// <summary>
    /// The incoming value is replaced on every accepted path. An unknown number such as 3 throws
    /// instead of falling through, so the returned value is always 0, 1 or 2.
    /// </summary>
    private static global::Belsavel.CellBoard.WallOrientation Read(global::Belsavel.CellBoard.WallOrientation value, global::ProtoBuf.ProtoReader source)
    {
      int tmp1 = source.ReadInt32();
      switch (tmp1)
      {
        case 0: value = ((global::Belsavel.CellBoard.WallOrientation)(0)); break;
        case 1: value = ((global::Belsavel.CellBoard.WallOrientation)(1)); break;
        case 2: value = ((global::Belsavel.CellBoard.WallOrientation)(2)); break;
        default:
          source.ThrowEnumException(typeof(global::Belsavel.CellBoard.WallOrientation), tmp1);
          break;
      }
      return value;
    }
    /// <summary>
    /// Accepts values 0 to 6. Anything outside that range is rejected by ThrowEnumException rather
    /// than written.
    /// </summary>
    private static void Write(global::Belsavel.Core.Initialization.AppConfig.BuildEnvironment obj, global::ProtoBuf.ProtoWriter dest)
    {
      global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
      switch (obj)
      {
        case ((global::Belsavel.Core.Initialization.AppConfig.BuildEnvironment)(0)):
          global::ProtoBuf.ProtoWriter.WriteInt32((int)0, dest);
          break;
        case ((global::Belsavel.Core.Initialization.AppConfig.BuildEnvironment)(1)):
          global::ProtoBuf.ProtoWriter.WriteInt32((int)1, dest);
          break;
        case ((global::Belsavel.Core.Initialization.AppConfig.BuildEnvironment)(2)):
          global::ProtoBuf.ProtoWriter.WriteInt32((int)2, dest);
          break;
        case ((global::Belsavel.Core.Initialization.AppConfig.BuildEnvironment)(3)):
          global::ProtoBuf.ProtoWriter.WriteInt32((int)3, dest);
          break;
        case ((global::Belsavel.Core.Initialization.AppConfig.BuildEnvironment)(4)):
          global::ProtoBuf.ProtoWriter.WriteInt32((int)4, dest);
          break;
        case ((global::Belsavel.Core.Initialization.AppConfig.BuildEnvironment)(5)):
          global::ProtoBuf.ProtoWriter.WriteInt32((int)5, dest);
          break;
        case ((global::Belsavel.Core.Initialization.AppConfig.BuildEnvironment)(6)):
          global::ProtoBuf.ProtoWriter.WriteInt32((int)6, dest);
          break;
        default:
          global::ProtoBuf.ProtoWriter.ThrowEnumException(dest, obj);
          break;
      }
    }
    /// <summary>
    /// Mirrors the writer above. Numbers 0 to 6 map directly to the enum, and any other number, for
    /// example 7 or -1, throws.
    /// </summary>
    private static global::Belsavel.Core.Initialization.AppConfig.BuildEnvironment Read(global::Belsavel.Core.Initialization.AppConfig.BuildEnvironment value, global::ProtoBuf.ProtoReader source)
    {
      int tmp1 = source.ReadInt32();
      switch (tmp1)
      {
        case 0: value = ((global::Belsavel.Core.Initialization.AppConfig.BuildEnvironment)(0)); break;
        case 1: value = ((global::Belsavel.Core.Initialization.AppConfig.BuildEnvironment)(1)); break;
        case 2: value = ((global::Belsavel.Core.Initialization.AppConfig.BuildEnvironment)(2)); break;
        case 3: value = ((global::Belsavel.Core.Initialization.AppConfig.BuildEnvironment)(3)); break;
        case 4: value = ((global::Belsavel.Core.Initialization.AppConfig.BuildEnvironment)(4)); break;
        case 5: value = ((global::Belsavel.Core.Initialization.AppConfig.BuildEnvironment)(5)); break;
        case 6: value = ((global::Belsavel.Core.Initialization.AppConfig.BuildEnvironment)(6)); break;
        default:
          source.ThrowEnumException(typeof(global::Belsavel.Core.Initialization.AppConfig.BuildEnvironment), tmp1);
          break;
      }
      return value;
    }
    /// <summary>
    /// Values 0 to 2 are matched by named member and written as their fixed numbers. Values 3 to 5
    /// are matched by cast and written as their own integer, so both forms give the same wire
    /// number.
    /// </summary>
    private static void Write(global::Belsavel.Core.API.ErrorMessage.ErrorType obj, global::ProtoBuf.ProtoWriter dest)
    {
      global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
      switch (obj)
      {
        case global::Belsavel.Core.API.ErrorMessage.ErrorType.ERROR_NONE:
          global::ProtoBuf.ProtoWriter.WriteInt32((int)0, dest);
          break;
        case global::Belsavel.Core.API.ErrorMessage.ErrorType.ERROR_LOCAL:
          global::ProtoBuf.ProtoWriter.WriteInt32((int)1, dest);
          break;
        case global::Belsavel.Core.API.ErrorMessage.ErrorType.ERROR_REMOTE_COND:
          global::ProtoBuf.ProtoWriter.WriteInt32((int)2, dest);
          break;
        // Covers 3, 4 and 5 together by writing (int)obj, so for example 4 is written as 4. A
        // value of 6 or more, or a negative one, reaches the default branch and throws.
        case (global::Belsavel.Core.API.ErrorMessage.ErrorType)3: case (global::Belsavel.Core.API.ErrorMessage.ErrorType)4: case (global::Belsavel.Core.API.ErrorMessage.ErrorType)5: global::ProtoBuf.ProtoWriter.WriteInt32((int)obj, dest); break;
        default:
          global::ProtoBuf.ProtoWriter.ThrowEnumException(dest, obj);
          break;
      }
    }
    /// <summary>
    /// Accepts wire numbers 0 to 5. 0 to 2 map to the named members and 3 to 5 are cast straight
    /// through.
    /// </summary>
    private static global::Belsavel.Core.API.ErrorMessage.ErrorType Read(global::Belsavel.Core.API.ErrorMessage.ErrorType value, global::ProtoBuf.ProtoReader source)
    {
      int tmp1 = source.ReadInt32();
      switch (tmp1)
      {
        case 0: value = global::Belsavel.Core.API.ErrorMessage.ErrorType.ERROR_NONE; break;
        case 1: value = global::Belsavel.Core.API.ErrorMessage.ErrorType.ERROR_LOCAL; break;
        case 2: value = global::Belsavel.Core.API.ErrorMessage.ErrorType.ERROR_REMOTE_COND; break;
        // Passes the raw number through the cast, so 3 becomes (ErrorType)3. This covers the same
        // three values the writer handles by cast.
        case 3: case 4: case 5: value = (global::Belsavel.Core.API.ErrorMessage.ErrorType)tmp1; break;
        default:
          source.ThrowEnumException(typeof(global::Belsavel.Core.API.ErrorMessage.ErrorType), tmp1);
          break;
      }
      return value;
    }
    /// <summary>
    /// The accepted set has a gap: 0 to 9 and then 12 to 25. Writing (ItemRewardType)10 or 11
    /// therefore throws even though both lie between valid values.
    /// </summary>
    private static void Write(global::Belsavel.Items.RewardItemMessage.ItemRewardType obj, global::ProtoBuf.ProtoWriter dest)
    {
      global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
      switch (obj)
      {
        case ((global::Belsavel.Items.RewardItemMessage.ItemRewardType)(0)):
          global::ProtoBuf.ProtoWriter.WriteInt32((int)0, dest);
          break;
        case ((global::Belsavel.Items.RewardItemMessage.ItemRewardType)(1)):
          global::ProtoBuf.ProtoWriter.WriteInt32((int)1, dest);
          break;
        case ((global::Belsavel.Items.RewardItemMessage.ItemRewardType)(2)):
          global::ProtoBuf.ProtoWriter.WriteInt32((int)2, dest);
          break;
        case ((global::Belsavel.Items.RewardItemMessage.ItemRewardType)(3)):
          global::ProtoBuf.ProtoWriter.WriteInt32((int)3, dest);
          break;
        case ((global::Belsavel.Items.RewardItemMessage.ItemRewardType)(4)):
          global::ProtoBuf.ProtoWriter.WriteInt32((int)4, dest);
          break;
        case ((global::Belsavel.Items.RewardItemMessage.ItemRewardType)(5)):
          global::ProtoBuf.ProtoWriter.WriteInt32((int)5, dest);
          break;
        case ((global::Belsavel.Items.RewardItemMessage.ItemRewardType)(6)):
          global::ProtoBuf.ProtoWriter.WriteInt32((int)6, dest);
          break;
        case ((global::Belsavel.Items.RewardItemMessage.ItemRewardType)(7)):
          global::ProtoBuf.ProtoWriter.WriteInt32((int)7, dest);
          break;
        case ((global::Belsavel.Items.RewardItemMessage.ItemRewardType)(8)):
          global::ProtoBuf.ProtoWriter.WriteInt32((int)8, dest);
          break;
        case ((global::Belsavel.Items.RewardItemMessage.ItemRewardType)(9)):
          global::ProtoBuf.ProtoWriter.WriteInt32((int)9, dest);
          break;
        case ((global::Belsavel.Items.RewardItemMessage.ItemRewardType)(12)):
          global::ProtoBuf.ProtoWriter.WriteInt32((int)12, dest);
          break;
        case ((global::Belsavel.Items.RewardItemMessage.ItemRewardType)(13)):
          global::ProtoBuf.ProtoWriter.WriteInt32((int)13, dest);
          break;
        case ((global::Belsavel.Items.RewardItemMessage.ItemRewardType)(14)):
          global::ProtoBuf.ProtoWriter.WriteInt32((int)14, dest);
          break;
        case ((global::Belsavel.Items.RewardItemMessage.ItemRewardType)(15)):
          global::ProtoBuf.ProtoWriter.WriteInt32((int)15, dest);
          break;
        case ((global::Belsavel.Items.RewardItemMessage.ItemRewardType)(16)):
          global::ProtoBuf.ProtoWriter.WriteInt32((int)16, dest);
          break;
        case ((global::Belsavel.Items.RewardItemMessage.ItemRewardType)(17)):
          global::ProtoBuf.ProtoWriter.WriteInt32((int)17, dest);
          break;
        case ((global::Belsavel.Items.RewardItemMessage.ItemRewardType)(18)):
          global::ProtoBuf.ProtoWriter.WriteInt32((int)18, dest);
          break;
        case ((global::Belsavel.Items.RewardItemMessage.ItemRewardType)(19)):
          global::ProtoBuf.ProtoWriter.WriteInt32((int)19, dest);
          break;
        case ((global::Belsavel.Items.RewardItemMessage.ItemRewardType)(20)):
          global::ProtoBuf.ProtoWriter.WriteInt32((int)20, dest);
          break;
        case ((global::Belsavel.Items.RewardItemMessage.ItemRewardType)(21)):
          global::ProtoBuf.ProtoWriter.WriteInt32((int)21, dest);
          break;
        case ((global::Belsavel.Items.RewardItemMessage.ItemRewardType)(22)):
          global::ProtoBuf.ProtoWriter.WriteInt32((int)22, dest);
          break;
        case ((global::Belsavel.Items.RewardItemMessage.ItemRewardType)(23)):
          global::ProtoBuf.ProtoWriter.WriteInt32((int)23, dest);
          break;
        case ((global::Belsavel.Items.RewardItemMessage.ItemRewardType)(24)):
          global::ProtoBuf.ProtoWriter.WriteInt32((int)24, dest);
          break;
        case ((global::Belsavel.Items.RewardItemMessage.ItemRewardType)(25)):
          global::ProtoBuf.ProtoWriter.WriteInt32((int)25, dest);
          break;
        default:
          global::ProtoBuf.ProtoWriter.ThrowEnumException(dest, obj);
          break;
      }
    }
    /// <summary>
    /// Uses the same gap as the writer. A stored 10 or 11 makes this reader throw, as does any
    /// number above 25 or below 0.
    /// </summary>
    private static global::Belsavel.Items.RewardItemMessage.ItemRewardType Read(global::Belsavel.Items.RewardItemMessage.ItemRewardType value, global::ProtoBuf.ProtoReader source)
    {
      int tmp1 = source.ReadInt32();
      switch (tmp1)
      {
        case 0: value = ((global::Belsavel.Items.RewardItemMessage.ItemRewardType)(0)); break;
        case 1: value = ((global::Belsavel.Items.RewardItemMessage.ItemRewardType)(1)); break;
        case 2: value = ((global::Belsavel.Items.RewardItemMessage.ItemRewardType)(2)); break;
        case 3: value = ((global::Belsavel.Items.RewardItemMessage.ItemRewardType)(3)); break;
        case 4: value = ((global::Belsavel.Items.RewardItemMessage.ItemRewardType)(4)); break;
        case 5: value = ((global::Belsavel.Items.RewardItemMessage.ItemRewardType)(5)); break;
        case 6: value = ((global::Belsavel.Items.RewardItemMessage.ItemRewardType)(6)); break;
        case 7: value = ((global::Belsavel.Items.RewardItemMessage.ItemRewardType)(7)); break;
        case 8: value = ((global::Belsavel.Items.RewardItemMessage.ItemRewardType)(8)); break;
        case 9: value = ((global::Belsavel.Items.RewardItemMessage.ItemRewardType)(9)); break;
        // The case list jumps from 9 to 12, so wire numbers 10 and 11 fall to the default branch.
        case 12: value = ((global::Belsavel.Items.RewardItemMessage.ItemRewardType)(12)); break;
        case 13: value = ((global::Belsavel.Items.RewardItemMessage.ItemRewardType)(13)); break;
        case 14: value = ((global::Belsavel.Items.RewardItemMessage.ItemRewardType)(14)); break;
        case 15: value = ((global::Belsavel.Items.RewardItemMessage.ItemRewardType)(15)); break;
        case 16: value = ((global::Belsavel.Items.RewardItemMessage.ItemRewardType)(16)); break;
        case 17: value = ((global::Belsavel.Items.RewardItemMessage.ItemRewardType)(17)); break;
        case 18: value = ((global::Belsavel.Items.RewardItemMessage.ItemRewardType)(18)); break;
        case 19: value = ((global::Belsavel.Items.RewardItemMessage.ItemRewardType)(19)); break;
        case 20: value = ((global::Belsavel.Items.RewardItemMessage.ItemRewardType)(20)); break;
        case 21: value = ((global::Belsavel.Items.RewardItemMessage.ItemRewardType)(21)); break;
        case 22: value = ((global::Belsavel.Items.RewardItemMessage.ItemRewardType)(22)); break;
        case 23: value = ((global::Belsavel.Items.RewardItemMessage.ItemRewardType)(23)); break;
        case 24: value = ((global::Belsavel.Items.RewardItemMessage.ItemRewardType)(24)); break;
        case 25: value = ((global::Belsavel.Items.RewardItemMessage.ItemRewardType)(25)); break;
        default:
          source.ThrowEnumException(typeof(global::Belsavel.Items.RewardItemMessage.ItemRewardType), tmp1);
          break;
      }
      return value;
    }
    /// <summary>
    /// Accepts AssetQuality values 0 to 3 only, each written as the same number under field 1.
    /// </summary>
    private static void Write(global::Belsavel.Core.AssetQuality obj, global::ProtoBuf.ProtoWriter dest)
    {
      global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
      switch (obj)
      {
        case ((global::Belsavel.Core.AssetQuality)(0)):
          global::ProtoBuf.ProtoWriter.WriteInt32((int)0, dest);
          break;
        case ((global::Belsavel.Core.AssetQuality)(1)):
          global::ProtoBuf.ProtoWriter.WriteInt32((int)1, dest);
          break;
        case ((global::Belsavel.Core.AssetQuality)(2)):
          global::ProtoBuf.ProtoWriter.WriteInt32((int)2, dest);
          break;
        case ((global::Belsavel.Core.AssetQuality)(3)):
          global::ProtoBuf.ProtoWriter.WriteInt32((int)3, dest);
          break;
        default:
          global::ProtoBuf.ProtoWriter.ThrowEnumException(dest, obj);
          break;
      }
    }
    /// <summary>
    /// Maps wire numbers 0 to 3 back to AssetQuality and throws for any other, so a stored 4 cannot
    /// be loaded.
    /// </summary>
    private static global::Belsavel.Core.AssetQuality Read(global::Belsavel.Core.AssetQuality value, global::ProtoBuf.ProtoReader source)
    {
      int tmp1 = source.ReadInt32();
      switch (tmp1)
      {
        case 0: value = ((global::Belsavel.Core.AssetQuality)(0)); break;
        case 1: value = ((global::Belsavel.Core.AssetQuality)(1)); break;
        case 2: value = ((global::Belsavel.Core.AssetQuality)(2)); break;
        case 3: value = ((global::Belsavel.Core.AssetQuality)(3)); break;
        default:
          source.ThrowEnumException(typeof(global::Belsavel.Core.AssetQuality), tmp1);
          break;
      }
      return value;
    }
    /// <summary>
    /// Accepts Direction values 0 to 3 only. Any other cast value reaches ThrowEnumException.
    /// </summary>
    private static void Write(global::Belsavel.Core.Direction obj, global::ProtoBuf.ProtoWriter dest)
    {
      global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
      switch (obj)
      {
        case ((global::Belsavel.Core.Direction)(0)):
          global::ProtoBuf.ProtoWriter.WriteInt32((int)0, dest);
          break;
        case ((global::Belsavel.Core.Direction)(1)):
          global::ProtoBuf.ProtoWriter.WriteInt32((int)1, dest);
          break;
        case ((global::Belsavel.Core.Direction)(2)):
          global::ProtoBuf.ProtoWriter.WriteInt32((int)2, dest);
          break;
        case ((global::Belsavel.Core.Direction)(3)):
          global::ProtoBuf.ProtoWriter.WriteInt32((int)3, dest);
          break;
        default:
          global::ProtoBuf.ProtoWriter.ThrowEnumException(dest, obj);
          break;
      }
    }
    /// <summary>
    /// Maps wire numbers 0 to 3 back to Direction. Any other number throws rather than producing an
    /// unnamed enum value.
    /// </summary>
    private static global::Belsavel.Core.Direction Read(global::Belsavel.Core.Direction value, global::ProtoBuf.ProtoReader source)
    {
      int tmp1 = source.ReadInt32();
      switch (tmp1)
      {
        case 0: value = ((global::Belsavel.Core.Direction)(0)); break;
        case 1: value = ((global::Belsavel.Core.Direction)(1)); break;
        case 2: value = ((global::Belsavel.Core.Direction)(2)); break;
        case 3: value = ((global::Belsavel.Core.Direction)(3)); break;
        default:
          source.ThrowEnumException(typeof(global::Belsavel.Core.Direction), tmp1);
          break;
      }
      return value;
    }
    /// <summary>
    /// Accepts Anchor values 0 to 8, each written unchanged as a varint after field header 1.
    /// </summary>
    private static void Write(global::Belsavel.Core.Anchor obj, global::ProtoBuf.ProtoWriter dest)
    {
      global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
      switch (obj)
      {
        case ((global::Belsavel.Core.Anchor)(0)):
          global::ProtoBuf.ProtoWriter.WriteInt32((int)0, dest);
          break;
        case ((global::Belsavel.Core.Anchor)(1)):
          global::ProtoBuf.ProtoWriter.WriteInt32((int)1, dest);
          break;
        case ((global::Belsavel.Core.Anchor)(2)):
          global::ProtoBuf.ProtoWriter.WriteInt32((int)2, dest);
          break;
        case ((global::Belsavel.Core.Anchor)(3)):
          global::ProtoBuf.ProtoWriter.WriteInt32((int)3, dest);
          break;
        case ((global::Belsavel.Core.Anchor)(4)):
          global::ProtoBuf.ProtoWriter.WriteInt32((int)4, dest);
          break;
        case ((global::Belsavel.Core.Anchor)(5)):
          global::ProtoBuf.ProtoWriter.WriteInt32((int)5, dest);
          break;
        case ((global::Belsavel.Core.Anchor)(6)):
          global::ProtoBuf.ProtoWriter.WriteInt32((int)6, dest);
          break;
        case ((global::Belsavel.Core.Anchor)(7)):
          global::ProtoBuf.ProtoWriter.WriteInt32((int)7, dest);
          break;
        case ((global::Belsavel.Core.Anchor)(8)):
          global::ProtoBuf.ProtoWriter.WriteInt32((int)8, dest);
          break;
        default:
          global::ProtoBuf.ProtoWriter.ThrowEnumException(dest, obj);
          break;
      }
    }
    /// <summary>
    /// Maps wire numbers 0 to 8 back to Anchor. A number such as 9 throws, so an out-of-range
    /// anchor never reaches the caller.
    /// </summary>
    private static global::Belsavel.Core.Anchor Read(global::Belsavel.Core.Anchor value, global::ProtoBuf.ProtoReader source)
    {
      int tmp1 = source.ReadInt32();
      switch (tmp1)
      {
        case 0: value = ((global::Belsavel.Core.Anchor)(0)); break;
        case 1: value = ((global::Belsavel.Core.Anchor)(1)); break;
        case 2: value = ((global::Belsavel.Core.Anchor)(2)); break;
        case 3: value = ((global::Belsavel.Core.Anchor)(3)); break;
        case 4: value = ((global::Belsavel.Core.Anchor)(4)); break;
        case 5: value = ((global::Belsavel.Core.Anchor)(5)); break;
        case 6: value = ((global::Belsavel.Core.Anchor)(6)); break;
        case 7: value = ((global::Belsavel.Core.Anchor)(7)); break;
        case 8: value = ((global::Belsavel.Core.Anchor)(8)); break;
        default:
          source.ThrowEnumException(typeof(global::Belsavel.Core.Anchor), tmp1);
          break;
      }
      return value;
    }
  }
}
#pragma warning restore CS1591, CS0612, NullableWarnings
