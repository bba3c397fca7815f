using System;
using System.Collections.Generic;
using ProtoBuf;
using Belsavel.Core.Protobuf;
using Belsavel.Core;
using Belsavel.Core.AppConstants;
using Belsavel.Game;

namespace Belsavel.Game
{
	/// <summary>
	/// Server-sent settings. Each ProtoMember number is the field's identity in the payload, so
	/// renumbering or reusing a number makes existing data decode into the wrong field. New fields
	/// need unused numbers.
	/// </summary>
	[Serializable]
	[ProtoBuf.ProtoContract]
	public class AppConstantsMessage : ProtobufMessage, ISharedConstants
	{
		/// <summary>
		/// Satisfies ISharedConstants by exposing the field directly. It is null when the payload
		/// omits field 1.
		/// </summary>
		public SharedConstantsMessage SharedConstants
		{
			get { return this.sharedConstants; }
		}
	
		/// <summary>
		/// Fields absent from the payload keep their defaults: zero for numbers, false for flags,
		/// null for strings and messages.
		/// </summary>
		[ProtoMember(1)]
		public SharedConstantsMessage sharedConstants;
		
		[ProtoMember(2)]
		public int leaderboardCacheTime;

		[ProtoMember(3)]
		public TileToPrefabMapMessage tilePrefabs;

		[ProtoMember(4)]
		public int energyRefillItemId;

		[ProtoMember(5)]
		public int energyRecoveryTime;

		[ProtoMember(6)]
		public int energyIncrement;

		[ProtoMember(7)]
		public IntToIntDictionaryMessage scores;

		[ProtoMember(8)]
		public bool autoLoginSocialPlatform;

		[ProtoMember(9)]
		public StringToStringDictionaryMessage qualityTieredAssets;
		
		[ProtoMember(10)]
		public AssetQuality deviceTier;

		[ProtoMember(11)]
		public LocalNotificationConstantsMessage localNotificationConstants;

		/// <summary>
		/// protobuf-net writes no entry for an empty list, so after decoding this and the other
		/// lists may be null rather than empty.
		/// </summary>
		[ProtoMember(12)]
		public List<LocalNotificationMessage> localNotifications;

		[ProtoMember(13)]
		public int facebookInitialLoginBonusFavor;

		[ProtoMember(14)]
		public int giftItemId;

		[ProtoMember(15)]
		public FacebookDialogConstantsMessage facebookDialogConstants;

		[ProtoMember(16)]
		public int extraMovesItemId;

		[ProtoMember(17)]
		public int boostSlotsMaxCount;

		[ProtoMember(18)]
		public int maxGiftsAcceptedPerDay;

		[ProtoMember(19)]
		public int newsRefreshInterval;

		[ProtoMember(20)]
		public int groupDataRefreshInterval;

		[ProtoMember(21)]
		public IntToStringDictionaryMessage bigText;

		[ProtoMember(22)]
		public bool disableFBInvites;

		[ProtoMember(23)]
		public string saleProductId;

		[ProtoMember(24)]
		public int saleDialogCooldown;

		[ProtoMember(25)]
		public int minPackageDownloadLevel;

		[ProtoMember(26)]
		public List<string> loadingScreenImages;

		[ProtoMember(27)]
		public bool disableUpsellFBIncentivization;

		[ProtoMember(28)]
		public int minLevelForQuests;

		[ProtoMember(29)]
		public int minLevelForReplayKit;

		[ProtoMember(30)]
		public AnimationsMessage animations;

		[ProtoMember(31)]
		public int miningMinScrollPreventingRowsAtBottom;

		[ProtoMember(32)]
		public int miningMinScrollRows;

		/// <summary>
		/// The radius fields (33 to 37) and the magnitude fields (38 to 41) are separate numbers,
		/// so each tile action's radius and magnitude arrive as two independent values.
		/// </summary>
		[ProtoMember(33)]
		public float defaultDeformRadius;

		[ProtoMember(34)]
		public float matchDeformRadius;

		[ProtoMember(35)]
		public float bombDeformRadius;

		[ProtoMember(36)]
		public float lineBlastDeformRadius;

		[ProtoMember(37)]
		public float swapDeformRadius;

		[ProtoMember(38)]
		public float defaultDeformMagnitude;

		[ProtoMember(39)]
		public float matchDeformMagnitude;

		[ProtoMember(40)]
		public float bombDeformMagnitude;

		[ProtoMember(41)]
		public float swapDeformMagnitude;

		[ProtoMember(42)]
		public List<string> fakeLeaderboardNames;

		[ProtoMember(43)]
		public List<float> fakeLeaderboardMultipliers;

		[ProtoMember(44)]
		public int infiniteEnergyItemId;

		[ProtoMember(45)]
		public int defaultVortexCount;

		[ProtoMember(46)]
		public ThirdPartyConstantsMessage thirdPartyConstants;

		[ProtoMember(47)]
		public StringToIntDictionaryMessage idleAnimationProbabilities;
	}

	/// <summary>
	/// Nested settings keep their own field numbering, starting again at 1 within each message.
	/// </summary>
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
	}

	[Serializable]
	[ProtoBuf.ProtoContract]
	public class TileToPrefabMapMessage : ProtobufMessage
	{
		/// <summary>
		/// Maps keyed by int to string; a missing key or a null map means the server sent no entry
		/// for that tile, and callers must handle both.
		/// </summary>
		[ProtoMember(1)]
		public IntToStringDictionaryMessage normalTiles;

		[ProtoMember(2)]
		public IntToStringDictionaryMessage rowBlasterTiles;

		[ProtoMember(3)]
		public IntToStringDictionaryMessage columnBlasterTiles;

		[ProtoMember(4)]
		public IntToStringDictionaryMessage crossBlasterTiles;

		[ProtoMember(5)]
		public IntToStringDictionaryMessage bombTiles;

		/// <summary>
		/// Unlike its siblings, this is a single string rather than a map, so every tile of this
		/// kind gets the same value.
		/// </summary>
		[ProtoMember(6)]
		public string typeDestroyerTile;

		[ProtoMember(7)]
		public IntToStringDictionaryMessage propertyTiles;

		[ProtoMember(8)]
		public IntToStringDictionaryMessage blasterExplodeArmParticles;

		[ProtoMember(9)]
		public IntToStringDictionaryMessage blasterExplodeCenterParticles;

		[ProtoMember(10)]
		public IntToStringDictionaryMessage bombExplodeParticles;

		[ProtoMember(11)]
		public IntToStringDictionaryMessage blasterSquishCenterParticles;

		[ProtoMember(12)]
		public IntToStringDictionaryMessage vortexColoredTiles;

		[ProtoMember(13)]
		public IntToStringDictionaryMessage vortexTileSlotPropertyTiles;
	}
}
