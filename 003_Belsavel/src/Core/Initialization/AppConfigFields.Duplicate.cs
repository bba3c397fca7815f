using UnityEngine;

//NOTE:
//It expects the default app configuration object (in Prefabs/AppConfig.prefab)
//to include the AppConfigFields component. This component contains a string with
//all the serialized fields as base64 - which can be store to the device prefs.
//Consider it a buffer.

namespace Belsavel.Core.Initialization {
    /// <summary>
    /// Holds the default fields on the AppConfig prefab. GetCustomSerializedFields serializes them
    /// when no saved config exists.
    /// </summary>
    public class AppConfigFields : MonoBehaviour {
        public Initialization.AppConfigFieldsMessage fields;
    }
}
