/*
 * Shows a named confirmation dialog. Present calls ShowView, which displays the main canvas
 * snapshot and creates the dialog named by dialogName. It then configures the dialog's
 * GenericConfirmationView and appends dialog.Hide to both callbacks, so either choice also hides
 * the dialog.
 */
using UnityEngine;
using Belsavel.Core;

namespace Belsavel.UI{
public class GenericConfirmationViewController
{
    public Callback confirmPositive;
    public Callback confirmNegative;
    public string dialogName;

    public GenericConfirmationViewController()
    {
    }

    public static void Present(GenericConfirmationViewController controller)
    {
        controller.ShowView();
    }

    void ShowView()
    {
        Snapshotter.MainCanvasSnapshotter.PauseAndDisplay();
        // dialogName must be set before Present, since it names the dialog to create.
        ViewManagerRegistry.MainViewManager.Create<Dialog>(dialogName,
            (Dialog dialog) => {

                var view = dialog.gameObject.GetComponent<GenericConfirmationView>();

                view.Configure(this);

                confirmNegative += dialog.Hide;
                confirmPositive += dialog.Hide;

                dialog.GetOrAddComponent<AndroidBackDefaultHideBehavior>();
                dialog.GetOrAddComponent<SnapshotRemovalBehavior>();
                dialog.Show();
            });
    }
}
}
