/*
 * Spinning health pickup that sends PickupHealth with its id to the Player on contact. A pooled
 * pickup is recycled. Otherwise it deactivates and schedules its own respawn, with the delay
 * growing on each cycle.
 */
using UnityEngine;

public class HealthPickup : MonoBehaviour {
	public int healthPickupID;
	public float timeOut =10f;
	/// <summary>
	/// Respawn delay in seconds, lengthened by RespawnPickup after each respawn.
	/// </summary>
	private float respwanTime=300;
	private float respawnTimeIncrement = 15;
	private int respawnCounter=0;
	public bool spin =true;
	public float spinSpeed =15f;
	public AudioClip pickupSoundFX;
	
	// Component cache
	PreAllocatedObject preAllocatedObjectController;
	Transform myTransform;
	AudioSource audioSource;
	
	void Start(){
		preAllocatedObjectController = GetComponent<PreAllocatedObject>();
		myTransform = GetComponent<Transform>();
		this.enabled = false;
	}
	
	void OnEnable(){
		if(timeOut>0){
			Invoke("KillOnTimeout",timeOut);
		}
	}
	
	void OnTriggerEnter(Collider collider){
		//if collider is player
		if(collider.CompareTag("Player")){
			//send pickup message
			collider.gameObject.SendMessage("PickupHealth",healthPickupID);
			//return to pool or disable 
			if(preAllocatedObjectController){
				preAllocatedObjectController.ReclycleObject();
			}else{
				// Scheduled before deactivating, using the delay as it stands now.
				Invoke("RespawnPickup",respwanTime);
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
	
	//Reset for respawn
	void RespawnPickup(){
		// The delay grows by increment times counter: 300, then 315, then 345, then 390.
		respawnCounter++;
		respwanTime = respwanTime + (respawnTimeIncrement*respawnCounter);
		gameObject.SetActiveRecursively(true);
	}
}
