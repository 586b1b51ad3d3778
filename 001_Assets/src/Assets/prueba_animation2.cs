/*
 * Key test for the Dispara_1Pistola clip: c crossfades the full-body clip and v queues an
 * upper-body copy, mixed from the spine joint, after other clips finish.
 */
using UnityEngine;

public class PruebaAnimation2 : MonoBehaviour {
	public Transform trans;

	void Start(){
	animation.AddClip(animation["Dispara_1Pistola"].clip, "shootUpperBody");
		trans = transform.Find("vaqueroCtrl/vaqueroWaistCtrl/vaqueroRootJoint/vaqueroSpineJoint");
		animation["shootUpperBody"].AddMixingTransform(trans);
		animation.wrapMode = WrapMode.Loop;
		animation["shootUpperBody"].wrapMode = WrapMode.Once;
		
	}
	
	void Update(){
		if( Input.GetKeyDown("c") ){
			animation.CrossFade("Dispara_1Pistola");
		}
		
		if( Input.GetKeyDown("v") ){
			animation.CrossFadeQueued("shootUpperBody",0.3f,QueueMode.CompleteOthers);
		}
	}
}
