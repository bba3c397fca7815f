/*
    Provides a globally set and accessable IFlyingObjectConfigFactory. A function can request the config
    factory instance from the manager without managing instances directly. Returns an instance of
    IFlyingObjectConfigFactory, setting a new value overrides any existing value.

    Public Methods:
    static IFlyingObjectConfigFactory GetFactory()
    static void SetFactory(IFlyingObjectConfigFactory factory)
*/
namespace Belsavel.Rewards.FlyingObject
{
    public static class FlyingObjectConfigFactoryManager
    {
        static IFlyingObjectConfigFactory _instance;

        public static IFlyingObjectConfigFactory GetFactory()
        {
            // Falls back to a NullFlyingObjectConfigFactory, created once and kept until
            // SetFactory replaces it.
            if(_instance == null)
            {
                _instance = new NullFlyingObjectConfigFactory();
            }
            return _instance;
        }

        /// <summary>
        /// Passing null makes the next GetFactory create a fresh null factory.
        /// </summary>
        public static void SetFactory(IFlyingObjectConfigFactory factory)
        {
            _instance = factory;
        }
    }
}
