/*
 * Severities where a lower value is more severe; FATAL aliases EMERG at 0 and the rest step by
 * 100.
 */
namespace Belsavel.JalneLio
{
	public enum PriorityLevel
	{
		EMERG,
		FATAL = EMERG,
		ALERT = 100,
		CRIT  = 200,
		ERROR = 300,
		WARN  = 400,
		NOTICE = 500,
		INFO = 600,
		DEBUG = 700,
		NOTSET = 800				
	}
}
