/*
 * Stores tracking priorities by category name in a protobuf-serialized dictionary, and extension
 * methods read them back as PriorityLevel values. The root priority is simply the entry under the
 * fixed key "root", so it shares the same lookup path as every other category.
 */
using System;
using Belsavel.Core.Protobuf;
using ProtoBuf;
using Belsavel.JalneLio;

namespace Belsavel.Core.AppConstants
{
    [Serializable]
    [ProtoContractTemplate]
    public class TrackingPreferenceMessage : ProtobufDictionary<string, TrackingPreferenceDetailsMessage>
    {
    }

    [Serializable]
    [ProtoContract]
    public class TrackingPreferenceDetailsMessage : ProtobufMessage
    {
        [ProtoMember(1)]
        public int priority;
    }

    public static class TrackingPreferencesMessageExtensions
    {
        private const string ROOT_CATEGORY_NAME = "root";

        public static bool HasPriorityForCategory(this TrackingPreferenceMessage message, string category)
        {
            return message.data.ContainsKey(category);
        }

        public static PriorityLevel GetPriorityForCategory(this TrackingPreferenceMessage message, string category)
        {
            if (message.HasPriorityForCategory(category))
            {
                // The stored int is cast straight to PriorityLevel, so a number with no matching
                // member comes back unchanged as that value.
                return (PriorityLevel)message.data[category].priority;
            }
            // A category with no entry yields NOTSET instead of throwing.
            return PriorityLevel.NOTSET;
        }

        public static bool HasRootPriority(this TrackingPreferenceMessage message)
        {
            return message.HasPriorityForCategory(ROOT_CATEGORY_NAME);
        }

        public static PriorityLevel GetRootPriority(this TrackingPreferenceMessage message)
        {
            return message.GetPriorityForCategory(ROOT_CATEGORY_NAME);
        }
    }
}
