namespace Belsavel.Core
{
	/// <summary>
	/// An object stored as bytes under a key.
	/// </summary>
	public interface ISerializableByteArray
	{
		/// <summary>
		/// Serializes the object. Use this method to save and store the object data, if needed.
		/// </summary>
		/// <returns>The object serialized.</returns>
		byte[] Serialize();
		
		/// <summary>
		/// Deserialize the specified bytearray into the object. Use this method to retrieve and assign the
		/// saved object data, if any.
		/// </summary>
		/// <param name="message">Saved object data.</param>
		void Deserialize(byte[] message);

        /// <summary>
        /// The key the serialized bytes are stored under.
        /// </summary>
        string GetSerializationKey();
    }
}
