/*
 * Supplies a string-to-string dictionary describing the current touch context.
 */
using UnityEngine;
using System.Collections.Generic;

namespace Belsavel.InputHandling {
    public interface ITouchContextDelegate {
        Dictionary<string,string> GetContextDictionary();
    }
}
