/*
 * Counts how many of a requirement's item sit in board storage, using its ItemId.
 */
using Belsavel.Core;

namespace Belsavel.CellBoard
{

public static class ItemRequirementExtensions
{
    public static int GetNumberInStorage(this ItemRequirement requirement)
    {
        return BoardStorageManager.Instance.GetNumberInStorage(requirement.ItemId);
    }
}

}
