using UnityEngine;

namespace Belsavel.Core
{
	/// <summary>
	/// One fetch of a URL or local path. The request starts on first use; subclasses choose how
	/// (an asset bundle download goes through the bundle cache).
	/// </summary>
	public class Download
	{
		private WWW _request;

		public Download(string url)
		{
			Url = url;
		}

		public string Url { get; private set; }

		public virtual Hash128 Hash
		{
			get { return new Hash128(); }
		}

		protected virtual WWW CreateRequest(string url)
		{
			return new WWW(url);
		}

		public WWW Request
		{
			get
			{
				if (_request == null)
				{
					_request = CreateRequest(Url);
				}
				return _request;
			}
		}

		public bool IsDone
		{
			get { return Request.isDone; }
		}

		public float Progress
		{
			get { return IsDone ? 1f : 0f; }
		}

		public string Error
		{
			get { return IsDone ? Request.error : null; }
		}

		public int BytesDownloaded
		{
			get { return IsDone && Request.error == null ? Request.bytes.Length : 0; }
		}
	}
}
