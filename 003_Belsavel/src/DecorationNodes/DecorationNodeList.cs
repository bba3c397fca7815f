/*
 * Looks up a node message of type T by node id in the model's id-keyed dictionary, returning
 * default(T) when the data, dictionary or id is missing.
 */
namespace Belsavel.DecorationNodes
{
	public class DecorationNodeList<T, S> : Core.GameContextModel<DecorationNodeListMessage, S> where T : IDecorationNodeMessage where S : UnityEngine.MonoBehaviour {
		public T GetDecorationNodeMessageByNodeId(int nodeId) {
			if ( Data == null || Data.data == null ) {
				return default( T );
			}

			object nodeObject;
			if ( Data.data.TryGetValue( nodeId, out nodeObject ) ) {
				// A stored object that is not a T makes this cast throw.
				return (T)nodeObject;
			}

			return default( T );
		}
	}
}
