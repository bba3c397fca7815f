/*
 * Drives the on-screen look of one baby from its BabyController. Configure points the S8Mesh
 * animation callbacks at the controller, loads the material asynchronously and places the view at
 * the controller's current position. Refresh then turns the controller's current State into one
 * animation with its play settings, plus particle prefabs, translate components for walking in and
 * out, and recipe bubble visibility. The bubble path runs through SetRecipeBubbleHidden,
 * UpdateAmountText and ShowBlockedRecipeIfNecessary, which share the recipe's amount and its
 * baseRecipeStarted flag. Configure must run before any other member, since they all read
 * _controller.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using Belsavel.Core;
using Belsavel.Audio;

namespace Belsavel.Game
{
    public class BabyView : MonoBehaviour, IConfigurable<BabyController>
    {
        /// <summary>
        /// Text of the ingredient count inside the recipe bubble; only UpdateAmountText writes it,
        /// and only when the shown number changes.
        /// </summary>
        [SerializeField]
        private TMPro.TextMeshPro _recipeAmount;
        /// <summary>
        /// LoadAsset sets this mesh's path and play settings, and the sign of its local x scale
        /// gives the facing direction.
        /// </summary>
        [SerializeField]
        private S8Mesh _babyAnimation;
        [SerializeField]
        private GameObject _recipeBubbleParent;
        [SerializeField]
        private GameObject _recipeAmountParent;
        /// <summary>
        /// Receives the loaded material alongside _babyAnimation once the asynchronous load
        /// completes.
        /// </summary>
        [SerializeField]
        private MeshRenderer _meshRenderer;
        /// <summary>
        /// Cross-out overlay drawn over the recipe while it is blocked by a vortex;
        /// ShowBlockedRecipeIfNecessary picks its sprite.
        /// </summary>
        [SerializeField]
        private SpriteRenderer _blockedSprite;
        /// <summary>
        /// Shown with the bubble only when BabyManager reports that the recipe's baby can be
        /// acquired, and hidden whenever the bubble is hidden.
        /// </summary>
        [SerializeField]
        private GameObject _newTag;
        
        private BabyController _controller;
        private BabyAnimation _currentAnimation;
        private GameObject _particle;
        /// <summary>
        /// Name of the last particle requested, used together with _particle to avoid restarting a
        /// live particle of the same name.
        /// </summary>
        private string _currentParticleName;
        private string _currentlyLoadingParticleName; //async loading, currently loading this particle if not null
        /// <summary>
        /// Sprite name last sent to ingredientSpriteRenderer, so the sprite is only reloaded when
        /// the recipe's image changes.
        /// </summary>
        private string _currentIngredientImageName;
        /// <summary>
        /// Amount last written to _recipeAmount; it starts at 0, so a first display amount of 0
        /// writes no text and broadcasts nothing.
        /// </summary>
        private int _currentlyDisplayedIngredientAmount;
        
        /// <summary>
        /// Becomes true only inside the material load callback, not when Configure returns.
        /// </summary>
        public bool isInitialized;
        public SpriteRenderer ingredientSpriteRenderer;
        public GameObject flyTarget;

        /// <summary>
        /// Applied to the animation loaded by the next Refresh and then cleared; Refresh sets it
        /// after loading an intro walk, so the animation that follows the walk starts on a random
        /// frame.
        /// </summary>
        private bool _randomizeNextAnimationFrame;
        
        /// <summary>
        /// Start point for intro walks; StartBabyOffScreen adds the slot index to x, so slot 2
        /// starts at (10, 3.8, 0).
        /// </summary>
        private static Vector3 _defaultStartPosition = new Vector3(8,3.8f,0);
        /// <summary>
        /// Base point for exits and encore entries, which add (3 - position) * -3 to x: slot 1
        /// gives (-14, 3.8, 0), slot 3 gives (-8, 3.8, 0).
        /// </summary>
        private static Vector3 _exitPosition = new Vector3(-8, 3.8f, 0);

        public void Configure(BabyController controller)
        {
            _controller = controller;
            
            // The S8Mesh reports its animation events to the controller rather than to this view.
            _babyAnimation.animationDelegate = _controller;
            _meshRenderer.enabled = false; //hide the mesh until we've loaded the material
            // The callback may run after Configure returns, so the lines below run first while the
            // mesh stays hidden.
            MaterialLoader.LoadMaterialOnObject(_babyAnimation.gameObject, _controller.materialName, (Material material) => {
                _babyAnimation.material = material;
                _meshRenderer.enabled = true;
                _meshRenderer.material = material;
                isInitialized = true;
            });
            
            
            // Starts at the position the controller holds, which StartBabyOffScreen keeps in step
            // with the view.
            transform.position = _controller.currentPosition;
            _blockedSprite.enabled = false;
            // The bubble starts hidden without its amount, which also clears
            // recipe.baseRecipeStarted.
            SetRecipeBubbleHidden(true, false);
            UpdateAmountText();
        }
        
        
        /// <summary>
        /// Shows or hides the recipe bubble. showAmount both toggles the count and sets
        /// recipe.baseRecipeStarted, which ShowBlockedRecipeIfNecessary requires before it draws
        /// the overlay. For example, (false, false) shows only the ingredient picture, and (true,
        /// false) hides everything and clears the flag.
        /// </summary>
        public void SetRecipeBubbleHidden(bool hidden, bool showAmount) {
            if(!hidden) { //if we aren't currently showing the recipe bubble and aren't going to, don't bother updating the sprite
                string recipeImage = _controller.recipe.IngredientImage();
                if(!recipeImage.Equals(_currentIngredientImageName)) {
                    ingredientSpriteRenderer.AsyncLoadSprite(recipeImage);
                    _currentIngredientImageName = recipeImage;
                }
                
                if (showAmount) {
                    UpdateAmountText();
                }
                
                // Re-checked each time the bubble is shown, so the NEW tag follows whether this
                // recipe's baby can still be acquired.
                _newTag.SetActive(BabyManager.Instance.CanAcquireBabyWithBabyId(_controller.recipe.babyId));
            }
            else {
                _newTag.SetActive(false);
            }
            
            _recipeBubbleParent.SetActive(!hidden);
            // Writes view state back into the recipe model, so hiding the amount anywhere also
            // stops the blocked overlay from appearing later.
            _controller.recipe.baseRecipeStarted = showAmount;
            _recipeAmountParent.SetActive(showAmount);

            //correct display for blocked state when bubble is shown
            if (!hidden && _controller.recipe.CurrentRecipeAmount > 0) {
                // Only reached with the bubble shown and a positive amount; with an amount of 0
                // the blocked sprite keeps whatever state it had.
                ShowBlockedRecipeIfNecessary();
            }
        }
        
        /// <summary>
        /// The number comes from blockingRecipeAmount while the recipe is sleepy and from
        /// CurrentRecipeAmount otherwise; the text changes and RecipeAmountChanged is broadcast
        /// only when it differs from the last shown value.
        /// </summary>
        public void UpdateAmountText() {
            int displayAmount = 0;
            if (_controller.recipe.HasState(Recipe.RecipeState.RecipeStateSleepy)) {
                displayAmount = _controller.recipe.blockingRecipeAmount;
            }
            else {
                displayAmount = _controller.recipe.CurrentRecipeAmount;
            }
            
            //must update amount in recipe before calling me!
            if(displayAmount != _currentlyDisplayedIngredientAmount) {
                _recipeAmount.text = displayAmount.ToString();
                _currentlyDisplayedIngredientAmount = displayAmount;
                // BroadcastMessage reaches components on this object and its children;
                // DontRequireReceiver keeps Unity from reporting an error when none of them
                // handles it.
                BroadcastMessage("RecipeAmountChanged", SendMessageOptions.DontRequireReceiver); //fires RecipeCompletedParticle#RecipeAmountChanged()
            }
        }
        
        /// <summary>
        /// Each state sets an animation key and its play settings and may spawn or remove
        /// particles, add a translate, toggle the bubble or change facing. Facing is reset to left
        /// first, so only the gopher-idle case at slot 0 ends up facing right. States that are not
        /// listed leave assetName null, so LoadAsset keeps the current animation.
        /// </summary>
        public void Refresh() {
            string assetName = null;
            int numberOfPlays = 0;
            bool looping = false;
            bool startRandomFrame = false; //randomize the start frame of the animation
            
            SetBabyHorizontalDirection(HorizontalDirection.Left);
            switch(_controller.State) {
                case BabyController.BabyState.BabyStateIdleStand:
                    // Standing idle picks a weighted random idle each time, and the bubble is
                    // forced open only while an amount is still needed.
                    assetName = AssetForKey(RandomIdleAnimation());
                    if (_controller.recipe.CurrentRecipeAmount > 0) {
                        SetRecipeBubbleHidden(false, true);
                    }
                    
                    numberOfPlays = 1;
                    DestroyParticle();                    
                    break;
                case BabyController.BabyState.BabyStateIdleSit:
                    assetName = AssetForKey("idle2");
                    DestroyParticle();
                    break;
                case BabyController.BabyState.BabyStateEatIdle:
                    assetName = AssetForKey("eat");
                    numberOfPlays = 1;
                    PlayParticleIfNeeded("Baby_eat");
                    break;
                case BabyController.BabyState.BabyStateHappy:
                case BabyController.BabyState.BabyStateUpsellHappy:
                    assetName = AssetForKey("happy");
                    numberOfPlays = 1;
                    DestroyParticle();
                    break;

                case BabyController.BabyState.BabyStateSad:
                    assetName = AssetForKey("sad");
                    numberOfPlays = 20;
                    DestroyParticle();
                    looping = true;
                    break;
                    
                case BabyController.BabyState.BabyStateIntro:
                    // fall through
                case BabyController.BabyState.BabyStateIntroSleep:
                    // fall through
                case BabyController.BabyState.BabyStateIntroSleepThirsty:
                    // fall through
                case BabyController.BabyState.BabyStateIntroThirsty:
                    assetName = AssetForKey("walk");
                    looping = true;
                    numberOfPlays = 10;
                    // Intro states snap the view to the off-screen start, then walk it to its slot
                    // at the default speed of 8.
                    StartBabyOffScreen();
                    AddTranslateAnimation(PuzzleViewController.BabyPositionForIndex(_controller.position), false);
                    // This marks the animation that follows the walk for a random start frame, not
                    // the walk itself; see the end of Refresh.
                    startRandomFrame = true;
                                                            
                    break;

                case BabyController.BabyState.BabyStateIntroEat:
                    assetName = AssetForKey("eat");
                    looping = true;
                    numberOfPlays = 20;
                    StartBabyOffScreen();
                    AddTranslateAnimation(PuzzleViewController.BabyPositionForIndex(_controller.position), false);
                    break;
                    
                case BabyController.BabyState.BabyStateExit:
                    SetRecipeBubbleHidden(true, false);
                    assetName = AssetForKey("walk");
                    looping = true;
                    numberOfPlays = 10;
                    // Exit walks past the left edge and is the only translate here that passes
                    // true for destroyGameObject.
                    AddTranslateAnimation(_exitPosition + new Vector3((3 - _controller.position)*-3, 0, 0), true);
                    break;
                    
                case BabyController.BabyState.BabyStateSleepFromWalk: //fall through
                case BabyController.BabyState.BabyStateSleepThirstyFromWalk:
                    assetName = AssetForKey("sleep_intro");
                    numberOfPlays = 1;
                    DestroyParticle();
                    break;
                    
                case BabyController.BabyState.BabyStateSleepIdle: //fall through
                case BabyController.BabyState.BabyStateSleepThirstyIdle:
                    // Sleeping states open the bubble with its count, and UpdateAmountText then
                    // shows blockingRecipeAmount when the recipe is sleepy.
                    SetRecipeBubbleHidden(false, true);
                    assetName = AssetForKey("sleep_idle");
                    PlayParticleIfNeeded("Baby_zzz");
                    numberOfPlays = 1;
                    break;
                
                case BabyController.BabyState.BabyStateSleepToIdle: //fall through
                case BabyController.BabyState.BabyStateSleepThirstyToThirsty:
                    assetName = AssetForKey("sleep_outro");
                    numberOfPlays = 1;
                    DestroyParticle();
                    break;
                
                case BabyController.BabyState.BabyStateThirstyIdle:
                    DestroyParticle();
                    assetName = AssetForKey("thirsty_idle");
                    numberOfPlays = 1;
                    break;
                case BabyController.BabyState.BabyStateThirstyDrink:
                    Singleton<AudioController>.Instance.PlaySFXNoOverlap("sfx_pet_drink.wav", 10, 2.0f/2);
                    
                    assetName = AssetForKey("thirsty_drink");
                    numberOfPlays = 1;
                    break;
                    
                case BabyController.BabyState.BabyStateBlockedByVortex:
                    assetName = AssetForKey("gopher_idle");
                    looping = true;
                    
                    DestroyParticle();
                    // A vortex-blocked baby keeps its bubble and count open, so
                    // ShowBlockedRecipeIfNecessary can draw the cross-out over it.
                    SetRecipeBubbleHidden(false, true);
                    break;
                case BabyController.BabyState.BabyStateGopherEnter:
                    assetName = AssetForKey("gopher_enter");
                    // The move into the gopher uses speed 14 instead of the default 8 and targets
                    // the slot's gopher position.
                    AddTranslateAnimation(PuzzleViewController.BabyGopherPositionForIndex(_controller.position), false, 14);
                    SetRecipeBubbleHidden(true, false);
                    numberOfPlays = 1;
                    
                    DestroyParticle();
                    break;
                case BabyController.BabyState.BabyStateGopherIdle:
                    assetName = AssetForKey("gopher_idle");
                    
                    if (_controller.position == 0) 
                        SetBabyHorizontalDirection(HorizontalDirection.Right);
                    
                    looping = true;
                    break;
                case BabyController.BabyState.BabyStateGopherExit:
                    assetName = AssetForKey("gopher_exit");
                    AddTranslateAnimation(PuzzleViewController.BabyPositionForIndex(_controller.position), false);
                    // Coming back from the gopher shows the ingredient again but not its count,
                    // which also clears baseRecipeStarted.
                    SetRecipeBubbleHidden(false, false);
                    numberOfPlays = 1;
                    break;

                case BabyController.BabyState.BabyStateNewBabyHappy:
                    assetName = AssetForKey("new_baby_happy");
                    numberOfPlays = 1;
                    
                    PlayParticleIfNeeded("Baby_new");
                    break;
                    
                case BabyController.BabyState.BabyStateEncore:
                    assetName = AssetForKey("walk");
                    // Encore mirrors the whole view, not just _babyAnimation, and jumps to the
                    // exit point before walking back into its slot; the facing reset at the top of
                    // Refresh only touches _babyAnimation.
                    transform.localScale = new Vector3(-transform.localScale.x, transform.localScale.y, transform.localScale.z);
                    transform.position = _exitPosition + new Vector3((3 - _controller.position)*-3, 0, 0);
                    AddTranslateAnimation(PuzzleViewController.BabyPositionForIndex(_controller.position), false);
                    break;

                case BabyController.BabyState.BabyStateEncoreStayForApplause:
                    // About half of the applause rounds use idle2 and the rest use happy; both
                    // play twice.
                    if (UnityEngine.Random.Range(0.0f, 1.0f) >= 0.5f) {
                        assetName = AssetForKey("idle2");
                    }
                    else {
                        assetName = AssetForKey("happy");
                    }
                    numberOfPlays = 2;
                    break;
            }
      
            // The random-frame flag used here comes from the previous Refresh, and this call's
            // request is stored below for the next one.
            LoadAsset(assetName, numberOfPlays, looping, _randomizeNextAnimationFrame);
            _randomizeNextAnimationFrame = false;
            //for some reason sometimes the animation doesn't play unless is after we load the animation, so do both
            if(startRandomFrame) {
                _randomizeNextAnimationFrame = true;
            }
        }
        
        private enum HorizontalDirection {
            Left, Right
        }

        /// <summary>
        /// Facing is read from the sign of _babyAnimation's local x scale: positive means right,
        /// zero or negative means left.
        /// </summary>
        private HorizontalDirection CurrentHorizontalDirection() {
            if (_babyAnimation.transform.localScale.x > 0) {
                return BabyView.HorizontalDirection.Right;
            }
            else {
                return BabyView.HorizontalDirection.Left;
            }
        }
        /// <summary>
        /// Negates the x scale only when the direction differs, so repeating the same direction has
        /// no further effect.
        /// </summary>
        private void SetBabyHorizontalDirection(HorizontalDirection targetDirection) {
            if (targetDirection != CurrentHorizontalDirection()) {
                _babyAnimation.transform.localScale = Vector3.Scale(_babyAnimation.transform.localScale, new Vector3(-1, 1, 1));
            }
        }
        
        /// <summary>
        /// Draws a key from the weighted table in AppConstants. It sums the weights, draws a random
        /// integer in [0, total), and walks the entries until the running sum exceeds the draw.
        /// With {a: 3, b: 1}, draws 0 to 2 give a and a draw of 3 gives b. A missing table, or a
        /// total of 0, falls back to idle1.
        /// </summary>
        private string RandomIdleAnimation() {
            var choices = Singleton<AppConstants>.Instance.IdleAnimationProbabilities;
            if (choices == null) {
                return "idle1";
            }

            int totalWeight = 0;
            foreach (int weight in choices.Values) {
                totalWeight += weight;
            }
            int number = UnityEngine.Random.Range(0, totalWeight);
            int currentWeight = 0;
            foreach(var item in choices) {
                // Entries with a zero or negative weight are never chosen.
                if(item.Value <= 0) continue;
                currentWeight = currentWeight + item.Value;
                if(number < currentWeight) {
                    return item.Key;
                }
            }
            return "idle1";
        }
        
        /// <summary>
        /// Returns null when the controller's animation table lacks the key, which makes LoadAsset
        /// do nothing.
        /// </summary>
        private string AssetForKey(string key) {
            return _controller.animations.GetValueOrDefault(key);
        }
        
     
        //play particle but ensure it is never created twice
        //also ensures that RecipeCompletedParticle#RecipeAmountChanged() is sent the RecipeAmountChanged message each time the particle is started (even if the same one is already running),
        //which allows particle placement logic to be fixed when the user buys more and the position would otherwise not be reevaluated
        private void PlayParticleIfNeeded(string particleName) {
            //don't create same particle twice
            if (_particle != null && particleName.Equals(_currentParticleName)) {
                //check if is alive
                ParticleSystem[] particles = _particle.GetComponentsInChildren<ParticleSystem>();
                // Only a particle with the same name is checked; if no ParticleSystem under it is
                // still alive, a new copy is loaded.
                bool particleIsAlive = false;
                for (int i = 0; i < particles.Length; ++i) {
                    if (particles[i].IsAlive()) {
                        particleIsAlive = true;
                        break;
                    }
                }
                
                if (particleIsAlive) {
                    return;
                }
            }
            else if (particleName.Equals(_currentlyLoadingParticleName)) {
                //fixes case where same particle is loaded twice, once due to async load and once again because last one never finished (the life span is greater than the time it takes to load, the game goes to the background during loading and then no more animation states happen -> no more attempts to play the particle)
                return;
            }
            
                    
            // Both names are set before the asynchronous load, so a second request made during
            // loading hits the early return above.
            _currentParticleName = particleName;
            _currentlyLoadingParticleName = particleName;
            
            PrefabLoader.InstantiateOnObject(gameObject, 
                                            particleName, 
                                            (GameObject loadedObject) =>  {
                                                // Clearing the loading name makes later requests
                                                // check liveness through _particle instead.
                                                _currentlyLoadingParticleName = null;
                                                _particle = loadedObject;
                                            });
        }
        
        /// <summary>
        /// Does nothing when no particle is held; only _particle is cleared, and both name fields
        /// keep their values.
        /// </summary>
        private void DestroyParticle() {
            if (_particle == null) {
                return;
            }
            GameObject.Destroy(_particle);
            _particle = null;
        }
        
        /// <summary>
        /// Places the view off to the right, shifted by the slot index, and copies that point into
        /// the controller so its currentPosition matches the view.
        /// </summary>
        private void StartBabyOffScreen() {
            transform.position = _defaultStartPosition + new Vector3(_controller.position, 0, 0);
            _controller.currentPosition = transform.position;
        }
        
        /// <summary>
        /// Replaces any running BabyAnimation component with a new BabyAnimationTranslate, so only
        /// this view's newest translate drives it; speed defaults to 8.
        /// </summary>
        private void AddTranslateAnimation(Vector3 endPosition, bool destroyGameObject = false, float speed = 8.0f) {
            UnityEngine.Object.Destroy(_currentAnimation);
            BabyAnimationTranslate translate = gameObject.AddComponent<BabyAnimationTranslate>();
            translate.controller = _controller;
            translate.endPosition = endPosition;
            translate.speed = speed;
            translate.destroyGameObject = destroyGameObject;
            _currentAnimation = translate;
        }
        
        /// <summary>
        /// A null or empty name leaves the current animation running. The path is built as
        /// prefix/prefix_asset, so prefix p and asset a give p/p_a, and ResetAndPlay restarts
        /// playback with the new settings.
        /// </summary>
        private void LoadAsset(string assetName, int numberOfPlays, bool looping, bool randomStartFrame) {
            if (string.IsNullOrEmpty(assetName)) {
                return;
            }
            _babyAnimation.numberOfPlays = numberOfPlays;
            _babyAnimation.looping = looping;
            _babyAnimation.pbinPath = string.Format("{0}/{0}_{1}", _controller.animationPrefix, assetName);
            
            _babyAnimation.RandomizeStartingFrame = randomStartFrame;
            _babyAnimation.ResetAndPlay();
        }


        /// <summary>
        /// Draws the vortex cross-out only after the bubble has been opened with its count
        /// (baseRecipeStarted). For tile recipes 1 to 6, the sprite number is the offset from
        /// RecipeTypeTile1 plus one, so RecipeTypeTile3 gives gopherkid_x_3.png. Every other recipe
        /// type uses the honey sprite.
        /// </summary>
        public void ShowBlockedRecipeIfNecessary() {
            if (!_controller.recipe.baseRecipeStarted) {
                return;
            }
            
            if (_controller.recipe.HasState(Recipe.RecipeState.RecipeStateBlockedByVortex)) {
                string blockedRecipeSpriteName = null;
                if (_controller.recipe.recipeType >= Recipe.RecipeType.RecipeTypeTile1 &&
                    _controller.recipe.recipeType <= Recipe.RecipeType.RecipeTypeTile6) {
                    int suffix = (int)_controller.recipe.recipeType - (int)Recipe.RecipeType.RecipeTypeTile1 + 1;
                    blockedRecipeSpriteName = string.Format("gopherkid_x_{0}.png", suffix);
                }
                else {
                    blockedRecipeSpriteName = "gopherkid_x_honey.png";
                }
                    
                _blockedSprite.AsyncLoadSprite(blockedRecipeSpriteName);
                _blockedSprite.enabled = true;

            }
            else {
                _blockedSprite.enabled = false;
            }
        }
        
        /// <summary>
        /// Unlike the show method, this hides the overlay whatever the recipe's state.
        /// </summary>
        public void HideBlockedRecipeIfNecessary() {
            _blockedSprite.enabled = false;
        }
    }
}
