/*
 * Knocks back any Player- or Enemy-tagged collider entering this trigger by sending it a very
 * high-power hit whose sideways push flips sign with leftSide.
 */
using UnityEngine;

public class TrainMoveCollision : MonoBehaviour{
	public bool leftSide;
	ProjectileHitInfo hitInfo;
	void Start(){
		hitInfo = new ProjectileHitInfo();
	}
	void OnTriggerEnter(Collider other){
		if(other.CompareTag("Player")|| other.CompareTag("Enemy")){
			hitInfo.power = 10000;
			hitInfo.hitPosition = other.transform.position;
			float sendignValue=10;
			if(leftSide) sendignValue*=-1;
			// For example, leftSide true gives a force of (-10, 0, 10).
			Vector3 tmpForce = new Vector3(sendignValue,0,10);
			hitInfo.force = tmpForce;
			other.gameObject.SendMessage("HitWithProjectile",hitInfo,SendMessageOptions.DontRequireReceiver);
		}
	}
}
