/*
 * At Start, sets the global shader vector named by overrideVariable to the negated forward
 * direction of this transform; later rotation does not update it.
 */
using UnityEngine;

public class rotationVectorGizmo : MonoBehaviour
{
  public Mesh arrow;
  public Color gizmoColor = new Color (0.6f, 0.0f, 1.0f, 0.6f);
  public string overrideVariable = "_S8LightDirection";

  void Start ()
  {
    SetGlobalShaderVariable ();
  }

  void OnDrawGizmosSelected()
  {
  }

  void SetGlobalShaderVariable()
  {
    Shader.SetGlobalVector(overrideVariable, -1.0f * transform.forward);
  }
}
