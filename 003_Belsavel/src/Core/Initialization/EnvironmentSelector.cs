/*
 * Backs a debug menu: Start shows the current environment name in the label, and each click
 * handler passes one BuildEnvironment value to the AppConfig.Environment setter.
 */
using UnityEngine;
using UnityEngine.UI;

//Provides UI to manually switch the environment. Offers:
// - an indicator of the currently selected environment
// - a list of clickable environments
// - a method to load the startup scene (requires a startup scene).
namespace Belsavel.Core.Initialization {
    public class EnvironmentSelector: MonoBehaviour {
        [SerializeField]
        string _startupSceneName;
        [SerializeField]
        Text   _currentEnvLabel;
        void Start() {
            _currentEnvLabel.text = Initialization.AppConfig.Instance.Environment.ToString();
        }

        public void OnClickLocal() {
            ChangeEnvironment(Initialization.AppConfig.BuildEnvironment.LOCAL);
        }

        public void OnClickDevQa() {
            ChangeEnvironment(Initialization.AppConfig.BuildEnvironment.DEV_QA);
        }

        public void OnClickWorkingQa() {
            ChangeEnvironment(Initialization.AppConfig.BuildEnvironment.WORKING_QA);
        }

        public void OnClickStagingQa() {
            ChangeEnvironment(Initialization.AppConfig.BuildEnvironment.STAGING_QA);
        }

        public void OnClickExternalQa() {
            ChangeEnvironment(Initialization.AppConfig.BuildEnvironment.EXTERNAL_QA);
        }

        public void OnClickProd() {
            ChangeEnvironment(Initialization.AppConfig.BuildEnvironment.PROD);
        }

        public void OnClickBack() {
            // Back removes the whole menu object and leaves the configuration unchanged.
            Destroy (gameObject);
        }

        /// <summary>
        /// In non-debug builds the setter only logs an error; in debug builds it saves the choice
        /// and quits the app, so the label is never refreshed here.
        /// </summary>
        void ChangeEnvironment(Initialization.AppConfig.BuildEnvironment buildEnvironment) {
            Initialization.AppConfig.Instance.Environment = buildEnvironment;
        }

        void LoadStartupScene() {
            // Loads the scene named by the serialized field, so _startupSceneName must match a
            // scene included in the build.
            Application.LoadLevel(_startupSceneName);
        }
    }
}
