using UnityEngine;
using System.Collections.Generic;

namespace Belsavel.Core
{
	/// <summary>
	/// Dictionary serializer
	/// </summary>
	[System.Serializable]
	public class MeshBakerManagerDict : SerializableDictionary<string,MeshBakerManager>
	{

	}

	public class MeshBakerManagerRegistry : Singleton<MeshBakerManagerRegistry>
	{
		/// <summary>
		/// Rebuilt in Awake from the two parallel arrays below, so any contents serialized into
		/// this field are replaced.
		/// </summary>
		[SerializeField]
		private MeshBakerManagerDict _meshBakerManagerDictionary;

		/// Default managers for when a key is not found
		[SerializeField]
		private MeshBakerManager _defaultManager;

		// Serialization to be populated in prefabs
		[SerializeField]
		private string[] _meshBakerManagerKeys = {};
		
		[SerializeField]
		private MeshBakerManager[] _meshBakerManagerValues = {};

		/// <summary>
		/// Awake this instance.
		/// </summary>
		private void Awake()
		{
			_meshBakerManagerDictionary = new MeshBakerManagerDict();

			// Pairs are matched by index. Extra keys or values in the longer array are ignored: 3
			// keys and 2 values give 2 entries.
			int smallestLength = _meshBakerManagerKeys.Length;

			if( _meshBakerManagerKeys.Length != _meshBakerManagerValues.Length )
			{
				smallestLength = System.Math.Min( _meshBakerManagerKeys.Length, _meshBakerManagerValues.Length );
			}

			for( int i = 0; i < smallestLength; ++i )
			{
				_meshBakerManagerDictionary.Add( _meshBakerManagerKeys[i], _meshBakerManagerValues[i] );
			}

			if( _meshBakerManagerDictionary == null || _meshBakerManagerDictionary.Values.Count == 0 )
			{
				// With no entries, the default becomes whichever MeshBakerManager is found in the
				// scene, replacing any default set in the inspector.
				_defaultManager = GameObject.FindObjectOfType( typeof( MeshBakerManager ) ) as MeshBakerManager;
			}
			else if( _defaultManager == null )
			{
				// by default we just want to pick the first mesh baker in the dictionary
				var valuesEnumerator = _meshBakerManagerDictionary.Values.GetEnumerator();
				// The dictionary holds at least one value here, so MoveNext finds an element.
				valuesEnumerator.MoveNext();
				_defaultManager = valuesEnumerator.Current;
			}
		}

		/// <summary>
		/// Gets the mesh baker manager with key.
		/// </summary>
		/// <returns>The mesh baker manager with key.</returns>
		/// <param name="key">Key.</param>
		public MeshBakerManager GetMeshBakerManager( string key = null )
		{
			// A null or empty key skips the lookup and returns the default.
			if( string.IsNullOrEmpty( key ) )
			{
				return _defaultManager;
			}

			return _meshBakerManagerDictionary.GetValueOrDefault( key, _defaultManager );
		}
	}
}
