/*
 * Supplies a base hash string and an int random seed.
 */
namespace Belsavel.Core
{
    public interface IHashProvider
    {
        string BaseHash { get; }

        int RandomSeed { get; }
    }
}
