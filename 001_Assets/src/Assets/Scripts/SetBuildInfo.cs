/*
 * Copies the inspector build flags into GameState when the object starts.
 */
using UnityEngine;

public class SetBuildInfo : MonoBehaviour 
{
    public bool isLiteVersion;
    public bool isHDBuild;
    
	void Start () 
    {
        GameState.Instance.IsLiteVersion = isLiteVersion;
        GameState.Instance.IsHD = isHDBuild;
	}
}
