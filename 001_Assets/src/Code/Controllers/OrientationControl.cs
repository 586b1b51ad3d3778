/*
 * Survives scene loads and, every updateInterval seconds, copies a landscape-left or
 * landscape-right device orientation to the screen. All other device orientations leave the screen
 * orientation unchanged.
 */
using UnityEngine;

public class OrientationControl : MonoBehaviour {

    public float updateInterval = 0.5f;
 
    private void Awake() {
        DontDestroyOnLoad(gameObject);
    }
 
    // Use this for initialization
    private void Start() {
        // The first check waits one full interval, the same as later checks; 0.5 means checks at
        // 0.5 s, 1.0 s and so on.
        InvokeRepeating("UpdateOrientation", updateInterval, updateInterval);
    }
 
 
    private void UpdateOrientation() {
        if(Input.deviceOrientation == DeviceOrientation.LandscapeLeft) {
            Screen.orientation = ScreenOrientation.LandscapeLeft;
            return;
        }
        
        if(Input.deviceOrientation == DeviceOrientation.LandscapeRight) {
            Screen.orientation = ScreenOrientation.LandscapeRight;
            return;
        }
    }
}
