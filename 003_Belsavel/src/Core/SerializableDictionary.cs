using System;
using System.Collections.Generic;

namespace Belsavel.Core
{
    // A dictionary that a prefab component can hold as a field.
    [Serializable]
    public class SerializableDictionary<TKey, TValue> : Dictionary<TKey, TValue>
    {
    }
}
