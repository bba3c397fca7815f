/*
 * On Awake, deactivates and destroys its own GameObject when AppConfig.Instance.Points is 0 or 51.
 */
using UnityEngine;
using Belsavel.Core;
using Belsavel.Core.Initialization;

namespace Belsavel.Game
{
	public class WorldMapOverlays : MonoBehaviour
	{
		private void Awake()
		{
			if (AppConfig.Instance.Points == 0 ||
			    AppConfig.Instance.Points == 51)
			{
				gameObject.SetActive(false);

				Destroy(gameObject);
			}
		}
	}
}
