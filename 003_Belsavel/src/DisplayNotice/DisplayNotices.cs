using System;
using System.Collections.Generic;
using Belsavel.Core;
using Belsavel.UI;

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

		/// <summary>
		/// Gives each notice to a new controller of the class the notice names and queues it with
		/// the other background dialogs, in the server's order. Notices whose controller is not
		/// in the game are skipped.
		/// </summary>
		public void PresentNotices()
		{
			foreach (var notice in Notices)
			{
				var message = notice as INoticeMessage;
				var type = message != null && message.ControllerNamespaceAndClassName != null ? Type.GetType(message.ControllerNamespaceAndClassName) : null;
				var controller = type != null ? Activator.CreateInstance(type) as INoticeViewController : null;
				if (controller != null)
				{
					controller.SetNoticeMessage(message);
					controller.Present(ViewPresentation.Background);
				}
			}
		}

		protected override void HandleOnDispose()
		{
			_instance = null;
			base.HandleOnDispose();
		}
	}
}
