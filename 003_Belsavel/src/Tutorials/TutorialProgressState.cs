/*
 * Tutorial progress; NotStarted is 0, so an unset field reads as NotStarted.
 */
namespace Belsavel.Tutorials
{
	public enum TutorialProgressState
	{
		NotStarted,
		Started,
		Completed,
		Skipped		
	}
}
