/*
 * Drives start-up to the first game scene. Awake keeps a single instance alive across scenes and
 * runs SharedInit.SetUp. Start initializes the chosen IInitializable components and then calls
 * Login. The observer callbacks then either finish shared init and load SceneLoader's destination,
 * or report the failure. _loginInProgress blocks overlapping requests and is cleared by either
 * callback, so a new attempt can start only after the previous request has answered.
 */
using System;
using System.Collections;
using System.Linq;
using Belsavel.Core.API;
using Belsavel.Core.Initialization;
using UnityEngine;
using UnityEngine.SceneManagement;

namespace Belsavel.Core
{
    /// <summary>
    /// Comes with the login scene (tag "LoginController") and stays. Runs the shared start-up, logs in, and on
    /// success opens the game's destination scene. With async login a failure is reported through
    /// OnLoginError (the connection error dialog offers the retry); otherwise it retries by itself.
    /// </summary>
    public class LoginController : MonoBehaviour, IAPIRequestObserver
    {
        /// <summary>
        /// Seconds to wait before the automatic retry that is used when async login is off.
        /// </summary>
        private const float kRetryDelay = 5f;

        public static event Action OnLoginStart;
        public static event APIRequestCallback OnLoginSuccess;
        public static event APIRequestCallback OnLoginError;

        public bool supportsAsyncLogin = true;
        [Tooltip("Components initialized before login; all IInitializables in the scene when empty.")]
        public MonoBehaviour[] initializeBeforeLogin;

        private static LoginController _instance;
        private bool _loginInProgress;

        public bool isLoggedIn { get; private set; }

        public static LoginController Instance
        {
            get
            {
                // FindObjectOfType serves reads made before this object's Awake has registered it.
                if (_instance == null)
                {
                    _instance = FindObjectOfType<LoginController>();
                }
                return _instance;
            }
        }

        void Awake()
        {
            // A second copy, such as one made when the login scene loads again while the first
            // copy survives, destroys itself, so setup runs only once.
            if (_instance != null && _instance != this)
            {
                Destroy(gameObject);
                return;
            }
            // Kept after login: the game asks it whether async login is supported.
            _instance = this;
            DontDestroyOnLoad(gameObject);
            SharedInit.SetUp();
        }

        void OnDestroy()
        {
            // Only the registered instance clears the field, so destroying a duplicate leaves the
            // live instance in place.
            if (_instance == this)
            {
                _instance = null;
            }
        }

        IEnumerator Start()
        {
            // One frame so every scene object (the game context above all) has started.
            yield return null;
            // An unset or empty list falls back to every MonoBehaviour that FindObjectsOfType
            // returns; in both cases only those implementing IInitializable are passed on.
            var components = initializeBeforeLogin != null && initializeBeforeLogin.Length > 0 ? initializeBeforeLogin : FindObjectsOfType<MonoBehaviour>();
            // Waits for the nested coroutine, so Login starts only after all initializers have
            // finished.
            yield return StartCoroutine(SharedInit.InitializeBeforeLogin(components.OfType<IInitializable>().ToArray()));
            Login();
        }

        public void Login()
        {
            // A call made while a request is still pending is ignored.
            if (_loginInProgress)
            {
                return;
            }
            _loginInProgress = true;
            Debug.Log("[Login] logging in to " + AppConfig.Instance.ApiConnectUrl);
            if (OnLoginStart != null)
            {
                OnLoginStart();
            }
            // This controller is the request's observer, so the result arrives in
            // OnAPIRequestSuccess or OnAPIRequestError.
            new RequestBuilder(new LoginMessage().Initialize())
                .WithObserver(this)
                .WithUpdateTimeSkew(true)
                .Perform();
        }

        public void OnAPIRequestSuccess(IAPIRequest request, ResponseMessage response)
        {
            _loginInProgress = false;
            isLoggedIn = true;
            Debug.Log(string.Format("[Login] logged in; models received: {0}", response.modelKeys == null ? "none" : string.Join(", ", response.modelKeys)));
            if (OnLoginSuccess != null)
            {
                OnLoginSuccess(request, response);
            }
            // SharedInit.Finish runs after the success subscribers and before the scene change.
            SharedInit.Finish();
            var destination = SceneLoader.Instance.defaultDestinationScene;
            Debug.Log("[Login] loading scene " + destination);
            SceneManager.LoadScene(destination);
        }

        public void OnAPIRequestError(IAPIRequest request, ResponseMessage response)
        {
            _loginInProgress = false;
            Debug.LogWarning("[Login] login failed: " + (response.ErrorMessage != null ? response.ErrorMessage.ToString() : "unknown error"));
            // Connection errors also get the dialog; other errors are only logged and passed to
            // OnLoginError.
            if (response.IsConnectionError)
            {
                ConnectionErrorHandler.ShowConnectionError(response);
            }
            if (OnLoginError != null)
            {
                OnLoginError(request, response);
            }
            // Without async login there is no dialog to retry from, so it tries again after
            // kRetryDelay, and keeps doing so after each failure.
            if (!supportsAsyncLogin)
            {
                StartCoroutine(LoginLater());
            }
        }

        private IEnumerator LoginLater()
        {
            yield return new WaitForSeconds(kRetryDelay);
            Login();
        }
    }
}
