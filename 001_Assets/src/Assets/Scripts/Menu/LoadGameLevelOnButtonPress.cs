/*
 * One level entry in a level-select list. At Start it fills in the star tally, hides the new-level
 * alert once the level has been played and shows a best time or kill count, then disables its
 * button control. LoadLevel writes the chosen mission and indices into LevelState as both the
 * current and the next level, sets the game mode, marks the level played in PlayerPrefs and loads
 * the scene.
 */
using UnityEngine;

public class LoadGameLevelOnButtonPress : MonoBehaviour {

    public UIListItemContainer listContainer;
    public LevelState.LEVEL level;
    public string levelToLoad;
    public Mission.MISION_TYPE stateType;
    public int storyIndex;
    public int minigameIndex;
    public PackedSprite starIcon;
    public SpriteText starCount;
    public int starsToCollect;
    public SpriteText highscore;
    public PackedSprite alertIcon;

    public GameState.GAME_MODE mode;

    public bool hasStars = true;

    private UIButton button;

	void Start () {
        Refresh();
        button = GetComponent<UIButton>();
        if (button) {
            button.controlIsEnabled = false;
        }
	}

    private void LoadLevel() {
        LevelState.Instance.currentLevelMission = stateType;
        LevelState.Instance.currentLevelStoryIndex = storyIndex;
        LevelState.Instance.currentLevelMiniGameIndex = minigameIndex;
        LevelState.Instance.nextLevelMission = stateType;
        LevelState.Instance.nextLevelStoryIndex = storyIndex;
        LevelState.Instance.nextLevelMiniGameIndex = minigameIndex;
        LevelState.Instance.firstLevel = false;
        GlobalPointers.Instance.menuController.saveMenuController.LoadAutoSaveOption();

        if (mode != GameState.GAME_MODE.ADVENTURE) {
            GameState.Instance.arcadeMode = true;
            // The list index is remembered so that the menu scene can scroll back to this entry
            // when it returns in arcade mode.
            GameState.Instance.selectedArcadeLevel = listContainer.Index;
        }

        GameState.Instance.gameMode = mode;

        // Refresh reads this same key to hide the alert icon on later visits.
        PlayerPrefs.SetInt("SuvivalLevelPlayed_" + level.ToString(), 1);
        LevelLoader.Instance.LoadLevel(levelToLoad);
    }

    private void Refresh() {

        if (hasStars) {
            starCount.Text = LoadSaveController.Instance.gameData.collectedStars[(int)level] + "/" + starsToCollect;
        } else {
            starCount.Text = string.Empty;
            starIcon.Hide(true);
        }

        int temp = 0;

        // Story entries use storyIndex and mini-game entries use minigameIndex. Any other type
        // looks up index 0.
        if (stateType == Mission.MISION_TYPE.Story) {
            temp = storyIndex;
        } else if (stateType == Mission.MISION_TYPE.MiniGame) {
            temp = minigameIndex;
        }


        if (alertIcon && PlayerPrefs.GetInt("SuvivalLevelPlayed_" + level.ToString(),0) == 1) {            
            // Shrinking the icon to zero size hides it without disabling it.
            alertIcon.SetSize(0, 0);
        }

        switch (mode) {
            case GameState.GAME_MODE.TIMED_QUICKPLAY: {
                    float time = LoadSaveController.Instance.GetQuickplayTime(level, temp);
                    int mins = (int)(time / 60f);
                    int seconds = (int)(time - mins * 60);
                    // For example, a stored time of 125.7 seconds gives 2 minutes and 5 seconds,
                    // shown as 02:05.
                    highscore.Text = string.Format("{0:00}", mins) + ":" + string.Format("{0:00}", seconds);
                    break;
                }
            case GameState.GAME_MODE.SURVIVAL_QUICKPLAY: {
                    highscore.Text = LoadSaveController.Instance.GetSurvivalKills(level, temp).ToString();
                    break;
                }
        }
    }

}
