/*
 * Keeps a shared reward factory that callers can swap out, falling back to a single cached default
 * RewardFactory that is created on first use.
 */
using Belsavel.Framework;

namespace Belsavel.Rewards
{
	public static class RewardFactoryManager
	{
		private static IRewardFactory _factoryInstance;
		private static IRewardFactory _defaultFactory;

		public static IRewardFactory GetFactory()
		{
			if (_factoryInstance == null)
            {
                _factoryInstance = GetDefaultFactory();
            }
			return _factoryInstance;
		}

        public static IRewardFactory GetDefaultFactory()
        {
            if (_defaultFactory == null)
            {
                _defaultFactory = new RewardFactory();
            }
            return _defaultFactory;
		}

        public static void SetFactory(IRewardFactory factory)
		{
			// Passing null makes the next GetFactory call reinstall the default factory.
			_factoryInstance = factory;
		}
	}
}
