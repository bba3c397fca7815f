/*
 * Hand-written protobuf-net serialization for tutorial messages, placed in a partial TypeModel
 * subclass. Each Write first rejects any runtime type other than the exact declared one, then
 * emits fields by number with their wire types. Each Read loops over field headers and creates its
 * target lazily, registering it with NoteObject before any field is set. It dispatches on the
 * field number, skips unknown fields, and returns a fresh empty instance when no fields arrive.
 * Nested messages go through StartSubItem/EndSubItem around the matching Read or Write overload,
 * and repeated fields are read into a list and appended to any existing array.
 */
using ProtoBuf;
using ProtoBuf.Meta;

#pragma warning disable 1591, 0612
#pragma warning disable 419

namespace Belsavel.Core.Protobuf
{
    public sealed partial class GarnoLor : TypeModel
    	{
    /// <summary>
    /// Merges position-info fields into `a`, or into a new instance if `a` is null. Field 1 is
    /// distance, fields 2 to 7 are position and rotation, 8 is direction, 9 is anchor and 10 to 12
    /// are scale. Every float field is read with ReadSingle.
    /// </summary>
    private static global::Belsavel.Tutorials.TutorialActionPositionInfoMessage Read(global::Belsavel.Tutorials.TutorialActionPositionInfoMessage a, global::ProtoBuf.ProtoReader b) {
int num;
// ReadFieldHeader returns 0 at the end of the message or sub-item, which ends the loop. Any
// positive number is a field to handle or skip.
while((num=b.ReadFieldHeader())>0) {
// The instance is created only once a header has been read, and it is registered with the reader
// through NoteObject before any member is assigned. The same pattern appears in every Read below.
if(a == null) {
global::Belsavel.Tutorials.TutorialActionPositionInfoMessage obj = new global::Belsavel.Tutorials.TutorialActionPositionInfoMessage();
ProtoReader.NoteObject(obj, b);
a = obj;
}
switch(num) {
	case 1:
		a.distance = b.ReadSingle();
		break;
	case 2:
		a.xPosition = b.ReadSingle();
		break;
	case 3:
		a.yPosition = b.ReadSingle();
		break;
	case 4:
		a.zPosition = b.ReadSingle();
		break;
	case 5:
		a.xRotation = b.ReadSingle();
		break;
	case 6:
		a.yRotation = b.ReadSingle();
		break;
	case 7:
		a.zRotation = b.ReadSingle();
		break;
	case 8: {
		int direction = b.ReadInt32();
		// Only raw values 0 through 3 are accepted for direction. For example, a value of 4 or -1
		// goes to ThrowEnumException instead of being cast straight to the enum.
		if(direction < 0 || direction > 3) {
			b.ThrowEnumException(typeof(global::Belsavel.Core.Direction), direction);
		}
		a.direction = (global::Belsavel.Core.Direction)direction;
		break;
	}
	case 9: {
		int anchor = b.ReadInt32();
		// Anchor accepts nine raw values, 0 through 8. Anything outside that range is reported
		// through ThrowEnumException rather than cast.
		if(anchor < 0 || anchor > 8) {
			b.ThrowEnumException(typeof(global::Belsavel.Core.Anchor), anchor);
		}
		a.anchor = (global::Belsavel.Core.Anchor)anchor;
		break;
	}
	case 10:
		a.xScale = b.ReadSingle();
		break;
	case 11:
		a.yScale = b.ReadSingle();
		break;
	case 12:
		a.zScale = b.ReadSingle();
		break;
	// An unrecognised field number is skipped whole, so the reader stays aligned on the next
	// header. Extra fields from a sender therefore do not break parsing.
	default:
		b.SkipField();
		break;
}
}
// A stream with no fields at all still yields a new instance here. As a result, a caller gets a
// non-null object even from an empty payload.
if(a == null) {
global::Belsavel.Tutorials.TutorialActionPositionInfoMessage obj2 = new global::Belsavel.Tutorials.TutorialActionPositionInfoMessage();
ProtoReader.NoteObject(obj2, b);
a = obj2;
}
return a;
}
/// <summary>
/// Writes three string fields numbered 1 to 3. A null string is left out entirely, so the reader
/// keeps whatever value that member already has.
/// </summary>
private static void Write(global::Belsavel.Tutorials.TutorialActionStateInfoMessage a, global::ProtoBuf.ProtoWriter b) {
// The check compares the exact runtime type, so an instance of a subclass goes to
// ThrowUnexpectedSubtype. `a` must be non-null, because GetType is called on it.
if(!((object)a).GetType().Equals(typeof(global::Belsavel.Tutorials.TutorialActionStateInfoMessage))) {
TypeModel.ThrowUnexpectedSubtype(typeof(global::Belsavel.Tutorials.TutorialActionStateInfoMessage), ((object)a).GetType());
}
{
string stateName = a.stateName;
if(stateName != null) {
ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, b);
ProtoWriter.WriteString(stateName, b);
}
}
{
string animatorParameter = a.animatorParameter;
if(animatorParameter != null) {
ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, b);
ProtoWriter.WriteString(animatorParameter, b);
}
}
{
string parameterValue = a.parameterValue;
if(parameterValue != null) {
ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.String, b);
ProtoWriter.WriteString(parameterValue, b);
}
}
}
/// <summary>
/// Reads the same three string fields as the Write above, using an if/continue chain in place of a
/// switch. Each branch, including the skip path for unknown fields, creates the instance first if
/// needed.
/// </summary>
private static global::Belsavel.Tutorials.TutorialActionStateInfoMessage Read(global::Belsavel.Tutorials.TutorialActionStateInfoMessage a, global::ProtoBuf.ProtoReader b) {
int num;
while((num=b.ReadFieldHeader())>0) {
if(num == 1) {
if(a == null) {
global::Belsavel.Tutorials.TutorialActionStateInfoMessage obj = new global::Belsavel.Tutorials.TutorialActionStateInfoMessage();
ProtoReader.NoteObject(obj, b);
a = obj;
}
string text = b.ReadString();
// A string is assigned only when ReadString returns non-null, so a null result leaves the existing
// member unchanged.
if(text != null) {
a.stateName = text;
}
continue;
}
if(num == 2) {
if(a == null) {
global::Belsavel.Tutorials.TutorialActionStateInfoMessage obj2 = new global::Belsavel.Tutorials.TutorialActionStateInfoMessage();
ProtoReader.NoteObject(obj2, b);
a = obj2;
}
string text2 = b.ReadString();
if(text2 != null) {
a.animatorParameter = text2;
}
continue;
}
if(num == 3) {
if(a == null) {
global::Belsavel.Tutorials.TutorialActionStateInfoMessage obj3 = new global::Belsavel.Tutorials.TutorialActionStateInfoMessage();
ProtoReader.NoteObject(obj3, b);
a = obj3;
}
string text3 = b.ReadString();
if(text3 != null) {
a.parameterValue = text3;
}
continue;
}
if(a == null) {
global::Belsavel.Tutorials.TutorialActionStateInfoMessage obj4 = new global::Belsavel.Tutorials.TutorialActionStateInfoMessage();
ProtoReader.NoteObject(obj4, b);
a = obj4;
}
b.SkipField();
}
if(a == null) {
global::Belsavel.Tutorials.TutorialActionStateInfoMessage obj5 = new global::Belsavel.Tutorials.TutorialActionStateInfoMessage();
ProtoReader.NoteObject(obj5, b);
a = obj5;
}
return a;
}
/// <summary>
/// Field 1 holds the nested change event as a length-delimited sub-message. Field 2 is tutorialId
/// as a varint, and it is written even when it is zero, unlike the nullable fields.
/// </summary>
private static void Write(global::Belsavel.Tutorials.TutorialCompletedChangeEventMessage a, global::ProtoBuf.ProtoWriter b) {
if(!((object)a).GetType().Equals(typeof(global::Belsavel.Tutorials.TutorialCompletedChangeEventMessage))) {
TypeModel.ThrowUnexpectedSubtype(typeof(global::Belsavel.Tutorials.TutorialCompletedChangeEventMessage), ((object)a).GetType());
}
{
global::Belsavel.Core.ChangeEvents.ChangeEventMessage changeEventMessage = a.ChangeEventMessage;
if(changeEventMessage != null) {
ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, b);
// The StartSubItem/EndSubItem pair brackets the nested Write, so the nested bytes are framed as
// one length-delimited String field.
SubItemToken subItemToken = ProtoWriter.StartSubItem(changeEventMessage, b);
Write(changeEventMessage, b);
ProtoWriter.EndSubItem(subItemToken, b);
}
}
int num = a.tutorialId;
ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, b);
ProtoWriter.WriteInt32(num, b);
}
private static global::Belsavel.Tutorials.TutorialCompletedChangeEventMessage Read(global::Belsavel.Tutorials.TutorialCompletedChangeEventMessage a, global::ProtoBuf.ProtoReader b) {
int num;
while((num=b.ReadFieldHeader())>0) {
if(num == 1) {
if(a == null) {
global::Belsavel.Tutorials.TutorialCompletedChangeEventMessage obj = new global::Belsavel.Tutorials.TutorialCompletedChangeEventMessage();
ProtoReader.NoteObject(obj, b);
a = obj;
}
// The current nested message is passed into Read. If field 1 appears more than once, its contents
// merge into the same object instead of starting over.
global::Belsavel.Core.ChangeEvents.ChangeEventMessage changeEventMessage = a.ChangeEventMessage;
SubItemToken subItemToken = ProtoReader.StartSubItem(b);
global::Belsavel.Core.ChangeEvents.ChangeEventMessage changeEventMessage2 = Read(changeEventMessage, b);
ProtoReader.EndSubItem(subItemToken, b);
// The nested message replaces the member only when Read returned non-null.
global::Belsavel.Core.ChangeEvents.ChangeEventMessage changeEventMessage3 = changeEventMessage2;
if(changeEventMessage3 != null) {
a.ChangeEventMessage = changeEventMessage3;
}
continue;
}
if(num == 2) {
if(a == null) {
global::Belsavel.Tutorials.TutorialCompletedChangeEventMessage obj2 = new global::Belsavel.Tutorials.TutorialCompletedChangeEventMessage();
ProtoReader.NoteObject(obj2, b);
a = obj2;
}
a.tutorialId = b.ReadInt32();
continue;
}
if(a == null) {
global::Belsavel.Tutorials.TutorialCompletedChangeEventMessage obj3 = new global::Belsavel.Tutorials.TutorialCompletedChangeEventMessage();
ProtoReader.NoteObject(obj3, b);
a = obj3;
}
b.SkipField();
}
if(a == null) {
global::Belsavel.Tutorials.TutorialCompletedChangeEventMessage obj4 = new global::Belsavel.Tutorials.TutorialCompletedChangeEventMessage();
ProtoReader.NoteObject(obj4, b);
a = obj4;
}
return a;
}
/// <summary>
/// Writes tutorialId as field 1, each step as field 2 and each action as field 3. Every element
/// gets its own header, so a three-step tutorial emits field 2 three times.
/// </summary>
private static void Write(global::Belsavel.Tutorials.TutorialMessage a, global::ProtoBuf.ProtoWriter b) {
if(!((object)a).GetType().Equals(typeof(global::Belsavel.Tutorials.TutorialMessage))) {
TypeModel.ThrowUnexpectedSubtype(typeof(global::Belsavel.Tutorials.TutorialMessage), ((object)a).GetType());
}
{
int num = a.tutorialId;
ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, b);
ProtoWriter.WriteInt32(num, b);
}
global::Belsavel.Tutorials.TutorialStepMessage[] steps = a.steps;
if(steps != null) {
global::Belsavel.Tutorials.TutorialStepMessage[] array = steps;
foreach(global::Belsavel.Tutorials.TutorialStepMessage tutorialStepMessage in array) {
// Null array elements are not written, so the array read back can be shorter than the one written.
if(tutorialStepMessage != null) {
ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, b);
SubItemToken subItemToken = ProtoWriter.StartSubItem(tutorialStepMessage, b);
Write(tutorialStepMessage, b);
ProtoWriter.EndSubItem(subItemToken, b);
}
}
}
global::Belsavel.Tutorials.TutorialActionMessage[] actions = a.actions;
if(actions != null) {
global::Belsavel.Tutorials.TutorialActionMessage[] array2 = actions;
foreach(global::Belsavel.Tutorials.TutorialActionMessage tutorialActionMessage in array2) {
if(tutorialActionMessage != null) {
ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.String, b);
SubItemToken subItemToken2 = ProtoWriter.StartSubItem(tutorialActionMessage, b);
Write(tutorialActionMessage, b);
ProtoWriter.EndSubItem(subItemToken2, b);
}
}
}
}
/// <summary>
/// Reads a tutorial, building the steps and actions arrays from runs of repeated fields.
/// </summary>
private static global::Belsavel.Tutorials.TutorialMessage Read(global::Belsavel.Tutorials.TutorialMessage a, global::ProtoBuf.ProtoReader b) {
int num;
while((num=b.ReadFieldHeader())>0) {
int num2;
if(num == 1) {
if(a == null) {
global::Belsavel.Tutorials.TutorialMessage obj = new global::Belsavel.Tutorials.TutorialMessage();
ProtoReader.NoteObject(obj, b);
a = obj;
}
num2 = b.ReadInt32();
a.tutorialId = num2;
continue;
}
if(num == 2) {
if(a == null) {
global::Belsavel.Tutorials.TutorialMessage obj2 = new global::Belsavel.Tutorials.TutorialMessage();
ProtoReader.NoteObject(obj2, b);
a = obj2;
}
global::Belsavel.Tutorials.TutorialStepMessage[] steps = a.steps;
global::Belsavel.Tutorials.TutorialStepMessage[] array;
global::System.Collections.Generic.List<global::Belsavel.Tutorials.TutorialStepMessage> list = new global::System.Collections.Generic.List<global::Belsavel.Tutorials.TutorialStepMessage>();
// The current field number is saved so that TryReadFieldHeader only consumes the next header when
// it repeats this same field. Any other header is left for the outer loop.
num2 = b.FieldNumber;
do {
global::System.Collections.Generic.List<global::Belsavel.Tutorials.TutorialStepMessage> targetList = list;
SubItemToken subItemToken = ProtoReader.StartSubItem(b);
// Passing null means each element is read into a new instance, so separate elements never merge
// into one another.
Belsavel.Tutorials.TutorialStepMessage item = Read((global::Belsavel.Tutorials.TutorialStepMessage)null, b);
ProtoReader.EndSubItem(subItemToken, b);
targetList.Add(item);
} while (b.TryReadFieldHeader(num2));
// The new array is sized as existing length plus newly read count, with old elements first. For
// example, 2 existing steps and 3 read here give an array of 5: old steps at 0–1, new ones at 2–4.
// This way, field-2 runs split by other fields are appended, not overwritten.
global::Belsavel.Tutorials.TutorialStepMessage[] array2 = steps;
int num3;
if(steps == null) {
num3 = 0;
} else {
num3 = array2.Length;
}
num2 = num3;
array = new global::Belsavel.Tutorials.TutorialStepMessage[num3 + list.Count];
if(num2 != 0) {
steps.CopyTo(array, 0);
}
list.CopyTo(array, num2);
global::Belsavel.Tutorials.TutorialStepMessage[] array3 = array;
if(array3 != null) {
a.steps = array3;
}
continue;
}
// Actions (field 3) use the same scheme: read a run into a list, then append it after any existing
// actions.
if(num == 3) {
if(a == null) {
global::Belsavel.Tutorials.TutorialMessage obj3 = new global::Belsavel.Tutorials.TutorialMessage();
ProtoReader.NoteObject(obj3, b);
a = obj3;
}
global::Belsavel.Tutorials.TutorialActionMessage[] actions = a.actions;
global::Belsavel.Tutorials.TutorialActionMessage[] array4;
global::System.Collections.Generic.List<global::Belsavel.Tutorials.TutorialActionMessage> list2 = new global::System.Collections.Generic.List<global::Belsavel.Tutorials.TutorialActionMessage>();
num2 = b.FieldNumber;
do {
global::System.Collections.Generic.List<global::Belsavel.Tutorials.TutorialActionMessage> targetList2 = list2;
SubItemToken subItemToken2 = ProtoReader.StartSubItem(b);
Belsavel.Tutorials.TutorialActionMessage item2 = Read((global::Belsavel.Tutorials.TutorialActionMessage)null, b);
ProtoReader.EndSubItem(subItemToken2, b);
targetList2.Add(item2);
} while (b.TryReadFieldHeader(num2));
global::Belsavel.Tutorials.TutorialActionMessage[] array5 = actions;
int num4;
if(actions == null) {
num4 = 0;
} else {
num4 = array5.Length;
}
num2 = num4;
// For example, with no existing actions and 4 read, num4 is 0, the array has length 4, and list2
// is copied starting at index 0.
array4 = new global::Belsavel.Tutorials.TutorialActionMessage[num4 + list2.Count];
if(num2 != 0) {
actions.CopyTo(array4, 0);
}
list2.CopyTo(array4, num2);
global::Belsavel.Tutorials.TutorialActionMessage[] array6 = array4;
if(array6 != null) {
a.actions = array6;
}
continue;
}
if(a == null) {
global::Belsavel.Tutorials.TutorialMessage obj4 = new global::Belsavel.Tutorials.TutorialMessage();
ProtoReader.NoteObject(obj4, b);
a = obj4;
}
b.SkipField();
}
if(a == null) {
global::Belsavel.Tutorials.TutorialMessage obj5 = new global::Belsavel.Tutorials.TutorialMessage();
ProtoReader.NoteObject(obj5, b);
a = obj5;
}
return a;
}
/// <summary>
/// Both nested members are optional: the change event goes in field 1 and the progress message in
/// field 2, and each is omitted when null.
/// </summary>
private static void Write(global::Belsavel.Tutorials.TutorialProgressUpdatedChangeEventMessage a, global::ProtoBuf.ProtoWriter b) {
if(!((object)a).GetType().Equals(typeof(global::Belsavel.Tutorials.TutorialProgressUpdatedChangeEventMessage))) {
TypeModel.ThrowUnexpectedSubtype(typeof(global::Belsavel.Tutorials.TutorialProgressUpdatedChangeEventMessage), ((object)a).GetType());
}
{
global::Belsavel.Core.ChangeEvents.ChangeEventMessage changeEventMessage = a.ChangeEventMessage;
if(changeEventMessage != null) {
ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, b);
SubItemToken subItemToken = ProtoWriter.StartSubItem(changeEventMessage, b);
Write(changeEventMessage, b);
ProtoWriter.EndSubItem(subItemToken, b);
}
}
{
global::Belsavel.Tutorials.UserTutorialProgressMessage progressMessage = a.progressMessage;
if(progressMessage != null) {
ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, b);
SubItemToken subItemToken2 = ProtoWriter.StartSubItem(progressMessage, b);
Write(progressMessage, b);
ProtoWriter.EndSubItem(subItemToken2, b);
}
}
}
/// <summary>
/// Reads the progress-updated event, merging each nested message into the one already present on
/// `a`.
/// </summary>
private static global::Belsavel.Tutorials.TutorialProgressUpdatedChangeEventMessage Read(global::Belsavel.Tutorials.TutorialProgressUpdatedChangeEventMessage a, global::ProtoBuf.ProtoReader b) {
int num;
while((num=b.ReadFieldHeader())>0) {
if(num == 1) {
if(a == null) {
global::Belsavel.Tutorials.TutorialProgressUpdatedChangeEventMessage obj = new global::Belsavel.Tutorials.TutorialProgressUpdatedChangeEventMessage();
ProtoReader.NoteObject(obj, b);
a = obj;
}
global::Belsavel.Core.ChangeEvents.ChangeEventMessage changeEventMessage = a.ChangeEventMessage;
SubItemToken subItemToken = ProtoReader.StartSubItem(b);
global::Belsavel.Core.ChangeEvents.ChangeEventMessage changeEventMessage2 = Read(changeEventMessage, b);
ProtoReader.EndSubItem(subItemToken, b);
global::Belsavel.Core.ChangeEvents.ChangeEventMessage changeEventMessage3 = changeEventMessage2;
if(changeEventMessage3 != null) {
a.ChangeEventMessage = changeEventMessage3;
}
continue;
}
if(num == 2) {
if(a == null) {
global::Belsavel.Tutorials.TutorialProgressUpdatedChangeEventMessage obj2 = new global::Belsavel.Tutorials.TutorialProgressUpdatedChangeEventMessage();
ProtoReader.NoteObject(obj2, b);
a = obj2;
}
// The existing progressMessage is handed to its Read overload, so it is merged in place rather
// than replaced when it is already set.
global::Belsavel.Tutorials.UserTutorialProgressMessage progressMessage = a.progressMessage;
SubItemToken subItemToken2 = ProtoReader.StartSubItem(b);
global::Belsavel.Tutorials.UserTutorialProgressMessage userTutorialProgressMessage = Read(progressMessage, b);
ProtoReader.EndSubItem(subItemToken2, b);
global::Belsavel.Tutorials.UserTutorialProgressMessage userTutorialProgressMessage2 = userTutorialProgressMessage;
if(userTutorialProgressMessage2 != null) {
a.progressMessage = userTutorialProgressMessage2;
}
continue;
}
if(a == null) {
global::Belsavel.Tutorials.TutorialProgressUpdatedChangeEventMessage obj3 = new global::Belsavel.Tutorials.TutorialProgressUpdatedChangeEventMessage();
ProtoReader.NoteObject(obj3, b);
a = obj3;
}
b.SkipField();
}
if(a == null) {
global::Belsavel.Tutorials.TutorialProgressUpdatedChangeEventMessage obj4 = new global::Belsavel.Tutorials.TutorialProgressUpdatedChangeEventMessage();
ProtoReader.NoteObject(obj4, b);
a = obj4;
}
return a;
}
/// <summary>
/// Uses the same layout as the completed event: an optional nested change event in field 1 and
/// tutorialId always written in field 2.
/// </summary>
private static void Write(global::Belsavel.Tutorials.TutorialSkippedChangeEventMessage a, global::ProtoBuf.ProtoWriter b) {
if(!((object)a).GetType().Equals(typeof(global::Belsavel.Tutorials.TutorialSkippedChangeEventMessage))) {
TypeModel.ThrowUnexpectedSubtype(typeof(global::Belsavel.Tutorials.TutorialSkippedChangeEventMessage), ((object)a).GetType());
}
{
global::Belsavel.Core.ChangeEvents.ChangeEventMessage changeEventMessage = a.ChangeEventMessage;
if(changeEventMessage != null) {
ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, b);
SubItemToken subItemToken = ProtoWriter.StartSubItem(changeEventMessage, b);
Write(changeEventMessage, b);
ProtoWriter.EndSubItem(subItemToken, b);
}
}
int num = a.tutorialId;
ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, b);
ProtoWriter.WriteInt32(num, b);
}
/// <summary>
/// Reads the skipped event. Field 1 merges into the current change event, and field 2 overwrites
/// tutorialId.
/// </summary>
private static global::Belsavel.Tutorials.TutorialSkippedChangeEventMessage Read(global::Belsavel.Tutorials.TutorialSkippedChangeEventMessage a, global::ProtoBuf.ProtoReader b) {
int num;
while((num=b.ReadFieldHeader())>0) {
if(num == 1) {
if(a == null) {
global::Belsavel.Tutorials.TutorialSkippedChangeEventMessage obj = new global::Belsavel.Tutorials.TutorialSkippedChangeEventMessage();
ProtoReader.NoteObject(obj, b);
a = obj;
}
global::Belsavel.Core.ChangeEvents.ChangeEventMessage changeEventMessage = a.ChangeEventMessage;
SubItemToken subItemToken = ProtoReader.StartSubItem(b);
global::Belsavel.Core.ChangeEvents.ChangeEventMessage changeEventMessage2 = Read(changeEventMessage, b);
ProtoReader.EndSubItem(subItemToken, b);
global::Belsavel.Core.ChangeEvents.ChangeEventMessage changeEventMessage3 = changeEventMessage2;
if(changeEventMessage3 != null) {
a.ChangeEventMessage = changeEventMessage3;
}
continue;
}
if(num == 2) {
if(a == null) {
global::Belsavel.Tutorials.TutorialSkippedChangeEventMessage obj2 = new global::Belsavel.Tutorials.TutorialSkippedChangeEventMessage();
ProtoReader.NoteObject(obj2, b);
a = obj2;
}
int num2 = b.ReadInt32();
a.tutorialId = num2;
continue;
}
if(a == null) {
global::Belsavel.Tutorials.TutorialSkippedChangeEventMessage obj3 = new global::Belsavel.Tutorials.TutorialSkippedChangeEventMessage();
ProtoReader.NoteObject(obj3, b);
a = obj3;
}
b.SkipField();
}
if(a == null) {
global::Belsavel.Tutorials.TutorialSkippedChangeEventMessage obj4 = new global::Belsavel.Tutorials.TutorialSkippedChangeEventMessage();
ProtoReader.NoteObject(obj4, b);
a = obj4;
}
return a;
}
/// <summary>
/// Writes a tutorial step. Fields 1 to 4 are always emitted, so a zero delay, zero order or false
/// checkpoint still appears on the wire.
/// </summary>
private static void Write(global::Belsavel.Tutorials.TutorialStepMessage a, global::ProtoBuf.ProtoWriter b) {
if(!((object)a).GetType().Equals(typeof(global::Belsavel.Tutorials.TutorialStepMessage))) {
TypeModel.ThrowUnexpectedSubtype(typeof(global::Belsavel.Tutorials.TutorialStepMessage), ((object)a).GetType());
}
{
int num = a.stepId;
ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, b);
ProtoWriter.WriteInt32(num, b);
}
{
int num2 = a.delayMs;
ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, b);
ProtoWriter.WriteInt32(num2, b);
}
{
bool flag = a.checkpoint;
// The checkpoint flag goes out as a varint through WriteBoolean, so the field is present whether
// it is true or false.
ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, b);
ProtoWriter.WriteBoolean(flag, b);
}
{
int order = a.order;
ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.Variant, b);
ProtoWriter.WriteInt32(order, b);
}
// Step actions use field number 100, not the next free number 5. Any reader for this type must use
// the same number, and each non-null element gets its own header.
global::Belsavel.Tutorials.TutorialActionMessage[] actions = a.actions;
if(actions != null) {
global::Belsavel.Tutorials.TutorialActionMessage[] array = actions;
foreach(global::Belsavel.Tutorials.TutorialActionMessage tutorialActionMessage in array) {
if(tutorialActionMessage != null) {
ProtoWriter.WriteFieldHeader(100, ProtoBuf.WireType.String, b);
SubItemToken subItemToken = ProtoWriter.StartSubItem(tutorialActionMessage, b);
Write(tutorialActionMessage, b);
ProtoWriter.EndSubItem(subItemToken, b);
}
}
}
}
}
}
#pragma warning restore 1591, 0612
#pragma warning restore 419
