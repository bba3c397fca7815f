/*
 * API request that serializes to a byte array and carries a settable RequestMessage.
 */
using Belsavel.Core.Protobuf;

namespace Belsavel.Core.API
{
    public interface IAPIRequest : ISerializableByteArray
    {
        RequestMessage RequestMessage { get; set; }
    }
}
