using System;

namespace Belsavel.Core.Protobuf
{
    /// <summary>
    /// These allow the easy unpacking of contained protocol buffer messages.
    /// </summary>
    public static class SelfDescribingProtobufMessageExtensions
    {
        /// <summary>
        /// Gets the contained message.
        /// </summary>
        /// <returns>The contained message.</returns>
        /// <param name="message">Message.</param>
        public static ISerializableByteArray GetContainedMessage(this SelfDescribingProtobufMessage message)
        {
            ISerializableByteArray msg = null;
            // Type names containing "Belsavel.Game" anywhere go to the game factory, and all others
            // go to the core one. A null messageType throws here, outside the try.
            if (message.messageType.Contains("Belsavel.Game"))
            {
                msg = Game.AppProtobufMessageFactory.MakeMessage(message.messageType);
            }
            else
            {
                msg = Core.ProtobufMessageFactory.MakeMessage(message.messageType);
            }
				
            // A deserialize error gives null, as a null from the factory does, so callers
            // (which all check for null) can tell the unpacking failed.
            try
            {
                msg.Deserialize(message.messageData);				
            }
            catch (Exception)
            {
                return null;
            }
                
            return msg;
        }
    }
}
