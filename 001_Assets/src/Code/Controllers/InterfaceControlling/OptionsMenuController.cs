/*
 * Connects two volume sliders and optional credits and erase buttons to the saved game data in
 * LoadSaveController. Awake copies the stored music and sound-effect volumes into the sliders and
 * registers the input and click delegates. While a slider is being moved, SetVolume writes both
 * slider values back into gameData, but only after LoadAudioOptions has opened the gate. On
 * release or tap, RefreshSoundSources applies the stored volumes to every AudioSource in the
 * scene. The erase button opens the shared message dialog with OK and Cancel and passes this
 * gameObject to it.
 */
using UnityEngine;

public class OptionsMenuController : MonoBehaviour {
	public UISlider soundFXVolume;
	public UISlider musicVolume;
	public UIButton eraseDataButton;
	public UIButton creditsButton;
	public AudioSource soundFXTest;
	
	/// <summary>
	/// Refilled on each refresh with every AudioSource found, music sources included.
	/// </summary>
	private AudioSource[] soundFXSources;
	/// <summary>
	/// Stays false until LoadAudioOptions runs. Until then, slider input does not overwrite the
	/// saved volumes and SetSliders does nothing.
	/// </summary>
	private bool loadedAudioOptions = false;
	
	private void Awake() {
		// Awake reads gameData directly and ignores the loadedAudioOptions gate.
		musicVolume.Value = LoadSaveController.Instance.gameData.musicVolume;
		soundFXVolume.Value = LoadSaveController.Instance.gameData.soundFXVolume;
		soundFXVolume.SetInputDelegate(VolumeSliderInputDelegateSoundFX);
		musicVolume.SetInputDelegate(VolumeSliderInputDelegateMusic);
		// Both buttons are optional, so each is checked before its delegate is attached.
		if(creditsButton)
			creditsButton.SetValueChangedDelegate(ShowCredits);
		if(eraseDataButton)
			eraseDataButton.SetValueChangedDelegate(EraseData);
	}
	
	void Start() {
		RefreshSoundSources();
	}
	
	/// <summary>
	/// Sources in a newly loaded scene start without the saved volumes, so they are scanned again.
	/// </summary>
	void OnLevelWasLoaded(int levelIndex) {
		RefreshSoundSources();
	}
	
	public void RefreshSoundSources() {
		soundFXSources = (AudioSource[])FindObjectsOfType (typeof(AudioSource));
		for(int i=0; i<soundFXSources.Length; i++) {
			// With music at 0.3 and effects at 0.8, a source tagged "Music" gets 0.3 and every
			// other source gets 0.8.
			if(soundFXSources[i].CompareTag("Music"))
				soundFXSources[i].volume = LoadSaveController.Instance.gameData.musicVolume;
			else
				soundFXSources[i].volume = LoadSaveController.Instance.gameData.soundFXVolume;
		}
	}
	
	void EraseData(IUIObject control) {
		GlobalPointers.Instance.gameUI.messageDialog.ShowMessageDialog("[#000000FF]Are you sure you want to erase all game data and lose all game progress?", gameObject);
			GlobalPointers.Instance.gameUI.messageDialog.ShowOkButton();
			GlobalPointers.Instance.gameUI.messageDialog.ShowCancelButton();
	}
	
	/// <summary>
	/// Sets formatDataSwitch before ClearAllData; no method in this class calls it.
	/// </summary>
	void DialogOkButtonPress() {
		LoadSaveController.Instance.formatDataSwitch = true;
		LoadSaveController.Instance.ClearAllData();
	}
	
	void ShowCredits(IUIObject control) {
		LevelLoader.Instance.LoadLevel("Credits");
	}
	
	/// <summary>
	/// Writes both volumes together, whichever slider triggered the call.
	/// </summary>
	void SetVolume() {
		if(loadedAudioOptions) {
			
			LoadSaveController.Instance.gameData.musicVolume = musicVolume.Value;
			LoadSaveController.Instance.gameData.soundFXVolume = soundFXVolume.Value;
		}
	}
	
	void VolumeSliderInputDelegateSoundFX(ref POINTER_INFO ptr) {
		// Release, release-off and tap end the interaction; every other pointer event stores the
		// slider values through SetVolume.
		if(ptr.evt == POINTER_INFO.INPUT_EVENT.RELEASE || ptr.evt == POINTER_INFO.INPUT_EVENT.RELEASE_OFF ||
			ptr.evt == POINTER_INFO.INPUT_EVENT.TAP) {
			// The test sound only starts when it is not already playing, so repeated releases do
			// not restart it.
			if(soundFXTest && !soundFXTest.isPlaying) {
				soundFXTest.volume = soundFXVolume.Value;
				soundFXTest.Play();
			}
			// Applies whatever gameData holds. The slider value only gets there through SetVolume
			// on earlier, non-ending events.
			RefreshSoundSources();
		} else
			SetVolume();
	}
	
	void VolumeSliderInputDelegateMusic(ref POINTER_INFO ptr) {
		if(ptr.evt == POINTER_INFO.INPUT_EVENT.RELEASE || ptr.evt == POINTER_INFO.INPUT_EVENT.RELEASE_OFF ||
			ptr.evt == POINTER_INFO.INPUT_EVENT.TAP) {
			RefreshSoundSources();
		} else
			SetVolume();
	}
	
	public void SetSliders() {
		if(loadedAudioOptions) {
			musicVolume.Value = LoadSaveController.Instance.gameData.musicVolume;
			soundFXVolume.Value = LoadSaveController.Instance.gameData.soundFXVolume;
		}
	}
	
	/// <summary>
	/// The flag is set before SetSliders, because SetSliders does nothing while the flag is false.
	/// </summary>
	public void LoadAudioOptions() {
		loadedAudioOptions = true;
		SetSliders();
	}
}
