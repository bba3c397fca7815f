using UnityEngine;

namespace Belsavel.Expansion
{
    /// <summary>
    /// The sign shown on an expansion; animator state behaviours point back at it.
    /// </summary>
    public class ExpansionSignBehaviour : MonoBehaviour
    {
    }
}
