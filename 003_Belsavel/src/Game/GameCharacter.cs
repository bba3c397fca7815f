/*
 * Named game characters, with None as the zero default value.
 */
namespace Belsavel.Game
{
public enum GameCharacter
{
    None,
    Piper,
    Chloe,
    Ulf,
    Teddi,
    Rolo
}
}
