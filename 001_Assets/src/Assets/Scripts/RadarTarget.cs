using UnityEngine;

///<summary>
///Radar marker of the HUD for an off-screen target: kept under GameUI.radarTargetsParent, placed on the screen edge
///toward targetTransform and turned to point at it. RadarTargetController activates it while the target is off camera.
///</summary>
public class RadarTarget : MonoBehaviour {
	
	public Transform targetTransform;
	
	private const float screenEdgeMargin = 0.05f;
	
	private Transform myTransform;
	
	void Awake() {
		myTransform = transform;
		
		if(!targetTransform) {
			targetTransform = myTransform.parent;
		}
		
		AttachToRadar();
		SetVisible(false);
	}
	
	public void ShowTarget() {
		AttachToRadar();
		gameObject.active = true;
	}
	
	public void HideTarget() {
		gameObject.active = false;
		SetVisible(false);
	}
	
	void LateUpdate() {
		Camera worldCamera = GlobalPointers.Instance.mainCameraCamera;
		Camera hudCamera = GlobalPointers.Instance.gameUI.UICamera;
		
		if(!targetTransform || !worldCamera || !hudCamera) {
			SetVisible(false);
			return;
		}
		
		Vector3 viewportPosition = worldCamera.WorldToViewportPoint(targetTransform.position);
		Vector2 direction = new Vector2(viewportPosition.x - 0.5f, viewportPosition.y - 0.5f);
		
		//behind the camera the projection is mirrored
		if(viewportPosition.z < 0) {
			direction = -direction;
		}
		
		float largest = Mathf.Max(Mathf.Abs(direction.x), Mathf.Abs(direction.y));
		if(largest <= 0f) {
			SetVisible(false);
			return;
		}
		
		Vector2 edgePosition = new Vector2(0.5f, 0.5f) + direction * ((0.5f - screenEdgeMargin) / largest);
		Vector3 hudPosition = hudCamera.ViewportToWorldPoint(new Vector3(edgePosition.x, edgePosition.y, hudCamera.nearClipPlane));
		
		myTransform.position = new Vector3(hudPosition.x, hudPosition.y, myTransform.position.z);
		myTransform.rotation = Quaternion.Euler(0f, 0f, Mathf.Atan2(direction.y, direction.x) * Mathf.Rad2Deg);
		SetVisible(true);
	}
	
	void AttachToRadar() {
		Transform radarTargetsParent = GlobalPointers.Instance.gameUI.radarTargetsParent;
		
		if(myTransform.parent != radarTargetsParent) {
			myTransform.parent = radarTargetsParent;
		}
	}
	
	void SetVisible(bool visible) {
		if(renderer) {
			renderer.enabled = visible;
		}
	}
}
