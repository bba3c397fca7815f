/*
 * Records where one mesh's vertices sit inside a merged mesh: its group key, its merge set index,
 * and the start and length of its vertex range.
 */
namespace Belsavel.Core.MeshMerge
{
	public class MergedMeshData
	{
		public string MergeGroupKey { get; private set; }
		public int MergeSetIndex { get; private set; }
		public int VertexOffset { get; private set; }
		public int VertexCount { get; private set; }

		public MergedMeshData( string mergeGroupKey, int mergeSetIndex, int vertexOffset, int vertexCount )
		{
			MergeGroupKey = mergeGroupKey;
			MergeSetIndex = mergeSetIndex;
			VertexOffset = vertexOffset;
			VertexCount = vertexCount;
		}

		public void UpdateVertexOffset( int vertexOffset )
		{
			VertexOffset = vertexOffset;
		}
	}
}
