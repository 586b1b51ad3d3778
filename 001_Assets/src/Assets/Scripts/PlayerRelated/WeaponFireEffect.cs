/*
 * Shows a weapon's muzzle flash: a light, a SpriteEffectController animation and, optionally, a
 * ground light sprite placed on the floor below by a raycast. SetPosition records a reference
 * transform that LateUpdate follows each frame while the flash animates, keeping the sprite at its
 * starting distance along the reference's forward. When the animation stops, the flash sprite is
 * hidden. StopWeaponEffect turns off both lights and returns the ground sprite to its start
 * position.
 */
using UnityEngine;

public class WeaponFireEffect : MonoBehaviour
{
	private Transform myTransform;
	public Transform groundLightTransform;
	public SpriteBase groundLightSprite;
	public float groundLightOffset = 0.05f;
	private Vector3 groundLightInitialPosition;
	
	public bool enableGroundLight;
	public Light fireLight;
	
	private Transform effectReferenceTransform;
	
	public SpriteEffectController cannonFireSprite;
	private Transform spriteEffectTransform;
	
	private float fireEffectOffset;
	
	public LayerMask groundLayer;

	void Awake()
	{
		if( !myTransform )
		{
			myTransform = GetComponent<Transform>();
		}
	}
	
	void Start()
	{
		groundLightInitialPosition = groundLightTransform.position;
		
		groundLightSprite.Hide( true );
		
		fireLight.enabled = false;
		cannonFireSprite.Hide();
		
		spriteEffectTransform = cannonFireSprite.GetTransform();
		// The flash sprite's starting distance from its parent is reused as the forward offset; a
		// localPosition of (0,0,0.5) gives 0.5.
		fireEffectOffset = spriteEffectTransform.localPosition.magnitude;
	}
	
	void Reset()
	{
		// Unity calls Reset when the component is added or reset in the editor, which fills
		// myTransform ahead of time.
		myTransform = GetComponent<Transform>();
	}
	
	public void PlayWeaponEffect( int effectIndex )
	{
		RaycastHit hit;
		
		// The ray goes down 100 units against groundLayer only. With no hit, the ground light
		// keeps its previous position and visibility.
		if( enableGroundLight && Physics.Raycast( myTransform.position, Vector3.down, out hit, 100, groundLayer ) )
		{
			Vector3 lightPosition = hit.point;
			
			// The light is raised by groundLightOffset above the hit point.
			lightPosition.y += groundLightOffset;
			
			groundLightTransform.position = lightPosition;
			groundLightTransform.up = Vector3.up;

			groundLightSprite.Hide( false );
		}
		
		fireLight.enabled = true;
		cannonFireSprite.Show();
		cannonFireSprite.PlayAnimation( effectIndex );
	}
	
	public void StopWeaponEffect()
	{
		groundLightTransform.position = groundLightInitialPosition;
		
		groundLightSprite.Hide( true );
		fireLight.enabled = false;
	}
	
	public void SetPosition( Transform position )
	{
		effectReferenceTransform = position;
		
		myTransform.position = position.position;
		myTransform.forward = position.forward;
	}
	
	public void SetParent( Transform parent )
	{
		myTransform.parent = parent;
	}
	
	void LateUpdate()
	{
		// The flash sprite is hidden once its animation ends, but fireLight stays on until
		// StopWeaponEffect runs.
		if( !cannonFireSprite.IsAnimating() )
		{
			cannonFireSprite.Hide();
			
			return;
		} 
		
		if( effectReferenceTransform )
		{
			cannonFireSprite.SetPosition( effectReferenceTransform.position + fireEffectOffset * effectReferenceTransform.forward );
			
			cannonFireSprite.SetOrientation( effectReferenceTransform.forward );
		}
	}
	
	void OnDestroy()
	{
		effectReferenceTransform = null;
		groundLightTransform = null;
		groundLightSprite = null;
		cannonFireSprite = null;
	}
}
