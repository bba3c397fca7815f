using System.Collections;

namespace Belsavel.Core
{
	/// <summary>
	/// A pending or finished asset load. As an IEnumerator it can be yielded in a coroutine:
	/// MoveNext is true until the load has finished.
	/// </summary>
	public abstract class AssetLoadRequest : IEnumerator, IAsyncRequest
	{
		public abstract string Error { get; }

		public abstract bool IsFinished { get; }

		public abstract float Progress { get; }

		public abstract T Asset<T>() where T : class;

		public object Current
		{
			get { return null; }
		}

		public virtual bool MoveNext()
		{
			return !IsFinished;
		}

		public virtual void Reset()
		{
		}
	}
}
