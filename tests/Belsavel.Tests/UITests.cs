using System.Reflection;
using Belsavel.UI;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

[Collection("EngineHost")]
public class UITests
{
    [Fact]
    public void PaginationIndicatorTurnsOnTheSelectedPagesToggleOnly()
    {
        var toggles = new[] { new GameObject("Page0").AddComponent<Toggle>(), new GameObject("Page1").AddComponent<Toggle>() };
        toggles[0].isOn = true;
        var indicator = new GameObject("PaginationIndicator").AddComponent<PaginationIndicator>();
        typeof(PaginationIndicator).GetField("_toggles", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(indicator, toggles);

        indicator.SelectedIndex = 1;

        Assert.False(toggles[0].isOn);
        Assert.True(toggles[1].isOn);
    }
}
