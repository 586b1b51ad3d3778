using UnityEngine;

// Prefabs "Skins/Definitions/<name>": a CharacterSkin each, loaded one by one (PlayerPointers.SetCrimsonJackalSkin: "TheKidEvil")
// or all at once (GameState.LoadSkinDefinitions). One per PlayerSkin.PlayerSkins outfit, plus the Kid's evil double.
// CharacterSkin loads its materials by skinName from "Skins/SkinAssets/Kid/Materials/<skinName>_Normal|_Hit" (art: placeholders).
static class SkinsPrefabs
{
	[Resource("Skins/Definitions/TheKid")]
	static GameObject BuildTheKid() { return Skin("TheKid", "The Kid"); }

	[Resource("Skins/Definitions/Victory")]
	static GameObject BuildVictory() { return Skin("Victory", "Victory"); }

	[Resource("Skins/Definitions/Sheriff")]
	static GameObject BuildSheriff() { return Skin("Sheriff", "Sheriff"); }

	[Resource("Skins/Definitions/SharpDressedMan")]
	static GameObject BuildSharpDressedMan() { return Skin("SharpDressedMan", "Sharp Dressed Man"); }

	[Resource("Skins/Definitions/GeneralHickick")]
	static GameObject BuildGeneralHickick() { return Skin("GeneralHickick", "General Hickick"); }

	[Resource("Skins/Definitions/Apache")]
	static GameObject BuildApache() { return Skin("Apache", "Apache"); }

	[Resource("Skins/Definitions/TheKidEvil")]
	static GameObject BuildTheKidEvil() { return Skin("TheKidEvil", "Crimson Jackal"); }

	static GameObject Skin(string skinName, string skinDescription)
	{
		GameObject root = new GameObject(skinName);
		CharacterSkin skin = root.AddComponent<CharacterSkin>();
		skin.skinName = skinName;
		skin.skinDescription = skinDescription;
		return root;
	}
}
