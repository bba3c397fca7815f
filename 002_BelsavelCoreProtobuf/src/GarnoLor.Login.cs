/*
 * Converts two login message types to and from the protobuf wire format with protobuf-net's
 * ProtoWriter and ProtoReader, as static Write and Read overloads on the GarnoLor type model. Each
 * Write emits the members in ascending field-number order. It leaves out null references but
 * always writes the bool, int and float members, and it hands nested messages to the Write
 * overload for their type, bracketed by StartSubItem and EndSubItem. Each Read loops over field
 * headers until the reader reports none, dispatches on the field number, creates its target
 * lazily, and merges into an instance when one is passed in. A Write and its Read only work
 * together because they use the same field numbers and wire types; changing a number on one side
 * alone breaks round-tripping.
 */
using System;
using ProtoBuf.Meta;
using ProtoBuf;
using Belsavel.Core.API;
using Belsavel.Core.Protobuf;


namespace Belsavel.Core.Protobuf
{
    public sealed partial class GarnoLor : TypeModel
    {
        /// <summary>
        /// Writes a LoginMessage as consecutive protobuf fields numbered 1 through 39 and then 41.
        /// No field 40 is ever written. Reference-typed members are written only when non-null. The
        /// bool, int and float members (9, 12, 20, 28, 35) are written on every call, so a false, 0
        /// or 0.0 still costs a header and a value on the wire. The caller must pass a non-null
        /// obj, since the first line calls obj.GetType().
        /// </summary>
        static void Write(Belsavel.Core.API.LoginMessage obj, ProtoBuf.ProtoWriter writer) {
            // The exact-type comparison makes an instance of any derived type throw through
            // ThrowUnexpectedSubtype. Without it, the instance would be written with only the
            // LoginMessage members listed below.
            if(obj.GetType() != typeof(Belsavel.Core.API.LoginMessage))
                ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(Belsavel.Core.API.LoginMessage), obj.GetType());
            // A nested message goes under a length-delimited header (WireType.String).
            // StartSubItem and EndSubItem wrap the nested Write so the writer can record the
            // payload's length. Each token must reach EndSubItem once, with inner pairs closed
            // before outer ones.
            if(obj.RequestMessage != null) {
                // The tag is (field << 3) | wire type. Here that is (1 << 3) | 2 = 10, written as
                // the single byte 0x0A.
                ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, writer);
                SubItemToken token_RequestMessage = ProtoBuf.ProtoWriter.StartSubItem(obj.RequestMessage, writer);
                // Overload resolution on the member's static type picks the Write that takes a
                // RequestMessage, not this method.
                Write(obj.RequestMessage, writer);
                ProtoBuf.ProtoWriter.EndSubItem(token_RequestMessage, writer);
            }
            // A null string is left out entirely, and Read then keeps whatever the member already
            // held. An empty string is not null, so it is still written, as a zero-length field.
            if(obj.udid != null) {
                ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, writer);
                ProtoBuf.ProtoWriter.WriteString((string) obj.udid, writer);
            }
            if(obj.openUdid != null) {
                ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.String, writer);
                ProtoBuf.ProtoWriter.WriteString((string) obj.openUdid, writer);
            }
            if(obj.asid != null) {
                ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.String, writer);
                ProtoBuf.ProtoWriter.WriteString((string) obj.asid, writer);
            }
            if(obj.adid != null) {
                ProtoBuf.ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.String, writer);
                ProtoBuf.ProtoWriter.WriteString((string) obj.adid, writer);
            }
            if(obj.uuid != null) {
                ProtoBuf.ProtoWriter.WriteFieldHeader(6, ProtoBuf.WireType.String, writer);
                ProtoBuf.ProtoWriter.WriteString((string) obj.uuid, writer);
            }
            if(obj.idfv != null) {
                ProtoBuf.ProtoWriter.WriteFieldHeader(7, ProtoBuf.WireType.String, writer);
                ProtoBuf.ProtoWriter.WriteString((string) obj.idfv, writer);
            }
            if(obj.idfa != null) {
                ProtoBuf.ProtoWriter.WriteFieldHeader(8, ProtoBuf.WireType.String, writer);
                ProtoBuf.ProtoWriter.WriteString((string) obj.idfa, writer);
            }
            // Field 9 is written even when false. true becomes tag 0x48 ((9 << 3) | 0 = 72)
            // followed by 0x01, and false becomes 0x48 0x00.
            ProtoBuf.ProtoWriter.WriteFieldHeader(9, ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteBoolean(obj.tefa, writer);
            // The string fields from here on follow the same rule: they are written only when
            // non-null, under their own field number.
            if(obj.advertisingId != null) {
                ProtoBuf.ProtoWriter.WriteFieldHeader(10, ProtoBuf.WireType.String, writer);
                ProtoBuf.ProtoWriter.WriteString((string) obj.advertisingId, writer);
            }
            if(obj.sr != null) {
                ProtoBuf.ProtoWriter.WriteFieldHeader(11, ProtoBuf.WireType.String, writer);
                ProtoBuf.ProtoWriter.WriteString((string) obj.sr, writer);
            }
            ProtoBuf.ProtoWriter.WriteFieldHeader(12, ProtoBuf.WireType.Variant, writer);
            // The int goes out as a varint. For example, points = 5 gives tag 0x60 ((12 << 3) | 0
            // = 96) then 0x05. A negative value is sign-extended to 64 bits and takes ten bytes.
            ProtoBuf.ProtoWriter.WriteInt32(obj.points, writer);
            if(obj.model != null) {
                ProtoBuf.ProtoWriter.WriteFieldHeader(13, ProtoBuf.WireType.String, writer);
                ProtoBuf.ProtoWriter.WriteString((string) obj.model, writer);
            }
            if(obj.osName != null) {
                ProtoBuf.ProtoWriter.WriteFieldHeader(14, ProtoBuf.WireType.String, writer);
                ProtoBuf.ProtoWriter.WriteString((string) obj.osName, writer);
            }
            if(obj.osVersion != null) {
                ProtoBuf.ProtoWriter.WriteFieldHeader(15, ProtoBuf.WireType.String, writer);
                ProtoBuf.ProtoWriter.WriteString((string) obj.osVersion, writer);
            }
            // From field 16 upward the tag no longer fits in one byte. (16 << 3) | 2 = 130 is
            // written as the varint 0x82 0x01.
            if(obj.clientVersion != null) {
                ProtoBuf.ProtoWriter.WriteFieldHeader(16, ProtoBuf.WireType.String, writer);
                ProtoBuf.ProtoWriter.WriteString((string) obj.clientVersion, writer);
            }
            if(obj.hw != null) {
                ProtoBuf.ProtoWriter.WriteFieldHeader(17, ProtoBuf.WireType.String, writer);
                ProtoBuf.ProtoWriter.WriteString((string) obj.hw, writer);
            }
            if(obj.systemDataVersion != null) {
                ProtoBuf.ProtoWriter.WriteFieldHeader(18, ProtoBuf.WireType.String, writer);
                ProtoBuf.ProtoWriter.WriteString((string) obj.systemDataVersion, writer);
            }
            if(obj.systemDataPatchId != null) {
                ProtoBuf.ProtoWriter.WriteFieldHeader(19, ProtoBuf.WireType.String, writer);
                ProtoBuf.ProtoWriter.WriteString((string) obj.systemDataPatchId, writer);
            }
            // Like fields 9 and 12, premium is written on every call, so a reader always receives
            // an explicit value for it.
            ProtoBuf.ProtoWriter.WriteFieldHeader(20, ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteBoolean(obj.premium, writer);
            if(obj.secret != null) {
                // Strings are written as UTF-8 behind a byte-count prefix, so the length counts
                // bytes, not chars. For example, secret = "é" gives tag 0xAA 0x01 ((21 << 3) | 2 =
                // 170), then length 0x02, then the two UTF-8 bytes.
                ProtoBuf.ProtoWriter.WriteFieldHeader(21, ProtoBuf.WireType.String, writer);
                ProtoBuf.ProtoWriter.WriteString((string) obj.secret, writer);
            }
            if(obj.refId != null) {
                ProtoBuf.ProtoWriter.WriteFieldHeader(22, ProtoBuf.WireType.String, writer);
                ProtoBuf.ProtoWriter.WriteString((string) obj.refId, writer);
            }
            if(obj.source != null) {
                ProtoBuf.ProtoWriter.WriteFieldHeader(23, ProtoBuf.WireType.String, writer);
                ProtoBuf.ProtoWriter.WriteString((string) obj.source, writer);
            }
            if(obj.loc != null) {
                ProtoBuf.ProtoWriter.WriteFieldHeader(24, ProtoBuf.WireType.String, writer);
                ProtoBuf.ProtoWriter.WriteString((string) obj.loc, writer);
            }
            if(obj.lang != null) {
                ProtoBuf.ProtoWriter.WriteFieldHeader(25, ProtoBuf.WireType.String, writer);
                ProtoBuf.ProtoWriter.WriteString((string) obj.lang, writer);
            }
            if(obj.m != null) {
                ProtoBuf.ProtoWriter.WriteFieldHeader(26, ProtoBuf.WireType.String, writer);
                ProtoBuf.ProtoWriter.WriteString((string) obj.m, writer);
            }
            if(obj.fbAttributionId != null) {
                ProtoBuf.ProtoWriter.WriteFieldHeader(27, ProtoBuf.WireType.String, writer);
                ProtoBuf.ProtoWriter.WriteString((string) obj.fbAttributionId, writer);
            }
            // bv is written even when it is 0, for the same reason as points at field 12.
            ProtoBuf.ProtoWriter.WriteFieldHeader(28, ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteInt32(obj.bv, writer);
            if(obj.profileId != null) {
                ProtoBuf.ProtoWriter.WriteFieldHeader(29, ProtoBuf.WireType.String, writer);
                ProtoBuf.ProtoWriter.WriteString((string) obj.profileId, writer);
            }
            if(obj.thirdPartyId != null) {
                ProtoBuf.ProtoWriter.WriteFieldHeader(30, ProtoBuf.WireType.String, writer);
                ProtoBuf.ProtoWriter.WriteString((string) obj.thirdPartyId, writer);
            }
            if(obj.thirdPartyToken != null) {
                ProtoBuf.ProtoWriter.WriteFieldHeader(31, ProtoBuf.WireType.String, writer);
                ProtoBuf.ProtoWriter.WriteString((string) obj.thirdPartyToken, writer);
            }
            if(obj.q != null) {
                ProtoBuf.ProtoWriter.WriteFieldHeader(32, ProtoBuf.WireType.String, writer);
                ProtoBuf.ProtoWriter.WriteString((string) obj.q, writer);
            }
            // socialIds is a nested message with the same StartSubItem/EndSubItem bracketing as
            // field 1. Its contents are written by the Write overload for
            // StringToStringDictionaryMessage.
            if(obj.socialIds != null) {
                ProtoBuf.ProtoWriter.WriteFieldHeader(33, ProtoBuf.WireType.String, writer);
                SubItemToken token_socialIds = ProtoBuf.ProtoWriter.StartSubItem(obj.socialIds, writer);
                Write(obj.socialIds, writer);
                ProtoBuf.ProtoWriter.EndSubItem(token_socialIds, writer);
            }
            // signinParameters is nested the same way. The overload is chosen by the member's
            // type, SocialNetworkSignInParametersMessage.
            if(obj.signinParameters != null) {
                ProtoBuf.ProtoWriter.WriteFieldHeader(34, ProtoBuf.WireType.String, writer);
                SubItemToken token_signinParameters = ProtoBuf.ProtoWriter.StartSubItem(obj.signinParameters, writer);
                Write(obj.signinParameters, writer);
                ProtoBuf.ProtoWriter.EndSubItem(token_signinParameters, writer);
            }
            // With the Fixed32 wire type the float always takes exactly four little-endian bytes
            // after its tag, whatever its value. The tag (35 << 3) | 5 = 285 is written as 0x9D
            // 0x02.
            ProtoBuf.ProtoWriter.WriteFieldHeader(35, ProtoBuf.WireType.Fixed32, writer);
            ProtoBuf.ProtoWriter.WriteSingle(obj.deviceSize, writer);
            if(obj.serial != null) {
                ProtoBuf.ProtoWriter.WriteFieldHeader(36, ProtoBuf.WireType.String, writer);
                ProtoBuf.ProtoWriter.WriteString((string) obj.serial, writer);
            }
            if(obj.cachedIdfv != null) {
                ProtoBuf.ProtoWriter.WriteFieldHeader(37, ProtoBuf.WireType.String, writer);
                ProtoBuf.ProtoWriter.WriteString((string) obj.cachedIdfv, writer);
            }
            if(obj.adAttributionDetails != null) {
                ProtoBuf.ProtoWriter.WriteFieldHeader(38, ProtoBuf.WireType.String, writer);
                ProtoBuf.ProtoWriter.WriteString((string) obj.adAttributionDetails, writer);
            }
            if(obj.timeZone != null) {
                ProtoBuf.ProtoWriter.WriteFieldHeader(39, ProtoBuf.WireType.String, writer);
                ProtoBuf.ProtoWriter.WriteString((string) obj.timeZone, writer);
            }
            // The numbering jumps from 39 to 41. The tag (41 << 3) | 2 = 330 is written as 0xCA
            // 0x02. Read below has a matching case 41 and no case 40.
            if(obj.timeZoneOffset != null) {
                ProtoBuf.ProtoWriter.WriteFieldHeader(41, ProtoBuf.WireType.String, writer);
                ProtoBuf.ProtoWriter.WriteString((string) obj.timeZoneOffset, writer);
            }
        }
        
        /// <summary>
        /// Reads LoginMessage fields until ReadFieldHeader returns 0, which happens at the end of
        /// the input or at the end of the enclosing sub-item. When obj is non-null, the fields are
        /// merged into that same instance and it is returned. When obj is null, a new instance is
        /// made at the first field, or after the loop if there were no fields. Members whose fields
        /// are absent keep their current values.
        /// </summary>
        static Belsavel.Core.API.LoginMessage Read(Belsavel.Core.API.LoginMessage obj, ProtoBuf.ProtoReader reader) {
            int i;
            // Headers may arrive in any order and may repeat. Each iteration must consume its
            // field's payload fully, through a typed read or SkipField, or the next header would
            // be read from the middle of a value.
            while((i = reader.ReadFieldHeader()) > 0) {
                switch(i) {
                    case 1: {
                            // The instance is created only when the first field arrives, and
                            // NoteObject registers it with the reader at once, before any nested
                            // read starts. This same guard begins every case.
                            if(obj == null)
                                ProtoBuf.ProtoReader.NoteObject(obj = new Belsavel.Core.API.LoginMessage(), reader);
                            // The current member value is handed to the nested Read so the data
                            // merges into it. If field 1 appears twice, the second occurrence
                            // merges into the result of the first instead of replacing it.
                            Belsavel.Core.API.RequestMessage req_RequestMessage = obj.RequestMessage;
                            // The token from StartSubItem bounds the nested read to the
                            // sub-message's length. The nested Read therefore sees a header of 0
                            // at that boundary and returns. EndSubItem then restores the outer
                            // bounds.
                            SubItemToken token_RequestMessage = ProtoBuf.ProtoReader.StartSubItem(reader);
                            Belsavel.Core.API.RequestMessage res_RequestMessage = Read(req_RequestMessage, reader);
                            ProtoBuf.ProtoReader.EndSubItem(token_RequestMessage, reader);
                            // A null result leaves the member unchanged. A non-null result is
                            // assigned even when it is the same instance the member already held.
                            if(res_RequestMessage!=null)
                                obj.RequestMessage = res_RequestMessage;
                        }
                        break;
                    case 2: {
                            if(obj == null)
                                ProtoBuf.ProtoReader.NoteObject(obj = new Belsavel.Core.API.LoginMessage(), reader);
                            string res_udid = reader.ReadString();
                            // Only non-null strings are stored. If field 2 appears more than once,
                            // the last value read wins.
                            if(res_udid!=null)
                                obj.udid = res_udid;
                        }
                        break;
                    case 3: {
                            if(obj == null)
                                ProtoBuf.ProtoReader.NoteObject(obj = new Belsavel.Core.API.LoginMessage(), reader);
                            string res_openUdid = reader.ReadString();
                            if(res_openUdid!=null)
                                obj.openUdid = res_openUdid;
                        }
                        break;
                    case 4: {
                            if(obj == null)
                                ProtoBuf.ProtoReader.NoteObject(obj = new Belsavel.Core.API.LoginMessage(), reader);
                            string res_asid = reader.ReadString();
                            if(res_asid!=null)
                                obj.asid = res_asid;
                        }
                        break;
                    case 5: {
                            if(obj == null)
                                ProtoBuf.ProtoReader.NoteObject(obj = new Belsavel.Core.API.LoginMessage(), reader);
                            string res_adid = reader.ReadString();
                            if(res_adid!=null)
                                obj.adid = res_adid;
                        }
                        break;
                    case 6: {
                            if(obj == null)
                                ProtoBuf.ProtoReader.NoteObject(obj = new Belsavel.Core.API.LoginMessage(), reader);
                            string res_uuid = reader.ReadString();
                            if(res_uuid!=null)
                                obj.uuid = res_uuid;
                        }
                        break;
                    case 7: {
                            if(obj == null)
                                ProtoBuf.ProtoReader.NoteObject(obj = new Belsavel.Core.API.LoginMessage(), reader);
                            string res_idfv = reader.ReadString();
                            if(res_idfv!=null)
                                obj.idfv = res_idfv;
                        }
                        break;
                    case 8: {
                            if(obj == null)
                                ProtoBuf.ProtoReader.NoteObject(obj = new Belsavel.Core.API.LoginMessage(), reader);
                            string res_idfa = reader.ReadString();
                            if(res_idfa!=null)
                                obj.idfa = res_idfa;
                        }
                        break;
                    case 9: {
                            if(obj == null)
                                ProtoBuf.ProtoReader.NoteObject(obj = new Belsavel.Core.API.LoginMessage(), reader);
                            // Bools cannot be null, so the value is assigned directly. A later
                            // duplicate of field 9 overwrites an earlier one.
                            bool res_tefa = reader.ReadBoolean();
                            obj.tefa = res_tefa;
                        }
                        break;
                    case 10: {
                            if(obj == null)
                                ProtoBuf.ProtoReader.NoteObject(obj = new Belsavel.Core.API.LoginMessage(), reader);
                            string res_advertisingId = reader.ReadString();
                            if(res_advertisingId!=null)
                                obj.advertisingId = res_advertisingId;
                        }
                        break;
                    case 11: {
                            if(obj == null)
                                ProtoBuf.ProtoReader.NoteObject(obj = new Belsavel.Core.API.LoginMessage(), reader);
                            string res_sr = reader.ReadString();
                            if(res_sr!=null)
                                obj.sr = res_sr;
                        }
                        break;
                    case 12: {
                            if(obj == null)
                                ProtoBuf.ProtoReader.NoteObject(obj = new Belsavel.Core.API.LoginMessage(), reader);
                            // A ten-byte negative varint produced by WriteInt32 decodes back to
                            // the same negative int here.
                            int res_points = reader.ReadInt32();
                            obj.points = res_points;
                        }
                        break;
                    case 13: {
                            if(obj == null)
                                ProtoBuf.ProtoReader.NoteObject(obj = new Belsavel.Core.API.LoginMessage(), reader);
                            string res_model = reader.ReadString();
                            if(res_model!=null)
                                obj.model = res_model;
                        }
                        break;
                    case 14: {
                            if(obj == null)
                                ProtoBuf.ProtoReader.NoteObject(obj = new Belsavel.Core.API.LoginMessage(), reader);
                            string res_osName = reader.ReadString();
                            if(res_osName!=null)
                                obj.osName = res_osName;
                        }
                        break;
                    case 15: {
                            if(obj == null)
                                ProtoBuf.ProtoReader.NoteObject(obj = new Belsavel.Core.API.LoginMessage(), reader);
                            string res_osVersion = reader.ReadString();
                            if(res_osVersion!=null)
                                obj.osVersion = res_osVersion;
                        }
                        break;
                    case 16: {
                            if(obj == null)
                                ProtoBuf.ProtoReader.NoteObject(obj = new Belsavel.Core.API.LoginMessage(), reader);
                            string res_clientVersion = reader.ReadString();
                            if(res_clientVersion!=null)
                                obj.clientVersion = res_clientVersion;
                        }
                        break;
                    case 17: {
                            if(obj == null)
                                ProtoBuf.ProtoReader.NoteObject(obj = new Belsavel.Core.API.LoginMessage(), reader);
                            string res_hw = reader.ReadString();
                            if(res_hw!=null)
                                obj.hw = res_hw;
                        }
                        break;
                    case 18: {
                            if(obj == null)
                                ProtoBuf.ProtoReader.NoteObject(obj = new Belsavel.Core.API.LoginMessage(), reader);
                            string res_systemDataVersion = reader.ReadString();
                            if(res_systemDataVersion!=null)
                                obj.systemDataVersion = res_systemDataVersion;
                        }
                        break;
                    case 19: {
                            if(obj == null)
                                ProtoBuf.ProtoReader.NoteObject(obj = new Belsavel.Core.API.LoginMessage(), reader);
                            string res_systemDataPatchId = reader.ReadString();
                            if(res_systemDataPatchId!=null)
                                obj.systemDataPatchId = res_systemDataPatchId;
                        }
                        break;
                    case 20: {
                            if(obj == null)
                                ProtoBuf.ProtoReader.NoteObject(obj = new Belsavel.Core.API.LoginMessage(), reader);
                            // Field 20 is always present in output from Write above, so a round
                            // trip always overwrites premium.
                            bool res_premium = reader.ReadBoolean();
                            obj.premium = res_premium;
                        }
                        break;
                    case 21: {
                            if(obj == null)
                                ProtoBuf.ProtoReader.NoteObject(obj = new Belsavel.Core.API.LoginMessage(), reader);
                            string res_secret = reader.ReadString();
                            if(res_secret!=null)
                                obj.secret = res_secret;
                        }
                        break;
                    case 22: {
                            if(obj == null)
                                ProtoBuf.ProtoReader.NoteObject(obj = new Belsavel.Core.API.LoginMessage(), reader);
                            string res_refId = reader.ReadString();
                            if(res_refId!=null)
                                obj.refId = res_refId;
                        }
                        break;
                    case 23: {
                            if(obj == null)
                                ProtoBuf.ProtoReader.NoteObject(obj = new Belsavel.Core.API.LoginMessage(), reader);
                            string res_source = reader.ReadString();
                            if(res_source!=null)
                                obj.source = res_source;
                        }
                        break;
                    case 24: {
                            if(obj == null)
                                ProtoBuf.ProtoReader.NoteObject(obj = new Belsavel.Core.API.LoginMessage(), reader);
                            string res_loc = reader.ReadString();
                            if(res_loc!=null)
                                obj.loc = res_loc;
                        }
                        break;
                    case 25: {
                            if(obj == null)
                                ProtoBuf.ProtoReader.NoteObject(obj = new Belsavel.Core.API.LoginMessage(), reader);
                            string res_lang = reader.ReadString();
                            if(res_lang!=null)
                                obj.lang = res_lang;
                        }
                        break;
                    case 26: {
                            if(obj == null)
                                ProtoBuf.ProtoReader.NoteObject(obj = new Belsavel.Core.API.LoginMessage(), reader);
                            string res_m = reader.ReadString();
                            if(res_m!=null)
                                obj.m = res_m;
                        }
                        break;
                    case 27: {
                            if(obj == null)
                                ProtoBuf.ProtoReader.NoteObject(obj = new Belsavel.Core.API.LoginMessage(), reader);
                            string res_fbAttributionId = reader.ReadString();
                            if(res_fbAttributionId!=null)
                                obj.fbAttributionId = res_fbAttributionId;
                        }
                        break;
                    case 28: {
                            if(obj == null)
                                ProtoBuf.ProtoReader.NoteObject(obj = new Belsavel.Core.API.LoginMessage(), reader);
                            int res_bv = reader.ReadInt32();
                            // bv, like points, is assigned with no check, so an explicit 0 on the
                            // wire replaces any earlier value.
                            obj.bv = res_bv;
                        }
                        break;
                    case 29: {
                            if(obj == null)
                                ProtoBuf.ProtoReader.NoteObject(obj = new Belsavel.Core.API.LoginMessage(), reader);
                            string res_profileId = reader.ReadString();
                            if(res_profileId!=null)
                                obj.profileId = res_profileId;
                        }
                        break;
                    case 30: {
                            if(obj == null)
                                ProtoBuf.ProtoReader.NoteObject(obj = new Belsavel.Core.API.LoginMessage(), reader);
                            string res_thirdPartyId = reader.ReadString();
                            if(res_thirdPartyId!=null)
                                obj.thirdPartyId = res_thirdPartyId;
                        }
                        break;
                    case 31: {
                            if(obj == null)
                                ProtoBuf.ProtoReader.NoteObject(obj = new Belsavel.Core.API.LoginMessage(), reader);
                            string res_thirdPartyToken = reader.ReadString();
                            if(res_thirdPartyToken!=null)
                                obj.thirdPartyToken = res_thirdPartyToken;
                        }
                        break;
                    case 32: {
                            if(obj == null)
                                ProtoBuf.ProtoReader.NoteObject(obj = new Belsavel.Core.API.LoginMessage(), reader);
                            string res_q = reader.ReadString();
                            if(res_q!=null)
                                obj.q = res_q;
                        }
                        break;
                    case 33: {
                            if(obj == null)
                                ProtoBuf.ProtoReader.NoteObject(obj = new Belsavel.Core.API.LoginMessage(), reader);
                            // As with field 1, the existing dictionary message is passed in, so
                            // entries read here are merged into it rather than replacing it.
                            StringToStringDictionaryMessage req_socialIds = obj.socialIds;
                            SubItemToken token_socialIds = ProtoBuf.ProtoReader.StartSubItem(reader);
                            StringToStringDictionaryMessage res_socialIds = Read(req_socialIds, reader);
                            ProtoBuf.ProtoReader.EndSubItem(token_socialIds, reader);
                            if(res_socialIds!=null)
                                obj.socialIds = res_socialIds;
                        }
                        break;
                    case 34: {
                            if(obj == null)
                                ProtoBuf.ProtoReader.NoteObject(obj = new Belsavel.Core.API.LoginMessage(), reader);
                            // The existing sign-in parameters object is passed to the nested Read
                            // and receives the merged fields.
                            Belsavel.Core.SocialSignOn.SocialNetworkSignInParametersMessage req_signinParameters = obj.signinParameters;
                            SubItemToken token_signinParameters = ProtoBuf.ProtoReader.StartSubItem(reader);
                            Belsavel.Core.SocialSignOn.SocialNetworkSignInParametersMessage res_signinParameters = Read(req_signinParameters, reader);
                            ProtoBuf.ProtoReader.EndSubItem(token_signinParameters, reader);
                            if(res_signinParameters!=null)
                                obj.signinParameters = res_signinParameters;
                        }
                        break;
                    case 35: {
                            if(obj == null)
                                ProtoBuf.ProtoReader.NoteObject(obj = new Belsavel.Core.API.LoginMessage(), reader);
                            // ReadSingle consumes exactly the four Fixed32 bytes written for field
                            // 35.
                            float res_deviceSize = reader.ReadSingle();
                            obj.deviceSize = res_deviceSize;
                        }
                        break;
                    case 36: {
                            if(obj == null)
                                ProtoBuf.ProtoReader.NoteObject(obj = new Belsavel.Core.API.LoginMessage(), reader);
                            string res_serial = reader.ReadString();
                            if(res_serial!=null)
                                obj.serial = res_serial;
                        }
                        break;
                    case 37: {
                            if(obj == null)
                                ProtoBuf.ProtoReader.NoteObject(obj = new Belsavel.Core.API.LoginMessage(), reader);
                            string res_cachedIdfv = reader.ReadString();
                            if(res_cachedIdfv!=null)
                                obj.cachedIdfv = res_cachedIdfv;
                        }
                        break;
                    case 38: {
                            if(obj == null)
                                ProtoBuf.ProtoReader.NoteObject(obj = new Belsavel.Core.API.LoginMessage(), reader);
                            string res_adAttributionDetails = reader.ReadString();
                            if(res_adAttributionDetails!=null)
                                obj.adAttributionDetails = res_adAttributionDetails;
                        }
                        break;
                    case 39: {
                            if(obj == null)
                                ProtoBuf.ProtoReader.NoteObject(obj = new Belsavel.Core.API.LoginMessage(), reader);
                            string res_timeZone = reader.ReadString();
                            if(res_timeZone!=null)
                                obj.timeZone = res_timeZone;
                        }
                        break;
                    // No case 40 exists, so field 40 reaches the default branch and is skipped
                    // like any unknown number.
                    case 41: {
                            if(obj == null)
                                ProtoBuf.ProtoReader.NoteObject(obj = new Belsavel.Core.API.LoginMessage(), reader);
                            string res_timeZoneOffset = reader.ReadString();
                            if(res_timeZoneOffset!=null)
                                obj.timeZoneOffset = res_timeZoneOffset;
                        }
                        break;
                    // Unknown numbers, including 40 and anything above 41, are stepped over by
                    // SkipField using the header's wire type. The instance is still created first,
                    // so a message made only of unknown fields yields an object, not null.
                    default: {
                            if(obj == null)
                                ProtoBuf.ProtoReader.NoteObject(obj = new Belsavel.Core.API.LoginMessage(), reader);
                            reader.SkipField();
                        }
                        break;
                }
            }
            // With empty input the loop never runs, so this line supplies a new default
            // LoginMessage. The method therefore never returns null.
            if(obj == null)
                ProtoBuf.ProtoReader.NoteObject(obj = new Belsavel.Core.API.LoginMessage(), reader);
            return obj;
        }
        
        /// <summary>
        /// Writes a LoginResponseMessage as at most two nested messages, fields 1 and 2, each only
        /// when non-null. With both members null the body is zero bytes long.
        /// </summary>
        static void Write(Belsavel.Core.API.LoginResponseMessage obj, ProtoBuf.ProtoWriter writer) {
            // The same exact-type rule as the LoginMessage Write applies: an instance of a derived
            // type throws instead of being written.
            if(obj.GetType() != typeof(Belsavel.Core.API.LoginResponseMessage))
                ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(Belsavel.Core.API.LoginResponseMessage), obj.GetType());
            // socialIdsWithSocialAccount goes through the same StartSubItem/EndSubItem bracketing
            // and the StringToStringDictionaryMessage overload used for socialIds above.
            if(obj.socialIdsWithSocialAccount != null) {
                ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, writer);
                SubItemToken token_socialIdsWithSocialAccount = ProtoBuf.ProtoWriter.StartSubItem(obj.socialIdsWithSocialAccount, writer);
                Write(obj.socialIdsWithSocialAccount, writer);
                ProtoBuf.ProtoWriter.EndSubItem(token_socialIdsWithSocialAccount, writer);
            }
            // The credential is written by the overload that takes a
            // RealTimeCredentialResponseMessage, inside its own length-delimited sub-item.
            if(obj.realTimeCredential != null) {
                ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, writer);
                SubItemToken token_realTimeCredential = ProtoBuf.ProtoWriter.StartSubItem(obj.realTimeCredential, writer);
                Write(obj.realTimeCredential, writer);
                ProtoBuf.ProtoWriter.EndSubItem(token_realTimeCredential, writer);
            }
        }
        
        /// <summary>
        /// Reads a LoginResponseMessage with the same loop, lazy creation and merging as the
        /// LoginMessage Read. Only fields 1 and 2 are understood, and any other number is skipped.
        /// </summary>
        static Belsavel.Core.API.LoginResponseMessage Read(Belsavel.Core.API.LoginResponseMessage obj, ProtoBuf.ProtoReader reader) {
            int i;
            while((i = reader.ReadFieldHeader()) > 0) {
                switch(i) {
                    case 1: {
                            if(obj == null)
                                ProtoBuf.ProtoReader.NoteObject(obj = new Belsavel.Core.API.LoginResponseMessage(), reader);
                            // The existing dictionary is passed in so its entries are merged with
                            // the incoming ones. A repeated field 1 therefore accumulates into one
                            // object.
                            StringToStringDictionaryMessage req_socialIdsWithSocialAccount = obj.socialIdsWithSocialAccount;
                            SubItemToken token_socialIdsWithSocialAccount = ProtoBuf.ProtoReader.StartSubItem(reader);
                            StringToStringDictionaryMessage res_socialIdsWithSocialAccount = Read(req_socialIdsWithSocialAccount, reader);
                            ProtoBuf.ProtoReader.EndSubItem(token_socialIdsWithSocialAccount, reader);
                            if(res_socialIdsWithSocialAccount!=null)
                                obj.socialIdsWithSocialAccount = res_socialIdsWithSocialAccount;
                        }
                        break;
                    case 2: {
                            if(obj == null)
                                ProtoBuf.ProtoReader.NoteObject(obj = new Belsavel.Core.API.LoginResponseMessage(), reader);
                            // The existing credential object, if any, is passed to the nested Read
                            // and receives the incoming fields.
                            Belsavel.Core.API.RealTimeCredentialResponseMessage req_realTimeCredential = obj.realTimeCredential;
                            SubItemToken token_realTimeCredential = ProtoBuf.ProtoReader.StartSubItem(reader);
                            Belsavel.Core.API.RealTimeCredentialResponseMessage res_realTimeCredential = Read(req_realTimeCredential, reader);
                            ProtoBuf.ProtoReader.EndSubItem(token_realTimeCredential, reader);
                            // A null result keeps the current credential. A non-null one replaces
                            // it or is the same merged instance.
                            if(res_realTimeCredential!=null)
                                obj.realTimeCredential = res_realTimeCredential;
                        }
                        break;
                    // Unknown fields are skipped, but the instance is still created, matching the
                    // LoginMessage Read.
                    default: {
                            if(obj == null)
                                ProtoBuf.ProtoReader.NoteObject(obj = new Belsavel.Core.API.LoginResponseMessage(), reader);
                            reader.SkipField();
                        }
                        break;
                }
            }
            // Empty input returns a freshly constructed LoginResponseMessage, never null.
            if(obj == null)
                ProtoBuf.ProtoReader.NoteObject(obj = new Belsavel.Core.API.LoginResponseMessage(), reader);
            return obj;
        }
    }
}
