using System;
using UnityEngine;

namespace Belsavel.Core
{
	/// <summary>
	/// Raises DeviceOrientationChanged when the screen turns between portrait and landscape,
	/// checked once per frame from the screen size.
	/// </summary>
	public class DeviceOrientationEventManager : Singleton<DeviceOrientationEventManager>
	{
		public event Action DeviceOrientationChanged;

		private bool _isLandscape;

		public bool IsLandscape
		{
			get { return _isLandscape; }
		}

		private void Awake()
		{
			_isLandscape = Screen.width > Screen.height;
		}

		private void Update()
		{
			bool isLandscape = Screen.width > Screen.height;
			if (isLandscape == _isLandscape)
			{
				return;
			}
			_isLandscape = isLandscape;
			if (DeviceOrientationChanged != null)
			{
				DeviceOrientationChanged();
			}
		}
	}
}
