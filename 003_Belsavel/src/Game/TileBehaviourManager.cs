/*
 * Holds the tile behaviours registered for per-frame and fixed-step updates. As a singleton, its
 * own Update and FixedUpdate forward each call to every behaviour in the matching set. Behaviours
 * join and leave through the add and remove methods. The order in which they are called follows
 * HashSet enumeration, which is not defined.
 */
namespace Belsavel.Game {
  using System.Collections.Generic;
  using Belsavel.Core.Utils;
  
  public class TileBehaviourManager : Singleton<TileBehaviourManager> {

    /// <summary>
    /// A set ignores a second add of the same behaviour, so each one is updated at most once per
    /// call.
    /// </summary>
    HashSet<TileBehaviour> _updateBehaviours = new HashSet<TileBehaviour>();
    HashSet<TileBehaviour> _fixedUpdateBehaviours = new HashSet<TileBehaviour>();

    public void AddUpdateTileBehaviour(TileBehaviour tileBehaviour) {
      _updateBehaviours.Add(tileBehaviour);
    }
    
    public void RemoveUpdateTileBehaviour(TileBehaviour tileBehaviour) {
      _updateBehaviours.Remove(tileBehaviour);
    }
    
    public void AddFixedUpdateTileBehaviour(TileBehaviour tileBehaviour) {
      _fixedUpdateBehaviours.Add(tileBehaviour);
    }
    
    public void RemoveFixedUpdateTileBehaviour(TileBehaviour tileBehaviour) {
      _fixedUpdateBehaviours.Remove(tileBehaviour);
    }

    void Update() {
      HashSet<TileBehaviour>.Enumerator updateEnumerator = _updateBehaviours.GetEnumerator();
      // Do not add or remove behaviours while this loop runs. Changing a HashSet during
      // enumeration makes MoveNext throw.
      while(updateEnumerator.MoveNext()) {
        updateEnumerator.Current.Update();
      }
    }
    
    void FixedUpdate() {
      HashSet<TileBehaviour>.Enumerator enumerator = _fixedUpdateBehaviours.GetEnumerator();
      while(enumerator.MoveNext()) {
        enumerator.Current.FixedUpdate();
      }
    }
  }

}
