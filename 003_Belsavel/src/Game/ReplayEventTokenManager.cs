/*
 * Holds the per-level replay-token budget: Setup draws how many tokens a level may produce,
 * callers check CanHaveMoreTokens before each one and count it with UseOneMoreToken. A single
 * lazily created instance is shared through Instance.
 */
using Belsavel.Game.ReplayEvent;
using UnityEngine;
 
namespace Belsavel.Game
{
    [System.Serializable]
    public class ReplayEventTokenManager
    { 
       
        private int _tokenNumbersForThisLevel = 0;
        private int _tokenNumbersUsed = 0;

		public double probability = 0;
		public int tokensCollected = 0;
        
        private static ReplayEventTokenManager _instance;

        public ReplayEventTokenManager()
        {
        }
        
        public static ReplayEventTokenManager Instance
        {
            get
            {
                if (_instance == null)
                {
                    _instance = new ReplayEventTokenManager();
                }
                return _instance;
            }
        }
        
        public void Setup(int average, int spread, double probability)
        {
            Reset();
            // Unity's integer Random.Range excludes its maximum, so the count lies within average
            // plus or minus spread; average 5 and spread 2 give 3 to 7.
            _tokenNumbersForThisLevel = average - spread + Random.Range(0, (2 * spread) + 1);
            _tokenNumbersUsed = 0;
            this.probability = probability;
        }
        
        public bool CanHaveMoreTokens()
        {
            // Before Setup, or after Reset, the budget is 0 and this returns false.
            return _tokenNumbersUsed < _tokenNumbersForThisLevel;
        }
        
        public void UseOneMoreToken()
        {
            _tokenNumbersUsed++;
        }
        
        public void Reset()
        {
            _tokenNumbersUsed = 0;
			tokensCollected = 0;
			_tokenNumbersForThisLevel = 0;
			probability = 0;
        }
    }
}
