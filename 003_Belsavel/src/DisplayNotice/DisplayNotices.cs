using System.Collections.Generic;
using Belsavel.Core;

namespace Belsavel.DisplayNotice
{
	/// <summary>
	/// The notices the server wants shown, from the "DisplayNotices" game context property.
	/// </summary>
	public class DisplayNotices : GameContextModel<DisplayNoticesMessage>
	{
		private static DisplayNotices _instance;
		public static DisplayNotices Instance
		{
			get
			{
				if (_instance == null)
				{
					_instance = new DisplayNotices();
				}
				return _instance;
			}
		}

		/// <summary>
		/// Empty, never null, while no notices are loaded.
		/// </summary>
		public List<object> Notices
		{
			get { return Data != null && Data.displayNotices != null ? Data.displayNotices : new List<object>(); }
		}

		protected override void HandleOnDispose()
		{
			_instance = null;
			base.HandleOnDispose();
		}
	}
}
