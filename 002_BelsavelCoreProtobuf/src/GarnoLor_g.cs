/*
 * Converts six game message types between objects and protobuf wire format using protobuf-net's
 * ProtoReader and ProtoWriter, as part of the GarnoLor type model. Each Write first rejects
 * subclasses, then emits the fields in ascending field-number order. Each Read loops over field
 * headers, dispatches on the field number, and creates its target object only when it is first
 * needed. Nested messages go through the Read or Write overload for their own type, wrapped in
 * StartSubItem and EndSubItem so that the length prefix bounds them. A Read called with null never
 * returns null; a fresh instance is returned even for an empty message.
 */
using System;
using ProtoBuf;
using ProtoBuf.Meta;

namespace Belsavel.Core.Protobuf
{
    public sealed partial class GarnoLor : TypeModel
    {
        /// <summary>
        /// Merges a GlobalEventThresholdRewardNoticeMessage from the reader into obj, or into a new
        /// instance when obj is null. Fields 1 to 4 are handled; any other field number is skipped,
        /// so newer senders can add fields without breaking this reader.
        /// </summary>
        private static Belsavel.Game.LimitedTimeEvents.GlobalEvents.DisplayNotice.GlobalEventThresholdRewardNoticeMessage Read(Belsavel.Game.LimitedTimeEvents.GlobalEvents.DisplayNotice.GlobalEventThresholdRewardNoticeMessage obj, ProtoReader source){
            // Reused for each header in turn; ReadFieldHeader returns 0 at the end of the current
            // message or sub-item, which ends the loop.
            int _gf;
            while((_gf=source.ReadFieldHeader()) > 0)  {
                if(_gf == 1){
                    // The target is created lazily on the first field. NoteObject registers the
                    // new instance with the reader before any nested data is read into it.
                    if((object)obj == null){
                        var _x0 = new Belsavel.Game.LimitedTimeEvents.GlobalEvents.DisplayNotice.GlobalEventThresholdRewardNoticeMessage (); ProtoReader.NoteObject( _x0, source);
                        obj = _x0;
                    }
                    // The current displayNotice is passed in, so a nested message that carries
                    // only some of its fields updates the existing object rather than replacing
                    // it.
                    var _gd=obj.displayNotice;
                    // StartSubItem reads the length prefix and limits the reader to that many
                    // bytes; EndSubItem then checks that the nested Read stopped exactly at that
                    // boundary.
                    SubItemToken _ge=ProtoReader.StartSubItem(source);
                    var _x1=Read(_gd,source);
                    ProtoReader.EndSubItem(_ge,source);
                    Belsavel.DisplayNotice.DisplayNoticeMessage _x2=_x1;
                    // Assignment happens only for a non-null result, so an existing notice is
                    // never cleared by this step.
                    if((object)_x2 != null)
                        obj.displayNotice = _x2;
                    continue;
                }
                if(_gf == 2){
                    if((object)obj == null){
                        var _x3 = new Belsavel.Game.LimitedTimeEvents.GlobalEvents.DisplayNotice.GlobalEventThresholdRewardNoticeMessage (); ProtoReader.NoteObject( _x3, source);
                        obj = _x3;
                    }
                    var _gg=obj.rewards;
                    SubItemToken _ge=ProtoReader.StartSubItem(source);
                    var _x4=Read(_gg,source);
                    ProtoReader.EndSubItem(_ge,source);
                    Belsavel.Items.ItemQuantityListMessage _x5=_x4;
                    if((object)_x5 != null)
                        obj.rewards = _x5;
                    continue;
                }
                if(_gf == 3){
                    if((object)obj == null){
                         var _x6 = new Belsavel.Game.LimitedTimeEvents.GlobalEvents.DisplayNotice.GlobalEventThresholdRewardNoticeMessage (); ProtoReader.NoteObject( _x6, source);
                        obj = _x6;
                    }
                    // If field 3 appears more than once, each occurrence overwrites the last, so
                    // the final value on the wire wins.
                    int _gh=source.ReadInt32();
                    obj.prizeNumber = _gh;
                    continue;
                }
                if(_gf == 4){
                    if((object)obj == null){
                        var _x7 = new Belsavel.Game.LimitedTimeEvents.GlobalEvents.DisplayNotice.GlobalEventThresholdRewardNoticeMessage (); ProtoReader.NoteObject( _x7, source);
                        obj = _x7;
                    }
                    bool _gi=source.ReadBoolean();
                    obj.presentImmediate = _gi;
                    continue;
                }
                // An unrecognised field still causes the target to be created, so the returned
                // object exists even when no known field is present.
                if((object)obj == null){
                    var _x8 = new Belsavel.Game.LimitedTimeEvents.GlobalEvents.DisplayNotice.GlobalEventThresholdRewardNoticeMessage (); ProtoReader.NoteObject( _x8, source);
                    obj = _x8;
                }
                // SkipField consumes the payload according to the header's wire type, which leaves
                // the reader positioned on the next header.
                source.SkipField();
            }
            // Reached when the message had no fields at all; a fresh default instance is returned
            // instead of null.
            if((object)obj == null){
                var _x9 = new Belsavel.Game.LimitedTimeEvents.GlobalEvents.DisplayNotice.GlobalEventThresholdRewardNoticeMessage (); ProtoReader.NoteObject( _x9, source);
                obj = _x9;
            }
            return obj;
        }
        private static void Write(Belsavel.Game.DisplayNotice.GrantsItemForIapNoticeMessage obj, ProtoWriter dest){
            // Only the exact type is accepted; an instance of a derived type throws here and
            // writes nothing.
            if((object)obj.GetType() != typeof(Belsavel.Game.DisplayNotice.GrantsItemForIapNoticeMessage)) TypeModel.ThrowUnexpectedSubtype(typeof(Belsavel.Game.DisplayNotice.GrantsItemForIapNoticeMessage), obj.GetType());
            var _gm=obj.displayNotice;
            // A null notice omits field 1 entirely, and a later Read then leaves the target's
            // displayNotice as it was.
            if(_gm!=null){
                // WireType.String marks a length-delimited payload; StartSubItem and EndSubItem
                // produce the length prefix around the nested Write.
                ProtoWriter.WriteFieldHeader(1,WireType.String,dest);
                var _x0=ProtoWriter.StartSubItem(_gm,dest);
                Write(_gm,dest);
                ProtoWriter.EndSubItem(_x0,dest);
            }
            // Integers and booleans are written even when they are zero or false. For example,
            // displayItemId 0 still emits tag byte 0x10 ((2 << 3) | 0) followed by a single 0x00.
            int _gn=obj.displayItemId;
            ProtoWriter.WriteFieldHeader(2,WireType.Variant,dest);
            ProtoWriter.WriteInt32(_gn,dest);
            string _go=obj.headerText;
            // Null strings are left out, while any non-null string, including an empty one, is
            // written with its length prefix.
            if(_go!=null){
                ProtoWriter.WriteFieldHeader(3,WireType.String,dest);
                ProtoWriter.WriteString(_go,dest);
            }
            string _gp=obj.bodyText;
            if(_gp!=null){
                ProtoWriter.WriteFieldHeader(4,WireType.String,dest);
                ProtoWriter.WriteString(_gp,dest);
            }
            bool _gq=obj.showBothEnergyAndBoost;
            ProtoWriter.WriteFieldHeader(5,WireType.Variant,dest);
            // A bool is written as a varint of 0 or 1.
            ProtoWriter.WriteBoolean(_gq,dest);
        }
        /// <summary>
        /// Merges a GrantsItemForIapNoticeMessage from the reader into obj, or into a new instance
        /// when obj is null. The fields mirror the Write method: 1 is the notice, 2 is the item id,
        /// 3 and 4 are texts, and 5 is a flag.
        /// </summary>
        private static Belsavel.Game.DisplayNotice.GrantsItemForIapNoticeMessage Read(Belsavel.Game.DisplayNotice.GrantsItemForIapNoticeMessage obj, ProtoReader source){
            // Follows the same header loop as the other Reads; fields 1 to 5 match the numbers
            // used by the Write for this type.
            int _gf;
            while((_gf=source.ReadFieldHeader()) > 0)  {
                if(_gf == 1){
                    if((object)obj == null){
                        var _x0 = new Belsavel.Game.DisplayNotice.GrantsItemForIapNoticeMessage (); ProtoReader.NoteObject( _x0, source);
                        obj = _x0;
                    }
                    var _gd=obj.displayNotice;
                    // The nested notice is bounded by its length prefix, so a nested Read that
                    // ends early or runs over is caught by EndSubItem.
                    SubItemToken _ge=ProtoReader.StartSubItem(source);
                    var _x1=Read(_gd,source);
                    ProtoReader.EndSubItem(_ge,source);
                    Belsavel.DisplayNotice.DisplayNoticeMessage _x2=_x1;
                    if((object)_x2 != null)
                        obj.displayNotice = _x2;
                    continue;
                }
                if(_gf == 2){
                    if((object)obj == null){
                        var _x3 = new Belsavel.Game.DisplayNotice.GrantsItemForIapNoticeMessage (); ProtoReader.NoteObject( _x3, source);
                        obj = _x3;
                    }
                    // A repeated field 2 overwrites the earlier value, so the last one wins.
                    int _gh=source.ReadInt32();
                    obj.displayItemId = _gh;
                    continue;
                }
                if(_gf == 3){
                    if((object)obj == null){
                        var _x4 = new Belsavel.Game.DisplayNotice.GrantsItemForIapNoticeMessage (); ProtoReader.NoteObject( _x4, source);
                        obj = _x4;
                    }
                    string _gi=source.ReadString();
                    // The null check means only a string actually read replaces the existing text.
                    if((object)_gi != null)
                        obj.headerText = _gi;
                    continue;
                }
                if(_gf == 4){
                    if((object)obj == null){
                         var _x5 = new Belsavel.Game.DisplayNotice.GrantsItemForIapNoticeMessage (); ProtoReader.NoteObject( _x5, source);
                        obj = _x5;
                    }
                    string _gj=source.ReadString();
                    if((object)_gj != null)
                        obj.bodyText = _gj;
                    continue;
                }
                if(_gf == 5){
                    if((object)obj == null){
                        var _x6 = new Belsavel.Game.DisplayNotice.GrantsItemForIapNoticeMessage (); ProtoReader.NoteObject( _x6, source);
                        obj = _x6;
                    }
                    // Field 5 is decoded as a varint, and any non-zero value reads as true.
                    bool _gk=source.ReadBoolean();
                    obj.showBothEnergyAndBoost = _gk;
                    continue;
                }
                if((object)obj == null){
                    var _x7 = new Belsavel.Game.DisplayNotice.GrantsItemForIapNoticeMessage (); ProtoReader.NoteObject( _x7, source);
                    obj = _x7;
                }
                // Unknown fields are consumed and discarded so that parsing can continue with the
                // next header.
                source.SkipField();
            }
            if((object)obj == null){
                var _x8 = new Belsavel.Game.DisplayNotice.GrantsItemForIapNoticeMessage (); ProtoReader.NoteObject( _x8, source);
                obj = _x8;
            }
            return obj;
        }
        private static void Write(Belsavel.Game.LevelGoalMessage obj, ProtoWriter dest){
            // A derived instance throws before anything for it is written.
            if((object)obj.GetType() != typeof(Belsavel.Game.LevelGoalMessage)) TypeModel.ThrowUnexpectedSubtype(typeof(Belsavel.Game.LevelGoalMessage), obj.GetType());
            Belsavel.Game.LevelType _gm=obj.levelType;
            // The header goes out before the switch, so an unmapped enum throws after field 1's
            // tag is already in dest.
            ProtoWriter.WriteFieldHeader(1,WireType.Variant,dest);
            // Only the five values 0 to 4 are mapped, each to the same integer. Any other value,
            // such as (LevelType)7, reaches ThrowEnumException.
            switch(_gm){
                case ((Belsavel.Game.LevelType)(0)):
                    ProtoWriter.WriteInt32(0,dest);
                    break;
                case ((Belsavel.Game.LevelType)(1)):
                    ProtoWriter.WriteInt32(1,dest);
                    break;
                case ((Belsavel.Game.LevelType)(2)):
                    ProtoWriter.WriteInt32(2,dest);
                    break;
                case ((Belsavel.Game.LevelType)(3)):
                    ProtoWriter.WriteInt32(3,dest);
                    break;
                case ((Belsavel.Game.LevelType)(4)):
                    ProtoWriter.WriteInt32(4,dest);
                    break;
                default:
                    ProtoWriter.ThrowEnumException(dest,_gm); break;
            }
            var _gn=obj.recipes;
            // A null recipes list writes nothing, and so does an empty list; neither case leaves a
            // trace on the wire.
            if(_gn != null){
                var _go=_gn;
                foreach(var _x0 in _go){
                    // Every element gets its own field-2 header and length-delimited payload, so a
                    // list of three recipes produces three separate entries.
                    ProtoWriter.WriteFieldHeader(2,WireType.String,dest);
                    var _x1=ProtoWriter.StartSubItem(_x0,dest);
                    Write(_x0,dest);
                    ProtoWriter.EndSubItem(_x1,dest);
                }
            }
        }
        /// <summary>
        /// Merges a LevelGoalMessage. Recipes read from the stream are appended to any list that
        /// obj already holds.
        /// </summary>
        private static Belsavel.Game.LevelGoalMessage Read(Belsavel.Game.LevelGoalMessage obj, ProtoReader source){
            // Holds the decoded level type. If field 1 never appears, levelType is left untouched
            // on obj.
            Belsavel.Game.LevelType _gc=default(Belsavel.Game.LevelType);
            // Shared by the header loop and, inside the field-1 branch, by the raw enum number;
            // both uses are safe because continue returns to the loop head, which reassigns it.
            int _gf;
            while((_gf=source.ReadFieldHeader()) > 0)  {
                if(_gf == 1){
                    if((object)obj == null){
                        var _x0 = new Belsavel.Game.LevelGoalMessage (); ProtoReader.NoteObject( _x0, source);
                        obj = _x0;
                    }
                    // The varint is read into _gf and then mapped through the switch, so only
                    // known enum numbers reach obj.levelType.
                    _gf=source.ReadInt32();
                    switch(_gf){
                        case 0:
                            _gc=((Belsavel.Game.LevelType)(0)); break;
                        case 1:
                            _gc=((Belsavel.Game.LevelType)(1)); break;
                        case 2:
                            _gc=((Belsavel.Game.LevelType)(2)); break;
                        case 3:
                            _gc=((Belsavel.Game.LevelType)(3)); break;
                        case 4:
                            _gc=((Belsavel.Game.LevelType)(4)); break;
                        default:
                            // An encoded value outside 0 to 4, such as 5, throws here rather than
                            // being stored.
                            source.ThrowEnumException(typeof(Belsavel.Game.LevelType),_gf); break;}
                    obj.levelType = _gc;
                    continue;
                }
                if(_gf == 2){
                    if((object)obj == null){
                        var _x1 = new Belsavel.Game.LevelGoalMessage (); ProtoReader.NoteObject( _x1, source);
                        obj = _x1;
                    }
                    // _gm keeps the list reference obj held before reading, so the code can later
                    // tell whether a new list was created.
                    var _gl=obj.recipes;
                    var _gm=_gl;
                    // A new list is created only when obj had none; otherwise items are appended
                    // in place.
                    if((object)_gl == null) _gl = new System.Collections.Generic.List<Belsavel.Game.RecipeAmountToIntDictionaryMessage >();
                    // Remembers the field number, here 2, so that TryReadFieldHeader below accepts
                    // only further recipe entries.
                    _gf=source.FieldNumber;
                    do{
                        var _x2=_gl;
                        SubItemToken _ge=ProtoReader.StartSubItem(source);
                        // Each element is read with a null target, so it is always a fresh object
                        // and is never merged into an entry already in the list.
                        var _x3=Read((Belsavel.Game.RecipeAmountToIntDictionaryMessage )null,source);
                        ProtoReader.EndSubItem(_ge,source);
                        // TryReadFieldHeader consumes the next header only if it has the same
                        // field number, so consecutive recipe entries are read in one pass. A
                        // different header is left for the outer loop to handle.
                        _x2.Add(_x3);}while(source.TryReadFieldHeader(_gf));
                    // If obj already held a list, _gm equals _gl and becomes null, so no
                    // assignment is needed. For example, 2 existing recipes plus 3 read gives 5 in
                    // the same list. If obj had no list, the new list is assigned.
                    _gm=(_gm == _gl ? null : _gl);
                    if(_gm!=null)
                        obj.recipes = _gm;
                    continue;
                }
                if((object)obj == null){
                    var _x4 = new Belsavel.Game.LevelGoalMessage (); ProtoReader.NoteObject( _x4, source);
                    obj = _x4;
                }
                // Unknown fields are skipped by wire type; the reader stays aligned on the next
                // header.
                source.SkipField();
            }
            // An empty message yields a new LevelGoalMessage with default levelType and no recipes
            // list.
            if((object)obj == null){
                var _x5 = new Belsavel.Game.LevelGoalMessage (); ProtoReader.NoteObject( _x5, source);
                obj = _x5;
            }
            return obj;
        }
        private static void Write(Belsavel.Game.LocalNotificationConstantsMessage obj, ProtoWriter dest){
            // An exact-type check like the other Writes; derived instances throw.
            if((object)obj.GetType() != typeof(Belsavel.Game.LocalNotificationConstantsMessage)) TypeModel.ThrowUnexpectedSubtype(typeof(Belsavel.Game.LocalNotificationConstantsMessage), obj.GetType());
            // Both window values are written even when they are zero, and no order between start
            // and end is checked here.
            int _go=obj.sendingWindowStartTime;
            ProtoWriter.WriteFieldHeader(1,WireType.Variant,dest);
            ProtoWriter.WriteInt32(_go,dest);
            int _gp=obj.sendingWindowEndTime;
            ProtoWriter.WriteFieldHeader(2,WireType.Variant,dest);
            ProtoWriter.WriteInt32(_gp,dest);
        }
        /// <summary>
        /// Merges a LocalNotificationConstantsMessage. A field that is absent keeps the value
        /// already on obj.
        /// </summary>
        private static Belsavel.Game.LocalNotificationConstantsMessage Read(Belsavel.Game.LocalNotificationConstantsMessage obj, ProtoReader source){
            // The reader loop ends when ReadFieldHeader returns 0, at the end of this message or
            // its enclosing sub-item.
            int _gf;
            while((_gf=source.ReadFieldHeader()) > 0)  {
                if(_gf == 1){
                    if((object)obj == null){
                        var _x0 = new Belsavel.Game.LocalNotificationConstantsMessage (); ProtoReader.NoteObject( _x0, source);
                        obj = _x0;
                    }
                    int _gh=source.ReadInt32();
                    // A repeated field 1 overwrites the earlier value, so the last occurrence
                    // wins.
                    obj.sendingWindowStartTime = _gh;
                    continue;
                }
                if(_gf == 2){
                    if((object)obj == null){
                        var _x1 = new Belsavel.Game.LocalNotificationConstantsMessage (); ProtoReader.NoteObject( _x1, source);
                        obj = _x1;
                    }
                    int _gi=source.ReadInt32();
                    obj.sendingWindowEndTime = _gi;
                    continue;
                }
                if((object)obj == null){
                    var _x2 = new Belsavel.Game.LocalNotificationConstantsMessage (); ProtoReader.NoteObject( _x2, source);
                    obj = _x2;
                }
                // Fields other than 1 and 2 are discarded without affecting the two window values.
                source.SkipField();
            }
            // A message with no fields still produces a non-null instance.
            if((object)obj == null){
                var _x3 = new Belsavel.Game.LocalNotificationConstantsMessage (); ProtoReader.NoteObject( _x3, source);
                obj = _x3;
            }
            return obj;
        }
        private static void Write(Belsavel.Game.LocalNotificationMessage obj, ProtoWriter dest){
            if((object)obj.GetType() != typeof(Belsavel.Game.LocalNotificationMessage)) TypeModel.ThrowUnexpectedSubtype(typeof(Belsavel.Game.LocalNotificationMessage), obj.GetType());
            int _go=obj.notificationId;
            ProtoWriter.WriteFieldHeader(1,WireType.Variant,dest);
            ProtoWriter.WriteInt32(_go,dest);
            Belsavel.Game.LocalNotificationType _gp=obj.notificationType;
            // The enum header is written first; then the switch writes the matching integer or
            // throws for an unmapped value.
            ProtoWriter.WriteFieldHeader(2,WireType.Variant,dest);
            // Only values 0 to 4 have a case, so an out-of-range LocalNotificationType throws
            // instead of being encoded.
            switch(_gp){
                case ((Belsavel.Game.LocalNotificationType)(0)):
                    ProtoWriter.WriteInt32(0,dest);
                    break;
                case ((Belsavel.Game.LocalNotificationType)(1)):
                    ProtoWriter.WriteInt32(1,dest);
                    break;
                case ((Belsavel.Game.LocalNotificationType)(2)):
                    ProtoWriter.WriteInt32(2,dest);
                    break;
                case ((Belsavel.Game.LocalNotificationType)(3)):
                    ProtoWriter.WriteInt32(3,dest);
                    break;
                case ((Belsavel.Game.LocalNotificationType)(4)):
                    ProtoWriter.WriteInt32(4,dest);
                    break;
                default:
                    ProtoWriter.ThrowEnumException(dest,_gp); break;
            }
            // interval and priority are written unconditionally, zero included, as field 3 and
            // field 4 varints.
            int _gq=obj.interval;
            ProtoWriter.WriteFieldHeader(3,WireType.Variant,dest);
            ProtoWriter.WriteInt32(_gq,dest);
            int _gr=obj.priority;
            ProtoWriter.WriteFieldHeader(4,WireType.Variant,dest);
            ProtoWriter.WriteInt32(_gr,dest);
            var _gs=obj.texts;
            // A null or empty texts list writes no field 5 at all.
            if(_gs != null){
                var _gt=_gs;
                foreach(string _x0 in _gt){
                    string _x1 = _x0;
                    // Each string is its own field-5 entry with tag byte 0x2A ((5 << 3) | 2), so
                    // two texts give two tagged, length-prefixed strings.
                    ProtoWriter.WriteFieldHeader(5,WireType.String,dest);
                    ProtoWriter.WriteString(_x1,dest);
                }
            }
        }
        /// <summary>
        /// Merges a LocalNotificationMessage. Texts read from the stream are appended to any texts
        /// list that obj already holds.
        /// </summary>
        private static Belsavel.Game.LocalNotificationMessage Read(Belsavel.Game.LocalNotificationMessage obj, ProtoReader source){
            // Holds the mapped enum value; if field 2 is absent, notificationType on obj is never
            // assigned.
            Belsavel.Game.LocalNotificationType _gc=default(Belsavel.Game.LocalNotificationType);
            int _gf;
            while((_gf=source.ReadFieldHeader()) > 0)  {
                if(_gf == 1){
                    if((object)obj == null){
                        var _x6 = new Belsavel.Game.LocalNotificationMessage (); ProtoReader.NoteObject( _x6, source);
                        obj = _x6;
                    }
                    int _gg=source.ReadInt32();
                    obj.notificationId = _gg;
                    continue;
                }
                if(_gf == 2){
                    if((object)obj == null){
                         var _x0 = new Belsavel.Game.LocalNotificationMessage (); ProtoReader.NoteObject( _x0, source);
                        obj = _x0;
                    }
                    // _gf is reused for the raw enum number; continue sends control back to the
                    // loop head, which reads a new header into it.
                    _gf=source.ReadInt32();
                    switch(_gf){
                        case 0:
                            _gc=((Belsavel.Game.LocalNotificationType)(0)); break;
                        case 1:
                            _gc=((Belsavel.Game.LocalNotificationType)(1)); break;
                        case 2:
                            _gc=((Belsavel.Game.LocalNotificationType)(2)); break;
                        case 3:
                            _gc=((Belsavel.Game.LocalNotificationType)(3)); break;
                        case 4:
                            _gc=((Belsavel.Game.LocalNotificationType)(4)); break;
                        default:
                            // An encoded value outside 0 to 4 throws, so unknown notification
                            // types are not stored.
                            source.ThrowEnumException(typeof(Belsavel.Game.LocalNotificationType),_gf); break;}
                    obj.notificationType = _gc;
                    continue;
                }
                if(_gf == 3){
                    if((object)obj == null){
                        var _x1 = new Belsavel.Game.LocalNotificationMessage (); ProtoReader.NoteObject( _x1, source);
                        obj = _x1;
                    }
                    int _gh=source.ReadInt32();
                    obj.interval = _gh;
                    continue;
                }
                if(_gf == 4){
                    if((object)obj == null){
                        var _x2 = new Belsavel.Game.LocalNotificationMessage (); ProtoReader.NoteObject( _x2, source);
                        obj = _x2;
                    }
                    int _gi=source.ReadInt32();
                    obj.priority = _gi;
                    continue;
                }
                if(_gf == 5){
                    if((object)obj == null){
                        var _x3 = new Belsavel.Game.LocalNotificationMessage (); ProtoReader.NoteObject( _x3, source);
                        obj = _x3;
                    }
                    var _gj=obj.texts;
                    // _gk remembers the list that existed before reading, so the code can decide
                    // afterwards whether to assign.
                    var _gk=_gj;
                    if((object)_gj == null) _gj = new System.Collections.Generic.List<string >();
                    // Captures field number 5, so the loop below keeps reading only while the next
                    // header is also field 5.
                    _gf=source.FieldNumber;
                    // Strings are read directly, without a sub-item, because each is a single
                    // length-delimited value.
                    do _gj.Add(source.ReadString());while(source.TryReadFieldHeader(_gf));
                    // If obj already had a list, the strings were appended in place and no
                    // assignment is made. Otherwise the newly created list is assigned.
                    _gk=(_gk == _gj ? null : _gj);
                    if(_gk!=null)
                        obj.texts = _gk;
                    continue;
                }
                if((object)obj == null){
                    var _x4 = new Belsavel.Game.LocalNotificationMessage (); ProtoReader.NoteObject( _x4, source);
                    obj = _x4;
                }
                // Skipping unknown fields keeps the stream aligned for the next header.
                source.SkipField();
            }
            if((object)obj == null){
                var _x5 = new Belsavel.Game.LocalNotificationMessage (); ProtoReader.NoteObject( _x5, source);
                obj = _x5;
            }
            return obj;
        }
        private static void Write(Belsavel.Game.MetaBabyMessage obj, ProtoWriter dest){
            // Throws for any derived type before writing, like every Write here.
            if((object)obj.GetType() != typeof(Belsavel.Game.MetaBabyMessage)) TypeModel.ThrowUnexpectedSubtype(typeof(Belsavel.Game.MetaBabyMessage), obj.GetType());
            int _gr=obj.id;
            ProtoWriter.WriteFieldHeader(1,WireType.Variant,dest);
            ProtoWriter.WriteInt32(_gr,dest);
            string _gs=obj.name;
            // name, animationPrefix and texturePrefix are each omitted when null, so a Read then
            // keeps whatever the target already holds.
            if(_gs!=null){
                ProtoWriter.WriteFieldHeader(2,WireType.String,dest);
                ProtoWriter.WriteString(_gs,dest);
            }
            string _gt=obj.animationPrefix;
            if(_gt!=null){
                ProtoWriter.WriteFieldHeader(3,WireType.String,dest);
                ProtoWriter.WriteString(_gt,dest);
            }
            string _gu=obj.texturePrefix;
            if(_gu!=null){
                ProtoWriter.WriteFieldHeader(4,WireType.String,dest);
                ProtoWriter.WriteString(_gu,dest);
            }
            // region, worldId, locked and weight are written every time, even as zero or false.
            int _gv=obj.region;
            ProtoWriter.WriteFieldHeader(5,WireType.Variant,dest);
            ProtoWriter.WriteInt32(_gv,dest);
            int _gw=obj.worldId;
            ProtoWriter.WriteFieldHeader(6,WireType.Variant,dest);
            ProtoWriter.WriteInt32(_gw,dest);
            bool _gx=obj.locked;
            ProtoWriter.WriteFieldHeader(7,WireType.Variant,dest);
            ProtoWriter.WriteBoolean(_gx,dest);
            int _gy=obj.weight;
            ProtoWriter.WriteFieldHeader(8,WireType.Variant,dest);
            ProtoWriter.WriteInt32(_gy,dest);
            var _gz=obj.properties;
            // properties is written as a length-delimited nested message through the Write
            // overload for its type, and is omitted when null.
            if(_gz!=null){
                ProtoWriter.WriteFieldHeader(9,WireType.String,dest);
                var _x0=ProtoWriter.StartSubItem(_gz,dest);
                Write(_gz,dest);
                ProtoWriter.EndSubItem(_x0,dest);
            }
            bool _ha=obj.rare;
            // Field numbers up to 15 fit in a one-byte tag; field 10 as a varint is (10 << 3) | 0
            // = 0x50.
            ProtoWriter.WriteFieldHeader(10,WireType.Variant,dest);
            ProtoWriter.WriteBoolean(_ha,dest);
        }
        /// <summary>
        /// Merges fields 1 to 10 into obj, or into a new instance when obj is null, using the same
        /// numbering as the Write above. Unknown fields are skipped.
        /// </summary>
        private static Belsavel.Game.MetaBabyMessage Read(Belsavel.Game.MetaBabyMessage obj, ProtoReader source){
            int _gf;
            while((_gf=source.ReadFieldHeader()) > 0)  {
                if(_gf == 1){
                    if((object)obj == null){
                        var _x0 = new Belsavel.Game.MetaBabyMessage (); ProtoReader.NoteObject( _x0, source);
                        obj = _x0;
                    }
                    int _gh=source.ReadInt32();
                    obj.id = _gh;
                    continue;
                }
                if(_gf == 2){
                    if((object)obj == null){
                        var _x1 = new Belsavel.Game.MetaBabyMessage (); ProtoReader.NoteObject( _x1, source);
                        obj = _x1;
                    }
                    // A null string is never assigned, so the existing name stays in place.
                    string _gi=source.ReadString();
                    if((object)_gi != null)
                        obj.name = _gi;
                    continue;
                }
                if(_gf == 3){
                    if((object)obj == null){
                         var _x2 = new Belsavel.Game.MetaBabyMessage (); ProtoReader.NoteObject( _x2, source);
                        obj = _x2;
                    }
                    string _gj=source.ReadString();
                    if((object)_gj != null)
                        obj.animationPrefix = _gj;
                    continue;
                }
                if(_gf == 4){
                    if((object)obj == null){
                        var _x3 = new Belsavel.Game.MetaBabyMessage (); ProtoReader.NoteObject( _x3, source);
                        obj = _x3;
                    }
                    string _gk=source.ReadString();
                    if((object)_gk != null)
                        obj.texturePrefix = _gk;
                    continue;
                }
                if(_gf == 5){
                    if((object)obj == null){
                        var _x4 = new Belsavel.Game.MetaBabyMessage (); ProtoReader.NoteObject( _x4, source);
                        obj = _x4;
                    }
                    int _gl=source.ReadInt32();
                    obj.region = _gl;
                    continue;
                }
                if(_gf == 6){
                    if((object)obj == null){
                        var _x5 = new Belsavel.Game.MetaBabyMessage (); ProtoReader.NoteObject( _x5, source);
                        obj = _x5;
                    }
                    // A repeated field 6 keeps only its last value.
                    int _gm=source.ReadInt32();
                    obj.worldId = _gm;
                    continue;
                }
                if(_gf == 7){
                    if((object)obj == null){
                         var _x6 = new Belsavel.Game.MetaBabyMessage (); ProtoReader.NoteObject( _x6, source);
                        obj = _x6;
                    }
                    bool _gn=source.ReadBoolean();
                    obj.locked = _gn;
                    continue;
                }
                if(_gf == 8){
                    if((object)obj == null){
                         var _x7 = new Belsavel.Game.MetaBabyMessage (); ProtoReader.NoteObject( _x7, source);
                        obj = _x7;
                    }
                    int _go=source.ReadInt32();
                    obj.weight = _go;
                    continue;
                }
                if(_gf == 9){
                    if((object)obj == null){
                        var _x8 = new Belsavel.Game.MetaBabyMessage (); ProtoReader.NoteObject( _x8, source);
                        obj = _x8;
                    }
                    // The existing properties object is passed in, so nested fields missing from
                    // the stream keep their current values.
                    var _gp=obj.properties;
                    // The nested message is bounded by its length prefix, and EndSubItem checks
                    // that the nested Read consumed exactly that span.
                    SubItemToken _ge=ProtoReader.StartSubItem(source);
                    var _x9=Read(_gp,source);
                    ProtoReader.EndSubItem(_ge,source);
                    Belsavel.Game.MetaBabyPropertiesMessage _xa=_x9;
                    // Only a non-null result replaces properties, so existing properties are never
                    // cleared by this step.
                    if((object)_xa != null)
                        obj.properties = _xa;
                    continue;
                }
                if(_gf == 10){
                    if((object)obj == null){
                        var _xb = new Belsavel.Game.MetaBabyMessage (); ProtoReader.NoteObject( _xb, source);
                        obj = _xb;
                    }
                    // Any non-zero varint reads as true.
                    bool _gq=source.ReadBoolean();
                    obj.rare = _gq;
                    continue;
                }
                if((object)obj == null){
                    var _xc = new Belsavel.Game.MetaBabyMessage (); ProtoReader.NoteObject( _xc, source);
                    obj = _xc;
                }
                // Unknown fields, including any numbered above 10, are discarded by wire type.
                source.SkipField();
            }
            // With no fields at all, a new MetaBabyMessage with default values is returned rather
            // than null.
            if((object)obj == null){
                var _xd = new Belsavel.Game.MetaBabyMessage (); ProtoReader.NoteObject( _xd, source);
                obj = _xd;
            }
            return obj;
        }
    }
}
