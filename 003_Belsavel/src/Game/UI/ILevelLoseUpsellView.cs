namespace Belsavel.Game.UI
{
    // A view offered when a level is lost, selling a way to keep playing.
    public interface ILevelLoseUpsellView
    {
        void BoostButtonPressed();
    }
}
