/*
 * Callbacks for tutorial start, step progress, completion and skip; only the progress callback
 * also receives the step.
 */
namespace Belsavel.Tutorials
{
    public interface ITutorialChangeEventController
    {
        void OnTutorialStart(ITutorial tutorial);
        void OnTutorialProgressUpdate(ITutorial tutorial, ITutorialStep tutorialStep);
        void OnTutorialComplete(ITutorial tutorial);
        void OnTutorialSkip(ITutorial tutorial);
    }
}
