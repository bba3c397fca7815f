using System;
using System.Collections.Generic;
using Belsavel.Core.Protobuf;
using ProtoBuf;

namespace Belsavel.PerformanceTracking.ChangeEvents
{
    /// <summary>
    /// The byte count is an int. Either file-name list may be null when nothing is sent.
    /// </summary>
    [Serializable]
    [ProtoContract]
    public class DownloadSampleMessage : ProtobufMessage
    {
        [ProtoMember(1)]
        public int bytesDownloaded;
        [ProtoMember(2)]
        public List<string> filesDownloaded;
        [ProtoMember(3)]
        public List<string> failedDownloads;
    }
}
