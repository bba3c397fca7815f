/*
 * After half a second of game time, each frame tints the material light blue, fades its alpha and
 * grows the object.
 */
using UnityEngine;

public class AlphaFade : MonoBehaviour
{
	private Material material;

	void Start ()
	{
		this.material = GetComponent<Renderer>().material;
	}
	
	void Update ()
	{
		if (Time.time >= 0.5)
		{
			Color col = this.material.color;

			col.r = 0.6f;			
			col.g = 0.75f;
			col.b = 1f;

			// Alpha drops by 2 per second.
			col.a -= Time.deltaTime * 2;

			GetComponent<Renderer>().material.color = col;
			transform.localScale = new Vector3(1.5f, 1.5f, 0) * Time.time;
		}	
	}
}
