/*
 * Gets and sets the node id at a user-defined node index; the getter returns int?, so an index may
 * hold none.
 */
namespace Belsavel.DecorationNodes
{
    public interface IUserDefinedNodesDataSource
    {
        int? GetNodeIdForUserDefinedNodeAtIndex(int nodeIndex);

        void SetNodeIdForUserDefinedNodeAtIndex(int nodeIndex, int nodeId);
    }
}
