/*
 * Implements the vortex primary property of a tile: a tile that cannot fall, be swapped or match,
 * and holds a hit count that each direct or adjacent match lowers by one until it reaches zero and
 * can be removed. SetupWithMessage must run first, because the count, color and slot property type
 * it copies decide the prefab, the recipe types consumed, the quest types and the idle animation.
 * SetupGameObject loads the prefab, keeps its Animator and gives this object to every
 * VortexStateMachineBehaviour on it, so animation states can call back into IdleState.
 * TilesFlyingToVortex, DecrementCount and DestroyGameObject play sounds and set animator triggers
 * as incoming tiles and the count change.
 */
using System.Collections.Generic;
using UnityEngine;
using Belsavel.Core;
using Belsavel.Core.Protobuf;
using Belsavel.Audio;

namespace Belsavel.Game {
public class TilePrimaryPropertyVortex : ITilePrimaryProperty {
    public TilePrimaryPropertyVortexMessage message;
    public GameObject gameObject;
    public bool shouldScore;
    public bool isBlastRemoval;
    /// <summary>
    /// Number of tiles currently flying toward this vortex; change it through TilesFlyingToVortex
    /// so that a rise can start the eat animation.
    /// </summary>
    private int _tilesFlyingToVortex;
    
    public int TilesFlyingToVortex {
        get {
            return _tilesFlyingToVortex;
        }
        // Only a rise starts eating, and only when none of the three gather states is playing: 0
        // to 1 plays the eat sound and sets EatStart, while 1 to 2 during gather_loop only stores
        // the value. A fall is stored silently, and an unchanged value returns before anything
        // else runs.
        set {
            if(value == _tilesFlyingToVortex) {
                return;
            }
            
            if(_tilesFlyingToVortex < value &&
               !StateMachineUtils.IsCurrentState(_animator, "gopherkid_gather_start") &&
               !StateMachineUtils.IsCurrentState(_animator, "gopherkid_gather_loop") &&
               !StateMachineUtils.IsCurrentState(_animator, "gopherkid_gather_end")) {
                AudioController.Instance.PlaySFXNoOverlap("sfx_gopherkid_eat.wav", 10);
                _animator.SetTrigger("EatStart");
            }
            _tilesFlyingToVortex = value;
        }
    }
    
    private List<Recipe.RecipeType> _consumableRecipeTypes;
    public List<Recipe.RecipeType> ConsumableRecipeTypes {
        // Built on first read and cached, so it reflects message as it was then. The color adds
        // one tile recipe type (Red gives Tile1, Blue gives Tile3) and a Honey slot property adds
        // the honey type, so a colorless, non-honey vortex consumes nothing.
        get {
            if(_consumableRecipeTypes == null) {
                _consumableRecipeTypes = new List<Recipe.RecipeType>();
                
                switch(message.color) {
                    case TileColorType.TileColorTypeBlue: {
                        _consumableRecipeTypes.Add(Recipe.RecipeType.RecipeTypeTile3);
                        break;
                    }
                    
                    case TileColorType.TileColorTypeRed: {
                        _consumableRecipeTypes.Add(Recipe.RecipeType.RecipeTypeTile1);
                        break;
                    }
                    
                    case TileColorType.TileColorTypeGreen: {
                        _consumableRecipeTypes.Add(Recipe.RecipeType.RecipeTypeTile5);
                        break;
                    }
                    
                    case TileColorType.TileColorTypeYellow: {
                        _consumableRecipeTypes.Add(Recipe.RecipeType.RecipeTypeTile2);
                        break;
                    }
                    
                    case TileColorType.TileColorTypePurple: {
                        _consumableRecipeTypes.Add(Recipe.RecipeType.RecipeTypeTile6);
                        break;
                    }
                }
                
                switch(message.tileSlotPropertyType) {
                    case TileSlotPropertyType.Honey: {
                        _consumableRecipeTypes.Add(Recipe.RecipeType.RecipeTypeTileSlotHoney);
                        break;
                    }
                }
            }
            return _consumableRecipeTypes;
        }
    }
    
    private Animator _animator;
    
    public TilePrimaryPropertyType PropertyType() {
        return TilePrimaryPropertyType.Vortex;
    }
    
    /// <summary>
    /// The cast throws if msg is another message type. The count is capped at DefaultVortexCount
    /// and zero is replaced by it: with a default of 4, a count of 7 becomes 4, 0 becomes 4 and 2
    /// stays 2.
    /// </summary>
    public void SetupWithMessage(ProtobufMessage msg) {
        message = new TilePrimaryPropertyVortexMessage((TilePrimaryPropertyVortexMessage)msg);             
        message.count = Mathf.Min(AppConstants.Instance.DefaultVortexCount, message.count);
        if(message.count == 0) {
            message.count = AppConstants.Instance.DefaultVortexCount;
        }
    }
    
    public void SetupGameObject(Tile parent, ITileProperty previousPrimaryProperty) {
        // When an object already exists, DestroyGameObject with its defaults only resets
        // shouldScore and isBlastRemoval. The reference is then replaced by a new empty container
        // under the tile's behaviour, with worldPositionStays false so it sits at the tile's local
        // origin.
        DestroyGameObject();
        gameObject = new GameObject();
        gameObject.transform.SetParent(parent.tileBehaviour.transform, false);
        
        // load from asset registry
        TileToPrefabMapMessage prefabRegistry = AppConstants.Instance.TilePrefabs;
        // Colored vortices are looked up by color in one map and colorless ones by slot property
        // type in the other; a missing key leaves the name null.
        string vortexAssetName = null;
        if(message.color != TileColorType.TileColorTypeNone) {
            vortexAssetName = prefabRegistry.vortexColoredTiles.data.GetValueOrDefault((int)message.color);
        } else {
            vortexAssetName = prefabRegistry.vortexTileSlotPropertyTiles.data.GetValueOrDefault((int)message.tileSlotPropertyType);
        }
        
        // The previous primary property's visuals are removed only inside the load callback, once
        // the new prefab exists; _animator is first assigned here too.
        PrefabLoader.InstantiateOnObject(gameObject, vortexAssetName, delegate(GameObject loadedObject) {
            if(previousPrimaryProperty != null) {
                previousPrimaryProperty.DestroyGameObject();
            }
            _animator = loadedObject.GetComponent<Animator>();
            // Every VortexStateMachineBehaviour on the animator gets this object as its vortex,
            // which lets states such as the entry state call IdleState.
            var behaviours = _animator.GetBehaviours<VortexStateMachineBehaviour>();
            foreach(var behaviour in behaviours) {
                behaviour.vortex = this;
            }
        });
    }
    
    /// <summary>
    /// Returns early when no object was created. Otherwise it records both flags, and with
    /// shouldScore_ and a loaded animator it also plays the clear sound and sets Exit.
    /// </summary>
    public void DestroyGameObject(bool shouldScore_ = false, bool isRecipe_ = false, bool isBlastRemoval_ = false) {
        if(gameObject == null) {
            return;
        }
        
        if(_animator != null) {
            if(shouldScore_) {
                AudioController.Instance.PlaySFXNoOverlap("sfx_gopherkid_clear.wav", 10);
                _animator.SetTrigger("Exit");
            }
        }
        
        this.shouldScore = shouldScore_;
        this.isBlastRemoval = isBlastRemoval_;
    }
    
    public ProtobufMessage MessageCopy() {
        return new TilePrimaryPropertyVortexMessage(message);
    }
    
    private List<ParticleDescriptor> _removalParticles;
    public List<ParticleDescriptor> RemovalParticles {
        get {
            // DamageParticleName returns null, so this cached list stays empty.
            if(_removalParticles == null) {
                _removalParticles = new List<ParticleDescriptor>();
                if(!string.IsNullOrEmpty(DamageParticleName())) {
                    _removalParticles.Add(new ParticleDescriptor(DamageParticleName(), SpecialTileType.None));
                }
            }
            return _removalParticles;
        }
    }
    
    public List<IRecipeIngredient> recipeIngredientsCollected = new List<IRecipeIngredient>();
    
    public string LandingSFXName {
        get {
            return null;
        }
    }
    
    private IRecipeIngredient _recipeIngredient;
    public IRecipeIngredient RecipeIngredient {
        get {
            // Created on first read and reused on later reads.
            if(_recipeIngredient == null) {
                _recipeIngredient = new RecipeIngredientNoMatch();
            }
            
            return _recipeIngredient;
        }
    }
    
    /// <summary>
    /// At zero the count is left alone and false is returned; otherwise one hit is taken and true
    /// is returned.
    /// </summary>
    public bool UpdateWithMatch(Tile t, MatchedTiles match, float delay) {
        if(message.count == 0) {
            return false;
        }
        
        DecrementCount(t.tileBehaviour, delay);
        return true;
    }
    
    public void UpdateWithAdjacentMatch(Tile removedTile, float delay) {
        // An adjacent match counts as a full hit too; no match is passed and the result is
        // discarded.
        UpdateWithMatch(removedTile, null, delay);
    }
    
    /// <summary>
    /// Removable only once hits have brought the count to exactly zero.
    /// </summary>
    public bool CanBeRemoved() {
        if(message.count == 0) {
            return true;
        }
        return false;
    }
    
    public bool CanFall() {
        return false;
    }
    
    public bool CanBeSwapped() {
        return false;
    }
    
    public bool CanMatchWith(Tile t) {
        return false;
    }
    
    public bool AffectedByBoost(BonusType bonusType) {
        return true;
    }
    
    /// <summary>
    /// Every special tile type except TypeDestroyer affects the vortex.
    /// </summary>
    public bool AffectedBySpecialTileType(SpecialTileType specialTileType) {
        switch(specialTileType) {
            case SpecialTileType.TypeDestroyer: {
                return false;
            }
            
            default: {
                return true;
            }
        }
    }
    
    public bool AffectedBySpecialSwapType(SpecialSwapType specialSwapType) {
        // The three destroyer swap types break out of the switch and reach the false return; every
        // other swap type affects the vortex.
        switch(specialSwapType) {
            case SpecialSwapType.TypeDestroyer:
            break;
            
            case SpecialSwapType.TypeDestroyerPlusLineBlaster:
            break;
            
            case SpecialSwapType.TypeDestroyerPlusCrossBlaster:
            break;
            
            default: {
                return true;
            }
        }
        
        return false;
    }
    
    public bool Reshufflable() {
        return false;
    }
    
    public bool AffectedByAdjacentMatch(TileSlot slot = null) {
        return true;
    }
    
    public bool AffectUnderlyingSlotOnMatch() {
        return true;
    }
    
    public bool FulfillsRecipeByLayer() {
        return false;
    }
    
    public int NumberOfLayers() {
        return 1;
    }
    
    public bool PreventsScroll() {
        return false;
    }
    
    public void StartFall() {
        
    }
    
    public void EndFall() {
        
    }
    
    /// <summary>
    /// Built fresh on each call and mirrors the recipe mapping: the color adds its breakable vortex
    /// type and Honey adds the honey type, so both can appear in the list.
    /// </summary>
    public List<Tile.TileType> TypesForQuestCounts() {
        List<Tile.TileType> types = new List<Tile.TileType>();
        switch(message.color) {
            case TileColorType.TileColorTypeBlue: {
                types.Add(Tile.TileType.TileTypeBreakableVortexBlue);
                break;
            }
            
            case TileColorType.TileColorTypeRed: {
                types.Add(Tile.TileType.TileTypeBreakableVortexRed);
                break;
            }
            
            case TileColorType.TileColorTypeGreen: {
                types.Add(Tile.TileType.TileTypeBreakableVortexGreen);
                break;
            }
            
            case TileColorType.TileColorTypeYellow: {
                types.Add(Tile.TileType.TileTypeBreakableVortexYellow);
                break;
            }
            
            case TileColorType.TileColorTypePurple: {
                types.Add(Tile.TileType.TileTypeBreakableVortexPurple);
                break;
            }
        }
        
        switch(message.tileSlotPropertyType) {
            case TileSlotPropertyType.Honey: {
                types.Add(Tile.TileType.TileTypeBreakableVortexHoney);
                break;
            }
        }
        
        return types;
    }
    
    /// <summary>
    /// Wraps after 5: 4 becomes 5, and 5 becomes 1.
    /// </summary>
    public void IncrementCount() {
        message.count++;
        if(message.count > 5) {
            message.count = 1;
        }
    }
    
    /// <summary>
    /// Hit feedback and the score update happen only while hits remain. Going from 2 to 1 plays the
    /// hit sound and sets the Hit trigger, but going from 1 to 0 is silent here. UpdateWithMatch
    /// does not call this at zero.
    /// </summary>
    public void DecrementCount(MonoBehaviour caller = null, float delay = 0) {
        message.count--;
        if(message.count > 0) {
            AudioController.Instance.PlaySFXNoOverlap("sfx_gopherkid_hit.wav", 10);
            _animator.SetTrigger("Hit");
            // Count down
            ScoreCalculator.TriggerScoreUpdatedForType(ScoreCalculator.ScoreType.PropertyDamage);
        }
    }
    
    public string DamageParticleName() {
        return null;
    }
    
    public void TileActivationDidChange(bool active) {
    
    }
    
    /// <summary>
    /// Consumes only recipe types the message matches, and only while the count is not zero.
    /// </summary>
    public bool ShouldConsumeRecipeType(Recipe.RecipeType recipeType) {
        if(!message.MatchesRecipe(recipeType)) {
            return false;
        }
        
        if(message.count == 0) {
            return false;
        }
        
        return true;
    }
    
    /// <summary>
    /// The idle state name is clamped to Idle1 through Idle4: a count of 0 gives Idle1, 3 gives
    /// Idle3 and 5 gives Idle4.
    /// </summary>
    public string IdleState() {
        return string.Format("Idle{0}", Mathf.Clamp(message.count, 1, 4));
    }
}
}
