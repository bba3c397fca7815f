/*
 * Holds an experience amount fixed when the event is built.
 */
namespace Belsavel.Events {
	class HaveExpEvent {
		public HaveExpEvent (long exp)
		{
			Exp = exp;
		}

		public long Exp {get; private set; }
	}
}
