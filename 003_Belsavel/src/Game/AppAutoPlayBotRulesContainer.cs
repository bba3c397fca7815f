/*
 * Holds one serialized instance of each bot rule, so the whole weight set is saved and restored as
 * one object. The trainer snapshots it with JsonUtility.ToJson and reloads it with FromJson.
 */
using System;

namespace Belsavel.Game {
    [Serializable]
    public class AppAutoPlayBotRulesContainer {
        // Add new rules here
        public ActivatesSpecialTileRule activatesSpecialTileRule;
        public CreatesSpecialTileRule createsSpecialTileRule;
        public FufillsRecipeRule fufillsRecipeRule;
        public DestroyBreakableRule destroyBreakableRule;
        public SpecialSwapRule specialSwapRule;
        public DestroyBreakableSpillableRule destroyBreakableSpillableRule;
        public DestroyVortexRule destroyVortexRule;
        public DestroyTrappedRule destroyTrappedRule;
        public MatchLocationRule matchLocationRule;
    }
}
