/*
 * Shows a pooled arrow view pointing at a target transform and keeps it attached there. Present
 * calls ShowView, which asks the main view manager for the view. When the view begins showing, it
 * is rotated to the chosen direction and given a follow component. Dismiss hides it, even if it
 * comes before the view arrives.
 */
using Belsavel.UI;
using UnityEngine;
using Belsavel.Core;
using SimpleJSON;

namespace Belsavel.CellBoard 
{
	public class BouncingArrowViewController : IViewEventSubscriber, IViewShowBeginSubscriber, IViewDismissSubscriber
	{
		private ReusableView _view;
		
		Transform _targetTransform;
		Direction _direction;
		Vector3 _offset;
		bool _destroyIfTargetLost;
		
		/// <summary>
		/// Set by Dismiss and cleared by ShowView, so the ReuseOrCreate callback can tell that a
		/// dismiss came first.
		/// </summary>
		bool _hasAlreadyDismissed;
		
		//PRESENT

		public static void Present(BouncingArrowViewController controller)
		{
			controller.ShowView();
		}
		
		public BouncingArrowViewController(Transform targetTransform, Direction direction = Direction.Down, Vector3 offset = new Vector3(), bool destroyIfTargetLost = false)
		{
			_targetTransform = targetTransform;
			_direction = direction;
			_offset = offset;
			_destroyIfTargetLost = destroyIfTargetLost;
		}
		
		private void ShowView()
		{
			_hasAlreadyDismissed = false;
			ViewManagerRegistry.MainViewManager.ReuseOrCreate<ReusableView>("BouncingArrow", delegate(ReusableView view)
			{
				_view = view;
				
				// If Dismiss ran first, _view was still null and nothing was hidden, so calling
				// Dismiss now hides the view just received.
				if (_hasAlreadyDismissed == false)
				{
					_view.SubscribeToViewEvents(this);
					_view.Show();
				}
				else
				{
					Dismiss();
				}
			});
		}
		
		public void OnViewShowBegin(GameObject view)
		{
			SetViewDirection(view);
			SetFollow(view);
		}
		
		public void OnViewDismiss (GameObject view) 
		{
			// Clearing _view makes a later Dismiss skip Hide.
			_view.UnsubscribeToViewEvents(this);
			_view = null;
		}
		
		private void SetViewDirection(GameObject view)
		{
			view.transform.rotation = Quaternion.identity;
			
			// Rotation is about Z from identity: Down stays unrotated, Up turns 180 degrees, Right
			// 90 and Left 270.
			switch (_direction)
			{
				case Direction.Down:
				break;
				
				case Direction.Up :
					view.transform.Rotate(new Vector3(0, 0, 180));
				break;
				
				case Direction.Right :
					view.transform.Rotate(new Vector3(0, 0, 90));
				break;
				
				case Direction.Left :
					view.transform.Rotate(new Vector3(0, 0, 270));
				break;
			}
		}

		private void SetFollow(GameObject view)
		{
			IFollowUIObject followUI;
			
			// The cast is false for a plain Transform or a null or destroyed target, which gets
			// the Transform follower; removing the other type leaves a reused view with one
			// follower.
			if(_targetTransform as RectTransform)
			{
				followUI = view.GetOrAddComponent<FollowRectTransformUIObject>();
				view.RemoveComponent<FollowTransformUIObject>();
			}
			else
			{
				followUI = view.GetOrAddComponent<FollowTransformUIObject>();
				view.RemoveComponent<FollowRectTransformUIObject>();
			}
			
			followUI.TargetTransform = _targetTransform;
			followUI.Offset = _offset;
			followUI.DestroyIfTargetLost = _destroyIfTargetLost;
		}
		
		public void Dismiss()
		{
			if (_view != null)
				_view.Hide();
			
			_hasAlreadyDismissed = true;
		}
	}
}
