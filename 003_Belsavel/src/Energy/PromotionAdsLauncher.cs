using UnityEngine;

namespace Belsavel.Energy
{
	/// <summary>
	/// Opens a promoted app through its URL handler when it is installed, else its install page.
	/// </summary>
	public class PromotionAdsLauncher : MonoBehaviour
	{
		public bool CheckAppInstalled(string appHandler)
		{
			return false;
		}

		public void LaunchOrInstall(string appHandler, string installUrl)
		{
			if (CheckAppInstalled(appHandler))
			{
				Application.OpenURL(appHandler);
			}
			else if (!string.IsNullOrEmpty(installUrl))
			{
				Application.OpenURL(installUrl);
			}
		}
	}
}
