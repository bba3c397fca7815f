/*
 * Makes a tile's quad lag and spring back as its object moves. FixedUpdate advances a damped
 * spring point plus a vertical bounce offset. Update then moves the mesh's two top corners to
 * follow that point while the bottom corners stay fixed. Once everything settles, the component
 * disables itself until ResetActivation turns it on again.
 */
using UnityEngine;

public class TilePhysics : MonoBehaviour {
	public static float kNormalTileGravity = 25f;
	private Vector3 _springPosition;
	private Vector3 _bounceVelocity;
	private Vector3 _bounceOffset;
	private Vector3 _springVelocity;
	private MeshFilter _meshFilter;
	private Vector3[] _vertices;
	
	public float bounceDampeningFactor = 3f;
	public float minimumBounceSpeed = 0.25f;
	public float maxStretch = 0.2f;
	public float elasticity=450f;
	public float springDampeningFactor=0.99999f;
	
	void Start () {
		Initialize();
	}
	
	public void Initialize() {
		_springPosition=transform.position;
		// Only indices 0 and 2, the bottom corners, are set here; UpdateMesh rewrites 1 and 3 each
		// frame, so one array is reused.
		_vertices=new Vector3[4];
		_vertices[0].Set(-0.5f, -0.5f, 0);
		_vertices[2].Set(0.5f, -0.5f, 0);
		_meshFilter = GetComponentInChildren<MeshFilter>();
	}
	
	void FixedUpdate () {
		UpdateSpring();
	}
	
	void Update() {
		UpdateMesh();
	}
	/// <summary>
	/// It only acts on a disabled component, restarting the spring from the current position;
	/// passing false changes nothing.
	/// </summary>
	public void ResetActivation(bool isActive) {
		if(isActive && enabled==false) {
			enabled=true;
			Reset();
		}
	}
	void Reset() {
		_springPosition = transform.position;
		_bounceOffset = Vector3.zero;
		_springVelocity = Vector3.zero;
		_bounceVelocity = Vector3.zero;
	}
	void UpdateSpring() {
		float time=Time.deltaTime;
		bool spring=true;
		// Settling needs bounce speed, bounce offset and spring speed all at or below 0.01, and
		// the spring point within 0.001 of the transform.
		if (System.Math.Abs(_bounceVelocity.y) <= .01f && System.Math.Abs(_bounceOffset.y) <= .01f && _springVelocity.magnitude <= .01f)
		{
			if ((_springPosition - transform.position).magnitude <= .001f)
			{
				spring=false;
			}
		}
		if(spring==false) {
			Reset();
			enabled=false;
			return;
		}
		// Gravity here drives the offset toward +y, and crossing zero counts as hitting the
		// ground.
		_bounceVelocity += new Vector3(0f,kNormalTileGravity*time, 0f);
		_bounceOffset += _bounceVelocity * time;

		if (_bounceOffset.y > 0) {
			if (_bounceVelocity.magnitude > minimumBounceSpeed) {
				//Bounces the visuals off the ground by inverting the velocity
				_bounceOffset = Vector3.zero;
				// The velocity is reversed and divided by bounceDampeningFactor; the default of 3
				// leaves a third of the incoming speed.
				_bounceVelocity = new Vector3(0, -_bounceVelocity.y / bounceDampeningFactor, 0);
			} else {	//Kill the bounce if bouncing is too slow
				_bounceVelocity = Vector3.zero;
				_bounceOffset = Vector3.zero;
			}
		}
		Vector3 tmp=((transform.position + _bounceOffset - _springPosition)*elasticity);
		_springVelocity += (tmp)* time;		//Hooke's law
		// The decay is raised to the step time, so damping per second does not depend on step
		// size: with the default 0.99999 and a 0.02 s step, the factor is about 0.794 per step.
		_springVelocity *= (float)System.Math.Pow(1- springDampeningFactor,time);
		_springPosition += _springVelocity * time;
		Vector3 deltaV = _springPosition + _bounceOffset - transform.position;
		float magnitude = deltaV.magnitude;
		if (magnitude > maxStretch)
		{
			//Red tile bounced too far, pull it back within max stretch
			deltaV = deltaV * maxStretch / magnitude;
			_springPosition = transform.position + _bounceOffset + deltaV;
		}
	}
	void UpdateMesh() {
		Vector3 relativeSpringPosition=_springPosition-transform.position;
		_vertices[1].Set(0.5f+relativeSpringPosition.x, 0.5f+relativeSpringPosition.y, 0);
		_vertices[3].Set(-0.5f+relativeSpringPosition.x, 0.5f+relativeSpringPosition.y, 0);
		_meshFilter.mesh.vertices = _vertices;
	}
}
