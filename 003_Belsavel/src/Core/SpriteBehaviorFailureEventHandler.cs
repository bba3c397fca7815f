/*
 * Callback for a sprite failure, given the sprite name or URL.
 */
namespace Belsavel.Core
{
    public delegate void SpriteBehaviorFailureEventHandler(string spriteNameOrUrl);
}
