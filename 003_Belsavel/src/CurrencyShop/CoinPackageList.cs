/*
 * Wraps a dictionary of coin packages keyed by item id, held in the model's Data.data, and casts
 * each stored object to the package type T when it is read. Iterating the list walks the stored
 * values.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

using Belsavel.Core;
using Belsavel.Core.Data;

namespace Belsavel.CurrencyShop {
  public abstract class CoinPackageList<T, S> : GameContextModel<CoinPackageDictionaryMessage, S>
  where T : ICoinPackageMessage where S : MonoBehaviour, IEnumerable
  {

    /// <summary>
    /// The cast throws if the stored object is not a T. LoadById checks the key before indexing.
    /// </summary>
    public T this[int itemId] { get { return (T)Data.data[itemId]; } }
    
    public bool ContainsKey(int itemId) {return Data.data.ContainsKey(itemId);}
    public T LoadById( int itemId )
    {
      // A missing id returns default(T), which is null when T is a reference type.
      if (this.Data.data.ContainsKey(itemId) == false) {return default(T);}
      return (T)this[itemId];
    }


    /// <summary>
    /// Yields only the values, not key/value pairs.
    /// </summary>
    public IEnumerator GetEnumerator()
    {
        return ((IEnumerable)this.CoinPackages).GetEnumerator();
    }

    public System.Collections.ICollection CoinPackages {
      get {return this.Data.data.Values;}
    }
  }
}
