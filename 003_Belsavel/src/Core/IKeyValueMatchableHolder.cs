using UnityEngine;
using System.Collections.Generic;

namespace Belsavel.Core
{
/**
 * @brief Interface for a class that holds matchables in a key value pair.
 */
public interface IKeyValueMatchableHolder : IMatchable
{
    /// <summary>
    /// The key value pairs that requirements match against.
    /// </summary>
    List<KeyValueMatchable> Matchables { get; }
}
}
