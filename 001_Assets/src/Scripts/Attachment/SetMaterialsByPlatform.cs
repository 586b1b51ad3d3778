/*
 * On Awake, each material gets the texture at index level from its own array. PickLevel runs first
 * unless overridePlatform is set. The level value must index every textures array.
 */
using UnityEngine;

[System.Serializable]
public class MaterialLOD
{
public Material material;
public Texture2D[] textures;
}

public class SetMaterialsByPlatform : MonoBehaviour
{
public MaterialLOD[] materialLOD;
public int level;
public bool overridePlatform = false;
	void Awake()
	{
		if(!overridePlatform){	PickLevel();	}
		
		for(int i = 0; i < materialLOD.Length; i++)
		{
			materialLOD[i].material.mainTexture = materialLOD[i].textures[level];
		}
	}
	
	private void PickLevel()
	{
	}
}
