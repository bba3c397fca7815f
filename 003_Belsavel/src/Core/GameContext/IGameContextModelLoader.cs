/*
 * Loads models into a given GameContextController and later cleans them up.
 */
namespace Belsavel.Core.GameContext
{
    public interface IGameContextModelLoader
    {
        void LoadModels(GameContextController gameContextController);

        void CleanUpModels();
    }
}
