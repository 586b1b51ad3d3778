using UnityEngine;

public class Pickup : MonoBehaviour {
	/// <summary>
	/// Only positive values schedule a timeout, so the default of -1 never expires.
	/// </summary>
	public float timeOut =-1f;
	public bool spin =true;
	public float spinSpeed =15f;
	public AudioClip pickupSoundFX;
	public bool toggleUpdateOnVisibility = true;
	
	// Component cache
	protected PreAllocatedObject preAllocatedObjectController;
	protected Transform myTransform;
	// Message recipient 
	protected GameObject pickupMessageListener;

	void Start(){
		preAllocatedObjectController = GetComponent<PreAllocatedObject>();
		myTransform = GetComponent<Transform>();
		// When this is false, Update keeps running whether or not the pickup is visible.
		if(toggleUpdateOnVisibility){this.enabled = false;}
		// Runs after the caches are set, so overrides can use them.
		InitPickup();
	}
	
	void OnEnable(){
		if(timeOut>0){
			Invoke("KillOnTimeout",timeOut);
		}
	}
	
	void OnTriggerEnter(Collider collider){
		//if collider is player
		if(collider.CompareTag("Player")){
			CancelInvoke("KillOnTimeout");

			//return to pool or disable 
			if(preAllocatedObjectController){
				preAllocatedObjectController.ReclycleObject();
			}else{
				gameObject.SetActiveRecursively(false);
			}
			if(pickupSoundFX){
				PlayerPointers.Instance.playerAudioSource.PlayOneShot(pickupSoundFX);
			}
			//do something on pickup
			PerformPickup();
			//play pickup notification to messages recipient if any
			if(pickupMessageListener){
				// A listener without OnItemPickedUp is ignored.
				pickupMessageListener.SendMessage("OnItemPickedUp",SendMessageOptions.DontRequireReceiver);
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
		if(toggleUpdateOnVisibility){
			this.enabled = true;
		}
	}
	
	void OnBecameInvisible(){
		if(toggleUpdateOnVisibility){
			this.enabled = false;
		}
	}
	
//called when assigned to a pickup spawner type object so that it gets notified when picked up	
	public void SetPickupMessageListener(GameObject listener){
		pickupMessageListener = listener;
	}
	
//Functions meant to be subclassed
	//called when pickup collided with the player
	protected virtual void PerformPickup(){}
	//called on start
	protected virtual void InitPickup(){}
}
