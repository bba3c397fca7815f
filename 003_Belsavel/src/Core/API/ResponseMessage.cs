/*
 * Wraps a decoded server reply and answers what callers ask of it: whether it failed, why, whether
 * that was a connection error, and which session token came back. Every accessor tolerates a
 * missing callResult, so a reply decoded without tag 1 reads as failed instead of throwing.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;
using Belsavel.Core.Protobuf;

namespace Belsavel.Core.API
{
    /// <summary>
    /// The server's answer to every request: the call result and the game-context models it pushes
    /// (modelKeys[i] is the property name of modelValues[i]).
    /// </summary>
    [Serializable]
    [ProtoContract]
    public class ResponseMessage : ProtobufMessage
    {
        [ProtoMember(1)] public CallResultMessage callResult;
        [ProtoMember(2)] public string[] modelKeys;
        [ProtoMember(3)] public SelfDescribingProtobufMessage[] modelValues;
        [ProtoMember(4)] public SelfDescribingProtobufMessage guestUserProfile;

        /// <summary>
        /// Filled on the client from modelKeys/modelValues; never sent.
        /// </summary>
        public Dictionary<string, object> deserializedModelMessages;

        public ResponseMessage()
        {
            callResult = new CallResultMessage();
        }

        /// <summary>
        /// Builds a failure reply locally, with no bytes from the server, so a client-side error
        /// goes through the same HasError and ErrorMessage paths as a server one.
        /// </summary>
        public ResponseMessage(ErrorMessage errorMessage)
        {
            callResult = new CallResultMessage { success = false, error = errorMessage };
        }

        public bool HasError
        {
            get { return callResult == null || !callResult.success; }
        }

        public ErrorMessage ErrorMessage
        {
            get { return callResult != null ? callResult.error : null; }
        }

        public bool IsConnectionError
        {
            // Delegates to the error itself; with no error message this is false.
            get { return ErrorMessage != null && ErrorMessage.IsConnectionError; }
        }

        public bool ForceConnectionErrorDialog
        {
            get { return callResult != null && callResult.forceConnectionErrorDialog; }
        }

        public string SessionToken
        {
            // Null when either the result or its session is missing.
            get { return callResult != null && callResult.session != null ? callResult.session.token : null; }
        }

        public void Deserialize(IHttpRequest httpRequest)
        {
            // Decodes the finished request's body into this instance through the inherited byte
            // overload.
            Deserialize(httpRequest.Bytes);
        }
    }
}
