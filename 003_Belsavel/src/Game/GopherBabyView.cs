/*
 * Renders the gopher obstacle for a GopherBabyController. Configure registers the controller as
 * the S8Mesh animation delegate, loads the gopher material asynchronously and places the view at
 * the fixed lair position. Refresh maps the controller's State to an animation key and loads it
 * from the gopher folder, opening the recipe bubble while standing and closing it when happy. The
 * bubble and its count go through SetRecipeBubbleHidden and UpdateAmountText, which write the
 * recipe's baseRecipeStarted flag and cache the last shown image and number.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using Belsavel.Core;
using TMPro;

namespace Belsavel.Game
{
    public class GopherBabyView : MonoBehaviour, IConfigurable<GopherBabyController>
    {
        [SerializeField]
        private TextMeshPro _recipeAmount;
        [SerializeField]
        private S8Mesh _babyAnimation;
        [SerializeField]
        private GameObject _recipeBubbleParent;
        [SerializeField]
        private GameObject _recipeAmountParent;
        [SerializeField]
        private MeshRenderer _meshRenderer;

        
        private GopherBabyController _controller;
        private BabyAnimation _currentAnimation;
        private RectTransform _rectTransform;
        private GameObject _particle;
        private string _currentParticleName;
        private string _currentlyLoadingParticleName; //async loading, currently loading this particle if not null
        private string _currentIngredientImageName;
        /// <summary>
        /// Last amount written to the text; it starts at 0, so an initial amount of 0 writes
        /// nothing.
        /// </summary>
        private int _currentlyDisplayedIngredientAmount;
        
        
        //exposed
        public bool isInitialized;
        /// <summary>
        /// Shows the recipe's ingredient image, which is reloaded only when the image name changes.
        /// </summary>
        public SpriteRenderer ingredientSpriteRenderer;
        public GameObject flyTarget;
        

        private Vector3 _gopherPosition = new Vector3(0, 2.95f, 0); //position of the gopher's lair
        
        
        public void Configure(GopherBabyController controller)
        {
            _controller = controller;

            _babyAnimation.animationDelegate = _controller;
            _meshRenderer.enabled = false; //hide the mesh until we've loaded the material
            // May complete after Configure returns; isInitialized becomes true only here.
            MaterialLoader.LoadMaterialOnObject(_babyAnimation.gameObject, _controller.materialName, (Material material) => {
                _babyAnimation.material = material;
                _meshRenderer.enabled = true;
                _meshRenderer.material = material;
                isInitialized = true;
            });
            
            // The gopher always starts at its lair, not at the controller's currentPosition.
            transform.position = _gopherPosition;
            UpdateAmountText();
        }
        
        
        /// <summary>
        /// Works like the baby bubble but without the NEW tag or blocked overlay. showAmount
        /// toggles the count and sets recipe.baseRecipeStarted, so (true, false) hides everything
        /// and clears the flag.
        /// </summary>
        public void SetRecipeBubbleHidden(bool hidden, bool showAmount)
        {
            if(!hidden) { //if we aren't currently showing the recipe bubble and aren't going to, don't bother updating the sprite
                string recipeImage = _controller.recipe.IngredientImage();
                if(!recipeImage.Equals(_currentIngredientImageName)) {
                    ingredientSpriteRenderer.AsyncLoadSprite(recipeImage);
                    _currentIngredientImageName = recipeImage;
                }
                
                if (showAmount) {
                    UpdateAmountText();
                }
            }
            
            _recipeBubbleParent.SetActive(!hidden);
            _controller.recipe.baseRecipeStarted = showAmount;
            _recipeAmountParent.SetActive(showAmount);

            
        }

        
        /// <summary>
        /// Shows blockingRecipeAmount while the recipe is sleepy and CurrentRecipeAmount otherwise;
        /// the text and broadcast change only when the value differs from the cached one.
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
                BroadcastMessage("RecipeAmountChanged", SendMessageOptions.DontRequireReceiver); //fires RecipeCompletedParticle#RecipeAmountChanged()
            }
        }
        
        /// <summary>
        /// Every gopher animation plays once without looping. Intro uses the literal intro.pbin
        /// instead of a table key, giving gopher/obstacle_gopher_recipe_intro.pbin. States that are
        /// not listed keep the previous animation, because LoadAsset ignores a null name.
        /// </summary>
        public void Refresh() {
            string assetName = null;
            int numberOfPlays = 1;
            bool looping = false;
            
            switch(_controller.State) {
                case BabyController.BabyState.BabyStateIdleStand:
                    assetName = AssetForKey("idle1");
                    // Standing is the request pose, so the bubble opens with its count.
                    SetRecipeBubbleHidden(false, true);
                    DestroyParticle();
                    break;
                
                case BabyController.BabyState.BabyStateIdleSit:
                    assetName = AssetForKey("idle_sit");
                    DestroyParticle();
                    break;

                case BabyController.BabyState.BabyStateEatStart:
                    
                    assetName = AssetForKey("eat_start");

                    break;
                case BabyController.BabyState.BabyStateEatIdle:
                    
                    assetName = AssetForKey("eat_idle");
                    
                    break;
                case BabyController.BabyState.BabyStateEatEnd:
                    
                    assetName = AssetForKey("eat_end");
                    
                    break;

                case BabyController.BabyState.BabyStateHappy:
                    // Happy closes the bubble and clears baseRecipeStarted before the exit.
                    SetRecipeBubbleHidden(true, false);
                    assetName = AssetForKey("happy");
                    DestroyParticle();
                    break;
                case BabyController.BabyState.BabyStateIntro:
                    assetName = "intro.pbin";
                    break;
                case BabyController.BabyState.BabyStateExit:
                    assetName = AssetForKey("exit");
                    break;
            }
            
            LoadAsset(assetName, numberOfPlays, looping);
        }
        
        /// <summary>
        /// Returns null when the gopher's animation table lacks the key.
        /// </summary>
        private string AssetForKey(string key) {
            return _controller.animations.GetValueOrDefault(key);
        }
        
        private void PlayParticleIfNeeded(string particleName) {
            //don't create same particle twice
            if (_particle != null && particleName.Equals(_currentParticleName)) {
                //check if is alive
                ParticleSystem[] particles = _particle.GetComponentsInChildren<ParticleSystem>();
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
            
                    
            _currentParticleName = particleName;
            _currentlyLoadingParticleName = particleName;
            
            PrefabLoader.InstantiateOnObject(gameObject, particleName, (GameObject loadedObject) => {
                _currentlyLoadingParticleName = null;
                _particle = loadedObject;
            });
        }
        
        /// <summary>
        /// Does nothing when no particle is held.
        /// </summary>
        private void DestroyParticle() {
            if (_particle == null) {
                return;
            }
            GameObject.Destroy(_particle);
            _particle = null;
        }

        /// <summary>
        /// Builds gopher/prefix_asset, so prefix p and asset eat give gopher/p_eat, then restarts
        /// playback; a null or empty name changes nothing.
        /// </summary>
        private void LoadAsset(string assetName, int numberOfPlays, bool looping) {
            if (string.IsNullOrEmpty(assetName)) {
                return;
            }
            _babyAnimation.numberOfPlays = numberOfPlays;
            _babyAnimation.looping = looping;
            _babyAnimation.pbinPath = string.Format("gopher/{0}_{1}", _controller.animationPrefix, assetName);
            _babyAnimation.ResetAndPlay();
        }
    }
}
