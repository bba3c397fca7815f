using Belsavel.Core;
using Belsavel.Social;
using UnityEngine;
using UnityEngine.UI;

namespace Belsavel.Game
{
	/// <summary>
	/// A player's picture on the world map: the Facebook profile picture of fbuid in the Image
	/// below, or defaultImage in the sprite renderer when the map item has no Image.
	/// </summary>
	public class LevelsLeaderboardMapItemView : MonoBehaviour
	{
		public class Config
		{
			public string fbuid;
			public string defaultImage;
		}

		public Config CurrentConfig { get; private set; }

		public void Configure(Config config)
		{
			CurrentConfig = config;
			var image = GetComponentInChildren<Image>(true);
			if (image != null)
			{
				StartCoroutine(FacebookHelper.Instance.DownloadProfileImageForFbuid(config.fbuid, "square", image, config.defaultImage));
				return;
			}
			var spriteRenderer = GetComponentInChildren<SpriteRenderer>(true);
			if (spriteRenderer != null && !string.IsNullOrEmpty(config.defaultImage))
			{
				spriteRenderer.AsyncLoadSprite(config.defaultImage);
			}
		}
	}
}
