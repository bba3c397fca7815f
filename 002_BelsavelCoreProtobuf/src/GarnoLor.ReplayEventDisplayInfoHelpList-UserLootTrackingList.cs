/*
 * Serializes and deserializes list-wrapper messages as static Write and Read overloads on a
 * protobuf-net TypeModel subclass, using the low-level ProtoWriter and ProtoReader. Each wrapper
 * holds one array, values, sent as repeated field 1. Each element is encoded as a length-delimited
 * sub-message by its own element type's Write or Read overload. Writing walks the array and emits
 * a header plus a nested sub-item for each non-null element. Reading loops over field headers,
 * creates the wrapper lazily, skips every field other than 1, and gathers each run of consecutive
 * field-1 items into a new array. All state lives in the reader or writer passed in, and every
 * sub-item must be opened and closed in matching pairs around the nested call.
 */
namespace Belsavel.Core.Protobuf
{
	using System;

	using ProtoBuf;
	using ProtoBuf.Meta;

	public sealed partial class GarnoLor : TypeModel
	{
	    /// <summary>
	    /// Writes only the wrapper's repeated elements, here StringToStringDictionaryMessage items;
	    /// any framing around the wrapper itself is the caller's job, just as this loop frames each
	    /// element. obj must be non-null, because obj.GetType() is evaluated first and would throw
	    /// NullReferenceException on null.
	    /// </summary>
	    private static void Write(Belsavel.ReplayEvent.ReplayEventDisplayInfoHelpListMessage obj,ProtoWriter writer)
		{
		    // Requires an exact runtime type match: an instance of a derived class fails this
		    // check and is handed to ThrowUnexpectedSubtype instead of being written as the base
		    // type.
		    if(obj.GetType()!=typeof(Belsavel.ReplayEvent.ReplayEventDisplayInfoHelpListMessage)){ThrowUnexpectedSubtype(typeof(Belsavel.ReplayEvent.ReplayEventDisplayInfoHelpListMessage),obj.GetType());}
		    // A null array and an empty array both produce no bytes, so Read cannot tell them
		    // apart and leaves values unassigned in either case.
		    if(obj.values!=null)
		    {
		        foreach(var item in obj.values)
		        {
		            // Null elements are dropped, not encoded: writing [a, null, b] emits two
		            // field-1 entries, and reading them back yields an array of length 2 holding a
		            // and b.
		            if(item!=null)
		            {
		                // Field 1 with WireType.String marks a length-prefixed payload.
		                // StartSubItem opens the nested item, the element's Write overload fills
		                // the body, and EndSubItem closes it and records its length. The three
		                // calls must stay in this order and must be paired, or the enclosing
		                // length is wrong.
		                ProtoWriter.WriteFieldHeader(1,WireType.String,writer);
		                {var token=ProtoWriter.StartSubItem(item,writer);Write(item,writer);ProtoWriter.EndSubItem(token,writer);}
		            }
		        }
		    }
		}
	    /// <summary>
	    /// Returns the wrapper, allocating it when obj is null. Callers pass a null cast to this
	    /// type, which picks this overload by its static type and lets the method create the
	    /// result.
	    /// </summary>
	    private static Belsavel.ReplayEvent.ReplayEventDisplayInfoHelpListMessage Read(Belsavel.ReplayEvent.ReplayEventDisplayInfoHelpListMessage obj,ProtoReader reader)
		{
		    int field;
		    // ReadFieldHeader returns 0 at the end of the current sub-item or stream, which ends
		    // the loop. Inside a nested item, the bound set by the caller's StartSubItem keeps the
		    // loop from reading past this message.
		    while((field=reader.ReadFieldHeader()) > 0)
			{
			    // Field numbers other than 1 are unknown to this message. They are skipped
			    // together with their payload, so input carrying extra fields still decodes.
			    if(field!=1)
				{
				    // NoteObject registers the instance with the reader right after construction,
				    // before any further reads. Creating it even on this path means a message that
				    // holds only unknown fields still returns a wrapper.
				    if(obj == null){obj = new Belsavel.ReplayEvent.ReplayEventDisplayInfoHelpListMessage();ProtoReader.NoteObject(obj,reader);}
				    // SkipField uses the wire type from the header just read to step over exactly
				    // that field's payload.
				    reader.SkipField();
				    continue;
				}
			    // Creation is repeated here because a field-1 header may be the first header seen.
			    // The block that follows saves the field number and reads one sub-item per
			    // element. It continues while TryReadFieldHeader finds that same number next,
			    // leaving any other header for the outer loop. For input 1,1,1,2 the run builds a
			    // 3-element array, and field 2 is skipped on the next pass. Each run assigns a
			    // fresh array to values, so for input 1,2,1 only the last run's single item
			    // remains.
			    if(obj==null){obj=new Belsavel.ReplayEvent.ReplayEventDisplayInfoHelpListMessage();ProtoReader.NoteObject(obj,reader);}
			    {var list=new System.Collections.Generic.List<StringToStringDictionaryMessage>();var fieldNumber=reader.FieldNumber;do{var token=ProtoReader.StartSubItem(reader);var value=Read((StringToStringDictionaryMessage)null,reader);ProtoReader.EndSubItem(token,reader);list.Add(value);}while(reader.TryReadFieldHeader(fieldNumber));var values=new StringToStringDictionaryMessage[list.Count];list.CopyTo(values,0);obj.values=values;}
			}
		    // obj is still null here only if no field header was read at all, for example in a
		    // zero-length sub-item. In that case an empty wrapper with values unassigned is
		    // returned, so the result is never null.
		    if(obj==null){obj=new Belsavel.ReplayEvent.ReplayEventDisplayInfoHelpListMessage();ProtoReader.NoteObject(obj,reader);}
		    return obj;
		}
	    /// <summary>
	    /// Writes the leaderboard wrapper by the same rules: the exact-type check, then one
	    /// length-delimited field-1 entry for each non-null ReplayEventLeaderboardUserMessage.
	    /// </summary>
	    private static void Write(Belsavel.ReplayEvent.ReplayEventLeaderboardUserListMessage obj,ProtoWriter writer)
		{
		    if(obj.GetType()!=typeof(Belsavel.ReplayEvent.ReplayEventLeaderboardUserListMessage)){ThrowUnexpectedSubtype(typeof(Belsavel.ReplayEvent.ReplayEventLeaderboardUserListMessage),obj.GetType());}
		    if(obj.values!=null)
		    {
		        foreach(var item in obj.values)
		        {
		            if(item!=null)
		            {
		                ProtoWriter.WriteFieldHeader(1,WireType.String,writer);
		                {var token=ProtoWriter.StartSubItem(item,writer);Write(item,writer);ProtoWriter.EndSubItem(token,writer);}
		            }
		        }
		    }
		}
	    /// <summary>
	    /// Decodes repeated field 1 into ReplayEventLeaderboardUserMessage elements, skipping
	    /// unknown fields. Empty input still returns a new wrapper.
	    /// </summary>
	    private static Belsavel.ReplayEvent.ReplayEventLeaderboardUserListMessage Read(Belsavel.ReplayEvent.ReplayEventLeaderboardUserListMessage obj,ProtoReader reader)
		{
		    int field;
		    while((field=reader.ReadFieldHeader()) > 0)
			{
			    if(field!=1)
				{
				    if(obj == null){obj = new Belsavel.ReplayEvent.ReplayEventLeaderboardUserListMessage();ProtoReader.NoteObject(obj,reader);}
				    reader.SkipField();
				    continue;
				}
			    // Each run of consecutive field-1 entries becomes a new array of exactly
			    // list.Count elements, which replaces any values set by an earlier run.
			    if(obj==null){obj=new Belsavel.ReplayEvent.ReplayEventLeaderboardUserListMessage();ProtoReader.NoteObject(obj,reader);}
			    {var list=new System.Collections.Generic.List<Belsavel.ReplayEvent.ReplayEventLeaderboardUserMessage>();var fieldNumber=reader.FieldNumber;do{var token=ProtoReader.StartSubItem(reader);var value=Read((Belsavel.ReplayEvent.ReplayEventLeaderboardUserMessage)null,reader);ProtoReader.EndSubItem(token,reader);list.Add(value);}while(reader.TryReadFieldHeader(fieldNumber));var values=new Belsavel.ReplayEvent.ReplayEventLeaderboardUserMessage[list.Count];list.CopyTo(values,0);obj.values=values;}
			}
		    if(obj==null){obj=new Belsavel.ReplayEvent.ReplayEventLeaderboardUserListMessage();ProtoReader.NoteObject(obj,reader);}
		    return obj;
		}
	    /// <summary>
	    /// Writes the replay event list, with each non-null ReplayEventMessage emitted as a nested
	    /// field-1 sub-item. If values is null, nothing is written.
	    /// </summary>
	    private static void Write(Belsavel.ReplayEvent.ReplayEventListMessage obj,ProtoWriter writer)
		{
		    if(obj.GetType()!=typeof(Belsavel.ReplayEvent.ReplayEventListMessage)){ThrowUnexpectedSubtype(typeof(Belsavel.ReplayEvent.ReplayEventListMessage),obj.GetType());}
		    if(obj.values!=null)
		    {
		        foreach(var item in obj.values)
		        {
		            if(item!=null)
		            {
		                ProtoWriter.WriteFieldHeader(1,WireType.String,writer);
		                {var token=ProtoWriter.StartSubItem(item,writer);Write(item,writer);ProtoWriter.EndSubItem(token,writer);}
		            }
		        }
		    }
		}
	    /// <summary>
	    /// Reads repeated ReplayEventMessage sub-items into values. Each element is decoded by the
	    /// ReplayEventMessage Read overload inside its own StartSubItem and EndSubItem pair.
	    /// </summary>
	    private static Belsavel.ReplayEvent.ReplayEventListMessage Read(Belsavel.ReplayEvent.ReplayEventListMessage obj,ProtoReader reader)
		{
		    int field;
		    while((field=reader.ReadFieldHeader()) > 0)
			{
			    if(field!=1)
				{
				    if(obj == null){obj = new Belsavel.ReplayEvent.ReplayEventListMessage();ProtoReader.NoteObject(obj,reader);}
				    reader.SkipField();
				    continue;
				}
			    if(obj==null){obj=new Belsavel.ReplayEvent.ReplayEventListMessage();ProtoReader.NoteObject(obj,reader);}
			    {var list=new System.Collections.Generic.List<Belsavel.ReplayEvent.ReplayEventMessage>();var fieldNumber=reader.FieldNumber;do{var token=ProtoReader.StartSubItem(reader);var value=Read((Belsavel.ReplayEvent.ReplayEventMessage)null,reader);ProtoReader.EndSubItem(token,reader);list.Add(value);}while(reader.TryReadFieldHeader(fieldNumber));var values=new Belsavel.ReplayEvent.ReplayEventMessage[list.Count];list.CopyTo(values,0);obj.values=values;}
			}
		    if(obj==null){obj=new Belsavel.ReplayEvent.ReplayEventListMessage();ProtoReader.NoteObject(obj,reader);}
		    return obj;
		}
	    /// <summary>
	    /// Writes the progress list wrapper, with one field-1 sub-item for each non-null
	    /// ReplayEventProgressMessage.
	    /// </summary>
	    private static void Write(Belsavel.ReplayEvent.ReplayEventProgressListMessage obj,ProtoWriter writer)
		{
		    if(obj.GetType()!=typeof(Belsavel.ReplayEvent.ReplayEventProgressListMessage)){ThrowUnexpectedSubtype(typeof(Belsavel.ReplayEvent.ReplayEventProgressListMessage),obj.GetType());}
		    if(obj.values!=null)
		    {
		        foreach(var item in obj.values)
		        {
		            if(item!=null)
		            {
		                ProtoWriter.WriteFieldHeader(1,WireType.String,writer);
		                {var token=ProtoWriter.StartSubItem(item,writer);Write(item,writer);ProtoWriter.EndSubItem(token,writer);}
		            }
		        }
		    }
		}
	    /// <summary>
	    /// Reads ReplayEventProgressMessage elements from field 1. Headers with other numbers are
	    /// skipped, and a wrapper is created even when the input is empty.
	    /// </summary>
	    private static Belsavel.ReplayEvent.ReplayEventProgressListMessage Read(Belsavel.ReplayEvent.ReplayEventProgressListMessage obj,ProtoReader reader)
		{
		    int field;
		    while((field=reader.ReadFieldHeader()) > 0)
			{
			    if(field!=1)
				{
				    if(obj == null){obj = new Belsavel.ReplayEvent.ReplayEventProgressListMessage();ProtoReader.NoteObject(obj,reader);}
				    reader.SkipField();
				    continue;
				}
			    if(obj==null){obj=new Belsavel.ReplayEvent.ReplayEventProgressListMessage();ProtoReader.NoteObject(obj,reader);}
			    {var list=new System.Collections.Generic.List<Belsavel.ReplayEvent.ReplayEventProgressMessage>();var fieldNumber=reader.FieldNumber;do{var token=ProtoReader.StartSubItem(reader);var value=Read((Belsavel.ReplayEvent.ReplayEventProgressMessage)null,reader);ProtoReader.EndSubItem(token,reader);list.Add(value);}while(reader.TryReadFieldHeader(fieldNumber));var values=new Belsavel.ReplayEvent.ReplayEventProgressMessage[list.Count];list.CopyTo(values,0);obj.values=values;}
			}
		    if(obj==null){obj=new Belsavel.ReplayEvent.ReplayEventProgressListMessage();ProtoReader.NoteObject(obj,reader);}
		    return obj;
		}
	    /// <summary>
	    /// Writes the reward group bundle list; its element type belongs to the
	    /// Belsavel.RewardGroupBundles namespace, not the replay types above.
	    /// </summary>
	    private static void Write(Belsavel.RewardGroupBundles.RewardGroupBundleListMessage obj,ProtoWriter writer)
		{
		    if(obj.GetType()!=typeof(Belsavel.RewardGroupBundles.RewardGroupBundleListMessage)){ThrowUnexpectedSubtype(typeof(Belsavel.RewardGroupBundles.RewardGroupBundleListMessage),obj.GetType());}
		    if(obj.values!=null)
		    {
		        foreach(var item in obj.values)
		        {
		            if(item!=null)
		            {
		                ProtoWriter.WriteFieldHeader(1,WireType.String,writer);
		                {var token=ProtoWriter.StartSubItem(item,writer);Write(item,writer);ProtoWriter.EndSubItem(token,writer);}
		            }
		        }
		    }
		}
	    /// <summary>
	    /// Reads RewardGroupBundleMessage elements into values. Consecutive field-1 items are
	    /// gathered through a List and then copied into an array sized to the count.
	    /// </summary>
	    private static Belsavel.RewardGroupBundles.RewardGroupBundleListMessage Read(Belsavel.RewardGroupBundles.RewardGroupBundleListMessage obj,ProtoReader reader)
		{
		    int field;
		    while((field=reader.ReadFieldHeader()) > 0)
			{
			    if(field!=1)
				{
				    if(obj == null){obj = new Belsavel.RewardGroupBundles.RewardGroupBundleListMessage();ProtoReader.NoteObject(obj,reader);}
				    reader.SkipField();
				    continue;
				}
			    if(obj==null){obj=new Belsavel.RewardGroupBundles.RewardGroupBundleListMessage();ProtoReader.NoteObject(obj,reader);}
			    {var list=new System.Collections.Generic.List<Belsavel.RewardGroupBundles.RewardGroupBundleMessage>();var fieldNumber=reader.FieldNumber;do{var token=ProtoReader.StartSubItem(reader);var value=Read((Belsavel.RewardGroupBundles.RewardGroupBundleMessage)null,reader);ProtoReader.EndSubItem(token,reader);list.Add(value);}while(reader.TryReadFieldHeader(fieldNumber));var values=new Belsavel.RewardGroupBundles.RewardGroupBundleMessage[list.Count];list.CopyTo(values,0);obj.values=values;}
			}
		    if(obj==null){obj=new Belsavel.RewardGroupBundles.RewardGroupBundleListMessage();ProtoReader.NoteObject(obj,reader);}
		    return obj;
		}
	    /// <summary>
	    /// Writes the tutorial list. An element's own fields are written by the TutorialMessage
	    /// overload inside the sub-item opened here.
	    /// </summary>
	    private static void Write(Belsavel.Tutorials.TutorialListMessage obj,ProtoWriter writer)
		{
		    if(obj.GetType()!=typeof(Belsavel.Tutorials.TutorialListMessage)){ThrowUnexpectedSubtype(typeof(Belsavel.Tutorials.TutorialListMessage),obj.GetType());}
		    if(obj.values!=null)
		    {
		        foreach(var item in obj.values)
		        {
		            if(item!=null)
		            {
		                ProtoWriter.WriteFieldHeader(1,WireType.String,writer);
		                {var token=ProtoWriter.StartSubItem(item,writer);Write(item,writer);ProtoWriter.EndSubItem(token,writer);}
		            }
		        }
		    }
		}
	    /// <summary>
	    /// Reads TutorialMessage elements. For input with no field-1 header, values keeps whatever
	    /// the constructor left there.
	    /// </summary>
	    private static Belsavel.Tutorials.TutorialListMessage Read(Belsavel.Tutorials.TutorialListMessage obj,ProtoReader reader)
		{
		    int field;
		    while((field=reader.ReadFieldHeader()) > 0)
			{
			    if(field!=1)
				{
				    if(obj == null){obj = new Belsavel.Tutorials.TutorialListMessage();ProtoReader.NoteObject(obj,reader);}
				    reader.SkipField();
				    continue;
				}
			    if(obj==null){obj=new Belsavel.Tutorials.TutorialListMessage();ProtoReader.NoteObject(obj,reader);}
			    {var list=new System.Collections.Generic.List<Belsavel.Tutorials.TutorialMessage>();var fieldNumber=reader.FieldNumber;do{var token=ProtoReader.StartSubItem(reader);var value=Read((Belsavel.Tutorials.TutorialMessage)null,reader);ProtoReader.EndSubItem(token,reader);list.Add(value);}while(reader.TryReadFieldHeader(fieldNumber));var values=new Belsavel.Tutorials.TutorialMessage[list.Count];list.CopyTo(values,0);obj.values=values;}
			}
		    if(obj==null){obj=new Belsavel.Tutorials.TutorialListMessage();ProtoReader.NoteObject(obj,reader);}
		    return obj;
		}
	    /// <summary>
	    /// Writes the bundle pack offer count list, one nested entry for each non-null
	    /// UserBundlePackOfferCountMessage.
	    /// </summary>
	    private static void Write(Belsavel.BundlePacks.UserBundlePackOfferCountListMessage obj,ProtoWriter writer)
		{
		    if(obj.GetType()!=typeof(Belsavel.BundlePacks.UserBundlePackOfferCountListMessage)){ThrowUnexpectedSubtype(typeof(Belsavel.BundlePacks.UserBundlePackOfferCountListMessage),obj.GetType());}
		    if(obj.values!=null)
		    {
		        foreach(var item in obj.values)
		        {
		            if(item!=null)
		            {
		                ProtoWriter.WriteFieldHeader(1,WireType.String,writer);
		                {var token=ProtoWriter.StartSubItem(item,writer);Write(item,writer);ProtoWriter.EndSubItem(token,writer);}
		            }
		        }
		    }
		}
	    /// <summary>
	    /// Reads UserBundlePackOfferCountMessage elements from consecutive field-1 entries. A
	    /// different header ends the run and returns control to the outer loop.
	    /// </summary>
	    private static Belsavel.BundlePacks.UserBundlePackOfferCountListMessage Read(Belsavel.BundlePacks.UserBundlePackOfferCountListMessage obj,ProtoReader reader)
		{
		    int field;
		    while((field=reader.ReadFieldHeader()) > 0)
			{
			    if(field!=1)
				{
				    if(obj == null){obj = new Belsavel.BundlePacks.UserBundlePackOfferCountListMessage();ProtoReader.NoteObject(obj,reader);}
				    reader.SkipField();
				    continue;
				}
			    if(obj==null){obj=new Belsavel.BundlePacks.UserBundlePackOfferCountListMessage();ProtoReader.NoteObject(obj,reader);}
			    {var list=new System.Collections.Generic.List<Belsavel.BundlePacks.UserBundlePackOfferCountMessage>();var fieldNumber=reader.FieldNumber;do{var token=ProtoReader.StartSubItem(reader);var value=Read((Belsavel.BundlePacks.UserBundlePackOfferCountMessage)null,reader);ProtoReader.EndSubItem(token,reader);list.Add(value);}while(reader.TryReadFieldHeader(fieldNumber));var values=new Belsavel.BundlePacks.UserBundlePackOfferCountMessage[list.Count];list.CopyTo(values,0);obj.values=values;}
			}
		    if(obj==null){obj=new Belsavel.BundlePacks.UserBundlePackOfferCountListMessage();ProtoReader.NoteObject(obj,reader);}
		    return obj;
		}
	    /// <summary>
	    /// Writes the currency cap list with field number 1 and the length-delimited wire type,
	    /// like every wrapper here.
	    /// </summary>
	    private static void Write(Belsavel.Currency.UserGameCurrencyCapListMessage obj,ProtoWriter writer)
		{
		    if(obj.GetType()!=typeof(Belsavel.Currency.UserGameCurrencyCapListMessage)){ThrowUnexpectedSubtype(typeof(Belsavel.Currency.UserGameCurrencyCapListMessage),obj.GetType());}
		    if(obj.values!=null)
		    {
		        foreach(var item in obj.values)
		        {
		            if(item!=null)
		            {
		                ProtoWriter.WriteFieldHeader(1,WireType.String,writer);
		                {var token=ProtoWriter.StartSubItem(item,writer);Write(item,writer);ProtoWriter.EndSubItem(token,writer);}
		            }
		        }
		    }
		}
	    /// <summary>
	    /// Reads UserGameCurrencyCapMessage elements. Unknown fields between runs are skipped, but
	    /// a later run of field 1 still replaces the earlier array.
	    /// </summary>
	    private static Belsavel.Currency.UserGameCurrencyCapListMessage Read(Belsavel.Currency.UserGameCurrencyCapListMessage obj,ProtoReader reader)
		{
		    int field;
		    while((field=reader.ReadFieldHeader()) > 0)
			{
			    if(field!=1)
				{
				    if(obj == null){obj = new Belsavel.Currency.UserGameCurrencyCapListMessage();ProtoReader.NoteObject(obj,reader);}
				    reader.SkipField();
				    continue;
				}
			    if(obj==null){obj=new Belsavel.Currency.UserGameCurrencyCapListMessage();ProtoReader.NoteObject(obj,reader);}
			    {var list=new System.Collections.Generic.List<Belsavel.Currency.UserGameCurrencyCapMessage>();var fieldNumber=reader.FieldNumber;do{var token=ProtoReader.StartSubItem(reader);var value=Read((Belsavel.Currency.UserGameCurrencyCapMessage)null,reader);ProtoReader.EndSubItem(token,reader);list.Add(value);}while(reader.TryReadFieldHeader(fieldNumber));var values=new Belsavel.Currency.UserGameCurrencyCapMessage[list.Count];list.CopyTo(values,0);obj.values=values;}
			}
		    if(obj==null){obj=new Belsavel.Currency.UserGameCurrencyCapListMessage();ProtoReader.NoteObject(obj,reader);}
		    return obj;
		}
	    /// <summary>
	    /// Writes the currency list. Its elements are GameCurrencyAmountMessage values, the same
	    /// type the matching Read collects.
	    /// </summary>
	    private static void Write(Belsavel.Currency.UserGameCurrencyListMessage obj,ProtoWriter writer)
		{
		    if(obj.GetType()!=typeof(Belsavel.Currency.UserGameCurrencyListMessage)){ThrowUnexpectedSubtype(typeof(Belsavel.Currency.UserGameCurrencyListMessage),obj.GetType());}
		    if(obj.values!=null)
		    {
		        foreach(var item in obj.values)
		        {
		            if(item!=null)
		            {
		                ProtoWriter.WriteFieldHeader(1,WireType.String,writer);
		                {var token=ProtoWriter.StartSubItem(item,writer);Write(item,writer);ProtoWriter.EndSubItem(token,writer);}
		            }
		        }
		    }
		}
	    /// <summary>
	    /// Reads repeated field 1 as GameCurrencyAmountMessage sub-items into a new array assigned
	    /// to values.
	    /// </summary>
	    private static Belsavel.Currency.UserGameCurrencyListMessage Read(Belsavel.Currency.UserGameCurrencyListMessage obj,ProtoReader reader)
		{
		    int field;
		    while((field=reader.ReadFieldHeader()) > 0)
			{
			    if(field!=1)
				{
				    if(obj == null){obj = new Belsavel.Currency.UserGameCurrencyListMessage();ProtoReader.NoteObject(obj,reader);}
				    reader.SkipField();
				    continue;
				}
			    if(obj==null){obj=new Belsavel.Currency.UserGameCurrencyListMessage();ProtoReader.NoteObject(obj,reader);}
			    {var list=new System.Collections.Generic.List<Belsavel.Currency.GameCurrencyAmountMessage>();var fieldNumber=reader.FieldNumber;do{var token=ProtoReader.StartSubItem(reader);var value=Read((Belsavel.Currency.GameCurrencyAmountMessage)null,reader);ProtoReader.EndSubItem(token,reader);list.Add(value);}while(reader.TryReadFieldHeader(fieldNumber));var values=new Belsavel.Currency.GameCurrencyAmountMessage[list.Count];list.CopyTo(values,0);obj.values=values;}
			}
		    if(obj==null){obj=new Belsavel.Currency.UserGameCurrencyListMessage();ProtoReader.NoteObject(obj,reader);}
		    return obj;
		}
	    /// <summary>
	    /// Writes the loot tracking wrapper by the same steps: the exact-type check, a skip when
	    /// values is null, and one length-delimited field-1 entry per non-null element.
	    /// </summary>
	    private static void Write(Belsavel.Loot.UserLootTrackingListMessage obj,ProtoWriter writer)
		{
		    if(obj.GetType()!=typeof(Belsavel.Loot.UserLootTrackingListMessage)){ThrowUnexpectedSubtype(typeof(Belsavel.Loot.UserLootTrackingListMessage),obj.GetType());}
		    if(obj.values!=null)
		    {
		        foreach(var item in obj.values)
		        {
		            // A null element leaves no trace in the output, so when the data is read back,
		            // every later element moves down one position.
		            if(item!=null)
		            {
		                // The element's Write overload runs while the sub-item is open, so its
		                // bytes count toward the length that EndSubItem records.
		                ProtoWriter.WriteFieldHeader(1,WireType.String,writer);
		                {var token=ProtoWriter.StartSubItem(item,writer);Write(item,writer);ProtoWriter.EndSubItem(token,writer);}
		            }
		        }
		    }
		}
	}
}
