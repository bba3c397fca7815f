namespace Belsavel.JalneLio
{
	enum JalneLioEnv {
		/// <summary>
		/// Unset is 0, so a field that was never assigned reads as JalneLioEnvUnset.
		/// </summary>
		JalneLioEnvUnset = 0,
		JalneLioEnvQA,
		JalneLioEnvProd
	}
}
