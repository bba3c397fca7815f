using UnityEngine;

namespace Belsavel.Core
{
	/// <summary>
	/// Adapts Unity's ResourceRequest; a missing asset shows as a null Asset, never as an error.
	/// </summary>
	public class ResourcesAsyncLoadRequest : AssetLoadRequest
	{
		private ResourceRequest _request;

		public ResourcesAsyncLoadRequest(ResourceRequest request)
		{
			_request = request;
		}

		public override string Error
		{
			get { return null; }
		}

		public override bool IsFinished
		{
			get { return _request.isDone; }
		}

		public override float Progress
		{
			get { return _request.progress; }
		}

		public override T Asset<T>()
		{
			return _request.asset as T;
		}
	}
}
