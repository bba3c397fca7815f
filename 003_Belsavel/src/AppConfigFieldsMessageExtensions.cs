using System;
using UnityEngine;

//This class manages the reading and writting of custom app configurations.

//NOTE:
//It expects the default app configuration object (in Prefabs/AppConfig.prefab)
//to include the AppConfigFields component. This component contains a string with
//all the serialized fields as base64 - which can be store to the device prefs.
//Consider it a buffer.
public static class AppConfigFieldsMessageExtensions {
    public static void InitializeWithDefaultsOrCustom(this Belsavel.Core.Initialization.AppConfigFieldsMessage mesage) {
        string customSerializedFields = mesage.GetCustomSerializedFields();
        // Release builds always get the defaults, because GetCustomSerializedFields returns null
        // outside debug builds and the editor.
        if (string.IsNullOrEmpty(customSerializedFields)) {
            mesage.SetupWithDefaultValues();
        } else {
            // Stored as base64 text because PlayerPrefs holds strings. Malformed text makes
            // FromBase64String throw.
            mesage.Deserialize(Convert.FromBase64String(customSerializedFields));
        }
    }
   
    public static void SaveToPlayerPrefs(this Belsavel.Core.Initialization.AppConfigFieldsMessage mesage) {
        string encodedMessage = Convert.ToBase64String(mesage.Serialize());
        PlayerPrefs.SetString("appconfig", encodedMessage);
        // Flushed at once because HandleAppConfigFieldsChanged quits the app straight after.
        PlayerPrefs.Save();
    }

    public static string GetCustomSerializedFields(this Belsavel.Core.Initialization.AppConfigFieldsMessage mesage) {
        string encodedMessage = null;
        if (Debug.isDebugBuild || Application.isEditor) {
            encodedMessage = PlayerPrefs.GetString("appconfig", null);
            // A saved config takes priority over the prefab's defaults.
            if (string.IsNullOrEmpty(encodedMessage)) {
                var go = (GameObject) Resources.Load("AppConfig");
                if (go != null) {
                    // The prefab must carry AppConfigFields, as the note above says.
                    Belsavel.Core.Initialization.AppConfigFields script = go.GetComponent<Belsavel.Core.Initialization.AppConfigFields> ();
                    encodedMessage = Convert.ToBase64String (script.fields.Serialize ());
                }
            }
        }
        return encodedMessage;
    }

    private static void SetupWithDefaultValues(this Belsavel.Core.Initialization.AppConfigFieldsMessage mesage) {
        // Release defaults are PROD with no custom device identifier or connect URL.
        mesage.environment = Belsavel.Core.Initialization.AppConfig.BuildEnvironment.PROD;
        mesage.customDeviceIdentifier = string.Empty;
        mesage.customConnectUrl = string.Empty;
    }
}
