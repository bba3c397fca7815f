/*
 * Gives implementing messages read-only access to their embedded DecorationNodeMessage.
 */
namespace Belsavel.DecorationNodes
{
    public interface IDecorationNodeMessage
    {
        DecorationNodeMessage BaseDecorationNodeMessage { get; }
    }
}
