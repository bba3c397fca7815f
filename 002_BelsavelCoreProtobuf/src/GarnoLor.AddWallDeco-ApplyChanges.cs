/*
 * Serializes and deserializes several game, notice, config and store messages with protobuf-net,
 * as pairs of static Write and Read methods on a TypeModel subclass. Each Write first refuses any
 * runtime subtype. It then emits fields in ascending field-number order, wrapping nested messages
 * in a length-prefixed sub-item and recursing into the matching Write overload on the same class.
 * Each Read loops over field headers until the reader reports the end of the current message,
 * creating the target lazily on the first field or merging into an object passed in. Field
 * numbers, wire types and enum value lists in each Write must match its Read, or one side will
 * misread what the other wrote.
 */
namespace Belsavel.Core.Protobuf
{
    using System;
    
    
    public sealed partial class GarnoLor : ProtoBuf.Meta.TypeModel
    {
    	// [Belsavel.Core.ChangeEvents.AddWallDecoChangeEventMessage]
        private static void Write(global::Belsavel.Core.ChangeEvents.AddWallDecoChangeEventMessage message, ProtoBuf.ProtoWriter writer)
        {
        	
			// Only the exact type is accepted. A derived instance would lose any members this
			// fixed field list does not cover, so ThrowUnexpectedSubtype is called before any
			// bytes are written for it.
			if(((object)message).GetType() != typeof(global::Belsavel.Core.ChangeEvents.AddWallDecoChangeEventMessage)) {
				ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::Belsavel.Core.ChangeEvents.AddWallDecoChangeEventMessage), ((object)message).GetType());
			} 
			global::Belsavel.Core.ChangeEvents.ChangeEventMessage changeEventMessage = message.ChangeEventMessage;
			// A null nested message writes nothing, not even a header. On read, field 1 is then
			// absent and the target keeps whatever ChangeEventMessage it already had.
			if(null != changeEventMessage) {
				// Field 1 uses the length-delimited wire type, so its key byte is (1 << 3) | 2 =
				// 10. The StartSubItem and EndSubItem pair supplies the length prefix around
				// whatever the nested Write emits.
				ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, writer);
				global::ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem((object)changeEventMessage, writer);
				// Overload resolution picks the ChangeEventMessage Write on this class. EndSubItem
				// must be called with the same token after it returns, before any further field of
				// the outer message is written.
				GarnoLor.Write(changeEventMessage, writer);
				ProtoBuf.ProtoWriter.EndSubItem(token, writer);
			}
			// Integer fields are written even when zero, unlike null references. For example, x =
			// 3 becomes key byte (2 << 3) | 0 = 16 followed by the varint 3. A negative value
			// takes the ten-byte sign-extended varint form used for int32.
			int xValue = message.x;
			ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, writer); 
			ProtoBuf.ProtoWriter.WriteInt32((int)xValue, writer);
			int zValue = message.z;
			ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, writer); 
			ProtoBuf.ProtoWriter.WriteInt32((int)zValue, writer);
			int itemId = message.itemId;
			ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.Variant, writer); 
			ProtoBuf.ProtoWriter.WriteInt32((int)itemId, writer);
			// The field 5 header is emitted before the switch runs. Only orientation values 0, 1
			// and 2 are written, each as the same integer; any other value cast into the enum goes
			// to ThrowEnumException.
			global::Belsavel.CellBoard.WallOrientation orientation = message.orientation;
			ProtoBuf.ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.Variant, writer);
			switch (orientation) {
				case ((global::Belsavel.CellBoard.WallOrientation)(0)) : ProtoBuf.ProtoWriter.WriteInt32((int)0, writer); break;
				case ((global::Belsavel.CellBoard.WallOrientation)(1)) : ProtoBuf.ProtoWriter.WriteInt32((int)1, writer); break;
				case ((global::Belsavel.CellBoard.WallOrientation)(2)) : ProtoBuf.ProtoWriter.WriteInt32((int)2, writer); break;
				default : ProtoBuf.ProtoWriter.ThrowEnumException(writer, orientation); break;
			}
        }
        
        /// <summary>
        /// Merges into message when it is non-null, otherwise creates one. Callers must keep the
        /// returned object, because a null argument is replaced rather than filled. ReadFieldHeader
        /// returns 0 at the end of the current message or sub-item, which ends the loop.
        /// </summary>
        private static global::Belsavel.Core.ChangeEvents.AddWallDecoChangeEventMessage Read(global::Belsavel.Core.ChangeEvents.AddWallDecoChangeEventMessage message, ProtoBuf.ProtoReader reader)
        { int field;
            // Holds the decoded orientation across loop iterations. It is copied onto the message
            // only when field 5 is present, so a missing field 5 leaves the message's own
            // orientation untouched.
            global::Belsavel.CellBoard.WallOrientation orientation = default(global::Belsavel.CellBoard.WallOrientation);
            
            // Fields may arrive in any order and may repeat. A repeated scalar field overwrites
            // the earlier value, so the last occurrence wins.
            while(0 < (field = reader.ReadFieldHeader())) switch (field) {
				case 1 : {
					
					// The object is created on whichever field comes first, and NoteObject
					// registers the new instance with the reader. The same check therefore repeats
					// in every case.
					if(object.ReferenceEquals(message, null)) { message = new global::Belsavel.Core.ChangeEvents.AddWallDecoChangeEventMessage(); ProtoBuf.ProtoReader.NoteObject(message, reader); }
					
					// Passing the existing ChangeEventMessage lets the nested Read merge into it
					// rather than replace it, so its fields that are absent from the stream keep
					// their current values.
					global::Belsavel.Core.ChangeEvents.ChangeEventMessage existing = message.ChangeEventMessage;
					// StartSubItem reads the length prefix and bounds the nested Read to that many
					// bytes. EndSubItem must follow so the outer loop resumes exactly after the
					// nested message.
					global::ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
					global::Belsavel.Core.ChangeEvents.ChangeEventMessage readMessage = GarnoLor.Read(existing, reader);
					ProtoBuf.ProtoReader.EndSubItem(token, reader);
					global::Belsavel.Core.ChangeEvents.ChangeEventMessage changeEventMessage = (readMessage);
					// The null guard keeps the current sub-message if the nested Read yields none.
					if(null != changeEventMessage) message.ChangeEventMessage = changeEventMessage;
				} break;
				case 2 : {
					
					if(object.ReferenceEquals(message, null)) { message = new global::Belsavel.Core.ChangeEvents.AddWallDecoChangeEventMessage(); ProtoBuf.ProtoReader.NoteObject(message, reader); }
					
					// ReadInt32 decodes the varint written by WriteInt32, including the ten-byte
					// form of negative values.
					int value = reader.ReadInt32();
					message.x = value;
				} break;
				case 3 : {
					
					if(object.ReferenceEquals(message, null)) { message = new global::Belsavel.Core.ChangeEvents.AddWallDecoChangeEventMessage(); ProtoBuf.ProtoReader.NoteObject(message, reader); }
					
					int value = reader.ReadInt32();
					message.z = value;
				} break;
				case 4 : {
					
					if(object.ReferenceEquals(message, null)) { message = new global::Belsavel.Core.ChangeEvents.AddWallDecoChangeEventMessage(); ProtoBuf.ProtoReader.NoteObject(message, reader); }
					
					int value = reader.ReadInt32();
					message.itemId = value;
				} break;
				case 5 : {
					
					if(object.ReferenceEquals(message, null)) { message = new global::Belsavel.Core.ChangeEvents.AddWallDecoChangeEventMessage(); ProtoBuf.ProtoReader.NoteObject(message, reader); }
					
					// Values are mapped one by one rather than cast, so an unknown number such as
					// 7 goes to ThrowEnumException instead of becoming an undefined
					// WallOrientation.
					int orientationValue = reader.ReadInt32();
					switch (orientationValue) {
						case 0 : { orientation = ((global::Belsavel.CellBoard.WallOrientation)(0)); } break;
						case 1 : { orientation = ((global::Belsavel.CellBoard.WallOrientation)(1)); } break;
						case 2 : { orientation = ((global::Belsavel.CellBoard.WallOrientation)(2)); } break;
						default : reader.ThrowEnumException(typeof(global::Belsavel.CellBoard.WallOrientation), orientationValue); break;
					}
					global::Belsavel.CellBoard.WallOrientation readOrientation = (orientation);
					message.orientation = readOrientation;
				} break;
				default: {
					
					if(object.ReferenceEquals(message, null)) { message = new global::Belsavel.Core.ChangeEvents.AddWallDecoChangeEventMessage(); ProtoBuf.ProtoReader.NoteObject(message, reader); }
					 // Unknown field numbers are skipped with SkipField, so a stream carrying
					 // extra fields is still read to the end of this message. The object is still
					 // created, so a message made only of unknown fields yields an empty instance
					 // rather than null.
					 reader.SkipField(); continue;
				}
			}
			
			// Reached when the stream held no fields for this message and no object was passed in.
			// As a result, this method never returns null on a normal exit.
			if(object.ReferenceEquals(message, null)) { message = new global::Belsavel.Core.ChangeEvents.AddWallDecoChangeEventMessage(); ProtoBuf.ProtoReader.NoteObject(message, reader); }
			
			return message;
        }

    	// [Belsavel.Shop.AmazonMarketTransactionMessage]
        private static void Write(global::Belsavel.Shop.AmazonMarketTransactionMessage message, ProtoBuf.ProtoWriter writer)
        {
        	
			// The same exact-type rule applies here; any subclass instance stops at
			// ThrowUnexpectedSubtype.
			if(((object)message).GetType() != typeof(global::Belsavel.Shop.AmazonMarketTransactionMessage)) {
				ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::Belsavel.Shop.AmazonMarketTransactionMessage), ((object)message).GetType());
			} 
			// RequestMessage is nested at field 1 in the same length-prefixed way, written through
			// the RequestMessage overload of Write. It is skipped entirely when null.
			global::Belsavel.Core.API.RequestMessage requestMessage = message.RequestMessage;
			if(null != requestMessage) {
				ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, writer);
				global::ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem((object)requestMessage, writer);
				GarnoLor.Write(requestMessage, writer);
				ProtoBuf.ProtoWriter.EndSubItem(token, writer);
			}
			// String fields 2, 3 and 4 are each written only when non-null. An empty string is not
			// null, so it is written as a header plus a zero length and read back as an empty
			// string, not left unset.
			string userId = message.userId;
			if(null != userId) {
				ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, writer); 
				ProtoBuf.ProtoWriter.WriteString(userId, writer);
			}
			string purchaseToken = message.token;
			if(null != purchaseToken) {
				ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.String, writer); 
				ProtoBuf.ProtoWriter.WriteString(purchaseToken, writer);
			}
			string sku = message.sku;
			if(null != sku) {
				ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.String, writer); 
				ProtoBuf.ProtoWriter.WriteString(sku, writer);
			}
			// purchaseStartTime is written with WriteInt64 as a varint. Values beyond the 32-bit
			// range still round-trip because Read uses ReadInt64 for field 5.
			long purchaseStartTime = message.purchaseStartTime;
			ProtoBuf.ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.Variant, writer); 
			ProtoBuf.ProtoWriter.WriteInt64((long)purchaseStartTime, writer);
			// membershipId is always written. A zero here costs two bytes on the wire: key (6 <<
			// 3) | 0 = 48, then 0.
			int membershipId = message.membershipId;
			ProtoBuf.ProtoWriter.WriteFieldHeader(6, ProtoBuf.WireType.Variant, writer); 
			ProtoBuf.ProtoWriter.WriteInt32((int)membershipId, writer);
        }
        
        /// <summary>
        /// Follows the same merge-or-create contract as the other Read methods. Field numbers 1 to
        /// 6 and their types must stay in step with the Write above.
        /// </summary>
        private static global::Belsavel.Shop.AmazonMarketTransactionMessage Read(global::Belsavel.Shop.AmazonMarketTransactionMessage message, ProtoBuf.ProtoReader reader)
        { int field;
            
            while(0 < (field = reader.ReadFieldHeader())) switch (field) {
				case 1 : {
					
					if(object.ReferenceEquals(message, null)) { message = new global::Belsavel.Shop.AmazonMarketTransactionMessage(); ProtoBuf.ProtoReader.NoteObject(message, reader); }
					
					// The existing RequestMessage is passed in, so the RequestMessage overload of
					// Read merges into it.
					global::Belsavel.Core.API.RequestMessage existing = message.RequestMessage;
					global::ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
					global::Belsavel.Core.API.RequestMessage readMessage = GarnoLor.Read(existing, reader);
					ProtoBuf.ProtoReader.EndSubItem(token, reader);
					global::Belsavel.Core.API.RequestMessage requestMessage = (readMessage);
					if(null != requestMessage) message.RequestMessage = requestMessage;
				} break;
				case 2 : {
					
					if(object.ReferenceEquals(message, null)) { message = new global::Belsavel.Shop.AmazonMarketTransactionMessage(); ProtoBuf.ProtoReader.NoteObject(message, reader); }
					
					string value = reader.ReadString();
					// A null from ReadString leaves the previous userId in place. Otherwise the
					// last occurrence of field 2 wins, and the same holds for token and sku below.
					if(null != value) message.userId = value;
				} break;
				case 3 : {
					
					if(object.ReferenceEquals(message, null)) { message = new global::Belsavel.Shop.AmazonMarketTransactionMessage(); ProtoBuf.ProtoReader.NoteObject(message, reader); }
					
					string value = reader.ReadString();
					if(null != value) message.token = value;
				} break;
				case 4 : {
					
					if(object.ReferenceEquals(message, null)) { message = new global::Belsavel.Shop.AmazonMarketTransactionMessage(); ProtoBuf.ProtoReader.NoteObject(message, reader); }
					
					string value = reader.ReadString();
					if(null != value) message.sku = value;
				} break;
				case 5 : {
					
					if(object.ReferenceEquals(message, null)) { message = new global::Belsavel.Shop.AmazonMarketTransactionMessage(); ProtoBuf.ProtoReader.NoteObject(message, reader); }
					
					long value = reader.ReadInt64();
					// Read as a 64-bit varint to match the WriteInt64 used for field 5.
					message.purchaseStartTime = value;
				} break;
				case 6 : {
					
					if(object.ReferenceEquals(message, null)) { message = new global::Belsavel.Shop.AmazonMarketTransactionMessage(); ProtoBuf.ProtoReader.NoteObject(message, reader); }
					
					int value = reader.ReadInt32();
					message.membershipId = value;
				} break;
				default: {
					
					if(object.ReferenceEquals(message, null)) { message = new global::Belsavel.Shop.AmazonMarketTransactionMessage(); ProtoBuf.ProtoReader.NoteObject(message, reader); }
					 // Unrecognized field numbers are skipped after the object has been created.
					 reader.SkipField(); continue;
				}
			}
			
			// Guarantees a non-null result when the stream was empty and no object was supplied.
			if(object.ReferenceEquals(message, null)) { message = new global::Belsavel.Shop.AmazonMarketTransactionMessage(); ProtoBuf.ProtoReader.NoteObject(message, reader); }
			
			return message;
        }

    	// [Belsavel.DisplayNotice.AnnouncementNoticeMessage]
        private static void Write(global::Belsavel.DisplayNotice.AnnouncementNoticeMessage message, ProtoBuf.ProtoWriter writer)
        {
        	
			// The exact-type check is repeated for the announcement message before any field is
			// written.
			if(((object)message).GetType() != typeof(global::Belsavel.DisplayNotice.AnnouncementNoticeMessage)) {
				ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::Belsavel.DisplayNotice.AnnouncementNoticeMessage), ((object)message).GetType());
			} 
			// displayNotice is nested at field 1 and is written only when non-null, through the
			// DisplayNoticeMessage overload of Write on this class.
			global::Belsavel.DisplayNotice.DisplayNoticeMessage displayNotice = message.displayNotice;
			if(null != displayNotice) {
				ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, writer);
				global::ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem((object)displayNotice, writer);
				GarnoLor.Write(displayNotice, writer);
				ProtoBuf.ProtoWriter.EndSubItem(token, writer);
			}
			// text and backgroundImageUrl are optional on the wire: each header and value appear
			// only when the string is non-null.
			string text = message.text;
			if(null != text) {
				ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, writer); 
				ProtoBuf.ProtoWriter.WriteString(text, writer);
			}
			string backgroundImageUrl = message.backgroundImageUrl;
			if(null != backgroundImageUrl) {
				ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.String, writer); 
				ProtoBuf.ProtoWriter.WriteString(backgroundImageUrl, writer);
			}
        }
        
        /// <summary>
        /// Field numbers 1 to 3 mirror the Write above. Anything else is skipped, and a null
        /// argument yields a new instance.
        /// </summary>
        private static global::Belsavel.DisplayNotice.AnnouncementNoticeMessage Read(global::Belsavel.DisplayNotice.AnnouncementNoticeMessage message, ProtoBuf.ProtoReader reader)
        { int field;
            
            while(0 < (field = reader.ReadFieldHeader())) switch (field) {
				case 1 : {
					
					if(object.ReferenceEquals(message, null)) { message = new global::Belsavel.DisplayNotice.AnnouncementNoticeMessage(); ProtoBuf.ProtoReader.NoteObject(message, reader); }
					
					global::Belsavel.DisplayNotice.DisplayNoticeMessage existing = message.displayNotice;
					global::ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
					// Merges the nested notice into the existing displayNotice when there is one,
					// bounded by the sub-item token opened just before.
					global::Belsavel.DisplayNotice.DisplayNoticeMessage readMessage = GarnoLor.Read(existing, reader);
					ProtoBuf.ProtoReader.EndSubItem(token, reader);
					global::Belsavel.DisplayNotice.DisplayNoticeMessage displayNotice = (readMessage);
					if(null != displayNotice) message.displayNotice = displayNotice;
				} break;
				case 2 : {
					
					if(object.ReferenceEquals(message, null)) { message = new global::Belsavel.DisplayNotice.AnnouncementNoticeMessage(); ProtoBuf.ProtoReader.NoteObject(message, reader); }
					
					string value = reader.ReadString();
					// The null guard keeps any earlier text.
					if(null != value) message.text = value;
				} break;
				case 3 : {
					
					if(object.ReferenceEquals(message, null)) { message = new global::Belsavel.DisplayNotice.AnnouncementNoticeMessage(); ProtoBuf.ProtoReader.NoteObject(message, reader); }
					
					string value = reader.ReadString();
					if(null != value) message.backgroundImageUrl = value;
				} break;
				default: {
					
					if(object.ReferenceEquals(message, null)) { message = new global::Belsavel.DisplayNotice.AnnouncementNoticeMessage(); ProtoBuf.ProtoReader.NoteObject(message, reader); }
					 reader.SkipField(); continue;
				}
			}
			
			// Creates the instance when no field was read, so the result is never null on a normal
			// exit.
			if(object.ReferenceEquals(message, null)) { message = new global::Belsavel.DisplayNotice.AnnouncementNoticeMessage(); ProtoBuf.ProtoReader.NoteObject(message, reader); }
			
			return message;
        }

    	// [Belsavel.Core.Initialization.AppConfigFieldsMessage]
        private static void Write(global::Belsavel.Core.Initialization.AppConfigFieldsMessage message, ProtoBuf.ProtoWriter writer)
        {
        	
			if(((object)message).GetType() != typeof(global::Belsavel.Core.Initialization.AppConfigFieldsMessage)) {
				ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::Belsavel.Core.Initialization.AppConfigFieldsMessage), ((object)message).GetType());
			} 
			// environment is always written at field 1 with key byte 8. Only values 0 to 6 have
			// cases, and any other value goes to ThrowEnumException after the header.
			global::Belsavel.Core.Initialization.AppConfig.BuildEnvironment environment = message.environment;
			ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
			switch (environment) {
				case ((global::Belsavel.Core.Initialization.AppConfig.BuildEnvironment)(0)) : ProtoBuf.ProtoWriter.WriteInt32((int)0, writer); break;
				case ((global::Belsavel.Core.Initialization.AppConfig.BuildEnvironment)(1)) : ProtoBuf.ProtoWriter.WriteInt32((int)1, writer); break;
				case ((global::Belsavel.Core.Initialization.AppConfig.BuildEnvironment)(2)) : ProtoBuf.ProtoWriter.WriteInt32((int)2, writer); break;
				case ((global::Belsavel.Core.Initialization.AppConfig.BuildEnvironment)(3)) : ProtoBuf.ProtoWriter.WriteInt32((int)3, writer); break;
				case ((global::Belsavel.Core.Initialization.AppConfig.BuildEnvironment)(4)) : ProtoBuf.ProtoWriter.WriteInt32((int)4, writer); break;
				case ((global::Belsavel.Core.Initialization.AppConfig.BuildEnvironment)(5)) : ProtoBuf.ProtoWriter.WriteInt32((int)5, writer); break;
				case ((global::Belsavel.Core.Initialization.AppConfig.BuildEnvironment)(6)) : ProtoBuf.ProtoWriter.WriteInt32((int)6, writer); break;
				default : ProtoBuf.ProtoWriter.ThrowEnumException(writer, environment); break;
			}
			// Field numbers jump from 1 to 6 here. The numbers 6, 7 and 8 must stay matched with
			// the cases in Read below, which also has no cases for 2 to 5.
			string customDeviceIdentifier = message.customDeviceIdentifier;
			if(null != customDeviceIdentifier) {
				ProtoBuf.ProtoWriter.WriteFieldHeader(6, ProtoBuf.WireType.String, writer); 
				ProtoBuf.ProtoWriter.WriteString(customDeviceIdentifier, writer);
			}
			string customConnectUrl = message.customConnectUrl;
			if(null != customConnectUrl) {
				ProtoBuf.ProtoWriter.WriteFieldHeader(7, ProtoBuf.WireType.String, writer); 
				ProtoBuf.ProtoWriter.WriteString(customConnectUrl, writer);
			}
			string customContentUrl = message.customContentUrl;
			if(null != customContentUrl) {
				ProtoBuf.ProtoWriter.WriteFieldHeader(8, ProtoBuf.WireType.String, writer); 
				ProtoBuf.ProtoWriter.WriteString(customContentUrl, writer);
			}
        }
        
        private static global::Belsavel.Core.Initialization.AppConfigFieldsMessage Read(global::Belsavel.Core.Initialization.AppConfigFieldsMessage message, ProtoBuf.ProtoReader reader)
        { int field;
            // Keeps the decoded BuildEnvironment between iterations. It reaches the message only
            // when field 1 is present.
            global::Belsavel.Core.Initialization.AppConfig.BuildEnvironment environment = default(global::Belsavel.Core.Initialization.AppConfig.BuildEnvironment);
            
            // Fields 2 to 5 have no case, so if they appear they fall to default and are skipped.
            while(0 < (field = reader.ReadFieldHeader())) switch (field) {
				case 1 : {
					
					if(object.ReferenceEquals(message, null)) { message = new global::Belsavel.Core.Initialization.AppConfigFieldsMessage(); ProtoBuf.ProtoReader.NoteObject(message, reader); }
					
					int environmentValue = reader.ReadInt32();
					// Maps each accepted number explicitly. For example, 4 becomes
					// BuildEnvironment(4), while 9 goes to ThrowEnumException.
					switch (environmentValue) {
						case 0 : { environment = ((global::Belsavel.Core.Initialization.AppConfig.BuildEnvironment)(0)); } break;
						case 1 : { environment = ((global::Belsavel.Core.Initialization.AppConfig.BuildEnvironment)(1)); } break;
						case 2 : { environment = ((global::Belsavel.Core.Initialization.AppConfig.BuildEnvironment)(2)); } break;
						case 3 : { environment = ((global::Belsavel.Core.Initialization.AppConfig.BuildEnvironment)(3)); } break;
						case 4 : { environment = ((global::Belsavel.Core.Initialization.AppConfig.BuildEnvironment)(4)); } break;
						case 5 : { environment = ((global::Belsavel.Core.Initialization.AppConfig.BuildEnvironment)(5)); } break;
						case 6 : { environment = ((global::Belsavel.Core.Initialization.AppConfig.BuildEnvironment)(6)); } break;
						default : reader.ThrowEnumException(typeof(global::Belsavel.Core.Initialization.AppConfig.BuildEnvironment), environmentValue); break;
					}
					global::Belsavel.Core.Initialization.AppConfig.BuildEnvironment readEnvironment = (environment);
					message.environment = readEnvironment;
				} break;
				case 6 : {
					
					if(object.ReferenceEquals(message, null)) { message = new global::Belsavel.Core.Initialization.AppConfigFieldsMessage(); ProtoBuf.ProtoReader.NoteObject(message, reader); }
					
					string value = reader.ReadString();
					// A null string keeps the existing customDeviceIdentifier. The same rule
					// applies to the two URL strings that follow.
					if(null != value) message.customDeviceIdentifier = value;
				} break;
				case 7 : {
					
					if(object.ReferenceEquals(message, null)) { message = new global::Belsavel.Core.Initialization.AppConfigFieldsMessage(); ProtoBuf.ProtoReader.NoteObject(message, reader); }
					
					string value = reader.ReadString();
					if(null != value) message.customConnectUrl = value;
				} break;
				case 8 : {
					
					if(object.ReferenceEquals(message, null)) { message = new global::Belsavel.Core.Initialization.AppConfigFieldsMessage(); ProtoBuf.ProtoReader.NoteObject(message, reader); }
					
					string value = reader.ReadString();
					if(null != value) message.customContentUrl = value;
				} break;
				default: {
					
					if(object.ReferenceEquals(message, null)) { message = new global::Belsavel.Core.Initialization.AppConfigFieldsMessage(); ProtoBuf.ProtoReader.NoteObject(message, reader); }
					 reader.SkipField(); continue;
				}
			}
			
			// Ensures an empty stream still returns a new AppConfigFieldsMessage rather than null.
			if(object.ReferenceEquals(message, null)) { message = new global::Belsavel.Core.Initialization.AppConfigFieldsMessage(); ProtoBuf.ProtoReader.NoteObject(message, reader); }
			
			return message;
        }

    	// [Belsavel.Shop.AppleStoreTransactionMessage]
        private static void Write(global::Belsavel.Shop.AppleStoreTransactionMessage message, ProtoBuf.ProtoWriter writer)
        {
        	
			// The store transaction type is held to the same exact-type rule as the other
			// messages.
			if(((object)message).GetType() != typeof(global::Belsavel.Shop.AppleStoreTransactionMessage)) {
				ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::Belsavel.Shop.AppleStoreTransactionMessage), ((object)message).GetType());
			} 
			// The nested RequestMessage goes first at field 1, so it precedes every scalar field
			// in the stream.
			global::Belsavel.Core.API.RequestMessage requestMessage = message.RequestMessage;
			if(null != requestMessage) {
				ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, writer);
				global::ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem((object)requestMessage, writer);
				GarnoLor.Write(requestMessage, writer);
				ProtoBuf.ProtoWriter.EndSubItem(token, writer);
			}
			// String fields 2 to 5 are written only when non-null. quantity at 6 is always
			// written, keeping field numbers ascending through the remaining strings.
			string productIdentifier = message.productIdentifier;
			if(null != productIdentifier) {
				ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, writer); 
				ProtoBuf.ProtoWriter.WriteString(productIdentifier, writer);
			}
			string transactionIdentifier = message.transactionIdentifier;
			if(null != transactionIdentifier) {
				ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.String, writer); 
				ProtoBuf.ProtoWriter.WriteString(transactionIdentifier, writer);
			}
			string transactionReceipt = message.transactionReceipt;
			if(null != transactionReceipt) {
				ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.String, writer); 
				ProtoBuf.ProtoWriter.WriteString(transactionReceipt, writer);
			}
			string status = message.status;
			if(null != status) {
				ProtoBuf.ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.String, writer); 
				ProtoBuf.ProtoWriter.WriteString(status, writer);
			}
			// quantity is written even when 0, since value fields have no null case.
			int quantity = message.quantity;
			ProtoBuf.ProtoWriter.WriteFieldHeader(6, ProtoBuf.WireType.Variant, writer); 
			ProtoBuf.ProtoWriter.WriteInt32((int)quantity, writer);
			string localPrice = message.localPrice;
			if(null != localPrice) {
				ProtoBuf.ProtoWriter.WriteFieldHeader(7, ProtoBuf.WireType.String, writer); 
				ProtoBuf.ProtoWriter.WriteString(localPrice, writer);
			}
			string currencyCode = message.currencyCode;
			if(null != currencyCode) {
				ProtoBuf.ProtoWriter.WriteFieldHeader(8, ProtoBuf.WireType.String, writer); 
				ProtoBuf.ProtoWriter.WriteString(currencyCode, writer);
			}
			// purchaseStartTime at 9 and membershipId at 10 are always written. The key for field
			// 10 is (10 << 3) | 0 = 80, still a single varint byte because it is below 128.
			long purchaseStartTime = message.purchaseStartTime;
			ProtoBuf.ProtoWriter.WriteFieldHeader(9, ProtoBuf.WireType.Variant, writer); 
			ProtoBuf.ProtoWriter.WriteInt64((long)purchaseStartTime, writer);
			int membershipId = message.membershipId;
			ProtoBuf.ProtoWriter.WriteFieldHeader(10, ProtoBuf.WireType.Variant, writer); 
			ProtoBuf.ProtoWriter.WriteInt32((int)membershipId, writer);
        }
        
        /// <summary>
        /// Field numbers 1 to 10 mirror the Write above. The method merges into message or creates
        /// it on the first field.
        /// </summary>
        private static global::Belsavel.Shop.AppleStoreTransactionMessage Read(global::Belsavel.Shop.AppleStoreTransactionMessage message, ProtoBuf.ProtoReader reader)
        { int field;
            
            while(0 < (field = reader.ReadFieldHeader())) switch (field) {
				case 1 : {
					
					if(object.ReferenceEquals(message, null)) { message = new global::Belsavel.Shop.AppleStoreTransactionMessage(); ProtoBuf.ProtoReader.NoteObject(message, reader); }
					
					global::Belsavel.Core.API.RequestMessage existing = message.RequestMessage;
					global::ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
					// The RequestMessage overload of Read fills the existing instance when one is
					// present, bounded by the sub-item token.
					global::Belsavel.Core.API.RequestMessage readMessage = GarnoLor.Read(existing, reader);
					ProtoBuf.ProtoReader.EndSubItem(token, reader);
					global::Belsavel.Core.API.RequestMessage requestMessage = (readMessage);
					if(null != requestMessage) message.RequestMessage = requestMessage;
				} break;
				case 2 : {
					
					if(object.ReferenceEquals(message, null)) { message = new global::Belsavel.Shop.AppleStoreTransactionMessage(); ProtoBuf.ProtoReader.NoteObject(message, reader); }
					
					string value = reader.ReadString();
					if(null != value) message.productIdentifier = value;
				} break;
				case 3 : {
					
					if(object.ReferenceEquals(message, null)) { message = new global::Belsavel.Shop.AppleStoreTransactionMessage(); ProtoBuf.ProtoReader.NoteObject(message, reader); }
					
					string value = reader.ReadString();
					if(null != value) message.transactionIdentifier = value;
				} break;
				case 4 : {
					
					if(object.ReferenceEquals(message, null)) { message = new global::Belsavel.Shop.AppleStoreTransactionMessage(); ProtoBuf.ProtoReader.NoteObject(message, reader); }
					
					string value = reader.ReadString();
					if(null != value) message.transactionReceipt = value;
				} break;
				case 5 : {
					
					if(object.ReferenceEquals(message, null)) { message = new global::Belsavel.Shop.AppleStoreTransactionMessage(); ProtoBuf.ProtoReader.NoteObject(message, reader); }
					
					string value = reader.ReadString();
					if(null != value) message.status = value;
				} break;
				case 6 : {
					
					if(object.ReferenceEquals(message, null)) { message = new global::Belsavel.Shop.AppleStoreTransactionMessage(); ProtoBuf.ProtoReader.NoteObject(message, reader); }
					
					int value = reader.ReadInt32();
					// The last quantity in the stream wins if field 6 repeats.
					message.quantity = value;
				} break;
				case 7 : {
					
					if(object.ReferenceEquals(message, null)) { message = new global::Belsavel.Shop.AppleStoreTransactionMessage(); ProtoBuf.ProtoReader.NoteObject(message, reader); }
					
					string value = reader.ReadString();
					if(null != value) message.localPrice = value;
				} break;
				case 8 : {
					
					if(object.ReferenceEquals(message, null)) { message = new global::Belsavel.Shop.AppleStoreTransactionMessage(); ProtoBuf.ProtoReader.NoteObject(message, reader); }
					
					string value = reader.ReadString();
					if(null != value) message.currencyCode = value;
				} break;
				case 9 : {
					
					if(object.ReferenceEquals(message, null)) { message = new global::Belsavel.Shop.AppleStoreTransactionMessage(); ProtoBuf.ProtoReader.NoteObject(message, reader); }
					
					// Uses ReadInt64 to match the WriteInt64 for field 9, so the full 64-bit range
					// is preserved.
					long value = reader.ReadInt64();
					message.purchaseStartTime = value;
				} break;
				case 10 : {
					
					if(object.ReferenceEquals(message, null)) { message = new global::Belsavel.Shop.AppleStoreTransactionMessage(); ProtoBuf.ProtoReader.NoteObject(message, reader); }
					
					int value = reader.ReadInt32();
					message.membershipId = value;
				} break;
				default: {
					
					if(object.ReferenceEquals(message, null)) { message = new global::Belsavel.Shop.AppleStoreTransactionMessage(); ProtoBuf.ProtoReader.NoteObject(message, reader); }
					 // Skips unrecognized fields after making sure the object exists.
					 reader.SkipField(); continue;
				}
			}
			
			// Returns a new instance when neither a field nor an argument supplied one.
			if(object.ReferenceEquals(message, null)) { message = new global::Belsavel.Shop.AppleStoreTransactionMessage(); ProtoBuf.ProtoReader.NoteObject(message, reader); }
			
			return message;
        }

    	// [Belsavel.Core.API.ApplyChangesMessage]
        private static void Write(global::Belsavel.Core.API.ApplyChangesMessage message, ProtoBuf.ProtoWriter writer)
        {
        	
			// ApplyChangesMessage is also checked for an exact type match before writing.
			if(((object)message).GetType() != typeof(global::Belsavel.Core.API.ApplyChangesMessage)) {
				ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::Belsavel.Core.API.ApplyChangesMessage), ((object)message).GetType());
			} 
			// Only field 1 is written for this type. When RequestMessage is null, the message
			// contributes no bytes at all, only whatever length prefix an enclosing sub-item adds.
			global::Belsavel.Core.API.RequestMessage requestMessage = message.RequestMessage;
			if(null != requestMessage) {
				ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, writer);
				global::ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem((object)requestMessage, writer);
				GarnoLor.Write(requestMessage, writer);
				ProtoBuf.ProtoWriter.EndSubItem(token, writer);
			}
        }
    }
}
