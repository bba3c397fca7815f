/*
 * Reads and writes protobuf wire data by hand for five message types, as part of the GarnoLor type
 * model. Each Write emits its fields onto a ProtoWriter in ascending field-number order. Each Read
 * pulls field headers from a ProtoReader until the current message or sub-item ends. Nested
 * messages and repeated entries are framed with StartSubItem/EndSubItem tokens and passed to the
 * matching GarnoLor overload, so the craft queue's Read and Write recurse into the craft-state
 * pair. Every Read creates its target lazily, registers it with NoteObject, skips field numbers it
 * does not know, and never returns null.
 */
using System;
using System.Collections.Generic;

namespace Belsavel.Core.Protobuf
{
  public sealed partial class GarnoLor : global::ProtoBuf.Meta.TypeModel
  {

    /// <summary>
    /// Fills the given UserExpansionMessage, or a new one if instance is null. Field 1 goes to
    /// expansionId, field 2 to matureTime as a 64-bit value, and field 3 to state. If a field
    /// number appears twice, the value read last wins.
    /// </summary>
    private static Belsavel.CellBoard.UserExpansionMessage Read(Belsavel.CellBoard.UserExpansionMessage instance, global::ProtoBuf.ProtoReader source)
    {
      int num;
      // ReadFieldHeader returns 0 at the end of the message or of the enclosing sub-item, which
      // ends the loop. The nested ifs dispatch on the field number: 1, 2, 3, or anything else.
      while ((num = source.ReadFieldHeader()) > 0)
      {
        if (num != 1)
        {
          if (num != 2)
          {
            if (num != 3)
            {
              // The object is created on the first field of any number, even an unknown one, so
              // NoteObject registers it with the reader before any of its data is consumed.
              if (instance == null)
              {
                Belsavel.CellBoard.UserExpansionMessage automsg = new Belsavel.CellBoard.UserExpansionMessage();
                global::ProtoBuf.ProtoReader.NoteObject(automsg, source);
                instance = automsg;
              }
              // SkipField consumes the unknown field's payload according to its wire type, so the
              // next header is read from the right position.
              source.SkipField();
            }
            else
            {
              if (instance == null)
              {
                Belsavel.CellBoard.UserExpansionMessage automsg2 = new Belsavel.CellBoard.UserExpansionMessage();
                global::ProtoBuf.ProtoReader.NoteObject(automsg2, source);
                instance = automsg2;
              }
              // Read as a plain varint int32, which matches the Variant wire type the writers in
              // this class use for int fields.
              int num2 = source.ReadInt32();
              instance.state = num2;
            }
          }
          else
          {
            if (instance == null)
            {
              Belsavel.CellBoard.UserExpansionMessage automsg3 = new Belsavel.CellBoard.UserExpansionMessage();
              global::ProtoBuf.ProtoReader.NoteObject(automsg3, source);
              instance = automsg3;
            }
            long num3 = source.ReadInt64();
            instance.matureTime = num3;
          }
        }
        else
        {
          if (instance == null)
          {
            Belsavel.CellBoard.UserExpansionMessage automsg4 = new Belsavel.CellBoard.UserExpansionMessage();
            global::ProtoBuf.ProtoReader.NoteObject(automsg4, source);
            instance = automsg4;
          }
          int num4 = source.ReadInt32();
          instance.expansionId = num4;
        }
      }
      // A message with no fields at all still produces a new registered object holding default
      // values, so callers never get null back.
      if (instance == null)
      {
        Belsavel.CellBoard.UserExpansionMessage automsg5 = new Belsavel.CellBoard.UserExpansionMessage();
        global::ProtoBuf.ProtoReader.NoteObject(automsg5, source);
        instance = automsg5;
      }
      return instance;
    }

    /// <summary>
    /// Writes currencyId as field 1 and capAmount as 64-bit field 2, both as varints. Both are
    /// written every time, even when zero, so a reader always sees two fields.
    /// </summary>
    private static void Write(Belsavel.Currency.UserGameCurrencyCapMessage instance, global::ProtoBuf.ProtoWriter dest)
    {
      // Only the exact message type is accepted; any derived runtime type goes to
      // ThrowUnexpectedSubtype, which throws before anything is written.
      if (instance.GetType() != typeof(Belsavel.Currency.UserGameCurrencyCapMessage))
      {
        ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(Belsavel.Currency.UserGameCurrencyCapMessage), instance.GetType());
      }
      int currencyId = instance.currencyId;
      global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
      // A small positive id such as 5 takes a single varint byte. A negative int32 is
      // sign-extended and takes ten bytes under protobuf varint rules.
      global::ProtoBuf.ProtoWriter.WriteInt32(currencyId, dest);
      long capAmount = instance.capAmount;
      global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, dest);
      global::ProtoBuf.ProtoWriter.WriteInt64(capAmount, dest);
    }

    /// <summary>
    /// Mirror of the Write above: field 1 sets currencyId, field 2 sets capAmount, and any other
    /// field number is skipped. A missing field leaves the member at whatever value the instance
    /// already had, or at its default for a new object.
    /// </summary>
    private static Belsavel.Currency.UserGameCurrencyCapMessage Read(Belsavel.Currency.UserGameCurrencyCapMessage instance, global::ProtoBuf.ProtoReader source)
    {
      int num;
      while ((num = source.ReadFieldHeader()) > 0)
      {
        if (num != 1)
        {
          if (num != 2)
          {
            if (instance == null)
            {
              Belsavel.Currency.UserGameCurrencyCapMessage automsg = new Belsavel.Currency.UserGameCurrencyCapMessage();
              global::ProtoBuf.ProtoReader.NoteObject(automsg, source);
              instance = automsg;
            }
            source.SkipField();
          }
          else
          {
            if (instance == null)
            {
              Belsavel.Currency.UserGameCurrencyCapMessage automsg2 = new Belsavel.Currency.UserGameCurrencyCapMessage();
              global::ProtoBuf.ProtoReader.NoteObject(automsg2, source);
              instance = automsg2;
            }
            // Read as int64 to match the WriteInt64 used for field 2; reading it with ReadInt32
            // could reject values beyond the 32-bit range.
            long capAmount = source.ReadInt64();
            instance.capAmount = capAmount;
          }
        }
        else
        {
          if (instance == null)
          {
            Belsavel.Currency.UserGameCurrencyCapMessage automsg3 = new Belsavel.Currency.UserGameCurrencyCapMessage();
            global::ProtoBuf.ProtoReader.NoteObject(automsg3, source);
            instance = automsg3;
          }
          int currencyId = source.ReadInt32();
          instance.currencyId = currencyId;
        }
      }
      // An empty payload still yields a registered, default-valued object rather than null.
      if (instance == null)
      {
        Belsavel.Currency.UserGameCurrencyCapMessage automsg4 = new Belsavel.Currency.UserGameCurrencyCapMessage();
        global::ProtoBuf.ProtoReader.NoteObject(automsg4, source);
        instance = automsg4;
      }
      return instance;
    }

    /// <summary>
    /// Writes craftQueueId (1), unlockedSlots (2), one entry per queued craft (3), then startTime
    /// (4). Each entry is serialized through the craft-state overload.
    /// </summary>
    private static void Write(Belsavel.GlobalCraftQueue.UserGlobalCraftQueueMessage instance, global::ProtoBuf.ProtoWriter dest)
    {
      if (instance.GetType() != typeof(Belsavel.GlobalCraftQueue.UserGlobalCraftQueueMessage))
      {
        global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(Belsavel.GlobalCraftQueue.UserGlobalCraftQueueMessage), instance.GetType());
      }
      int craftQueueId = instance.craftQueueId;
      global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
      global::ProtoBuf.ProtoWriter.WriteInt32(craftQueueId, dest);
      int unlockedSlots = instance.unlockedSlots;
      global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, dest);
      global::ProtoBuf.ProtoWriter.WriteInt32(unlockedSlots, dest);
      // A null list and an empty list both write nothing for field 3, so a reader cannot tell them
      // apart.
      List<Belsavel.GlobalCraftQueue.UserGlobalCraftStateMessage> __queueCrafts = instance._queueCrafts;
      if (__queueCrafts != null)
      {
        using (List<Belsavel.GlobalCraftQueue.UserGlobalCraftStateMessage>.Enumerator enumerator = __queueCrafts.GetEnumerator())
        {
          while (enumerator.MoveNext())
          {
            Belsavel.GlobalCraftQueue.UserGlobalCraftStateMessage userGlobalCraftStateMessage = enumerator.Current;
            // Each craft is its own length-delimited field-3 record rather than a packed array, so
            // three crafts produce three field-3 headers in a row.
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.String, dest);
            // StartSubItem and EndSubItem bracket the nested write so the writer can prefix the
            // entry with its byte length. Each token must be handed back to EndSubItem in matching
            // nesting order.
            global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoWriter.StartSubItem(userGlobalCraftStateMessage, dest);
            GarnoLor.Write(userGlobalCraftStateMessage, dest);
            global::ProtoBuf.ProtoWriter.EndSubItem(token, dest);
          }
        }
      }
      // startTime is written after the list so field numbers stay ascending.
      long startTime = instance.startTime;
      global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Variant, dest);
      global::ProtoBuf.ProtoWriter.WriteInt64(startTime, dest);
    }

    /// <summary>
    /// Reads craftQueueId, unlockedSlots and startTime as scalars, and collects field-3 records
    /// into _queueCrafts. Each record is decoded by the craft-state Read inside its own sub-item.
    /// </summary>
    private static Belsavel.GlobalCraftQueue.UserGlobalCraftQueueMessage Read(Belsavel.GlobalCraftQueue.UserGlobalCraftQueueMessage instance, global::ProtoBuf.ProtoReader source)
    {
      int num;
      while ((num = source.ReadFieldHeader()) > 0)
      {
        if (num != 1)
        {
          if (num != 2)
          {
            if (num != 3)
            {
              if (num != 4)
              {
                if (instance == null)
                {
                  Belsavel.GlobalCraftQueue.UserGlobalCraftQueueMessage automsg = new Belsavel.GlobalCraftQueue.UserGlobalCraftQueueMessage();
                  ProtoBuf.ProtoReader.NoteObject(automsg, source);
                  instance = automsg;
                }
                source.SkipField();
              }
              else
              {
                if (instance == null)
                {
                  Belsavel.GlobalCraftQueue.UserGlobalCraftQueueMessage automsg2 = new Belsavel.GlobalCraftQueue.UserGlobalCraftQueueMessage();
                  global::ProtoBuf.ProtoReader.NoteObject(automsg2, source);
                  instance = automsg2;
                }
                long num2 = source.ReadInt64();
                instance.startTime = num2;
              }
            }
            else
            {
              if (instance == null)
              {
                Belsavel.GlobalCraftQueue.UserGlobalCraftQueueMessage automsg3 = new Belsavel.GlobalCraftQueue.UserGlobalCraftQueueMessage();
                global::ProtoBuf.ProtoReader.NoteObject(automsg3, source);
                instance = automsg3;
              }
              // Entries are appended to the list already on the instance if there is one;
              // otherwise a new list collects them.
              List<Belsavel.GlobalCraftQueue.UserGlobalCraftStateMessage> arg__queueCrafts = instance._queueCrafts;
              List<Belsavel.GlobalCraftQueue.UserGlobalCraftStateMessage> list = arg__queueCrafts;
              if (arg__queueCrafts == null)
              {
                list = new List<Belsavel.GlobalCraftQueue.UserGlobalCraftStateMessage>();
              }
              // FieldNumber is the header just consumed (3). The do-while below keeps reading
              // entries for as long as the next header is also field 3.
              num = source.FieldNumber;
              do
              {
                // StartSubItem limits the reader to this entry's length prefix, so the nested Read
                // stops at the entry's end instead of running into the next field.
                global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(source);
                // Passing null makes the craft-state Read create a fresh object for every entry.
                Belsavel.GlobalCraftQueue.UserGlobalCraftStateMessage craft = GarnoLor.Read((Belsavel.GlobalCraftQueue.UserGlobalCraftStateMessage)null, source);
                global::ProtoBuf.ProtoReader.EndSubItem(token, source);
                list.Add(craft);
              }
              while (source.TryReadFieldHeader(num));
              // If the instance's own list was used, it has already been filled in place and needs
              // no reassignment; only a newly made list is stored. For example, on a fresh
              // instance with headers 3, 3, 4, 3, the first two crafts go into a new list that
              // becomes _queueCrafts. The later field 3 re-enters this branch and is appended to
              // that same list.
              list = (((object)list == (object)arg__queueCrafts) ? null : list);
              if (list != null)
              {
                instance._queueCrafts = list;
              }
            }
          }
          else
          {
            if (instance == null)
            {
              Belsavel.GlobalCraftQueue.UserGlobalCraftQueueMessage automsg4 = new Belsavel.GlobalCraftQueue.UserGlobalCraftQueueMessage();
              global::ProtoBuf.ProtoReader.NoteObject(automsg4, source);
              instance = automsg4;
            }
            int num3 = source.ReadInt32();
            instance.unlockedSlots = num3;
          }
        }
        else
        {
          if (instance == null)
          {
            Belsavel.GlobalCraftQueue.UserGlobalCraftQueueMessage automsg5 = new Belsavel.GlobalCraftQueue.UserGlobalCraftQueueMessage();
            global::ProtoBuf.ProtoReader.NoteObject(automsg5, source);
            instance = automsg5;
          }
          int num4 = source.ReadInt32();
          instance.craftQueueId = num4;
        }
      }
      // As in the other readers, an empty message still returns a new registered object.
      if (instance == null)
      {
        Belsavel.GlobalCraftQueue.UserGlobalCraftQueueMessage automsg6 = new Belsavel.GlobalCraftQueue.UserGlobalCraftQueueMessage();
        global::ProtoBuf.ProtoReader.NoteObject(automsg6, source);
        instance = automsg6;
      }
      return instance;
    }

    /// <summary>
    /// Writes craftId as field 1 and _state as field 2, both as int32 varints. Both are always
    /// written, even when zero.
    /// </summary>
    private static void Write(Belsavel.GlobalCraftQueue.UserGlobalCraftStateMessage instance, global::ProtoBuf.ProtoWriter dest)
    {
      if (instance.GetType() != typeof(Belsavel.GlobalCraftQueue.UserGlobalCraftStateMessage))
      {
        global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(Belsavel.GlobalCraftQueue.UserGlobalCraftStateMessage), instance.GetType());
      }
      int craftId = instance.craftId;
      global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
      global::ProtoBuf.ProtoWriter.WriteInt32(craftId, dest);
      int _state = instance._state;
      global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, dest);
      global::ProtoBuf.ProtoWriter.WriteInt32(_state, dest);
    }

    /// <summary>
    /// Reads field 1 into craftId and field 2 into _state, and skips anything else. Called with
    /// null for each queue entry, so it normally builds a new object.
    /// </summary>
    private static Belsavel.GlobalCraftQueue.UserGlobalCraftStateMessage Read(Belsavel.GlobalCraftQueue.UserGlobalCraftStateMessage instance, global::ProtoBuf.ProtoReader source)
    {
      int num;
      while ((num = source.ReadFieldHeader()) > 0)
      {
        if (num != 1)
        {
          if (num != 2)
          {
            if (instance == null)
            {
              Belsavel.GlobalCraftQueue.UserGlobalCraftStateMessage automsg = new Belsavel.GlobalCraftQueue.UserGlobalCraftStateMessage();
              global::ProtoBuf.ProtoReader.NoteObject(automsg, source);
              instance = automsg;
            }
            source.SkipField();
          }
          else
          {
            if (instance == null)
            {
              Belsavel.GlobalCraftQueue.UserGlobalCraftStateMessage automsg2 = new Belsavel.GlobalCraftQueue.UserGlobalCraftStateMessage();
              global::ProtoBuf.ProtoReader.NoteObject(automsg2, source);
              instance = automsg2;
            }
            // Field 2 fills the _state field directly, matching what the writer reads from it.
            int num2 = source.ReadInt32();
            instance._state = num2;
          }
        }
        else
        {
          if (instance == null)
          {
            Belsavel.GlobalCraftQueue.UserGlobalCraftStateMessage automsg3 = new Belsavel.GlobalCraftQueue.UserGlobalCraftStateMessage();
            global::ProtoBuf.ProtoReader.NoteObject(automsg3, source);
            instance = automsg3;
          }
          int num3 = source.ReadInt32();
          instance.craftId = num3;
        }
      }
      if (instance == null)
      {
        Belsavel.GlobalCraftQueue.UserGlobalCraftStateMessage automsg4 = new Belsavel.GlobalCraftQueue.UserGlobalCraftStateMessage();
        global::ProtoBuf.ProtoReader.NoteObject(automsg4, source);
        instance = automsg4;
      }
      return instance;
    }

    /// <summary>
    /// Writes the user record in field-number order. Numeric and boolean fields are always emitted,
    /// even when zero or false. Strings, the two nested messages and the item-id list are emitted
    /// only when non-null.
    /// </summary>
    private static void Write(Belsavel.Core.GameContext.UserInfoMessage instance, global::ProtoBuf.ProtoWriter dest)
    {
      if (instance.GetType() != typeof(Belsavel.Core.GameContext.UserInfoMessage))
      {
        global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(Belsavel.Core.GameContext.UserInfoMessage), instance.GetType());
      }
      int id = instance.id;
      global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
      global::ProtoBuf.ProtoWriter.WriteInt32(id, dest);
      string mobId = instance.mobId;
      // A null string leaves field 2 out entirely, while an empty string is still written as a
      // zero-length field.
      if (mobId != null)
      {
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, dest);
        global::ProtoBuf.ProtoWriter.WriteString(mobId, dest);
      }
      string name = instance.name;
      if (name != null)
      {
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.String, dest);
        global::ProtoBuf.ProtoWriter.WriteString(name, dest);
      }
      string accountName = instance.accountName;
      if (accountName != null)
      {
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.String, dest);
        global::ProtoBuf.ProtoWriter.WriteString(accountName, dest);
      }
      int level = instance.level;
      global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.Variant, dest);
      global::ProtoBuf.ProtoWriter.WriteInt32(level, dest);
      // Field 6 carries a 32-bit value and field 23 carries a separate 64-bit experience value;
      // both are written on every call.
      int experience_DEPRECATED = instance.experience_DEPRECATED;
      global::ProtoBuf.ProtoWriter.WriteFieldHeader(6, global::ProtoBuf.WireType.Variant, dest);
      global::ProtoBuf.ProtoWriter.WriteInt32(experience_DEPRECATED, dest);
      int energy = instance.energy;
      global::ProtoBuf.ProtoWriter.WriteFieldHeader(7, global::ProtoBuf.WireType.Variant, dest);
      global::ProtoBuf.ProtoWriter.WriteInt32(energy, dest);
      int maxEnergy = instance.maxEnergy;
      global::ProtoBuf.ProtoWriter.WriteFieldHeader(8, global::ProtoBuf.WireType.Variant, dest);
      global::ProtoBuf.ProtoWriter.WriteInt32(maxEnergy, dest);
      int cash = instance.cash;
      global::ProtoBuf.ProtoWriter.WriteFieldHeader(9, global::ProtoBuf.WireType.Variant, dest);
      global::ProtoBuf.ProtoWriter.WriteInt32(cash, dest);
      int cash2 = instance.cash2;
      global::ProtoBuf.ProtoWriter.WriteFieldHeader(10, global::ProtoBuf.WireType.Variant, dest);
      global::ProtoBuf.ProtoWriter.WriteInt32(cash2, dest);
      int favorAmount = instance.favorAmount;
      global::ProtoBuf.ProtoWriter.WriteFieldHeader(11, global::ProtoBuf.WireType.Variant, dest);
      global::ProtoBuf.ProtoWriter.WriteInt32(favorAmount, dest);
      string facebookId = instance.facebookId;
      if (facebookId != null)
      {
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(12, global::ProtoBuf.WireType.String, dest);
        global::ProtoBuf.ProtoWriter.WriteString(facebookId, dest);
      }
      string avatar = instance.avatar;
      if (avatar != null)
      {
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(13, global::ProtoBuf.WireType.String, dest);
        global::ProtoBuf.ProtoWriter.WriteString(avatar, dest);
      }
      // The progress message is written through its own GarnoLor overload inside a length-prefixed
      // sub-item. A null progress leaves field 14 out.
      Belsavel.Core.GameContext.UserProgressMessage progress = instance.progress;
      if (progress != null)
      {
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(14, global::ProtoBuf.WireType.String, dest);
        global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoWriter.StartSubItem(progress, dest);
        GarnoLor.Write(progress, dest);
        global::ProtoBuf.ProtoWriter.EndSubItem(token, dest);
      }
      // Same framing as progress, under field 15. A null settings object omits the field.
      Belsavel.Core.GameContext.UserSettingsMessage settings = instance.settings;
      if (settings != null)
      {
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(15, global::ProtoBuf.WireType.String, dest);
        global::ProtoBuf.SubItemToken token2 = global::ProtoBuf.ProtoWriter.StartSubItem(settings, dest);
        GarnoLor.Write(settings, dest);
        global::ProtoBuf.ProtoWriter.EndSubItem(token2, dest);
      }
      // From field 16 on, every header takes two bytes, because tag (16<<3)|0 = 128 is more than
      // the 127 a single varint byte holds.
      int serverTime = instance.serverTime;
      global::ProtoBuf.ProtoWriter.WriteFieldHeader(16, global::ProtoBuf.WireType.Variant, dest);
      global::ProtoBuf.ProtoWriter.WriteInt32(serverTime, dest);
      int energyLastCheckpoint = instance.energyLastCheckpoint;
      global::ProtoBuf.ProtoWriter.WriteFieldHeader(17, global::ProtoBuf.WireType.Variant, dest);
      global::ProtoBuf.ProtoWriter.WriteInt32(energyLastCheckpoint, dest);
      int happiness = instance.happiness;
      global::ProtoBuf.ProtoWriter.WriteFieldHeader(18, global::ProtoBuf.WireType.Variant, dest);
      global::ProtoBuf.ProtoWriter.WriteInt32(happiness, dest);
      // Each id becomes its own field-19 string record, in list order. A null or empty list writes
      // no field-19 records.
      List<string> unlockedItemIds = instance.unlockedItemIds;
      if (unlockedItemIds != null)
      {
        using (List<string>.Enumerator enumerator = unlockedItemIds.GetEnumerator())
        {
          while (enumerator.MoveNext())
          {
            string value = enumerator.Current;
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(19, global::ProtoBuf.WireType.String, dest);
            global::ProtoBuf.ProtoWriter.WriteString(value, dest);
          }
        }
      }
      long cashLastCheckpoint = instance.cashLastCheckpoint;
      global::ProtoBuf.ProtoWriter.WriteFieldHeader(20, global::ProtoBuf.WireType.Variant, dest);
      global::ProtoBuf.ProtoWriter.WriteInt64(cashLastCheckpoint, dest);
      // Booleans go out as varint 0 or 1 under the Variant wire type.
      bool isPayer = instance.isPayer;
      global::ProtoBuf.ProtoWriter.WriteFieldHeader(21, global::ProtoBuf.WireType.Variant, dest);
      global::ProtoBuf.ProtoWriter.WriteBoolean(isPayer, dest);
      // This local named source holds an int taken from the instance; it is not a ProtoReader.
      int source = instance.source;
      global::ProtoBuf.ProtoWriter.WriteFieldHeader(22, global::ProtoBuf.WireType.Variant, dest);
      global::ProtoBuf.ProtoWriter.WriteInt32(source, dest);
      long experience = instance.experience;
      global::ProtoBuf.ProtoWriter.WriteFieldHeader(23, global::ProtoBuf.WireType.Variant, dest);
      global::ProtoBuf.ProtoWriter.WriteInt64(experience, dest);
      // lastPurchaseTime is written as 32 bits, while createdTime below is written as 64 bits, so
      // a reader must use the matching width for each.
      int lastPurchaseTime = instance.lastPurchaseTime;
      global::ProtoBuf.ProtoWriter.WriteFieldHeader(24, global::ProtoBuf.WireType.Variant, dest);
      global::ProtoBuf.ProtoWriter.WriteInt32(lastPurchaseTime, dest);
      long createdTime = instance.createdTime;
      global::ProtoBuf.ProtoWriter.WriteFieldHeader(25, global::ProtoBuf.WireType.Variant, dest);
      global::ProtoBuf.ProtoWriter.WriteInt64(createdTime, dest);
      // Field numbers jump from 25 to 50, then to 100 and 101, and then to 110 through 112. A
      // reader must use these exact numbers.
      bool isTestingUser = instance.isTestingUser;
      global::ProtoBuf.ProtoWriter.WriteFieldHeader(50, global::ProtoBuf.WireType.Variant, dest);
      global::ProtoBuf.ProtoWriter.WriteBoolean(isTestingUser, dest);
      bool receivedFbInitialLoginBonus = instance.receivedFbInitialLoginBonus;
      global::ProtoBuf.ProtoWriter.WriteFieldHeader(100, global::ProtoBuf.WireType.Variant, dest);
      global::ProtoBuf.ProtoWriter.WriteBoolean(receivedFbInitialLoginBonus, dest);
      bool loggedInToFbAtLeastOnce = instance.loggedInToFbAtLeastOnce;
      global::ProtoBuf.ProtoWriter.WriteFieldHeader(101, global::ProtoBuf.WireType.Variant, dest);
      global::ProtoBuf.ProtoWriter.WriteBoolean(loggedInToFbAtLeastOnce, dest);
      // The three fields from 110 to 112 are always written, even when they are zero.
      long interstitialAdsNextAvailableTimestamp = instance.interstitialAdsNextAvailableTimestamp;
      global::ProtoBuf.ProtoWriter.WriteFieldHeader(110, global::ProtoBuf.WireType.Variant, dest);
      global::ProtoBuf.ProtoWriter.WriteInt64(interstitialAdsNextAvailableTimestamp, dest);
      long interstitialAdsLastSeenDayTimestamp = instance.interstitialAdsLastSeenDayTimestamp;
      global::ProtoBuf.ProtoWriter.WriteFieldHeader(111, global::ProtoBuf.WireType.Variant, dest);
      global::ProtoBuf.ProtoWriter.WriteInt64(interstitialAdsLastSeenDayTimestamp, dest);
      int interstitialAdsViewCountToday = instance.interstitialAdsViewCountToday;
      global::ProtoBuf.ProtoWriter.WriteFieldHeader(112, global::ProtoBuf.WireType.Variant, dest);
      global::ProtoBuf.ProtoWriter.WriteInt32(interstitialAdsViewCountToday, dest);
    }
  }
}
