/*
 * Looks up gopher animation frame ranges in two static tables: one keyed by AnimationState for the
 * board, one keyed by name for the recipe. Each table is built on first read and reused, and each
 * Setup method copies the found range into its two out parameters. Board ranges stay within frames
 * 0 to 162 and recipe ranges within 163 to 383.
 */
using UnityEngine;
using System.Collections.Generic;
using Belsavel.Core;

using AnimationState = Belsavel.Game.TilePrimaryPropertyGopher.AnimationState;

namespace Belsavel.Game
{
	public class GopherPbinUtils : MonoBehaviour
	{

		#region Board
		static Dictionary<AnimationState, FrameRange> _boardFrames;
		static Dictionary<AnimationState, FrameRange> _BoardFrames
		{
			get
			{
				if(_boardFrames == null)
				{
					_boardFrames = new Dictionary<AnimationState, FrameRange>
					{
						{ AnimationState.DigIn, new FrameRange(26, 54) },
						{ AnimationState.DigOut, new FrameRange(0, 25) },
						{ AnimationState.Idle, new FrameRange(55, 79) },
						{ AnimationState.DizzyStart, new FrameRange(107, 128) },
						{ AnimationState.Dizzy, new FrameRange(129, 150) },
						{ AnimationState.DizzyEnd, new FrameRange(151, 162) },
						{ AnimationState.FallStart, new FrameRange(80, 88) },
						{ AnimationState.Fall, new FrameRange(89, 92) },
						{ AnimationState.FallEnd, new FrameRange(93, 106) }
					};
				}
				return _boardFrames;
			}
		}	

		public static void SetupBoardFramesForKey(AnimationState animationState, out int startFrame, out int endFrame)
		{
			// A state missing from the table yields 0 for both frames.
			FrameRange range = _BoardFrames.GetValueOrDefault(animationState);
			startFrame = range.startFrame;
			endFrame = range.endFrame;


		}
		#endregion

		#region Recipe
		static Dictionary<string, FrameRange> _recipeFrames;
		static Dictionary<string, FrameRange> _RecipeFrames
		{
			get
			{
				if(_recipeFrames == null)
				{
					// Neighbouring recipe ranges share boundary frames: "idle1" ends on 235 where
					// "eat_start" begins, and "eat_start" ends on 256 where "eat_idle" begins.
					_recipeFrames = new Dictionary<string, FrameRange>
					{
						{ "idle1", new FrameRange(211, 235) },
						{ "intro", new FrameRange(163, 183) },
						{ "eat_start", new FrameRange(235, 256) },
						{ "eat_idle", new FrameRange(256, 273) },
						{ "eat_end", new FrameRange(273, 287) },
						{ "happy", new FrameRange(288, 313) },
						{ "exit", new FrameRange(314, 383) },
						{ "idle_sit", new FrameRange(183, 210) },
					};
				}
				return _recipeFrames;
			}
		}	

		public static void SetupRecipeFramesForKey(string key, out int startFrame, out int endFrame)
		{
			FrameRange range = _RecipeFrames.GetValueOrDefault(key);
			startFrame = range.startFrame;
			endFrame = range.endFrame;

		
		}
		#endregion
	}
}
