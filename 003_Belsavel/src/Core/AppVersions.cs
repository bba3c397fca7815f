/*
 * Shared, lazily created model that reports whether the loaded app-version data marks a named
 * feature as supported.
 */
namespace Belsavel.Core
{
public class AppVersions : GameContextModel<AppVersionsMessage>
{
    private static AppVersions _instance;

    public static AppVersions Instance { 
        get {
            if (_instance == null) {
                _instance = new AppVersions();
            }
            return _instance;
        }
    }

    public AppVersions() : base() {
    }

    public bool SupportsFeature(string feature) {
        // Availability is checked on the shared Instance; with no data, every feature reports
        // unsupported.
        if (!IsAvailable()) {
            return false;
        }

        // A feature not listed in the data counts as unsupported.
        if (!Data.featureSupport.data.ContainsKey(feature)) {
            return false;
        }

        return Data.featureSupport.data[feature];
    }

    public static bool IsAvailable() {
        return Instance.HasData();
    }

    protected override void HandleOnDispose()
    {
        // Clearing the field makes the next Instance access build a fresh model.
        _instance = null;
        base.HandleOnDispose();
    }
}

}
