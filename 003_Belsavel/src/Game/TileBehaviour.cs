/*
 * Animates a board tile each frame according to its Tile.State: hint tiles pulse their scale,
 * swapping, shuffling, conveyor and touched tiles glide toward tile.destination, and bouncing
 * tiles rise and fall under gravity until they settle. Update dispatches on the state and then
 * stores it in _previousState, which Pulse and the landing sound use to detect state changes.
 * ResetActivationBasedOnState disables the component while the tile is idle, so Update stops
 * running.
 */
using UnityEngine;
using Belsavel.Game.Board;
using Belsavel.Audio;

namespace Belsavel.Game
{
public class TileBehaviour : MonoBehaviour
{
    private const float  TILE_SUGGESTION_NUM_PULSES = 3f;
    private const float  TILE_SUGGESTION_PULSE_RATIO = 0.5f;
    private const float  TILE_SUGGESTION_ANIMATION_DURATION = 3f;
    private const float  TILE_SUGGESTION_PULSE_INCREASE_RATIO = 0.5f;
    
    public const string SFX_PIECE_DROP = "sfx_board_piece_fall.wav";
    
    public Tile tile;
    Vector3 offsetVelocity = Vector3.zero;
    private Tile.State _previousState;
    
    private float _pulseStartTime;
    public Vector3 Position
    {
        get { return transform.position; }
    }

    public void AddChild(Transform child, bool worldPositionStays = true)
    {
        child.SetParent(transform, worldPositionStays);
    }

    private void Update()
    {
        var tileState = this.tile.TileState;
        
        switch(tileState)
        {
            case Tile.State.Hint:
                this.Pulse();
                break;
            
            case Tile.State.Falling:
                break;

          
            case Tile.State.Swapping:
            case Tile.State.Shuffling:
            case Tile.State.ConveyorBelt:
                this.MoveTowardsDestination();
                break;

            case Tile.State.Bouncing:
                this.HandleBouncing();
                break;

            case Tile.State.Touched:
                this.MoveTowardsDestination();
                break;
        }

        // Read after the handlers, which may have changed the state (for example Bouncing to
        // Idle), so the next frame compares against the latest value.
        _previousState = this.tile.TileState;
    }
    
    public void ResetActivationBasedOnState()
    {
        bool tileIsIdle = this.tile.TileState == Tile.State.Idle;
        // Resetting _previousState to Idle makes the next Hint state restart the pulse timer.
        this.enabled = !tileIsIdle;
        
        if (tileIsIdle)
            _previousState = Tile.State.Idle;
    }
    
    private void HandleBouncing()
    {
        // Adds gravity to the vertical velocity, then moves; once the local y drops below 0 the
        // tile snaps to its parent origin and becomes Idle.
        offsetVelocity.Set(offsetVelocity.x, offsetVelocity.y+Tile.GRAVITY*Time.deltaTime,offsetVelocity.z);
            
        this.transform.localPosition += offsetVelocity*Time.deltaTime;
            
        if (transform.localPosition.y < 0)
        {
            this.transform.localPosition = Vector3.zero;
            this.tile.TileState = Tile.State.Idle;
        }
    }
    
    private void Bounce()
    {
        offsetVelocity.Set(0, Tile.BOUNCE*-tile.speed, 0);
        this.tile.TileState =  Tile.State.Bouncing;
    }
    
    private void MoveTowardsDestination()
    {
        // Uses the absolute speed, so a negative tile.speed still moves toward the destination.
        this.transform.position = Vector3.MoveTowards(transform.position,tile.destination,Time.deltaTime * Mathf.Abs(tile.speed));

        // Within 0.001 counts as arrived; Touched tiles keep their state, and other non-falling
        // states become Idle.
        if (Vector3.Distance(transform.position,tile.destination)  < 0.001f)
        {
            if (this.tile.TileState ==  Tile.State.Falling)
                Bounce();
            else if (this.tile.TileState != Tile.State.Touched)
                this.tile.TileState = Tile.State.Idle;

            this.transform.position = tile.destination;
            
            // The drop sound plays only if the tile was Falling on the previous frame.
            if (_previousState == Tile.State.Falling)
                AudioController.Instance.PlaySFXNoOverlap(SFX_PIECE_DROP, 10, 1f);
        }
    }

    private float PulseAmount(float timeElapsed)
    {
        // Each 3 second cycle spends its first half on three pulses of 0.5 s and its second half
        // at 0. Each pulse ramps from 0 up to 1 and back down. For example, at t=0.125 s,
        // ratioComplete is 0.0417 and ratioInPulse is 0.25, so the method returns 0.5.
        float ratioComplete = Mathf.Repeat(timeElapsed, TILE_SUGGESTION_ANIMATION_DURATION) / TILE_SUGGESTION_ANIMATION_DURATION;
        if (ratioComplete >= TILE_SUGGESTION_PULSE_RATIO)
        {
            return 0f;
        }
        else
        {
            float pulseLength = TILE_SUGGESTION_PULSE_RATIO / TILE_SUGGESTION_NUM_PULSES;
            float ratioInPulse = Mathf.Repeat(ratioComplete, pulseLength) / pulseLength;
			if (ratioInPulse <= TILE_SUGGESTION_PULSE_INCREASE_RATIO)
			{
				return ratioInPulse / TILE_SUGGESTION_PULSE_INCREASE_RATIO;
			}
			else
			{
                float pulseDecreaseRatio = 1f - TILE_SUGGESTION_PULSE_INCREASE_RATIO;
				return (1f - ratioInPulse) / pulseDecreaseRatio;
			}
        }
    }

    private void Pulse()
    {
        float time = Time.time;

        // if we just started, reset to just now
        if (_previousState != Tile.State.Hint)
            _pulseStartTime = Time.time;

        var pulse = PulseAmount(time - _pulseStartTime);
        
        const float maxScale = 1.25f;
        // Maps a pulse value of 0 to 1 onto a scale of 1 to 1.25. The z scale stays at 1.
        var scale = 1f + pulse * (maxScale - 1f);
        
        transform.localScale = new Vector3(scale, scale, 1);
    }
}
}
