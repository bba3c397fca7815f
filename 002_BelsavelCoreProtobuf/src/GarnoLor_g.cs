using System;
using ProtoBuf;
using ProtoBuf.Meta;

namespace Belsavel.Core.Protobuf
{
    public sealed partial class GarnoLor : TypeModel
    {
        /// <summary>
        /// Merges a GlobalEventThresholdRewardNoticeMessage from the reader into _ga, or into a new
        /// instance when _ga is null. Fields 1 to 4 are handled; any other field number is skipped,
        /// so newer senders can add fields without breaking this reader.
        /// </summary>
        private static Belsavel.Game.LimitedTimeEvents.GlobalEvents.DisplayNotice.GlobalEventThresholdRewardNoticeMessage Read(Belsavel.Game.LimitedTimeEvents.GlobalEvents.DisplayNotice.GlobalEventThresholdRewardNoticeMessage _ga, ProtoReader _gb){
            int _gf;
            while((_gf=_gb.ReadFieldHeader()) > 0)  {
                if(_gf == 1){
                    // The instance is created lazily, on the first field actually seen. It is
                    // passed to ProtoReader.NoteObject straight away so the reader can track it as
                    // the object under construction.
                    if((object)_ga == null){
                        var _x0 = new Belsavel.Game.LimitedTimeEvents.GlobalEvents.DisplayNotice.GlobalEventThresholdRewardNoticeMessage (); ProtoReader.NoteObject( _x0, _gb);
                        _ga = _x0;
                    }
                    // The existing displayNotice is passed in so that a repeated field 1 merges
                    // into the same sub-message rather than replacing it.
                    var _gd=_ga.displayNotice;
                    // StartSubItem and EndSubItem bound the nested message by its length prefix.
                    // Leaving out EndSubItem would leave the reader misaligned for the fields that
                    // follow.
                    SubItemToken _ge=ProtoReader.StartSubItem(_gb);
                    var _x1=Read(_gd,_gb);
                    ProtoReader.EndSubItem(_ge,_gb);
                    Belsavel.DisplayNotice.DisplayNoticeMessage _x2=_x1;
                    // A null result never clears a value that is already present.
                    if((object)_x2 != null)
                        _ga.displayNotice = _x2;
                    continue;
                }
                if(_gf == 2){
                    if((object)_ga == null){
                        var _x3 = new Belsavel.Game.LimitedTimeEvents.GlobalEvents.DisplayNotice.GlobalEventThresholdRewardNoticeMessage (); ProtoReader.NoteObject( _x3, _gb);
                        _ga = _x3;
                    }
                    var _gg=_ga.rewards;
                    SubItemToken _ge=ProtoReader.StartSubItem(_gb);
                    var _x4=Read(_gg,_gb);
                    ProtoReader.EndSubItem(_ge,_gb);
                    Belsavel.Items.ItemQuantityListMessage _x5=_x4;
                    if((object)_x5 != null)
                        _ga.rewards = _x5;
                    continue;
                }
                if(_gf == 3){
                    if((object)_ga == null){
                         var _x6 = new Belsavel.Game.LimitedTimeEvents.GlobalEvents.DisplayNotice.GlobalEventThresholdRewardNoticeMessage (); ProtoReader.NoteObject( _x6, _gb);
                        _ga = _x6;
                    }
                    int _gh=_gb.ReadInt32();
                    _ga.prizeNumber = _gh;
                    continue;
                }
                if(_gf == 4){
                    if((object)_ga == null){
                        var _x7 = new Belsavel.Game.LimitedTimeEvents.GlobalEvents.DisplayNotice.GlobalEventThresholdRewardNoticeMessage (); ProtoReader.NoteObject( _x7, _gb);
                        _ga = _x7;
                    }
                    bool _gi=_gb.ReadBoolean();
                    _ga.presentImmediate = _gi;
                    continue;
                }
                // Unknown field: an instance is still created so that an input made only of
                // unknown fields yields an empty object rather than null.
                if((object)_ga == null){
                    var _x8 = new Belsavel.Game.LimitedTimeEvents.GlobalEvents.DisplayNotice.GlobalEventThresholdRewardNoticeMessage (); ProtoReader.NoteObject( _x8, _gb);
                    _ga = _x8;
                }
                _gb.SkipField();
            }
            // An empty input, with no field headers at all, still returns a new default instance,
            // never null.
            if((object)_ga == null){
                var _x9 = new Belsavel.Game.LimitedTimeEvents.GlobalEvents.DisplayNotice.GlobalEventThresholdRewardNoticeMessage (); ProtoReader.NoteObject( _x9, _gb);
                _ga = _x9;
            }
            return _ga;
        }
        /// <summary>
        /// Writes a GrantsItemForIapNoticeMessage. Only the exact type is accepted; a subclass is
        /// rejected because its extra members would be lost silently.
        /// </summary>
        private static void Write(Belsavel.Game.DisplayNotice.GrantsItemForIapNoticeMessage _gj, ProtoWriter _gk){
            if((object)_gj.GetType() != typeof(Belsavel.Game.DisplayNotice.GrantsItemForIapNoticeMessage)) TypeModel.ThrowUnexpectedSubtype(typeof(Belsavel.Game.DisplayNotice.GrantsItemForIapNoticeMessage), _gj.GetType());
            // Reference and string fields are written only when they are non-null, so a null value
            // simply leaves the field out of the output.
            var _gm=_gj.displayNotice;
            if(_gm!=null){
                ProtoWriter.WriteFieldHeader(1,WireType.String,_gk);
                var _x0=ProtoWriter.StartSubItem(_gm,_gk);
                Write(_gm,_gk);
                ProtoWriter.EndSubItem(_x0,_gk);
            }
            // Value-type fields are always written, including zero and false. A reader therefore
            // sees field 2 and field 5 even when they hold defaults.
            int _gn=_gj.displayItemId;
            ProtoWriter.WriteFieldHeader(2,WireType.Variant,_gk);
            ProtoWriter.WriteInt32(_gn,_gk);
            string _go=_gj.headerText;
            if(_go!=null){
                ProtoWriter.WriteFieldHeader(3,WireType.String,_gk);
                ProtoWriter.WriteString(_go,_gk);
            }
            string _gp=_gj.bodyText;
            if(_gp!=null){
                ProtoWriter.WriteFieldHeader(4,WireType.String,_gk);
                ProtoWriter.WriteString(_gp,_gk);
            }
            bool _gq=_gj.showBothEnergyAndBoost;
            ProtoWriter.WriteFieldHeader(5,WireType.Variant,_gk);
            ProtoWriter.WriteBoolean(_gq,_gk);
        }
        /// <summary>
        /// Merges a GrantsItemForIapNoticeMessage from the reader into _ga, or into a new instance
        /// when _ga is null. The fields mirror the Write method: 1 is the notice, 2 is the item id,
        /// 3 and 4 are texts, and 5 is a flag.
        /// </summary>
        private static Belsavel.Game.DisplayNotice.GrantsItemForIapNoticeMessage Read(Belsavel.Game.DisplayNotice.GrantsItemForIapNoticeMessage _ga, ProtoReader _gb){
            int _gf;
            while((_gf=_gb.ReadFieldHeader()) > 0)  {
                if(_gf == 1){
                    if((object)_ga == null){
                        var _x0 = new Belsavel.Game.DisplayNotice.GrantsItemForIapNoticeMessage (); ProtoReader.NoteObject( _x0, _gb);
                        _ga = _x0;
                    }
                    var _gd=_ga.displayNotice;
                    SubItemToken _ge=ProtoReader.StartSubItem(_gb);
                    var _x1=Read(_gd,_gb);
                    ProtoReader.EndSubItem(_ge,_gb);
                    Belsavel.DisplayNotice.DisplayNoticeMessage _x2=_x1;
                    if((object)_x2 != null)
                        _ga.displayNotice = _x2;
                    continue;
                }
                if(_gf == 2){
                    if((object)_ga == null){
                        var _x3 = new Belsavel.Game.DisplayNotice.GrantsItemForIapNoticeMessage (); ProtoReader.NoteObject( _x3, _gb);
                        _ga = _x3;
                    }
                    int _gh=_gb.ReadInt32();
                    _ga.displayItemId = _gh;
                    continue;
                }
                if(_gf == 3){
                    if((object)_ga == null){
                        var _x4 = new Belsavel.Game.DisplayNotice.GrantsItemForIapNoticeMessage (); ProtoReader.NoteObject( _x4, _gb);
                        _ga = _x4;
                    }
                    // A null string never overwrites an existing headerText.
                    string _gi=_gb.ReadString();
                    if((object)_gi != null)
                        _ga.headerText = _gi;
                    continue;
                }
                if(_gf == 4){
                    if((object)_ga == null){
                         var _x5 = new Belsavel.Game.DisplayNotice.GrantsItemForIapNoticeMessage (); ProtoReader.NoteObject( _x5, _gb);
                        _ga = _x5;
                    }
                    string _gj=_gb.ReadString();
                    if((object)_gj != null)
                        _ga.bodyText = _gj;
                    continue;
                }
                if(_gf == 5){
                    if((object)_ga == null){
                        var _x6 = new Belsavel.Game.DisplayNotice.GrantsItemForIapNoticeMessage (); ProtoReader.NoteObject( _x6, _gb);
                        _ga = _x6;
                    }
                    bool _gk=_gb.ReadBoolean();
                    _ga.showBothEnergyAndBoost = _gk;
                    continue;
                }
                if((object)_ga == null){
                    var _x7 = new Belsavel.Game.DisplayNotice.GrantsItemForIapNoticeMessage (); ProtoReader.NoteObject( _x7, _gb);
                    _ga = _x7;
                }
                _gb.SkipField();
            }
            if((object)_ga == null){
                var _x8 = new Belsavel.Game.DisplayNotice.GrantsItemForIapNoticeMessage (); ProtoReader.NoteObject( _x8, _gb);
                _ga = _x8;
            }
            return _ga;
        }
        /// <summary>
        /// Writes a LevelGoalMessage. levelType goes out as a fixed wire number: Main is 0 and Epic
        /// is 4.
        /// </summary>
        private static void Write(Belsavel.Game.LevelGoalMessage _gl, ProtoWriter _gk){
            if((object)_gl.GetType() != typeof(Belsavel.Game.LevelGoalMessage)) TypeModel.ThrowUnexpectedSubtype(typeof(Belsavel.Game.LevelGoalMessage), _gl.GetType());
            Belsavel.Game.LevelType _gm=_gl.levelType;
            ProtoWriter.WriteFieldHeader(1,WireType.Variant,_gk);
            // The wire numbers are spelled out here rather than taken from the enum's underlying
            // values. Reordering the enum therefore does not change the format, but a new member
            // must be added both here and in Read.
            switch(_gm){
                case ((Belsavel.Game.LevelType)(0)):
                    ProtoWriter.WriteInt32(0,_gk);
                    break;
                case ((Belsavel.Game.LevelType)(1)):
                    ProtoWriter.WriteInt32(1,_gk);
                    break;
                case ((Belsavel.Game.LevelType)(2)):
                    ProtoWriter.WriteInt32(2,_gk);
                    break;
                case ((Belsavel.Game.LevelType)(3)):
                    ProtoWriter.WriteInt32(3,_gk);
                    break;
                case ((Belsavel.Game.LevelType)(4)):
                    ProtoWriter.WriteInt32(4,_gk);
                    break;
                default:
                    // An enum value outside the five cases throws instead of writing an unreadable
                    // number.
                    ProtoWriter.ThrowEnumException(_gk,_gm); break;
            }
            var _gn=_gl.recipes;
            if(_gn != null){
                var _go=_gn;
                // Each recipe is written as its own field-2 entry, one length-prefixed sub-message
                // per element, in list order. An empty list writes nothing.
                foreach(var _x0 in _go){
                    ProtoWriter.WriteFieldHeader(2,WireType.String,_gk);
                    var _x1=ProtoWriter.StartSubItem(_x0,_gk);
                    Write(_x0,_gk);
                    ProtoWriter.EndSubItem(_x1,_gk);
                }
            }
        }
        /// <summary>
        /// Merges a LevelGoalMessage. Recipes read from the stream are appended to any list that
        /// _ga already holds.
        /// </summary>
        private static Belsavel.Game.LevelGoalMessage Read(Belsavel.Game.LevelGoalMessage _ga, ProtoReader _gb){
            // Holds the decoded level type. If field 1 never appears, levelType is left untouched
            // on _ga.
            Belsavel.Game.LevelType _gc=default(Belsavel.Game.LevelType);
            int _gf;
            while((_gf=_gb.ReadFieldHeader()) > 0)  {
                if(_gf == 1){
                    if((object)_ga == null){
                        var _x0 = new Belsavel.Game.LevelGoalMessage (); ProtoReader.NoteObject( _x0, _gb);
                        _ga = _x0;
                    }
                    // _gf is reused to hold the enum's wire value. This is safe because the loop
                    // reads a fresh header on the next pass.
                    _gf=_gb.ReadInt32();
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
                            // An unknown wire value, for example 5, throws. It is not mapped to a
                            // default.
                            _gb.ThrowEnumException(typeof(Belsavel.Game.LevelType),_gf); break;}
                    _ga.levelType = _gc;
                    continue;
                }
                if(_gf == 2){
                    if((object)_ga == null){
                        var _x1 = new Belsavel.Game.LevelGoalMessage (); ProtoReader.NoteObject( _x1, _gb);
                        _ga = _x1;
                    }
                    var _gl=_ga.recipes;
                    var _gm=_gl;
                    // A new list is created only when recipes is null. Otherwise entries are added
                    // to the caller's existing list in place.
                    if((object)_gl == null) _gl = new System.Collections.Generic.List<Belsavel.Game.RecipeAmountToIntDictionaryMessage >();
                    // The current field number is captured so that TryReadFieldHeader can consume
                    // a run of consecutive field-2 entries in a single pass.
                    _gf=_gb.FieldNumber;
                    do{
                        var _x2=_gl;
                        SubItemToken _ge=ProtoReader.StartSubItem(_gb);
                        // Each element is read into a fresh instance, never merged into an earlier
                        // entry.
                        var _x3=Read((Belsavel.Game.RecipeAmountToIntDictionaryMessage )null,_gb);
                        ProtoReader.EndSubItem(_ge,_gb);
                        _x2.Add(_x3);}while(_gb.TryReadFieldHeader(_gf));
                    // The property is assigned only when a new list was created. If the existing
                    // list was extended, it already holds the items.
                    _gm=(_gm == _gl ? null : _gl);
                    if(_gm!=null)
                        _ga.recipes = _gm;
                    continue;
                }
                if((object)_ga == null){
                    var _x4 = new Belsavel.Game.LevelGoalMessage (); ProtoReader.NoteObject( _x4, _gb);
                    _ga = _x4;
                }
                _gb.SkipField();
            }
            if((object)_ga == null){
                var _x5 = new Belsavel.Game.LevelGoalMessage (); ProtoReader.NoteObject( _x5, _gb);
                _ga = _x5;
            }
            return _ga;
        }
        /// <summary>
        /// Writes a LocalNotificationConstantsMessage. Both window times are always written, zero
        /// included.
        /// </summary>
        private static void Write(Belsavel.Game.LocalNotificationConstantsMessage _gn, ProtoWriter _gk){
            if((object)_gn.GetType() != typeof(Belsavel.Game.LocalNotificationConstantsMessage)) TypeModel.ThrowUnexpectedSubtype(typeof(Belsavel.Game.LocalNotificationConstantsMessage), _gn.GetType());
            int _go=_gn.sendingWindowStartTime;
            ProtoWriter.WriteFieldHeader(1,WireType.Variant,_gk);
            ProtoWriter.WriteInt32(_go,_gk);
            int _gp=_gn.sendingWindowEndTime;
            ProtoWriter.WriteFieldHeader(2,WireType.Variant,_gk);
            ProtoWriter.WriteInt32(_gp,_gk);
        }
        /// <summary>
        /// Merges a LocalNotificationConstantsMessage. A field that is absent keeps the value
        /// already on _ga.
        /// </summary>
        private static Belsavel.Game.LocalNotificationConstantsMessage Read(Belsavel.Game.LocalNotificationConstantsMessage _ga, ProtoReader _gb){
            int _gf;
            while((_gf=_gb.ReadFieldHeader()) > 0)  {
                if(_gf == 1){
                    if((object)_ga == null){
                        var _x0 = new Belsavel.Game.LocalNotificationConstantsMessage (); ProtoReader.NoteObject( _x0, _gb);
                        _ga = _x0;
                    }
                    int _gh=_gb.ReadInt32();
                    _ga.sendingWindowStartTime = _gh;
                    continue;
                }
                if(_gf == 2){
                    if((object)_ga == null){
                        var _x1 = new Belsavel.Game.LocalNotificationConstantsMessage (); ProtoReader.NoteObject( _x1, _gb);
                        _ga = _x1;
                    }
                    int _gi=_gb.ReadInt32();
                    _ga.sendingWindowEndTime = _gi;
                    continue;
                }
                if((object)_ga == null){
                    var _x2 = new Belsavel.Game.LocalNotificationConstantsMessage (); ProtoReader.NoteObject( _x2, _gb);
                    _ga = _x2;
                }
                _gb.SkipField();
            }
            if((object)_ga == null){
                var _x3 = new Belsavel.Game.LocalNotificationConstantsMessage (); ProtoReader.NoteObject( _x3, _gb);
                _ga = _x3;
            }
            return _ga;
        }
        /// <summary>
        /// Writes a LocalNotificationMessage. notificationType uses fixed wire numbers from 0
        /// (Unknown) to 4 (Challenge), and any other value throws.
        /// </summary>
        private static void Write(Belsavel.Game.LocalNotificationMessage _gn, ProtoWriter _gk){
            if((object)_gn.GetType() != typeof(Belsavel.Game.LocalNotificationMessage)) TypeModel.ThrowUnexpectedSubtype(typeof(Belsavel.Game.LocalNotificationMessage), _gn.GetType());
            int _go=_gn.notificationId;
            ProtoWriter.WriteFieldHeader(1,WireType.Variant,_gk);
            ProtoWriter.WriteInt32(_go,_gk);
            Belsavel.Game.LocalNotificationType _gp=_gn.notificationType;
            ProtoWriter.WriteFieldHeader(2,WireType.Variant,_gk);
            switch(_gp){
                case ((Belsavel.Game.LocalNotificationType)(0)):
                    ProtoWriter.WriteInt32(0,_gk);
                    break;
                case ((Belsavel.Game.LocalNotificationType)(1)):
                    ProtoWriter.WriteInt32(1,_gk);
                    break;
                case ((Belsavel.Game.LocalNotificationType)(2)):
                    ProtoWriter.WriteInt32(2,_gk);
                    break;
                case ((Belsavel.Game.LocalNotificationType)(3)):
                    ProtoWriter.WriteInt32(3,_gk);
                    break;
                case ((Belsavel.Game.LocalNotificationType)(4)):
                    ProtoWriter.WriteInt32(4,_gk);
                    break;
                default:
                    ProtoWriter.ThrowEnumException(_gk,_gp); break;
            }
            int _gq=_gn.interval;
            ProtoWriter.WriteFieldHeader(3,WireType.Variant,_gk);
            ProtoWriter.WriteInt32(_gq,_gk);
            int _gr=_gn.priority;
            ProtoWriter.WriteFieldHeader(4,WireType.Variant,_gk);
            ProtoWriter.WriteInt32(_gr,_gk);
            var _gs=_gn.texts;
            if(_gs != null){
                var _gt=_gs;
                // Each text is written as its own field-5 entry. A null element inside the list is
                // passed through to WriteString unchecked.
                foreach(string _x0 in _gt){
                    string _x1 = _x0;
                    ProtoWriter.WriteFieldHeader(5,WireType.String,_gk);
                    ProtoWriter.WriteString(_x1,_gk);
                }
            }
        }
        /// <summary>
        /// Merges a LocalNotificationMessage. Texts read from the stream are appended to any texts
        /// list that _ga already holds.
        /// </summary>
        private static Belsavel.Game.LocalNotificationMessage Read(Belsavel.Game.LocalNotificationMessage _ga, ProtoReader _gb){
            Belsavel.Game.LocalNotificationType _gc=default(Belsavel.Game.LocalNotificationType);
            int _gf;
            while((_gf=_gb.ReadFieldHeader()) > 0)  {
                if(_gf == 1){
                    if((object)_ga == null){
                        var _x6 = new Belsavel.Game.LocalNotificationMessage (); ProtoReader.NoteObject( _x6, _gb);
                        _ga = _x6;
                    }
                    int _gg=_gb.ReadInt32();
                    _ga.notificationId = _gg;
                    continue;
                }
                if(_gf == 2){
                    if((object)_ga == null){
                         var _x0 = new Belsavel.Game.LocalNotificationMessage (); ProtoReader.NoteObject( _x0, _gb);
                        _ga = _x0;
                    }
                    // The wire value must be between 0 and 4. Anything else throws, so the set of
                    // types accepted on read matches the set allowed on write.
                    _gf=_gb.ReadInt32();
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
                            _gb.ThrowEnumException(typeof(Belsavel.Game.LocalNotificationType),_gf); break;}
                    _ga.notificationType = _gc;
                    continue;
                }
                if(_gf == 3){
                    if((object)_ga == null){
                        var _x1 = new Belsavel.Game.LocalNotificationMessage (); ProtoReader.NoteObject( _x1, _gb);
                        _ga = _x1;
                    }
                    int _gh=_gb.ReadInt32();
                    _ga.interval = _gh;
                    continue;
                }
                if(_gf == 4){
                    if((object)_ga == null){
                        var _x2 = new Belsavel.Game.LocalNotificationMessage (); ProtoReader.NoteObject( _x2, _gb);
                        _ga = _x2;
                    }
                    int _gi=_gb.ReadInt32();
                    _ga.priority = _gi;
                    continue;
                }
                if(_gf == 5){
                    if((object)_ga == null){
                        var _x3 = new Belsavel.Game.LocalNotificationMessage (); ProtoReader.NoteObject( _x3, _gb);
                        _ga = _x3;
                    }
                    var _gj=_ga.texts;
                    var _gk=_gj;
                    // A list is created only when texts is null. An existing list grows in place
                    // and is not reassigned.
                    if((object)_gj == null) _gj = new System.Collections.Generic.List<string >();
                    _gf=_gb.FieldNumber;
                    // Reads every consecutive field-5 entry in one pass. For example, three texts
                    // in a row add three items before the next header is handled.
                    do _gj.Add(_gb.ReadString());while(_gb.TryReadFieldHeader(_gf));
                    _gk=(_gk == _gj ? null : _gj);
                    if(_gk!=null)
                        _ga.texts = _gk;
                    continue;
                }
                if((object)_ga == null){
                    var _x4 = new Belsavel.Game.LocalNotificationMessage (); ProtoReader.NoteObject( _x4, _gb);
                    _ga = _x4;
                }
                _gb.SkipField();
            }
            if((object)_ga == null){
                var _x5 = new Belsavel.Game.LocalNotificationMessage (); ProtoReader.NoteObject( _x5, _gb);
                _ga = _x5;
            }
            return _ga;
        }
        /// <summary>
        /// Writes a MetaBabyMessage with fields 1 to 10. The strings and properties are left out
        /// when null; the ints and bools are always written.
        /// </summary>
        private static void Write(Belsavel.Game.MetaBabyMessage _gq, ProtoWriter _gk){
            if((object)_gq.GetType() != typeof(Belsavel.Game.MetaBabyMessage)) TypeModel.ThrowUnexpectedSubtype(typeof(Belsavel.Game.MetaBabyMessage), _gq.GetType());
            int _gr=_gq.id;
            ProtoWriter.WriteFieldHeader(1,WireType.Variant,_gk);
            ProtoWriter.WriteInt32(_gr,_gk);
            string _gs=_gq.name;
            if(_gs!=null){
                ProtoWriter.WriteFieldHeader(2,WireType.String,_gk);
                ProtoWriter.WriteString(_gs,_gk);
            }
            string _gt=_gq.animationPrefix;
            if(_gt!=null){
                ProtoWriter.WriteFieldHeader(3,WireType.String,_gk);
                ProtoWriter.WriteString(_gt,_gk);
            }
            string _gu=_gq.texturePrefix;
            if(_gu!=null){
                ProtoWriter.WriteFieldHeader(4,WireType.String,_gk);
                ProtoWriter.WriteString(_gu,_gk);
            }
            int _gv=_gq.region;
            ProtoWriter.WriteFieldHeader(5,WireType.Variant,_gk);
            ProtoWriter.WriteInt32(_gv,_gk);
            int _gw=_gq.worldId;
            ProtoWriter.WriteFieldHeader(6,WireType.Variant,_gk);
            ProtoWriter.WriteInt32(_gw,_gk);
            bool _gx=_gq.locked;
            ProtoWriter.WriteFieldHeader(7,WireType.Variant,_gk);
            ProtoWriter.WriteBoolean(_gx,_gk);
            int _gy=_gq.weight;
            ProtoWriter.WriteFieldHeader(8,WireType.Variant,_gk);
            ProtoWriter.WriteInt32(_gy,_gk);
            // properties is written as a nested length-prefixed message under field 9.
            var _gz=_gq.properties;
            if(_gz!=null){
                ProtoWriter.WriteFieldHeader(9,WireType.String,_gk);
                var _x0=ProtoWriter.StartSubItem(_gz,_gk);
                Write(_gz,_gk);
                ProtoWriter.EndSubItem(_x0,_gk);
            }
            bool _ha=_gq.rare;
            ProtoWriter.WriteFieldHeader(10,WireType.Variant,_gk);
            ProtoWriter.WriteBoolean(_ha,_gk);
        }
        /// <summary>
        /// Merges a MetaBabyMessage. The nested properties are merged into the instance already
        /// present, and null strings never overwrite existing values.
        /// </summary>
        private static Belsavel.Game.MetaBabyMessage Read(Belsavel.Game.MetaBabyMessage _ga, ProtoReader _gb){
            int _gf;
            while((_gf=_gb.ReadFieldHeader()) > 0)  {
                if(_gf == 1){
                    if((object)_ga == null){
                        var _x0 = new Belsavel.Game.MetaBabyMessage (); ProtoReader.NoteObject( _x0, _gb);
                        _ga = _x0;
                    }
                    int _gh=_gb.ReadInt32();
                    _ga.id = _gh;
                    continue;
                }
                if(_gf == 2){
                    if((object)_ga == null){
                        var _x1 = new Belsavel.Game.MetaBabyMessage (); ProtoReader.NoteObject( _x1, _gb);
                        _ga = _x1;
                    }
                    string _gi=_gb.ReadString();
                    if((object)_gi != null)
                        _ga.name = _gi;
                    continue;
                }
                if(_gf == 3){
                    if((object)_ga == null){
                         var _x2 = new Belsavel.Game.MetaBabyMessage (); ProtoReader.NoteObject( _x2, _gb);
                        _ga = _x2;
                    }
                    string _gj=_gb.ReadString();
                    if((object)_gj != null)
                        _ga.animationPrefix = _gj;
                    continue;
                }
                if(_gf == 4){
                    if((object)_ga == null){
                        var _x3 = new Belsavel.Game.MetaBabyMessage (); ProtoReader.NoteObject( _x3, _gb);
                        _ga = _x3;
                    }
                    string _gk=_gb.ReadString();
                    if((object)_gk != null)
                        _ga.texturePrefix = _gk;
                    continue;
                }
                if(_gf == 5){
                    if((object)_ga == null){
                        var _x4 = new Belsavel.Game.MetaBabyMessage (); ProtoReader.NoteObject( _x4, _gb);
                        _ga = _x4;
                    }
                    int _gl=_gb.ReadInt32();
                    _ga.region = _gl;
                    continue;
                }
                if(_gf == 6){
                    if((object)_ga == null){
                        var _x5 = new Belsavel.Game.MetaBabyMessage (); ProtoReader.NoteObject( _x5, _gb);
                        _ga = _x5;
                    }
                    int _gm=_gb.ReadInt32();
                    _ga.worldId = _gm;
                    continue;
                }
                if(_gf == 7){
                    if((object)_ga == null){
                         var _x6 = new Belsavel.Game.MetaBabyMessage (); ProtoReader.NoteObject( _x6, _gb);
                        _ga = _x6;
                    }
                    bool _gn=_gb.ReadBoolean();
                    _ga.locked = _gn;
                    continue;
                }
                if(_gf == 8){
                    if((object)_ga == null){
                         var _x7 = new Belsavel.Game.MetaBabyMessage (); ProtoReader.NoteObject( _x7, _gb);
                        _ga = _x7;
                    }
                    int _go=_gb.ReadInt32();
                    _ga.weight = _go;
                    continue;
                }
                if(_gf == 9){
                    if((object)_ga == null){
                        var _x8 = new Belsavel.Game.MetaBabyMessage (); ProtoReader.NoteObject( _x8, _gb);
                        _ga = _x8;
                    }
                    // The existing properties object is passed in so that its fields are merged
                    // rather than replaced.
                    var _gp=_ga.properties;
                    SubItemToken _ge=ProtoReader.StartSubItem(_gb);
                    var _x9=Read(_gp,_gb);
                    ProtoReader.EndSubItem(_ge,_gb);
                    Belsavel.Game.MetaBabyPropertiesMessage _xa=_x9;
                    if((object)_xa != null)
                        _ga.properties = _xa;
                    continue;
                }
                if(_gf == 10){
                    if((object)_ga == null){
                        var _xb = new Belsavel.Game.MetaBabyMessage (); ProtoReader.NoteObject( _xb, _gb);
                        _ga = _xb;
                    }
                    bool _gq=_gb.ReadBoolean();
                    _ga.rare = _gq;
                    continue;
                }
                if((object)_ga == null){
                    var _xc = new Belsavel.Game.MetaBabyMessage (); ProtoReader.NoteObject( _xc, _gb);
                    _ga = _xc;
                }
                _gb.SkipField();
            }
            if((object)_ga == null){
                var _xd = new Belsavel.Game.MetaBabyMessage (); ProtoReader.NoteObject( _xd, _gb);
                _ga = _xd;
            }
            return _ga;
        }
    }
}
