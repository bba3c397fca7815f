/*
 * Sets the _MainTex offset of the first or second listed material to a chosen entry of offsets. It
 * logs and does nothing when the list is too short or that slot is null.
 */
using UnityEngine;
using System.Collections.Generic;

public class CharUVOffset : MonoBehaviour 
{
	const int kMtlOne = 0;
	const int kMtlTwo = 1;

	public List<Material> materials;
	public List<Vector2> offsets;
	
	public void OffsetUVFirstMtl(int offsetIndex)
	{
		if(materials.Count >= 1)
		{
			if(materials[kMtlOne] == null)
			{
				Debug.Log("Please assign a material to mtl 1!");
				return;
			}
			
			// offsetIndex is not range-checked, so it must be a valid index into offsets or the
			// list lookup throws.
			materials[kMtlOne].SetTextureOffset("_MainTex", offsets[offsetIndex]);
		}else{
			Debug.Log("You have not specified enough materials!");
		}
		
	}
	
	public void OffsetUVSecondMtl(int offsetIndex)
	{
		if(materials.Count >= 2)
		{
			if(materials[kMtlTwo] == null)
			{
				Debug.Log("Please assign a material to mtl 2!");
				return;
			}
			
			materials[kMtlTwo].SetTextureOffset("_MainTex", offsets[offsetIndex]);
		}else{
			Debug.Log("You have not specified enough materials!");
		}
	}
}
