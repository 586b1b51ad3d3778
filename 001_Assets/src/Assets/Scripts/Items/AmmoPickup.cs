/*
 * Spinning ammo pickup: when the Player touches it, it shows the amount as floating text, sends an
 * AmmoPickup message carrying a reused WeaponAmmo, then goes back to its pool or deactivates. If
 * no one picks it up, it expires after timeOut. On start it removes itself when the slot for its
 * type still holds the starting weapon. The component stays disabled, so it does not spin, except
 * while visible.
 */
using UnityEngine;

public class AmmoPickup : MonoBehaviour {
	public int ammoType;//0 -red 1-blue 2-green
	public int amount;
	public float timeOut =10f;
	public bool spin =true;
	public float spinSpeed =15f;
	public Color pickupTextColor = Color.grey;
	public AudioClip pickupSoundFX;
	
	// Component cache
	WeaponAmmo ammoInfo; 
	PreAllocatedObject preAllocatedObjectController;
	Transform myTransform;
	DamageTextParams textParams;
	AudioSource audioSource;
	
	void Start(){
		ammoInfo = new WeaponAmmo();
		preAllocatedObjectController = GetComponent<PreAllocatedObject>();
		myTransform = GetComponent<Transform>();
		textParams = new DamageTextParams();
		// Types 1 to 3 are removed at once when that weaponPaths slot holds the starting weapon;
		// any other type, including 0, stays.
		switch(ammoType){
		case 1:
			if(LoadSaveController.Instance.gameData.weaponPaths[1] == "StartingShotgun"){
			KillOnTimeout();
			}
			break;
		case 2:
			if(LoadSaveController.Instance.gameData.weaponPaths[2] == "StartingGattlingGun"){
			KillOnTimeout();
			}
			break;
		case 3:
			if(LoadSaveController.Instance.gameData.weaponPaths[3] == "StartingGrenadeWeapon"){
			KillOnTimeout();
			}
			break;
		}
		// Disabled here so Update's spin only runs once OnBecameVisible turns the component back
		// on.
		this.enabled = false;
	}
	
	void OnEnable(){
		// A timeOut of zero or less means the pickup never expires.
		if(timeOut>0){
			Invoke("KillOnTimeout",timeOut);
		}
	}
	
	void OnTriggerEnter(Collider collider){
		//if collider is player
		if(collider.CompareTag("Player")){
			// Cancelled first so a pending timeout cannot recycle the object a second time after
			// pickup.
			CancelInvoke("KillOnTimeout");
			// The same WeaponAmmo instance is refilled on every pickup rather than allocated anew.
			ammoInfo.weaponID = ammoType;
			ammoInfo.amount = amount;
			
			// Show damage text
			textParams.textColor = pickupTextColor;
			textParams.hitPosition = myTransform.position; 
			textParams.text = amount.ToString();
			GlobalPointers.Instance.playerHUD.damageText.ShowDamageText(textParams);
			
			//send pickup message
			collider.gameObject.SendMessage("AmmoPickup",ammoInfo);
			
			//return to pool or disable 
			if(preAllocatedObjectController){
				preAllocatedObjectController.ReclycleObject();
			}else{
				gameObject.SetActiveRecursively(false);
			}
			if(pickupSoundFX){
				PlayerPointers.Instance.playerAudioSource.PlayOneShot(pickupSoundFX);
			}
		}
	}
	
	// timeout 
	void KillOnTimeout(){
		if(preAllocatedObjectController){
			preAllocatedObjectController.ReclycleObject();	
		}else{
			gameObject.SetActiveRecursively(false);	
		}
	}
	
	// spin
	void Update(){
		if(spin)myTransform.Rotate(Vector3.up,spinSpeed*Time.deltaTime);
	}
	//Toggle update when visible
	void OnBecameVisible(){
		this.enabled = true;
	}
	
	void OnBecameInvisible(){
		this.enabled = false;
	}
}
