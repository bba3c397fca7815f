/*
 * Decides when a tutorial dialog step may end, using the message's dismiss settings, a data source
 * that reports whether the view was dismissed, and a stopwatch for an optional timeout.
 * StartAutoAdvanceTimer must be called for the timeout to count.
 */
using System.Diagnostics;

namespace Belsavel.Tutorials {
	public class TutorialActionDialogInfo : ITutorialActionInfo {
		private ITutorialActionDialogDataSource _datasource;

		#region Private Data Members
		private bool _requireDismiss;
		private int _dismissAfterMs;
		private Stopwatch _stopwatch;

		#endregion

		#region Initialization
		public TutorialActionDialogInfo( TutorialActionMessage message, ITutorialActionDialogDataSource datasource ) {
			_datasource = datasource;
			LoadFromMessage( message );
		}

		public void LoadFromMessage( TutorialActionMessage message ) {
			_requireDismiss = message.dialogInfo.requireDismiss;
			_dismissAfterMs = message.dialogInfo.dismissAfterMs;
			_stopwatch = new Stopwatch();
		}

		#endregion

		#region Public Methods

		public void StartAutoAdvanceTimer() {
			// A zero or negative delay means there is no timeout, so the stopwatch is never
			// started.
			if ( _dismissAfterMs <= 0 ) {
				return;
			}

			_stopwatch.Start();
		}

		public bool IsExitConditionMet() {
			if ( !_requireDismiss ) {
				// No dismiss requirement. Assume its met.
				return true;
			}

			if ( _datasource.IsViewDismissed ) {
				// View no longer active. Assume its met.
				return true;
			}

			// Example: with dismissAfterMs set to 3000, the step ends once more than 3000 ms have
			// passed since StartAutoAdvanceTimer.
			if ( _dismissAfterMs > 0 && _stopwatch.ElapsedMilliseconds > _dismissAfterMs ) {
				// timeout. Conditions met.
				return true;
			}

			return false;
		}

		#endregion
	}
}
