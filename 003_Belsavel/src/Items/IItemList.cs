/*
 * Generic item list with lookup by id and an id validity check.
 */
using System.Collections.Generic;

using Belsavel.Core;

namespace Belsavel.Items {
    public interface IItemList<T> {
        List<T> Items { get; }

        T LoadById(int itemId);
        bool IsValid(int itemId);
    }
}
