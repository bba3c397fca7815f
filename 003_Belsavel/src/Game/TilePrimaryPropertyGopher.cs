/*
 * Drives the gopher obstacle, a property built on the breakable one that cannot be swapped or
 * removed and that animates through a small state machine. State holds the gopher's logical phase
 * and AnimationState holds the clip to show. Every transition goes through SetAnimationState,
 * which tells the board view loaded in SetupGameObject to refresh. A match stuns the gopher by
 * setting message.count to 1, which blocks CanMove; DoEndTurnAction clears the stun on one call
 * and starts a dig-in on the next. The board view registers the gopher as its animation delegate,
 * and AnimationDidFinish chains one clip to the next, such as fall start to fall loop.
 */
using UnityEngine;
using System.Collections.Generic;
using Belsavel.Core;
using Belsavel.Core.Protobuf;
using Belsavel.Audio;

namespace Belsavel.Game
{
	public class TilePrimaryPropertyGopher : TilePrimaryPropertyBreakable, IS8MeshDelegate
	{
		// Private
        private TilePrimaryPropertyGopherBoardView _boardView;

		// Public
		public bool hasMovedThisTurn = false;
		/// <summary>
		/// This logical phase is what the guards in the Start and End methods check; AnimationState
		/// can differ from it, e.g. finishing FallEnd sets State to Idle while showing the DigIn
		/// clip.
		/// </summary>
		public State state = State.Idle;
        public AnimationState animationState = AnimationState.Idle;
        public bool readyForGopherMode = false;

		// Recipe ------------------------
		private IRecipeIngredient _recipeIngredient;
		public override IRecipeIngredient RecipeIngredient
		{
			get
			{
				if (_recipeIngredient == null)
				{
					_recipeIngredient = new RecipeIngredientNoMatch();
				}
				return _recipeIngredient;
			}
		}
		
		// Setup ---------------------------------
		public override void SetupGameObject(Tile parent, ITileProperty previousPrimaryProperty)
		{
			DestroyGameObject();

			gameObject = new GameObject();
			gameObject.transform.SetParent(parent.tileBehaviour.transform, false);
			
			// The prefab is loaded by the fixed name Gopher rather than through the tile prefab
			// map.
			PrefabLoader.InstantiateOnObject(gameObject, "Gopher", delegate(GameObject loadedObject) {
                _boardView = loadedObject.GetComponent<TilePrimaryPropertyGopherBoardView>();
                _boardView.Configure(this);

                // A gopher still in Idle plays the dig-in entrance. Any other animation state,
                // e.g. when setup is rerun mid-fall, is replayed with Refresh so the new view
                // matches the existing state.
                if (animationState == AnimationState.Idle && state != State.DigIn)
                {
                    StartDigIn();
                }
                else
                {
                    _boardView.Refresh();
                }

                // Destroying the previous property only after the prefab loads keeps its visuals
                // on the tile until the gopher's are ready.
                if(previousPrimaryProperty != null)
                {
                    previousPrimaryProperty.DestroyGameObject();
                }
            });
		}

		// Tests --------------------------------
		public override bool AffectedByBoost(BonusType bonusType)
		{
			return false;
		}
		
		public override bool CanFall()
		{
            return true;
		}
		
		public override bool PreventsScroll()
		{
            return false;
		}
		
		public override bool CanBeSwapped()
		{
			return false;
		}

		public override bool CanBeRemoved()
		{
			return false;
		}

		public override TilePrimaryPropertyType PropertyType()
		{
			return TilePrimaryPropertyType.Gopher;
		}

		public override string MaterialNameForCount()
		{
			return string.Empty;
		}

		public override string DamageParticleName()
		{
			return string.Empty;
		}

		public override void StartFall()
		{
            // Only an existing Fall state is skipped; a repeated call during FallStart restarts
            // the start clip and its sound.
            if (state == State.Fall)
            {
                return;
            }

            state = State.FallStart;
            SetAnimationState(AnimationState.FallStart);

            Singleton<AudioController>.Instance.PlaySFX("sfx_gopher_fall.wav", 1.0f, 0.0f);
        }

        public override void EndFall()
        {
            if (state == State.FallEnd)
            {
                return;
            }

            state = State.FallEnd;
            SetAnimationState(AnimationState.FallEnd);

            Singleton<AudioController>.Instance.PlaySFX("sfx_gopher_land.wav", 1.0f, 0.0f);
        }

		public override bool UpdateWithMatch(Tile t, MatchedTiles match, float delay)
		{
            // Dizzy
            SetAnimationState(AnimationState.DizzyStart);

            Singleton<AudioController>.Instance.PlaySFXNoOverlap("sfx_gopher_stun.wav", 10, 1.0f);
			
			// A count above zero marks the gopher as stunned, and CanMove refuses to move it until
			// DoEndTurnAction resets the count.
			message.count = 1;
            state = State.Dizzy;

			return false;
		}

		// GopherView -------------------------------------------

		private void StartDigIn()
		{
			if (state == State.DigIn)
			{
				return;
			}
			state = State.DigIn;
            SetAnimationState(AnimationState.DigIn);
   		}

		public void StartDigOut()
		{
			if (state == State.DigOut)
			{
				return;
			}                  
			state = State.DigOut;
            SetAnimationState(AnimationState.DigOut);
		}

		private void EndDizzy()
		{
			if (state == State.Idle)
			{
				return;
			}

            state = State.Idle;
            SetAnimationState(AnimationState.DizzyEnd);
		}

		public bool CanMove()
		{
			if (hasMovedThisTurn || message.count > 0)
			{
				return false;
			}

			return true;
		}

		public void DoEndTurnAction()
        {
            // Trace: for a stunned gopher with hasMovedThisTurn false, this call sets the flag,
            // clears the count and plays DizzyEnd; the next call sees the flag set and starts a
            // dig-in.
            if (hasMovedThisTurn)
			{
				StartDigIn();
            }
            else
            {
                hasMovedThisTurn = true;

                if (message.count > 0)
			    {
				    message.count = 0;
                    EndDizzy();
			    }
            }
            
		}

		private void SetAnimationState(AnimationState animationState_)
		{
			animationState = animationState_;

            // The state is recorded even before the view exists, so SetupGameObject's load
            // callback can replay it with Refresh.
            if (_boardView != null)
            {
                _boardView.Refresh();
            }
        }

        private bool ShouldEnterGopherMode()
        {
            return false;
        }

        private void EnterGopherMode()
        {
        }

		// Quest --------------------------------
		public override List<Tile.TileType> TypesForQuestCounts()
		{	
			List<Tile.TileType> list = new List<Tile.TileType>();
			list.Add(Tile.TileType.TileTypeGopher);

			return list;
		}

        public void AnimationDidFinish()
        {
            // Each case picks the follow-on clip for the phase that just played. DigIn and Idle
            // settle on the idle clip, Dizzy loops the stun clip, FallStart moves to the fall
            // loop, and FallEnd goes back to Idle through the dig-in clip.
            switch (state)
            {
                case State.DigIn:
                {
                    // Idle
                    SetAnimationState(AnimationState.Idle);
                }
                break;

                case State.DigOut:
                {
                    if (ShouldEnterGopherMode())
                    {
                        EnterGopherMode();
                    }
                    else
                    {
                        // Reappear
                        state = State.DigIn;
                        SetAnimationState(AnimationState.DigIn);
                    }
                }
                break;

                case State.Idle:
                {
                    SetAnimationState(AnimationState.Idle);
                }
                break;

                case State.Dizzy:
                {
                    // Dizzy
                    SetAnimationState(AnimationState.Dizzy);
                }
                break;

                case State.FallStart:
                {
                    state = State.Fall;
                    SetAnimationState(AnimationState.Fall);
                }
                break;

                case State.FallEnd:
                {
                    state = State.Idle;
                    SetAnimationState(AnimationState.DigIn);
                }
                break;
            }
        }

		// TileActivationDidChange -------------------------------
		public override void TileActivationDidChange(bool active)
		{
		}

        public enum State
        {
            Idle,
            DigIn,
            DigOut,
            Dizzy,
            FallStart,
            Fall,
            FallEnd
        }

        public enum AnimationState
        {
            Idle,
            DigIn,
            DigOut,
            DizzyStart,
            Dizzy,
            DizzyEnd,
            FallStart,
            Fall,
            FallEnd
        }
	}
}
