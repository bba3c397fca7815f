/*
 * Drives two UI components by setting their private fields through reflection and then checks the
 * result. One is the pagination indicator's toggle array, and the other is the rotator's forward
 * direction.
 */
using System.Reflection;
using Belsavel.Core;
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
        // Page 0 starts on, so the test can see it switched off when page 1 is selected.
        toggles[0].isOn = true;
        var indicator = new GameObject("PaginationIndicator").AddComponent<PaginationIndicator>();
        typeof(PaginationIndicator).GetField("_toggles", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(indicator, toggles);

        indicator.SelectedIndex = 1;

        Assert.False(toggles[0].isOn);
        Assert.True(toggles[1].isOn);
    }

    [Fact]
    public void RotateTowardsRectTransformPointsItsUpSideAtTheTarget()
    {
        var target = new GameObject("Target").AddComponent<RectTransform>();
        // The target sits at x = 10 from an arrow at the origin, so the direction to it is +X.
        // With _forward set to Up, the arrow's up vector should become Vector3.right.
        target.position = new Vector3(10, 0, 0);
        var arrow = new GameObject("Arrow").AddComponent<RotateTowardsRectTransform>();
        arrow.Target = target;
        typeof(RotateTowardsRectTransform).GetField("_forward", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(arrow, Direction.Up);

        // Update is invoked directly instead of waiting for a frame.
        typeof(RotateTowardsRectTransform).GetMethod("Update", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(arrow, null);

        // The 0.001 tolerance absorbs float error, and the message reports the actual up vector
        // when the check fails.
        Assert.True(Vector3.Distance(Vector3.right, arrow.transform.up) < 0.001f, "up is " + arrow.transform.up);
    }
}
