/*
 * Wires the save button, autosave toggle and quit button of an in-game menu. Save calls
 * LoadSaveController.Save and then shows an OK-only dialog with no target object. Quit shows an
 * OK/Cancel dialog with this gameObject. DialogOkButtonPress hides the menu and HUD and loads
 * "MainMenuTown". The toggle writes its StateNum into gameData.autoSave, but only after
 * LoadAutoSaveOption has run.
 */
using UnityEngine;

public class SaveMenu : MonoBehaviour {
	public UIButton saveButton;
	public UIStateToggleBtn autosaveToggle;
	public UIButton quitButton;
	
	/// <summary>
	/// Gate that stops toggle changes from reaching gameData before the saved state has been loaded
	/// into the toggle.
	/// </summary>
	private bool autoSaveLoaded = false;
	
	// Use this for initialization
	void Start () {
		saveButton.SetValueChangedDelegate(SaveGame);
		autosaveToggle.SetValueChangedDelegate(ToggleAutoSave);
		quitButton.SetValueChangedDelegate(QuitToMainMenu);
	}
	
	void SaveGame(IUIObject control) {
		LoadSaveController.Instance.Save();
		GlobalPointers.Instance.gameUI.messageDialog.ShowMessageDialog("[#000000FF]Game saved", null);
			GlobalPointers.Instance.gameUI.messageDialog.ShowOkButton();
			GlobalPointers.Instance.gameUI.messageDialog.HideCancelButton();
	}
	
	void ToggleAutoSave(IUIObject control) {
		if(autoSaveLoaded)
			LoadSaveController.Instance.gameData.autoSave = autosaveToggle.StateNum;
	}
	
	public void LoadAutoSaveOption() {
		// The toggle is set from saved data before the gate opens, so this setup is not written
		// back as a user change.
		autosaveToggle.SetToggleState(LoadSaveController.Instance.gameData.autoSave);
		autoSaveLoaded = true;
	}
	
	void QuitToMainMenu(IUIObject control) {
		GlobalPointers.Instance.gameUI.messageDialog.ShowMessageDialog("[#000000FF]Quit the game and go back to the main menu?", gameObject);
			GlobalPointers.Instance.gameUI.messageDialog.ShowOkButton();
			GlobalPointers.Instance.gameUI.messageDialog.ShowCancelButton();
	}
	
	void DialogOkButtonPress() {
		GlobalPointers.Instance.menuController.HideMenu();
		GlobalPointers.Instance.playerHUD.HideHUD();
		LevelLoader.Instance.LoadLevel("MainMenuTown");
	}
}
