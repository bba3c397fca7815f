namespace Belsavel.Currency
{
    /// <summary>
    /// A specific currency with generic properties
    /// </summary>
    public interface ICurrency
    {
        /// <summary>
        /// Static description of one currency: id, display name and thumbnail.
        /// </summary>
        int CurrencyId { get; }
        string Name { get; }
        string Thumbnail { get; }
    }
}
