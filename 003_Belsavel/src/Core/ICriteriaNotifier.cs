namespace Belsavel.Core
{
    /// <summary>
    /// Listeners only hear about changes, so read IsCriteriaMet directly for the starting value.
    /// </summary>
    public interface ICriteriaNotifier
    {
        /// <summary>
        /// Triggered when the IsMet value is updated. This is important, the event triggers only when the value changes!
        /// </summary>
        S8Event<ICriteriaNotifier> CriteriaIsMetUpdated { get; set; }

        /// <summary>
        /// This property is a flag representing whether the value has been met.
        /// </summary>
        bool IsCriteriaMet { get; }
    }

}
