/*
 * Spawns one or more flying object views for a single flying-object config and relays their events
 * to the config's callbacks. ShowView requests a view per count from a named view manager,
 * configuring each with its index and this controller as delegate before showing it. The views
 * then call back OnPlayBegan and OnAnimationComplete. Dismiss cancels every outstanding request
 * and hides every loaded view.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

using Belsavel.Rewards.FlyingObject;

namespace Belsavel.UI
{
	public class FlyingObjectViewController : IFlyingObjectViewDelegate
	{
		public static void Present(FlyingObjectViewController controller)
		{
			controller.ShowView();
		}

		public FlyingObjectViewController(IFlyingObjectConfig config)
		{
            _config = config;
		}
		
		public void ShowView()
		{
            // An invalid config creates no views but still fires all of its callbacks.
            if (!_config.IsValid())
            {
                _config.CallAllCallbacks();
                return;
            }

            int remainder = _config.count;
            string viewManagerName = ViewManagerRegistry.MainViewManagerName;
            if (!string.IsNullOrEmpty(_config.viewManagerName))
            {
                viewManagerName = _config.viewManagerName;
            }

            // The do-while issues at least one request, so a count of zero or less still yields
            // one view with index 0. For count 3, remainder runs 3, 2, 1 and the indexes are 0, 1,
            // 2.
            do
            {
                // Declared inside the loop so each load callback captures its own index instead of
                // the loop's final value.
                var index = _config.count - remainder;
                // Every request and every loaded view is kept, so Dismiss cancels all requests
                // and hides all views that loaded.
                _loadRequest = ViewManagerRegistry
                    .NamedViewManager(viewManagerName)
                    .ReuseOrCreate<ReusableView>(_config.prefabName,
                                      reusableView =>
                    {
                        _view = reusableView.GetComponent<IFlyingObjectView>();
                        _views.Add(_view);

                        var viewConfig = new FlyingObjectViewConfig
                        {
                            Config = _config,
                            Index  = index,
                            Delegate = this
                        };
                        _view.Configure(viewConfig);

                        reusableView.Show();
                    });
                _loadRequests.Add(_loadRequest);
                remainder -= 1;
            } while (remainder > 0);
		}
		
		public void Dismiss()
		{
            foreach (var loadRequest in _loadRequests)
            {
                loadRequest.Cancel();
            }
            _loadRequests.Clear();
			foreach (var view in _views)
			{
				if (view != null)
				{
					view.Hide();
				}
			}
			_views.Clear();
			// With _view null, OnAnimationComplete ignores views that finish after dismissal.
			_view = null;
		}
		
		public void OnPlayBegan(IFlyingObjectView view)
		{
            // Fires per view when its tween starts, which is after its delay rather than when it
            // loads.
            if (_config.viewLoadedCallback != null)
            {
                _config.viewLoadedCallback(view.gameObject);
            }
		}
		
		public void OnAnimationComplete(int index)
		{
            if (_view == null)
            {
                return;
            }

            // Progress is reported only for indexes from 0 to count minus 1.
            if (index < _config.count && index >= 0 && _config.count != 0 && _config.progressCallback != null)
            {
				_config.progressCallback(index);
			}
		
			// Completion follows the highest index, e.g. index 2 when count is 3; with count 0 the
			// single view made by the do-while triggers it.
			if (index == _config.count - 1 || _config.count == 0)
			{
                if (_config.completionCallback != null)
                {
                    _config.completionCallback();
                }
			}
		}
		
        private IFlyingObjectConfig _config;
        private IFlyingObjectView   _view;
        private ViewLoadRequest     _loadRequest;
        private readonly List<IFlyingObjectView> _views = new List<IFlyingObjectView>();
        private readonly List<ViewLoadRequest>   _loadRequests = new List<ViewLoadRequest>();
	}
}
