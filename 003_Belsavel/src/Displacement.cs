/*
 * Shakes the object's local position: AddVelocity adds an impulse scaled by 30, and FixedUpdate
 * integrates, damps and applies the offset until it falls below 0.001, then stops.
 */
using UnityEngine;

public class Displacement : MonoBehaviour
{
	private static float FX_SCALE = 30.0f;
	private static float MAX_FX_OFFSET_LENGTH = 0.4f;

	private static float FX_OFFSET_VELOCITY_DAMPENING = 0.8f;
	private static float FX_OFFSET_DAMPENING = 0.92f;
	private Vector3 _offset;
	private Vector3 _velocity;
	private bool _isAnimating;

	void Start()
	{
		_offset = Vector3.zero;
		_velocity = Vector3.zero;
		_isAnimating = true;
	}
	
	void FixedUpdate()
	{
		if (!_isAnimating)
			return;

		_offset += _velocity * Time.fixedDeltaTime;
		_velocity *= FX_OFFSET_VELOCITY_DAMPENING;
		
		_offset *= FX_OFFSET_DAMPENING;
		// Clamping to 0.4 also drops the velocity, so the offset then only decays back from the
		// limit.
		if (_offset.magnitude > MAX_FX_OFFSET_LENGTH) {
			_offset = _offset.normalized * MAX_FX_OFFSET_LENGTH;
			_velocity = Vector3.zero;
		}
		
		if (_offset.magnitude < 0.001f) {
			_offset = Vector3.zero;
			_isAnimating = false;
		}
		
		transform.localPosition = _offset;
	}
	
	public void AddVelocity(Vector3 velocity)
	{
		_velocity += velocity * FX_SCALE;
		_isAnimating = true;
	}
}
