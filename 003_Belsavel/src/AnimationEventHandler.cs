using UnityEngine;
using UnityEngine.Events;

///
/// This script (AnimationEventHandler) is set up to allow the developer to connect events to an animation being 
/// 'played out' within unity5. The classic example of this being the character (be it enemy or a nemesis) 'attacking' the 
/// player sprite. Another would simply be a character opening or closing their mouth. This way the 
/// developer is able to better match the timing of the dialog to what is going on in the associated animations
/// without manually using timers or wait for seconds. Simnply Animate well, know what you want the animations to do, share
/// a reference to this class within a sprites GameObject to connect a 'quasi' code behind animation hanlder. 
///

public class AnimationEventHandler : MonoBehaviour
{
	/// serialized public reference that will be invoked when the animation event trigger is handled
	[SerializeField]
	private UnityEvent _animationTriggerEvent;	
		
	/// handle when the an animation event is triggered at this object.
	/// note: in order to use this you will need to create an 
	/// empty animation at the end of an animation sequence that will call an event. This is how you have fine
	/// control over the timing of the dialog relevant to the animations played.
	public void OnAnimationEventTriggered()
	{
		// Animation clip events call OnAnimationEventTriggered by name, so renaming it or adding
		// parameters breaks existing clips. With no listeners attached, Invoke does nothing.
		if (_animationTriggerEvent != null) {
			_animationTriggerEvent.Invoke();
		}
	}
}
