/*
 * Game-over screen. Showing it counts failures, brings in both panels, plays the game-over sound,
 * stops level music, hides HUD parts and disables player control and health. Retry and Quit both
 * save money, reload the simple save data and hide the screen, then restart the level or load the
 * main menu. Any scene load also hides it.
 */
using UnityEngine;

public class GameOverMenu : MonoBehaviour {

    public UIPanel menuPanel;
    public UIPanel buttonsPanel;
    public SpriteText gameOverText;
    public AudioSource gameOverAudioSource;
    private string mainMenuSceneName = "MainMenuTown";
    private int gameOverCount = 0;
    private bool isVisible = false;
    private bool gameOverTextSet = false;

    public bool IsVisible {
        get { return isVisible; }
    }

    public void SetGameOverText(string gameOverDesc) {
        gameOverText.Text = gameOverDesc;
        gameOverTextSet = true;
    }

    public void ShowGameOverMenu() {
        if (isVisible) {
            return;
        }

        gameOverCount++;
        // From the third showing on, a hint replaces the text unless SetGameOverText ran since the
        // last showing. For example, counts 1 and 2 keep the text, and count 3 shows the hint.
        if (gameOverCount >= 3 && !gameOverTextSet) {
            gameOverText.Text = "Maybe you should upgrade you gear Kid";
        }

        // Clearing the flag makes a custom text last for one showing only.
        gameOverTextSet = false;

        isVisible = true;
        menuPanel.BringIn();
        buttonsPanel.BringIn();
        gameOverAudioSource.Play();
        GlobalPointers.Instance.levelStateController.StopLevelMusic();
        GlobalPointers.Instance.playerHUD.HideExtraLifebars();
        GlobalPointers.Instance.playerHUD.HideHUD();
        GlobalPointers.Instance.gameUI.hudMessage.HideHUDMessage();
        GlobalPointers.Instance.menuController.HideMenuToggle();
        PlayerPointers.Instance.playerController.enabled = false;
        PlayerPointers.Instance.characterPointers.healthScript.enabled = false;
    }

    public void HideGameOverMenu() {
        gameOverText.Text = string.Empty;   
        isVisible = false;
        Time.timeScale = 1;
        menuPanel.Dismiss();
        buttonsPanel.Dismiss();
    }

    void Retry() {
        LoadSaveController.Instance.SaveMoney();
        LoadSaveController.Instance.LoadSimple();
        HideGameOverMenu();
        GlobalPointers.Instance.levelStateController.RestartLevel();
    }

    void Quit() {
        LoadSaveController.Instance.SaveMoney();
        LoadSaveController.Instance.LoadSimple();
        // Only Quit resets the count, so failures keep adding up across retries.
        ResetGameOverCount();
        
        HideGameOverMenu();
        LevelLoader.Instance.LoadLevel(mainMenuSceneName);
    }

    private void OnLevelWasLoaded(int levelIndex) {
        HideGameOverMenu();
    }

    public void ResetGameOverCount() {
        gameOverCount = 0;
    }
}
