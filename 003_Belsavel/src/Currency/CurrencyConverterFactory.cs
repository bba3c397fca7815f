/*
 * Supplies a process-wide currency converter. GetFactory returns the converter set through
 * SetCurrencyConverter. If none is set, it falls back to GetDefaultConverter, which lazily creates
 * and caches a single shared CurrencyConverter.
 */
namespace Belsavel.Currency
{
  public static class CurrencyConverterFactory
  {
    private static ICurrencyConverter _converterInstance = null;
    private static ICurrencyConverter _defaultConverter = null;

    public static ICurrencyConverter GetFactory()
    {
      if (CurrencyConverterFactory._converterInstance == null)
        CurrencyConverterFactory._converterInstance = CurrencyConverterFactory.GetDefaultConverter();
      return CurrencyConverterFactory._converterInstance;
    }

    public static ICurrencyConverter GetDefaultConverter()
    {
      if (CurrencyConverterFactory._defaultConverter == null)
        CurrencyConverterFactory._defaultConverter = new CurrencyConverter();
      return CurrencyConverterFactory._defaultConverter;
    }

    /// <summary>
    /// Passing null clears the override, so the next GetFactory call falls back to the default
    /// converter.
    /// </summary>
    public static void SetCurrencyConverter(ICurrencyConverter converter)
    {
      CurrencyConverterFactory._converterInstance = converter;
    }
  }
}
