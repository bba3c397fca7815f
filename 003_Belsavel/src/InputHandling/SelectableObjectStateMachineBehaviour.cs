/*
 * Base for animator state behaviours that act when their SelectableObject is selected. Entering
 * the state subscribes to SelectionManager, and leaving the state or being destroyed unsubscribes.
 * Subclasses implement OnObjectSelected, and any override of SetupState or CleanupState should
 * call base to keep the subscription in step.
 */
using Belsavel.Core;
using UnityEngine;

namespace Belsavel.InputHandling
{
	public abstract class SelectableObjectStateMachineBehaviour : StateMachineBehaviour, ISelectionSubscriber
	{
		public SelectableObject SelectableObject { get; set; }

		private bool _isSetup;

		public override void OnStateEnter (Animator animator, AnimatorStateInfo animatorStateInfo, int layerIndex)
		{
			SetupState();
		}

		public override void OnStateExit (Animator animator, AnimatorStateInfo animatorStateInfo, int layerIndex)
		{
			HandleCleanup();
		}

		private void OnDestroy()
		{
			HandleCleanup();
		}

		protected virtual void SetupState()
		{
			_isSetup = true;
			SelectionManager.Instance.AddSubscriber(this);
		}

		private void HandleCleanup()
		{
			// _isSetup lets cleanup run only once per setup, so a state exit followed by OnDestroy
			// does not unsubscribe twice.
			if (!_isSetup)
			{
				return;
			}
			CleanupState();
			_isSetup = false;
		}

		protected virtual void CleanupState()
		{
			if (!SelectionManager.IsInstantiated())
			{
				return;
			}
			SelectionManager.Instance.RemoveSubscriber(this);
		}

		void ISelectionSubscriber.OnManagedSelection()
		{
			// The callback comes for any selection, so this passes only when its own object is the
			// one selected. SelectableObject must already be assigned at this point.
			if (!SelectionManager.Instance.IsSelected(SelectableObject.gameObject))
			{
				return;
			}
			OnObjectSelected();
		}

		void ISelectionSubscriber.OnManagedDeselection()
		{
		}

		bool ISelectionSubscriber.IsActive()
		{
			return true;
		}

		protected abstract void OnObjectSelected();
	}
}
