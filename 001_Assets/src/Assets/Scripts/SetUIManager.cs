/*
 * At start, puts the game UI camera into UIManager's first camera slot and the MainCamera-tagged
 * camera into its second, skipping either one that is missing.
 */
using UnityEngine;

public class SetUIManager : MonoBehaviour 
{
	void Start () 
    {
        Camera UICamera = GlobalPointers.Instance.gameUI.UICamera;
        Camera fpsCamera = GameObject.FindWithTag("MainCamera").GetComponent<Camera>();
        
        if(UICamera)
        {
            UIManager.instance.uiCameras[0].camera = UICamera;
        }
        if(fpsCamera)
        {
            UIManager.instance.uiCameras[1].camera = fpsCamera;
        }
	}
}
