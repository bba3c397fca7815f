/*
 * Editor tool driven by touch move and touch up on a slot, with the board passed in.
 */
using Belsavel.Puzzle;

namespace Belsavel.GameEditor
{
    public interface IBoardTool
    {
        void TouchMovedOnSlot(EditorTileSlot slot, IPuzzleBoard board);
        void TouchUpOnSlot(EditorTileSlot slot, IPuzzleBoard board);

        bool UpdatesOnTouchUp();
    }
}
