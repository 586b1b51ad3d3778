/*
 * Per-slot state lives in parallel arrays indexed like the SpriteText children, so the pool size
 * is fixed in Awake. ShowTextInfo claims a slot and records its position, start time, duration,
 * color and special flag. Update then re-places, fades and scales every active slot until its time
 * runs out, and then hides it.
 */
using UnityEngine;

public class DamageTextParams {
	public string text;
	public Vector3 hitPosition;
	public Color textColor;
}

///<summary>
///Floating damage numbers and pickup texts: a pool of SpriteTexts (the children) that rise from a world position,
///projected from the main camera into the HUD, and fade out. Special (critical) texts start bigger.
///</summary>
public class DamageTextController : MonoBehaviour {
	
	public bool enableDamageTexts = true;
	
	/// <summary>
	/// World units the text climbs over its whole duration, added along Vector3.up in proportion to
	/// the elapsed fraction.
	/// </summary>
	private const float riseHeight = 2f;
	/// <summary>
	/// Start scale of a special text. It shrinks back to 1 over the first half of the duration.
	/// </summary>
	private const float specialScale = 2f;
	
	private SpriteText[] texts;
	private Transform[] textTransforms;
	private Vector3[] textPositions;
	private float[] textStartTimes;
	private float[] textDurations;
	private Color[] textColors;
	private bool[] textSpecial;
	private bool[] textActive;
	
	/// <summary>
	/// Set by DissableDamageText and separate from the inspector flag enableDamageTexts. Both must
	/// allow texts for ShowTextInfo to run.
	/// </summary>
	private bool damageTextDissabled = false;
	
	void Awake() {
		texts = GetComponentsInChildren<SpriteText>();
		textTransforms = new Transform[texts.Length];
		textPositions = new Vector3[texts.Length];
		textStartTimes = new float[texts.Length];
		textDurations = new float[texts.Length];
		textColors = new Color[texts.Length];
		textSpecial = new bool[texts.Length];
		textActive = new bool[texts.Length];
		
		for(int i = 0; i < texts.Length; i++) {
			textTransforms[i] = texts[i].transform;
			// Every pooled text starts hidden and inactive.
			HideText(i);
		}
	}
	
	public void ShowDamageText(DamageTextParams textParams) {
		ShowTextInfo(textParams.text, textParams.hitPosition, textParams.textColor, false, 1.5f);
	}
	
	public void ShowTextInfo(string text, Vector3 position, Color color, bool special, float duration) {
		if(!enableDamageTexts || damageTextDissabled || !LoadSaveController.Instance.gameData.damageText || texts.Length == 0) return;
		
		//a free text, or the oldest one
		int index = 0;
		// Takes the first inactive slot. Until one is found, index follows the earliest start
		// time, so a full pool reuses its oldest text. For example, with start times 3, 1, 2 all
		// active, index ends at 1.
		for(int i = 0; i < texts.Length; i++) {
			if(!textActive[i]) {
				index = i;
				break;
			}
			if(textStartTimes[i] < textStartTimes[index]) {
				index = i;
			}
		}
		
		textActive[index] = true;
		textPositions[index] = position;
		textStartTimes[index] = Time.time;
		textDurations[index] = duration;
		textColors[index] = color;
		// The growth effect needs both the special flag and the saved damageTextFX setting.
		textSpecial[index] = special && LoadSaveController.Instance.gameData.damageTextFX;
		
		texts[index].Text = text;
		texts[index].SetColor(color);
		texts[index].Hide(false);
		// Places, tints and scales the text at once. Otherwise it keeps its previous slot's
		// transform until the next Update.
		UpdateText(index);
	}
	
	public void EnableDamageText() {
		damageTextDissabled = false;
	}
	
	public void DissableDamageText() {
		damageTextDissabled = true;
		for(int i = 0; i < texts.Length; i++) {
			HideText(i);
		}
	}
	
	void Update() {
		for(int i = 0; i < texts.Length; i++) {
			if(textActive[i]) {
				UpdateText(i);
			}
		}
	}
	
	void UpdateText(int index) {
		// t is the elapsed fraction. For example, 0.75 s into a 1.5 s text gives t = 0.5.
		float t = (Time.time - textStartTimes[index]) / textDurations[index];
		if(t >= 1f) {
			HideText(index);
			return;
		}
		
		Camera worldCamera = GlobalPointers.Instance.mainCameraCamera;
		Camera hudCamera = GlobalPointers.Instance.gameUI.UICamera;
		// The world point goes through viewport coordinates so it lands on the same screen spot
		// for the HUD camera. z is kept so the text's HUD depth doesn't change. Without either
		// camera, fade and scale still run.
		if(worldCamera && hudCamera) {
			Vector3 viewportPosition = worldCamera.WorldToViewportPoint(textPositions[index] + Vector3.up * riseHeight * t);
			Vector3 hudPosition = hudCamera.ViewportToWorldPoint(new Vector3(viewportPosition.x, viewportPosition.y, hudCamera.nearClipPlane));
			textTransforms[index].position = new Vector3(hudPosition.x, hudPosition.y, textTransforms[index].position.z);
		}
		
		//fade out during the second half
		float alpha = t < 0.5f ? 1f : (1f - t) * 2f;
		// At t = 0.75 alpha is 0.5, which is multiplied into the stored color's own alpha.
		texts[index].SetColor(new Color(textColors[index].r, textColors[index].g, textColors[index].b, textColors[index].a * alpha));
		
		// Lerp clamps its t, so a special text has scale 2 at t = 0, 1.5 at t = 0.25 and 1 from t
		// = 0.5 on.
		float scale = textSpecial[index] ? Mathf.Lerp(specialScale, 1f, t * 2f) : 1f;
		textTransforms[index].localScale = new Vector3(scale, scale, scale);
	}
	
	void HideText(int index) {
		textActive[index] = false;
		texts[index].Hide(true);
	}
}
