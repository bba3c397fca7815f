/*
 * Serializes and deserializes several game message types to and from the protobuf wire format, as
 * static Write/Read overloads on a TypeModel partial class. Each Write method rejects subclasses,
 * then emits field headers and values in ascending field order. Nested messages go inside
 * StartSubItem/EndSubItem and are handled by the Write or Read overload that matches their static
 * type. Each Read method loops over field headers until the reader reports none left, and creates
 * the target object the first time any field, known or unknown, arrives. Every Read overload shown
 * returns a non-null instance, even for an empty payload.
 */
using System; using P=global::ProtoBuf; using PM=global::ProtoBuf.Meta; using System.Collections.Generic; 
 
namespace Belsavel.Core.Protobuf {
public sealed partial class GarnoLor : ProtoBuf.Meta.TypeModel {
 /// <summary>
 /// Reads the five int32 fields, numbered 1 to 5, into a1 and returns it. If a1 is null, the first
 /// header encountered creates the instance. A field that appears more than once keeps its last
 /// value, because each occurrence overwrites the assignment.
 /// </summary>
 private static global::Belsavel.Game.SplitterAttributeMessage Read(global::Belsavel.Game.SplitterAttributeMessage a1, P::ProtoReader a0)
{
	int x0;
	while((x0=a0.ReadFieldHeader())>0){
		System.Int32 x2;
		switch(x0){
			case 1:
				// Creating the instance lazily lets a caller pass an existing object to merge
				// into. NoteObject registers the new instance with the reader before any of its
				// members are filled.
				if(a1==null)P::ProtoReader.NoteObject(a1=new global::Belsavel.Game.SplitterAttributeMessage(),a0);
				x2=a0.ReadInt32();
				a1.fallSize = x2;
				break;
			case 2:
				if(a1==null)P::ProtoReader.NoteObject(a1=new global::Belsavel.Game.SplitterAttributeMessage(),a0);
				x2=a0.ReadInt32();
				a1.minPotentialPieces = x2;
				break;
			case 3:
				if(a1==null)P::ProtoReader.NoteObject(a1=new global::Belsavel.Game.SplitterAttributeMessage(),a0);
				x2=a0.ReadInt32();
				a1.maxPotentialPieces = x2;
				break;
			case 4:
				if(a1==null)P::ProtoReader.NoteObject(a1=new global::Belsavel.Game.SplitterAttributeMessage(),a0);
				x2=a0.ReadInt32();
				a1.fillCount = x2;
				break;
			case 5:
				if(a1==null)P::ProtoReader.NoteObject(a1=new global::Belsavel.Game.SplitterAttributeMessage(),a0);
				x2=a0.ReadInt32();
				a1.fillSize = x2;
				break;
			default:
				if(a1==null)P::ProtoReader.NoteObject(a1=new global::Belsavel.Game.SplitterAttributeMessage(),a0);
				// Field numbers that no case handles are consumed and discarded, so payloads
				// carrying extra fields still decode. The instance is still created so that the
				// return value is not null.
				a0.SkipField();
			break;}
	}
	// Reached when the payload had no fields at all, for example a zero-length sub-item. The
	// caller then gets a default instance instead of null.
	if(a1==null)P::ProtoReader.NoteObject(a1=new global::Belsavel.Game.SplitterAttributeMessage(),a0);
	return a1;
}
/// <summary>
/// Writes the embedded ChangeEventMessage as length-delimited field 1, but only when it is
/// non-null. levelNumber is then written unconditionally as a varint in field 2.
/// </summary>
private static void Write(global::Belsavel.Game.ChangeEvents.StartLevelChangeEventMessage a0, P::ProtoWriter a1)
{
	// Only the exact type is accepted, because this writer emits only this type's own fields. A
	// derived instance would lose its extra data, so it raises an error instead.
	if(a0.GetType()!=typeof(global::Belsavel.Game.ChangeEvents.StartLevelChangeEventMessage)) PM::TypeModel.ThrowUnexpectedSubtype(typeof(global::Belsavel.Game.ChangeEvents.StartLevelChangeEventMessage),a0.GetType());
	var x0=a0.ChangeEventMessage;
	if(x0!=null){
		P::ProtoWriter.WriteFieldHeader(1,P::WireType.String,a1);
		// The token from StartSubItem must be passed to the matching EndSubItem after the nested
		// Write returns. The writer uses it to finish the length prefix of the embedded message.
		var x1=P::ProtoWriter.StartSubItem(x0,a1);
			Write(x0,a1);
		P::ProtoWriter.EndSubItem(x1,a1);
	}
	var x2=a0.levelNumber;
	// levelNumber is emitted even when it is 0, so a reader always sees field 2 from this writer.
	P::ProtoWriter.WriteFieldHeader(2,P::WireType.Variant,a1);
	P::ProtoWriter.WriteInt32(x2,a1);
}
/// <summary>
/// Field 1 is decoded by passing the current ChangeEventMessage value into its own Read overload
/// inside a sub-item. Field 2 overwrites levelNumber.
/// </summary>
private static global::Belsavel.Game.ChangeEvents.StartLevelChangeEventMessage Read(global::Belsavel.Game.ChangeEvents.StartLevelChangeEventMessage a1, P::ProtoReader a0)
{
	int x0;
	while((x0=a0.ReadFieldHeader())>0){
		switch(x0){
			case 1:
				// StartSubItem and EndSubItem bracket the nested Read so that it stops at the
				// embedded message's length boundary. Without them, the nested Read would consume
				// fields that belong to the outer message.
				if(a1==null)P::ProtoReader.NoteObject(a1=new global::Belsavel.Game.ChangeEvents.StartLevelChangeEventMessage(),a0);
				{var x1=a1.ChangeEventMessage;		var x2=P::ProtoReader.StartSubItem(a0);
					{global::Belsavel.Core.ChangeEvents.ChangeEventMessage x3=Read(x1,a0);}
				P::ProtoReader.EndSubItem(x2,a0);}
				break;
			case 2:
				if(a1==null)P::ProtoReader.NoteObject(a1=new global::Belsavel.Game.ChangeEvents.StartLevelChangeEventMessage(),a0);
				{System.Int32 x3=a0.ReadInt32();
				a1.levelNumber = x3;}
				break;
			default:
				if(a1==null)P::ProtoReader.NoteObject(a1=new global::Belsavel.Game.ChangeEvents.StartLevelChangeEventMessage(),a0);
				a0.SkipField();
			break;}
	}
	if(a1==null)P::ProtoReader.NoteObject(a1=new global::Belsavel.Game.ChangeEvents.StartLevelChangeEventMessage(),a0);
	return a1;
}
/// <summary>
/// Writes field 1 the same way as the other change-event writers, then writes requestIds as field
/// 2. Each string gets its own header rather than a packed block, so a null or empty list writes
/// nothing for field 2.
/// </summary>
private static void Write(global::Belsavel.Game.ChangeEvents.ThirdPartyAcceptRequestChangeEventMessage a0, P::ProtoWriter a1)
{
	if(a0.GetType()!=typeof(global::Belsavel.Game.ChangeEvents.ThirdPartyAcceptRequestChangeEventMessage)) PM::TypeModel.ThrowUnexpectedSubtype(typeof(global::Belsavel.Game.ChangeEvents.ThirdPartyAcceptRequestChangeEventMessage),a0.GetType());
	var x0=a0.ChangeEventMessage;
	if(x0!=null){
		P::ProtoWriter.WriteFieldHeader(1,P::WireType.String,a1);
		var x1=P::ProtoWriter.StartSubItem(x0,a1);
			Write(x0,a1);
		P::ProtoWriter.EndSubItem(x1,a1);
	}
	var x2=a0.requestIds;
	if(x2!=null)
	{System.Collections.Generic.List<System.String> x3=x2;		for(int x4=0,x5=x3.Count;x4!=x5;++x4)
		{System.String x6=x3[x4];
			// One header per element means the list ["a","b"] produces two separate field-2
			// entries.
			P::ProtoWriter.WriteFieldHeader(2,P::WireType.String,a1);
			P::ProtoWriter.WriteString(x6,a1);
		}
	}
}
/// <summary>
/// Decodes the embedded ChangeEventMessage and appends every field-2 string to requestIds. Strings
/// from a later run of field 2 are appended too, so the list grows rather than being replaced.
/// </summary>
private static global::Belsavel.Game.ChangeEvents.ThirdPartyAcceptRequestChangeEventMessage Read(global::Belsavel.Game.ChangeEvents.ThirdPartyAcceptRequestChangeEventMessage a1, P::ProtoReader a0)
{
	int x0;
	while((x0=a0.ReadFieldHeader())>0){
		switch(x0){
			case 1:
				if(a1==null)P::ProtoReader.NoteObject(a1=new global::Belsavel.Game.ChangeEvents.ThirdPartyAcceptRequestChangeEventMessage(),a0);
				{var x1=a1.ChangeEventMessage;		var x2=P::ProtoReader.StartSubItem(a0);
					{global::Belsavel.Core.ChangeEvents.ChangeEventMessage x3=Read(x1,a0);}
				P::ProtoReader.EndSubItem(x2,a0);}
				break;
			case 2:
				if(a1==null)P::ProtoReader.NoteObject(a1=new global::Belsavel.Game.ChangeEvents.ThirdPartyAcceptRequestChangeEventMessage(),a0);
				{var x3=a1.requestIds;var x4=x3;
					// x4 keeps the original reference so the code can later tell whether a new
					// list had to be created here.
					if(x3==null)x3=new List<string>();
					// FieldNumber is the number of the header just read, which is 2 here. It is
					// saved so the loop below can keep consuming consecutive entries of the same
					// field.
					int x6=a0.FieldNumber;
					// The first string belongs to the header the outer loop already read.
					// TryReadFieldHeader then advances only while the next header is also field 2.
					// A different header stays unread for the outer while loop to handle.
					do{
					System.String x7=a0.ReadString();x3.Add(x7);
					}while(a0.TryReadFieldHeader(x6));
				// If requestIds was already non-null, the strings were appended in place and no
				// assignment is needed, so x4 becomes null. Example: existing ["x"] plus incoming
				// "a","b" gives ["x","a","b"] with no reassignment. A null field instead receives
				// the newly built list.
				x4=x4==x3?null:x3;
				if(x4!=null)a1.requestIds=x4;}
				break;
			default:
				if(a1==null)P::ProtoReader.NoteObject(a1=new global::Belsavel.Game.ChangeEvents.ThirdPartyAcceptRequestChangeEventMessage(),a0);
				a0.SkipField();
			break;}
	}
	if(a1==null)P::ProtoReader.NoteObject(a1=new global::Belsavel.Game.ChangeEvents.ThirdPartyAcceptRequestChangeEventMessage(),a0);
	return a1;
}
/// <summary>
/// Writes field 1 (the embedded change event), then each giftIds string as its own field-2 entry.
/// It then writes fbuidToGiftItemIdMap as sub-item field 3 through the Write overload for its type.
/// Null members are omitted.
/// </summary>
private static void Write(global::Belsavel.Game.ChangeEvents.ThirdPartyCollectAndResendGiftChangeEventMessage a0, P::ProtoWriter a1)
{
	if(a0.GetType()!=typeof(global::Belsavel.Game.ChangeEvents.ThirdPartyCollectAndResendGiftChangeEventMessage)) PM::TypeModel.ThrowUnexpectedSubtype(typeof(global::Belsavel.Game.ChangeEvents.ThirdPartyCollectAndResendGiftChangeEventMessage),a0.GetType());
	var x0=a0.ChangeEventMessage;
	if(x0!=null){
		P::ProtoWriter.WriteFieldHeader(1,P::WireType.String,a1);
		var x1=P::ProtoWriter.StartSubItem(x0,a1);
			Write(x0,a1);
		P::ProtoWriter.EndSubItem(x1,a1);
	}
	var x2=a0.giftIds;
	if(x2!=null)
	{System.Collections.Generic.List<System.String> x3=x2;		for(int x4=0,x5=x3.Count;x4!=x5;++x4)
		{System.String x6=x3[x4];
			P::ProtoWriter.WriteFieldHeader(2,P::WireType.String,a1);
			P::ProtoWriter.WriteString(x6,a1);
		}
	}
	var x7=a0.fbuidToGiftItemIdMap;
	if(x7!=null){
		// The map-like member is written as a single length-delimited sub-message, not as repeated
		// entries. Its layout therefore comes from whichever Write overload handles its type.
		P::ProtoWriter.WriteFieldHeader(3,P::WireType.String,a1);
		var x8=P::ProtoWriter.StartSubItem(x7,a1);
			Write(x7,a1);
		P::ProtoWriter.EndSubItem(x8,a1);
	}
}
/// <summary>
/// Mirrors the writer above: field 1 is decoded into the existing change event, field 2 appends to
/// giftIds, and field 3 is decoded into fbuidToGiftItemIdMap.
/// </summary>
private static global::Belsavel.Game.ChangeEvents.ThirdPartyCollectAndResendGiftChangeEventMessage Read(global::Belsavel.Game.ChangeEvents.ThirdPartyCollectAndResendGiftChangeEventMessage a1, P::ProtoReader a0)
{
	int x0;
	while((x0=a0.ReadFieldHeader())>0){
		switch(x0){
			case 1:
				if(a1==null)P::ProtoReader.NoteObject(a1=new global::Belsavel.Game.ChangeEvents.ThirdPartyCollectAndResendGiftChangeEventMessage(),a0);
				{var x1=a1.ChangeEventMessage;		var x2=P::ProtoReader.StartSubItem(a0);
					{global::Belsavel.Core.ChangeEvents.ChangeEventMessage x3=Read(x1,a0);}
				P::ProtoReader.EndSubItem(x2,a0);}
				break;
			case 2:
				if(a1==null)P::ProtoReader.NoteObject(a1=new global::Belsavel.Game.ChangeEvents.ThirdPartyCollectAndResendGiftChangeEventMessage(),a0);
				{var x3=a1.giftIds;var x4=x3;
					if(x3==null)x3=new List<string>();
					int x6=a0.FieldNumber;
					do{
					System.String x7=a0.ReadString();x3.Add(x7);
					}while(a0.TryReadFieldHeader(x6));
				x4=x4==x3?null:x3;
				if(x4!=null)a1.giftIds=x4;}
				break;
			case 3:
				if(a1==null)P::ProtoReader.NoteObject(a1=new global::Belsavel.Game.ChangeEvents.ThirdPartyCollectAndResendGiftChangeEventMessage(),a0);
				{var x6=a1.fbuidToGiftItemIdMap;		var x7=P::ProtoReader.StartSubItem(a0);
					// The current member value is passed in so that the nested Read can merge into
					// it or create a new instance when it is null.
					var x8=Read(x6,a0);
				P::ProtoReader.EndSubItem(x7,a0);
				var x9=x8;
				// The result is assigned back only when it is non-null, so a null result leaves
				// the existing member in place.
				if(x9!=null)a1.fbuidToGiftItemIdMap=x9;}
				break;
			default:
				if(a1==null)P::ProtoReader.NoteObject(a1=new global::Belsavel.Game.ChangeEvents.ThirdPartyCollectAndResendGiftChangeEventMessage(),a0);
				a0.SkipField();
			break;}
	}
	if(a1==null)P::ProtoReader.NoteObject(a1=new global::Belsavel.Game.ChangeEvents.ThirdPartyCollectAndResendGiftChangeEventMessage(),a0);
	return a1;
}
/// <summary>
/// Emits all six int32 settings as varint fields 1 to 6, in order, with no null checks. Because
/// default values are written too, a reader can tell that a 0 was sent.
/// </summary>
private static void Write(global::Belsavel.Game.ThirdPartyConstantsMessage a0, P::ProtoWriter a1)
{
	if(a0.GetType()!=typeof(global::Belsavel.Game.ThirdPartyConstantsMessage)) PM::TypeModel.ThrowUnexpectedSubtype(typeof(global::Belsavel.Game.ThirdPartyConstantsMessage),a0.GetType());
	// Each value is written as a signed int32 varint, so a negative setting takes ten bytes on the
	// wire under standard protobuf encoding.
	var x0=a0.giftCooldown;
	P::ProtoWriter.WriteFieldHeader(1,P::WireType.Variant,a1);
	P::ProtoWriter.WriteInt32(x0,a1);
	var x1=a0.requestCooldown;
	P::ProtoWriter.WriteFieldHeader(2,P::WireType.Variant,a1);
	P::ProtoWriter.WriteInt32(x1,a1);
	var x2=a0.invitationCooldown;
	P::ProtoWriter.WriteFieldHeader(3,P::WireType.Variant,a1);
	P::ProtoWriter.WriteInt32(x2,a1);
	var x3=a0.thirdPartyMessageCenterGiftRedeemHistoryLookback;
	P::ProtoWriter.WriteFieldHeader(4,P::WireType.Variant,a1);
	P::ProtoWriter.WriteInt32(x3,a1);
	var x4=a0.thirdPartyMessageCenterDailyGiftRedeemLimit;
	P::ProtoWriter.WriteFieldHeader(5,P::WireType.Variant,a1);
	P::ProtoWriter.WriteInt32(x4,a1);
	var x5=a0.viralGateRequestItemId;
	P::ProtoWriter.WriteFieldHeader(6,P::WireType.Variant,a1);
	P::ProtoWriter.WriteInt32(x5,a1);
}
/// <summary>
/// Reads fields 1 to 6 into the six int32 members, matching the order of the Write overload above.
/// A field that is absent from the payload leaves whatever value the member already had.
/// </summary>
private static global::Belsavel.Game.ThirdPartyConstantsMessage Read(global::Belsavel.Game.ThirdPartyConstantsMessage a1, P::ProtoReader a0)
{
	int x0;
	while((x0=a0.ReadFieldHeader())>0){
		// A single temporary is shared by all cases, because every known field here is an int32.
		System.Int32 x2;
		switch(x0){
			case 1:
				if(a1==null)P::ProtoReader.NoteObject(a1=new global::Belsavel.Game.ThirdPartyConstantsMessage(),a0);
				x2=a0.ReadInt32();
				a1.giftCooldown = x2;
				break;
			case 2:
				if(a1==null)P::ProtoReader.NoteObject(a1=new global::Belsavel.Game.ThirdPartyConstantsMessage(),a0);
				x2=a0.ReadInt32();
				a1.requestCooldown = x2;
				break;
			case 3:
				if(a1==null)P::ProtoReader.NoteObject(a1=new global::Belsavel.Game.ThirdPartyConstantsMessage(),a0);
				x2=a0.ReadInt32();
				a1.invitationCooldown = x2;
				break;
			case 4:
				if(a1==null)P::ProtoReader.NoteObject(a1=new global::Belsavel.Game.ThirdPartyConstantsMessage(),a0);
				x2=a0.ReadInt32();
				a1.thirdPartyMessageCenterGiftRedeemHistoryLookback = x2;
				break;
			case 5:
				if(a1==null)P::ProtoReader.NoteObject(a1=new global::Belsavel.Game.ThirdPartyConstantsMessage(),a0);
				x2=a0.ReadInt32();
				a1.thirdPartyMessageCenterDailyGiftRedeemLimit = x2;
				break;
			case 6:
				if(a1==null)P::ProtoReader.NoteObject(a1=new global::Belsavel.Game.ThirdPartyConstantsMessage(),a0);
				x2=a0.ReadInt32();
				a1.viralGateRequestItemId = x2;
				break;
			default:
				if(a1==null)P::ProtoReader.NoteObject(a1=new global::Belsavel.Game.ThirdPartyConstantsMessage(),a0);
				a0.SkipField();
			break;}
	}
	if(a1==null)P::ProtoReader.NoteObject(a1=new global::Belsavel.Game.ThirdPartyConstantsMessage(),a0);
	return a1;
}
/// <summary>
/// Writes the embedded change event as field 1, each fbuids string as its own field 2, and
/// giftItemId as varint field 3. giftItemId is written even when it is 0.
/// </summary>
private static void Write(global::Belsavel.Game.ChangeEvents.ThirdPartySendGiftChangeEventMessage a0, P::ProtoWriter a1)
{
	if(a0.GetType()!=typeof(global::Belsavel.Game.ChangeEvents.ThirdPartySendGiftChangeEventMessage)) PM::TypeModel.ThrowUnexpectedSubtype(typeof(global::Belsavel.Game.ChangeEvents.ThirdPartySendGiftChangeEventMessage),a0.GetType());
	var x0=a0.ChangeEventMessage;
	if(x0!=null){
		P::ProtoWriter.WriteFieldHeader(1,P::WireType.String,a1);
		var x1=P::ProtoWriter.StartSubItem(x0,a1);
			Write(x0,a1);
		P::ProtoWriter.EndSubItem(x1,a1);
	}
	var x2=a0.fbuids;
	if(x2!=null)
	{System.Collections.Generic.List<System.String> x3=x2;		for(int x4=0,x5=x3.Count;x4!=x5;++x4)
		{System.String x6=x3[x4];
			P::ProtoWriter.WriteFieldHeader(2,P::WireType.String,a1);
			P::ProtoWriter.WriteString(x6,a1);
		}
	}
	var x7=a0.giftItemId;
	P::ProtoWriter.WriteFieldHeader(3,P::WireType.Variant,a1);
	P::ProtoWriter.WriteInt32(x7,a1);
}
/// <summary>
/// Field 2 strings are appended to fbuids in runs, using the same reuse-or-assign rule as
/// requestIds above. Field 3 overwrites giftItemId.
/// </summary>
private static global::Belsavel.Game.ChangeEvents.ThirdPartySendGiftChangeEventMessage Read(global::Belsavel.Game.ChangeEvents.ThirdPartySendGiftChangeEventMessage a1, P::ProtoReader a0)
{
	int x0;
	while((x0=a0.ReadFieldHeader())>0){
		switch(x0){
			case 1:
				if(a1==null)P::ProtoReader.NoteObject(a1=new global::Belsavel.Game.ChangeEvents.ThirdPartySendGiftChangeEventMessage(),a0);
				{var x1=a1.ChangeEventMessage;		var x2=P::ProtoReader.StartSubItem(a0);
					{global::Belsavel.Core.ChangeEvents.ChangeEventMessage x3=Read(x1,a0);}
				P::ProtoReader.EndSubItem(x2,a0);}
				break;
			case 2:
				if(a1==null)P::ProtoReader.NoteObject(a1=new global::Belsavel.Game.ChangeEvents.ThirdPartySendGiftChangeEventMessage(),a0);
				{var x3=a1.fbuids;var x4=x3;
					if(x3==null)x3=new List<string>();
					int x6=a0.FieldNumber;
					do{
					System.String x7=a0.ReadString();x3.Add(x7);
					}while(a0.TryReadFieldHeader(x6));
				x4=x4==x3?null:x3;
				if(x4!=null)a1.fbuids=x4;}
				break;
			case 3:
				if(a1==null)P::ProtoReader.NoteObject(a1=new global::Belsavel.Game.ChangeEvents.ThirdPartySendGiftChangeEventMessage(),a0);
				{System.Int32 x4=a0.ReadInt32();
				// Assigned directly, so the last occurrence of field 3 in the payload wins.
				a1.giftItemId = x4;}
				break;
			default:
				if(a1==null)P::ProtoReader.NoteObject(a1=new global::Belsavel.Game.ChangeEvents.ThirdPartySendGiftChangeEventMessage(),a0);
				a0.SkipField();
			break;}
	}
	if(a1==null)P::ProtoReader.NoteObject(a1=new global::Belsavel.Game.ChangeEvents.ThirdPartySendGiftChangeEventMessage(),a0);
	return a1;
}
/// <summary>
/// Has the same layout as the send-gift writer, with requestItemId in field 3. The two message
/// types are therefore indistinguishable on the wire, and only the Read overload chosen by the
/// caller decides which type is produced.
/// </summary>
private static void Write(global::Belsavel.Game.ChangeEvents.ThirdPartySendRequestChangeEventMessage a0, P::ProtoWriter a1)
{
	if(a0.GetType()!=typeof(global::Belsavel.Game.ChangeEvents.ThirdPartySendRequestChangeEventMessage)) PM::TypeModel.ThrowUnexpectedSubtype(typeof(global::Belsavel.Game.ChangeEvents.ThirdPartySendRequestChangeEventMessage),a0.GetType());
	var x0=a0.ChangeEventMessage;
	if(x0!=null){
		P::ProtoWriter.WriteFieldHeader(1,P::WireType.String,a1);
		var x1=P::ProtoWriter.StartSubItem(x0,a1);
			Write(x0,a1);
		P::ProtoWriter.EndSubItem(x1,a1);
	}
	var x2=a0.fbuids;
	if(x2!=null)
	{System.Collections.Generic.List<System.String> x3=x2;		for(int x4=0,x5=x3.Count;x4!=x5;++x4)
		{System.String x6=x3[x4];
			P::ProtoWriter.WriteFieldHeader(2,P::WireType.String,a1);
			P::ProtoWriter.WriteString(x6,a1);
		}
	}
	var x7=a0.requestItemId;
	P::ProtoWriter.WriteFieldHeader(3,P::WireType.Variant,a1);
	P::ProtoWriter.WriteInt32(x7,a1);
}
/// <summary>
/// Reads field 1 into the existing change event, appends field-2 strings to fbuids, and sets
/// requestItemId from field 3.
/// </summary>
private static global::Belsavel.Game.ChangeEvents.ThirdPartySendRequestChangeEventMessage Read(global::Belsavel.Game.ChangeEvents.ThirdPartySendRequestChangeEventMessage a1, P::ProtoReader a0)
{
	int x0;
	while((x0=a0.ReadFieldHeader())>0){
		switch(x0){
			case 1:
				if(a1==null)P::ProtoReader.NoteObject(a1=new global::Belsavel.Game.ChangeEvents.ThirdPartySendRequestChangeEventMessage(),a0);
				{var x1=a1.ChangeEventMessage;		var x2=P::ProtoReader.StartSubItem(a0);
					{global::Belsavel.Core.ChangeEvents.ChangeEventMessage x3=Read(x1,a0);}
				P::ProtoReader.EndSubItem(x2,a0);}
				break;
			case 2:
				if(a1==null)P::ProtoReader.NoteObject(a1=new global::Belsavel.Game.ChangeEvents.ThirdPartySendRequestChangeEventMessage(),a0);
				{var x3=a1.fbuids;var x4=x3;
					if(x3==null)x3=new List<string>();
					int x6=a0.FieldNumber;
					do{
					System.String x7=a0.ReadString();x3.Add(x7);
					}while(a0.TryReadFieldHeader(x6));
				x4=x4==x3?null:x3;
				if(x4!=null)a1.fbuids=x4;}
				break;
			case 3:
				if(a1==null)P::ProtoReader.NoteObject(a1=new global::Belsavel.Game.ChangeEvents.ThirdPartySendRequestChangeEventMessage(),a0);
				{System.Int32 x4=a0.ReadInt32();
				a1.requestItemId = x4;}
				break;
			default:
				if(a1==null)P::ProtoReader.NoteObject(a1=new global::Belsavel.Game.ChangeEvents.ThirdPartySendRequestChangeEventMessage(),a0);
				a0.SkipField();
			break;}
	}
	if(a1==null)P::ProtoReader.NoteObject(a1=new global::Belsavel.Game.ChangeEvents.ThirdPartySendRequestChangeEventMessage(),a0);
	return a1;
}
/// <summary>
/// Writes three nested messages as sub-items in fields 1 to 3, each skipped when null. It then
/// writes giftRedeemHistory as repeated field 4.
/// </summary>
private static void Write(global::Belsavel.Game.ThirdPartyUserDataMessage a0, P::ProtoWriter a1)
{
	if(a0.GetType()!=typeof(global::Belsavel.Game.ThirdPartyUserDataMessage)) PM::TypeModel.ThrowUnexpectedSubtype(typeof(global::Belsavel.Game.ThirdPartyUserDataMessage),a0.GetType());
	// Each nested member is written through the Write overload for its own static type, inside its
	// own length-delimited sub-item.
	var x0=a0.invitationsSent;
	if(x0!=null){
		P::ProtoWriter.WriteFieldHeader(1,P::WireType.String,a1);
		var x1=P::ProtoWriter.StartSubItem(x0,a1);
			Write(x0,a1);
		P::ProtoWriter.EndSubItem(x1,a1);
	}
	var x2=a0.giftRequestsSent;
	if(x2!=null){
		P::ProtoWriter.WriteFieldHeader(2,P::WireType.String,a1);
		var x3=P::ProtoWriter.StartSubItem(x2,a1);
			Write(x2,a1);
		P::ProtoWriter.EndSubItem(x3,a1);
	}
	var x4=a0.giftsSent;
	if(x4!=null){
		P::ProtoWriter.WriteFieldHeader(3,P::WireType.String,a1);
		var x5=P::ProtoWriter.StartSubItem(x4,a1);
			Write(x4,a1);
		P::ProtoWriter.EndSubItem(x5,a1);
	}
	var x6=a0.giftRedeemHistory;
	if(x6!=null)
	{System.Collections.Generic.List<System.Int32> x7=x6;		for(int x8=0,x9=x7.Count;x8!=x9;++x8)
		{System.Int32 x10=x7[x8];
			// Each integer gets its own varint header rather than a packed block. A history of
			// [3,7] therefore becomes two separate field-4 entries, and an empty or null list
			// writes nothing.
			P::ProtoWriter.WriteFieldHeader(4,P::WireType.Variant,a1);
			P::ProtoWriter.WriteInt32(x10,a1);
		}
	}
}
 } }
