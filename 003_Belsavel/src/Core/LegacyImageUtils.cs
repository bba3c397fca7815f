namespace Belsavel.Core
{
    public static class LegacyImageUtils
    {
        /// <summary>
        /// The address of a cross-promotion quest thumbnail: the shared constants' thumbnail path
        /// followed by the file name; the bare file name while that path is not known.
        /// </summary>
        public static string CrossPromoQuestThumbnailImageUrlWithFileName(string fileName)
        {
            string path = null;
            if (Belsavel.Core.AppConstants.SharedConstants.IsAvailable())
            {
                path = Belsavel.Core.AppConstants.SharedConstants.Instance.CrossPromoQuestThumbnailImagePath;
            }
            if (string.IsNullOrEmpty(path))
            {
                return fileName;
            }
            return path.EndsWith("/") ? path + fileName : path + "/" + fileName;
        }
    }
}
