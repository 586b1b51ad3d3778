/*
 * In-game options menu. Quit asks for confirmation through the shared message dialog, and the
 * confirmed path hides the menu and HUD before loading the main menu scene.
 */
using UnityEngine;

public class GameOptionsMenu : MonoBehaviour {

    public UIButton quitButton;
    public UIButton creditsButton;

	// Use this for initialization
	void Start () {
        if (quitButton) {
            quitButton.SetValueChangedDelegate(QuitToMainMenu);
        }
        if (creditsButton) {
            creditsButton.SetValueChangedDelegate(ShowCredits);
        }
	}

    private void QuitToMainMenu(IUIObject control) {
        // Passes this game object to the dialog as its target and shows both OK and Cancel
        // buttons.
        GlobalPointers.Instance.gameUI.messageDialog.ShowMessageDialog("[#000000FF]Quit the game and go back to the main menu?", gameObject);
        GlobalPointers.Instance.gameUI.messageDialog.ShowOkButton();
        GlobalPointers.Instance.gameUI.messageDialog.ShowCancelButton();      
    }

    private void ShowCredits(IUIObject control) {

    }

    private void DialogOkButtonPress() {
        GlobalPointers.Instance.menuController.HideMenu();
        GlobalPointers.Instance.playerHUD.HideHUD();
        LevelLoader.Instance.LoadLevel("MainMenuTown");
    }
}
