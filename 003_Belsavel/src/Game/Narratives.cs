/*
 * Looks up the narrative shown before or after a level in the game-context data, returning null
 * when no data is loaded or the level has no entry.
 */
using Belsavel.Core;

namespace Belsavel.Game
{
	public class Narratives : GameContextModel<NarrativesMessage, Narratives>
	{
	    public MetaNarrativeMessage NarrativeForLevel(int levelId, bool beforeLevel)
        {
            if (!HasData())
            {
                return null;
            }

            var holder = Data.data.GetValueOrDefault(levelId);
            if (holder == null)
            {
                return null;
            }

            return beforeLevel ? holder.beforeLevel : holder.afterLevel;
        }
    }
}
