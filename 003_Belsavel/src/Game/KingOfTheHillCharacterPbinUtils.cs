/*
 * Maps each King of the Hill HUD animation state to a fixed range of frames in one character
 * animation. The ranges run back to back: 1–86, 87–134, 135–184 and 185–256. The table is built on
 * first use and kept in a static field. SetupFramesForKey looks up a state and returns the bounds
 * of its range as out parameters.
 */
using UnityEngine;
using System.Collections.Generic;
using Belsavel.Game.UI;
using Belsavel.Core;

namespace Belsavel.Game
{
    public class KingOfTheHillCharacterPbinUtils
    {
        private static Dictionary<KingOfTheHillHUDView.AnimationState, FrameRange> _frames;

        public KingOfTheHillCharacterPbinUtils()
        {
        }

        private static Dictionary<KingOfTheHillHUDView.AnimationState, FrameRange> Frames
        {
            get
            {
                // The dictionary is filled completely in a local and only then assigned, so
                // _frames is either null or holds all four entries.
                if (_frames == null) {
                    Dictionary<KingOfTheHillHUDView.AnimationState, FrameRange> frames = new Dictionary<KingOfTheHillHUDView.AnimationState, FrameRange>();

                    frames.Add(KingOfTheHillHUDView.AnimationState.Idle, new FrameRange(1, 86));
                    frames.Add(KingOfTheHillHUDView.AnimationState.SmallCelebrate, new FrameRange(87, 134));
                    frames.Add(KingOfTheHillHUDView.AnimationState.MediumCelebrate, new FrameRange(135, 184));
                    frames.Add(KingOfTheHillHUDView.AnimationState.LargeCelebrate, new FrameRange(185, 256));

                    _frames = frames;
                }
                return _frames;
            }
        }

        public static void SetupFramesForKey(KingOfTheHillHUDView.AnimationState animationState, out int startFrame, out int endFrame)
        {
            FrameRange range = Frames.GetValueOrDefault(animationState);
            // For example, MediumCelebrate gives startFrame 135 and endFrame 184.
            startFrame = range.startFrame;
            endFrame = range.endFrame;
        }
    }
}
