/*
 * Reveals TextMeshPro text one character after another. Each character fades from transparent to
 * the text color while sliding down from an offset onto its cached position. Awake copies the
 * original vertices. Start hides every vertex and sizes a progress array to the vertex count. Each
 * FixedUpdate advances progress for entries up to _visibleCount and rewrites those quads from the
 * cached copy. The effect stops once _visibleCount passes a quarter of the array, which is four
 * vertices per character.
 */
using UnityEngine;
using TMPro;

namespace Belsavel.UI
{
	public class TextFadeTypewriterTMP : MonoBehaviour {

		private TextMeshProUGUI m_TextMeshPro;

		private UIVertex[] _cacheVertices;

		private Color32 _cachedColorTransparent;
		private Color32 _cachedColorOpaque;

		private float[] _characterDelta;

		private bool _isComplete = false;

		/// <summary>
		/// Index of the newest character that has started revealing; every entry before it has
		/// reached full progress.
		/// </summary>
		private int _visibleCount = 0;
		
		void Awake()
		{
			m_TextMeshPro = GetComponent<TextMeshProUGUI>();
			_cacheVertices = (UIVertex[])m_TextMeshPro.mesh.Clone();
		}

		void Start()
		{
			_cachedColorOpaque = m_TextMeshPro.color;
			_cachedColorTransparent = m_TextMeshPro.color;
			_cachedColorTransparent.a = 0;

			UIVertex[] data = m_TextMeshPro.mesh;

			for (int i = 0; i < data.Length; i++)
			{
				data[i].color = _cachedColorTransparent;
			}

			m_TextMeshPro.canvasRenderer.SetVertices(data, data.Length);

			_characterDelta = new float[data.Length];
		}

		void FixedUpdate ()
		{
			if (_isComplete == true)
				return;

			int len = _characterDelta.Length / 4;

		    UIVertex[] data = m_TextMeshPro.mesh;

			for (int i = 0; i <= _visibleCount && i < _characterDelta.Length; i++)
			{
				// Inside FixedUpdate, Time.deltaTime is the fixed step, so each character takes
				// about one second of game time. At a 0.02 step that is 50 ticks.
				_characterDelta[i] = Mathf.Clamp(_characterDelta[i] + Time.deltaTime, 0f, 1f);
				float delta = _characterDelta[i];

				// The frontier moves only when its own entry completes. Because the loop bound
				// reads _visibleCount, the next character starts in this same pass, so characters
				// reveal strictly one after another.
				if (delta >= 1f && i == _visibleCount)
				{
					_visibleCount++;
				}

				TMP_CharacterInfo charInfo = m_TextMeshPro.textInfo.characterInfo[i];
				
				if (!charInfo.isVisible)
					continue;
				
				int index = charInfo.vertexIndex;
				
				if (index >= _cacheVertices.Length)
					continue;
				
				// The character starts raised by its topLeft.y and settles to zero: with topLeft.y
				// = 20 and delta = 0.5 it sits 10 units up.
				Vector3 vertexAnimOffset = Vector3.up * Mathf.Lerp(charInfo.topLeft.y, 0f, delta);
				Color fadeColor = Color32.Lerp(_cachedColorTransparent, _cachedColorOpaque, delta);
				
				data[index].position = _cacheVertices[index].position + vertexAnimOffset;
				data[index].color = fadeColor;

				data[index + 1].position = _cacheVertices[index + 1].position + vertexAnimOffset;
				data[index + 1].color = fadeColor;

				data[index + 2].position = _cacheVertices[index + 2].position + vertexAnimOffset;
				data[index + 2].color = fadeColor;

				data[index + 3].position = _cacheVertices[index + 3].position + vertexAnimOffset;
				data[index + 3].color = fadeColor;	
			}

			m_TextMeshPro.canvasRenderer.SetVertices(data, data.Length);
			
			if (_visibleCount > len)
			{
				_isComplete = true;
			}
		}
	}
}
