///<summary>
///One "Name: line" entry of a dialog file. A struct, so that blank lines left unset read as not valid.
///</summary>
public struct DialogLine
{
	public string characterName;
	public string line;
	public bool valid;
}
