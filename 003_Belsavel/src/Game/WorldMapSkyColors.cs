/*
 * Holds inspector-set top sky and bottom ground colors for a world map.
 */
using UnityEngine;

namespace Belsavel.Game
{
	public class WorldMapSkyColors : MonoBehaviour {
		public Color topSkyColor;
		public Color bottomGroundColor;
	}
}
