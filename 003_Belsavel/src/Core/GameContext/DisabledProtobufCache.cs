/*
 * An IProtobufCache that stores nothing: writes report success without keeping the message, reads
 * always return null, and deleting does nothing.
 */
using Belsavel.Core.Protobuf;

namespace Belsavel.Core.GameContext
{
    public class DisabledProtobufCache<T> : IProtobufCache<T> where T : ProtobufMessage
    {
        /************************************************************************/
        /* Constructors                                                         */
        /************************************************************************/
        public DisabledProtobufCache()
        {
        }


        /************************************************************************/
        /* Public methods                                                       */
        /************************************************************************/
        public void DeleteCache()
        {

        }
        public bool WriteToCache(T message)
        {
            // Returning true lets callers treat the write as finished.
            return true;
        }
        public T ReadFromCache()
        {
            // Null reads as an absent cache, so callers must handle having no message.
            return null;
        }
    }
}
