using Belsavel.Core.Initialization;

namespace Belsavel.Core
{
    /// <summary>
    /// Where the older images live on the game server (next to its API).
    /// </summary>
    public static class LegacyImageUtils
    {
        public const string kCrossPromoQuestThumbnailPath = "images/crosspromo/quests/";

        /// <summary>URL of a cross-promotion quest's thumbnail; null for no file name.</summary>
        public static string CrossPromoQuestThumbnailImageUrlWithFileName(string fileName)
        {
            if (string.IsNullOrEmpty(fileName))
                return null;
            string apiUrl = AppConfig.Instance.ApiConnectUrl;
            string baseUrl = apiUrl.Substring(0, apiUrl.LastIndexOf('/') + 1);
            return baseUrl + kCrossPromoQuestThumbnailPath + fileName;
        }
    }
}
