using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using System;
using Belsavel.Core;
using Belsavel.AutoPlay;
using Belsavel.Game.UI;
using Belsavel.Game.Script;
using Belsavel.Puzzle;

namespace Belsavel.Game
{
/// <summary>
/// A bonus piece that lives on one tile at a time. Made on a slot, it can move at once and takes
/// that tile's color. Made on a BabyView, it stays put (canMove false) until FreeButterfly. Once
/// its tile is cleared it flies to the moves text, adds the moves, leaves, then asks the controller
/// to remove it.
/// </summary>
public class Butterfly {
	private const string GAME_OBJECT_NAME = "Butterfly Game Object";

	// Inner game objects.
	private GameObject _baseGameObject;
	private GameObject _gameObject;
	private Animator _animator;
	
	// These bools describe the butterfly's current state.
	private Tile.Color _tileColor = Tile.Color.None;
	private Tile _tile;
	public int slotY;
	private AnimationBezierCurve _bez;
	public bool removed;
	public bool moving;
	public bool canMove;
	private bool _flyingFromRecipe;
	private bool _hasFlown;

	// Particle effect game objects.
	private GameObject _hoverParticleEffect;
	private GameObject _idleParticleEffect;

	// Animation speed constants.
	private float _idleAnimationSpeed = 1.0f;
	private float _flyingAnimationSpeed = 10.0f;

	// Particle effect names.
	// Asset registry is to retreive assets from a SKU than has been downloaded from the server. otherwise, it will not be found.
	string _hoverParticleName = AssetRegistry.Instance.GetAssetName("BUTTERFLY_ON_BABY");
	string _landParticleName = AssetRegistry.Instance.GetAssetName("BUTTERFLY_LANDS");
	string _idleParticleName = AssetRegistry.Instance.GetAssetName("BUTTERFLY_IDLE_PLUS");
	string _clearParticleName = AssetRegistry.Instance.GetAssetName("BUTTERFLY_CLEAR");

	// Scalars.
	private static Vector3 _recipeScale = 0.5f * new Vector3(1.0f, 1.0f, 1.0f);
	private static Vector3 _boardScale = 0.6f * new Vector3(1.0f, 1.0f, 1.0f);
	private static Vector3 _exitScale = 0.4f * new Vector3(1.0f, 1.0f, 1.0f);

	private static Vector3 _recipePosition = new Vector3(0.5f, 0.5f, 0);
	private static Vector3 _movesTextOffset = new Vector3(0.5f, 0, 0);
	private static Vector3 _offScreenFinalPosition = new Vector3(0, 6, 1);

	private static float _tileFlySpeed = 8.0f;	// The speed at which the butterfly flies when landing on a tile.
	private static float _removedFlySpeed = 8.0f;	// The speed at which the butterfly flies after landing on a tile that's been cleared.
	private static float _exitFlySpeed = 4.0f;	// The speed at which the butterfly flies after percolating through its moves.

	private static float _updateMovesTimeIncrement = 0.2f;	// How much time between each move counter decrement.
	
	// We have to do everything before FlyToSlot, or prefab loading.
	public Butterfly(TileSlot slot) {
		TileColor = Tile.Color.None;
		canMove = true;
		removed = false;
		moving = false;
		_flyingFromRecipe = false;
		_tile = null;
		slotY = -1;
		_hasFlown = false;
		// With speed-through on, no game objects are made and FlyToSlot never runs, so the piece
		// holds no tile. TileRemoved then adds all restore moves at once.
		if(AutoPlayBotServiceLocator.GetAutoPlayBot().SpeedThroughEnabled) {
			return;
		}
		_baseGameObject = new GameObject(GAME_OBJECT_NAME);
		// The prefab loads through a callback, so FlyToSlot only runs once it exists. Until then
		// _tile stays null.
		AppPrefabLoader.InstantiateOnObject(_baseGameObject, "butterfly", (loadedObject) => {
			_gameObject = loadedObject;
			_animator = _gameObject.GetComponent<Animator>();
			_bez = _gameObject.GetComponent<AnimationBezierCurve>();

			if(_idleParticleEffect == null) {
				AppPrefabLoader.InstantiateOnObject(_gameObject, _idleParticleName, (particleEffect) => {
					_idleParticleEffect = particleEffect;
				});
			}
			_baseGameObject.transform.localScale = _boardScale;
			FlyToSlot(slot);
		});
	}

	// We have to do everything before FlyToSlot, or prefab loading.
	public Butterfly(BabyView babyView) {
		TileColor = Tile.Color.None;
		removed = false;
		moving = false;
		_tile = null;
		canMove = false;
		_flyingFromRecipe = true;
		slotY = -1;
		_hasFlown = false;
		if(AutoPlayBotServiceLocator.GetAutoPlayBot().SpeedThroughEnabled) {
			return;
		}
		_baseGameObject = new GameObject(GAME_OBJECT_NAME);
		AppPrefabLoader.InstantiateOnObject(_baseGameObject, "butterfly", (loadedObject) => {
			_gameObject = loadedObject;
			_baseGameObject.layer = _gameObject.layer;
			_animator = loadedObject.GetComponent<Animator>();
			SetAnimatorTrigger("Circle");
			_bez = _gameObject.GetComponent<AnimationBezierCurve>();

			if(_hoverParticleEffect == null) {
				AppPrefabLoader.InstantiateOnObject(_gameObject, _hoverParticleName, (particleEffect) => {
					_hoverParticleEffect = particleEffect;
				});
			}
			
			_baseGameObject.SetLayerByName("BoardForeground");
			_baseGameObject.SetLayerRecursively(_baseGameObject.layer);

			_baseGameObject.transform.SetParent(babyView.transform, false);
			_baseGameObject.transform.localPosition = _recipePosition; 
			_baseGameObject.transform.localScale = _recipeScale;
		});
	}

	public Tile.Color TileColor {
		get {
			return _tileColor;
		}
		private set {
			if (_tileColor == value) {
				return;
			}
			_tileColor = value;
			// If the prefab is not loaded yet, only the value is stored. Calls that set the same
			// color again return early.
			if (_tileColor == Tile.Color.None || _gameObject == null) {
				return;
			}
			// Both names take the enum's integer value; a color of 3 gives trigger "Color3" and
			// asset key "BUTTERFLY_COLORIZE_3".
			SetAnimatorTrigger("Color" + (int)_tileColor);
			string colorParticleName = AssetRegistry.Instance.GetAssetName("BUTTERFLY_COLORIZE_" + (int) _tileColor);
			AppPrefabLoader.InstantiateOnObject(_gameObject, colorParticleName, null);
		}
	}

	public bool FlyingFromRecipe {
		get {
			return _flyingFromRecipe;
		}
	}

	/// <summary>
	/// Ignored while canMove is false or before the prefab exists. The first placement from a slot
	/// snaps onto the tile without flying; every later call flies. SetTile runs in both cases.
	/// </summary>
	public void FlyToSlot (TileSlot slot) {
		if (!canMove || _baseGameObject == null) {
			return;
		}
		// If the butterfly has not been placed on a tile yet, start off in idle position by matching the tile's color.
		if (_tile == null && !_flyingFromRecipe) {
			if (slot.TileObject.tileBehaviour != null && _baseGameObject != null) {
				slot.TileObject.tileBehaviour.AddChild(_baseGameObject.transform, false);
			}
			TileColor = slot.TileObject.TileColor;
		}
		// otherwise we have just cleared tile and have died and are flying to another tile. 
		// or we are flying from recipe to board the first time.
		else {
			BeginFly(slot);
		}
		SetTile(slot.TileObject);
	}

	private void BeginFly(TileSlot slot) {
		if (_baseGameObject == null || slot.TileObject.tileBehaviour == null) {
			return;
		}
		Vector3 finalPosition = slot.TileObject.tileBehaviour.Position;
		// If we need to rescale/reposition the butterfly according to the UI camera in the first flight after appearing from the recipe.
		if (_flyingFromRecipe) {
			// Still on the BoardForeground layer under the baby view, so the board target is
			// remapped into foreground-camera space.
			finalPosition = CameraManager.CameraPointToCameraPoint(CameraManager.Instance.GameBoardCamera, CameraManager.Instance.ForegroundCamera, finalPosition);
			SetAnimatorTrigger("Flying");
			PoolParticleEffect(_hoverParticleEffect, _hoverParticleName, 3);
		} else {
			SetAnimationSpeed(_flyingAnimationSpeed);
		}
		// Moved to the flying sorting layer once, on the first flight only.
		if (!_hasFlown) {
			_baseGameObject.SetSortingLayerInChildren("FlyingButterfly", false);
			_hasFlown = true;
		}

		moving = true;
		// Distance over speed 8: a tile 4 units away takes 0.5 s.
		float flyDuration = (_baseGameObject.transform.position - finalPosition).magnitude / _tileFlySpeed;

		// Reset position and animation after the butterfly has changed the boards it's children.
		ResetPositionAndAnimation(_baseGameObject.transform.position);

		_bez.StartAnimation(finalPosition, flyDuration);

		CoroutineHelper.StartCoroutine(FinishAnimationAfterDelay(slot));
	}
	/// <summary>
	/// Detaches the Butterfly property from the previous tile first, so only the current tile
	/// points back at this object. slotY then follows the new tile.
	/// </summary>
	private void SetTile(Tile tile) {
		if (_tile != null) {
			TileSecondaryPropertyButterfly tileSecondaryPropertyButterfly = _tile.secondaryProperties.GetValueOrDefault(TileSecondaryPropertyType.Butterfly) as TileSecondaryPropertyButterfly;
			if (tileSecondaryPropertyButterfly != null) {
				tileSecondaryPropertyButterfly.butterflyObject = null;
				_tile.secondaryProperties.Remove(TileSecondaryPropertyType.Butterfly);
			}
		}
		TileSecondaryPropertyButterfly newTileSecondaryPropertyButterfly = new TileSecondaryPropertyButterfly();
		tile.secondaryProperties.Add(TileSecondaryPropertyType.Butterfly, newTileSecondaryPropertyButterfly);
		newTileSecondaryPropertyButterfly.SetupWithMessage(null);
		newTileSecondaryPropertyButterfly.butterflyObject = this;
		_tile = tile;
		slotY = tile.SlotY;
	}

	public Tile CurrentTile() {
		return _tile;
	}

	private void SetAnimatorTrigger(string name) {
		if (_animator != null) {
			_animator.SetTrigger(name);
		}
	}

	private void SetAnimationSpeed(float speed) {
		if (_animator != null) {
			_animator.speed = speed;
		}
	}

	/// <summary>
	/// The inner object is zeroed under the base, so the base's world position alone places the
	/// piece. The curve is cleared and the animator returns to speed 1.
	/// </summary>
	private void ResetPositionAndAnimation(Vector3 position) {
		if (_gameObject != null) {
			_gameObject.transform.localPosition = Vector3.zero;
		}
		if (_baseGameObject != null) {
			_baseGameObject.transform.position = position;
		}
		if (_bez != null) {
			_bez.Reset();
		}
		SetAnimationSpeed(_idleAnimationSpeed);
	}

	/// <summary>
	/// Scale drops to 0.6. Remapping foreground to board camera keeps the piece at the same screen
	/// point after the layer change.
	/// </summary>
	private void ChangeLayerFromForegroundToGameBoardLayer() {
		_baseGameObject.SetLayerByName("Default");
		_baseGameObject.SetLayerRecursively(_baseGameObject.layer);
		_baseGameObject.transform.localScale = _boardScale;
		_baseGameObject.transform.position = CameraManager.CameraPointToCameraPoint(CameraManager.Instance.ForegroundCamera, CameraManager.Instance.GameBoardCamera, _baseGameObject.transform.position);
	}

	/// <summary>
	/// Scale drops to 0.4 for the UI camera. The position is remapped so it does not jump on
	/// screen.
	/// </summary>
	private void ChangeLayerFromGameBoardLayerToUILayer() {
		_baseGameObject.SetLayerByName("UI");
		_baseGameObject.SetLayerRecursively(_baseGameObject.layer);
		_baseGameObject.transform.localScale = _exitScale;
		_baseGameObject.transform.position = CameraManager.CameraPointToCameraPoint(CameraManager.Instance.GameBoardCamera, CameraManager.Instance.UICamera, _baseGameObject.transform.position);
	}

	/// <summary>
	/// Returns the effect to the pool under its prefab name; a null effect is ignored.
	/// </summary>
	private void PoolParticleEffect(GameObject particleEffect, string prefabName, int poolLimit) {
		if (particleEffect != null) {
			PrefabLoader.DestroyObject(particleEffect, prefabName, GameContextModel<AppConstantsMessage, AppConstants>.Instance.ObjectPoolLimits);
		}
	}

	/// <summary>
	/// The inner object is a child of the base, so destroying the base normally takes it too.
	/// Fields are nulled so repeat calls do nothing.
	/// </summary>
	public void OnDestroy() {
		if(_baseGameObject != null) {
			UnityEngine.Object.Destroy(_baseGameObject);
			_baseGameObject = null;
		}
		if(_gameObject != null) {
			UnityEngine.Object.Destroy(_gameObject);
			_gameObject = null;
		}
	}

	/// <summary>
	/// Lifts the piece to its grandparent, keeping its world position, and allows FlyToSlot again.
	/// A parent and a grandparent must exist.
	/// </summary>
	public void FreeButterfly() {
		canMove = true;
		_baseGameObject.transform.SetParent(_baseGameObject.transform.parent.parent, true);
	}

	/// <summary>
	/// Runs at most once; removed guards against repeat clears.
	/// </summary>
	public void TileRemoved() {
		if(removed) {
			return;
		}
		canMove = false;
		moving = false;
		removed = true;
		if (_baseGameObject == null) {
			AppGameController.Instance.AddMovesToGame(GameContextModel<AppConstantsMessage, AppConstants>.Instance.ButterflyMoveRestoreCount);
			return;
		}
		ResetPositionAndAnimation(_baseGameObject.transform.position);

		PoolParticleEffect(_idleParticleEffect, _idleParticleName, 16);
		// Must come before SetParent(null), which drops the parent chain this effect is placed on.
		AppPrefabLoader.InstantiateOnObject(_baseGameObject.transform.parent.parent.gameObject, _clearParticleName, null);

		_baseGameObject.transform.SetParent(null);
		ChangeLayerFromGameBoardLayerToUILayer();

		// EndGameBonusScreen position doesn't match board position, so using puzzle view position.
		SetAnimationSpeed(_flyingAnimationSpeed);
		// The moves text is projected from the main camera into UI-camera space, then moved 0.5 to
		// the right.
		Vector3 movesPoint = _movesTextOffset + CameraManager.CameraPointToCameraPoint(Camera.main, CameraManager.Instance.UICamera, PuzzleView.movesTextWorldPosition);
		float flyDuration = (_baseGameObject.transform.position - movesPoint).magnitude / _removedFlySpeed;
		// During the end-game bonus no moves are added; the piece goes straight to its exit
		// flight.
		if (!AppGameController.Instance.endGameBonusStarted) {
			AppGameController.Instance.AddToButterfliesFlyingToMoveCount();
			_bez.StartAnimation(movesPoint, flyDuration);
			CoroutineHelper.StartCoroutine(FinishLandingAnimationAfterDelay(flyDuration));
		} else {
			CoroutineHelper.StartCoroutine(WaitForMovesUpdate(0.0f));
		}
	}

	private IEnumerator FinishAnimationAfterDelay(TileSlot slot) {
		slot.TileObject.tileBehaviour.AddChild(_baseGameObject.transform, true);
		float duration = (_baseGameObject.transform.position - slot.TileObject.tileBehaviour.Position).magnitude / _tileFlySpeed;
		yield return new WaitForSeconds(duration);
		
		// Only the first landing after leaving the recipe switches from the foreground layer to
		// the board layer.
		if (_flyingFromRecipe) {
			ChangeLayerFromForegroundToGameBoardLayer();
			_flyingFromRecipe = false;
			SetAnimatorTrigger("Idle");
			AppPrefabLoader.InstantiateOnObject(_baseGameObject, _landParticleName, null);
		}
		ResetPositionAndAnimation(slot.TileObject.tileBehaviour.Position);
		
		// If the butterfly has just been taken off the baby, start off in idle position by matching the first alive tile's color.
		if (TileColor == Tile.Color.None && slot.TileObject != null) {
			TileColor = slot.TileObject.TileColor;
		}
		if (_idleParticleEffect == null) {
			AppPrefabLoader.InstantiateOnObject(_baseGameObject, _idleParticleName, (particleEffect) => {
				_idleParticleEffect = particleEffect;
			});
		}
		moving = false;
	}

	// The moves have to be given to the player with a little delay, spread out over time.
	// Delay the first move to give the butterfly time to fly towards the moves counter.
	private IEnumerator FinishLandingAnimationAfterDelay(float duration) {
		yield return new WaitForSeconds(duration);
		int moveCount = GameContextModel<AppConstantsMessage, AppConstants>.Instance.ButterflyMoveRestoreCount;
		// One delayed coroutine per move. With 3 moves they land 0, 0.2 and 0.4 s after arrival,
		// and the exit starts at 0.6 s.
		for (int i = 0; i < moveCount; i++) {
			CoroutineHelper.StartCoroutine(UpdateMovesCount(i * _updateMovesTimeIncrement));
		}
		CoroutineHelper.StartCoroutine(WaitForMovesUpdate(moveCount * _updateMovesTimeIncrement));
	}

	// Adds a move with a delay.
	private IEnumerator UpdateMovesCount(float waitTime) {
		yield return new WaitForSeconds(waitTime);
		AppGameController.Instance.AddMovesToGame(1);
	}

	/// <summary>
	/// Snaps to the moves text, flies to (0,6,1) at speed 4, and is removed once that flight ends.
	/// The flying-to-moves count drops as the exit starts.
	/// </summary>
	private IEnumerator WaitForMovesUpdate(float waitTime) {
		yield return new WaitForSeconds(waitTime);

		// We know the moves text won't be moving, so we don't have to averageMove the movesTextPoint.
		// EndGameScreen position doesn't match board position, so using puzzle view position.
		Vector3 endPosition = _movesTextOffset + CameraManager.CameraPointToCameraPoint(Camera.main, CameraManager.Instance.UICamera, PuzzleView.movesTextWorldPosition);
		ResetPositionAndAnimation(endPosition);

		float duration = (_baseGameObject.transform.position - _offScreenFinalPosition).magnitude / _exitFlySpeed;
		_bez.StartAnimation(_offScreenFinalPosition, duration);

		CoroutineHelper.StartCoroutine(FinishLastAnimationAfterDelay(duration));
		AppGameController.Instance.RemoveFromButterfliesFlyingToMoveCount();
	}

	private IEnumerator FinishLastAnimationAfterDelay(float duration) {
		yield return new WaitForSeconds(duration);
		AppGameController.Instance.RemoveButterfly(this);
	}
}
}
