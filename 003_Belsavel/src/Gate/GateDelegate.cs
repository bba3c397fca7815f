/*
 * Abstract policy that GateManager asks about reaching, passing and locking gates. By default the
 * prorated cost is the gate's RequiredGems and NewsUpdated does nothing.
 */
namespace Belsavel.Gate {
	public abstract class GateDelegate {
		public virtual int ProratedCostForGate(IGate gate) {
			return gate.RequiredGems;
		}

		public abstract void SetupGateChecker();
		public abstract void DestroyGateChecker();

		public abstract bool CanReachGate(IGate gate);
		public abstract bool HasPassedGate(IGate gate);
		public abstract bool IsLockedByGate(int sourceId);

		public virtual void NewsUpdated() {}
	}
}
