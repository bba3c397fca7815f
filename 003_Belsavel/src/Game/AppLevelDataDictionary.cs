/*
 * Gives indexed access, by level id, to the level data messages held in the model's level
 * dictionary, casting each stored object to AppLevelDataMessage on read.
 */
using Belsavel.Core;
using Belsavel.Levels;

namespace Belsavel.Game
{
    public class AppLevelDataDictionary : GameContextModel<LevelDataDictionaryMessage, AppLevelDataDictionary>
    {
        public AppLevelDataMessage this[int levelId]
        {
            get {
                object dataMessage;
                // The found flag is ignored, so an unknown id returns whatever the out value
                // holds, cast as is.
                Data.LevelDataDictionary.data.TryGetValue(levelId, out dataMessage);
                return (AppLevelDataMessage)dataMessage;
            }

            set {
                Data.LevelDataDictionary.data.Update(levelId, value);
            }
        }
    }
}
