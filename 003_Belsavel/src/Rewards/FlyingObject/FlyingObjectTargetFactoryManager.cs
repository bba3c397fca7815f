/*
 * Holds the global target factory. `GetFactory` lazily falls back to a
 * `NullFlyingObjectTargetFactory`, and `SetFactory` replaces whatever was there.
 */
using Belsavel.Core;

namespace Belsavel.Rewards.FlyingObject
{
    public static class FlyingObjectTargetFactoryManager
    {
        static IFlyingObjectTargetFactory _instance;

        public static IFlyingObjectTargetFactory GetFactory()
        {
            if(_instance == null)
            {
                _instance = new NullFlyingObjectTargetFactory();
            }
            return _instance;
        }

        /// <summary>
        /// Passing null causes the next `GetFactory` call to create a fresh null factory.
        /// </summary>
        public static void SetFactory(IFlyingObjectTargetFactory instance)
        {
            _instance = instance;
        }
    }
}
