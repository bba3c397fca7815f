using UnityEngine;

namespace Belsavel.DisplayNotice.UI {
	/// <summary>
	/// Groups a MandatoryNoticeViewController and a MandatoryNoticeMessage in one plain object.
	/// </summary>
	public class MandatoryNoticeViewConfig {
		public MandatoryNoticeViewController controller;
		public MandatoryNoticeMessage message;
	}
}
