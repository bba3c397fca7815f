/*
 * Reads, writes and deletes one cached ProtobufMessage of type T; WriteToCache reports success as
 * a bool.
 */
using Belsavel.Core.Protobuf;

namespace Belsavel.Core.GameContext
{
    public interface IProtobufCache<T> where T : ProtobufMessage
    {
        T ReadFromCache();

        bool WriteToCache(T message);

        void DeleteCache();
    }
}
