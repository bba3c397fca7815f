using System.Collections.Generic;
using UnityEngine;

namespace Belsavel.Core
{
	/// <summary>
	/// Cameras registered by name (and kind), view sizes, and pausing every camera at once.
	/// </summary>
	public static class CameraUtils
	{
		public enum CameraType
		{
			Default,
			UI,
			World,
		}

		private static readonly Dictionary<string, Camera> _cameras = new Dictionary<string, Camera>();
		private static readonly List<Camera> _pausedCameras = new List<Camera>();

		private static string Key(string cameraName, CameraType cameraType)
		{
			return cameraType + "/" + cameraName;
		}

		public static void RegisterCamera(string cameraName, CameraType cameraType, Camera camera)
		{
			_cameras[Key(cameraName, cameraType)] = camera;
		}

		public static void UnregisterCamera(string cameraName, CameraType cameraType)
		{
			_cameras.Remove(Key(cameraName, cameraType));
		}

		/// <summary>
		/// A registered camera of that name, of any kind; otherwise a scene camera whose object has
		/// that name; otherwise null.
		/// </summary>
		public static Camera GetCameraByName(string cameraName)
		{
			foreach (var pair in _cameras)
			{
				if (pair.Value != null && pair.Key.EndsWith("/" + cameraName))
				{
					return pair.Value;
				}
			}
			foreach (Camera camera in Object.FindObjectsOfType(typeof(Camera)))
			{
				if (camera.name == cameraName)
				{
					return camera;
				}
			}
			return null;
		}

		/// <summary>
		/// The size of the camera's view in world units: for an orthographic camera twice its size,
		/// times the aspect for the width; for a perspective camera at one unit of distance.
		/// </summary>
		public static Vector2 GetViewportSize(Camera camera)
		{
			float height = camera.orthographic
				? camera.orthographicSize * 2f
				: 2f * (float)System.Math.Tan(camera.fieldOfView * 0.5f * Mathf.Deg2Rad);
			return new Vector2(height * camera.aspect, height);
		}

		/// <summary>
		/// Disables every enabled camera except the given ones, remembering them for ResumeAllCameras.
		/// </summary>
		public static void PauseAllCameras(ICollection<Camera> except)
		{
			foreach (Camera camera in Object.FindObjectsOfType(typeof(Camera)))
			{
				if (camera.enabled && (except == null || !except.Contains(camera)))
				{
					camera.enabled = false;
					_pausedCameras.Add(camera);
				}
			}
		}

		public static void ResumeAllCameras(ICollection<Camera> except)
		{
			foreach (var camera in _pausedCameras)
			{
				if (camera != null && (except == null || !except.Contains(camera)))
				{
					camera.enabled = true;
				}
			}
			_pausedCameras.RemoveAll(camera => camera == null || camera.enabled);
		}

		/// <summary>
		/// Points the camera at the texture for one frame's output, then back at its own target.
		/// </summary>
		public static void RenderCameraToTexture(Camera camera, RenderTexture texture)
		{
			var previous = camera.targetTexture;
			camera.targetTexture = texture;
			if (texture != null && !texture.IsCreated())
			{
				texture.Create();
			}
			camera.targetTexture = previous;
		}
	}
}
