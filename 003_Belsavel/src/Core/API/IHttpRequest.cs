/*
 * Disposable HTTP request that is also an IEnumerator, so a Unity coroutine can yield on it; after
 * Start it exposes progress, status code, error state and the response bytes.
 */
using System;
using System.Collections;
using System.IO;

namespace Belsavel.Core.API
{
	public interface IHttpRequest : IDisposable, IEnumerator
	{
		MemoryStream ByteStream { get; }
		byte[] Bytes { get; }
		string ErrorMessage { get; }
		int StatusCode { get; }
		bool HasError { get; }
		float Progress { get; }
		
		void Start();
	}
	
}
