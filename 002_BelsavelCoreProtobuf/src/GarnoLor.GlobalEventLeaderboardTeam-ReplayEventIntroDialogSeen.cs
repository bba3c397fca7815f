/*
 * Turns each message type keyed 241 to 365 into protobuf wire data and back, with one static Write
 * and one static Read overload per type inside the partial GarnoLor type model. A Write first
 * checks that the object is exactly the declared type, then emits its fields. Each nested message
 * goes to the Write overload for its field's static type, between a StartSubItem and EndSubItem
 * pair. A Read loops over field headers until the reader reports the end of the current message or
 * sub-item, dispatches on field number, recurses the same way for nested messages and skips
 * unknown numbers. Every Read builds its instance lazily and returns a non-null object even for
 * empty input.
 */
namespace Belsavel.Core.Protobuf
{
	/// <summary>
	/// Writers and readers for keys 241 to 365: each field in ascending number, in
	/// the encoding protobuf-net gives its declared type (scalars as varints or fixed, nested messages as
	/// length-prefixed sub-items, enums by number, lists one header per element).
	/// </summary>
	public sealed partial class GarnoLor : global::ProtoBuf.Meta.TypeModel
	{
		// Key 241: Belsavel.LimitedTimeEvents.GlobalEvents.GlobalEventLeaderboardTeamMessage.
		private static void Write(global::Belsavel.LimitedTimeEvents.GlobalEvents.GlobalEventLeaderboardTeamMessage obj, global::ProtoBuf.ProtoWriter dest)
		{
			// Compares the exact runtime type, so a subclass instance is rejected through
			// ThrowUnexpectedSubtype instead of being written as this type; the same guard opens
			// each Write here, and a null obj throws at GetType before any byte is written.
			if (((object)obj).GetType() != typeof(global::Belsavel.LimitedTimeEvents.GlobalEvents.GlobalEventLeaderboardTeamMessage))
			{
				global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::Belsavel.LimitedTimeEvents.GlobalEvents.GlobalEventLeaderboardTeamMessage), ((object)obj).GetType());
			}
			// teamId goes out on every call, zero included, as header byte 8 ((1 << 3) | 0)
			// followed by a varint; under protobuf's int32 rules a negative id is sign-extended to
			// ten varint bytes.
			int teamId = obj.teamId;
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
			global::ProtoBuf.ProtoWriter.WriteInt32(teamId, dest);
			string name = obj.name;
			// A null name writes nothing, and Read then leaves the target's name untouched; an
			// empty string is not null, so it is sent as header 18 and a length byte of 0.
			if (name != null)
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, dest);
				global::ProtoBuf.ProtoWriter.WriteString(name, dest);
			}
			string teamColor = obj.teamColor;
			if (teamColor != null)
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.String, dest);
				global::ProtoBuf.ProtoWriter.WriteString(teamColor, dest);
			}
			// points is a 64-bit varint at field 4; a value of 300 encodes as header 32 then AC
			// 02, and the reader uses ReadInt64, so the full long range round-trips.
			long points = obj.points;
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Variant, dest);
			global::ProtoBuf.ProtoWriter.WriteInt64(points, dest);
			// ticker is a nested GlobalEventLeaderboardUserListMessage; when present it is framed
			// as header 42 ((5 << 3) | 2), then a length, then the bytes its own Write overload
			// produces.
			global::Belsavel.LimitedTimeEvents.GlobalEvents.GlobalEventLeaderboardUserListMessage ticker = obj.ticker;
			if (ticker != null)
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.String, dest);
				// The token returned here must be handed to EndSubItem after the nested Write,
				// which ties the length prefix to exactly the bytes written in between; deeper
				// sub-items inside are fine as long as each pair closes in order.
				global::ProtoBuf.SubItemToken token206 = global::ProtoBuf.ProtoWriter.StartSubItem(ticker, dest);
				Write(ticker, dest);
				global::ProtoBuf.ProtoWriter.EndSubItem(token206, dest);
			}
		}

		/// <summary>
		/// Reads into obj when the caller passes one, so fields present in the stream overwrite and
		/// fields absent keep their old values; with null it builds a new instance. Either way the
		/// return value is what the caller must store, as the parent does for ticker.
		/// </summary>
		private static global::Belsavel.LimitedTimeEvents.GlobalEvents.GlobalEventLeaderboardTeamMessage Read(global::Belsavel.LimitedTimeEvents.GlobalEvents.GlobalEventLeaderboardTeamMessage obj, global::ProtoBuf.ProtoReader source)
		{
			int num;
			// ReadFieldHeader yields 0 once the current message, or the length window of the
			// enclosing sub-item, is used up; that is what stops a nested call from consuming its
			// parent's next field.
			while ((num = source.ReadFieldHeader()) > 0)
			{
				// The instance is made only when a first field arrives, and NoteObject registers
				// it with the reader straight after construction, before any field value is
				// assigned to it.
				if (obj == null)
				{
					obj = new global::Belsavel.LimitedTimeEvents.GlobalEvents.GlobalEventLeaderboardTeamMessage();
					global::ProtoBuf.ProtoReader.NoteObject(obj, source);
				}
				switch (num)
				{
				case 1:
				{
					obj.teamId = source.ReadInt32();
					continue;
				}
				case 2:
				{
					// ReadString replaces any earlier name, so if field 2 appears twice in the
					// stream the second string is the one kept.
					obj.name = source.ReadString();
					continue;
				}
				case 3:
				{
					obj.teamColor = source.ReadString();
					continue;
				}
				case 4:
				{
					obj.points = source.ReadInt64();
					continue;
				}
				case 5:
				{
					// Opening the sub-item limits the nested Read to ticker's byte length; passing
					// the current obj.ticker merges a repeated field 5 into the earlier value
					// instead of replacing it.
					global::ProtoBuf.SubItemToken token207 = global::ProtoBuf.ProtoReader.StartSubItem(source);
					global::Belsavel.LimitedTimeEvents.GlobalEvents.GlobalEventLeaderboardUserListMessage item207 = Read(obj.ticker, source);
					global::ProtoBuf.ProtoReader.EndSubItem(token207, source);
					// The result is assigned back because the nested Read creates a new instance
					// whenever obj.ticker was null.
					obj.ticker = item207;
					continue;
				}
				default:
					// A field number this reader does not know is skipped using its wire type; it
					// is not kept on obj, so a Read followed by a Write sends it no further.
					source.SkipField();
					continue;
				}
			}
			// An empty message, such as a zero-length sub-item, never enters the loop; this
			// fallback still returns a new registered instance, so Read never hands back null.
			if (obj == null)
			{
				obj = new global::Belsavel.LimitedTimeEvents.GlobalEvents.GlobalEventLeaderboardTeamMessage();
				global::ProtoBuf.ProtoReader.NoteObject(obj, source);
			}
			return obj;
		}

		// Key 242: Belsavel.LimitedTimeEvents.GlobalEvents.GlobalEventLeaderboardUserMessage.
		private static void Write(global::Belsavel.LimitedTimeEvents.GlobalEvents.GlobalEventLeaderboardUserMessage obj, global::ProtoBuf.ProtoWriter dest)
		{
			if (((object)obj).GetType() != typeof(global::Belsavel.LimitedTimeEvents.GlobalEvents.GlobalEventLeaderboardUserMessage))
			{
				global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::Belsavel.LimitedTimeEvents.GlobalEvents.GlobalEventLeaderboardUserMessage), ((object)obj).GetType());
			}
			// userInfo is field 1 and, when present, is written through the ForeignUserInfoMessage
			// overload inside its own length-prefixed frame that starts with header byte 10.
			global::Belsavel.Social.ForeignUserInfoMessage userInfo = obj.userInfo;
			if (userInfo != null)
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, dest);
				global::ProtoBuf.SubItemToken token209 = global::ProtoBuf.ProtoWriter.StartSubItem(userInfo, dest);
				Write(userInfo, dest);
				global::ProtoBuf.ProtoWriter.EndSubItem(token209, dest);
			}
			// points follows as field 2 even when zero, as header 16 then a single 00; a value of
			// 300 would instead be 16 AC 02.
			long points = obj.points;
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, dest);
			global::ProtoBuf.ProtoWriter.WriteInt64(points, dest);
		}

		/// <summary>
		/// Same merge behaviour as the team reader: a non-null obj is filled in place and returned,
		/// and a second userInfo field merges into the first rather than replacing it.
		/// </summary>
		private static global::Belsavel.LimitedTimeEvents.GlobalEvents.GlobalEventLeaderboardUserMessage Read(global::Belsavel.LimitedTimeEvents.GlobalEvents.GlobalEventLeaderboardUserMessage obj, global::ProtoBuf.ProtoReader source)
		{
			int num;
			while ((num = source.ReadFieldHeader()) > 0)
			{
				if (obj == null)
				{
					obj = new global::Belsavel.LimitedTimeEvents.GlobalEvents.GlobalEventLeaderboardUserMessage();
					global::ProtoBuf.ProtoReader.NoteObject(obj, source);
				}
				switch (num)
				{
				case 1:
				{
					// StartSubItem reads the length prefix and fences the nested Read to it;
					// EndSubItem then closes that window so the outer loop resumes at the byte
					// after userInfo.
					global::ProtoBuf.SubItemToken token211 = global::ProtoBuf.ProtoReader.StartSubItem(source);
					global::Belsavel.Social.ForeignUserInfoMessage item211 = Read(obj.userInfo, source);
					global::ProtoBuf.ProtoReader.EndSubItem(token211, source);
					// Assigned only after EndSubItem, so the field is set once the nested frame
					// has been fully consumed.
					obj.userInfo = item211;
					continue;
				}
				case 2:
				{
					obj.points = source.ReadInt64();
					continue;
				}
				default:
					source.SkipField();
					continue;
				}
			}
			if (obj == null)
			{
				obj = new global::Belsavel.LimitedTimeEvents.GlobalEvents.GlobalEventLeaderboardUserMessage();
				global::ProtoBuf.ProtoReader.NoteObject(obj, source);
			}
			return obj;
		}

		// Key 243: Belsavel.LimitedTimeEvents.GlobalEvents.GlobalEventMessage.
		private static void Write(global::Belsavel.LimitedTimeEvents.GlobalEvents.GlobalEventMessage obj, global::ProtoBuf.ProtoWriter dest)
		{
			if (((object)obj).GetType() != typeof(global::Belsavel.LimitedTimeEvents.GlobalEvents.GlobalEventMessage))
			{
				global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::Belsavel.LimitedTimeEvents.GlobalEvents.GlobalEventMessage), ((object)obj).GetType());
			}
			// globalEventType is sent as a plain int32 varint at field 1; nothing here maps it to
			// any other type, so the receiver sees the raw number.
			int globalEventType = obj.globalEventType;
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
			global::ProtoBuf.ProtoWriter.WriteInt32(globalEventType, dest);
			// Each tier is written with its own header, unpacked: {1, 2, 300} becomes 10 01, 10
			// 02, 10 AC 02. A null array and an empty array both write nothing, so the reader
			// cannot tell them apart and leaves the field as it was.
			int[] pointMultiplierTiers = obj.pointMultiplierTiers;
			if (pointMultiplierTiers != null)
			{
				foreach (int e214 in pointMultiplierTiers)
				{
					global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, dest);
					global::ProtoBuf.ProtoWriter.WriteInt32(e214, dest);
				}
			}
		}

		/// <summary>
		/// Reads field 1 as an int32 and gathers field 2 into an int array, accepting both packed
		/// and unpacked encodings on input even though Write above only produces the unpacked form.
		/// </summary>
		private static global::Belsavel.LimitedTimeEvents.GlobalEvents.GlobalEventMessage Read(global::Belsavel.LimitedTimeEvents.GlobalEvents.GlobalEventMessage obj, global::ProtoBuf.ProtoReader source)
		{
			int num;
			while ((num = source.ReadFieldHeader()) > 0)
			{
				if (obj == null)
				{
					obj = new global::Belsavel.LimitedTimeEvents.GlobalEvents.GlobalEventMessage();
					global::ProtoBuf.ProtoReader.NoteObject(obj, source);
				}
				switch (num)
				{
				case 1:
				{
					obj.globalEventType = source.ReadInt32();
					continue;
				}
				case 2:
				{
					// A fresh list is started for every occurrence and then turned into a new
					// array, so if two runs of field 2 are separated by another field the later
					// run replaces the earlier one; runs {1, 2} and {5} leave {5}.
					global::System.Collections.Generic.List<int> list215 = new global::System.Collections.Generic.List<int>();
					// Wire type String marks a packed run, one length-prefixed block of varints
					// such as 12 04 01 02 AC 02 for {1, 2, 300}; any other wire type means the
					// header just read carries a single unpacked element.
					if (source.WireType == global::ProtoBuf.WireType.String)
					{
						global::ProtoBuf.SubItemToken token216 = global::ProtoBuf.ProtoReader.StartSubItem(source);
						// HasSubValue keeps returning true while bytes remain in the packed block,
						// so exactly as many varints are read as fit in its length; no element
						// count is stored on the wire.
						while (global::ProtoBuf.ProtoReader.HasSubValue(global::ProtoBuf.WireType.Variant, source))
						{
							// One varint per element and no per-element headers inside the block.
							list215.Add(source.ReadInt32());
						}
						// Closing the sub-item returns the reader to the enclosing message so the
						// while loop can read the next header.
						global::ProtoBuf.ProtoReader.EndSubItem(token216, source);
					}
					else
					{
						// Keeping the field number lets TryReadFieldHeader consume the next header
						// only when it is field 2 again; any other header is left for the outer
						// while loop, so a run of 10 01 10 02 18 ... stops before the 18.
						int fieldNumber217 = source.FieldNumber;
						do
						{
							list215.Add(source.ReadInt32());
						} while (source.TryReadFieldHeader(fieldNumber217));
					}
					// ToArray builds a new array, so a caller still holding the previous
					// pointMultiplierTiers array does not see these values.
					obj.pointMultiplierTiers = list215.ToArray();
					continue;
				}
				default:
					source.SkipField();
					continue;
				}
			}
			if (obj == null)
			{
				obj = new global::Belsavel.LimitedTimeEvents.GlobalEvents.GlobalEventMessage();
				global::ProtoBuf.ProtoReader.NoteObject(obj, source);
			}
			return obj;
		}

		// Key 244: Belsavel.LimitedTimeEvents.GlobalEvents.GlobalEventProgressMessage.
		private static void Write(global::Belsavel.LimitedTimeEvents.GlobalEvents.GlobalEventProgressMessage obj, global::ProtoBuf.ProtoWriter dest)
		{
			if (((object)obj).GetType() != typeof(global::Belsavel.LimitedTimeEvents.GlobalEvents.GlobalEventProgressMessage))
			{
				global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::Belsavel.LimitedTimeEvents.GlobalEvents.GlobalEventProgressMessage), ((object)obj).GetType());
			}
			// All seven fields are scalars written on every call, so even an all-zero instance
			// costs 14 bytes: one header byte and one 00 varint byte for each of fields 1 to 7.
			int promotionEventId = obj.promotionEventId;
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
			global::ProtoBuf.ProtoWriter.WriteInt32(promotionEventId, dest);
			int bracketId = obj.bracketId;
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, dest);
			global::ProtoBuf.ProtoWriter.WriteInt32(bracketId, dest);
			int teamId = obj.teamId;
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, dest);
			global::ProtoBuf.ProtoWriter.WriteInt32(teamId, dest);
			// points, rewardedPoints and communityPoints use the 64-bit varint writer while the
			// ids and rank use the 32-bit one; Read applies the same width to each field number.
			long points = obj.points;
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Variant, dest);
			global::ProtoBuf.ProtoWriter.WriteInt64(points, dest);
			long rewardedPoints = obj.rewardedPoints;
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.Variant, dest);
			global::ProtoBuf.ProtoWriter.WriteInt64(rewardedPoints, dest);
			long communityPoints = obj.communityPoints;
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(6, global::ProtoBuf.WireType.Variant, dest);
			global::ProtoBuf.ProtoWriter.WriteInt64(communityPoints, dest);
			int rank = obj.rank;
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(7, global::ProtoBuf.WireType.Variant, dest);
			global::ProtoBuf.ProtoWriter.WriteInt32(rank, dest);
		}

		/// <summary>
		/// Each case assigns its field directly, so when a scalar field number appears twice in the
		/// stream the later value wins; no case checks ranges, and negative values pass through as
		/// read.
		/// </summary>
		private static global::Belsavel.LimitedTimeEvents.GlobalEvents.GlobalEventProgressMessage Read(global::Belsavel.LimitedTimeEvents.GlobalEvents.GlobalEventProgressMessage obj, global::ProtoBuf.ProtoReader source)
		{
			int num;
			while ((num = source.ReadFieldHeader()) > 0)
			{
				if (obj == null)
				{
					obj = new global::Belsavel.LimitedTimeEvents.GlobalEvents.GlobalEventProgressMessage();
					global::ProtoBuf.ProtoReader.NoteObject(obj, source);
				}
				switch (num)
				{
				case 1:
				{
					obj.promotionEventId = source.ReadInt32();
					continue;
				}
				case 2:
				{
					obj.bracketId = source.ReadInt32();
					continue;
				}
				case 3:
				{
					obj.teamId = source.ReadInt32();
					continue;
				}
				case 4:
				{
					obj.points = source.ReadInt64();
					continue;
				}
				case 5:
				{
					obj.rewardedPoints = source.ReadInt64();
					continue;
				}
				case 6:
				{
					obj.communityPoints = source.ReadInt64();
					continue;
				}
				case 7:
				{
					obj.rank = source.ReadInt32();
					continue;
				}
				default:
					source.SkipField();
					continue;
				}
			}
			if (obj == null)
			{
				obj = new global::Belsavel.LimitedTimeEvents.GlobalEvents.GlobalEventProgressMessage();
				global::ProtoBuf.ProtoReader.NoteObject(obj, source);
			}
			return obj;
		}

		// Key 245: Belsavel.LimitedTimeEvents.GlobalEvents.GlobalEventRewardsMessage.
		private static void Write(global::Belsavel.LimitedTimeEvents.GlobalEvents.GlobalEventRewardsMessage obj, global::ProtoBuf.ProtoWriter dest)
		{
			if (((object)obj).GetType() != typeof(global::Belsavel.LimitedTimeEvents.GlobalEvents.GlobalEventRewardsMessage))
			{
				global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::Belsavel.LimitedTimeEvents.GlobalEvents.GlobalEventRewardsMessage), ((object)obj).GetType());
			}
			// The three reward tables share the GlobalEventRewardTierDictionaryMessage type and
			// differ only in field number 1, 2 or 3, each framed as a sub-item with header 10, 18
			// or 26 and omitted when null.
			global::Belsavel.LimitedTimeEvents.GlobalEvents.GlobalEventRewardTierDictionaryMessage thresholdRewards = obj.thresholdRewards;
			if (thresholdRewards != null)
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, dest);
				global::ProtoBuf.SubItemToken token226 = global::ProtoBuf.ProtoWriter.StartSubItem(thresholdRewards, dest);
				Write(thresholdRewards, dest);
				global::ProtoBuf.ProtoWriter.EndSubItem(token226, dest);
			}
			global::Belsavel.LimitedTimeEvents.GlobalEvents.GlobalEventRewardTierDictionaryMessage leaderboardRewards = obj.leaderboardRewards;
			if (leaderboardRewards != null)
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, dest);
				global::ProtoBuf.SubItemToken token228 = global::ProtoBuf.ProtoWriter.StartSubItem(leaderboardRewards, dest);
				Write(leaderboardRewards, dest);
				global::ProtoBuf.ProtoWriter.EndSubItem(token228, dest);
			}
			global::Belsavel.LimitedTimeEvents.GlobalEvents.GlobalEventRewardTierDictionaryMessage teamLeaderboardRewards = obj.teamLeaderboardRewards;
			if (teamLeaderboardRewards != null)
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.String, dest);
				global::ProtoBuf.SubItemToken token230 = global::ProtoBuf.ProtoWriter.StartSubItem(teamLeaderboardRewards, dest);
				Write(teamLeaderboardRewards, dest);
				global::ProtoBuf.ProtoWriter.EndSubItem(token230, dest);
			}
		}

		/// <summary>
		/// Each of the three fields is merged into the object's current table when one exists, so a
		/// repeated field number merges into that table's message rather than starting over; absent
		/// fields keep their prior values.
		/// </summary>
		private static global::Belsavel.LimitedTimeEvents.GlobalEvents.GlobalEventRewardsMessage Read(global::Belsavel.LimitedTimeEvents.GlobalEvents.GlobalEventRewardsMessage obj, global::ProtoBuf.ProtoReader source)
		{
			int num;
			while ((num = source.ReadFieldHeader()) > 0)
			{
				if (obj == null)
				{
					obj = new global::Belsavel.LimitedTimeEvents.GlobalEvents.GlobalEventRewardsMessage();
					global::ProtoBuf.ProtoReader.NoteObject(obj, source);
				}
				switch (num)
				{
				case 1:
				{
					// The token pairs this StartSubItem with the EndSubItem two lines down;
					// thresholdRewards is assigned only after that window is closed.
					global::ProtoBuf.SubItemToken token231 = global::ProtoBuf.ProtoReader.StartSubItem(source);
					global::Belsavel.LimitedTimeEvents.GlobalEvents.GlobalEventRewardTierDictionaryMessage item231 = Read(obj.thresholdRewards, source);
					global::ProtoBuf.ProtoReader.EndSubItem(token231, source);
					obj.thresholdRewards = item231;
					continue;
				}
				case 2:
				{
					global::ProtoBuf.SubItemToken token232 = global::ProtoBuf.ProtoReader.StartSubItem(source);
					global::Belsavel.LimitedTimeEvents.GlobalEvents.GlobalEventRewardTierDictionaryMessage item232 = Read(obj.leaderboardRewards, source);
					global::ProtoBuf.ProtoReader.EndSubItem(token232, source);
					obj.leaderboardRewards = item232;
					continue;
				}
				case 3:
				{
					global::ProtoBuf.SubItemToken token233 = global::ProtoBuf.ProtoReader.StartSubItem(source);
					global::Belsavel.LimitedTimeEvents.GlobalEvents.GlobalEventRewardTierDictionaryMessage item233 = Read(obj.teamLeaderboardRewards, source);
					global::ProtoBuf.ProtoReader.EndSubItem(token233, source);
					obj.teamLeaderboardRewards = item233;
					continue;
				}
				default:
					source.SkipField();
					continue;
				}
			}
			if (obj == null)
			{
				obj = new global::Belsavel.LimitedTimeEvents.GlobalEvents.GlobalEventRewardsMessage();
				global::ProtoBuf.ProtoReader.NoteObject(obj, source);
			}
			return obj;
		}

		// Key 246: Belsavel.LimitedTimeEvents.GlobalEvents.GlobalEventRewardsV2Message.
		private static void Write(global::Belsavel.LimitedTimeEvents.GlobalEvents.GlobalEventRewardsV2Message obj, global::ProtoBuf.ProtoWriter dest)
		{
			if (((object)obj).GetType() != typeof(global::Belsavel.LimitedTimeEvents.GlobalEvents.GlobalEventRewardsV2Message))
			{
				global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::Belsavel.LimitedTimeEvents.GlobalEvents.GlobalEventRewardsV2Message), ((object)obj).GetType());
			}
			// Uses field numbers 1 to 3 exactly as key 245 does; only the nested type differs, so
			// overload resolution on GlobalEventRewardTierV2DictionaryMessage picks the V2 writer
			// here and the V2 reader below.
			global::Belsavel.LimitedTimeEvents.GlobalEvents.GlobalEventRewardTierV2DictionaryMessage thresholdRewards = obj.thresholdRewards;
			if (thresholdRewards != null)
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, dest);
				global::ProtoBuf.SubItemToken token235 = global::ProtoBuf.ProtoWriter.StartSubItem(thresholdRewards, dest);
				Write(thresholdRewards, dest);
				global::ProtoBuf.ProtoWriter.EndSubItem(token235, dest);
			}
			global::Belsavel.LimitedTimeEvents.GlobalEvents.GlobalEventRewardTierV2DictionaryMessage leaderboardRewards = obj.leaderboardRewards;
			if (leaderboardRewards != null)
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, dest);
				global::ProtoBuf.SubItemToken token237 = global::ProtoBuf.ProtoWriter.StartSubItem(leaderboardRewards, dest);
				Write(leaderboardRewards, dest);
				global::ProtoBuf.ProtoWriter.EndSubItem(token237, dest);
			}
			global::Belsavel.LimitedTimeEvents.GlobalEvents.GlobalEventRewardTierV2DictionaryMessage teamLeaderboardRewards = obj.teamLeaderboardRewards;
			if (teamLeaderboardRewards != null)
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.String, dest);
				global::ProtoBuf.SubItemToken token239 = global::ProtoBuf.ProtoWriter.StartSubItem(teamLeaderboardRewards, dest);
				Write(teamLeaderboardRewards, dest);
				global::ProtoBuf.ProtoWriter.EndSubItem(token239, dest);
			}
		}

		/// <summary>
		/// Mirrors the key 245 reader with the V2 dictionary type; a field missing from the stream
		/// leaves the matching table untouched, so on a new instance it keeps the constructor's
		/// value.
		/// </summary>
		private static global::Belsavel.LimitedTimeEvents.GlobalEvents.GlobalEventRewardsV2Message Read(global::Belsavel.LimitedTimeEvents.GlobalEvents.GlobalEventRewardsV2Message obj, global::ProtoBuf.ProtoReader source)
		{
			int num;
			while ((num = source.ReadFieldHeader()) > 0)
			{
				if (obj == null)
				{
					obj = new global::Belsavel.LimitedTimeEvents.GlobalEvents.GlobalEventRewardsV2Message();
					global::ProtoBuf.ProtoReader.NoteObject(obj, source);
				}
				switch (num)
				{
				case 1:
				{
					global::ProtoBuf.SubItemToken token240 = global::ProtoBuf.ProtoReader.StartSubItem(source);
					global::Belsavel.LimitedTimeEvents.GlobalEvents.GlobalEventRewardTierV2DictionaryMessage item240 = Read(obj.thresholdRewards, source);
					global::ProtoBuf.ProtoReader.EndSubItem(token240, source);
					obj.thresholdRewards = item240;
					continue;
				}
				case 2:
				{
					global::ProtoBuf.SubItemToken token241 = global::ProtoBuf.ProtoReader.StartSubItem(source);
					global::Belsavel.LimitedTimeEvents.GlobalEvents.GlobalEventRewardTierV2DictionaryMessage item241 = Read(obj.leaderboardRewards, source);
					global::ProtoBuf.ProtoReader.EndSubItem(token241, source);
					obj.leaderboardRewards = item241;
					continue;
				}
				case 3:
				{
					global::ProtoBuf.SubItemToken token242 = global::ProtoBuf.ProtoReader.StartSubItem(source);
					global::Belsavel.LimitedTimeEvents.GlobalEvents.GlobalEventRewardTierV2DictionaryMessage item242 = Read(obj.teamLeaderboardRewards, source);
					global::ProtoBuf.ProtoReader.EndSubItem(token242, source);
					obj.teamLeaderboardRewards = item242;
					continue;
				}
				default:
					source.SkipField();
					continue;
				}
			}
			if (obj == null)
			{
				obj = new global::Belsavel.LimitedTimeEvents.GlobalEvents.GlobalEventRewardsV2Message();
				global::ProtoBuf.ProtoReader.NoteObject(obj, source);
			}
			return obj;
		}

		// Key 247: Belsavel.Shop.GooglePlayTransactionMessage.
		private static void Write(global::Belsavel.Shop.GooglePlayTransactionMessage obj, global::ProtoBuf.ProtoWriter dest)
		{
			if (((object)obj).GetType() != typeof(global::Belsavel.Shop.GooglePlayTransactionMessage))
			{
				global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::Belsavel.Shop.GooglePlayTransactionMessage), ((object)obj).GetType());
			}
			// RequestMessage is field 1 and is written before the three strings; when null it is
			// left out, and the id, data and signature strings at fields 2 to 4 are likewise each
			// omitted when null.
			global::Belsavel.Core.API.RequestMessage requestMessage = obj.RequestMessage;
			if (requestMessage != null)
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, dest);
				global::ProtoBuf.SubItemToken token244 = global::ProtoBuf.ProtoWriter.StartSubItem(requestMessage, dest);
				Write(requestMessage, dest);
				global::ProtoBuf.ProtoWriter.EndSubItem(token244, dest);
			}
			string id = obj.id;
			if (id != null)
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, dest);
				global::ProtoBuf.ProtoWriter.WriteString(id, dest);
			}
			string data = obj.data;
			if (data != null)
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.String, dest);
				global::ProtoBuf.ProtoWriter.WriteString(data, dest);
			}
			string signature = obj.signature;
			if (signature != null)
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.String, dest);
				global::ProtoBuf.ProtoWriter.WriteString(signature, dest);
			}
		}

		/// <summary>
		/// Field 1 merges into any RequestMessage already on obj; the three string fields simply
		/// overwrite, so repeated occurrences keep the last value.
		/// </summary>
		private static global::Belsavel.Shop.GooglePlayTransactionMessage Read(global::Belsavel.Shop.GooglePlayTransactionMessage obj, global::ProtoBuf.ProtoReader source)
		{
			int num;
			while ((num = source.ReadFieldHeader()) > 0)
			{
				if (obj == null)
				{
					obj = new global::Belsavel.Shop.GooglePlayTransactionMessage();
					global::ProtoBuf.ProtoReader.NoteObject(obj, source);
				}
				switch (num)
				{
				case 1:
				{
					global::ProtoBuf.SubItemToken token248 = global::ProtoBuf.ProtoReader.StartSubItem(source);
					global::Belsavel.Core.API.RequestMessage item248 = Read(obj.RequestMessage, source);
					global::ProtoBuf.ProtoReader.EndSubItem(token248, source);
					obj.RequestMessage = item248;
					continue;
				}
				case 2:
				{
					obj.id = source.ReadString();
					continue;
				}
				case 3:
				{
					obj.data = source.ReadString();
					continue;
				}
				case 4:
				{
					obj.signature = source.ReadString();
					continue;
				}
				default:
					source.SkipField();
					continue;
				}
			}
			if (obj == null)
			{
				obj = new global::Belsavel.Shop.GooglePlayTransactionMessage();
				global::ProtoBuf.ProtoReader.NoteObject(obj, source);
			}
			return obj;
		}

		// Key 326: Belsavel.Payouts.PayoutMessage.
		private static void Write(global::Belsavel.Payouts.PayoutMessage obj, global::ProtoBuf.ProtoWriter dest)
		{
			if (((object)obj).GetType() != typeof(global::Belsavel.Payouts.PayoutMessage))
			{
				global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::Belsavel.Payouts.PayoutMessage), ((object)obj).GetType());
			}
			// payoutId and weight are always written, so a weight of 0 still appears on the wire
			// as header 16 followed by 00, and the reader sees an explicit zero rather than an
			// absent field.
			int payoutId = obj.payoutId;
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
			global::ProtoBuf.ProtoWriter.WriteInt32(payoutId, dest);
			int weight = obj.weight;
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, dest);
			global::ProtoBuf.ProtoWriter.WriteInt32(weight, dest);
			// rewardGroupMessage is framed as field 3 (header 26) through the RewardGroupMessage
			// overload; the display strings at fields 4 and 5 follow it and are each skipped when
			// null.
			global::Belsavel.Rewards.RewardGroupMessage rewardGroupMessage = obj.rewardGroupMessage;
			if (rewardGroupMessage != null)
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.String, dest);
				global::ProtoBuf.SubItemToken token252 = global::ProtoBuf.ProtoWriter.StartSubItem(rewardGroupMessage, dest);
				Write(rewardGroupMessage, dest);
				global::ProtoBuf.ProtoWriter.EndSubItem(token252, dest);
			}
			string displayImage = obj.displayImage;
			if (displayImage != null)
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.String, dest);
				global::ProtoBuf.ProtoWriter.WriteString(displayImage, dest);
			}
			string displayTextStringKey = obj.displayTextStringKey;
			if (displayTextStringKey != null)
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.String, dest);
				global::ProtoBuf.ProtoWriter.WriteString(displayTextStringKey, dest);
			}
		}

		/// <summary>
		/// Reads the two ints, merges field 3 into any existing rewardGroupMessage and overwrites
		/// the two strings; fields may arrive in any order because each is dispatched by its
		/// number.
		/// </summary>
		private static global::Belsavel.Payouts.PayoutMessage Read(global::Belsavel.Payouts.PayoutMessage obj, global::ProtoBuf.ProtoReader source)
		{
			int num;
			while ((num = source.ReadFieldHeader()) > 0)
			{
				if (obj == null)
				{
					obj = new global::Belsavel.Payouts.PayoutMessage();
					global::ProtoBuf.ProtoReader.NoteObject(obj, source);
				}
				switch (num)
				{
				case 1:
				{
					obj.payoutId = source.ReadInt32();
					continue;
				}
				case 2:
				{
					obj.weight = source.ReadInt32();
					continue;
				}
				case 3:
				{
					global::ProtoBuf.SubItemToken token255 = global::ProtoBuf.ProtoReader.StartSubItem(source);
					global::Belsavel.Rewards.RewardGroupMessage item255 = Read(obj.rewardGroupMessage, source);
					global::ProtoBuf.ProtoReader.EndSubItem(token255, source);
					// Assigned after the frame closes; when rewardGroupMessage was null the nested
					// Read created it.
					obj.rewardGroupMessage = item255;
					continue;
				}
				case 4:
				{
					obj.displayImage = source.ReadString();
					continue;
				}
				case 5:
				{
					obj.displayTextStringKey = source.ReadString();
					continue;
				}
				default:
					source.SkipField();
					continue;
				}
			}
			if (obj == null)
			{
				obj = new global::Belsavel.Payouts.PayoutMessage();
				global::ProtoBuf.ProtoReader.NoteObject(obj, source);
			}
			return obj;
		}

		// Key 327: Belsavel.Payouts.PayoutPoolMessage.
		private static void Write(global::Belsavel.Payouts.PayoutPoolMessage obj, global::ProtoBuf.ProtoWriter dest)
		{
			if (((object)obj).GetType() != typeof(global::Belsavel.Payouts.PayoutPoolMessage))
			{
				global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::Belsavel.Payouts.PayoutPoolMessage), ((object)obj).GetType());
			}
			int poolId = obj.poolId;
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
			global::ProtoBuf.ProtoWriter.WriteInt32(poolId, dest);
			// Null entries are skipped rather than written as empty frames, so {a, null, b} goes
			// out as two field-2 sub-items and reads back as a two-element array with b at index
			// 1.
			global::Belsavel.Payouts.PayoutMessage[] payoutMessages = obj.payoutMessages;
			if (payoutMessages != null)
			{
				foreach (global::Belsavel.Payouts.PayoutMessage e258 in payoutMessages)
				{
					if (e258 == null) continue;
					global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, dest);
					global::ProtoBuf.SubItemToken token259 = global::ProtoBuf.ProtoWriter.StartSubItem(e258, dest);
					Write(e258, dest);
					global::ProtoBuf.ProtoWriter.EndSubItem(token259, dest);
				}
			}
		}

		/// <summary>
		/// Collects field 2 into an array of PayoutMessage; unlike the nested single fields
		/// elsewhere, this array is rebuilt on each run rather than merged.
		/// </summary>
		private static global::Belsavel.Payouts.PayoutPoolMessage Read(global::Belsavel.Payouts.PayoutPoolMessage obj, global::ProtoBuf.ProtoReader source)
		{
			int num;
			while ((num = source.ReadFieldHeader()) > 0)
			{
				if (obj == null)
				{
					obj = new global::Belsavel.Payouts.PayoutPoolMessage();
					global::ProtoBuf.ProtoReader.NoteObject(obj, source);
				}
				switch (num)
				{
				case 1:
				{
					obj.poolId = source.ReadInt32();
					continue;
				}
				case 2:
				{
					// A new list is started each time field 2 is met, so separate runs do not
					// accumulate; the last run's elements become the whole payoutMessages array.
					global::System.Collections.Generic.List<global::Belsavel.Payouts.PayoutMessage> list260 = new global::System.Collections.Generic.List<global::Belsavel.Payouts.PayoutMessage>();
					// The field number is held so that consecutive field-2 headers are consumed by
					// this do-while and a contiguous run lands in one list; the body runs at least
					// once because the current header already names field 2.
					int fieldNumber261 = source.FieldNumber;
					do
					{
						global::ProtoBuf.SubItemToken token262 = global::ProtoBuf.ProtoReader.StartSubItem(source);
						// Each element is read with a null target, so every sub-item becomes a new
						// PayoutMessage; elements are never merged into existing array members.
						global::Belsavel.Payouts.PayoutMessage item262 = Read((global::Belsavel.Payouts.PayoutMessage)null, source);
						global::ProtoBuf.ProtoReader.EndSubItem(token262, source);
						list260.Add(item262);
					} while (source.TryReadFieldHeader(fieldNumber261));
					// ToArray yields a new array sized to the run, so the old array on obj is
					// dropped, not updated.
					obj.payoutMessages = list260.ToArray();
					continue;
				}
				default:
					source.SkipField();
					continue;
				}
			}
			if (obj == null)
			{
				obj = new global::Belsavel.Payouts.PayoutPoolMessage();
				global::ProtoBuf.ProtoReader.NoteObject(obj, source);
			}
			return obj;
		}

		// Key 328: Belsavel.PerformanceTracking.ChangeEvents.PerformanceDiagnosticsMessage.
		private static void Write(global::Belsavel.PerformanceTracking.ChangeEvents.PerformanceDiagnosticsMessage obj, global::ProtoBuf.ProtoWriter dest)
		{
			if (((object)obj).GetType() != typeof(global::Belsavel.PerformanceTracking.ChangeEvents.PerformanceDiagnosticsMessage))
			{
				global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::Belsavel.PerformanceTracking.ChangeEvents.PerformanceDiagnosticsMessage), ((object)obj).GetType());
			}
			// Six int32 counters as fields 1 to 6, each written unconditionally as header n * 8
			// and a varint; a value of 1000 takes two bytes, E8 07, and a negative one takes ten.
			int gameObjects = obj.gameObjects;
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
			global::ProtoBuf.ProtoWriter.WriteInt32(gameObjects, dest);
			int activeGameObjects = obj.activeGameObjects;
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, dest);
			global::ProtoBuf.ProtoWriter.WriteInt32(activeGameObjects, dest);
			int visibleRenderers = obj.visibleRenderers;
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, dest);
			global::ProtoBuf.ProtoWriter.WriteInt32(visibleRenderers, dest);
			int visibleVertices = obj.visibleVertices;
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Variant, dest);
			global::ProtoBuf.ProtoWriter.WriteInt32(visibleVertices, dest);
			int visibleMaterials = obj.visibleMaterials;
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.Variant, dest);
			global::ProtoBuf.ProtoWriter.WriteInt32(visibleMaterials, dest);
			int visibleShaders = obj.visibleShaders;
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(6, global::ProtoBuf.WireType.Variant, dest);
			global::ProtoBuf.ProtoWriter.WriteInt32(visibleShaders, dest);
		}

		/// <summary>
		/// Assigns each counter by field number and skips anything else; a counter absent from the
		/// stream keeps its prior value, which on a new instance is the constructor's.
		/// </summary>
		private static global::Belsavel.PerformanceTracking.ChangeEvents.PerformanceDiagnosticsMessage Read(global::Belsavel.PerformanceTracking.ChangeEvents.PerformanceDiagnosticsMessage obj, global::ProtoBuf.ProtoReader source)
		{
			int num;
			while ((num = source.ReadFieldHeader()) > 0)
			{
				if (obj == null)
				{
					obj = new global::Belsavel.PerformanceTracking.ChangeEvents.PerformanceDiagnosticsMessage();
					global::ProtoBuf.ProtoReader.NoteObject(obj, source);
				}
				switch (num)
				{
				case 1:
				{
					obj.gameObjects = source.ReadInt32();
					continue;
				}
				case 2:
				{
					obj.activeGameObjects = source.ReadInt32();
					continue;
				}
				case 3:
				{
					obj.visibleRenderers = source.ReadInt32();
					continue;
				}
				case 4:
				{
					obj.visibleVertices = source.ReadInt32();
					continue;
				}
				case 5:
				{
					obj.visibleMaterials = source.ReadInt32();
					continue;
				}
				case 6:
				{
					obj.visibleShaders = source.ReadInt32();
					continue;
				}
				default:
					source.SkipField();
					continue;
				}
			}
			if (obj == null)
			{
				obj = new global::Belsavel.PerformanceTracking.ChangeEvents.PerformanceDiagnosticsMessage();
				global::ProtoBuf.ProtoReader.NoteObject(obj, source);
			}
			return obj;
		}

		// Key 329: Belsavel.Test.PerformanceTestMessage.
		private static void Write(global::Belsavel.Test.PerformanceTestMessage obj, global::ProtoBuf.ProtoWriter dest)
		{
			if (((object)obj).GetType() != typeof(global::Belsavel.Test.PerformanceTestMessage))
			{
				global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::Belsavel.Test.PerformanceTestMessage), ((object)obj).GetType());
			}
			// RequestMessage is field 1 as in key 247, followed by two strings and then the
			// results list; the strings are omitted when null.
			global::Belsavel.Core.API.RequestMessage requestMessage = obj.RequestMessage;
			if (requestMessage != null)
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, dest);
				global::ProtoBuf.SubItemToken token270 = global::ProtoBuf.ProtoWriter.StartSubItem(requestMessage, dest);
				Write(requestMessage, dest);
				global::ProtoBuf.ProtoWriter.EndSubItem(token270, dest);
			}
			string testRunId = obj.testRunId;
			if (testRunId != null)
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, dest);
				global::ProtoBuf.ProtoWriter.WriteString(testRunId, dest);
			}
			string dataUsed = obj.dataUsed;
			if (dataUsed != null)
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.String, dest);
				global::ProtoBuf.ProtoWriter.WriteString(dataUsed, dest);
			}
			// testCaseResults is a List rather than an array; a null list writes nothing and null
			// entries are skipped, each remaining result framed with header 34 ((4 << 3) | 2).
			global::System.Collections.Generic.List<global::Belsavel.Test.PerformanceTestResultsMessage> testCaseResults = obj.testCaseResults;
			if (testCaseResults != null)
			{
				foreach (global::Belsavel.Test.PerformanceTestResultsMessage e274 in testCaseResults)
				{
					if (e274 == null) continue;
					global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.String, dest);
					global::ProtoBuf.SubItemToken token275 = global::ProtoBuf.ProtoWriter.StartSubItem(e274, dest);
					Write(e274, dest);
					global::ProtoBuf.ProtoWriter.EndSubItem(token275, dest);
				}
			}
		}

		/// <summary>
		/// Merges field 1 into the existing RequestMessage, overwrites the two strings and adds
		/// results to any list obj already holds.
		/// </summary>
		private static global::Belsavel.Test.PerformanceTestMessage Read(global::Belsavel.Test.PerformanceTestMessage obj, global::ProtoBuf.ProtoReader source)
		{
			int num;
			while ((num = source.ReadFieldHeader()) > 0)
			{
				if (obj == null)
				{
					obj = new global::Belsavel.Test.PerformanceTestMessage();
					global::ProtoBuf.ProtoReader.NoteObject(obj, source);
				}
				switch (num)
				{
				case 1:
				{
					global::ProtoBuf.SubItemToken token276 = global::ProtoBuf.ProtoReader.StartSubItem(source);
					global::Belsavel.Core.API.RequestMessage item276 = Read(obj.RequestMessage, source);
					global::ProtoBuf.ProtoReader.EndSubItem(token276, source);
					obj.RequestMessage = item276;
					continue;
				}
				case 2:
				{
					obj.testRunId = source.ReadString();
					continue;
				}
				case 3:
				{
					obj.dataUsed = source.ReadString();
					continue;
				}
				case 4:
				{
					// Starts from the list obj already holds, so results are appended rather than
					// replaced; an object holding 2 results that reads a run of 3 ends with 5, and
					// the same list instance is kept.
					global::System.Collections.Generic.List<global::Belsavel.Test.PerformanceTestResultsMessage> list277 = obj.testCaseResults ?? new global::System.Collections.Generic.List<global::Belsavel.Test.PerformanceTestResultsMessage>();
					int fieldNumber278 = source.FieldNumber;
					do
					{
						global::ProtoBuf.SubItemToken token279 = global::ProtoBuf.ProtoReader.StartSubItem(source);
						// A null target makes each result a separate new instance; the list gains
						// one entry per sub-item in stream order.
						global::Belsavel.Test.PerformanceTestResultsMessage item279 = Read((global::Belsavel.Test.PerformanceTestResultsMessage)null, source);
						global::ProtoBuf.ProtoReader.EndSubItem(token279, source);
						list277.Add(item279);
					} while (source.TryReadFieldHeader(fieldNumber278));
					// Assigning back matters only when the list was just created; when obj already
					// had a list this stores the same instance again.
					obj.testCaseResults = list277;
					continue;
				}
				default:
					source.SkipField();
					continue;
				}
			}
			if (obj == null)
			{
				obj = new global::Belsavel.Test.PerformanceTestMessage();
				global::ProtoBuf.ProtoReader.NoteObject(obj, source);
			}
			return obj;
		}

		// Key 339: Belsavel.Ads.PromotionAdDialogMessage.
		private static void Write(global::Belsavel.Ads.PromotionAdDialogMessage obj, global::ProtoBuf.ProtoWriter dest)
		{
			if (((object)obj).GetType() != typeof(global::Belsavel.Ads.PromotionAdDialogMessage))
			{
				global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::Belsavel.Ads.PromotionAdDialogMessage), ((object)obj).GetType());
			}
			// Each non-null dialog item is written as a field-1 sub-item with header 10; the
			// message has no other field, so an array holding only nulls produces an empty
			// message.
			global::Belsavel.Ads.PromotionAdDialogItemMessage[] ads = obj.ads;
			if (ads != null)
			{
				foreach (global::Belsavel.Ads.PromotionAdDialogItemMessage e281 in ads)
				{
					if (e281 == null) continue;
					global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, dest);
					global::ProtoBuf.SubItemToken token282 = global::ProtoBuf.ProtoWriter.StartSubItem(e281, dest);
					Write(e281, dest);
					global::ProtoBuf.ProtoWriter.EndSubItem(token282, dest);
				}
			}
		}

		/// <summary>
		/// Rebuilds ads as a new array on each run of field 1; Write emits all items back to back,
		/// so its output is read as one run holding every non-null item.
		/// </summary>
		private static global::Belsavel.Ads.PromotionAdDialogMessage Read(global::Belsavel.Ads.PromotionAdDialogMessage obj, global::ProtoBuf.ProtoReader source)
		{
			int num;
			while ((num = source.ReadFieldHeader()) > 0)
			{
				if (obj == null)
				{
					obj = new global::Belsavel.Ads.PromotionAdDialogMessage();
					global::ProtoBuf.ProtoReader.NoteObject(obj, source);
				}
				switch (num)
				{
				case 1:
				{
					global::System.Collections.Generic.List<global::Belsavel.Ads.PromotionAdDialogItemMessage> list283 = new global::System.Collections.Generic.List<global::Belsavel.Ads.PromotionAdDialogItemMessage>();
					int fieldNumber284 = source.FieldNumber;
					do
					{
						global::ProtoBuf.SubItemToken token285 = global::ProtoBuf.ProtoReader.StartSubItem(source);
						global::Belsavel.Ads.PromotionAdDialogItemMessage item285 = Read((global::Belsavel.Ads.PromotionAdDialogItemMessage)null, source);
						global::ProtoBuf.ProtoReader.EndSubItem(token285, source);
						list283.Add(item285);
					} while (source.TryReadFieldHeader(fieldNumber284));
					// The array is sized to the run just read and replaces whatever ads held.
					obj.ads = list283.ToArray();
					continue;
				}
				default:
					source.SkipField();
					continue;
				}
			}
			if (obj == null)
			{
				obj = new global::Belsavel.Ads.PromotionAdDialogMessage();
				global::ProtoBuf.ProtoReader.NoteObject(obj, source);
			}
			return obj;
		}

		// Key 340: Belsavel.Ads.PromotionAdIconItemMessage.
		private static void Write(global::Belsavel.Ads.PromotionAdIconItemMessage obj, global::ProtoBuf.ProtoWriter dest)
		{
			if (((object)obj).GetType() != typeof(global::Belsavel.Ads.PromotionAdIconItemMessage))
			{
				global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::Belsavel.Ads.PromotionAdIconItemMessage), ((object)obj).GetType());
			}
			// dialogAd reuses the dialog item type from key 339 as field 1, so an icon item
			// carries a whole dialog item inside it, followed by an image URL string at field 2.
			global::Belsavel.Ads.PromotionAdDialogItemMessage dialogAd = obj.dialogAd;
			if (dialogAd != null)
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, dest);
				global::ProtoBuf.SubItemToken token287 = global::ProtoBuf.ProtoWriter.StartSubItem(dialogAd, dest);
				Write(dialogAd, dest);
				global::ProtoBuf.ProtoWriter.EndSubItem(token287, dest);
			}
			string imageUrl = obj.imageUrl;
			if (imageUrl != null)
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, dest);
				global::ProtoBuf.ProtoWriter.WriteString(imageUrl, dest);
			}
		}

		/// <summary>
		/// Merges field 1 into any existing dialogAd and overwrites imageUrl; an empty sub-item
		/// still returns a new instance through the fallback below.
		/// </summary>
		private static global::Belsavel.Ads.PromotionAdIconItemMessage Read(global::Belsavel.Ads.PromotionAdIconItemMessage obj, global::ProtoBuf.ProtoReader source)
		{
			int num;
			while ((num = source.ReadFieldHeader()) > 0)
			{
				if (obj == null)
				{
					obj = new global::Belsavel.Ads.PromotionAdIconItemMessage();
					global::ProtoBuf.ProtoReader.NoteObject(obj, source);
				}
				switch (num)
				{
				case 1:
				{
					global::ProtoBuf.SubItemToken token289 = global::ProtoBuf.ProtoReader.StartSubItem(source);
					global::Belsavel.Ads.PromotionAdDialogItemMessage item289 = Read(obj.dialogAd, source);
					global::ProtoBuf.ProtoReader.EndSubItem(token289, source);
					obj.dialogAd = item289;
					continue;
				}
				case 2:
				{
					obj.imageUrl = source.ReadString();
					continue;
				}
				default:
					source.SkipField();
					continue;
				}
			}
			if (obj == null)
			{
				obj = new global::Belsavel.Ads.PromotionAdIconItemMessage();
				global::ProtoBuf.ProtoReader.NoteObject(obj, source);
			}
			return obj;
		}

		// Key 341: Belsavel.Ads.PromotionAdIconMessage.
		private static void Write(global::Belsavel.Ads.PromotionAdIconMessage obj, global::ProtoBuf.ProtoWriter dest)
		{
			if (((object)obj).GetType() != typeof(global::Belsavel.Ads.PromotionAdIconMessage))
			{
				global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::Belsavel.Ads.PromotionAdIconMessage), ((object)obj).GetType());
			}
			// Writes each non-null icon item through the key 340 overload, which in turn frames
			// its dialog item, so each element sits two levels of length-prefixed sub-items deep.
			global::Belsavel.Ads.PromotionAdIconItemMessage[] ads = obj.ads;
			if (ads != null)
			{
				foreach (global::Belsavel.Ads.PromotionAdIconItemMessage e291 in ads)
				{
					if (e291 == null) continue;
					global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, dest);
					global::ProtoBuf.SubItemToken token292 = global::ProtoBuf.ProtoWriter.StartSubItem(e291, dest);
					Write(e291, dest);
					global::ProtoBuf.ProtoWriter.EndSubItem(token292, dest);
				}
			}
		}

		/// <summary>
		/// Mirrors key 339's reader for icon items: a fresh array per run of field 1, each element
		/// read with a null target.
		/// </summary>
		private static global::Belsavel.Ads.PromotionAdIconMessage Read(global::Belsavel.Ads.PromotionAdIconMessage obj, global::ProtoBuf.ProtoReader source)
		{
			int num;
			while ((num = source.ReadFieldHeader()) > 0)
			{
				if (obj == null)
				{
					obj = new global::Belsavel.Ads.PromotionAdIconMessage();
					global::ProtoBuf.ProtoReader.NoteObject(obj, source);
				}
				switch (num)
				{
				case 1:
				{
					global::System.Collections.Generic.List<global::Belsavel.Ads.PromotionAdIconItemMessage> list293 = new global::System.Collections.Generic.List<global::Belsavel.Ads.PromotionAdIconItemMessage>();
					int fieldNumber294 = source.FieldNumber;
					do
					{
						global::ProtoBuf.SubItemToken token295 = global::ProtoBuf.ProtoReader.StartSubItem(source);
						global::Belsavel.Ads.PromotionAdIconItemMessage item295 = Read((global::Belsavel.Ads.PromotionAdIconItemMessage)null, source);
						global::ProtoBuf.ProtoReader.EndSubItem(token295, source);
						list293.Add(item295);
					} while (source.TryReadFieldHeader(fieldNumber294));
					obj.ads = list293.ToArray();
					continue;
				}
				default:
					source.SkipField();
					continue;
				}
			}
			if (obj == null)
			{
				obj = new global::Belsavel.Ads.PromotionAdIconMessage();
				global::ProtoBuf.ProtoReader.NoteObject(obj, source);
			}
			return obj;
		}

		// Key 342: Belsavel.Ads.PromotionAdMenuItemMessage.
		private static void Write(global::Belsavel.Ads.PromotionAdMenuItemMessage obj, global::ProtoBuf.ProtoWriter dest)
		{
			if (((object)obj).GetType() != typeof(global::Belsavel.Ads.PromotionAdMenuItemMessage))
			{
				global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::Belsavel.Ads.PromotionAdMenuItemMessage), ((object)obj).GetType());
			}
			// Fourteen fields: the eleven strings at 1 to 7, 9 to 11 and 13 are omitted when null,
			// while the int at 8 and the booleans at 12 and 14 go out on every call.
			string type = obj.type;
			if (type != null)
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, dest);
				global::ProtoBuf.ProtoWriter.WriteString(type, dest);
			}
			string appleAppId = obj.appleAppId;
			if (appleAppId != null)
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, dest);
				global::ProtoBuf.ProtoWriter.WriteString(appleAppId, dest);
			}
			string androidAppId = obj.androidAppId;
			if (androidAppId != null)
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.String, dest);
				global::ProtoBuf.ProtoWriter.WriteString(androidAppId, dest);
			}
			string iconImageUrl = obj.iconImageUrl;
			if (iconImageUrl != null)
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.String, dest);
				global::ProtoBuf.ProtoWriter.WriteString(iconImageUrl, dest);
			}
			string title = obj.title;
			if (title != null)
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.String, dest);
				global::ProtoBuf.ProtoWriter.WriteString(title, dest);
			}
			string description = obj.description;
			if (description != null)
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(6, global::ProtoBuf.WireType.String, dest);
				global::ProtoBuf.ProtoWriter.WriteString(description, dest);
			}
			string installButtonText = obj.installButtonText;
			if (installButtonText != null)
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(7, global::ProtoBuf.WireType.String, dest);
				global::ProtoBuf.ProtoWriter.WriteString(installButtonText, dest);
			}
			// notificationBubble sits between the strings as field 8 with header 64 and is written
			// even at zero.
			int notificationBubble = obj.notificationBubble;
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(8, global::ProtoBuf.WireType.Variant, dest);
			global::ProtoBuf.ProtoWriter.WriteInt32(notificationBubble, dest);
			string appHandler = obj.appHandler;
			if (appHandler != null)
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(9, global::ProtoBuf.WireType.String, dest);
				global::ProtoBuf.ProtoWriter.WriteString(appHandler, dest);
			}
			string installUrl = obj.installUrl;
			if (installUrl != null)
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(10, global::ProtoBuf.WireType.String, dest);
				global::ProtoBuf.ProtoWriter.WriteString(installUrl, dest);
			}
			string engagementUrl = obj.engagementUrl;
			if (engagementUrl != null)
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(11, global::ProtoBuf.WireType.String, dest);
				global::ProtoBuf.ProtoWriter.WriteString(engagementUrl, dest);
			}
			// WriteBoolean sends a one-byte varint, 01 for true and 00 for false, after header 96
			// ((12 << 3) | 0); field 14 below uses header 112.
			bool isBackgroundTappable = obj.isBackgroundTappable;
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(12, global::ProtoBuf.WireType.Variant, dest);
			global::ProtoBuf.ProtoWriter.WriteBoolean(isBackgroundTappable, dest);
			string playButtonText = obj.playButtonText;
			if (playButtonText != null)
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(13, global::ProtoBuf.WireType.String, dest);
				global::ProtoBuf.ProtoWriter.WriteString(playButtonText, dest);
			}
			bool appInstalledByUser = obj.appInstalledByUser;
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(14, global::ProtoBuf.WireType.Variant, dest);
			global::ProtoBuf.ProtoWriter.WriteBoolean(appInstalledByUser, dest);
		}

		/// <summary>
		/// Every case overwrites its field directly, so field order on the wire does not matter;
		/// booleans come back through ReadBoolean on the same field numbers the writer used.
		/// </summary>
		private static global::Belsavel.Ads.PromotionAdMenuItemMessage Read(global::Belsavel.Ads.PromotionAdMenuItemMessage obj, global::ProtoBuf.ProtoReader source)
		{
			int num;
			while ((num = source.ReadFieldHeader()) > 0)
			{
				if (obj == null)
				{
					obj = new global::Belsavel.Ads.PromotionAdMenuItemMessage();
					global::ProtoBuf.ProtoReader.NoteObject(obj, source);
				}
				switch (num)
				{
				case 1:
				{
					obj.type = source.ReadString();
					continue;
				}
				case 2:
				{
					obj.appleAppId = source.ReadString();
					continue;
				}
				case 3:
				{
					obj.androidAppId = source.ReadString();
					continue;
				}
				case 4:
				{
					obj.iconImageUrl = source.ReadString();
					continue;
				}
				case 5:
				{
					obj.title = source.ReadString();
					continue;
				}
				case 6:
				{
					obj.description = source.ReadString();
					continue;
				}
				case 7:
				{
					obj.installButtonText = source.ReadString();
					continue;
				}
				case 8:
				{
					obj.notificationBubble = source.ReadInt32();
					continue;
				}
				case 9:
				{
					obj.appHandler = source.ReadString();
					continue;
				}
				case 10:
				{
					obj.installUrl = source.ReadString();
					continue;
				}
				case 11:
				{
					obj.engagementUrl = source.ReadString();
					continue;
				}
				case 12:
				{
					obj.isBackgroundTappable = source.ReadBoolean();
					continue;
				}
				case 13:
				{
					obj.playButtonText = source.ReadString();
					continue;
				}
				case 14:
				{
					obj.appInstalledByUser = source.ReadBoolean();
					continue;
				}
				default:
					source.SkipField();
					continue;
				}
			}
			if (obj == null)
			{
				obj = new global::Belsavel.Ads.PromotionAdMenuItemMessage();
				global::ProtoBuf.ProtoReader.NoteObject(obj, source);
			}
			return obj;
		}

		// Key 351: Belsavel.Core.GameContext.QuestProgressMessage.
		private static void Write(global::Belsavel.Core.GameContext.QuestProgressMessage obj, global::ProtoBuf.ProtoWriter dest)
		{
			if (((object)obj).GetType() != typeof(global::Belsavel.Core.GameContext.QuestProgressMessage))
			{
				global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::Belsavel.Core.GameContext.QuestProgressMessage), ((object)obj).GetType());
			}
			int questId = obj.questId;
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
			global::ProtoBuf.ProtoWriter.WriteInt32(questId, dest);
			// progress and customTargets are List<double> written unpacked with wire type Fixed64,
			// so each element costs nine bytes: header 17 for field 2 or 25 for field 3, then the
			// eight-byte little-endian double.
			global::System.Collections.Generic.List<double> progress = obj.progress;
			if (progress != null)
			{
				foreach (double e312 in progress)
				{
					global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Fixed64, dest);
					global::ProtoBuf.ProtoWriter.WriteDouble(e312, dest);
				}
			}
			global::System.Collections.Generic.List<double> customTargets = obj.customTargets;
			if (customTargets != null)
			{
				foreach (double e314 in customTargets)
				{
					global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Fixed64, dest);
					global::ProtoBuf.ProtoWriter.WriteDouble(e314, dest);
				}
			}
			// skippedTaskIds are int32 varints with header 32 per element; a null list is omitted,
			// and an empty list likewise writes nothing.
			global::System.Collections.Generic.List<int> skippedTaskIds = obj.skippedTaskIds;
			if (skippedTaskIds != null)
			{
				foreach (int e316 in skippedTaskIds)
				{
					global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Variant, dest);
					global::ProtoBuf.ProtoWriter.WriteInt32(e316, dest);
				}
			}
		}

		/// <summary>
		/// Reads the quest id and three lists; each list case adds onto the list obj already holds,
		/// so reading into an object that already has progress values extends them rather than
		/// replacing them.
		/// </summary>
		private static global::Belsavel.Core.GameContext.QuestProgressMessage Read(global::Belsavel.Core.GameContext.QuestProgressMessage obj, global::ProtoBuf.ProtoReader source)
		{
			int num;
			while ((num = source.ReadFieldHeader()) > 0)
			{
				if (obj == null)
				{
					obj = new global::Belsavel.Core.GameContext.QuestProgressMessage();
					global::ProtoBuf.ProtoReader.NoteObject(obj, source);
				}
				switch (num)
				{
				case 1:
				{
					obj.questId = source.ReadInt32();
					continue;
				}
				case 2:
				{
					// Reuses the existing progress list when there is one; a packed block of two
					// doubles followed later by an unpacked run of one leaves three values in a
					// single list.
					global::System.Collections.Generic.List<double> list317 = obj.progress ?? new global::System.Collections.Generic.List<double>();
					if (source.WireType == global::ProtoBuf.WireType.String)
					{
						global::ProtoBuf.SubItemToken token318 = global::ProtoBuf.ProtoReader.StartSubItem(source);
						// In a packed block each step takes one eight-byte double, so a block of
						// length 24 yields three values; the loop stops when the block's length is
						// used up.
						while (global::ProtoBuf.ProtoReader.HasSubValue(global::ProtoBuf.WireType.Fixed64, source))
						{
							// ReadDouble takes the eight bytes as a little-endian IEEE double,
							// matching WriteDouble.
							list317.Add(source.ReadDouble());
						}
						global::ProtoBuf.ProtoReader.EndSubItem(token318, source);
					}
					else
					{
						// Unpacked path: the header already read carries one double, and
						// TryReadFieldHeader keeps taking further field-2 headers until a
						// different one appears.
						int fieldNumber319 = source.FieldNumber;
						do
						{
							list317.Add(source.ReadDouble());
						} while (source.TryReadFieldHeader(fieldNumber319));
					}
					// Stores the list so a newly created one is kept; an existing list is stored
					// again as the same instance.
					obj.progress = list317;
					continue;
				}
				case 3:
				{
					// customTargets follows the same append-to-existing rule as progress, under
					// field 3.
					global::System.Collections.Generic.List<double> list320 = obj.customTargets ?? new global::System.Collections.Generic.List<double>();
					if (source.WireType == global::ProtoBuf.WireType.String)
					{
						global::ProtoBuf.SubItemToken token321 = global::ProtoBuf.ProtoReader.StartSubItem(source);
						while (global::ProtoBuf.ProtoReader.HasSubValue(global::ProtoBuf.WireType.Fixed64, source))
						{
							list320.Add(source.ReadDouble());
						}
						global::ProtoBuf.ProtoReader.EndSubItem(token321, source);
					}
					else
					{
						int fieldNumber322 = source.FieldNumber;
						do
						{
							list320.Add(source.ReadDouble());
						} while (source.TryReadFieldHeader(fieldNumber322));
					}
					obj.customTargets = list320;
					continue;
				}
				case 4:
				{
					// skippedTaskIds differs from progress only in reading int32 varints, so
					// HasSubValue is asked for Variant values here rather than Fixed64.
					global::System.Collections.Generic.List<int> list323 = obj.skippedTaskIds ?? new global::System.Collections.Generic.List<int>();
					if (source.WireType == global::ProtoBuf.WireType.String)
					{
						global::ProtoBuf.SubItemToken token324 = global::ProtoBuf.ProtoReader.StartSubItem(source);
						while (global::ProtoBuf.ProtoReader.HasSubValue(global::ProtoBuf.WireType.Variant, source))
						{
							list323.Add(source.ReadInt32());
						}
						global::ProtoBuf.ProtoReader.EndSubItem(token324, source);
					}
					else
					{
						int fieldNumber325 = source.FieldNumber;
						do
						{
							list323.Add(source.ReadInt32());
						} while (source.TryReadFieldHeader(fieldNumber325));
					}
					obj.skippedTaskIds = list323;
					continue;
				}
				default:
					source.SkipField();
					continue;
				}
			}
			if (obj == null)
			{
				obj = new global::Belsavel.Core.GameContext.QuestProgressMessage();
				global::ProtoBuf.ProtoReader.NoteObject(obj, source);
			}
			return obj;
		}

		// Key 352: QuestRewardsMessage.
		private static void Write(global::QuestRewardsMessage obj, global::ProtoBuf.ProtoWriter dest)
		{
			// QuestRewardsMessage has no serialized fields, so after the type check nothing is
			// emitted; nested in a parent it would appear only as the parent's header and a length
			// byte of 0.
			if (((object)obj).GetType() != typeof(global::QuestRewardsMessage))
			{
				global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::QuestRewardsMessage), ((object)obj).GetType());
			}
		}

		/// <summary>
		/// Skips every field it meets, so whatever the stream holds, the result is an instance with
		/// no values taken from the wire.
		/// </summary>
		private static global::QuestRewardsMessage Read(global::QuestRewardsMessage obj, global::ProtoBuf.ProtoReader source)
		{
			int num;
			while ((num = source.ReadFieldHeader()) > 0)
			{
				if (obj == null)
				{
					obj = new global::QuestRewardsMessage();
					global::ProtoBuf.ProtoReader.NoteObject(obj, source);
				}
				// The switch has only a default branch, so each header, whatever its number, is
				// consumed by SkipField.
				switch (num)
				{
				default:
					source.SkipField();
					continue;
				}
			}
			if (obj == null)
			{
				obj = new global::QuestRewardsMessage();
				global::ProtoBuf.ProtoReader.NoteObject(obj, source);
			}
			return obj;
		}

		// Key 353: Belsavel.Core.ChangeEvents.QuestTaskChangeEventMessage.
		private static void Write(global::Belsavel.Core.ChangeEvents.QuestTaskChangeEventMessage obj, global::ProtoBuf.ProtoWriter dest)
		{
			if (((object)obj).GetType() != typeof(global::Belsavel.Core.ChangeEvents.QuestTaskChangeEventMessage))
			{
				global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::Belsavel.Core.ChangeEvents.QuestTaskChangeEventMessage), ((object)obj).GetType());
			}
			// The embedded ChangeEventMessage is field 1 and is written through its own overload;
			// the remaining fields are scalars written on every call.
			global::Belsavel.Core.ChangeEvents.ChangeEventMessage changeEventMessage = obj.ChangeEventMessage;
			if (changeEventMessage != null)
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, dest);
				global::ProtoBuf.SubItemToken token327 = global::ProtoBuf.ProtoWriter.StartSubItem(changeEventMessage, dest);
				Write(changeEventMessage, dest);
				global::ProtoBuf.ProtoWriter.EndSubItem(token327, dest);
			}
			int questId = obj.questId;
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, dest);
			global::ProtoBuf.ProtoWriter.WriteInt32(questId, dest);
			// valueDeprecated is a float sent as four fixed bytes after header 29 ((3 << 3) | 5),
			// while value at field 6 is a double sent as eight bytes after header 49; both appear
			// in every write.
			float valueDeprecated = obj.valueDeprecated;
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Fixed32, dest);
			global::ProtoBuf.ProtoWriter.WriteSingle(valueDeprecated, dest);
			int taskIndex = obj.taskIndex;
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Variant, dest);
			global::ProtoBuf.ProtoWriter.WriteInt32(taskIndex, dest);
			int taskType = obj.taskType;
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.Variant, dest);
			global::ProtoBuf.ProtoWriter.WriteInt32(taskType, dest);
			double value = obj.value;
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(6, global::ProtoBuf.WireType.Fixed64, dest);
			global::ProtoBuf.ProtoWriter.WriteDouble(value, dest);
		}

		/// <summary>
		/// Merges field 1 into any existing ChangeEventMessage and overwrites the five scalars;
		/// ReadSingle and ReadDouble match the fixed widths Write uses for fields 3 and 6.
		/// </summary>
		private static global::Belsavel.Core.ChangeEvents.QuestTaskChangeEventMessage Read(global::Belsavel.Core.ChangeEvents.QuestTaskChangeEventMessage obj, global::ProtoBuf.ProtoReader source)
		{
			int num;
			while ((num = source.ReadFieldHeader()) > 0)
			{
				if (obj == null)
				{
					obj = new global::Belsavel.Core.ChangeEvents.QuestTaskChangeEventMessage();
					global::ProtoBuf.ProtoReader.NoteObject(obj, source);
				}
				switch (num)
				{
				case 1:
				{
					global::ProtoBuf.SubItemToken token333 = global::ProtoBuf.ProtoReader.StartSubItem(source);
					global::Belsavel.Core.ChangeEvents.ChangeEventMessage item333 = Read(obj.ChangeEventMessage, source);
					global::ProtoBuf.ProtoReader.EndSubItem(token333, source);
					obj.ChangeEventMessage = item333;
					continue;
				}
				case 2:
				{
					obj.questId = source.ReadInt32();
					continue;
				}
				case 3:
				{
					obj.valueDeprecated = source.ReadSingle();
					continue;
				}
				case 4:
				{
					obj.taskIndex = source.ReadInt32();
					continue;
				}
				case 5:
				{
					obj.taskType = source.ReadInt32();
					continue;
				}
				case 6:
				{
					obj.value = source.ReadDouble();
					continue;
				}
				default:
					source.SkipField();
					continue;
				}
			}
			if (obj == null)
			{
				obj = new global::Belsavel.Core.ChangeEvents.QuestTaskChangeEventMessage();
				global::ProtoBuf.ProtoReader.NoteObject(obj, source);
			}
			return obj;
		}

		// Key 354: Belsavel.Core.GameContext.QuestCriterionMessage.
		private static void Write(global::Belsavel.Core.GameContext.QuestCriterionMessage obj, global::ProtoBuf.ProtoWriter dest)
		{
			if (((object)obj).GetType() != typeof(global::Belsavel.Core.GameContext.QuestCriterionMessage))
			{
				global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::Belsavel.Core.GameContext.QuestCriterionMessage), ((object)obj).GetType());
			}
			// name and exactTarget are the only optional fields, each dropped when null; category,
			// itemId, subcategory and rating are always written as int32 varints.
			string name = obj.name;
			if (name != null)
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, dest);
				global::ProtoBuf.ProtoWriter.WriteString(name, dest);
			}
			int category = obj.category;
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, dest);
			global::ProtoBuf.ProtoWriter.WriteInt32(category, dest);
			string exactTarget = obj.exactTarget;
			if (exactTarget != null)
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.String, dest);
				global::ProtoBuf.ProtoWriter.WriteString(exactTarget, dest);
			}
			int itemId = obj.itemId;
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Variant, dest);
			global::ProtoBuf.ProtoWriter.WriteInt32(itemId, dest);
			int subcategory = obj.subcategory;
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.Variant, dest);
			global::ProtoBuf.ProtoWriter.WriteInt32(subcategory, dest);
			int rating = obj.rating;
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(6, global::ProtoBuf.WireType.Variant, dest);
			global::ProtoBuf.ProtoWriter.WriteInt32(rating, dest);
		}

		/// <summary>
		/// Plain field-by-number assignment; a criterion read with a null target, as key 355 does
		/// for each element, starts from a new instance.
		/// </summary>
		private static global::Belsavel.Core.GameContext.QuestCriterionMessage Read(global::Belsavel.Core.GameContext.QuestCriterionMessage obj, global::ProtoBuf.ProtoReader source)
		{
			int num;
			while ((num = source.ReadFieldHeader()) > 0)
			{
				if (obj == null)
				{
					obj = new global::Belsavel.Core.GameContext.QuestCriterionMessage();
					global::ProtoBuf.ProtoReader.NoteObject(obj, source);
				}
				switch (num)
				{
				case 1:
				{
					obj.name = source.ReadString();
					continue;
				}
				case 2:
				{
					obj.category = source.ReadInt32();
					continue;
				}
				case 3:
				{
					obj.exactTarget = source.ReadString();
					continue;
				}
				case 4:
				{
					obj.itemId = source.ReadInt32();
					continue;
				}
				case 5:
				{
					obj.subcategory = source.ReadInt32();
					continue;
				}
				case 6:
				{
					obj.rating = source.ReadInt32();
					continue;
				}
				default:
					source.SkipField();
					continue;
				}
			}
			if (obj == null)
			{
				obj = new global::Belsavel.Core.GameContext.QuestCriterionMessage();
				global::ProtoBuf.ProtoReader.NoteObject(obj, source);
			}
			return obj;
		}

		// Key 355: Belsavel.Core.GameContext.QuestTaskMessage.
		private static void Write(global::Belsavel.Core.GameContext.QuestTaskMessage obj, global::ProtoBuf.ProtoWriter dest)
		{
			if (((object)obj).GetType() != typeof(global::Belsavel.Core.GameContext.QuestTaskMessage))
			{
				global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::Belsavel.Core.GameContext.QuestTaskMessage), ((object)obj).GetType());
			}
			int questId = obj.questId;
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
			global::ProtoBuf.ProtoWriter.WriteInt32(questId, dest);
			int taskIndex = obj.taskIndex;
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, dest);
			global::ProtoBuf.ProtoWriter.WriteInt32(taskIndex, dest);
			string action = obj.action;
			if (action != null)
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.String, dest);
				global::ProtoBuf.ProtoWriter.WriteString(action, dest);
			}
			// criteria skips null entries and writes each criterion as a field-4 sub-item with
			// header 34 through the key 354 overload.
			global::Belsavel.Core.GameContext.QuestCriterionMessage[] criteria = obj.criteria;
			if (criteria != null)
			{
				foreach (global::Belsavel.Core.GameContext.QuestCriterionMessage e344 in criteria)
				{
					if (e344 == null) continue;
					global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.String, dest);
					global::ProtoBuf.SubItemToken token345 = global::ProtoBuf.ProtoWriter.StartSubItem(e344, dest);
					Write(e344, dest);
					global::ProtoBuf.ProtoWriter.EndSubItem(token345, dest);
				}
			}
			// value and delta are doubles at fields 5 and 6 with headers 41 and 49; the three
			// int32 skip fields at 7 to 9 follow, all written even at zero.
			double value = obj.value;
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.Fixed64, dest);
			global::ProtoBuf.ProtoWriter.WriteDouble(value, dest);
			double delta = obj.delta;
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(6, global::ProtoBuf.WireType.Fixed64, dest);
			global::ProtoBuf.ProtoWriter.WriteDouble(delta, dest);
			int skipCost = obj.skipCost;
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(7, global::ProtoBuf.WireType.Variant, dest);
			global::ProtoBuf.ProtoWriter.WriteInt32(skipCost, dest);
			int skipRewardItemId = obj.skipRewardItemId;
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(8, global::ProtoBuf.WireType.Variant, dest);
			global::ProtoBuf.ProtoWriter.WriteInt32(skipRewardItemId, dest);
			int skipRewardItemQuantity = obj.skipRewardItemQuantity;
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(9, global::ProtoBuf.WireType.Variant, dest);
			global::ProtoBuf.ProtoWriter.WriteInt32(skipRewardItemQuantity, dest);
		}

		/// <summary>
		/// Criteria are rebuilt as a new array on each run of field 4, whereas the scalars and
		/// action simply overwrite.
		/// </summary>
		private static global::Belsavel.Core.GameContext.QuestTaskMessage Read(global::Belsavel.Core.GameContext.QuestTaskMessage obj, global::ProtoBuf.ProtoReader source)
		{
			int num;
			while ((num = source.ReadFieldHeader()) > 0)
			{
				if (obj == null)
				{
					obj = new global::Belsavel.Core.GameContext.QuestTaskMessage();
					global::ProtoBuf.ProtoReader.NoteObject(obj, source);
				}
				switch (num)
				{
				case 1:
				{
					obj.questId = source.ReadInt32();
					continue;
				}
				case 2:
				{
					obj.taskIndex = source.ReadInt32();
					continue;
				}
				case 3:
				{
					obj.action = source.ReadString();
					continue;
				}
				case 4:
				{
					// New list per run: if field 4 were split by another field, only the last run
					// would remain as criteria.
					global::System.Collections.Generic.List<global::Belsavel.Core.GameContext.QuestCriterionMessage> list351 = new global::System.Collections.Generic.List<global::Belsavel.Core.GameContext.QuestCriterionMessage>();
					int fieldNumber352 = source.FieldNumber;
					do
					{
						global::ProtoBuf.SubItemToken token353 = global::ProtoBuf.ProtoReader.StartSubItem(source);
						global::Belsavel.Core.GameContext.QuestCriterionMessage item353 = Read((global::Belsavel.Core.GameContext.QuestCriterionMessage)null, source);
						global::ProtoBuf.ProtoReader.EndSubItem(token353, source);
						list351.Add(item353);
					} while (source.TryReadFieldHeader(fieldNumber352));
					obj.criteria = list351.ToArray();
					continue;
				}
				case 5:
				{
					obj.value = source.ReadDouble();
					continue;
				}
				case 6:
				{
					obj.delta = source.ReadDouble();
					continue;
				}
				case 7:
				{
					obj.skipCost = source.ReadInt32();
					continue;
				}
				case 8:
				{
					obj.skipRewardItemId = source.ReadInt32();
					continue;
				}
				case 9:
				{
					obj.skipRewardItemQuantity = source.ReadInt32();
					continue;
				}
				default:
					source.SkipField();
					continue;
				}
			}
			if (obj == null)
			{
				obj = new global::Belsavel.Core.GameContext.QuestTaskMessage();
				global::ProtoBuf.ProtoReader.NoteObject(obj, source);
			}
			return obj;
		}

		// Key 356: Belsavel.DisplayNotice.RateThisGameDeclinedChangeEventMessage.
		private static void Write(global::Belsavel.DisplayNotice.RateThisGameDeclinedChangeEventMessage obj, global::ProtoBuf.ProtoWriter dest)
		{
			if (((object)obj).GetType() != typeof(global::Belsavel.DisplayNotice.RateThisGameDeclinedChangeEventMessage))
			{
				global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::Belsavel.DisplayNotice.RateThisGameDeclinedChangeEventMessage), ((object)obj).GetType());
			}
			// The embedded ChangeEventMessage is the only field; when it is null the message is
			// empty on the wire.
			global::Belsavel.Core.ChangeEvents.ChangeEventMessage changeEventMessage = obj.ChangeEventMessage;
			if (changeEventMessage != null)
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, dest);
				global::ProtoBuf.SubItemToken token355 = global::ProtoBuf.ProtoWriter.StartSubItem(changeEventMessage, dest);
				Write(changeEventMessage, dest);
				global::ProtoBuf.ProtoWriter.EndSubItem(token355, dest);
			}
		}

		/// <summary>
		/// Only field 1 is recognised, merged into any existing ChangeEventMessage; every other
		/// number is skipped.
		/// </summary>
		private static global::Belsavel.DisplayNotice.RateThisGameDeclinedChangeEventMessage Read(global::Belsavel.DisplayNotice.RateThisGameDeclinedChangeEventMessage obj, global::ProtoBuf.ProtoReader source)
		{
			int num;
			while ((num = source.ReadFieldHeader()) > 0)
			{
				if (obj == null)
				{
					obj = new global::Belsavel.DisplayNotice.RateThisGameDeclinedChangeEventMessage();
					global::ProtoBuf.ProtoReader.NoteObject(obj, source);
				}
				switch (num)
				{
				case 1:
				{
					global::ProtoBuf.SubItemToken token356 = global::ProtoBuf.ProtoReader.StartSubItem(source);
					global::Belsavel.Core.ChangeEvents.ChangeEventMessage item356 = Read(obj.ChangeEventMessage, source);
					global::ProtoBuf.ProtoReader.EndSubItem(token356, source);
					obj.ChangeEventMessage = item356;
					continue;
				}
				default:
					source.SkipField();
					continue;
				}
			}
			if (obj == null)
			{
				obj = new global::Belsavel.DisplayNotice.RateThisGameDeclinedChangeEventMessage();
				global::ProtoBuf.ProtoReader.NoteObject(obj, source);
			}
			return obj;
		}

		// Key 357: Belsavel.DisplayNotice.RateThisGameNoticeMessage.
		private static void Write(global::Belsavel.DisplayNotice.RateThisGameNoticeMessage obj, global::ProtoBuf.ProtoWriter dest)
		{
			if (((object)obj).GetType() != typeof(global::Belsavel.DisplayNotice.RateThisGameNoticeMessage))
			{
				global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::Belsavel.DisplayNotice.RateThisGameNoticeMessage), ((object)obj).GetType());
			}
			// displayNotice is framed as field 1 through the DisplayNoticeMessage overload,
			// followed by seven strings at fields 2 to 8, each omitted when null.
			global::Belsavel.DisplayNotice.DisplayNoticeMessage displayNotice = obj.displayNotice;
			if (displayNotice != null)
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, dest);
				global::ProtoBuf.SubItemToken token358 = global::ProtoBuf.ProtoWriter.StartSubItem(displayNotice, dest);
				Write(displayNotice, dest);
				global::ProtoBuf.ProtoWriter.EndSubItem(token358, dest);
			}
			string headerText = obj.headerText;
			if (headerText != null)
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, dest);
				global::ProtoBuf.ProtoWriter.WriteString(headerText, dest);
			}
			string text = obj.text;
			if (text != null)
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.String, dest);
				global::ProtoBuf.ProtoWriter.WriteString(text, dest);
			}
			string buttonText = obj.buttonText;
			if (buttonText != null)
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.String, dest);
				global::ProtoBuf.ProtoWriter.WriteString(buttonText, dest);
			}
			string image = obj.image;
			if (image != null)
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.String, dest);
				global::ProtoBuf.ProtoWriter.WriteString(image, dest);
			}
			string buttonImage = obj.buttonImage;
			if (buttonImage != null)
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(6, global::ProtoBuf.WireType.String, dest);
				global::ProtoBuf.ProtoWriter.WriteString(buttonImage, dest);
			}
			string backgroundImage = obj.backgroundImage;
			if (backgroundImage != null)
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(7, global::ProtoBuf.WireType.String, dest);
				global::ProtoBuf.ProtoWriter.WriteString(backgroundImage, dest);
			}
			string url = obj.url;
			if (url != null)
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(8, global::ProtoBuf.WireType.String, dest);
				global::ProtoBuf.ProtoWriter.WriteString(url, dest);
			}
		}

		/// <summary>
		/// Merges field 1 into any existing displayNotice; each string case overwrites, so a
		/// repeated string field keeps its last value.
		/// </summary>
		private static global::Belsavel.DisplayNotice.RateThisGameNoticeMessage Read(global::Belsavel.DisplayNotice.RateThisGameNoticeMessage obj, global::ProtoBuf.ProtoReader source)
		{
			int num;
			while ((num = source.ReadFieldHeader()) > 0)
			{
				if (obj == null)
				{
					obj = new global::Belsavel.DisplayNotice.RateThisGameNoticeMessage();
					global::ProtoBuf.ProtoReader.NoteObject(obj, source);
				}
				switch (num)
				{
				case 1:
				{
					global::ProtoBuf.SubItemToken token366 = global::ProtoBuf.ProtoReader.StartSubItem(source);
					global::Belsavel.DisplayNotice.DisplayNoticeMessage item366 = Read(obj.displayNotice, source);
					global::ProtoBuf.ProtoReader.EndSubItem(token366, source);
					obj.displayNotice = item366;
					continue;
				}
				case 2:
				{
					obj.headerText = source.ReadString();
					continue;
				}
				case 3:
				{
					obj.text = source.ReadString();
					continue;
				}
				case 4:
				{
					obj.buttonText = source.ReadString();
					continue;
				}
				case 5:
				{
					obj.image = source.ReadString();
					continue;
				}
				case 6:
				{
					obj.buttonImage = source.ReadString();
					continue;
				}
				case 7:
				{
					obj.backgroundImage = source.ReadString();
					continue;
				}
				case 8:
				{
					obj.url = source.ReadString();
					continue;
				}
				default:
					source.SkipField();
					continue;
				}
			}
			if (obj == null)
			{
				obj = new global::Belsavel.DisplayNotice.RateThisGameNoticeMessage();
				global::ProtoBuf.ProtoReader.NoteObject(obj, source);
			}
			return obj;
		}

		// Key 358: Belsavel.Core.ChangeEvents.ReachGateChangeEventMessage.
		private static void Write(global::Belsavel.Core.ChangeEvents.ReachGateChangeEventMessage obj, global::ProtoBuf.ProtoWriter dest)
		{
			if (((object)obj).GetType() != typeof(global::Belsavel.Core.ChangeEvents.ReachGateChangeEventMessage))
			{
				global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::Belsavel.Core.ChangeEvents.ReachGateChangeEventMessage), ((object)obj).GetType());
			}
			// sourceId at field 2 is always written, after the optional embedded
			// ChangeEventMessage.
			global::Belsavel.Core.ChangeEvents.ChangeEventMessage changeEventMessage = obj.ChangeEventMessage;
			if (changeEventMessage != null)
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, dest);
				global::ProtoBuf.SubItemToken token368 = global::ProtoBuf.ProtoWriter.StartSubItem(changeEventMessage, dest);
				Write(changeEventMessage, dest);
				global::ProtoBuf.ProtoWriter.EndSubItem(token368, dest);
			}
			int sourceId = obj.sourceId;
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, dest);
			global::ProtoBuf.ProtoWriter.WriteInt32(sourceId, dest);
		}

		/// <summary>
		/// Merges the change event and overwrites sourceId; with an empty stream the fallback still
		/// returns a new instance.
		/// </summary>
		private static global::Belsavel.Core.ChangeEvents.ReachGateChangeEventMessage Read(global::Belsavel.Core.ChangeEvents.ReachGateChangeEventMessage obj, global::ProtoBuf.ProtoReader source)
		{
			int num;
			while ((num = source.ReadFieldHeader()) > 0)
			{
				if (obj == null)
				{
					obj = new global::Belsavel.Core.ChangeEvents.ReachGateChangeEventMessage();
					global::ProtoBuf.ProtoReader.NoteObject(obj, source);
				}
				switch (num)
				{
				case 1:
				{
					global::ProtoBuf.SubItemToken token370 = global::ProtoBuf.ProtoReader.StartSubItem(source);
					global::Belsavel.Core.ChangeEvents.ChangeEventMessage item370 = Read(obj.ChangeEventMessage, source);
					global::ProtoBuf.ProtoReader.EndSubItem(token370, source);
					obj.ChangeEventMessage = item370;
					continue;
				}
				case 2:
				{
					obj.sourceId = source.ReadInt32();
					continue;
				}
				default:
					source.SkipField();
					continue;
				}
			}
			if (obj == null)
			{
				obj = new global::Belsavel.Core.ChangeEvents.ReachGateChangeEventMessage();
				global::ProtoBuf.ProtoReader.NoteObject(obj, source);
			}
			return obj;
		}

		// Key 359: Belsavel.ReactExperience.DisplayNotice.ReactExperienceRewardsNoticeMessage.
		private static void Write(global::Belsavel.ReactExperience.DisplayNotice.ReactExperienceRewardsNoticeMessage obj, global::ProtoBuf.ProtoWriter dest)
		{
			// ReactExperienceRewardsNoticeMessage has no serialized fields, so Write only performs
			// the type check.
			if (((object)obj).GetType() != typeof(global::Belsavel.ReactExperience.DisplayNotice.ReactExperienceRewardsNoticeMessage))
			{
				global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::Belsavel.ReactExperience.DisplayNotice.ReactExperienceRewardsNoticeMessage), ((object)obj).GetType());
			}
		}

		/// <summary>
		/// Every field is skipped, so Read returns an instance carrying nothing from the stream.
		/// </summary>
		private static global::Belsavel.ReactExperience.DisplayNotice.ReactExperienceRewardsNoticeMessage Read(global::Belsavel.ReactExperience.DisplayNotice.ReactExperienceRewardsNoticeMessage obj, global::ProtoBuf.ProtoReader source)
		{
			int num;
			while ((num = source.ReadFieldHeader()) > 0)
			{
				if (obj == null)
				{
					obj = new global::Belsavel.ReactExperience.DisplayNotice.ReactExperienceRewardsNoticeMessage();
					global::ProtoBuf.ProtoReader.NoteObject(obj, source);
				}
				switch (num)
				{
				default:
					source.SkipField();
					continue;
				}
			}
			if (obj == null)
			{
				obj = new global::Belsavel.ReactExperience.DisplayNotice.ReactExperienceRewardsNoticeMessage();
				global::ProtoBuf.ProtoReader.NoteObject(obj, source);
			}
			return obj;
		}

		// Key 360: Belsavel.Core.API.RealTimeCredentialResponseMessage.
		private static void Write(global::Belsavel.Core.API.RealTimeCredentialResponseMessage obj, global::ProtoBuf.ProtoWriter dest)
		{
			// No field of RealTimeCredentialResponseMessage is written; the type check is the only
			// work done.
			if (((object)obj).GetType() != typeof(global::Belsavel.Core.API.RealTimeCredentialResponseMessage))
			{
				global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::Belsavel.Core.API.RealTimeCredentialResponseMessage), ((object)obj).GetType());
			}
		}

		/// <summary>
		/// Skips all fields and always yields an instance, even from an empty stream or one holding
		/// only unknown numbers.
		/// </summary>
		private static global::Belsavel.Core.API.RealTimeCredentialResponseMessage Read(global::Belsavel.Core.API.RealTimeCredentialResponseMessage obj, global::ProtoBuf.ProtoReader source)
		{
			int num;
			while ((num = source.ReadFieldHeader()) > 0)
			{
				if (obj == null)
				{
					obj = new global::Belsavel.Core.API.RealTimeCredentialResponseMessage();
					global::ProtoBuf.ProtoReader.NoteObject(obj, source);
				}
				switch (num)
				{
				default:
					source.SkipField();
					continue;
				}
			}
			if (obj == null)
			{
				obj = new global::Belsavel.Core.API.RealTimeCredentialResponseMessage();
				global::ProtoBuf.ProtoReader.NoteObject(obj, source);
			}
			return obj;
		}

		// Key 361: Belsavel.Core.GameContext.ReceivedRequestMessage.
		private static void Write(global::Belsavel.Core.GameContext.ReceivedRequestMessage obj, global::ProtoBuf.ProtoWriter dest)
		{
			if (((object)obj).GetType() != typeof(global::Belsavel.Core.GameContext.ReceivedRequestMessage))
			{
				global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::Belsavel.Core.GameContext.ReceivedRequestMessage), ((object)obj).GetType());
			}
			// Eleven fields: the six strings at 1, 3, 4, 5, 9 and 10 are dropped when null, while
			// the bool at 2 and the ints at 6, 7, 8 and 11 are always written.
			string requestId = obj.requestId;
			if (requestId != null)
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, dest);
				global::ProtoBuf.ProtoWriter.WriteString(requestId, dest);
			}
			// hasAcceptedRequest is written even when false, as header 16 and byte 00.
			bool hasAcceptedRequest = obj.hasAcceptedRequest;
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, dest);
			global::ProtoBuf.ProtoWriter.WriteBoolean(hasAcceptedRequest, dest);
			string senderAccountId = obj.senderAccountId;
			if (senderAccountId != null)
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.String, dest);
				global::ProtoBuf.ProtoWriter.WriteString(senderAccountId, dest);
			}
			string senderProfileId = obj.senderProfileId;
			if (senderProfileId != null)
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.String, dest);
				global::ProtoBuf.ProtoWriter.WriteString(senderProfileId, dest);
			}
			string senderName = obj.senderName;
			if (senderName != null)
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.String, dest);
				global::ProtoBuf.ProtoWriter.WriteString(senderName, dest);
			}
			int itemId = obj.itemId;
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(6, global::ProtoBuf.WireType.Variant, dest);
			global::ProtoBuf.ProtoWriter.WriteInt32(itemId, dest);
			int itemQuantity = obj.itemQuantity;
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(7, global::ProtoBuf.WireType.Variant, dest);
			global::ProtoBuf.ProtoWriter.WriteInt32(itemQuantity, dest);
			// receivedTime is an int32 varint at field 8 (header 64), so it carries whatever
			// 32-bit value is stored; a negative value takes ten bytes.
			int receivedTime = obj.receivedTime;
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(8, global::ProtoBuf.WireType.Variant, dest);
			global::ProtoBuf.ProtoWriter.WriteInt32(receivedTime, dest);
			string senderFbuid = obj.senderFbuid;
			if (senderFbuid != null)
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(9, global::ProtoBuf.WireType.String, dest);
				global::ProtoBuf.ProtoWriter.WriteString(senderFbuid, dest);
			}
			string facebookName = obj.facebookName;
			if (facebookName != null)
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(10, global::ProtoBuf.WireType.String, dest);
				global::ProtoBuf.ProtoWriter.WriteString(facebookName, dest);
			}
			int senderLevel = obj.senderLevel;
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(11, global::ProtoBuf.WireType.Variant, dest);
			global::ProtoBuf.ProtoWriter.WriteInt32(senderLevel, dest);
		}

		/// <summary>
		/// All eleven cases overwrite directly; the booleans and ints use the readers that match
		/// their writers, and unknown numbers are skipped.
		/// </summary>
		private static global::Belsavel.Core.GameContext.ReceivedRequestMessage Read(global::Belsavel.Core.GameContext.ReceivedRequestMessage obj, global::ProtoBuf.ProtoReader source)
		{
			int num;
			while ((num = source.ReadFieldHeader()) > 0)
			{
				if (obj == null)
				{
					obj = new global::Belsavel.Core.GameContext.ReceivedRequestMessage();
					global::ProtoBuf.ProtoReader.NoteObject(obj, source);
				}
				switch (num)
				{
				case 1:
				{
					obj.requestId = source.ReadString();
					continue;
				}
				case 2:
				{
					// Read back from the same one-byte varint the writer produced for field 2.
					obj.hasAcceptedRequest = source.ReadBoolean();
					continue;
				}
				case 3:
				{
					obj.senderAccountId = source.ReadString();
					continue;
				}
				case 4:
				{
					obj.senderProfileId = source.ReadString();
					continue;
				}
				case 5:
				{
					obj.senderName = source.ReadString();
					continue;
				}
				case 6:
				{
					obj.itemId = source.ReadInt32();
					continue;
				}
				case 7:
				{
					obj.itemQuantity = source.ReadInt32();
					continue;
				}
				case 8:
				{
					obj.receivedTime = source.ReadInt32();
					continue;
				}
				case 9:
				{
					obj.senderFbuid = source.ReadString();
					continue;
				}
				case 10:
				{
					obj.facebookName = source.ReadString();
					continue;
				}
				case 11:
				{
					obj.senderLevel = source.ReadInt32();
					continue;
				}
				default:
					source.SkipField();
					continue;
				}
			}
			if (obj == null)
			{
				obj = new global::Belsavel.Core.GameContext.ReceivedRequestMessage();
				global::ProtoBuf.ProtoReader.NoteObject(obj, source);
			}
			return obj;
		}

		// Key 362: Belsavel.WorldEvent.ChangeEvents.ReceiveWorldEventPrizeChangeEventMessage.
		private static void Write(global::Belsavel.WorldEvent.ChangeEvents.ReceiveWorldEventPrizeChangeEventMessage obj, global::ProtoBuf.ProtoWriter dest)
		{
			if (((object)obj).GetType() != typeof(global::Belsavel.WorldEvent.ChangeEvents.ReceiveWorldEventPrizeChangeEventMessage))
			{
				global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::Belsavel.WorldEvent.ChangeEvents.ReceiveWorldEventPrizeChangeEventMessage), ((object)obj).GetType());
			}
			// The embedded ChangeEventMessage (field 1) and itemReward (field 3) are both optional
			// sub-items; worldEventId, threshold, userCount and forCommunity are always written.
			global::Belsavel.Core.ChangeEvents.ChangeEventMessage changeEventMessage = obj.ChangeEventMessage;
			if (changeEventMessage != null)
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, dest);
				global::ProtoBuf.SubItemToken token383 = global::ProtoBuf.ProtoWriter.StartSubItem(changeEventMessage, dest);
				Write(changeEventMessage, dest);
				global::ProtoBuf.ProtoWriter.EndSubItem(token383, dest);
			}
			int worldEventId = obj.worldEventId;
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, dest);
			global::ProtoBuf.ProtoWriter.WriteInt32(worldEventId, dest);
			// itemReward goes through the WorldEventItemRewardMessage overload, framed with header
			// 26.
			global::Belsavel.WorldEvent.WorldEventItemRewardMessage itemReward = obj.itemReward;
			if (itemReward != null)
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.String, dest);
				global::ProtoBuf.SubItemToken token386 = global::ProtoBuf.ProtoWriter.StartSubItem(itemReward, dest);
				Write(itemReward, dest);
				global::ProtoBuf.ProtoWriter.EndSubItem(token386, dest);
			}
			int threshold = obj.threshold;
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Variant, dest);
			global::ProtoBuf.ProtoWriter.WriteInt32(threshold, dest);
			int userCount = obj.userCount;
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.Variant, dest);
			global::ProtoBuf.ProtoWriter.WriteInt32(userCount, dest);
			// forCommunity is field 6, header 48, sent as 01 or 00 on every call.
			bool forCommunity = obj.forCommunity;
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(6, global::ProtoBuf.WireType.Variant, dest);
			global::ProtoBuf.ProtoWriter.WriteBoolean(forCommunity, dest);
		}

		/// <summary>
		/// Both nested fields merge into their current values; the four scalars overwrite.
		/// </summary>
		private static global::Belsavel.WorldEvent.ChangeEvents.ReceiveWorldEventPrizeChangeEventMessage Read(global::Belsavel.WorldEvent.ChangeEvents.ReceiveWorldEventPrizeChangeEventMessage obj, global::ProtoBuf.ProtoReader source)
		{
			int num;
			while ((num = source.ReadFieldHeader()) > 0)
			{
				if (obj == null)
				{
					obj = new global::Belsavel.WorldEvent.ChangeEvents.ReceiveWorldEventPrizeChangeEventMessage();
					global::ProtoBuf.ProtoReader.NoteObject(obj, source);
				}
				switch (num)
				{
				case 1:
				{
					global::ProtoBuf.SubItemToken token390 = global::ProtoBuf.ProtoReader.StartSubItem(source);
					global::Belsavel.Core.ChangeEvents.ChangeEventMessage item390 = Read(obj.ChangeEventMessage, source);
					global::ProtoBuf.ProtoReader.EndSubItem(token390, source);
					obj.ChangeEventMessage = item390;
					continue;
				}
				case 2:
				{
					obj.worldEventId = source.ReadInt32();
					continue;
				}
				case 3:
				{
					global::ProtoBuf.SubItemToken token391 = global::ProtoBuf.ProtoReader.StartSubItem(source);
					global::Belsavel.WorldEvent.WorldEventItemRewardMessage item391 = Read(obj.itemReward, source);
					global::ProtoBuf.ProtoReader.EndSubItem(token391, source);
					obj.itemReward = item391;
					continue;
				}
				case 4:
				{
					obj.threshold = source.ReadInt32();
					continue;
				}
				case 5:
				{
					obj.userCount = source.ReadInt32();
					continue;
				}
				case 6:
				{
					obj.forCommunity = source.ReadBoolean();
					continue;
				}
				default:
					source.SkipField();
					continue;
				}
			}
			if (obj == null)
			{
				obj = new global::Belsavel.WorldEvent.ChangeEvents.ReceiveWorldEventPrizeChangeEventMessage();
				global::ProtoBuf.ProtoReader.NoteObject(obj, source);
			}
			return obj;
		}

		// Key 363: Belsavel.ReplayEvent.ReplayEventDisplayInfoMessage.
		private static void Write(global::Belsavel.ReplayEvent.ReplayEventDisplayInfoMessage obj, global::ProtoBuf.ProtoWriter dest)
		{
			if (((object)obj).GetType() != typeof(global::Belsavel.ReplayEvent.ReplayEventDisplayInfoMessage))
			{
				global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::Belsavel.ReplayEvent.ReplayEventDisplayInfoMessage), ((object)obj).GetType());
			}
			// Five nested fields, all optional: three StringToStringDictionaryMessage tables at
			// fields 1 to 3 and two ReplayEventDisplayInfoHelpListMessage values at 4 and 5,
			// framed with headers 10, 18, 26, 34 and 42.
			global::Belsavel.Core.Protobuf.StringToStringDictionaryMessage displayStrings = obj.displayStrings;
			if (displayStrings != null)
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, dest);
				global::ProtoBuf.SubItemToken token393 = global::ProtoBuf.ProtoWriter.StartSubItem(displayStrings, dest);
				Write(displayStrings, dest);
				global::ProtoBuf.ProtoWriter.EndSubItem(token393, dest);
			}
			global::Belsavel.Core.Protobuf.StringToStringDictionaryMessage iconNames = obj.iconNames;
			if (iconNames != null)
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, dest);
				global::ProtoBuf.SubItemToken token395 = global::ProtoBuf.ProtoWriter.StartSubItem(iconNames, dest);
				Write(iconNames, dest);
				global::ProtoBuf.ProtoWriter.EndSubItem(token395, dest);
			}
			global::Belsavel.Core.Protobuf.StringToStringDictionaryMessage images = obj.images;
			if (images != null)
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.String, dest);
				global::ProtoBuf.SubItemToken token397 = global::ProtoBuf.ProtoWriter.StartSubItem(images, dest);
				Write(images, dest);
				global::ProtoBuf.ProtoWriter.EndSubItem(token397, dest);
			}
			global::Belsavel.ReplayEvent.ReplayEventDisplayInfoHelpListMessage tokenInfo = obj.tokenInfo;
			if (tokenInfo != null)
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.String, dest);
				global::ProtoBuf.SubItemToken token399 = global::ProtoBuf.ProtoWriter.StartSubItem(tokenInfo, dest);
				Write(tokenInfo, dest);
				global::ProtoBuf.ProtoWriter.EndSubItem(token399, dest);
			}
			global::Belsavel.ReplayEvent.ReplayEventDisplayInfoHelpListMessage leaderboardInfo = obj.leaderboardInfo;
			if (leaderboardInfo != null)
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.String, dest);
				global::ProtoBuf.SubItemToken token401 = global::ProtoBuf.ProtoWriter.StartSubItem(leaderboardInfo, dest);
				Write(leaderboardInfo, dest);
				global::ProtoBuf.ProtoWriter.EndSubItem(token401, dest);
			}
		}

		/// <summary>
		/// Each of the five cases opens a sub-item and reads into the field's current value, so
		/// reading into an existing display info updates its nested objects in place.
		/// </summary>
		private static global::Belsavel.ReplayEvent.ReplayEventDisplayInfoMessage Read(global::Belsavel.ReplayEvent.ReplayEventDisplayInfoMessage obj, global::ProtoBuf.ProtoReader source)
		{
			int num;
			while ((num = source.ReadFieldHeader()) > 0)
			{
				if (obj == null)
				{
					obj = new global::Belsavel.ReplayEvent.ReplayEventDisplayInfoMessage();
					global::ProtoBuf.ProtoReader.NoteObject(obj, source);
				}
				switch (num)
				{
				case 1:
				{
					global::ProtoBuf.SubItemToken token402 = global::ProtoBuf.ProtoReader.StartSubItem(source);
					// The existing displayStrings instance is passed in, so how incoming data
					// combines with what it holds is decided by that type's own Read.
					global::Belsavel.Core.Protobuf.StringToStringDictionaryMessage item402 = Read(obj.displayStrings, source);
					global::ProtoBuf.ProtoReader.EndSubItem(token402, source);
					obj.displayStrings = item402;
					continue;
				}
				case 2:
				{
					global::ProtoBuf.SubItemToken token403 = global::ProtoBuf.ProtoReader.StartSubItem(source);
					global::Belsavel.Core.Protobuf.StringToStringDictionaryMessage item403 = Read(obj.iconNames, source);
					global::ProtoBuf.ProtoReader.EndSubItem(token403, source);
					obj.iconNames = item403;
					continue;
				}
				case 3:
				{
					global::ProtoBuf.SubItemToken token404 = global::ProtoBuf.ProtoReader.StartSubItem(source);
					global::Belsavel.Core.Protobuf.StringToStringDictionaryMessage item404 = Read(obj.images, source);
					global::ProtoBuf.ProtoReader.EndSubItem(token404, source);
					obj.images = item404;
					continue;
				}
				case 4:
				{
					global::ProtoBuf.SubItemToken token405 = global::ProtoBuf.ProtoReader.StartSubItem(source);
					global::Belsavel.ReplayEvent.ReplayEventDisplayInfoHelpListMessage item405 = Read(obj.tokenInfo, source);
					global::ProtoBuf.ProtoReader.EndSubItem(token405, source);
					obj.tokenInfo = item405;
					continue;
				}
				case 5:
				{
					global::ProtoBuf.SubItemToken token406 = global::ProtoBuf.ProtoReader.StartSubItem(source);
					global::Belsavel.ReplayEvent.ReplayEventDisplayInfoHelpListMessage item406 = Read(obj.leaderboardInfo, source);
					global::ProtoBuf.ProtoReader.EndSubItem(token406, source);
					obj.leaderboardInfo = item406;
					continue;
				}
				default:
					source.SkipField();
					continue;
				}
			}
			if (obj == null)
			{
				obj = new global::Belsavel.ReplayEvent.ReplayEventDisplayInfoMessage();
				global::ProtoBuf.ProtoReader.NoteObject(obj, source);
			}
			return obj;
		}

		// Key 364: Belsavel.Core.ChangeEvents.ReplayEventGainInitialProgressBonusChangeEventMessage.
		private static void Write(global::Belsavel.Core.ChangeEvents.ReplayEventGainInitialProgressBonusChangeEventMessage obj, global::ProtoBuf.ProtoWriter dest)
		{
			if (((object)obj).GetType() != typeof(global::Belsavel.Core.ChangeEvents.ReplayEventGainInitialProgressBonusChangeEventMessage))
			{
				global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::Belsavel.Core.ChangeEvents.ReplayEventGainInitialProgressBonusChangeEventMessage), ((object)obj).GetType());
			}
			global::Belsavel.Core.ChangeEvents.ChangeEventMessage changeEventMessage = obj.ChangeEventMessage;
			if (changeEventMessage != null)
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, dest);
				global::ProtoBuf.SubItemToken token408 = global::ProtoBuf.ProtoWriter.StartSubItem(changeEventMessage, dest);
				Write(changeEventMessage, dest);
				global::ProtoBuf.ProtoWriter.EndSubItem(token408, dest);
			}
			// eventId, startTime and bonusAmount follow the optional ChangeEventMessage as int32
			// varints at fields 2 to 4, written even when zero.
			int eventId = obj.eventId;
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, dest);
			global::ProtoBuf.ProtoWriter.WriteInt32(eventId, dest);
			int startTime = obj.startTime;
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, dest);
			global::ProtoBuf.ProtoWriter.WriteInt32(startTime, dest);
			int bonusAmount = obj.bonusAmount;
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Variant, dest);
			global::ProtoBuf.ProtoWriter.WriteInt32(bonusAmount, dest);
		}

		/// <summary>
		/// Merges field 1 into the existing ChangeEventMessage and overwrites the three ints; ints
		/// missing from the stream keep their prior values.
		/// </summary>
		private static global::Belsavel.Core.ChangeEvents.ReplayEventGainInitialProgressBonusChangeEventMessage Read(global::Belsavel.Core.ChangeEvents.ReplayEventGainInitialProgressBonusChangeEventMessage obj, global::ProtoBuf.ProtoReader source)
		{
			int num;
			while ((num = source.ReadFieldHeader()) > 0)
			{
				if (obj == null)
				{
					obj = new global::Belsavel.Core.ChangeEvents.ReplayEventGainInitialProgressBonusChangeEventMessage();
					global::ProtoBuf.ProtoReader.NoteObject(obj, source);
				}
				switch (num)
				{
				case 1:
				{
					global::ProtoBuf.SubItemToken token412 = global::ProtoBuf.ProtoReader.StartSubItem(source);
					global::Belsavel.Core.ChangeEvents.ChangeEventMessage item412 = Read(obj.ChangeEventMessage, source);
					global::ProtoBuf.ProtoReader.EndSubItem(token412, source);
					obj.ChangeEventMessage = item412;
					continue;
				}
				case 2:
				{
					obj.eventId = source.ReadInt32();
					continue;
				}
				case 3:
				{
					obj.startTime = source.ReadInt32();
					continue;
				}
				case 4:
				{
					obj.bonusAmount = source.ReadInt32();
					continue;
				}
				default:
					source.SkipField();
					continue;
				}
			}
			if (obj == null)
			{
				obj = new global::Belsavel.Core.ChangeEvents.ReplayEventGainInitialProgressBonusChangeEventMessage();
				global::ProtoBuf.ProtoReader.NoteObject(obj, source);
			}
			return obj;
		}

		// Key 365: Belsavel.Core.ChangeEvents.ReplayEventIntroDialogSeenChangeEventMessage.
		private static void Write(global::Belsavel.Core.ChangeEvents.ReplayEventIntroDialogSeenChangeEventMessage obj, global::ProtoBuf.ProtoWriter dest)
		{
			if (((object)obj).GetType() != typeof(global::Belsavel.Core.ChangeEvents.ReplayEventIntroDialogSeenChangeEventMessage))
			{
				global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::Belsavel.Core.ChangeEvents.ReplayEventIntroDialogSeenChangeEventMessage), ((object)obj).GetType());
			}
			global::Belsavel.Core.ChangeEvents.ChangeEventMessage changeEventMessage = obj.ChangeEventMessage;
			if (changeEventMessage != null)
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, dest);
				global::ProtoBuf.SubItemToken token414 = global::ProtoBuf.ProtoWriter.StartSubItem(changeEventMessage, dest);
				Write(changeEventMessage, dest);
				global::ProtoBuf.ProtoWriter.EndSubItem(token414, dest);
			}
			// week is field 2, header 16, always written.
			int week = obj.week;
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, dest);
			global::ProtoBuf.ProtoWriter.WriteInt32(week, dest);
		}

		/// <summary>
		/// Two recognised fields: the ChangeEventMessage, merged in place, and week, overwritten;
		/// all other numbers are skipped.
		/// </summary>
		private static global::Belsavel.Core.ChangeEvents.ReplayEventIntroDialogSeenChangeEventMessage Read(global::Belsavel.Core.ChangeEvents.ReplayEventIntroDialogSeenChangeEventMessage obj, global::ProtoBuf.ProtoReader source)
		{
			int num;
			while ((num = source.ReadFieldHeader()) > 0)
			{
				if (obj == null)
				{
					obj = new global::Belsavel.Core.ChangeEvents.ReplayEventIntroDialogSeenChangeEventMessage();
					global::ProtoBuf.ProtoReader.NoteObject(obj, source);
				}
				switch (num)
				{
				case 1:
				{
					global::ProtoBuf.SubItemToken token416 = global::ProtoBuf.ProtoReader.StartSubItem(source);
					// The ChangeEventMessage overload is shared with keys 353, 356, 358, 362 and
					// 364, which all embed it as field 1.
					global::Belsavel.Core.ChangeEvents.ChangeEventMessage item416 = Read(obj.ChangeEventMessage, source);
					global::ProtoBuf.ProtoReader.EndSubItem(token416, source);
					obj.ChangeEventMessage = item416;
					continue;
				}
				case 2:
				{
					obj.week = source.ReadInt32();
					continue;
				}
				default:
					source.SkipField();
					continue;
				}
			}
			if (obj == null)
			{
				obj = new global::Belsavel.Core.ChangeEvents.ReplayEventIntroDialogSeenChangeEventMessage();
				global::ProtoBuf.ProtoReader.NoteObject(obj, source);
			}
			return obj;
		}
	}
}
