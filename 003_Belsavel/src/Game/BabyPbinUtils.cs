/*
 * Maps animation names to start and end frames for two baby rigs. Two static tables, one for the
 * "baby_quad" prefix and one for every other prefix, are built on first read and then reused.
 * SetupFramesForKey picks a table by prefix, looks up the name and returns the pair through out
 * parameters.
 */
using UnityEngine;
using System.Collections.Generic;
using Belsavel.Core;

namespace Belsavel.Game {
	// Paths to the frames in the pbin file to play each different animation
	public class BabyPbinUtils
	{		
		static Dictionary<string, FrameRange> _quadStartFrames;
		static Dictionary<string, FrameRange> _QuadStartFrames
		{
			get
			{
				if(_quadStartFrames == null)
				{
					// "happy" and "new_baby_happy" share frames 249 to 274, and "idle3" sits after
					// "happy" in frame order, not after "idle2".
					_quadStartFrames = new Dictionary<string, FrameRange>
					{
						{ "idle", new FrameRange(0, 42) },
						{ "idle2", new FrameRange(43, 85) },
						{ "idle3", new FrameRange(275, 325)},
						{ "sad", new FrameRange(86, 179) },
						{ "walk", new FrameRange(180, 194) },
						{ "eat", new FrameRange(195, 248) },
						{ "happy", new FrameRange(249, 274) },
						{ "new_baby_happy", new FrameRange(249, 274) },
						{ "sleep_intro", new FrameRange(326, 354) },
						{ "sleep_idle", new FrameRange(355, 423) },
						{ "sleep_outro", new FrameRange(424, 450)},
						{ "thirsty_idle", new FrameRange(451, 499) },
						{ "thirsty_drink", new FrameRange(500, 549) },
						{ "gopher_enter", new FrameRange(550, 568) },
						{ "gopher_idle", new FrameRange(569, 612) },
						{ "gopher_end", new FrameRange(613, 636) }
					};
				}
				return _quadStartFrames;
			}
		}

		static Dictionary<string, FrameRange> _bipedStartFrames;
		static Dictionary<string, FrameRange> _BipedStartFrames
		{
			get
			{
				if(_bipedStartFrames == null)
				{
					// This table has the same keys as the quad table but different frames, so
					// "idle" is 0 to 51 here but 0 to 42 for the quad.
					_bipedStartFrames = new Dictionary<string, FrameRange>
					{
						{ "idle", new FrameRange(0, 51) },
						{ "idle2", new FrameRange(52, 103) },
						{ "idle3", new FrameRange(304, 332)},
						{ "sad", new FrameRange(104, 182) },
						{ "walk", new FrameRange(183, 204) },
						{ "eat", new FrameRange(205, 266) },
						{ "happy", new FrameRange(267, 303) },
						{ "new_baby_happy", new FrameRange(267, 303) },
						{ "sleep_intro", new FrameRange(333, 356) },
						{ "sleep_idle", new FrameRange(357, 423) },
						{ "sleep_outro", new FrameRange(424, 449) },
						{ "thirsty_idle", new FrameRange(450, 503) },
						{ "thirsty_drink", new FrameRange(504, 554) },
						{ "gopher_enter", new FrameRange(555, 574) },
						{ "gopher_idle", new FrameRange(575, 621) },
						{ "gopher_end", new FrameRange(622, 640) }
					};
				}
				return _bipedStartFrames;
			}
		}

		public static void SetupFramesForKey(string animationPrefix, string key, out int startFrame, out int endFrame)
		{
			FrameRange range;
			// The match is exact and case-sensitive, so any other prefix falls to the biped table,
			// and a null prefix throws here.
			if(animationPrefix.Equals("baby_quad"))
			{
				// An unknown key yields the default FrameRange, so both outputs are 0.
				range = _QuadStartFrames.GetValueOrDefault(key);
			}
			else
			{
				range = _BipedStartFrames.GetValueOrDefault(key);
			}

			startFrame = range.startFrame;
			endFrame = range.endFrame;
		}
	}

	/// <summary>
	/// FrameRange is a value type, so each lookup hands back a copy of the stored pair rather than
	/// the table's entry.
	/// </summary>
	public struct FrameRange
	{
		public int startFrame;
		public int endFrame;
		public FrameRange(int start, int end)
		{
			this.startFrame = start;
			this.endFrame = end;
		}
	}
}
