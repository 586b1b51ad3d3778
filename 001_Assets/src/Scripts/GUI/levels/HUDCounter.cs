using UnityEngine;

///<summary>
///Mission objective counter: an icon (0 enemies, 1 barrels) and a text.
///</summary>
public class HUDCounter : MonoBehaviour {
	
	public PackedSprite[] icons;
	public SpriteText counterText;
	
	void Awake() {
		HideHUDCounter();
	}
	
	public void ShowHUDCounter(int iconIndex) {
		for(int i = 0; i < icons.Length; i++) {
			icons[i].Hide(i != iconIndex);
		}
		counterText.Hide(false);
	}
	
	public void SetHUDCounter(string text) {
		counterText.Text = text;
	}
	
	public void HideHUDCounter() {
		for(int i = 0; i < icons.Length; i++) {
			icons[i].Hide(true);
		}
		counterText.Hide(true);
	}
}
