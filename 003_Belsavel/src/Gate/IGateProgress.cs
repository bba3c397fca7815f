/*
 * Per-gate user progress keyed by source id: reach time, friend invites, third-party ids and a
 * GateProgressMessage.
 */
using System.Collections.Generic;

namespace Belsavel.Gate
{
    public interface IGateProgress
    {
        int sourceId { get; }
        int timeReached { get; set; }
        List<string> friendInvites { get; set; }
        List<string> thirdPartyIds { get; set; }
        GateProgressMessage message { get; }
    }
}
