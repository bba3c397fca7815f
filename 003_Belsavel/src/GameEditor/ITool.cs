/*
 * Board-free editor tool: touch callbacks per slot plus two flags saying when it updates.
 */
namespace Belsavel.GameEditor
{
    public interface ITool
    {
        void TouchMovedOnSlot(EditorTileSlot slot);
        void TouchUpOnSlot(EditorTileSlot slot);

        bool UpdatesSlot();
        bool UpdatesOnTouchUp();
    }
}
