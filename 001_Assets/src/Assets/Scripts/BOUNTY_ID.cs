///<summary>
///Identifies a bounty; its int indexes GameData.bountiesUnlocked (18 slots, PlayerPrefs "UnlockedBountyID" + i).
///</summary>
public enum BOUNTY_ID
{
	BOUNTY_0,
	BOUNTY_1,
	BOUNTY_2,
	BOUNTY_3,
	BOUNTY_4,
	BOUNTY_5,
	BOUNTY_6,
	BOUNTY_7,
	BOUNTY_8,
	BOUNTY_9,
	BOUNTY_10,
	BOUNTY_11,
	BOUNTY_12,
	BOUNTY_13,
	BOUNTY_14,
	BOUNTY_15,
	BOUNTY_16,
	BOUNTY_17
}
