/*
 * Drives one baby's animation state machine on the board. The view reports each finished animation
 * through AnimationDidFinish, which picks the next BabyState, and every State change refreshes the
 * view so it plays the matching clip. BabyHasLoaded starts an intro chosen from the recipe's
 * sleepy and thirsty states. Tile counts and vortex flags set from outside push the baby into
 * eating or a blocked pose, and gopher visits save and restore the state they interrupt. The intro
 * of a baby the player can still acquire ends with a celebration first, and transitions blocked by
 * a vortex wait in a queued state until it clears.
 */
using UnityEngine;
using System.Collections.Generic;
using Belsavel.Core;
using Belsavel.UI;
using Belsavel.Core.Initialization;
using Belsavel.Events;
using Belsavel.Audio;

namespace Belsavel.Game
{
    public class BabyController : IS8MeshDelegate, IInitializable
    {
        public enum BabyState
        {
        	BabyStateNone,

                    // INTRO SEQUENCE
                    BabyStateIntro,

                    BabyStateIntroEat,

                    BabyStateIntroSleep,

                    // if a baby is sleeping and thirsty
                    BabyStateIntroSleepThirsty,

                    // if a baby is thirsty
                    BabyStateIntroThirsty,

                    // END INTRO SEQUENCE

                    BabyStateExit,

        	// IDLE BEHAVIORS
        	BabyStateIdleSit,
        	BabyStateIdleStand,

        	// IS HUNGRY
        	BabyStateEatStart,
        	BabyStateEatIdle,
        	BabyStateEatEnd,

        	// HAPPY ENDING
        	BabyStateHappy,

        	// HAPPY BUT MORE THUGHS
        	BabyStateUpsellHappy,

        	// SAD ENDING
        	BabyStateSad,

        	// SLEEP
        	BabyStateSleepFromWalk,
                    BabyStateSleepThirstyFromWalk,
        	BabyStateSleepIdle,
            BabyStateSleepToIdle,
            BabyStateSleepThirstyIdle,
            BabyStateSleepThirstyToThirsty,

        	// THIRST
        	BabyStateThirstyIdle,

        	BabyStateThirstyDrink,

                    // FIRST TIME VISITING A GOPHER
                    BabyStateGopherEnter,
                    BabyStateGopherIdle,
                    BabyStateGopherExit,

            // a baby you haven't seen yet was just collected
            BabyStateNewBabyHappy,

            BabyStateEncore,
            BabyStateEncoreStayForApplause,

            BabyStateBlockedByVortex,
            BabyStateExited
        };

                    /// <summary>
                    /// Recipe this baby stands for; its babyId selects the meta data, and its
                    /// sleepy and thirsty states select the intro.
                    /// </summary>
                    public Recipe recipe;
                    public int position;
                    /// <summary>
                    /// Once true, the end of the intro or of an eating loop leads to the happy
                    /// ending instead of idling.
                    /// </summary>
                    public bool recipeCompleted = false;
                    /// <summary>
                    /// Set before loading to make BabyHasLoaded start with the eating intro, ahead
                    /// of any sleepy or thirsty intro.
                    /// </summary>
                    public bool fedPreIntro = false;
                    /// <summary>
                    /// Animation table picked by the baby's animation prefix in the constructor; it
                    /// stays null for any prefix other than the four handled there.
                    /// </summary>
                    public Dictionary<string, string> animations;
        public string materialName;
        public string animationPrefix;
        public Vector3 currentPosition;
        /// <summary>
        /// Counts finished loops of the stay-for-applause animation.
        /// </summary>
        public int encorePlaythroughs;

        /// <summary>
        /// Number of tiles on their way to the baby; the property setter reacts when it falls.
        /// </summary>
        private int _tilesFlyingToBaby;

        /// <summary>
        /// Set only once Present's prefab load completes; until then the view-facing methods skip
        /// their work.
        /// </summary>
        public BabyView babyView;

        private bool _blockedByVortex = false;
        private BabyState _state = BabyState.BabyStateNone;
        /// <summary>
        /// State to enter after the new-baby celebration or once a vortex stops blocking; None when
        /// nothing is waiting.
        /// </summary>
        private BabyState _queuedState = BabyState.BabyStateNone;
        /// <summary>
        /// State the baby was in when a gopher visit began, restored when the visit ends; None
        /// means no visit is in progress.
        /// </summary>
        private BabyState _statePriorToGopher = BabyState.BabyStateNone;


        public BabyController(Recipe recipe_)
        {
        	recipe = recipe_;

        	// A baby id with no meta data returns here, leaving animations, materialName and
        	// animationPrefix unset.
        	MetaBabyMessage babyMessage = Singleton<Babies>.Instance.BabyForBabyId(recipe.babyId);
			if (babyMessage == null)
			{
				return;
			}

                        AnimationsMessage am = Singleton<AppConstants>.Instance.Animations;

        	if (babyMessage.animationPrefix.Equals("baby_quad"))
                animations = am.baby_quad.data;
        	else if (babyMessage.animationPrefix.Equals("standard_biped"))
                animations = am.standard_biped.data;
            else if (babyMessage.animationPrefix.Equals("gopherObstacle"))
                animations = am.gopherObstacle.data;
            else if (babyMessage.animationPrefix.Equals("obstacle_gopher_recipe"))
                animations = am.obstacle_gopher_recipe.data;

            // For a texture prefix such as "pig" this gives "pig_material".
            materialName = string.Format("{0}_material", babyMessage.texturePrefix);
        	animationPrefix = babyMessage.animationPrefix;
        }

	      public int TilesFlyingToBaby
	      {
	     	   get { return _tilesFlyingToBaby; }
	     	   set
                {
                    if (this._tilesFlyingToBaby == value)
                    { 
                        return;
                    }

                    // Only a drop matters: going from 3 to 2 means a tile landed, so a standing or
                    // vortex-blocked baby starts eating. A rise only stores the new count.
                    if (this._tilesFlyingToBaby > value)
                    {
                        if (State == BabyController.BabyState.BabyStateIdleStand ||
                            State == BabyController.BabyState.BabyStateBlockedByVortex)
                        {
                            State = BabyController.BabyState.BabyStateEatIdle;
                        }
                    }

                    this._tilesFlyingToBaby = value;
                }
        }


        public bool BlockedByVortex
        {
            get { return _blockedByVortex; }
            set
            {
                // Only the change from blocked to unblocked releases the queued state; setting
                // true, or false again, just stores the flag.
                bool clearedVortex = _blockedByVortex == true && value == false;
                _blockedByVortex = value;

                if (clearedVortex && _queuedState != BabyState.BabyStateNone)
                {
                    // During a gopher visit the queued state replaces the state to return to, so
                    // the visit is not cut short; otherwise the baby moves to the queued state at
                    // once.
                    if (_statePriorToGopher != BabyState.BabyStateNone)
                    {
                        _statePriorToGopher = _queuedState;
                    }
                    else
                    {
                        State = _queuedState;
                    }

                    _queuedState = BabyState.BabyStateNone;
                }
            }
        }


        public BabyState State
        {
            get { return _state; }
            set
            {
                // Looping states (idle stand, eat idle, happy, sleep idle, thirsty idle, sleeping
                // thirsty idle, idle sit) may be set again while current, which refreshes the view
                // and replays the loop; any other state ignores a repeated set.
                if (_state == value && _state != BabyState.BabyStateIdleStand && _state != BabyState.BabyStateEatIdle && _state != BabyState.BabyStateHappy && _state != BabyState.BabyStateSleepIdle && _state != BabyState.BabyStateThirstyIdle && _state != BabyState.BabyStateSleepThirstyIdle && _state != BabyState.BabyStateIdleSit)
                {
                    return;
                }

                // Saved before _state changes so GopherExit can return to it.
                if (value == BabyState.BabyStateGopherEnter)
                {
                   _statePriorToGopher = _state;
                }
                
                // The eat sound plays on every set of eat idle, including the repeats that replay
                // the loop.
                if (value == BabyState.BabyStateEatIdle)
                {
                    Singleton<AudioController>.Instance.PlaySFXNoOverlap("sfx_pet_eat.wav", 10, 1f);
                }
                if (value == BabyState.BabyStateSleepIdle)
                {
                    Singleton<AudioController>.Instance.PlaySFXNoOverlap("sfx_pet_sleep.wav", 60, 1);
                }

                // The view is refreshed after the new state is stored, so it reads the current
                // state.
                _state = value;

                if (babyView != null)
                {
                    babyView.Refresh();
                }
            }
        }

        /// <summary>
        /// The baby view comes from the "Baby" prefab. The controller is wired to it only inside
        /// the load callback, so babyView stays null until that runs.
        /// </summary>
        public static void Present (GameObject parent, BabyController babyController)
        {
            PrefabLoader.InstantiateOnObject(parent, "Baby", (loadedObject) =>
            {
                babyController.babyView = loadedObject.GetComponent<BabyView>();
                babyController.babyView.Configure(babyController);
                babyController.babyView.Refresh();
            });

        }

	    public void UpdateAmount ()
        {
	      	if (babyView == null)
            {
                return;
            }
            babyView.UpdateAmountText();
	    }

	    public void Destroy ()
        {
	      	if (babyView == null)
            {
                return;
            }
            GameObject.Destroy(babyView.gameObject);
	    }

        /// <summary>
        /// True while the baby is in one of the five intro states.
        /// </summary>
        private bool PerformingIntro()
        {
            switch (State)
            {
                case BabyState.BabyStateIntro:
                case BabyState.BabyStateIntroEat:
                case BabyState.BabyStateIntroSleep:
                case BabyState.BabyStateIntroSleepThirsty:
                case BabyState.BabyStateIntroThirsty:
                    return true;
            }

            return false;
        }

        /// <summary>
        /// Acts only from None, so any call after the intro has begun does nothing. Being fed
        /// before the intro wins over recipe states; a recipe both sleepy and thirsty gives the
        /// sleepy-thirsty intro, sleepy alone gives IntroSleep, thirsty alone IntroThirsty.
        /// </summary>
        public void BabyHasLoaded()
        {
        	if (State != BabyState.BabyStateNone)
            {
                return;
            }

	       	BabyState state = BabyState.BabyStateIntro;
            if(fedPreIntro)
            {
                state = BabyState.BabyStateIntroEat;
            }
            else if (recipe.HasState(Recipe.RecipeState.RecipeStateSleepy))
            {
                if (recipe.HasState(Recipe.RecipeState.RecipeStateThirsty))
                {
                    state = BabyState.BabyStateIntroSleepThirsty;
                }
                else
                {
                    state = BabyState.BabyStateIntroSleep;
                }
            } 
            else if (recipe.HasState(Recipe.RecipeState.RecipeStateThirsty))
            {
                state = BabyState.BabyStateIntroThirsty;
            }
            
        	State = state;
        }

    	/// <summary>
    	/// Called when the current animation ends. Cases that set State move at once, and a looping
    	/// state set to itself replays; cases that fill nextState go through the celebration and
    	/// vortex checks at the end.
    	/// </summary>
    	public void AnimationDidFinish()
        {
            BabyState nextState = BabyState.BabyStateNone;

            switch(State)
            {
				// Both intro endings tell RecipeManager that babies entered, and go to happy if
				// the recipe is already done.
				case BabyState.BabyStateIntro:
				case BabyState.BabyStateIntroEat:
                    if (recipeCompleted)
                    {
                        nextState = BabyState.BabyStateHappy;
                    }
                    else
                    {
                        nextState = BabyState.BabyStateIdleStand;
                    }
                    RecipeManager.TriggerOnBabiesEntered();
                    break;
	            case BabyState.BabyStateIdleStand:
                    State = BabyState.BabyStateIdleStand;
	                break;
                case BabyState.BabyStateIntroSleep:
                    nextState = BabyState.BabyStateSleepFromWalk;
                    break;
                case BabyState.BabyStateIntroSleepThirsty:
                    nextState = BabyState.BabyStateSleepThirstyFromWalk;
                    break;
                case BabyState.BabyStateIntroThirsty:
                    Singleton<AudioController>.Instance.PlaySFXNoOverlap("sfx_pet_thirsty.wav", 10, 1);
                    nextState = BabyState.BabyStateThirstyIdle;
                    // The recipe bubble is shown as the thirsty pose begins.
                    babyView.SetRecipeBubbleHidden(false, false);
                    break;
                case BabyState.BabyStateSleepFromWalk:
                    State = BabyState.BabyStateSleepIdle;
                    babyView.SetRecipeBubbleHidden(false, true);
                    break;
                case BabyState.BabyStateSleepIdle:
                    State = BabyState.BabyStateSleepIdle;
                    break;
                case BabyState.BabyStateSleepThirstyFromWalk:
                    State = BabyState.BabyStateSleepThirstyIdle;
                    break;
                case BabyState.BabyStateSleepToIdle:
                    nextState = BabyState.BabyStateIdleStand;
                    break;
                case BabyState.BabyStateSleepThirstyToThirsty:    
                    Singleton<AudioController>.Instance.PlaySFXNoOverlap("sfx_pet_thirsty.wav", 10, 1);
                    nextState = BabyState.BabyStateThirstyIdle;
                    babyView.SetRecipeBubbleHidden(false, false);
                    break;
                case BabyState.BabyStateThirstyIdle:
                    State = BabyState.BabyStateThirstyIdle;
                    break;
                // Keeps eating while tiles are still flying; only when none are left does it
                // choose happy, blocked or standing, in that order.
                case BabyState.BabyStateEatIdle:
                    if (TilesFlyingToBaby > 0)
                    {
                        State = BabyState.BabyStateEatIdle;
                    }
                    else if (recipeCompleted)
					{
						State = BabyState.BabyStateHappy;
					}
                    else if (BlockedByVortex)
                    {
                        State = BabyState.BabyStateBlockedByVortex;
                    }
					else
					{
						State = BabyState.BabyStateIdleStand;
					}
                    break;
                case BabyState.BabyStateIdleSit:
                    State = BabyState.BabyStateIdleSit;
                    break;
                case BabyState.BabyStateHappy:
                    State = BabyState.BabyStateExit;
                    break;
                case BabyState.BabyStateUpsellHappy:
                    State = BabyState.BabyStateIdleStand;
                    break;
                case BabyState.BabyStateThirstyDrink:
                    nextState = BabyState.BabyStateIdleStand;
                    break;
                case BabyState.BabyStateGopherEnter:
                    State = BabyState.BabyStateGopherIdle;
                    break;
                // Returns to the state saved at GopherEnter and clears it, which also ends the
                // gopher-visit mode that the vortex setter checks.
                case BabyState.BabyStateGopherExit:
                    State = _statePriorToGopher;
                    _statePriorToGopher = BabyState.BabyStateNone;
                    break;
                // Exited has no outgoing transition, so babies leaving is reported once per baby.
                case BabyState.BabyStateExit:
                    State = BabyState.BabyStateExited;
                    RecipeManager.TriggerOnBabiesExited();
                    break;
                // After the celebration the queued state is entered, unless a vortex is up and
                // that state can be blocked; then the baby shows the blocked pose and the state
                // stays queued.
                case BabyState.BabyStateNewBabyHappy:
                    if (BlockedByVortex && CanBeBlockedByVortex(_queuedState))
                    {
                        State = BabyState.BabyStateBlockedByVortex;
                    }
                    else
                    {
                        State = _queuedState;
                        _queuedState = BabyState.BabyStateNone;
                    }
                    break;
                case BabyState.BabyStateEncore:
                    State = BabyState.BabyStateEncoreStayForApplause;
                    break;
                // This state is not in the setter's looping list, so the loop is replayed by
                // refreshing the view directly, and each pass is counted.
                case BabyState.BabyStateEncoreStayForApplause:
                    babyView.Refresh();
                    encorePlaythroughs += 1;
                    break;
                case BabyState.BabyStateSleepThirstyIdle:
					State = BabyState.BabyStateSleepThirstyIdle;
                	break;
            	case BabyState.BabyStateExited:
            		break;
                // Any state without its own case falls back to standing idle.
                default:
                    State = BabyState.BabyStateIdleStand; 
                	break;
            }

            // Example: an acquirable baby finishes IntroSleep, so nextState is SleepFromWalk while
            // State is still IntroSleep; SleepFromWalk is queued and the new-baby celebration
            // plays first. Otherwise a blockable nextState waits behind a vortex, or is entered
            // directly.
            if(nextState != BabyState.BabyStateNone)
            {
                if (BabyManager.Instance.CanAcquireBabyWithBabyId(recipe.babyId) && PerformingIntro())
                {
                    _queuedState = nextState;
                    State = BabyState.BabyStateNewBabyHappy;
                    Singleton<AppGameController>.Instance.ShowFlavorTextPopup("InGameTextPraise4", false);
                }
                else if(BlockedByVortex && CanBeBlockedByVortex(nextState))
                {
                    _queuedState = nextState;
                    State = BabyState.BabyStateBlockedByVortex;
                }
                else
                {
                    State = nextState;
                }
            }
    	}

        /// <summary>
        /// Sleep-related states, including the sleeping intros and the step from sleeping to
        /// thirsty.
        /// </summary>
        public bool ShouldShowSleeping(BabyState state)
        {
            switch (state)
            {
                case BabyState.BabyStateSleepFromWalk:
                case BabyState.BabyStateSleepIdle:
                case BabyState.BabyStateSleepThirstyIdle:
                case BabyState.BabyStateSleepThirstyToThirsty:
                case BabyState.BabyStateIntroSleep:
                case BabyState.BabyStateIntroSleepThirsty:
                    return true;
                default:
                    return false;
            }
        }

        public bool ShouldShowThirsty(BabyState state)
        {
            switch (state)
            {
                case BabyState.BabyStateThirstyIdle:
                case BabyState.BabyStateThirstyDrink:
                case BabyState.BabyStateIntroThirsty:
                    return true;
                default:
                    return false;
            }
        }

        /// <summary>
        /// Sleeping and thirsty states, and the blocked state itself, are never put behind a
        /// vortex; for example IdleStand can be, ThirstyIdle cannot.
        /// </summary>
        public bool CanBeBlockedByVortex(BabyState state)
        {
            return state != BabyState.BabyStateBlockedByVortex && !(ShouldShowSleeping(state) || ShouldShowThirsty(state));
        }


        /// <summary>
        /// Leaves the blocked pose for the queued state; with nothing queued the baby stays
        /// blocked.
        /// </summary>
        public void VortexRemoved()
        {
            if (State == BabyState.BabyStateBlockedByVortex)
            {
                if (_queuedState != BabyState.BabyStateNone)
                {
                    State = _queuedState;
                }
            }
        }


        #region IInitializable Members

        public string InitializeErrorMessage
        {
            get { return null; }
        }

        public bool InitializedFailed
        {
            get { return false; }
        }

        /// <summary>
        /// True once BabyHasLoaded has moved the baby out of None.
        /// </summary>
        public bool IsInitialized
        {
            get { return State != BabyState.BabyStateNone; }
        }

        public void Initialize()
        {
        }

        public void InitializeBeforeLogin()
        {
        }

        #endregion
    }
}
