using System.Collections.Generic;
using UnityEngine;
using Belsavel.Core.GameContext;
using Belsavel.Core;


namespace Belsavel.Game
{
    /// <summary>
    /// Model of meta baby messages, with an index of them by world id that is rebuilt from Data.
    /// </summary>
    public class Babies : GameContextModel<BabiesMessage, Babies>
    {
        //a dictionary where each key is the worldId and each value a list of metaBabyMessages that are associated with that world
        private Dictionary<int, List<MetaBabyMessage>> _babiesByWorldId = new Dictionary<int, List<MetaBabyMessage>>();
        
        private void Awake() {
            GameContextController.OnGameContextUpdated += HandleGameContextUpdated;
        }
        
        protected override void OnDestroy() {
            GameContextController.OnGameContextUpdated -= HandleGameContextUpdated;
        }
        
        /// <summary>
        /// Rebuilds only when the update carries a "Babies" key. Clearing first drops babies that
        /// are no longer in Data.
        /// </summary>
        public void HandleGameContextUpdated(Dictionary<string, object> gameContextData) {
            //if we got new babies
            if(gameContextData.ContainsKey("Babies")) {
                _babiesByWorldId.Clear();
                foreach(KeyValuePair<int,MetaBabyMessage> keyValue in Data.data) {
                    int babyWorldId = keyValue.Value.worldId;
                    List<MetaBabyMessage> babiesForCurrentWorld = _babiesByWorldId.GetValueOrDefault(babyWorldId);
                    if (babiesForCurrentWorld == null) { //create a list of babies for this world
                        babiesForCurrentWorld = new List<MetaBabyMessage>();
                        _babiesByWorldId.Add(babyWorldId, babiesForCurrentWorld);
                    }
                    babiesForCurrentWorld.Add(keyValue.Value); //note: if metaBabyMessages where saved to a GameContextModel this would be redundant
                }
            }
        }
        
        //returns the babies (i.e metaBabyMessages) associated with a world
        public List<MetaBabyMessage> BabiesForWorld(int worldId) {
            // Returns null, not an empty list, for a world with no babies.
            return _babiesByWorldId?.GetValueOrDefault(worldId);
        }
        
        public MetaBabyMessage BabyForBabyId(int babyId) {
            if(!HasData()) {
                return null;
            }
            return Data.data.GetValueOrDefault(babyId);
        }
        
        /// <summary>
        /// Fixed ids 1 to 5 have their own images. Every other id, including 0 and negatives, gets
        /// the walrus image.
        /// </summary>
        public string BabyAsset(int babyId) {
            switch(babyId) {
                case 1: return "character_main_happy.png";
                case 2: return "character_happy_right.png";
                case 3: return "character_cat_happy.png";
                case 4: return "character_yeti_happy.png";
                case 5: return "character_penguin_sale.png";
                default: return "character_walrus_happy.png";
            }
        }
    }
}
