/*
 * Error attached to an API result, with a numeric code and a type. Several ErrorType names share
 * values: ERROR_NONE equals DEFAULT, ERROR_LOCAL equals CONFIRM_1, and ERROR_REMOTE_COND equals
 * CONFIRM_2. So comparisons cannot tell the aliases apart, and ToString may print either name.
 */
using System;
using ProtoBuf;
using Belsavel.Core.Protobuf;

namespace Belsavel.Core.API
{
    /// <summary>
    /// Error of a call. The server sends DEFAULT/CONFIRM_* types; the client itself makes CONNECTION,
    /// HTTP and INVALID_RESPONSE ones when no valid answer arrived. Code 503 marks maintenance.
    /// </summary>
    [Serializable]
    [ProtoContract]
    public class ErrorMessage : ProtobufMessage
    {
        public const int kMaintenanceCode = 503;

        public enum ErrorType
        {
            DEFAULT = 0,
            CONFIRM_1 = 1,
            CONFIRM_2 = 2,
            ERROR_NONE = DEFAULT,
            ERROR_LOCAL = CONFIRM_1,
            ERROR_REMOTE_COND = CONFIRM_2,
            CONNECTION = 3,
            INVALID_RESPONSE = 4,
            HTTP = 5
        }

        [ProtoMember(1)] public string message;
        [ProtoMember(2)] public int code;
        [ProtoMember(3)] public ErrorType errorType;

        public ErrorMessage()
        {
        }

        public ErrorMessage(string message)
        {
            this.message = message;
        }

        /// <summary>
        /// errorType stays DEFAULT with every constructor; only the field itself sets another type.
        /// </summary>
        public ErrorMessage(string message, int code) : this(message)
        {
            this.code = code;
        }

        public bool IsConnectionError
        {
            get { return errorType == ErrorType.CONNECTION || errorType == ErrorType.HTTP || errorType == ErrorType.INVALID_RESPONSE; }
        }

        public bool IsMaintenanceError
        {
            // Connection-type errors never count as maintenance, so an HTTP error with code 503 is
            // reported as a connection error.
            get { return !IsConnectionError && code == kMaintenanceCode; }
        }

        /// <summary>
        /// Example: CONNECTION, code 0, message "timeout" prints "CONNECTION 0: timeout".
        /// </summary>
        public override string ToString()
        {
            return string.Format("{0} {1}: {2}", errorType, code, message);
        }
    }
}
