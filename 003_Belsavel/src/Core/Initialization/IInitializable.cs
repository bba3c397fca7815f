/*
 * Component with separate before-login and regular initialize calls, exposing whether it finished
 * or failed and an error message.
 */
namespace Belsavel.Core.Initialization
{
    public interface IInitializable
    {
        string InitializeErrorMessage { get; }
        bool InitializedFailed { get; }
        bool IsInitialized { get; }

        void Initialize();
        void InitializeBeforeLogin();
    }
}
