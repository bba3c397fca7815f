/*
 * Pooled view controller lifecycle: present, refresh and dismiss.
 */
using Belsavel.UI;

namespace Belsavel.UI
{
	public interface IPoolableViewController
	{
		void Present();
		void Refresh();
		void Dismiss();
	}
}
