/*
 * An enumerator a coroutine can yield on until every listed initializable has either finished or
 * failed.
 */
using System.Collections;
using System.Collections.Generic;
using Belsavel.Core.Initialization;

namespace Belsavel.Core.Initialization {
	public class WaitForInitialization : IEnumerator {
		private List<IInitializable> _initializables;

		public WaitForInitialization(List<IInitializable> initializables) {
			_initializables = initializables;
		}

		public bool MoveNext() { 
			// Walks backwards so RemoveAt does not shift items not yet visited; it removes them
			// from the caller's own list.
			for (int index = _initializables.Count - 1; index >= 0; --index) {
				if (_initializables[index].IsInitialized || _initializables[index].InitializedFailed) {
					_initializables.RemoveAt(index);
				}
			}

			return !_initializables.IsEmpty();
		}

		public void Reset() {}

		public object Current {
			get {
				return null;
			}
		}
	}
}
