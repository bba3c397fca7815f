using System.IO;

namespace Belsavel.Core.GameContext
{
    /// <summary>
    /// The offline-cache entry of one game context property: where its file lives and the last
    /// message received for it. SDV data is cached per system data version ("sdv" files).
    /// </summary>
    public class GameContextCacheComponent
    {
        public string PropertyName { get; private set; }

        public CacheDataType CacheDataType { get; set; }

        public bool Optional { get; set; }

        /// <summary>
        /// The latest message received for the property; null until one arrives.
        /// </summary>
        public ISerializableByteArray ModelMessage { get; set; }

        public void Init(string propertyName)
        {
            PropertyName = propertyName;
        }

        public bool ShouldNotCache()
        {
            return CacheDataType == CacheDataType.None;
        }

        public bool IsUserData()
        {
            return CacheDataType == CacheDataType.User;
        }

        public string GetCachePathWithSDV(string systemDataVersion)
        {
            string fileName = CacheDataType == CacheDataType.SDV
                ? "sdv" + systemDataVersion + "_" + PropertyName + ".pb"
                : "gc_" + PropertyName + ".pb";
            return Path.Combine(DeviceUtils.Instance.PersistentDataPath, fileName);
        }
    }
}
