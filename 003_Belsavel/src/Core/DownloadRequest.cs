using System.Collections;
using UnityEngine;

namespace Belsavel.Core
{
	/// <summary>
	/// A download whose result is read as a T: an AssetBundle, a Texture2D or a TextAsset. As an
	/// IEnumerator it can be yielded until the download has finished.
	/// </summary>
	public class DownloadRequest<T> : IEnumerator, IAsyncRequest where T : class
	{
		private Download _download;
		private T _asset;

		public DownloadRequest(Download download)
		{
			_download = download;
		}

		public virtual string Error
		{
			get { return _download.Error; }
		}

		public virtual bool IsFinished
		{
			get { return _download.IsDone; }
		}

		public virtual float Progress
		{
			get { return _download.Progress; }
		}

		/// <summary>
		/// Null until finished, on error, or when the data is not a T.
		/// </summary>
		public virtual T DownloadAsset
		{
			get
			{
				if (_asset != null || !IsFinished || !string.IsNullOrEmpty(Error))
				{
					return _asset;
				}
				var request = _download.Request;
				if (typeof(T) == typeof(AssetBundle))
				{
					_asset = request.assetBundle as T;
				}
				else if (typeof(T) == typeof(Texture2D))
				{
					_asset = TextureFromBytes(request.bytes) as T;
				}
				else if (typeof(T) == typeof(TextAsset))
				{
					_asset = new TextAsset(request.text) as T;
				}
				return _asset;
			}
		}

		/// <summary>
		/// Only a PNG header is read (for the size); other data gives null.
		/// </summary>
		private Texture2D TextureFromBytes(byte[] bytes)
		{
			if (bytes == null || bytes.Length < 24 || bytes[1] != 'P' || bytes[2] != 'N' || bytes[3] != 'G')
			{
				return null;
			}
			int width = (bytes[16] << 24) | (bytes[17] << 16) | (bytes[18] << 8) | bytes[19];
			int height = (bytes[20] << 24) | (bytes[21] << 16) | (bytes[22] << 8) | bytes[23];
			var texture = new Texture2D(width, height);
			texture.name = System.IO.Path.GetFileNameWithoutExtension(_download.Url);
			return texture;
		}

		public object Current
		{
			get { return null; }
		}

		public virtual bool MoveNext()
		{
			return !IsFinished;
		}

		public void Reset()
		{
		}
	}
}
