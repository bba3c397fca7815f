using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using System;

namespace Belsavel.Core {

//Class which is used to load textures and call the callback function with the loaded texture.
//One can use LoadTextureOnObject in order to load a texture for a specific object.
//Callback will be called with loaded texture.
public class TextureLoader : MonoBehaviour 
{

	public static void LoadTextureOnObject(GameObject onObject, string textureName, Action<Texture> callback)
	{
		// Reuses one loader per object, so several textures can load in parallel on the same
		// object.
		var textureLoader = onObject.GetOrAddComponent<TextureLoader>();
		textureLoader.LoadTexture(textureName, callback);
	}

	void LoadTexture(string textureName, Action<Texture> callback)
	{
		StartCoroutine(LoadTextureAsync(textureName, callback));
	}

	IEnumerator LoadTextureAsync(string textureName, Action<Texture> callback)
	{
		AssetLoadRequest request = AssetManager.Instance.LoadAsset(textureName, true);
		yield return StartCoroutine(request);
		Texture texture = null;
		// On any load error the callback still runs, with null, so callers must handle a missing
		// texture.
		if( string.IsNullOrEmpty(request.Error))
			texture = request.Asset<Texture>();

		if( callback != null )
			callback(texture);
	}
}

}
