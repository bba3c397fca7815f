/*
 * Hides its view a set number of seconds after the view starts showing, by subscribing to the
 * ViewShowHideHelper's show and hide events. Each show-begin starts a timer that calls DoHideView.
 * A hide-begin or a return to the pool stops pending timers, so an early hide or a recycle cannot
 * trigger a late dismissal.
 */
using System.Collections;
using Belsavel.Core;
using UnityEngine;

namespace Belsavel.UI
{
    [RequireComponent( typeof( ViewShowHideHelper ) )]
    public class DismissViewAfterDelay : MonoBehaviour, IRecyclable, IViewEventSubscriber, IViewShowBeginSubscriber, IViewHideBeginSubscriber
    {
        [SerializeField]
        ViewShowHideHelper _viewShowHideHelper = null;

        [SerializeField]
        float _dismissDelay = 3.0f;

        public float DismissDelay
        {
            get
            {
                return _dismissDelay;
            }
            set
            {
                _dismissDelay = value;
            }
        }

        void Awake()
        {
            if ( _viewShowHideHelper == null )
            {
                _viewShowHideHelper = this.GetRequiredComponent<ViewShowHideHelper>();
            }
            _viewShowHideHelper.Subscribe( this );
        }

        void OnDestroy()
        {
            _viewShowHideHelper.Unsubscribe( this );
        }

        public void OnReuse()
        {
        }

        public void OnStore()
        {
            StopAllCoroutines();
        }

        public void OnViewShowBegin( GameObject view )
        {
            // The delay is read when the view shows, so changing DismissDelay affects only the
            // next showing.
            StartCoroutine( DismissAfterDelay( _dismissDelay ) );
        }

        public void OnViewHideBegin( GameObject view )
        {
            StopAllCoroutines();
        }

        IEnumerator DismissAfterDelay( float delay )
        {
            yield return new WaitForSeconds( delay );
            _viewShowHideHelper.DoHideView();
        }
    }
}
