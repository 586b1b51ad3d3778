/*
 * Drives a pooled sprite effect made of several PackedSprites that animate together, with
 * sprites[0] as the timing reference. PlayAnimation shows every sprite, restarts the given
 * animation at full alpha and hooks completion on sprites[0]. After completion, Update fades the
 * shared color and, at zero alpha, disables billboards and hands the object back to its
 * PreAllocatedObject. Init clears the recycled flag so a reused effect can fade again. An optional
 * light flashes briefly.
 */
using UnityEngine;

public class SpriteEffectController : MonoBehaviour
{
	public float fadeOutSpeed = 0.1f;
	public PackedSprite[] sprites;
	
	public Vector3 shakeMagnitude = Vector3.one;
	public float shakeTime = 0.5f;
	public float shakeOscilations = -2f;
	
	private BillboardSimple[] billboards;
	
	public bool shakeCamera;
	
	public bool useLight;
	public float effectLightDuration = 0.2f;
	public Light effectLight;
	
	private Transform myTransform;
	private PackedSprite sprite;
	private PreAllocatedObject preallocatedObject;
	
	private bool animationEnded;
	private Color spriteColor;
	
	private AudioSource audioSource;
	private GameObject spriteCameraGameObject;
	
	private bool recycled;
	
	void Awake()
	{
		myTransform = GetComponent<Transform>();
		preallocatedObject = GetComponent<PreAllocatedObject>();
		audioSource = GetComponent<AudioSource>();
		
		// sprites must hold at least one entry, and the first sprite's color becomes the shared
		// color for all of them.
		spriteColor = sprites[0].color;
		billboards = new BillboardSimple[sprites.Length];
		for( int i=0; i < sprites.Length; i++ )
		{
			// billboards runs parallel to sprites and has null where a sprite has no
			// BillboardSimple. Every sprite starts hidden with its billboard disabled.
			billboards[i] = sprites[i].gameObject.GetComponent<BillboardSimple>();
			
			if( billboards[i] ) 
				billboards[i].enabled = false;
			
			sprites[i].Hide( true );
		}
		
		if( effectLight )
			effectLight.enabled = false;
	}
	
	public void Init()
	{
		recycled = false;
	}
	
	public void SetPosition( Vector3 position )
	{
		myTransform.position = position;
	}
	
	public Transform GetTransform() {return myTransform;}
	
	
	public void SetOrientation( Vector3 forwardDirection )
	{
		myTransform.forward = forwardDirection;
	}
	
	public void SetSize( float width, float height  )
	{
		for( int i=0; i < sprites.Length; i++ )
		{
			sprites[i].width = width;
			sprites[i].height = height;
			sprites[i].CalcSize();
		}
	}
	
	public void ScaleSprites( Vector3 scale )
	{
		for( int i=0; i < sprites.Length; i++ )
		{
			sprites[i].transform.localScale = scale;
		}
	}
	
	public void PlayAnimation( int index )
	{
		animationEnded = false;
		
		// Only the alpha is reset; the RGB values stay those of sprites[0]'s starting color.
		spriteColor.a = 1.0f;
		
		for( int i=0; i < sprites.Length; i++ )
		{
			sprites[i].Hide(false);
			sprites[i].StopAnim();
			sprites[i].DoAnim( index );
			
			sprites[i].SetColor( spriteColor );
		}
		
		// Only the first sprite's completion starts the fade, so the other sprites should end no
		// later than it does.
		sprites[0].SetAnimCompleteDelegate( new SpriteBase.AnimCompleteDelegate( ReclycleEffect ) );
		
		if( useLight && effectLight )
		{
			effectLight.enabled = true;
			// The light goes off after effectLightDuration or when the animation completes,
			// whichever comes first.
			Invoke( "StopEffectLight", effectLightDuration );
		}

	}
	
	void StopEffectLight()
	{
		effectLight.enabled = false;
	}
	
	public void StopAnimation()
	{
		for( int i=0; i < sprites.Length; i++ )
		{
			sprites[i].Hide(true);
			sprites[i].StopAnim();
		}
	}
	
	public bool IsAnimating()
	{
		return sprites[0].IsAnimating();
	}
	
	public void SetTemporalCamera( Transform tempCamera )
	{
		for( int i=0; i < billboards.Length; i++ )
		{
			if( billboards[i] )
				billboards[i].SetTempCamera( tempCamera );
		}
		// Stored for ShakeCamera, which does nothing until a temporary camera has been set.
		spriteCameraGameObject = tempCamera.gameObject;
	}
	
	public void ResetCamera()
	{
		for( int i=0; i < billboards.Length; i++ )
		{
			billboards[i].ResetToMainCamera();
		}
	}
		
	void ReclycleEffect( SpriteBase sprite )
	{
		animationEnded = true;
		
		if( effectLight )
			effectLight.enabled = false;
	}
		
	void Update()
	{
		if( !animationEnded || recycled )
			return;
			
		// The fade is scaled by time, so with fadeOutSpeed 0.1 alpha falls from 1 to 0 in about 10
		// seconds at any frame rate.
		spriteColor.a -= fadeOutSpeed * Time.deltaTime;
		
		for( int i=0; i < sprites.Length; i++ )
		{
			sprites[i].SetColor( spriteColor );
		}
		
		// Without a PreAllocatedObject the fade still runs, but nothing is recycled.
		if( spriteColor.a <= 0 && preallocatedObject )
		{	
			recycled = true;
			
			if( billboards != null ) 
			{
				for( int i=0; i < billboards.Length; i++ )
				{
					if( billboards[i] )
						billboards[i].enabled = false;
				}
			}
			
			preallocatedObject.ReclycleObject();
		}
	}
	
	void InitObjectState()
	{
		animationEnded = false;
		
		if( audioSource )
			audioSource.volume = LoadSaveController.Instance.gameData.soundFXVolume;
		
		if( billboards != null ) 
		{
			for( int i=0; i < billboards.Length; i++ )
			{
				billboards[i].enabled = true;
			}
		}
		
	}
	
	public void Hide()
	{
		for( int i=0; i < sprites.Length; i++ )
		{
			sprites[i].Hide( true );
			// Sprites without a billboard are skipped.
			if( billboards!= null && billboards.Length > i && billboards[i])
				billboards[i].enabled = false;
		}
	}
	
	public void Show()
	{
		for( int i=0; i < sprites.Length; i++ )
		{
			sprites[i].Hide( false );
			if( billboards!= null && billboards.Length > i && billboards[i])
				billboards[i].enabled = true;
		}
	}
	
	public void ShakeCamera()
	{
		if( spriteCameraGameObject )
		{
			// The camera is reset before the shake and again one second later, so each shake
			// starts from and returns to the reset pose.
			ResetCameraPos();
			
			Shake.Do( spriteCameraGameObject, shakeMagnitude, shakeOscilations, shakeTime, 0f, null, null );
			
			Invoke( "ResetCameraPos", 1 );
		}
	}
	
	public void ResetCameraPos()
	{
		GlobalPointers.Instance.cameraAngleManager.ResetCamera();
		GlobalPointers.Instance.zoomCameraControl.ResetCamera();
	}
	
}
