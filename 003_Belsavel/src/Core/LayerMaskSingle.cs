using System;
using UnityEngine;

namespace Belsavel.Core
{

[Serializable]
// This serializable LayerMask searches for your layer by name to make sure it's always looking for the right one.
public class LayerMaskSingle
{
	public string layerName="Default";
	
	public int valueIndex
	{
		get
		{
			return LayerMask.NameToLayer(layerName);
		}
	}
	
	
	public int value
	{
		get
		{
			// Converts the layer index to a mask bit, e.g. layer 8 gives 256.
			return 1 << valueIndex;
		}
	}
}
}
