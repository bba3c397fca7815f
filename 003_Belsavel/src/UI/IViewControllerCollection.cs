/*
 * A disposable collection, enumerable both generically and non-generically, limited to
 * IViewControllerCollectionElement types, with Refresh and Clear.
 */
using System;
using System.Collections;
using System.Collections.Generic;

namespace Belsavel.UI
{
    public interface IViewControllerCollection<T> : IDisposable, IEnumerable, IEnumerable<T> where T : IViewControllerCollectionElement
    {
        void Refresh();
        void Clear();
    }
}
