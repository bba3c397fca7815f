/*
 * Serializes a NewsMessage as two repeated sub-message fields: each entry of receivedRequests
 * becomes its own field-1 record, and each entry of receivedGifts becomes its own field-2 record.
 * Read collects consecutive records of one field and appends them to whatever list the object
 * already holds. Decoding into an existing instance therefore adds to its lists rather than
 * replacing them. A null list is written as nothing and reads back as null unless at least one
 * record appears.
 */
using System;
using ProtoBuf;

using Belsavel.Core.GameContext;
#pragma warning disable 1591, 0612
namespace Belsavel.Core.Protobuf {
public sealed partial class GarnoLor {
private static void Write(Belsavel.Core.GameContext.NewsMessage obj, ProtoWriter writer) {
    if ((object)obj.GetType() != (object)typeof (Belsavel.Core.GameContext.NewsMessage))
        ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof (Belsavel.Core.GameContext.NewsMessage), obj.GetType());
	System.Collections.Generic.List<Belsavel.Core.GameContext.ReceivedRequestMessage> val_0 = obj.receivedRequests;
	if (val_0 != null)
	{
		System.Collections.Generic.List<Belsavel.Core.GameContext.ReceivedRequestMessage> val_1 = val_0;
		// Elements are written in list order with no count prefix. The reader rebuilds the list
		// purely from the repeated field-1 headers.
		foreach (Belsavel.Core.GameContext.ReceivedRequestMessage val_2 in val_1)
		{
			ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
			SubItemToken token_1 = ProtoWriter.StartSubItem(val_2, writer);
			Write(val_2, writer);
			ProtoWriter.EndSubItem(token_1, writer);
		}
	}
	
	System.Collections.Generic.List<Belsavel.Core.GameContext.GiftMessage> val_3 = obj.receivedGifts;
	if (val_3 != null)
	{
		System.Collections.Generic.List<Belsavel.Core.GameContext.GiftMessage> val_4 = val_3;
		foreach (Belsavel.Core.GameContext.GiftMessage val_5 in val_4)
		{
			ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
			SubItemToken token_4 = ProtoWriter.StartSubItem(val_5, writer);
			Write(val_5, writer);
			ProtoWriter.EndSubItem(token_4, writer);
		}
	}
	
}

private static Belsavel.Core.GameContext.NewsMessage Read(Belsavel.Core.GameContext.NewsMessage obj, ProtoReader reader)
{
	while (reader.ReadFieldHeader() > 0) switch (reader.FieldNumber)
	{
		case 1: 
			if (obj == null) { object tmp; ProtoReader.NoteObject(tmp = new Belsavel.Core.GameContext.NewsMessage(), reader); obj = (Belsavel.Core.GameContext.NewsMessage)tmp; }
			// The existing list is kept in receivedRequests_orig_0 so the code can later tell
			// whether it had to create a new one.
			System.Collections.Generic.List<Belsavel.Core.GameContext.ReceivedRequestMessage> new_receivedRequests_0 = obj.receivedRequests;
			System.Collections.Generic.List<Belsavel.Core.GameContext.ReceivedRequestMessage> receivedRequests_orig_0 = new_receivedRequests_0;
			if (new_receivedRequests_0 == null)
			{
				new_receivedRequests_0 = new System.Collections.Generic.List<Belsavel.Core.GameContext.ReceivedRequestMessage>();
			}
			
			int field_0 = reader.FieldNumber;
			// A do-while is used because the outer loop has already consumed the header for the
			// first element. TryReadFieldHeader then reads the following headers only while they
			// carry the same field number. Each element is read from null, so every element is a
			// new instance.
			do {
				SubItemToken subToken_0 = ProtoReader.StartSubItem(reader);
				new_receivedRequests_0.Add(Read((Belsavel.Core.GameContext.ReceivedRequestMessage)null, reader));
				ProtoReader.EndSubItem(subToken_0, reader);
			} while (reader.TryReadFieldHeader(field_0));
			// If the list was the object's own, it has already been filled in place and needs no
			// assignment; only a newly created list is stored. For example, an existing list of 2
			// plus 3 records on the wire ends as that same list with 5 entries.
			new_receivedRequests_0 = (object)receivedRequests_orig_0 == (object)new_receivedRequests_0 ? null : new_receivedRequests_0;
			if (new_receivedRequests_0 != null)
				obj.receivedRequests = new_receivedRequests_0;
			
			break;
		case 2: 
			if (obj == null) { object tmp; ProtoReader.NoteObject(tmp = new Belsavel.Core.GameContext.NewsMessage(), reader); obj = (Belsavel.Core.GameContext.NewsMessage)tmp; }
			System.Collections.Generic.List<Belsavel.Core.GameContext.GiftMessage> new_receivedGifts_1 = obj.receivedGifts;
			System.Collections.Generic.List<Belsavel.Core.GameContext.GiftMessage> receivedGifts_orig_1 = new_receivedGifts_1;
			if (new_receivedGifts_1 == null)
			{
				new_receivedGifts_1 = new System.Collections.Generic.List<Belsavel.Core.GameContext.GiftMessage>();
			}
			
			int field_1 = reader.FieldNumber;
			do {
				SubItemToken subToken_1 = ProtoReader.StartSubItem(reader);
				new_receivedGifts_1.Add(Read((Belsavel.Core.GameContext.GiftMessage)null, reader));
				ProtoReader.EndSubItem(subToken_1, reader);
			} while (reader.TryReadFieldHeader(field_1));
			new_receivedGifts_1 = (object)receivedGifts_orig_1 == (object)new_receivedGifts_1 ? null : new_receivedGifts_1;
			if (new_receivedGifts_1 != null)
				obj.receivedGifts = new_receivedGifts_1;
			
			break;
		default:
			if (obj == null) { object tmp; ProtoReader.NoteObject(tmp = new Belsavel.Core.GameContext.NewsMessage(), reader); obj = (Belsavel.Core.GameContext.NewsMessage)tmp; }
			reader.SkipField();
			break;
	}
	if (obj == null) { object tmp; ProtoReader.NoteObject(tmp = new Belsavel.Core.GameContext.NewsMessage(), reader); obj = (Belsavel.Core.GameContext.NewsMessage)tmp; }
	return obj;
}
}
}
#pragma warning restore 1591, 0612
