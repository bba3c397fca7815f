using UnityEngine;

namespace Belsavel.DisplayNotice.UI {
	/// <summary>
	/// Groups a RateThisGameNoticeViewController and a RateThisGameNoticeMessage in one plain
	/// object.
	/// </summary>
	public class RateThisGameNoticeViewConfig {
		public RateThisGameNoticeViewController controller;
		public RateThisGameNoticeMessage message;
	}
}
