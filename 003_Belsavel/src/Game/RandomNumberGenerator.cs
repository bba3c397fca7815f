/*
 * Shared seeded generator that reseeds Unity's global Random with each previous output, so a
 * single InitWithSeed fixes the whole sequence.
 */
using UnityEngine;

namespace Belsavel.Game
{
	public class RandomNumberGenerator
	{
		int _currentSeed;
		private static RandomNumberGenerator _instance = null;

		public static RandomNumberGenerator Instance
		{
			get {
				if (_instance == null)
				{
					_instance = new RandomNumberGenerator();
				}
				return _instance;
			}
		}

		static int _RAND_MAX = 2147483647;

		public void InitWithSeed(int seed)
		{
			_currentSeed = seed;
		}

		public int NextNumber()
		{
			Random.seed = _currentSeed;
			_currentSeed = Random.Range(0, _RAND_MAX);
			return _currentSeed;
		}

		public double NextDouble()
		{
			return (double)(NextNumber()) / _RAND_MAX;
		}

		/// <summary>
		/// Gives 0..max inclusive: for max 5 the draw is taken modulo 6.
		/// </summary>
		public int RandForMaxSeeded(int max)
		{
		    return NextNumber () % (max + 1);
		}
	}
}
