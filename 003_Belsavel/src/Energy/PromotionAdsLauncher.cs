using System.Collections.Generic;
using UnityEngine;

namespace Belsavel.Energy
{
	/// <summary>
	/// Opens a promoted app through its URL handler when it is installed, else its install page.
	/// Apps count as installed once registered with MarkInstalled; the player asks no operating
	/// system, so none is installed otherwise.
	/// </summary>
	public class PromotionAdsLauncher : MonoBehaviour
	{
		private static readonly HashSet<string> _installedAppHandlers = new HashSet<string>();

		public static void MarkInstalled(string appHandler)
		{
			if (!string.IsNullOrEmpty(appHandler))
			{
				_installedAppHandlers.Add(appHandler);
			}
		}

		public bool CheckAppInstalled(string appHandler)
		{
			return !string.IsNullOrEmpty(appHandler) && _installedAppHandlers.Contains(appHandler);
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
