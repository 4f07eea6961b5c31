/*
 * At startup, gives this object's renderer one of five textures at random.
 */
using System;
using UnityEngine;

[Serializable]
public class Texture_Update : MonoBehaviour
{
	public Texture item_c_01;

	public Texture item_c_02;

	public Texture item_c_03;

	public Texture item_c_04;

	public Texture item_c_05;

	private int material_number;

	public int random_texture;

	public Texture_Update()
	{
		random_texture = 1;
	}

	public virtual void Start()
	{
		// Int Range excludes its upper bound, so 6 gives 1 to 5, one per texture.
		random_texture = UnityEngine.Random.Range(1, 6);
		if (random_texture == 1)
		{
			// Reading material creates a per-object instance, so other objects sharing the
			// material keep their texture.
			GetComponent<Renderer>().material.mainTexture = item_c_01;
		}
		if (random_texture == 2)
		{
			GetComponent<Renderer>().material.mainTexture = item_c_02;
		}
		if (random_texture == 3)
		{
			GetComponent<Renderer>().material.mainTexture = item_c_03;
		}
		if (random_texture == 4)
		{
			GetComponent<Renderer>().material.mainTexture = item_c_04;
		}
		if (random_texture == 5)
		{
			GetComponent<Renderer>().material.mainTexture = item_c_05;
		}
	}

	public virtual void Main()
	{
	}
}
