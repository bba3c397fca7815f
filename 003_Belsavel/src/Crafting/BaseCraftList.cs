/*
 * Looks up crafts of type T in the craft dictionary held by the game context model, and answers
 * false, default or empty when no data is loaded.
 */
using System.Collections;
using Belsavel.Core;
using UnityEngine;

namespace Belsavel.Crafting
{
  /// <summary>
  /// A catalogue of crafts by craft id, filled from the game context.
  /// </summary>
  public abstract class BaseCraftList<T, S> : GameContextModel<CraftDictionaryMessage, S> where T : ICraftMessage where S : MonoBehaviour
  {
    protected BaseCraftList()
    { }

    public bool ContainsKey(int craftId)
    {
      return Data != null && Data.data != null && Data.data.ContainsKey(craftId);
    }

    public T LoadById(int craftId)
    {
      object craft;
      // An entry whose stored object is not a T counts as absent, so the caller gets default(T)
      // instead of a failed cast.
      if (Data == null || Data.data == null || !Data.data.TryGetValue(craftId, out craft) || !(craft is T))
      {
        return default(T);
      }
      return (T)craft;
    }

    public ICollection Crafts
    {
      // With no model data this returns an empty array rather than null.
      get { return Data == null ? new object[0] : (ICollection)Data.data.Values; }
    }
  }
}
