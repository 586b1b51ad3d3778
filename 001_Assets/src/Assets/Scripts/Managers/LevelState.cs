///<summary>
///Persistent level selection between scene loads: the menus and the map write the next* values before a level is loaded, the level's LevelStateController copies them to current* and picks its state.
///LEVEL names key the saved star data, so they must not change.
///</summary>
public class LevelState
{
	private static LevelState instance;
	
	public enum LEVEL
	{
		TOWN,
		JERICO,
		HIDEOUT,
		HADES_CANYON,
		PRISON,
		FORT,
		TRAIN,
		NEW_NAZARETH,
		TOWERS,
		FORSAKEN_JUNGLE,
		CRYPT,
		FAMINE,
		PESTILENCE,
		WAR,
		DEATH,
		SHERIFF_OFFICE,
		BAD_GUYS_CAMP,
		CHALLENGE
	};
	
	public Mission.MISION_TYPE currentLevelMission;
	public Mission.MISION_TYPE nextLevelMission;
	
	public int currentLevelStoryIndex;
	public int nextLevelStoryIndex;
	
	public int currentLevelMiniGameIndex;
	public int nextLevelMiniGameIndex;
	
	public int currentLevelBountyIndex;
	public int nextLevelBountyIndex;
	
	public int currentMapLevel;
	
	public bool firstLevel = true;
	
	public static LevelState Instance
	{
		get
		{
			if( instance == null )
			{
				instance = new LevelState();
			}
			
			return instance;
		}
	}
}
