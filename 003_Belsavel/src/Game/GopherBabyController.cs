/*
 * Runs the state machine for the gopher obstacle's recipe character, paired with a GopherBabyView.
 * Present instantiates the GopherBaby prefab, configures the view with this controller and starts
 * Intro. From then on, the view's S8Mesh reports finished animations to AnimationDidFinish, which
 * steps through intro, sitting, standing or eating, happy once recipeCompleted is set, then exit.
 * Exit raises the gopher-completed event and destroys the view. Each State assignment refreshes
 * the view and plays the eat or goal sound.
 */
using System.Collections.Generic;
using Belsavel.Core;
using Belsavel.Core.Initialization;
using UnityEngine;
using Belsavel.Audio;

namespace Belsavel.Game
{
    public class GopherBabyController : IS8MeshDelegate, IInitializable
    {
        //reference to models
        //reference to views
        public Recipe recipe;
        public int position;
        public bool recipeCompleted;
        public bool fedPreIntro;
        
        public Dictionary<string, string> animations;
        public string materialName;
        public string animationPrefix;
        
        public Vector3 currentPosition;
        
        private int _tilesFlyingToBaby;
        
        public GopherBabyView babyView;
        public bool blockedByVortex;
        
        private BabyController.BabyState _state;
        
        /// <summary>
        /// The animation table, material and prefix are fixed for the gopher; the view builds its
        /// animation paths from this prefix under gopher/.
        /// </summary>
        public GopherBabyController(Recipe recipe_) {
            recipe = recipe_;
            
            animations = Singleton<AppConstants>.Instance.Animations.obstacle_gopher_recipe.data;
            materialName = "gopher_material";
            animationPrefix = "obstacle_gopher_recipe";
        }
        
        /// <summary>
        /// Counts tiles still on their way to the gopher. A decrease means a tile arrived: from
        /// standing idle or vortex-blocked, the state switches to eating, for example when the
        /// count goes from 2 to 1 while idle. Setting the same value does nothing.
        /// </summary>
        public int TilesFlyingToBaby {
            get {
                return _tilesFlyingToBaby;
            }
            set {
                if (_tilesFlyingToBaby == value) {
                    return;
                }
                
                //handles transitions between blocked by vortex->request->completed if the tiles take a few worth to travel to the baby ie the baby would hungry but needs no more tiles
                //when the baby would normally be idling
                if (_tilesFlyingToBaby > value) {
                    if ((State == BabyController.BabyState.BabyStateIdleStand) ||
                        (State == BabyController.BabyState.BabyStateBlockedByVortex)) 
                        
                        State = BabyController.BabyState.BabyStateEatIdle;
                }
                
                _tilesFlyingToBaby = value;
            }
        }
        
        /// <summary>
        /// Every assignment, even of the current state, refreshes the view when one exists and
        /// requests the matching sound again.
        /// </summary>
        public BabyController.BabyState State {
            get {
                return _state;
            }
            set {
                _state = value;
                if(babyView != null) {
                    babyView.Refresh();
                }

                //play the appropriate animation sound
                switch (value) {
                    case BabyController.BabyState.BabyStateEatIdle:
                        Singleton<AudioController>.Instance.PlaySFXNoOverlap("sfx_gopher_eat.wav", 10, 1.0f);
                        break;
                    case BabyController.BabyState.BabyStateHappy:
                        Singleton<AudioController>.Instance.PlaySFXNoOverlap("sfx_gopher_goal.wav", 10, 1.0f);
                        break;
                }
            }
        }

        /// <summary>
        /// State is set only inside the load callback, after the view exists and can be refreshed.
        /// </summary>
        public static void Present(GameObject parent, GopherBabyController babyController) {
            PrefabLoader.InstantiateOnObject(parent, "GopherBaby", (GameObject loadedObject) => {
                babyController.babyView = loadedObject.GetComponent<GopherBabyView>();
                babyController.babyView.Configure(babyController);
                babyController.State = BabyController.BabyState.BabyStateIntro;
            });
        }
        
        /// <summary>
        /// Forwards amount changes to the view, and does nothing before the prefab has loaded.
        /// </summary>
        public void UpdateAmount() {
            if (babyView == null) {
                return;   
            }
            babyView.UpdateAmountText();
        }
        
        /// <summary>
        /// Destroys only the view's game object; babyView keeps its reference.
        /// </summary>
        public void Destroy() {
            if (babyView == null) {
                return;   
            }
            GameObject.Destroy(babyView.gameObject);
        }
        
        private bool PerformingIntro() {
            switch(State) {
                case BabyController.BabyState.BabyStateIntro:
                    return true;
                default:
                    return false;
            }
        }

        /// <summary>
        /// Moves to Intro only from None, so it is ignored once Present has already set Intro.
        /// </summary>
        public void BabyHasLoaded() {
            if (State != BabyController.BabyState.BabyStateNone) {
                return;
            }
            
            State = BabyController.BabyState.BabyStateIntro;
        }
        
        /// <summary>
        /// Advances the state after each finished animation. Eating repeats while tiles are still
        /// flying, then ends. Sitting idle and eat-end go to happy when recipeCompleted is set, and
        /// otherwise to standing. Unlisted states, standing included, fall back to standing, so
        /// standing repeats itself.
        /// </summary>
        public void AnimationDidFinish() {
            switch(State) {
                case BabyController.BabyState.BabyStateIntro:
                    State = BabyController.BabyState.BabyStateIdleSit;
                    break;
                case BabyController.BabyState.BabyStateIdleSit: // fall through
                case BabyController.BabyState.BabyStateEatEnd:
                    if (recipeCompleted) {
                        State = BabyController.BabyState.BabyStateHappy;
                    }
                    else {
                        State = BabyController.BabyState.BabyStateIdleStand;
                    }
                    break;
                case BabyController.BabyState.BabyStateEatStart:
                    State = BabyController.BabyState.BabyStateEatIdle;
                    break;
                case BabyController.BabyState.BabyStateEatIdle:
                    if (TilesFlyingToBaby > 0) {
                        State = BabyController.BabyState.BabyStateEatIdle;
                    }
                    else {
                        State = BabyController.BabyState.BabyStateEatEnd;
                    }
                    break;
                case BabyController.BabyState.BabyStateHappy:
                    State = BabyController.BabyState.BabyStateExit;
                    break;
                case BabyController.BabyState.BabyStateExit:
                    // The completion event is raised before the view is destroyed.
                    AppGameController.TriggerOnGopherCompleted();
                    Destroy();
                    break;
                default:
                    State = BabyController.BabyState.BabyStateIdleStand;
                    break;
            }
            babyView.Refresh();
        }

        #region IInitializable
        /// <summary>
        /// Never reports an error message; readiness is given by IsInitialized alone.
        /// </summary>
        public string InitializeErrorMessage
        {
            get
            {
                return null;
            }
        }

        /// <summary>
        /// Never reports a failure.
        /// </summary>
        public bool InitializedFailed
        {
            get
            {
                return false;
            }
        }

        /// <summary>
        /// Ready as soon as any state other than None has been set.
        /// </summary>
        public bool IsInitialized
        {
            get
            {
                if(State == BabyController.BabyState.BabyStateNone)
                {
                    return false;
                }
                return true;
            }
        }

        /// <summary>
        /// Nothing to do here; setup happens in the constructor and in Present.
        /// </summary>
        public void Initialize()
        {
        }

        public void InitializeBeforeLogin()
        {
        }

        
        #endregion
        
    }
}
