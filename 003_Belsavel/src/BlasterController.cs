/*
 * Moves a blaster effect toward targetPosition and hides its meshes, particle emission and trails
 * while it overlaps an earlier blaster or once it arrives. After arriving it waits until no
 * particle system is alive, then offers itself to the object pool, or destroys itself if the pool
 * refuses. A static list, filled in enable order, lets each instance compare itself with the ones
 * enabled before it.
 */
using System.Collections.Generic;
using UnityEngine;
using Belsavel.Core;

public class BlasterController : MonoBehaviour {
  [ReadOnly
  ]
  public Vector3 targetPosition;
  /// <summary>
  /// Set in Update on arrival and cleared in OnEnable, so a pooled object starts moving again when
  /// it is re-enabled.
  /// </summary>
  [HideInInspector
  ]
  public bool shouldCleanup = false;

  [SerializeField
  ]
  float _speed;
  [SerializeField
  ]
  MeshRenderer[] _childMeshes;
  [SerializeField
  ]
  ParticleSystem[] _childParticleSystems;
  [SerializeField
  ]
  PigeonCoopToolkit.Effects.Trails.TrailRenderer_Base[] _childTrailSystems;

  /// <summary>
  /// Shared by every instance. Its order is enable order, and the overlap check in Update relies on
  /// that order.
  /// </summary>
  static List<BlasterController> _blasterControllers = new List<BlasterController>();

  void OnEnable() {
    shouldCleanup = false;

    // Serialized arrays left empty are filled from this object and its children, so SetActive has
    // something to toggle.
    if(_childParticleSystems.Length == 0) {
      _childParticleSystems = GetComponentsInChildren<ParticleSystem>();
    }
    if(_childTrailSystems.Length == 0) {
      _childTrailSystems = GetComponentsInChildren<PigeonCoopToolkit.Effects.Trails.
          TrailRenderer_Base>();
    }
    if(_childMeshes.Length == 0) {
      _childMeshes = GetComponentsInChildren<MeshRenderer>();
    }

    SetActive(true);
    _blasterControllers.Add(this);
  }

  void OnDisable() {
    _blasterControllers.Remove(this);
  }

  void Update() {
    if(shouldCleanup) {
      bool anyAlive = false;
      // Any single live particle system postpones pooling by one more frame.
      for(int i = 0; i < _childParticleSystems.Length; ++i) {
        if(_childParticleSystems[i].IsAlive()) {
          anyAlive = true;
          break;
        }
      }
      if(!anyAlive) {
        // QA-2109: adds a limit for BlasterController pooling
        string prefabName = Belsavel.Core.AssetRegistry.Instance.GetAssetName("ROW_BLASTER_ARM");
        // The pool takes a limit of 6 under the registry's name. A false result means the object
        // was not taken, so it is destroyed instead.
        if(!Singleton<Belsavel.Core.ObjectPool>.Instance.AddObject(gameObject, prefabName, 6)) { 
          Destroy(gameObject);
        }
      }
    }
    else {
      // The step is capped so the blaster never overshoots. For example, speed 10 and deltaTime
      // 0.02 give a step of at most 0.2 units.
      transform.position = Vector3.MoveTowards(transform.position, targetPosition,
                                               Time.deltaTime * _speed);
      // It is shown again every frame, so a blaster hidden for overlap reappears once the two move
      // apart.
      SetActive(true);

      // The loop stops at itself, so only blasters enabled earlier can hide this one, and of two
      // overlapping blasters the later one hides.
      foreach(BlasterController bc in _blasterControllers) {
        if(bc == this) { break; }
        if(Vector3.Distance(bc.transform.position, transform.position) < 0.1f) {
          SetActive(false);
          break;
        }
      }

      // Within 0.1 units of the target it switches to cleanup mode and hides at once.
      if(Vector3.Distance(targetPosition, transform.position) < 0.1f) {
        shouldCleanup = true;
        SetActive(false);
      }
    }
  }

  public void SetActive(bool active) {
    for(int i = 0; i < _childParticleSystems.Length; ++i) {
      _childParticleSystems[i].enableEmission = active;
    }
    for(int i = 0; i < _childTrailSystems.Length; ++i) {
      _childTrailSystems[i].Emit = active;
    }
    for(int i = 0; i < _childMeshes.Length; ++i) {
      _childMeshes[i].enabled = active;
    }
  }
}
