/*
 * A poolable footprint sprite. When sent ResetObject, it fades linearly from startingColor to
 * targetColor over fadeTime seconds, then hides itself, sends ReclycleObject and parks far outside
 * the level.
 */
using UnityEngine;

public class FootPrint : MonoBehaviour {

	public float fadeTime;
	public PackedSprite sprite;
	public Color startingColor;
	public Color targetColor;
	
	private GameObject myGameObject;
	private Transform myTransform;
	
	// Use this for initialization
	void Awake () {
		myGameObject = this.gameObject;
		myTransform = myGameObject.GetComponent<Transform>();
	}
	
	void InitObjectState(){
		myTransform.position = new Vector3(-100000, -10000, -10000);
	}
	
	void ResetObject(){
		StartFade();
	}
	
	void StartFade(){
		sprite.Hide(false);
		FadeSprite.Do(sprite, EZAnimation.ANIM_MODE.To, startingColor, targetColor, EZAnimation.linear, fadeTime, 0, null, FadeComplete);
	}
	
	void FadeComplete(EZAnimation anim){
		// The fade callback can arrive after the object has been destroyed; this check stops it
		// from touching the sprite then.
		if(!myGameObject)
			return;
		
		sprite.Hide(true);
		SendMessage("ReclycleObject");
		myTransform.position = new Vector3(-100000, -10000, -10000);
	}
}
