/*
 * Defines the component that carries a default configuration message on the AppConfig prefab,
 * along with the protobuf message whose fields are saved as base64 under the appconfig PlayerPrefs
 * key.
 */
using UnityEngine;
using ProtoBuf;
using Belsavel.Core.Protobuf;

namespace Belsavel.Core.Initialization
{
    public class AppConfigFields : MonoBehaviour
    {
        public AppConfigFieldsMessage fields;

        protected AppConfigFields()
        {
            fields = new AppConfigFieldsMessage();
        }

        public void InitializeWithDefaultsOrCustom()
        {
            fields.InitializeWithDefaultsOrCustom();
        }
    }

    [System.Serializable]
    [ProtoContract]
    public class AppConfigFieldsMessage : ProtobufMessage
    {
        public const string kAppConfigPlayerPrefsKey = "appconfig";

        /// <summary>
        /// The ProtoMember numbers identify the fields in stored data, so changing them breaks
        /// reading of previously saved configurations.
        /// </summary>
        [ProtoMember(1)] public AppConfig.BuildEnvironment environment;

        [ProtoMember(6)] public string customDeviceIdentifier;
        [ProtoMember(7)] public string customConnectUrl;

        [ProtoMember(8)]
        public string customContentUrl;
    }
}
