/*
 * Carries the five values the live replay tracker writes out, in the same order as its schema
 * keys.
 */
using System;
using Belsavel.Core;

namespace Belsavel.ReplayKit
{
    public class LiveReplayKitTrackData : Belsavel.JalneLio.JalneLioTrackData
    {
        public string Channel { get; set; }
        public int FunnelStep { get; set; }
        public string ViewName { get; set; }
        public string Action { get; set; }
        public int Level { get; set; }
    }
}
