using System;
using System.Collections;
using System.Collections.Generic;
using Belsavel.Core;
using UnityEngine;

namespace Belsavel.Audio
{
	/// <summary>
	/// Plays sound effects and background music by file name, at the master volumes for each.
	/// Sounds are loaded through the asset manager and kept until UnloadAll. There is no audio
	/// output: a sound is a node that plays once its data has loaded, unless stopped first; the
	/// music node lasts until replaced or stopped.
	/// </summary>
	public class AudioController : Singleton<AudioController>, IAudioController
	{
		public const int kDefaultNoOverlapPeriod = 10;

		public class AudioNode : IAudioNode
		{
			public string Filename { get; internal set; }
			public float Volume { get; internal set; }
			public bool Loop { get; internal set; }
			public bool IsStopped { get; private set; }

			public void Stop()
			{
				IsStopped = true;
			}
		}

		private readonly Dictionary<string, TextAsset> _sounds = new Dictionary<string, TextAsset>();
		private readonly Dictionary<string, int> _lastPlayedFrame = new Dictionary<string, int>();
		private readonly Dictionary<string, List<float>> _recentStarts = new Dictionary<string, List<float>>();
		private readonly HashSet<string> _missingReported = new HashSet<string>();

		public float MasterVolumeMusic { get; private set; } = 1f;

		public float MasterVolumeSFX { get; private set; } = 1f;

		public AudioNode Music { get; private set; }

		public void SetMasterVolumeMusic(float volume)
		{
			MasterVolumeMusic = Mathf.Clamp01(volume);
			if (Music != null)
			{
				Music.Volume = MasterVolumeMusic;
			}
		}

		public void SetMasterVolumeSFX(float volume)
		{
			MasterVolumeSFX = Mathf.Clamp01(volume);
		}

		public IAudioNode PlaySFX(string filename, float volume = 1f, float delay = 0f)
		{
			if (string.IsNullOrEmpty(filename))
			{
				return null;
			}
			var node = new AudioNode { Filename = filename, Volume = volume * MasterVolumeSFX };
			if (MasterVolumeSFX <= 0f)
			{
				node.Stop();
				return node;
			}
			_lastPlayedFrame[filename] = Time.frameCount;
			StartCoroutine(PlayWhenLoaded(node, delay));
			return node;
		}

		/// <summary>
		/// Skipped when the same sound started fewer than period frames ago, or (maxInstancesPerSec
		/// above 0) when it already started that many times in the last second.
		/// </summary>
		public void PlaySFXNoOverlap(string filename, int period = kDefaultNoOverlapPeriod, float volume = 1f, int maxInstancesPerSec = 0)
		{
			int lastFrame;
			if (filename != null && _lastPlayedFrame.TryGetValue(filename, out lastFrame) && Time.frameCount - lastFrame < period)
			{
				return;
			}
			if (filename != null && maxInstancesPerSec > 0)
			{
				List<float> starts;
				if (!_recentStarts.TryGetValue(filename, out starts))
				{
					_recentStarts[filename] = starts = new List<float>();
				}
				starts.RemoveAll(t => Time.time - t >= 1f);
				if (starts.Count >= maxInstancesPerSec)
				{
					return;
				}
				starts.Add(Time.time);
			}
			PlaySFX(filename, volume);
		}

		/// <summary>
		/// The sound of a game action is the file named after it.
		/// </summary>
		public void PlaySFXNoOverlapForAction(string action, int period, float volume)
		{
			if (string.IsNullOrEmpty(action))
			{
				return;
			}
			PlaySFXNoOverlap(action.EndsWith(".wav") ? action : action + ".wav", period, volume);
		}

		/// <summary>
		/// The same track already playing keeps playing unless restart is asked for.
		/// </summary>
		public void PlayBGMusic(string filename, bool loop, bool restart = true)
		{
			if (Music != null && !Music.IsStopped && Music.Filename == filename && !restart)
			{
				return;
			}
			if (Music != null)
			{
				Music.Stop();
			}
			Music = new AudioNode { Filename = filename, Volume = MasterVolumeMusic, Loop = loop };
			StartCoroutine(PlayWhenLoaded(Music, 0f));
		}

		public void LoadSound(string filename, Action<bool> callback)
		{
			StartCoroutine(Load(filename, callback));
		}

		public void UnloadAll()
		{
			_sounds.Clear();
		}

		private IEnumerator Load(string filename, Action<bool> callback)
		{
			TextAsset data;
			if (!_sounds.TryGetValue(filename, out data))
			{
				var request = AssetManager.Instance.LoadAsset(filename, typeof(TextAsset), true);
				while (!request.IsFinished)
				{
					yield return null;
				}
				data = string.IsNullOrEmpty(request.Error) ? request.Asset<TextAsset>() : null;
				_sounds[filename] = data;
			}
			if (callback != null)
			{
				callback(data != null);
			}
		}

		private IEnumerator PlayWhenLoaded(AudioNode node, float delay)
		{
			bool loaded = false;
			yield return StartCoroutine(Load(node.Filename, ok => loaded = ok));
			if (delay > 0f)
			{
				yield return new WaitForSeconds(delay);
			}
			if (node.IsStopped)
			{
				yield break;
			}
			if (!loaded && _missingReported.Add(node.Filename))
			{
				Debug.LogWarning("AudioController: no sound data for " + node.Filename);
			}
		}
	}
}
