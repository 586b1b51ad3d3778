/*
 * Central effects service: plays pre-placed particle emitters and pulls 2D sprite effects out of a
 * shared object pool. Particle effects are addressed by index into particleEffect; their
 * transforms are cached in Awake so each call can move the emitter to the hit point and emit
 * there. Every GetSpriteEffect overload takes a pooled object by indexFx. Some place a
 * SpriteEffectController, play its animation against the current sprite camera, optionally shake
 * the camera and play its sound; others only place and orient the object. SetSpriteCamera and
 * ResetSpriteCamera swap that camera and toggle the global effects camera to match.
 */
using UnityEngine;

public class FxManager : MonoBehaviour {
	public ParticleEmitter[] particleEffect;
	
	public PreAllocatedObjectManager Simple2DEffectsPool;
	
	private Transform spriteCamera;
	private Transform mainCameraTransform;
	private Transform[] emitterTransforms;
	
	// Use this for initialization
	void Awake () {
		mainCameraTransform = GameObject.FindWithTag("MainCamera").transform;
		
		// One transform per emitter, in the same order, so indexFx addresses both arrays.
		emitterTransforms = new Transform[particleEffect.Length];
		
		for(int i = 0; i < particleEffect.Length; i ++){
			emitterTransforms[i] = particleEffect[i].GetComponent<Transform>();
		}

		ResetSpriteCamera();
	}
	
	public void GetParticleEffect( Vector3 pos, int indexFx){
		// indexFx must be below particleEffect.Length. The emitter is moved, emits one burst and
		// is asked to play its sound if it has a handler for that.
		emitterTransforms[indexFx].position = pos;
        particleEffect[indexFx].Emit();
        particleEffect[indexFx].SendMessage("PlaySound", SendMessageOptions.DontRequireReceiver);
    }
    
    public void GetParticleEffect( Vector3 pos, Vector3 direction, int indexFx){
		// Aims the emitter before the positional overload moves it and fires it.
		emitterTransforms[indexFx].forward = direction;
		GetParticleEffect(pos, indexFx);
    }
    
    public void GetDetonatorEffect(Vector3 pos, int indexFx){
        
    }

	public void GetSpriteEffect(Vector3 pos, Vector3 forwardDir, int indexFx, int animationIndex){
		PreAllocatedObject pao = Simple2DEffectsPool.GetPreallocatedObject(indexFx);
		// When the pool returns nothing, the call does nothing.
		if(pao){
			pao.SetPosition(pos);
			pao.SetForward(forwardDir);
		}
	}
	
	public void GetSpriteEffect(Vector3 pos, Vector3 forwardDir, int indexFx, int animationIndex, bool resetObjectMessage){
		// Same as the overload above, except that resetObjectMessage is forwarded to the pool.
		// CharacterGroundFX calls this with true for footprints.
		PreAllocatedObject pao = Simple2DEffectsPool.GetPreallocatedObject(indexFx, resetObjectMessage);
		if(pao){
			pao.SetPosition(pos);
			pao.SetForward(forwardDir);
		}
	}	
	
	public void GetSpriteEffect(Vector3 pos, int indexFx, int animationIndex){
		
		PreAllocatedObject pao = Simple2DEffectsPool.GetPreallocatedObject(indexFx);
		if(pao){
			GameObject go = pao.GetGameObject();
			SpriteEffectController spriteEffectController = go.GetComponent<SpriteEffectController>();
			if(spriteEffectController){
				spriteEffectController.Init();
				spriteEffectController.SetPosition(pos);
		    	spriteEffectController.PlayAnimation(animationIndex);
				spriteEffectController.SetTemporalCamera(spriteCamera);
				if(spriteEffectController.shakeCamera)
					spriteEffectController.ShakeCamera();
		    	go.SendMessage("PlaySound", SendMessageOptions.DontRequireReceiver);
			}else{
				pao.SetPosition(pos);
			}
		}
	}
	
	public void GetSpriteEffect(Vector3 pos, int indexFx, int animationIndex, float width, float height){
		
		GameObject go = Simple2DEffectsPool.GetObject(indexFx);
		if(go){
			SpriteEffectController spriteEffectController = go.GetComponent<SpriteEffectController>();
			spriteEffectController.Init();
			spriteEffectController.SetPosition(pos);
	    	spriteEffectController.PlayAnimation(animationIndex);
			spriteEffectController.SetTemporalCamera(spriteCamera);
			if(spriteEffectController.shakeCamera)
				spriteEffectController.ShakeCamera();
	    	go.SendMessage("PlaySound", SendMessageOptions.DontRequireReceiver);
	    	spriteEffectController.SetSize(width, height);
		}
	}
	
	public void GetSpriteEffect(Vector3 pos, int indexFx, int animationIndex, Vector3 scale){

		PreAllocatedObject pao = Simple2DEffectsPool.GetPreallocatedObject(indexFx);
		if(pao){
			
			GameObject go = pao.GetGameObject();
			
			if(go){
				SpriteEffectController spriteEffectController = go.GetComponent<SpriteEffectController>();
				
				spriteEffectController.Init();
				spriteEffectController.SetPosition(pos);
		    	spriteEffectController.PlayAnimation(animationIndex);
				spriteEffectController.SetTemporalCamera(spriteCamera);
				
				if(spriteEffectController.shakeCamera)
					spriteEffectController.ShakeCamera();
				
		    	go.SendMessage("PlaySound", SendMessageOptions.DontRequireReceiver);
	
				
		    	// Scale is applied last, after initialisation, placement and animation.
		    	spriteEffectController.ScaleSprites(scale);
			}
			
		}
	}
	
	public void SetSpriteCamera(Transform cameraTransform){
		spriteCamera = cameraTransform;
		
		// While a custom sprite camera is in use, the shared effects camera is switched off;
		// ResetSpriteCamera, which Awake also calls, switches it back on.
		if(GlobalPointers.Instance.effectsCamera)
			GlobalPointers.Instance.effectsCamera.active = false;
	}
	
	public void ResetSpriteCamera(){
		spriteCamera = mainCameraTransform;
		
		if(GlobalPointers.Instance.effectsCamera)
			GlobalPointers.Instance.effectsCamera.active = true;
	}
}
