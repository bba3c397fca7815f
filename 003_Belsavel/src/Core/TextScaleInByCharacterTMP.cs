using System.Collections;
using TMPro;
using UnityEngine;

namespace Belsavel.Core
{
  /// <summary>
  /// Scales each visible character in from its own centre, staggered one after another.
  /// </summary>
  public class TextScaleInByCharacterTMP : MonoBehaviour 
  {
    [Header ("Properties")]
    [SerializeField] TMP_Text _text;
    [SerializeField] AnimationCurve _scale = AnimationCurve.EaseInOut(0f, 0f, 1f, 1f);
    [SerializeField] float _charAnimationDuration = 0.2f;
    /// <summary>
    /// A negative offset overlaps characters. Character i starts at (duration + offset) × i, which
    /// is 0.1 s apart with the defaults.
    /// </summary>
    [SerializeField] float _charAnimationOffset = -0.1f;

    public void Play ()
    {
      // Each call starts another coroutine. Overlapping plays both write the same mesh.
      StartCoroutine (PlayAnimation());
    }

    private IEnumerator PlayAnimation()
    {
      TMP_TextInfo textInfo = _text.textInfo;
      // The mesh is regenerated first so that characterCount and meshInfo are current.
      _text.ForceMeshUpdate();
      int charCount = textInfo.characterCount;
      if(charCount <= 0)
      {
        yield break;
      }

      // End time of the last character. Example: 5 characters with defaults gives 4 × -0.1 + 0.2 ×
      // 5 = 0.6. The last one starts at 0.4 and ends at 0.6. A very negative offset can make this
      // negative, so it is clamped to 0.
      float duration = (charCount- 1) * _charAnimationOffset + _charAnimationDuration * charCount;
      if (duration < 0)
      {
        duration = 0;
      }

      // create vertex buffers matching the mesh sizes
      var copyOfVertices = new Vector3[textInfo.meshInfo.Length][];
      // One buffer per mesh, of the same length. A mesh with null vertices gets an empty buffer.
      for (int i = 0; i < textInfo.meshInfo.Length; ++i) 
      {
        if (textInfo.meshInfo[i].vertices == null) 
        {
          copyOfVertices [i] = new Vector3[0];
        } 
        else 
        {
          int length = textInfo.meshInfo [i].vertices.Length;
          copyOfVertices[i] = new Vector3[length];
        }
      }

      float time = 0f;

      // The first frame is drawn at time 0, before any delta is added.
      while (time < duration)
      {
        UpdateCharacters (charCount, textInfo, time, ref copyOfVertices);
        
        yield return new WaitForEndOfFrame();

        time += Time.deltaTime;
      }

      // Ensure last frame is always shown
      UpdateCharacters (charCount, textInfo, duration, ref copyOfVertices);
    }

    private void UpdateCharacters (int charCount, TMP_TextInfo textInfo, float time, ref Vector3[][] copyOfVertices)
    {
      // Force a mesh update to get the actual vertices
      _text.ForceMeshUpdate();

      // The mesh regeneration above restores unscaled source vertices each frame, so scaling never
      // compounds.
      for (int i = 0; i < charCount; ++i) 
      {
        TMP_CharacterInfo charInfo = textInfo.characterInfo[i];

        // Invisible characters such as spaces are skipped, and their slots in the buffer are left
        // unwritten.
        if (!charInfo.isVisible) 
        {
          continue;
        }

        var charOffset = _charAnimationDuration * i + _charAnimationOffset * i;
        // Per-character progress from 0 to 1. Before its start it stays 0; after its duration it
        // stays 1.
        var charAnimationValue = Mathf.Clamp((time - charOffset) / _charAnimationDuration, 0f, 1f);
        
        UpdateCharacterVerts (charInfo, textInfo, charAnimationValue, ref copyOfVertices);
      }

      // Update the meshes
      for (int i = 0; i < textInfo.meshInfo.Length; ++i) 
      {
        // The whole buffer replaces the mesh vertices, so every vertex that is shown must have
        // been written above.
        textInfo.meshInfo [i].mesh.vertices = copyOfVertices [i];
        _text.UpdateGeometry (textInfo.meshInfo [i].mesh, i);
      }
    }

    private void UpdateCharacterVerts (TMP_CharacterInfo charInfo, TMP_TextInfo textInfo, float charAnimationValue, ref Vector3[][] copyOfVertices)
    {
      //Get the index of the material / sub text object used by this character.
      int materialIndex = charInfo.materialReferenceIndex;
      //get a reference to the vertex array
      Vector3[] sourceVertices = textInfo.meshInfo[materialIndex].vertices;

      // Z is kept at 1, so only the glyph's width and height scale.
      float scale = _scale.Evaluate(charAnimationValue);
      Vector3 scaleVector = new Vector3(scale, scale, 1);

      //find the index of the first vertex of this character
      int vertexIndex = charInfo.vertexIndex;

      //Find the four points that make up the corners of the character and move them toward the center of the character
      Vector2 v0 = sourceVertices[vertexIndex + 0];
      Vector2 v1 = sourceVertices[vertexIndex + 1];
      Vector2 v2 = sourceVertices[vertexIndex + 2];
      Vector2 v3 = sourceVertices[vertexIndex + 3];

      // The centre is the average of the four corners, and scaling is done around it.
      Vector2 charAverage = (v0 + v1 + v2 + v3) / 4f;

      v0 -= charAverage;
      v1 -= charAverage;
      v2 -= charAverage;
      v3 -= charAverage;

      var quadMatrix = Matrix4x4.TRS(Vector3.zero, Quaternion.identity, scaleVector);

      v0 = quadMatrix.MultiplyPoint3x4(v0);
      v1 = quadMatrix.MultiplyPoint3x4(v1);
      v2 = quadMatrix.MultiplyPoint3x4(v2);
      v3 = quadMatrix.MultiplyPoint3x4(v3);

      v0 += charAverage;
      v1 += charAverage;
      v2 += charAverage;
      v3 += charAverage;

      //assing the four scaled vertices back to the mesh
      copyOfVertices[materialIndex][vertexIndex + 0] = v0;
      copyOfVertices[materialIndex][vertexIndex + 1] = v1;
      copyOfVertices[materialIndex][vertexIndex + 2] = v2;
      copyOfVertices[materialIndex][vertexIndex + 3] = v3;
    }
  }
}
