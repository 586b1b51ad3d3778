/*
 * Persistent loading screen driven by its own camera and a fade panel. A start call enables the
 * camera, blocks UI input and, one frame later, brings in the fade. When that transition ends, a
 * random screen and tip are shown and the fade is dismissed, and the end of the dismissal
 * schedules a synchronous scene load. After the new scene loads the fade runs again to clear the
 * screens and tip, and its second dismissal turns the camera off. Input is unblocked only by
 * CloseLoadScreen, or by CameraFadeOutComplete while a loaded level is pending.
 */
using UnityEngine;
using System.Collections;

public class LoadScreen : MonoBehaviour {

    public GameObject[] screens;
    public UIPanel fade;
    public SimpleSprite fadeSprite;
    public SpriteText tip;

    public float fadeSpeed = 1f;
    public float loadLevelTimeout = 3f;

    private string loadingLevelName;
    private bool useLevelIndex;
    private int loadingLevelIndex;
    private Camera loadScreenCamera;
    private bool levelLoaded = false;
    private bool loadInProgress = false;
    private bool loadRequested = false;
    private AsyncOperation async;
    private System.Collections.ArrayList tips;

	void Awake () {
        loadScreenCamera = GetComponent<Camera>();

        for (int i = 0; i < screens.Length; i++) {
            screens[i].SetActiveRecursively(false);
        }

        fadeSprite.Hide(true);

        loadScreenCamera.enabled = false;
        // The object is kept across scene loads so that OnLevelWasLoaded can finish the sequence
        // in the new scene.
        DontDestroyOnLoad(gameObject);

        // The tips carry color tags in their text, and PickTip chooses one of them at random.
        tips = new System.Collections.ArrayList();
        tips.Add("[#FFFFFFFF]The Kid heals automatically up to half of his maximum health, if you are hurt run away to recover some health.");
        tips.Add("[#FFFFFFFF]Collect [#FFCB43FF]stars [#FFFFFFFF]to unlock upgrades.");
        tips.Add("[#FFFFFFFF]The [#FF0000FF]red [#FFFFFFFF]arrow points at the direction you should be going.");
        tips.Add("[#FFFFFFFF]You can buy ammo in the upgrade menu.");
        tips.Add("[#FFFFFFFF]Handguns have unlimited ammo so fire at will!");
        tips.Add("[#FFFFFFFF]You can check how many [#FFCB43FF]stars [#FFFFFFFF]you have collected on every level in the map menu.");
        tips.Add("[#FFFFFFFF]You can use the map to replay previous events or revisit locations.");
        tips.Add("[#FFFFFFFF]You can visit every level you have beaten in level select.");
        tips.Add("[#FFFFFFFF]Challenge your skills in quickplay mode, see how you rank against other players");
        tips.Add("[#FFFFFFFF]If you are unsure where to go next check the map, the [#FFCB43FF]golden [#FFFFFFFF]exclamation mark indicates the next destination.");
        tips.Add("[#FFFFFFFF]Enemies hitting too hard? Buy an armor upgrade to increase your maximum health.");
        tips.Add("[#FFFFFFFF]The Kid is able to perform close range attacks while carrying some weapons");
        tips.Add("[#FFFFFFFF]You can adjust the camera height by performing a two finger pinch gesture");
        tips.Add("[#FFFFFFFF]You can cancel weapon reloading by releasing the fire joystick and then pressing it again.");
        tips.Add("[#FFFFFFFF]If you just want to shoot in the direction the Kid faces keep the fire joystick centered");
        tips.Add("[#FFFFFFFF]The health pack will gradually fill up as you collect health pickups and kill enemies, use it to heal up whenever you are in a pinch.");
        tip.Text = string.Empty;
	}

    public void StartLoadscreen(string levelName) {
        tip.Text = string.Empty;
        // Time scale is forced to 1 so that the delayed Invoke of LoadLevelSimple, which runs on
        // scaled time, can fire even if the game was paused.
        Time.timeScale = 1;
        loadScreenCamera.enabled = true;
        loadRequested = true;
        levelLoaded = false;
        loadInProgress = false;
        loadingLevelName = levelName;
        UIManager.instance.blockInput = true;
        StartCoroutine(BringInFadeCoroutine());
    }

    /// <summary>
    /// Unlike the name overload, this one sets useLevelIndex. OnLevelWasLoaded clears it after each
    /// load, so a later request by name uses the name.
    /// </summary>
    public void StartLoadscreen(int levelIndex) {
        tip.Text = string.Empty;
        Time.timeScale = 1;
        loadScreenCamera.enabled = true;
        loadRequested = true;
        levelLoaded = false;
        loadInProgress = false;
        loadingLevelIndex = levelIndex;
        useLevelIndex = true;
        UIManager.instance.blockInput = true;
        StartCoroutine(BringInFadeCoroutine());
    }

    private void CameraFadeOutComplete() {
        if (levelLoaded){
            levelLoaded = false;
            fade.gameObject.SetActiveRecursively(false);
            for (int i = 0; i < screens.Length; i++) {
                screens[i].SetActiveRecursively(false);
            }
            loadScreenCamera.enabled = false;
            UIManager.instance.blockInput = false;
            tip.Text = string.Empty;
        } 
    }
       
    public void CloseLoadScreen() {
        // Hides the screens and the fade only if a loaded level is still pending. The tip is
        // cleared and input is unblocked in every case.
        if (levelLoaded){
            levelLoaded = false;
            fade.gameObject.SetActiveRecursively(false);
            for (int i = 0; i < screens.Length; i++) {
                screens[i].SetActiveRecursively(false);
            }
            loadScreenCamera.enabled = false;
        }
        tip.Text = string.Empty;
        UIManager.instance.blockInput = false;
    }
    
	IEnumerator LoadLevel () {
        // Start an asynchronous operation to load the level
        async = Application.LoadLevelAsync(loadingLevelName);
        yield return null;
	}

    void LoadLevelSimple() {
        // Cancels any other pending LoadLevelSimple invoke, so the scene is requested only once.
        CancelInvoke("LoadLevelSimple");
        if (useLevelIndex) {
            Application.LoadLevel(loadingLevelIndex);
        } else {
            Application.LoadLevel(loadingLevelName);
        }
    }

    void PickScreen() {
        int activeScreen = 0;
        // Random.Range with ints excludes the upper bound, so each screen can be chosen. A single
        // screen is always index 0, and an empty array activates nothing.
        if (screens.Length > 1) {
            activeScreen = Random.Range(0, screens.Length);
        }

        for (int i = 0; i < screens.Length; i++) {
            if (i == activeScreen) {
                screens[i].SetActiveRecursively(true);
            } else {
                screens[i].SetActiveRecursively(false);
            }
        }
        PickTip();
    }

    void PickTip() {
        int tipNum = 0;
        // The same exclusive bound applies: with 16 tips the index runs from 0 to 15.
        tipNum = Random.Range(0, tips.Count);
        tip.Text = (string)tips[tipNum];
    }

    private void FadeOutComplete(UIPanelBase panel, EZTransition transition) {

        // Runs when the fade brought in by BringInFade ends. After a load it clears the screens
        // and tip, and before a load it picks the screen to show. In both cases it then dismisses
        // the fade a frame later.
        if (levelLoaded){
            levelLoaded = false;
            for (int i = 0; i < screens.Length; i++) {
                screens[i].SetActiveRecursively(false);
            }
            tip.Text = string.Empty;
        } else {
            if (loadRequested){
                PickScreen();
            }
        }
        StartCoroutine(DismissFadeCoroutine());
    }

    private void FadeInComplete(UIPanelBase panel, EZTransition transition) {
        // Runs when the dismissal ends. A pending request schedules the load after 0.1 s and marks
        // it in progress. With no request, as after a finished load, the camera is turned off.
        if (!levelLoaded){
            if (loadRequested){
                Invoke("LoadLevelSimple", 0.1f);
                loadInProgress = true;
            } else{
                loadScreenCamera.enabled = false;
            }
        }
    }
    
    void BringInFade() {
        fadeSprite.Hide(false);
        // The delegate is temporary, so it fires for this transition only.
        fade.AddTempTransitionDelegate(FadeOutComplete);
        fade.BringIn();
    }

    void DismissFade() {
        fadeSprite.Hide(false);
        fade.AddTempTransitionDelegate(FadeInComplete);
        fade.Dismiss();
    }

    void OnLevelWasLoaded(int level) {
        // Clearing loadRequested here is what lets the second dismissal turn the camera off
        // instead of loading again.
        levelLoaded = true;
        loadRequested = false;
        loadInProgress = false;
        useLevelIndex = false;
        StartCoroutine(BringInFadeCoroutine());
    }

    IEnumerator BringInFadeCoroutine() {
        yield return null;
        BringInFade();
    }

    IEnumerator DismissFadeCoroutine() {
        yield return null; 
        DismissFade();
    }    
}
