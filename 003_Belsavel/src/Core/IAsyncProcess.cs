namespace Belsavel.Core
{
/*
 * Interface to make a processor an IAsyncProcess.
 */
public interface IAsyncProcess 
{


	/*
	 * Delegate for whenever the async process is complete, 
	 * returns the number of successes and the number of failures 
	 */ 
	event AsyncProcessor.OnCompleteAction OnComplete;
	
	/*
	 * If a process must be started, call this at the beginning. 
	 * Not needed if a IAsyncProcess doesn't need to be started. 
	 */	
	void Start();
}
}
