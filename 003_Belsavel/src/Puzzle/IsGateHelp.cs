/*
 * Predicate deciding whether a received request message counts as gate help.
 */
using Belsavel.Core;

namespace Belsavel.Puzzle
{
    public delegate bool IsGateHelp(Belsavel.Core.GameContext.ReceivedRequestMessage message);
}
