/*
 * Maps each trellis state to its frame range in a static table built on first read.
 * SetupFramesForKey returns the pair through out parameters, or 0 and 0 for a state not listed.
 */
using UnityEngine;
using System.Collections.Generic;
using Belsavel.Core;

namespace Belsavel.Game {
	public class TrellisPbinUtils
	{		
		static Dictionary<TrellisState, FrameRange> _frames;
		static Dictionary<TrellisState, FrameRange> _Frames
		{
			get
			{
				if(_frames == null)
				{
					// Opening ends on frame 14, where OpenIdle starts.
					_frames = new Dictionary<TrellisState, FrameRange>
					{
						{ TrellisState.OpenIdle, new FrameRange(14, 19) },
						{ TrellisState.Opening, new FrameRange(0, 14) },
						{ TrellisState.CloseIdle, new FrameRange(35, 39) },
						{ TrellisState.Closing, new FrameRange(21, 33) }
					};
				}
				return _frames;
			}
		}

		public static void SetupFramesForKey(TrellisState animationState, out int startFrame, out int endFrame)
		{
			FrameRange range;
			range = _Frames.GetValueOrDefault(animationState);

			startFrame = range.startFrame;
			endFrame = range.endFrame;
		}
	}
}
