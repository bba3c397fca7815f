using Belsavel.Gate;

namespace Belsavel.Core
{
	/// <summary>
	/// Holds the gate progress dictionary the model loader registers; before that an empty one
	/// that observes nothing.
	/// </summary>
	public static class GateProgressDictionaryFactory
	{
		private static IGateProgressDictionary _dictionary;

		public static IGateProgressDictionary GetGateProgressDictionary()
		{
			if (_dictionary == null)
			{
				_dictionary = new GateProgressDictionary();
			}
			return _dictionary;
		}

		public static void SetGateProgressDictionary(GateProgressDictionary dictionary)
		{
			_dictionary = dictionary;
		}
	}
}
