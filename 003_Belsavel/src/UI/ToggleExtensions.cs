using Belsavel.UI;

namespace Belsavel.UI{
using UnityEngine.UI;

// C# does not allow static members on extension methods, so this
// custom class needs to be created to track whether the Toggle was
// tapped or its state was set programmatically.
public static class ToggleExtensions{
    /// <summary>
    /// One flag shared by every Toggle; it is false only while SetIsOn assigns isOn, so handlers
    /// fired by that assignment see false.
    /// </summary>
    static bool wasTouched = true;

    public static void SetIsOn(this Toggle toggle, bool isOn){
        wasTouched = false;
        toggle.isOn = isOn;
        wasTouched = true;
    }

    /// <summary>
    /// The toggle argument is ignored; the answer holds only inside a value-changed handler.
    /// </summary>
    public static bool WasTouched(this Toggle toggle){
        return wasTouched;
    }
}
}
