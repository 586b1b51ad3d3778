///<summary>
///How dangerous a bounty is (shown in the bounty list).
///</summary>
public enum BOUNTY_RANK
{
	EASY,
	MEDIUM,
	HARD
}
