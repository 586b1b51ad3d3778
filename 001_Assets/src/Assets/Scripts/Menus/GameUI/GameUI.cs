using UnityEngine;

///<summary>
///Root of the persistent UI (HUD, menus, dialogs) and owner of the full screen fade to black.
///Fades run on real time so they also finish while the game is paused, then the listener gets its message.
///</summary>
public class GameUI : MonoBehaviour {
	
	public Camera UICamera;
	public PlayerHUDManager playerHUD;
	public MapController mapController;
	public MenuController menuController;
	public DialogController dialogController;
	public MissionMenu missionMenu;
	public GameOverMenu gameOverMenu;
	public HUDMessage hudMessage;
	public MessageDialog messageDialog;
	public TutorialController tutorialController;
	public FullscreenMessage fullscreenMessage;
	public Transform radarTargetsParent;
	
	public SimpleSprite fadeSprite;
	private const float fadeTime = 1f;
	
	private GameObject fadeInCompleteListener;
	private string fadeInCompleteMethod;
	private GameObject fadeOutCompleteListener;
	private string fadeOutCompleteMethod;
	
	private bool fading = false;
	private bool notifyListener = false;
	private float fadeAlpha = 0f;
	private float fadeStartAlpha;
	private float fadeTargetAlpha;
	private float fadeStartTime;
	private float fadeDuration;
	
	void Awake() {
		DontDestroyOnLoad(gameObject);
		SetFadeAlpha(0f);
	}
	
	public void SetFadeInCompleteListener(GameObject listener, string method) {
		fadeInCompleteListener = listener;
		fadeInCompleteMethod = method;
	}
	
	public void SetFadeOutCompleteListener(GameObject listener, string method) {
		fadeOutCompleteListener = listener;
		fadeOutCompleteMethod = method;
	}
	
	//Fade to black and tell the fade in listener
	public void StartFadeToBlack(float time) {
		StartFade(1f, time, true);
	}
	
	//Fade back from black and tell the fade out listener
	public void EndFadeToBlack(float time) {
		StartFade(0f, time, true);
	}
	
	public void ShowFadeToBlack(bool immediate) {
		StartFade(1f, immediate ? 0f : fadeTime, false);
	}
	
	public void HideFadeToBlack(bool immediate) {
		StartFade(0f, immediate ? 0f : fadeTime, false);
	}
	
	void StartFade(float targetAlpha, float time, bool notify) {
		fadeStartAlpha = fadeAlpha;
		fadeTargetAlpha = targetAlpha;
		fadeStartTime = Time.realtimeSinceStartup;
		fadeDuration = time;
		notifyListener = notify;
		fading = true;
		
		//an instant fade shows at once, its listener hears of it next frame
		if(time <= 0f) {
			SetFadeAlpha(targetAlpha);
		}
	}
	
	void Update() {
		if(fading) {
			UpdateFade();
		}
	}
	
	void UpdateFade() {
		float t = 1f;
		if(fadeDuration > 0f) {
			t = Mathf.Clamp01((Time.realtimeSinceStartup - fadeStartTime) / fadeDuration);
		}
		
		SetFadeAlpha(Mathf.Lerp(fadeStartAlpha, fadeTargetAlpha, t));
		
		if(t >= 1f) {
			fading = false;
			if(notifyListener) {
				notifyListener = false;
				GameObject listener;
				if(fadeTargetAlpha > 0f) {
					listener = fadeInCompleteListener;
					fadeInCompleteListener = null;
					NotifyListener(listener, fadeInCompleteMethod);
				} else {
					listener = fadeOutCompleteListener;
					fadeOutCompleteListener = null;
					NotifyListener(listener, fadeOutCompleteMethod);
				}
			}
		}
	}
	
	void SetFadeAlpha(float alpha) {
		fadeAlpha = alpha;
		fadeSprite.SetColor(new Color(0f, 0f, 0f, alpha));
		fadeSprite.Hide(alpha <= 0f);
	}
	
	void NotifyListener(GameObject listener, string method) {
		if(listener) {
			listener.SendMessage(method, SendMessageOptions.DontRequireReceiver);
		}
	}
}
