/*
 * Splash screen with two buttons. Exit loads the main menu scene, and buy opens a store page,
 * picking the HD or standard address by GameState.IsHD. Both handlers ignore the control passed to
 * them.
 */
using UnityEngine;

public class LiteVersionSplashController : MonoBehaviour {

    public UIButton buyGameButton;
    public UIButton exitButton;
    private const int appID = 0;
    private const int hdAppID = 0;

    // Use this for initialization
    void Start() {
        buyGameButton.SetValueChangedDelegate(OpenAppStore);
        exitButton.SetValueChangedDelegate(ExitToMainMenu);
    }

    private void ExitToMainMenu(IUIObject controller) {
        LevelLoader.Instance.LoadLevel("MainMenuTown");
    }

    private void OpenAppStore(IUIObject controller) {
        if (GameState.Instance.IsHD) {
            Application.OpenURL("itms://phobos.apple.com/WebObjects/MZStore.woa/wa/viewSoftware?id=HD_APP_STORE_ID&mt=8");
        } else {
            Application.OpenURL("itms://phobos.apple.com/WebObjects/MZStore.woa/wa/viewSoftware?id=APP_STORE_ID&mt=8");
        }
    }
}
