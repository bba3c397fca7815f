/*
 * Supplies frame ranges for the orangutan's warning view, keyed by WarningState, and for its
 * recipe animations, keyed by name. Both tables are static, built on first read and shared. Each
 * Setup method copies the found range into its out parameters, or 0 and 0 for an unknown key.
 * Warning frames run 0 to 129 and recipe frames 130 to 341.
 */
using UnityEngine;
using System.Collections.Generic;
using Belsavel.Core;

using WarningState = Belsavel.Game.OrangutanWarningView.WarningState;

namespace Belsavel.Game {
	public class OrangutanPbinUtils : MonoBehaviour
	{

		static Dictionary<WarningState, FrameRange> _warningFrames;
		static Dictionary<WarningState, FrameRange> _WarningFrames
		{
			get
			{
				if(_warningFrames == null)
				{
					// Enter, None and PlayOnce all map to the same 0 to 55 span, so only Idle and
					// Exit play distinct frames.
					_warningFrames = new Dictionary<WarningState, FrameRange>
					{
						{ WarningState.WarningStateEnter, new FrameRange(0, 55) },
						{ WarningState.WarningStateIdle, new FrameRange(56, 118) },
						{ WarningState.WarningStateNone, new FrameRange(0, 55) },
						{ WarningState.WarningStatePlayOnce, new FrameRange(0, 55) },
						{ WarningState.WarningStateExit, new FrameRange(119, 129) },
					};
				}
				return _warningFrames;
			}
		}

		static Dictionary<string, FrameRange> _recipeFrames;
		static Dictionary<string, FrameRange> _RecipeFrames
		{
			get
			{
				if(_recipeFrames == null)
				{
					// "happy" reuses the "idle1" frames 174 to 224.
					_recipeFrames = new Dictionary<string, FrameRange>
					{
              			{"idle1", new FrameRange(174, 224)},
              			{"intro", new FrameRange(130, 173)},
              			{"eat_start", new FrameRange(225, 254)},
              			{"eat_idle", new FrameRange(255, 273)},
              			{"eat_end", new FrameRange(274, 290)},
              			{"happy", new FrameRange(174, 224)},
              			{"exit", new FrameRange(291, 341)}
					};
				}
				return _recipeFrames;
			}
		}

		public static void SetupWarningFramesForKey(WarningState key, out int startFrame, out int endFrame)
		{
			FrameRange range = _WarningFrames.GetValueOrDefault(key);
			startFrame = range.startFrame;
			endFrame = range.endFrame;


		}

		public static void SetupRecipeFramesForKey(string key, out int startFrame, out int endFrame)
		{
			FrameRange range = _RecipeFrames.GetValueOrDefault(key);
			startFrame = range.startFrame;
			endFrame = range.endFrame;


		}
	}
}
