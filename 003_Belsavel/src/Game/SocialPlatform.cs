/*
 * Exposes the leaderboard ids held in the game-context message data: one global id and a map from
 * int keys to world ids.
 */
using System.Collections.Generic;
using Belsavel.PushNotifications;
using MiniJSON;
using Belsavel.Core;

namespace Belsavel.Game
{
    public class SocialPlatform : GameContextModel<SocialPlatformMessage, SocialPlatform>
	{
		public SocialPlatform()
		{
		}

		public string GlobalLeaderboardId 
		{ 
			get 
			{ 
				return Data.globalLeaderboardId;
			} 
		}

		public Dictionary<int, string> WorldLeaderboardIds 
		{
			get 
			{ 
				// Null when the message carries no world list.
				if(Data.worldLeaderboardIds == null)
				{
					return null;
				}
				return Data.worldLeaderboardIds.data;
			} 
		}
	}
}
