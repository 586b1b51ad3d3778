/*
 * Loads a skin's normal or hit material from Resources by adding "_Normal" or "_Hit" to skinName
 * under a fixed folder; each method returns null when no Material exists at that path.
 */
using UnityEngine;

public class CharacterSkin : MonoBehaviour {
	
	public string skinName;
	public string skinDescription;
	public GameObject skinPrefab;
	
	string materialAssetPath = "Skins/SkinAssets/Kid/Materials/";
	string prefabAssetPath = "Skins/SkinAssets/Kid/Prefabs/";
	
	public Material LoadSkinNormal()
	{
		return Resources.Load(materialAssetPath + skinName + "_Normal",typeof(Material)) as Material;
	}
	
	public Material LoadSkinHit()
	{
		return Resources.Load(materialAssetPath + skinName + "_Hit",typeof(Material)) as Material;
	}
}
