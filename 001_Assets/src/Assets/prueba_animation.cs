/*
 * Animation test harness: Start adds an upper-body copy of the idle clip and puts the locomotion
 * clips on a lower layer, and Update maps keys to AnimationController calls for speed, direction
 * and playing clips, plus direct crossfade, blend and queued plays.
 */
using UnityEngine;

public class PruebaAnimation : MonoBehaviour {
	AnimationController animationController;
	
	void Awake() {
		animationController = GetComponent<AnimationController>() as AnimationController;
	}
	
	void Start(){
		animation.AddClip(animation["idle"].clip, "shootUpperBody");
		// Mixing from the Spine1 bone limits shootUpperBody to that bone and its children, so it
		// plays over the legs' locomotion.
		animation["shootUpperBody"].AddMixingTransform(
			transform.Find("Bip001/Bip001 Pelvis/Bip001 Spine/Bip001 Spine1"));
		animation.wrapMode = WrapMode.Loop;
		animation["shootUpperBody"].wrapMode = WrapMode.Once;
		// Layer -1 is below the default 0, so shootUpperBody on layer 0 takes precedence over
		// these clips.
		animation["idle"].layer = -1;
		animation["walk"].layer = -1;
		animation["run"].layer = -1;
	}
	
	void Update(){
		if( Input.GetKeyDown("s") ){
			animationController.SetMoreSpeed(0.2f);
		}
		
		if( Input.GetKeyDown("d") ){
			animationController.Forward();
			animationController.SetSpeed(1);
		}
		
		if( Input.GetKeyDown("f") ){
			animationController.SetLessSpeed(0.2f);
		}		
		
		if( Input.GetKeyDown("g") ){
			animationController.Backward();
		}
		
		if( Input.GetKeyDown("h") ){
			animationController.StopSpeed();
		}
		
		if( Input.GetKeyDown("q") ){
			animationController.Play("idle");
		}
		
		if( Input.GetKeyDown("w") ){
			animationController.Play("run");
		}
		
		if( Input.GetKeyDown("e") ){
			animationController.Play("walk");
		}
		
		if( Input.GetKeyDown("r") ){
			animationController.Play("jump_pose");
		}
		
		if( Input.GetKeyDown("z") ){
			animationController.CrossFade("run",0.3f,PlayMode.StopAll);
		}
		
		if( Input.GetKeyDown("x") ){
			animationController.animation.Blend("run",1.0f,0.3f);
		}
		
		if( Input.GetKeyDown("c") ){
			animationController.animation.CrossFadeQueued("run",1.0f,QueueMode.CompleteOthers);
		}
		
		if( Input.GetKeyDown("v") ){
			animation.CrossFadeQueued("shootUpperBody",0.3f,QueueMode.CompleteOthers);
		}
	}
}
