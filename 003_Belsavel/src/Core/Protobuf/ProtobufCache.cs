using System;
using System.IO;

namespace Belsavel.Core.Protobuf
{
	/// <summary>
	/// Class for caching API responses.
	/// 
	/// This class will automatically serialize/deserialize ProtobufMessages to and from persistent data.
	/// 
	/// Fails silently.
	/// </summary>
	public class ProtobufCache<T> : Belsavel.Core.GameContext.IProtobufCache<T> where T : ProtobufMessage
	{
		// The path to our persisted data.
		private string cachePath;
		
		// When writing, will be appended to tempfiles, so we can avoid invalid reads.
		private static uint uniqueid = 0;
		
		public ProtobufCache(string cachePath_){
			cachePath = cachePath_;
		}

		/// <summary>
		/// Atomically (try and) write a message to our file.
		/// </summary>
		public bool WriteToCache(T message) {
			try {
				byte[] data = message.Serialize();
				return WriteToFile(cachePath, data);
			}
			catch (Exception) {
				return false;
			}
		}
		
		/// <summary>
		/// Atomically write a byte[] to a file.
		/// </summary>
		private bool WriteToFile(string outputPath, byte[] data) {
			
			// The counter is static, so each closed type T has its own count; the type name in the
			// path keeps different T values from sharing temp names.
			string tempfilePath = outputPath + this.GetType().ToString() + "_temp" + ProtobufCache<T>.uniqueid++;
			
			// Write to tempfile.
			File.WriteAllBytes(tempfilePath, data);
			
			// Remove the old file (if it exists) and move our temp file over it.
			if (File.Exists(outputPath)){
				File.Delete(outputPath);
			}
			// File.Move throws if the target exists, so the old file is deleted first.
			File.Move(tempfilePath, outputPath);
			
			return true;
		}
		
		/// <summary>
		/// Try to read a message from our cache.
		/// 
		/// Invalid caches will be deleted.
		/// </summary>
		public T ReadFromCache() {
			
			if (!CacheExists()) {
				return default(T);
			}
			
			T result;
			try {
				result = ProtobufMessage.DeserializeFromFile<T>(cachePath);
			}
			catch (Exception) {
				// A broken file is removed so later reads miss instead of failing again.
				DeleteCache();
				
				return default(T);
			}
			
			return result;
		}
		
		public bool CacheExists() {
			return File.Exists(cachePath);
		}
		
		public void DeleteCache() {
			if (!CacheExists()) {
				return;
			}
			File.Delete(cachePath);
		}
	}
}
