using System.Collections.Generic;
using Belsavel.Core;
using UnityEngine;
using UnityEngine.UI;

namespace Belsavel.Game
{
	/// <summary>
	/// Plays a list of images on one Image as a looping animation: the whole list every
	/// duration seconds, each image for an equal share.
	/// </summary>
	public class PngSequence : MonoBehaviour
	{
		private float _duration;
		private List<string> _imageNames;
		private Image _image;
		private float _startTime;
		private int _shownIndex = -1;

		public void Initialize(float duration, List<string> imageNames, Image image)
		{
			_duration = Mathf.Max(duration, 0.0001f);
			_imageNames = imageNames;
			_image = image;
			_startTime = Time.time;
			_shownIndex = -1;
		}

		private void Update()
		{
			if (_image == null || _imageNames == null || _imageNames.Count == 0)
			{
				return;
			}
			float frameTime = _duration / _imageNames.Count;
			int index = (int)((Time.time - _startTime) / frameTime) % _imageNames.Count;
			if (index != _shownIndex)
			{
				_shownIndex = index;
				_image.AsyncLoadSprite(_imageNames[index]);
			}
		}
	}
}
