using UnityEngine;

///<summary>
///Ammo HUD: a row of bullet icons for the revolver, shell icons for the shotgun and a heat bar with a flashing label for the gattling gun.
///The icons are the PackedSprites under bulletsParent and shellsParent, the heat bar is the UIProgressBar under heatIndicatorParent.
///</summary>
public class HUDBullets : MonoBehaviour {
	
	public GameObject bulletsParent;
	public GameObject shellsParent;
	public GameObject heatIndicatorParent;
	
	public SpriteText heatLabel;
	public SpriteText reloadBulletsLabel;
	public SpriteText reloadShellsLabel;
	
	private PackedSprite[] bullets;
	private PackedSprite[] shells;
	private UIProgressBar heatIndicator;
	
	private bool bulletsVisible = false;
	private int maxBulletCount;
	private int readyBulletCount;
	
	private bool shellsVisible = false;
	private int maxShellCount;
	private int readyShellCount;
	
	private bool flashingHeatLabel = false;
	private Color heatLabelFlashColor;
	private float heatLabelFlashTime;
	private float heatLabelFlashStart;
	
	void Awake() {
		bullets = bulletsParent.GetComponentsInChildren<PackedSprite>();
		shells = shellsParent.GetComponentsInChildren<PackedSprite>();
		heatIndicator = heatIndicatorParent.GetComponentInChildren<UIProgressBar>();
		
		HideBulletsUI();
		HideShotgunUI();
		HideGattlingUI();
	}
	
	void Update() {
		if(flashingHeatLabel) {
			float alpha = Mathf.PingPong(Time.time - heatLabelFlashStart, heatLabelFlashTime) / heatLabelFlashTime;
			heatLabel.SetColor(new Color(heatLabelFlashColor.r, heatLabelFlashColor.g, heatLabelFlashColor.b, alpha));
		}
	}
	
	//Revolver
	public void ShowBulletsUI(int readyBullets, int cartridgeSize) {
		bulletsVisible = true;
		maxBulletCount = cartridgeSize;
		readyBulletCount = readyBullets;
		RefreshIcons(bullets, readyBulletCount, maxBulletCount, true);
		reloadBulletsLabel.Hide(readyBulletCount > 0);
	}
	
	public void HideBulletsUI() {
		bulletsVisible = false;
		RefreshIcons(bullets, 0, 0, false);
		reloadBulletsLabel.Hide(true);
	}
	
	public void SetMaxBulletCount(int count) {
		maxBulletCount = count;
		readyBulletCount = Mathf.Min(readyBulletCount, maxBulletCount);
		RefreshIcons(bullets, readyBulletCount, maxBulletCount, bulletsVisible);
	}
	
	public void UseBullet() {
		if(readyBulletCount <= 0) return;
		
		readyBulletCount--;
		RefreshIcons(bullets, readyBulletCount, maxBulletCount, bulletsVisible);
	}
	
	public void ReloadBullet() {
		if(readyBulletCount >= maxBulletCount) return;
		
		readyBulletCount++;
		RefreshIcons(bullets, readyBulletCount, maxBulletCount, bulletsVisible);
	}
	
	//Shotgun
	public void ShowShotgunUI(int readyShells, int cartridgeSize) {
		shellsVisible = true;
		maxShellCount = cartridgeSize;
		readyShellCount = readyShells;
		RefreshIcons(shells, readyShellCount, maxShellCount, true);
		reloadShellsLabel.Hide(readyShellCount > 0);
	}
	
	public void HideShotgunUI() {
		shellsVisible = false;
		RefreshIcons(shells, 0, 0, false);
		reloadShellsLabel.Hide(true);
	}
	
	public void SetMaxShellCount(int count) {
		maxShellCount = count;
		readyShellCount = Mathf.Min(readyShellCount, maxShellCount);
		RefreshIcons(shells, readyShellCount, maxShellCount, shellsVisible);
	}
	
	public void UseShotgunShell() {
		if(readyShellCount <= 0) return;
		
		readyShellCount--;
		RefreshIcons(shells, readyShellCount, maxShellCount, shellsVisible);
	}
	
	public void ReloadShotgunShell() {
		if(readyShellCount >= maxShellCount) return;
		
		readyShellCount++;
		RefreshIcons(shells, readyShellCount, maxShellCount, shellsVisible);
	}
	
	//Gattling gun
	public void ShowGattlingUI() {
		heatIndicator.Hide(false);
		heatLabel.Hide(false);
	}
	
	public void HideGattlingUI() {
		StopFlashHeatLabel();
		heatIndicator.Hide(true);
		heatLabel.Hide(true);
	}
	
	public void UpdateHeatIndicator(float heatPercent) {
		heatIndicator.Value = heatPercent;
	}
	
	public void SetHeatIndicatorColor(Color color) {
		heatIndicator.SetColor(color);
	}
	
	//Called every frame while the heat state lasts: only a new color or period restarts the flash
	public void StartFlashHeatLabel(Color color, float flashTime) {
		if(flashingHeatLabel && heatLabelFlashColor == color && heatLabelFlashTime == flashTime) return;
		
		flashingHeatLabel = true;
		heatLabelFlashColor = color;
		heatLabelFlashTime = flashTime;
		heatLabelFlashStart = Time.time;
	}
	
	public void StopFlashHeatLabel() {
		flashingHeatLabel = false;
	}
	
	//Icons below the ready count are shown, the spent ones and those past the cartridge size are hidden
	void RefreshIcons(PackedSprite[] icons, int ready, int max, bool visible) {
		for(int i = 0; i < icons.Length; i++) {
			icons[i].Hide(!visible || i >= ready || i >= max);
		}
	}
}
