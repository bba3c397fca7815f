/*
 * Scans every slot that holds a tile for matches and records each non-overlapping match in
 * levelState.matchedTiles, then places any special tile each match creates. One staging
 * MatchedTiles object is reused for every search, and each accepted match is copied into a fresh
 * registry object. If any matches exist, it increments the combo counter, adds to the
 * affected-tile count, plays the chain sound and goes to Removing; otherwise it goes to
 * AutoActivateSpecials.
 */
using System.Collections.Generic;
using System.Linq;
using Belsavel.Puzzle;

namespace Belsavel.Game {

public class AppBoardStateMatching : AppBoardStateBehaviour {
	public static readonly string stateName = "Matching";
	public const string SFX_MATCH_ = "sfx_board_match_chain_";
	
	#region AppBoardStateBehaviour
	
	public override void OnStateEnter(UnityEngine.Animator animator, UnityEngine.AnimatorStateInfo stateInfo, int layerIndex) {
		HashSet<ITileSlot> slotsInvolvedInMatch = new HashSet<ITileSlot>();
		List<MatchedTiles> matchedTiles = new List<MatchedTiles>();

		MatchedTiles staging = MatchedTiles.Registry.Fetch();

		// Make sure we dont find the same matches twice
		var enumerator = Board.SlotWithTileEnumerator<TileSlot>();
		while (enumerator.MoveNext()) {
			TileSlot slot = enumerator.Current;
			// Slots already in an accepted match are skipped, and a found match sharing any slot
			// with an accepted one is dropped whole. Each slot therefore belongs to at most one
			// match, and scan order decides which match wins.
			if (slotsInvolvedInMatch.Contains(slot)) {
				continue;
			}
			Board.MatchFinder.FindMatchForTileSlot(slot, staging);
			if (staging.TileSlots.Count == 0) {
				continue;
			}
			if (staging.TileSlots.Overlaps(slotsInvolvedInMatch)) {
				continue;
			}

			foreach (TileSlot matched in staging.TileSlots) {
				slotsInvolvedInMatch.Add(matched);
			}
			
			// Copied because staging is passed again to the next search.
			MatchedTiles fullMatch = MatchedTiles.Registry.Fetch();
			fullMatch.Copy(staging);
			matchedTiles.Add(fullMatch);
		}

		FindSpecialTiles(matchedTiles);
		
		foreach (MatchedTiles match in matchedTiles) {
			AppBoardControllerObject.levelState.matchedTiles.Add(match);
		}
					
		if (AppBoardControllerObject.levelState.matchedTiles.Count > 0) {
			AppBoardControllerObject.levelState.consecutiveMatches++;
			AppBoardControllerObject.levelState.tilesAffectedInMove += slotsInvolvedInMatch.Count;
			// The sound index stops at 8: the third consecutive match plays chain_3, and the tenth
			// still plays chain_8.
			int sfxCount = UnityEngine.Mathf.Min(8, AppBoardControllerObject.levelState.consecutiveMatches);
			Belsavel.Audio.AudioController.Instance.PlaySFX(SFX_MATCH_ + sfxCount + ".wav");
			StateMachineUtils.TransitionToState(animator, AppBoardStateRemoving.stateName);
		} else {
			StateMachineUtils.TransitionToState(animator, AppBoardStateAutoActivateSpecials.stateName);
		}
	} 
	
	#endregion

	/// <summary>
	/// For each matched tiles, place the special tile to create on a swapped slot of the match and take its color
	/// </summary>
	/// <param name='matchedTiles'>
	/// Matched tiles.
	/// </param>
	private void FindSpecialTiles(List<MatchedTiles> matchedTiles) {
		// The first swapped slot is preferred, then the second; if the match contains neither, the
		// descriptor keeps its existing slot. The edited descriptor is written back into the
		// match.
		foreach(MatchedTiles match in matchedTiles) {
			SpecialTileDescriptor desciptor = match.specialToCreate;
			if (desciptor.specialTileType == SpecialTileType.None) {
				continue;
			}
			if (!AppBoardControllerObject.CanCreateSpecialTile(desciptor.specialTileType)) {
				continue;
			}

			TileSlot goodForPowerup1 = AppBoardControllerObject.levelState.slot1Swapped;
			TileSlot goodForPowerup2 = AppBoardControllerObject.levelState.slot2Swapped;

			if(match.TileSlots.Contains(goodForPowerup1)) {
				desciptor.slot = goodForPowerup1;
			}
			else if(match.TileSlots.Contains(goodForPowerup2)) {
				desciptor.slot = goodForPowerup2;
			}
			desciptor.tileColor = desciptor.slot.TileObject.TileColor;

			match.specialToCreate = desciptor;
		}
	}
}

}
