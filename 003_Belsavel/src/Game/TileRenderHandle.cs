/*
 * Swaps the renderer's material for the asset loaded from the given name plus ".mat" through
 * AssetManager.
 */
using Belsavel.Core;
using UnityEngine;

namespace Belsavel.Game
{
	public class TileRenderHandle : MonoBehaviour
	{
		[SerializeField]
		Renderer meshRender;

		public void SetMaterial(string materialName)
		{
			meshRender.material = AssetManager.Instance.LoadAsset(materialName + ".mat", null, true).Asset<Material>();
		}
	}
}
