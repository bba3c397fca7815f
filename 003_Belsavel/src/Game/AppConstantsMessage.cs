/*
 * Three protobuf messages of integer settings: dialog timing and thresholds, a local-notification
 * sending window, and cooldowns and limits for third-party gifts, requests and invitations. Each
 * field is matched in serialized data by its ProtoMember number, so those numbers must stay stable
 * when fields are added or renamed.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;
using Belsavel.Core.Protobuf;
using Belsavel.Core;
using Belsavel.Core.AppConstants;
using Belsavel.Game;

namespace Belsavel.Game
{
	[Serializable]
	[ProtoBuf.ProtoContract]
	public class FacebookDialogConstantsMessage : ProtobufMessage
	{
		[ProtoMember(1)]
		public int incentivizationThreshold;
		
		[ProtoMember(2)]
		public int connectDialogInterval;
		
		[ProtoMember(3)]
		public int appStartPopupInterval;
		
		[ProtoMember(4)]
		public int appStartPopupTime;
		
		[ProtoMember(5)]
		public int appStartInboxInterval;
		
		[ProtoMember(6)]
		public int appStartInboxMinMessages;
		
		[ProtoMember(7)]
		public int maxInboxMessages;
	}

	[Serializable]
	[ProtoBuf.ProtoContract]
	public class LocalNotificationConstantsMessage : ProtobufMessage
	{
		[ProtoMember(1)]
		public int sendingWindowStartTime;

		[ProtoMember(2)]
		public int sendingWindowEndTime;
	}

	[Serializable]
	[ProtoBuf.ProtoContract]
	public class ThirdPartyConstantsMessage : ProtobufMessage
	{
		[ProtoMember(1)]
		public int giftCooldown;

		[ProtoMember(2)]
		public int requestCooldown;

		[ProtoMember(3)]
		public int invitationCooldown;

		[ProtoMember(4)]
		public int thirdPartyMessageCenterGiftRedeemHistoryLookback;

		[ProtoMember(5)]
		public int thirdPartyMessageCenterDailyGiftRedeemLimit;

		/// <summary>
		/// This field holds an item identifier, not a time or count like the other fields here.
		/// </summary>
		[ProtoMember(6)]
		public int viralGateRequestItemId;
	}
}
