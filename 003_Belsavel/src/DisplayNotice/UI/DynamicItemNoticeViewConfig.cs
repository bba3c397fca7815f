/*
 * Pairs a notice view controller with a notice message in public fields, both null until assigned.
 */
namespace Belsavel.DisplayNotice.UI
{
	public class DynamicItemNoticeViewConfig
	{
		public DynamicItemNoticeViewController controller;

		public DynamicItemNoticeMessage message;
	}
}
