/*
 * Groups what picks out a decoration node: a mode from the nested enum plus a node id, type name,
 * index and parent Transform, each kept in a public, writable field set by the single constructor.
 */
using UnityEngine;

namespace Belsavel.DecorationNodes
{
	public class DecorationNodeSpecifier
	{
		public enum NodeSpecifierType
		{
			EXACT,
			TYPE,
			USER_DEFINED
		}

		public NodeSpecifierType specifierType;

		public int nodeId;

		public string nodeType;

		public int nodeIndex;

		public Transform parentTransform;

		public DecorationNodeSpecifier (NodeSpecifierType nodeSpecifierType, int nodeId, string nodeType, int nodeIndex, Transform parentTransform)
		{
			switch (nodeSpecifierType)
			{
				case NodeSpecifierType.EXACT:
				break;

				case NodeSpecifierType.TYPE:
				break;

				case NodeSpecifierType.USER_DEFINED:
				break;
			}

			// Reached after the switch in every mode, so all five arguments are stored as given
			// whichever mode is passed.
			specifierType = nodeSpecifierType;
			this.nodeId = nodeId;
			this.nodeType = nodeType;
			this.nodeIndex = nodeIndex;
			this.parentTransform = parentTransform;
		}
	}
}
