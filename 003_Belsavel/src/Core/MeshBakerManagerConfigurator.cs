/*
 * Base for steps that set up a MeshBakerManager as coroutines; by default it yields nothing and
 * completes immediately.
 */
using UnityEngine;
using System.Collections;

namespace Belsavel.Core
{
  public abstract class MeshBakerManagerConfigurator : MonoBehaviour
  {
    virtual public IEnumerator Configure(MeshBakerManager meshBakerManager)
    {
      yield break;
    }
  }
}
