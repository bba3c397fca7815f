namespace Belsavel.Game
{
/// <summary>
/// Interface for an animation played on the board.
/// </summary>
public interface IBoardAnimation
{
    /// <summary>
    /// The board may destroy the animation once this returns true.
    /// </summary>
    bool ShouldDestroy();
    void StartAnimation();
    void Destroy();
}

/// <summary>
/// Interface for a recipe target that a board animation flies to.
/// </summary>
public interface IBoardAnimationRecipeTarget
{
    /// <summary>
    /// The name of the prefab that flies to this target.
    /// </summary>
    string FlyingPrefabName { get; }
    /// <summary>
    /// Called when the flight starts and when it ends.
    /// </summary>
    void HandleAnimationStart();
    void HandleAnimationEnd();
}
}
