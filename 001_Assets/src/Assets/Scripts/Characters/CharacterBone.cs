///<summary>
///Bones CharacterPointers can twist when a character aims.
///</summary>
public enum CharacterBone
{
	NONE,
	LEFT_CLAVICLE_Y,
	RIGHT_CLAVICLE_Y
}
