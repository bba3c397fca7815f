/*
 * Converts several message types to and from the protocol buffers wire format through
 * protobuf-net's ProtoWriter and ProtoReader, as part of the GarnoLor type model. Each Write
 * overload first rejects any runtime type other than the exact one it handles. It then emits
 * fields in ascending field-number order, omitting null references but always emitting value-type
 * fields. Each Read overload loops over field headers until the current message or sub-message
 * ends, creating the instance when first needed. Repeated and nested data are merged into what the
 * instance already holds, and unknown fields are skipped. Nested messages are wrapped in
 * StartSubItem/EndSubItem pairs and handed to the Read or Write overload chosen by their static
 * type.
 */
using System;
using ProtoBuf.Meta;                // for type serialization support


namespace Belsavel.Core.Protobuf
{
    public sealed partial class GarnoLor:ProtoBuf.Meta.TypeModel
    {        

        /// <summary>
        /// Reads an IgnoreRequestChangeEventMessage. A null instance means a new object is built; a
        /// non-null one is merged into. Field 1 is a nested change event; fields 2 and 3 are
        /// repeated strings appended to requestIds and profileIds.
        /// </summary>
        private static Belsavel.Social.ChangeEvents.IgnoreRequestChangeEventMessage Read(Belsavel.Social.ChangeEvents.IgnoreRequestChangeEventMessage instance, ProtoBuf.ProtoReader reader)
        {
            int field;
            // ReadFieldHeader returns 0 at the end of the enclosing message or length-limited
            // sub-item, so the loop stops at the message boundary, not only at the end of the
            // stream.
            while ((field = reader.ReadFieldHeader()) > 0)
                switch (field)
                {
                    case 1: {
                            // The instance is created only once a field actually arrives; every
                            // case repeats this check because any field may come first.
                            if (instance == null)
                            {
                                instance = new Belsavel.Social.ChangeEvents.IgnoreRequestChangeEventMessage();
                                // NoteObject registers the new object with the reader right after
                                // construction, before any nested read runs.
                                ProtoBuf.ProtoReader.NoteObject(instance, reader);
                            }
                            // Passing the existing nested object lets a second occurrence of field
                            // 1 merge into it instead of replacing it.
                            Belsavel.Core.ChangeEvents.ChangeEventMessage _var0 = (Belsavel.Core.ChangeEvents.ChangeEventMessage)instance.ChangeEventMessage;
                            // StartSubItem reads the length prefix and limits the reader to the
                            // nested bytes. EndSubItem must follow the nested Read to restore the
                            // outer limit, or later fields would be read from the wrong position.
                            ProtoBuf.SubItemToken _st0 = ProtoBuf.ProtoReader.StartSubItem(reader);
                            Belsavel.Core.ChangeEvents.ChangeEventMessage _allowNull0 = Read(_var0, reader);
                            ProtoBuf.ProtoReader.EndSubItem(_st0, reader);

                            // Assigned only when the nested Read returns non-null, so a null
                            // result leaves the current value in place.
                            if (_allowNull0 != null) { instance.ChangeEventMessage = _allowNull0; }

                        }
                        break;
                    case 2: {
                            if (instance == null)
                            {
                                instance = new Belsavel.Social.ChangeEvents.IgnoreRequestChangeEventMessage();
                                ProtoBuf.ProtoReader.NoteObject(instance, reader);
                            }
                            #region
// Starts from the list already on the instance, so strings from earlier occurrences of field 2 are
// kept and new ones appended after them.
System.Collections.Generic.List<System.String> _val00 = (System.Collections.Generic.List<System.String>)instance.requestIds;
System.Collections.Generic.List<System.String> _obj00 = _val00;
if (_val00 == null)
{
	_val00 = new System.Collections.Generic.List<System.String>(); 
}
// FieldNumber is the number of the header just consumed (2 here), reused below to detect
// consecutive entries of the same field.
int _field0 = reader.FieldNumber;
// The first value's header was already consumed by ReadFieldHeader, hence do/while rather than
// while.
do
{
	_val00.Add(reader.ReadString());
} while (reader.TryReadFieldHeader(_field0));
// _obj00 becomes non-null only when a new list was created above, because an existing list was
// filled in place. The setter therefore runs only when requestIds started out null.
_obj00 = ReferenceEquals(_obj00, _val00) ? null : _val00;
if (_obj00 != null)
{
	instance.requestIds = _val00;
}
#endregion

                        }
                        break;
                    case 3: {
                            if (instance == null)
                            {
                                instance = new Belsavel.Social.ChangeEvents.IgnoreRequestChangeEventMessage();
                                ProtoBuf.ProtoReader.NoteObject(instance, reader);
                            }
                            #region
// Same merge pattern as field 2, applied to profileIds: existing entries stay and new strings are
// appended.
System.Collections.Generic.List<System.String> _val10 = (System.Collections.Generic.List<System.String>)instance.profileIds;
System.Collections.Generic.List<System.String> _obj10 = _val10;
if (_val10 == null)
{
	_val10 = new System.Collections.Generic.List<System.String>(); 
}
int _field1 = reader.FieldNumber;
do
{
	_val10.Add(reader.ReadString());
} while (reader.TryReadFieldHeader(_field1));
// Non-null only when a fresh list was allocated, so profileIds is set only when it was null before
// this read.
_obj10 = ReferenceEquals(_obj10, _val10) ? null : _val10;
if (_obj10 != null)
{
	instance.profileIds = _val10;
}
#endregion

                        }
                        break;
                    // Unknown field numbers are skipped rather than rejected, so payloads carrying
                    // extra fields still read; the instance is still created for them.
                    default:
                        if (instance == null)
                        {
                            instance = new Belsavel.Social.ChangeEvents.IgnoreRequestChangeEventMessage();
                            ProtoBuf.ProtoReader.NoteObject(instance, reader);
                        }
                        reader.SkipField();
                        break;
                }

            // Reached when the message contains no fields at all, so an empty payload returns a
            // new object rather than null.
            if (instance == null)
            {
                #region
                instance = new Belsavel.Social.ChangeEvents.IgnoreRequestChangeEventMessage();
                ProtoBuf.ProtoReader.NoteObject(instance, reader);
                #endregion
            }

            return instance;
        }

        /// <summary>
        /// Writes IllustrationViewMessage as fields 1 to 13: strings for text and image names,
        /// booleans for highlight flags and mandatory, and int32 values for highlightItem and
        /// highlightExpansion.
        /// </summary>
        private static void Write(global::IllustrationViewMessage instance, ProtoBuf.ProtoWriter dest)
        {
            // Only the exact type is accepted. A derived instance throws through
            // ThrowUnexpectedSubtype, because this writer knows only this type's fields.
            if ((object)instance.GetType() != typeof(global::IllustrationViewMessage))
		ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::IllustrationViewMessage), instance.GetType());

            #region
	// A null string is omitted entirely. A reader starting from a null instance then leaves text
	// at the new object's default.
	if(instance.text != null) {
#region
#region
string _val = (string)instance.text;
// String wire type means length-delimited: WriteString emits the byte length and then the UTF-8
// bytes.
ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, dest);
ProtoBuf.ProtoWriter.WriteString(_val, dest);
#endregion
#endregion
}
#endregion
#region
	if(instance.leftImage != null) {
#region
#region
string _val0 = (string)instance.leftImage;
ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, dest);
ProtoBuf.ProtoWriter.WriteString(_val0, dest);
#endregion
#endregion
}
#endregion
#region
#region
// Booleans are written unconditionally, even when false, so fields 3, 6 and 11 always appear in
// the output.
bool _val1 = (bool)instance.leftImageHighlighted;
ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, dest);
ProtoBuf.ProtoWriter.WriteBoolean(_val1, dest);
#endregion
#endregion
#region
	if(instance.leftImageAnimationType != null) {
#region
#region
string _val2 = (string)instance.leftImageAnimationType;
ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.String, dest);
ProtoBuf.ProtoWriter.WriteString(_val2, dest);
#endregion
#endregion
}
#endregion
#region
	if(instance.rightImage != null) {
#region
#region
string _val3 = (string)instance.rightImage;
ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.String, dest);
ProtoBuf.ProtoWriter.WriteString(_val3, dest);
#endregion
#endregion
}
#endregion
#region
#region
bool _val4 = (bool)instance.rightImageHighlighted;
ProtoBuf.ProtoWriter.WriteFieldHeader(6, global::ProtoBuf.WireType.Variant, dest);
ProtoBuf.ProtoWriter.WriteBoolean(_val4, dest);
#endregion
#endregion
#region
	if(instance.rightImageAnimationType != null) {
#region
#region
string _val5 = (string)instance.rightImageAnimationType;
ProtoBuf.ProtoWriter.WriteFieldHeader(7, global::ProtoBuf.WireType.String, dest);
ProtoBuf.ProtoWriter.WriteString(_val5, dest);
#endregion
#endregion
}
#endregion
#region
	if(instance.backgroundImage != null) {
#region
#region
string _val6 = (string)instance.backgroundImage;
ProtoBuf.ProtoWriter.WriteFieldHeader(8, global::ProtoBuf.WireType.String, dest);
ProtoBuf.ProtoWriter.WriteString(_val6, dest);
#endregion
#endregion
}
#endregion
#region
	if(instance.backgroundImageAnimationType != null) {
#region
#region
string _val7 = (string)instance.backgroundImageAnimationType;
ProtoBuf.ProtoWriter.WriteFieldHeader(9, global::ProtoBuf.WireType.String, dest);
ProtoBuf.ProtoWriter.WriteString(_val7, dest);
#endregion
#endregion
}
#endregion
#region
	if(instance.objectImage != null) {
#region
#region
string _val8 = (string)instance.objectImage;
ProtoBuf.ProtoWriter.WriteFieldHeader(10, global::ProtoBuf.WireType.String, dest);
ProtoBuf.ProtoWriter.WriteString(_val8, dest);
#endregion
#endregion
}
#endregion
#region
#region
bool _val9 = (bool)instance.mandatory;
ProtoBuf.ProtoWriter.WriteFieldHeader(11, global::ProtoBuf.WireType.Variant, dest);
ProtoBuf.ProtoWriter.WriteBoolean(_val9, dest);
#endregion
#endregion
#region
#region
// Int32 values are always written as varints. A negative value is sign-extended to 64 bits and
// takes ten bytes; for example, -1 uses ten bytes while 1 uses one.
int _val10 = (int)instance.highlightItem;
ProtoBuf.ProtoWriter.WriteFieldHeader(12, global::ProtoBuf.WireType.Variant, dest);
ProtoBuf.ProtoWriter.WriteInt32(_val10, dest);
#endregion
#endregion
#region
#region
int _val11 = (int)instance.highlightExpansion;
ProtoBuf.ProtoWriter.WriteFieldHeader(13, global::ProtoBuf.WireType.Variant, dest);
ProtoBuf.ProtoWriter.WriteInt32(_val11, dest);
#endregion
#endregion
}
        /// <summary>
        /// Reads IllustrationViewMessage fields 1 to 13 back onto the matching members, creating
        /// the instance on the first field when none is passed in.
        /// </summary>
        private static global::IllustrationViewMessage Read(global::IllustrationViewMessage instance, ProtoBuf.ProtoReader reader)
        {
            int field;
            while ((field = reader.ReadFieldHeader()) > 0)
                switch (field)
                {
                    case 1: {
                            if (instance == null)
                            {
                                instance = new global::IllustrationViewMessage();
                                ProtoBuf.ProtoReader.NoteObject(instance, reader);
                            }
                            #region
#region
string newString = reader.ReadString();
// The assignment is skipped when ReadString yields null, leaving any earlier value on the
// instance.
if(newString != null) instance.text = newString;
#endregion
#endregion
                        }
                        break;
                    case 2: {
                            if (instance == null)
                            {
                                instance = new global::IllustrationViewMessage();
                                ProtoBuf.ProtoReader.NoteObject(instance, reader);
                            }
                            #region
#region
string newString0 = reader.ReadString();
if(newString0 != null) instance.leftImage = newString0;
#endregion
#endregion
                        }
                        break;
                    case 3: {
                            if (instance == null)
                            {
                                instance = new global::IllustrationViewMessage();
                                ProtoBuf.ProtoReader.NoteObject(instance, reader);
                            }
                            #region
#region
// Scalar fields are plain assignments, so if a field number appears more than once the last value
// wins.
bool newValue = reader.ReadBoolean();
instance.leftImageHighlighted = newValue;
#endregion
#endregion
                        }
                        break;
                    case 4: {
                            if (instance == null)
                            {
                                instance = new global::IllustrationViewMessage();
                                ProtoBuf.ProtoReader.NoteObject(instance, reader);
                            }
                            #region
#region
string newString1 = reader.ReadString();
if(newString1 != null) instance.leftImageAnimationType = newString1;
#endregion
#endregion
                        }
                        break;
                    case 5: {
                            if (instance == null)
                            {
                                instance = new global::IllustrationViewMessage();
                                ProtoBuf.ProtoReader.NoteObject(instance, reader);
                            }
                            #region
#region
string newString2 = reader.ReadString();
if(newString2 != null) instance.rightImage = newString2;
#endregion
#endregion
                        }
                        break;
                    case 6: {
                            if (instance == null)
                            {
                                instance = new global::IllustrationViewMessage();
                                ProtoBuf.ProtoReader.NoteObject(instance, reader);
                            }
                            #region
#region
bool newValue0 = reader.ReadBoolean();
instance.rightImageHighlighted = newValue0;
#endregion
#endregion
                        }
                        break;
                    case 7: {
                            if (instance == null)
                            {
                                instance = new global::IllustrationViewMessage();
                                ProtoBuf.ProtoReader.NoteObject(instance, reader);
                            }
                            #region
#region
string newString3 = reader.ReadString();
if(newString3 != null) instance.rightImageAnimationType = newString3;
#endregion
#endregion
                        }
                        break;
                    case 8: {
                            if (instance == null)
                            {
                                instance = new global::IllustrationViewMessage();
                                ProtoBuf.ProtoReader.NoteObject(instance, reader);
                            }
                            #region
#region
string newString4 = reader.ReadString();
if(newString4 != null) instance.backgroundImage = newString4;
#endregion
#endregion
                        }
                        break;
                    case 9: {
                            if (instance == null)
                            {
                                instance = new global::IllustrationViewMessage();
                                ProtoBuf.ProtoReader.NoteObject(instance, reader);
                            }
                            #region
#region
string newString5 = reader.ReadString();
if(newString5 != null) instance.backgroundImageAnimationType = newString5;
#endregion
#endregion
                        }
                        break;
                    case 10: {
                            if (instance == null)
                            {
                                instance = new global::IllustrationViewMessage();
                                ProtoBuf.ProtoReader.NoteObject(instance, reader);
                            }
                            #region
#region
string newString6 = reader.ReadString();
if(newString6 != null) instance.objectImage = newString6;
#endregion
#endregion
                        }
                        break;
                    case 11: {
                            if (instance == null)
                            {
                                instance = new global::IllustrationViewMessage();
                                ProtoBuf.ProtoReader.NoteObject(instance, reader);
                            }
                            #region
#region
bool newValue1 = reader.ReadBoolean();
instance.mandatory = newValue1;
#endregion
#endregion
                        }
                        break;
                    case 12: {
                            if (instance == null)
                            {
                                instance = new global::IllustrationViewMessage();
                                ProtoBuf.ProtoReader.NoteObject(instance, reader);
                            }
                            #region
#region
// Field 12 is decoded with ReadInt32 to match the Variant int32 written by Write; a repeated
// occurrence overwrites the earlier one.
int newInt32 = reader.ReadInt32();
instance.highlightItem = newInt32;
#endregion
#endregion
                        }
                        break;
                    case 13: {
                            if (instance == null)
                            {
                                instance = new global::IllustrationViewMessage();
                                ProtoBuf.ProtoReader.NoteObject(instance, reader);
                            }
                            #region
#region
int newInt321 = reader.ReadInt32();
instance.highlightExpansion = newInt321;
#endregion
#endregion
                        }
                        break;
                    default:
                        if (instance == null)
                        {
                            instance = new global::IllustrationViewMessage();
                            ProtoBuf.ProtoReader.NoteObject(instance, reader);
                        }
                        reader.SkipField();
                        break;
                }

            if (instance == null)
            {
                #region
                instance = new global::IllustrationViewMessage();
                ProtoBuf.ProtoReader.NoteObject(instance, reader);
                #endregion
            }

            return instance;
        }
        /// <summary>
        /// Writes InfiniteEnergyChangeEventMessage: the shared change-event data as nested field 1,
        /// then the two int32 fields 2 and 3.
        /// </summary>
        private static void Write(Belsavel.Core.ChangeEvents.InfiniteEnergyChangeEventMessage instance, ProtoBuf.ProtoWriter dest)
        {
            if ((object)instance.GetType() != typeof(Belsavel.Core.ChangeEvents.InfiniteEnergyChangeEventMessage))
		ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(Belsavel.Core.ChangeEvents.InfiniteEnergyChangeEventMessage), instance.GetType());

            #region
	// A null nested change event is omitted; the int fields below are written either way.
	if(instance.ChangeEventMessage != null) {
#region
#region
Belsavel.Core.ChangeEvents.ChangeEventMessage _val = (Belsavel.Core.ChangeEvents.ChangeEventMessage)instance.ChangeEventMessage;
ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, dest);
// StartSubItem opens the length-delimited body, the nested Write fills it, and EndSubItem
// completes the length prefix. The three calls must stay in this order and be paired.
ProtoBuf.SubItemToken _sub = ProtoBuf.ProtoWriter.StartSubItem(_val, dest);Write(_val, dest);ProtoBuf.ProtoWriter.EndSubItem(_sub, dest);
#endregion
#endregion
}
#region
#region
// Both ints are written even when 0, so fields 2 and 3 always appear in the output.
int _val0 = (int)instance.infiniteEnergyLastCheckPoint;
ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, dest);
ProtoBuf.ProtoWriter.WriteInt32(_val0, dest);
#endregion
#endregion
#region
#region
int _val1 = (int)instance.timeForInfiniteEnergy;
ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, dest);
ProtoBuf.ProtoWriter.WriteInt32(_val1, dest);
#endregion
#endregion
#endregion
        }
        /// <summary>
        /// Reads InfiniteEnergyChangeEventMessage, merging nested field 1 into any existing change
        /// event and assigning fields 2 and 3 directly.
        /// </summary>
        private static Belsavel.Core.ChangeEvents.InfiniteEnergyChangeEventMessage Read(Belsavel.Core.ChangeEvents.InfiniteEnergyChangeEventMessage instance, ProtoBuf.ProtoReader reader)
        {
            int field;
            while ((field = reader.ReadFieldHeader()) > 0)
                switch (field)
                {
                    case 1: {
                            if (instance == null)
                            {
                                instance = new Belsavel.Core.ChangeEvents.InfiniteEnergyChangeEventMessage();
                                ProtoBuf.ProtoReader.NoteObject(instance, reader);
                            }
                            #region
// The existing nested object is passed in so repeated occurrences of field 1 accumulate into the
// same object.
Belsavel.Core.ChangeEvents.ChangeEventMessage _val = (Belsavel.Core.ChangeEvents.ChangeEventMessage)instance.ChangeEventMessage;
ProtoBuf.SubItemToken _sub = ProtoBuf.ProtoReader.StartSubItem(reader);
Belsavel.Core.ChangeEvents.ChangeEventMessage _allowNull = Read(_val, reader);
ProtoBuf.ProtoReader.EndSubItem(_sub, reader);

// Only a non-null result replaces ChangeEventMessage.
if (_allowNull != null) { instance.ChangeEventMessage = _allowNull; }
#endregion
                        }
                        break;
                    case 2: {
                            if (instance == null)
                            {
                                instance = new Belsavel.Core.ChangeEvents.InfiniteEnergyChangeEventMessage();
                                ProtoBuf.ProtoReader.NoteObject(instance, reader);
                            }
                            #region
#region
int newInt32 = reader.ReadInt32();
instance.infiniteEnergyLastCheckPoint = newInt32;
#endregion
#endregion
                        }
                        break;
                    case 3: {
                            if (instance == null)
                            {
                                instance = new Belsavel.Core.ChangeEvents.InfiniteEnergyChangeEventMessage();
                                ProtoBuf.ProtoReader.NoteObject(instance, reader);
                            }
                            #region
#region
int newInt321 = reader.ReadInt32();
instance.timeForInfiniteEnergy = newInt321;
#endregion
#endregion
                        }
                        break;
                    default:
                        if (instance == null)
                        {
                            instance = new Belsavel.Core.ChangeEvents.InfiniteEnergyChangeEventMessage();
                            ProtoBuf.ProtoReader.NoteObject(instance, reader);
                        }
                        reader.SkipField();
                        break;
                }

            if (instance == null)
            {
                #region
                instance = new Belsavel.Core.ChangeEvents.InfiniteEnergyChangeEventMessage();
                ProtoBuf.ProtoReader.NoteObject(instance, reader);
                #endregion
            }

            return instance;
        }
        /// <summary>
        /// Writes data as an unpacked repeated field 1, with one header and one varint per element.
        /// For example, [5, 7] becomes header, 5, header, 7. A null or empty array writes nothing.
        /// </summary>
        private static void Write(IntArrayMessage instance, ProtoBuf.ProtoWriter dest)
        {
            if ((object)instance.GetType() != typeof(IntArrayMessage))
		ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(IntArrayMessage), instance.GetType());

            #region
	if(instance.data != null) {
#region
global::System.Int32[] _val = (global::System.Int32[])instance.data;
foreach (var item in _val) {
ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
#region
int _nestVal0 = item;
ProtoBuf.ProtoWriter.WriteInt32(_nestVal0, dest);
#endregion
}
#endregion
}
#endregion
        }
        /// <summary>
        /// Reads IntArrayMessage. Values from every occurrence of field 1 are appended to the end
        /// of any array the instance already holds.
        /// </summary>
        private static IntArrayMessage Read(IntArrayMessage instance, ProtoBuf.ProtoReader reader)
        {
            int field;
            while ((field = reader.ReadFieldHeader()) > 0)
                switch (field)
                {
                    case 1: {
                            if (instance == null)
                            {
                                instance = new IntArrayMessage();
                                ProtoBuf.ProtoReader.NoteObject(instance, reader);
                            }
                            #region
global::System.Int32[] _val = instance.data;
global::System.Int32[] _origVal = _val;
// New values are gathered in a list first, because their count is not known until the run or
// packed block ends.
System.Collections.Generic.List<System.Int32> _val0Actual = new System.Collections.Generic.List<System.Int32>();
// Two encodings are accepted: a length-delimited packed block of varints, or one header per
// element as Write produces.
if (reader.WireType == ProtoBuf.WireType.String) {
  ProtoBuf.SubItemToken _sub_tok0 = ProtoBuf.ProtoReader.StartSubItem(reader);
  // HasSubValue stays true while bytes remain inside the packed block, so the whole block is
  // drained before EndSubItem.
  while (ProtoBuf.ProtoReader.HasSubValue(global::ProtoBuf.WireType.Variant, reader)) {
    global::System.Int32 _var0 = reader.ReadInt32();
    _val0Actual.Add(_var0);
  }
  ProtoBuf.ProtoReader.EndSubItem(_sub_tok0, reader);
} else {
// Unpacked path: keeps reading while the following headers repeat field 1, just like the string
// lists above.
int _arrField0 = reader.FieldNumber;
do {
  global::System.Int32 _var0 = reader.ReadInt32();
  _val0Actual.Add(_var0);
} while (reader.TryReadFieldHeader(_arrField0));
}
// Old and new values are concatenated. Existing [1, 2] plus three values read gives _head0 2 and
// _tail0 3, producing a five-element array with old values at 0–1 and new ones at 2–4.
int _head0 = _val == null ? 0 : _val.Length;
int _tail0 = _val0Actual.Count;
global::System.Int32[] _arr0 = new global::System.Int32[_head0 + _tail0];
if(_head0 != 0) _val.CopyTo(_arr0, 0);
_val0Actual.CopyTo(_arr0, _head0);
_val = _arr0;

// _arr0 is freshly allocated, so this condition holds on every pass and data is replaced by the
// combined array.
if (_val != null && !ReferenceEquals(_val, _origVal)) { instance.data = _val; }
#endregion
                        }
                        break;
                    default:
                        if (instance == null)
                        {
                            instance = new IntArrayMessage();
                            ProtoBuf.ProtoReader.NoteObject(instance, reader);
                        }
                        reader.SkipField();
                        break;
                }

            if (instance == null)
            {
                #region
                instance = new IntArrayMessage();
                ProtoBuf.ProtoReader.NoteObject(instance, reader);
                #endregion
            }

            return instance;
        }
        /// <summary>
        /// Writes InterstitialAdsSeenChangeEventMessage, which carries only the nested change event
        /// as field 1; a null change event produces an empty message.
        /// </summary>
        private static void Write(Belsavel.Core.ChangeEvents.InterstitialAdsSeenChangeEventMessage instance, ProtoBuf.ProtoWriter dest)
        {
            if ((object)instance.GetType() != typeof(Belsavel.Core.ChangeEvents.InterstitialAdsSeenChangeEventMessage))
		ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(Belsavel.Core.ChangeEvents.InterstitialAdsSeenChangeEventMessage), instance.GetType());

            #region
	if(instance.ChangeEventMessage != null) {
#region
#region
Belsavel.Core.ChangeEvents.ChangeEventMessage _val = (Belsavel.Core.ChangeEvents.ChangeEventMessage)instance.ChangeEventMessage;
ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, dest);
ProtoBuf.SubItemToken _sub = ProtoBuf.ProtoWriter.StartSubItem(_val, dest);Write(_val, dest);ProtoBuf.ProtoWriter.EndSubItem(_sub, dest);
#endregion
#endregion
}
#endregion
        }
        /// <summary>
        /// Reads InterstitialAdsSeenChangeEventMessage: field 1 is the nested change event, and all
        /// other fields are skipped.
        /// </summary>
        private static Belsavel.Core.ChangeEvents.InterstitialAdsSeenChangeEventMessage Read(Belsavel.Core.ChangeEvents.InterstitialAdsSeenChangeEventMessage instance, ProtoBuf.ProtoReader reader)
        {
            int field;
            while ((field = reader.ReadFieldHeader()) > 0)
                switch (field)
                {
                    case 1: {
                            if (instance == null)
                            {
                                instance = new Belsavel.Core.ChangeEvents.InterstitialAdsSeenChangeEventMessage();
                                ProtoBuf.ProtoReader.NoteObject(instance, reader);
                            }
                            #region
// The existing nested object is handed to Read so values can merge into it when it is non-null.
// The sub-item is consumed in either case, keeping the reader aligned.
Belsavel.Core.ChangeEvents.ChangeEventMessage _val = (Belsavel.Core.ChangeEvents.ChangeEventMessage)instance.ChangeEventMessage;
ProtoBuf.SubItemToken _sub = ProtoBuf.ProtoReader.StartSubItem(reader);
Belsavel.Core.ChangeEvents.ChangeEventMessage _allowNull = Read(_val, reader);
ProtoBuf.ProtoReader.EndSubItem(_sub, reader);
#endregion
                        }
                        break;
                    default:
                        if (instance == null)
                        {
                            instance = new Belsavel.Core.ChangeEvents.InterstitialAdsSeenChangeEventMessage();
                            ProtoBuf.ProtoReader.NoteObject(instance, reader);
                        }
                        reader.SkipField();
                        break;
                }

            if (instance == null)
            {
                #region
                instance = new Belsavel.Core.ChangeEvents.InterstitialAdsSeenChangeEventMessage();
                ProtoBuf.ProtoReader.NoteObject(instance, reader);
                #endregion
            }

            return instance;
        }
 
        /// <summary>
        /// Writes IntroViewMessage as fields 1 to 5: image and text strings, the mandatory flag,
        /// the delay as a 32-bit float, and the moveBackToOrigin flag.
        /// </summary>
        private static void Write(global::IntroViewMessage instance, ProtoBuf.ProtoWriter dest)
        {
            if ((object)instance.GetType() != typeof(global::IntroViewMessage))
		ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::IntroViewMessage), instance.GetType());

            #region
	// Null image or text strings are left out; the value fields after them are always written.
	if(instance.image != null) {
#region
#region
string _val = (string)instance.image;
ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, dest);
ProtoBuf.ProtoWriter.WriteString(_val, dest);
#endregion
#endregion
}
#endregion
#region
	if(instance.text != null) {
#region
#region
string _val0 = (string)instance.text;
ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, dest);
ProtoBuf.ProtoWriter.WriteString(_val0, dest);
#endregion
#endregion
}
#endregion
#region
#region
bool _val1 = (bool)instance.mandatory;
ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, dest);
ProtoBuf.ProtoWriter.WriteBoolean(_val1, dest);
#endregion
#endregion
#region
#region
// The float goes out as Fixed32: WriteSingle always emits exactly four bytes, whatever the value,
// unlike the variable-length varints.
float _val2 = (float)instance.delay;
ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Fixed32, dest);
ProtoBuf.ProtoWriter.WriteSingle(_val2, dest);
#endregion
#endregion
#region
#region
bool _val3 = (bool)instance.moveBackToOrigin;
ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.Variant, dest);
ProtoBuf.ProtoWriter.WriteBoolean(_val3, dest);
#endregion
#endregion
        }
        /// <summary>
        /// Reads IntroViewMessage fields 1 to 5 onto the instance, skipping unknown fields and
        /// creating the object lazily.
        /// </summary>
        private static global::IntroViewMessage Read(global::IntroViewMessage instance, ProtoBuf.ProtoReader reader)
        {
            int field;
            while ((field = reader.ReadFieldHeader()) > 0)
                switch (field)
                {
                    case 1: {
                            if (instance == null)
                            {
                                instance = new global::IntroViewMessage();
                                ProtoBuf.ProtoReader.NoteObject(instance, reader);
                            }
                            #region
#region
string newString = reader.ReadString();
if(newString != null) instance.image = newString;
#endregion
#endregion
                        }
                        break;
                    case 2: {
                            if (instance == null)
                            {
                                instance = new global::IntroViewMessage();
                                ProtoBuf.ProtoReader.NoteObject(instance, reader);
                            }
                            #region
#region
string newString0 = reader.ReadString();
if(newString0 != null) instance.text = newString0;
#endregion
#endregion
                        }
                        break;
                    case 3: {
                            if (instance == null)
                            {
                                instance = new global::IntroViewMessage();
                                ProtoBuf.ProtoReader.NoteObject(instance, reader);
                            }
                            #region
#region
bool newValue = reader.ReadBoolean();
instance.mandatory = newValue;
#endregion
#endregion
                        }
                        break;
                    case 4: {
                            if (instance == null)
                            {
                                instance = new global::IntroViewMessage();
                                ProtoBuf.ProtoReader.NoteObject(instance, reader);
                            }
                            #region
#region
// ReadSingle matches the Fixed32 encoding used by Write and reads exactly four bytes.
float newSingle = reader.ReadSingle();
instance.delay = newSingle;
#endregion
#endregion
                        }
                        break;
                    case 5: {
                            if (instance == null)
                            {
                                instance = new global::IntroViewMessage();
                                ProtoBuf.ProtoReader.NoteObject(instance, reader);
                            }
                            #region
#region
bool newValue0 = reader.ReadBoolean();
instance.moveBackToOrigin = newValue0;
#endregion
#endregion
                        }
                        break;
                    default:
                        if (instance == null)
                        {
                            instance = new global::IntroViewMessage();
                            ProtoBuf.ProtoReader.NoteObject(instance, reader);
                        }
                        reader.SkipField();
                        break;
                }

            if (instance == null)
            {
                #region
                instance = new global::IntroViewMessage();
                ProtoBuf.ProtoReader.NoteObject(instance, reader);
                #endregion
            }

            return instance;
        }
        /// <summary>
        /// Writes ItemGrantsAtThresholdMessage: thresholdValue as field 1, then each entry of
        /// itemsToGrant as its own nested field-2 message.
        /// </summary>
        private static void Write(Belsavel.Items.ItemGrantsAtThresholdMessage instance, ProtoBuf.ProtoWriter dest)
        {
            if ((object)instance.GetType() != typeof(Belsavel.Items.ItemGrantsAtThresholdMessage))
		ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(Belsavel.Items.ItemGrantsAtThresholdMessage), instance.GetType());

            #region
#region
#region
// thresholdValue is written even when 0, so field 1 always appears.
int _val = (int)instance.thresholdValue;
ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
ProtoBuf.ProtoWriter.WriteInt32(_val, dest);
#endregion
#endregion
#region
	if(instance.itemsToGrant != null) {
#region
System.Collections.Generic.List<Belsavel.Items.ItemQuantityMessage> _val0 = (System.Collections.Generic.List<Belsavel.Items.ItemQuantityMessage>)instance.itemsToGrant;
if(_val0 != null) {
// One header and sub-message per element. An empty list writes nothing, so a reader cannot tell it
// apart from a null list.
foreach(var item in _val0) {
ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, dest);
// Each element gets its own StartSubItem/EndSubItem pair around the ItemQuantityMessage overload
// of Write.
ProtoBuf.SubItemToken _sub = ProtoBuf.ProtoWriter.StartSubItem(item, dest);Write(item, dest);ProtoBuf.ProtoWriter.EndSubItem(_sub, dest);}
}
#endregion
}
#endregion
#endregion
        }
        /// <summary>
        /// Reads ItemGrantsAtThresholdMessage, assigning field 1 and appending each nested field-2
        /// message to itemsToGrant.
        /// </summary>
        private static Belsavel.Items.ItemGrantsAtThresholdMessage Read(Belsavel.Items.ItemGrantsAtThresholdMessage instance, ProtoBuf.ProtoReader reader)
        {
            int field;
            while ((field = reader.ReadFieldHeader()) > 0)
                switch (field)
                {
                    case 1: {
                            if (instance == null)
                            {
                                instance = new Belsavel.Items.ItemGrantsAtThresholdMessage();
                                ProtoBuf.ProtoReader.NoteObject(instance, reader);
                            }
                            #region
#region
int newInt32 = reader.ReadInt32();
instance.thresholdValue = newInt32;
#endregion
#endregion
                        }
                        break;
                    case 2: {
                            if (instance == null)
                            {
                                instance = new Belsavel.Items.ItemGrantsAtThresholdMessage();
                                ProtoBuf.ProtoReader.NoteObject(instance, reader);
                            }
                            #region
// Starts from the existing itemsToGrant list so earlier grants stay, with new ones added after
// them.
System.Collections.Generic.List<Belsavel.Items.ItemQuantityMessage> _val10 = (System.Collections.Generic.List<Belsavel.Items.ItemQuantityMessage>)instance.itemsToGrant;
System.Collections.Generic.List<Belsavel.Items.ItemQuantityMessage> _obj10 = _val10;
if (_val10 == null)
{
	_val10 = new System.Collections.Generic.List<Belsavel.Items.ItemQuantityMessage>(); 
}
int _field1 = reader.FieldNumber;
do
{
	ProtoBuf.SubItemToken _sub1 = ProtoBuf.ProtoReader.StartSubItem(reader);
	// Each element is read with a null instance, so the nested Read builds a fresh object instead
	// of merging into a previous element.
	Belsavel.Items.ItemQuantityMessage _item1 = Read((Belsavel.Items.ItemQuantityMessage)null, reader);
	ProtoBuf.ProtoReader.EndSubItem(_sub1, reader);
	_val10.Add(_item1);
} while (reader.TryReadFieldHeader(_field1));
// The list is assigned back only when it was created here; an existing list was already extended
// in place.
_obj10 = ReferenceEquals(_obj10, _val10) ? null : _val10;
if (_obj10 != null)
{
	instance.itemsToGrant = _val10;
}
#endregion

                        }
                        break;
                    default:
                        if (instance == null)
                        {
                            instance = new Belsavel.Items.ItemGrantsAtThresholdMessage();
                            ProtoBuf.ProtoReader.NoteObject(instance, reader);
                        }
                        reader.SkipField();
                        break;
                }

            // With no fields present, an empty ItemGrantsAtThresholdMessage is still returned,
            // with thresholdValue at its default and itemsToGrant untouched.
            if (instance == null)
            {
                #region
                instance = new Belsavel.Items.ItemGrantsAtThresholdMessage();
                ProtoBuf.ProtoReader.NoteObject(instance, reader);
                #endregion
            }

            return instance;
        }
    }
}
