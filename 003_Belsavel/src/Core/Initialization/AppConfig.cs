/*
 * Holds the app's configuration as a lazily created singleton: fixed values such as game name,
 * brand and app index, version strings with fallback defaults, and server addresses derived from
 * the selected build environment. The environment and custom fields come from an
 * AppConfigFieldsMessage built on first access from PlayerPrefs or the AppConfig resource prefab
 * (debug or editor only), or else from defaults with PROD. Host and ApiConnectUrl are computed
 * once and cached, so environment changes go through a setter that saves the message and quits,
 * and the next launch rebuilds every derived value.
 */
using UnityEngine;

namespace Belsavel.Core.Initialization {
    public class AppConfig {
        static AppConfig _instance;

        string _version;
        string _contentVersion;
        string _contentDirectory;
        string _host;
        string _apiConnectUrl;
        AppConfigFieldsMessage _appConfigFieldsMessage;

        public static AppConfig Instance {
            get {
                if (_instance == null) {
                    _instance = new AppConfig();
                }
                return _instance;
            }
        }

        public BuildEnvironment Environment {
            get {
                return AppConfigFieldsMessage.environment;
            }
            set {
				// Outside debug builds the change is refused: the message is left untouched and
				// only an error is logged.
				if (!Debug.isDebugBuild) {
					Debug.LogError("Shouldn't be trying to hot swap app config on non-debug builds.");
                    return;
				}
				AppConfigFieldsMessage.environment = value;
				// This saves the new value and quits, so callers should expect the app to close
				// right after the assignment.
				HandleAppConfigFieldsChanged();
            }
        }

        public enum Brand {
            BELSAVEL_STUDIOS
        }
        
        public string GameName {
            get {
                return "hungrybabiesunity";
            }
        }

        public Brand GameBrand {
            get {
                return Brand.BELSAVEL_STUDIOS;
            }
        }

        public string Version {
            get {
                // A null or empty value, including one set explicitly, falls back to the default
                // on the next read.
                if (string.IsNullOrEmpty(_version)) {
                    _version = "1.6.2";
                }

                return _version;
            }
            set {
                _version = value;
            }
        }

        public string ContentVersion {
            get {
                if (string.IsNullOrEmpty(_contentVersion)) {
                    _contentVersion = "1.0";
                }

                return _contentVersion;
            }
            set {
                _contentVersion = value;
            }
        }

        public string ContentDirectory {
            get {
                if (string.IsNullOrEmpty(_contentDirectory)) {
                    _contentDirectory = "Assets/Resources/Content";
                }

                return _contentDirectory;
            }
            set {
                _contentDirectory = value;
            }
        }

        public int Points {
            get {
                return 0;
            }
        }

        public string CustomDeviceIdentifier {
            get {
                return AppConfigFieldsMessage.customDeviceIdentifier;
            }
        }

        public enum BuildEnvironment {
            LOCAL,
            DEV_QA,    
            WORKING_QA,
		    STAGING_QA,    
            EXTERNAL_QA,
            PROD,
        }

        public string Host {
            get {
                // The host is resolved once from the environment and cached, so a later
                // environment change does not alter it within the same run unless Host is set to
                // null or empty.
                if(string.IsNullOrEmpty(_host)) {
                    switch (Environment) {
                        case BuildEnvironment.LOCAL:
                            _host = GameName + ".me.corp.example";
                            break;
                        case BuildEnvironment.DEV_QA:
                            _host = GameName + ".dev.qa.example";
                            break;
                        case BuildEnvironment.WORKING_QA:
                            _host = GameName + ".working.qa.example";
                            break;
					    case BuildEnvironment.STAGING_QA:
					        _host = GameName + ".staging.qa.example";
					        break;
                        case BuildEnvironment.EXTERNAL_QA:
                            _host = GameName + ".external-qa.example";
                            break;
                        case BuildEnvironment.PROD:
                            _host = GameName + ".prod.example";
                            break;
                    }
                }

                return _host;
            }
            set {
                _host = value;
            }
        }

        public string ApiConnectUrl {
            get {
                if(string.IsNullOrEmpty(_apiConnectUrl)) {
                    string baseHostUrl = Host;
                    string scheme = "https://";
                    // For LOCAL, the scheme becomes plain http, a non-empty custom connect URL
                    // replaces the host, and port 8888 is appended, giving scheme + custom value +
                    // ':8888/api.php'. Every other environment yields https + Host + '/api.php'.
                    if (Environment == BuildEnvironment.LOCAL) {
                        if (!string.IsNullOrEmpty(CustomConnectUrl)) {
                            baseHostUrl = CustomConnectUrl;
                        }
                        baseHostUrl += ":8888";
                        scheme = "http://";
                    }
                    _apiConnectUrl = scheme + baseHostUrl + "/api.php";
                }

                return _apiConnectUrl;
            }
        }

        public bool IsUsingCustomIP() {
            return Environment == BuildEnvironment.LOCAL &&
                   !string.IsNullOrEmpty(CustomConnectUrl);
        }

        public bool HasCustomSerializedFields() {
            // True only when GetCustomSerializedFields finds data, which it looks for only in
            // debug builds or the editor: first the appconfig PlayerPrefs entry, then the
            // AppConfig prefab's fields.
            return !string.IsNullOrEmpty(AppConfigFieldsMessageExtensions.GetCustomSerializedFields(AppConfigFieldsMessage));
        }
        public int AppIndex {
            get {
                return 66;
            }
        }

        AppConfigFieldsMessage AppConfigFieldsMessage {
            get {
                // First access builds the message, deserializing the custom base64 data when
                // present, or else setting PROD with an empty device identifier and connect URL.
                if (_appConfigFieldsMessage == null) {
                    _appConfigFieldsMessage = new AppConfigFieldsMessage();
                    _appConfigFieldsMessage.InitializeWithDefaultsOrCustom();
                }
                return _appConfigFieldsMessage;
            }
        }

        string CustomConnectUrl {
            get {
                return AppConfigFieldsMessage.customConnectUrl;
            }
        }

        void HandleAppConfigFieldsChanged() {
            AppConfigFieldsMessage.SaveToPlayerPrefs();
            // Caches are cleared only when a GameContextController exists in the scene; saving and
            // quitting happen either way.
            var gameContextController =
                (Belsavel.Core.GameContext.GameContextController)Object.FindObjectOfType(typeof(Belsavel.Core.GameContext.GameContextController));
            if (gameContextController != null) {
                gameContextController.DebugClearCache();
                ChangeEvents.ChangeEventController.Instance.ClearChangeEventCache();
            }
            // Quitting makes the next launch start from the saved message, so the cached host and
            // URL are computed again.
            Application.Quit();
        }
    }
}
