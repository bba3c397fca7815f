/*
 * Holds settings for one collection entry: two flags defaulting to false, an index, a book view
 * and an image name.
 */
using Belsavel.Core;
using Belsavel.Game.Art;

namespace Belsavel.Game.UI
{
public class CollectionAnimalCellConfig
{
    public bool shouldShowBush = false;
    public bool unlockedByQuest = false;
    public int collectionIndex;
    public CollectionBookView bookView;
    public string imageName;
}
} // namespace
