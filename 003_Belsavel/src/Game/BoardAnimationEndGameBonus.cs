/*
 * Flies an end-game bonus from the moves text to a board slot and turns that slot's tile into a
 * special tile. MakeObject builds a host object with an AnimationBezierCurve and stores the
 * settings. StartAnimation runs ChangeType, which waits the initial delay, jumps to the moves-text
 * position, attaches a trail that follows the host, and starts the curve. It then waits the same
 * duration before changing the tile. ShouldDestroy becomes true only after that change step has
 * run.
 */
using Belsavel.Core;
using UnityEngine;
using System.Collections.Generic;
using System.Collections;
using Belsavel.Puzzle;
using Belsavel.UI;
using Belsavel.Audio;
using Belsavel.Game.UI;

namespace Belsavel.Game
{
	public class BoardAnimationEndGameBonus : MonoBehaviour, IBoardAnimation
	{
		public static readonly	float   	animationDuration	= 1.0f;
		
		private bool						_typeChanged		= false;
		private SpecialTileType				_specialTileType;
		private TileSlot					_destinationSlot;
		private AnimationBezierCurve		_animation;
		private float						_initialDelay;
		private AppBoardController			_boardController;
		private string						_sfxFileName;
		
		public BoardAnimationEndGameBonus() {}
		
		public static BoardAnimationEndGameBonus MakeObject(
			TileSlot destinationSlot, 
			SpecialTileType specialTileType, 
			float initialDelay,
			AppBoardController boardController, 
			string sfxFilename)
		{
			GameObject obj = new GameObject("FlyingEndGameBonus");
			obj.AddComponent<AnimationBezierCurve>();
			// Gets this component from the new object, adding it if it is not already there.
			BoardAnimationEndGameBonus anim = obj.GetOrAddComponent<BoardAnimationEndGameBonus>(); 
			anim._specialTileType  = specialTileType;
			anim._destinationSlot  = destinationSlot;
			anim._animation		   = obj.GetComponent<AnimationBezierCurve>();
			anim._initialDelay	   = initialDelay;
			anim._boardController  = boardController;
			anim._sfxFileName	   = sfxFilename;

			return anim;
		}
		
		public bool ShouldDestroy()
		{
			if (!_typeChanged)
			{
				return false;
			}
			return true;
		}
		
		public void StartAnimation()
		{
			_typeChanged = false;
			StartCoroutine(ChangeType());
		}
		
		private IEnumerator ChangeType()
		{
			yield return new WaitForSeconds(_initialDelay);

			// Set before the trail is created and the curve starts, so both begin at the
			// moves-text point.
			gameObject.transform.position = PuzzleView.movesTextWorldPosition;

			string endGameBonusTrail = AssetRegistry.Instance.GetAssetName("END_GAME_BONUS_TRAIL");
			ViewManagerRegistry.MainViewManager.CreateAtWorldPoint(endGameBonusTrail, gameObject.transform.position, delegate(GameObject obj)
			{
				//Turn the GameObject back on
				FollowTransformUIObject followTrans = obj.GetOrAddComponent<FollowTransformUIObject>();
				// The trail follows the host's transform, so it tracks the curve as it moves.
				followTrans.TargetTransform = gameObject.transform;
				obj.SetActive(true);
			});

			// The curve and the following wait share animationDuration, so the tile changes as the
			// bonus arrives.
			_animation.StartAnimation(_destinationSlot.transform.position, animationDuration, 0f, null);


			yield return new WaitForSeconds(animationDuration);
			
			// With None, no tile is changed, but the flag is still set so the animation can
			// finish.
			if (_specialTileType != SpecialTileType.None)
			{
				TilePrimaryPropertySpecialMessage specialMessage = new TilePrimaryPropertySpecialMessage();
				// The new special keeps the destination tile's existing colour, so the slot must
				// hold a tile by now.
				specialMessage.tileColor = _destinationSlot.TileObject.TileColor;
				specialMessage.specialType = _specialTileType;
				
				TilePrimaryPropertySpecial special = new TilePrimaryPropertySpecial();
				special.SetupWithMessage(specialMessage);
				
				AudioController audioController = AudioController.Instance as AudioController;
				audioController.PlaySFX(_sfxFileName);
				_destinationSlot.TileObject.PrimaryProperty = special;

				ScoreCalculator.TriggerScoreUpdatedForType(ScoreCalculator.ScoreType.EndGameBonusMove);

				// Runs after the score trigger, once per bonus that changed a tile.
				_boardController.UpdateGameWithMoveMade();
			}
			
			_typeChanged = true;
		}
		
		public void Destroy()
		{
			Destroy(gameObject);
		}		
	}
}
