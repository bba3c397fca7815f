/*
 * Picks a node id for a named node type by weighted random choice, seeding Unity's shared random
 * state so the same seed and entries give the same pick.
 */
using System;

using Belsavel.Core.Util.Ext;

namespace Belsavel.DecorationNodes
{
	public class DecorationNodeTypeList : Core.GameContextModel<DecorationNodeTypeListMessage, DecorationNodeTypeList> {
		public int? GetRandomNodeIdForNodeType( string nodeType, ulong randSeed ) {
			if ( Data == null || Data.data == null || String.IsNullOrEmpty( nodeType ) ) {
				return null;
			}

			DecorationNodeTypeMessage decorationNodeType = null;
			if ( Data.data.TryGetValue( nodeType, out decorationNodeType ) && decorationNodeType.TotalWeight != 0 ) {
				// Make sure random sequence is consistent for all devices by setting a specific random seed
				UnityEngine.Random.seed = (int)randSeed;
				float weightedChance = UnityEngine.Random.Range( 0.0f, 1.0f );

				uint currentWeight = 0;
				for ( int i = 0; i < decorationNodeType.DecorationNodeTypeEntries.Count; i++ ) {
					DecorationNodeTypeEntryMessage entry = decorationNodeType.DecorationNodeTypeEntries[ i ];

					// Each entry claims the next slice of the 0 to 1 range; with weights 2, 3, 5
					// (total 10) and chance 0.45, the first test gives 0.2 and fails, the second
					// gives 0.5 and passes, so the second id is returned.
					if ( (float)( entry.weight + currentWeight ) / decorationNodeType.TotalWeight > weightedChance ) {
						return entry.nodeId;
					}

					currentWeight += entry.weight;
				}
			}

			// Reached for a missing type, a zero total weight, or when no entry passes the test.
			return null;
		}
	}
}
