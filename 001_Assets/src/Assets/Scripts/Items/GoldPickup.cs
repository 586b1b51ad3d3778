/*
 * Spinning gold pickup: when the Player touches it, its amount is added to the saved money and
 * shown as floating text. It then returns to its pool or deactivates, and the upgrade menu is
 * asked to recheck affordability. It expires after timeOut otherwise, and spins only while
 * visible.
 */
using UnityEngine;

public class GoldPickup : MonoBehaviour {
	public int amount=25;
	public float timeOut =10f;
	public bool spin =true;
	public float spinSpeed =15f;
	public Color pickupTextColor = Color.yellow;
	public AudioClip pickupSoundFX;
	
	// Component cache
	PreAllocatedObject preAllocatedObjectController;
	Transform myTransform;
	DamageTextParams textParams;
	
	void Start(){
		preAllocatedObjectController = GetComponent<PreAllocatedObject>();
		myTransform = GetComponent<Transform>();
		textParams = new DamageTextParams();
		this.enabled = false;
	}
	
	void OnEnable(){
		// Cancelling before rescheduling keeps one timer alive when visibility toggles re-enable
		// the component.
		CancelInvoke("KillOnTimeout");
		Invoke("KillOnTimeout",timeOut);
	}
	
	void OnTriggerEnter(Collider collider){
		//if collider is player
		if(collider.CompareTag("Player")){
			CancelInvoke("KillOnTimeout");
			//add money to player account
			LoadSaveController.Instance.gameData.GetMoney(amount);
			//check for first time pickup tutorial
			if(LoadSaveController.Instance.gameData.firstMoneyBagCollected==0){
				GlobalPointers.Instance.gameUI.tutorialController.ShowTutorial(9);
			}
			LoadSaveController.Instance.gameData.firstMoneyBagCollected = 1;
			bool doSpecialEffect=false;
			// Only an amount of exactly 150 gets the special text effect; the default 25 does not.
			if(amount == 150)doSpecialEffect =true;
			GlobalPointers.Instance.playerHUD.damageText.ShowTextInfo(amount.ToString(),myTransform.position,pickupTextColor,doSpecialEffect,1.5f);
			
			//return to pool or disable 
			if(preAllocatedObjectController){
				preAllocatedObjectController.ReclycleObject();
			}else{
				gameObject.SetActiveRecursively(false);
			}
			if(pickupSoundFX){
				PlayerPointers.Instance.playerAudioSource.PlayOneShot(pickupSoundFX);
			}
			// check player has enough money for upgrade
			GlobalPointers.Instance.gameUI.menuController.upgradeController.CheckForPossibleUpgrade();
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
