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
				
            // Deserialize errors are swallowed and the new message is returned anyway. A null from
            // the factory also ends up here, so callers can receive null.
            try
            {
                msg.Deserialize(message.messageData);				
            }
            catch (Exception)
            {
            }
                
            return msg;
        }
    }
}
