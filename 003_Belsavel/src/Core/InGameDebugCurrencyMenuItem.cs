/*
 * A debug panel for setting the user's amount of any currency. On enable it fills a dropdown from
 * the currency manager's available currencies and shows the selected currency's amount, and
 * changing the selection refreshes that amount. Apply parses the input, moves the balance to that
 * value by spending or gaining the difference, and adds a change event to ChangeEventController.
 * The give-all button sets every currency to int.MaxValue. Dropdown index i selects element i of
 * the cached currency list, so the list and the options must be rebuilt together.
 */
using System.Collections.Generic;
using System.Linq;
using Belsavel.Core.ChangeEvents;
using Belsavel.Currency;
using TMPro;
using UnityEngine;

namespace Belsavel.Core
{
  public class DebugCurrencyView : MonoBehaviour
  {
#region Properties

    [SerializeField]
    [Header("Outlets")]
    private TMP_Dropdown _currencyDropdown;
    [SerializeField]
    private TMP_InputField _currencyAmountInput;

    /// <summary>
    /// Snapshot of the available currencies taken when the dropdown is filled; it stays null until
    /// the first OnEnable.
    /// </summary>
    private List<ICurrency> _currentCurrencyOptions;

#endregion

#region MonoBehaviour Callbacks

    private void OnEnable()
    {
      // The listener is added here and removed in OnDisable, so re-enabling the panel never
      // registers it twice.
      _currencyDropdown.onValueChanged.AddListener(HandleCurrencyDropdownValueChanged);

      // Refresh must run before sync, because sync reads the selected currency from the list
      // rebuilt here.
      RefreshCurrencyDropdown();
      SyncCurrencyAmountInput();
    }

    private void OnDisable()
    {
      _currencyDropdown.onValueChanged.RemoveListener(HandleCurrencyDropdownValueChanged);
    }

#endregion
#region Public API

    public void HandleApplyPressed()
    {
      ICurrency selectedCurrency = GetSelectedCurrency();
      if (selectedCurrency == null)
      {
        return;
      }
      int currentId = selectedCurrency.CurrencyId;

      long amount;
      bool parsed = long.TryParse(_currencyAmountInput.text, out amount);
      if (parsed)
      {
        // Negative input is clamped, so "-50" sets the balance to 0.
        if (amount < 0)
        {
          amount = 0;
        }

        SetCurrencyAmount(currentId, amount);
      }
      else
      {
        // Text that isn't a whole number or is outside the long range changes nothing.
        UnityEngine.Debug.LogWarning("Failed to apply currency changes because text was not valid Int64!");
      }
    }

    public void HandleGiveAllTheThingsPressed()
    {
      IList<ICurrency> currencies = CurrencyManagerFactory.GetCurrencyManager().GetAvailableCurrencies().ToList();
      foreach (ICurrency currency in currencies)
      {
        SetCurrencyAmount(currency.CurrencyId, int.MaxValue);
      }

      // Only the currently selected currency's amount is written back into the input field.
      SyncCurrencyAmountInput();
    }

#endregion

#region Private Methods

    private void SetCurrencyAmount(int currencyId, long inputAmount)
    {
      GameCurrencyAmountGroupMessage message = null;
      ICurrencyAmount currency = CurrencyManagerFactory.GetCurrencyManager().GetUserCurrency(currencyId);
      // Worked example: with 300 held, a target of 100 gives -200, so 200 is spent; a target of
      // 500 gives 200, so 200 is gained. A difference of zero takes the gain branch with 0.
      long difference = inputAmount - currency.Amount;

      if (difference < 0)
      {
        CurrencyManagerFactory.GetCurrencyManager()
            .SpendAllCurrency(new GameCurrencyCost(currencyId, -difference));

        message = new GameCurrencyAmountGroupMessage(currencyId, -difference);
      }
      else
      {
        CurrencyManagerFactory.GetCurrencyManager()
            .GainCurrency(new GameCurrencyReward(currencyId, difference));

        message = new GameCurrencyAmountGroupMessage(currencyId, difference);
      }

      var changeEventMessage = new DebugCurrencyChangeEventMessage();
      changeEventMessage.currencyAmount = message;
      // The event is marked as a cost only when the balance went down.
      changeEventMessage.isCost = difference < 0;

      ChangeEventController.Instance.AddChangeEvent(changeEventMessage);
    }

    private void RefreshCurrencyDropdown()
    {
      var options = new List<TMP_Dropdown.OptionData>();
      _currentCurrencyOptions = CurrencyManagerFactory.GetCurrencyManager().GetAvailableCurrencies().ToList();
      foreach (ICurrency currency in _currentCurrencyOptions)
      {
        options.Add(new TMP_Dropdown.OptionData(string.Format("{0} - {1}", currency.CurrencyId, currency.Name)));
      }

      _currencyDropdown.options = options;
    }

    private void SyncCurrencyAmountInput()
    {
      ICurrency selected = GetSelectedCurrency();
      if (selected == null)
      {
        return;
      }

      ICurrencyAmount amount = CurrencyManagerFactory.GetCurrencyManager().GetUserCurrency(selected.CurrencyId);
      _currencyAmountInput.text = amount.Amount.ToString();
    }

    private ICurrency GetSelectedCurrency()
    {
      if (_currentCurrencyOptions == null)
      {
        UnityEngine.Debug.LogWarning("GetSelectedCurrency called when currentCurrencyOptions is not populated!");
        return null;
      }

      // An empty currency list yields null, so callers do nothing.
      if (_currentCurrencyOptions.Count() <= 0)
      {
        return null;
      }

      // The dropdown value is used directly as an index into the cached list.
      int index = _currencyDropdown.value;
      return _currentCurrencyOptions[index];
    }

    private void HandleCurrencyDropdownValueChanged(int newValue)
    {
      SyncCurrencyAmountInput();
    }

#endregion
  }

  public class InGameDebugCurrencyMenuItem : InGameDebugMenuItem
  {
    public sealed override string Name { get { return "Currency"; } }
    protected sealed override string PrefabName { get { return "DebugCurrencyView"; } }
  }
}
