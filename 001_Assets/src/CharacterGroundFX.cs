/*
 * Spawns an optional drop shadow under a character and stamps alternating left and right
 * footprints through the shared FX manager. Both features depend on the saved game settings. The
 * shadow setting is read only in Awake, so changing it later does not affect a character that
 * already exists. The footprint setting is checked on every RenderFootPrint call.
 */
using UnityEngine;

public class CharacterGroundFX : MonoBehaviour {
	
	public bool hasShadow = false;
	public GameObject shadowPrefab;
	public Transform shadowLayer;
	private Transform shadowTransform;
	private GameObject shadowGameObject;
	
	public Transform leftFootprintLayer;
	public Transform rightFootprintLayer;
	public bool rightFootFirst;
	private int currentFoot = 0;
	
	private float shadowOffset = -0.03f;
	
	public int footprintFXIndex = 1;
	private float footPrintsOffset = 0.04f;
	
	void Awake(){
		if(hasShadow && LoadSaveController.Instance.gameData.characterShadows){
			
			// The shadow is created at the layer's pose and parented to it, so moving the layer
			// afterwards carries the shadow with it.
			shadowGameObject = (GameObject)Instantiate(shadowPrefab, shadowLayer.position, shadowLayer.rotation);
			shadowTransform = shadowGameObject.GetComponent<Transform>();
			shadowTransform.parent = shadowLayer;
			
			// Lowers the layer, together with its new child shadow, by shadowOffset (0.03 units).
			shadowLayer.position=new Vector3(shadowLayer.position.x,shadowLayer.position.y+shadowOffset,shadowLayer.position.z);
		}
	}
	
	public void RenderFootPrint(){
		
		if(!LoadSaveController.Instance.gameData.footprints)
			return;
		
		Transform foot;
		
		// currentFoot cycles 0, 1, 0, and so on. With rightFootFirst set, 0 picks the right layer
		// and 1 the left; otherwise it is the reverse.
		if(currentFoot == 0){
			if(rightFootFirst){
				foot = rightFootprintLayer;
			}else{
				foot = leftFootprintLayer;
			}
		}else{
			if(rightFootFirst){
				foot = leftFootprintLayer;
			}else{
				foot = rightFootprintLayer;
			}
		}
		
		Vector3 renderPos = foot.position; 
		renderPos.y += footPrintsOffset;
		
		// currentFoot doubles as the animation index. The final true is passed on to the pool's
		// GetPreallocatedObject.
		GlobalPointers.Instance.fxManager.GetSpriteEffect(renderPos, foot.forward, footprintFXIndex, currentFoot, true);
		currentFoot ++;
		
		if(currentFoot > 1)
			currentFoot = 0;
	}
	
	public void ShowShadow(){
		// Does nothing when Awake created no shadow.
		if(shadowGameObject)
			shadowGameObject.SetActiveRecursively(true);
	}
	
	public void HideShadow(){
		if(shadowGameObject)
			shadowGameObject.SetActiveRecursively(false);
	}
}
