/*
 * Chooses one of two stored layouts for a UI element from the screen aspect ratio when it starts:
 * local position, sprite size and label character size. Reset captures the element's current
 * values into every layout, SetUI applies the chosen one, and GetControlPosition reports the
 * position that was applied.
 */
using UnityEngine;

public class SetUIPositionByPlatform : MonoBehaviour 
{
    private const float iPhoneWidth = 480f ;
    private const float iPhoneHeight= 320f ;
    private const float iPadWidth =  1024f ;
    private const float iPadHeight =  600f ;
    
    public Vector3  iPhonePosition;
    public Vector2  iPhoneSize;
    public float    iPhoneTextSize = 1f;
    public Vector3  iPadPosition;
    public Vector2  iPadSize;
    public float    iPadTextSize = 1f;
    public Vector3  macPosition;
    public bool     setWideScreen;
    public Vector3  macPositionWide;
    public Vector2  macSize;
    public float    macTextSize = 1f;
    
    
    private AutoSpriteBase control;
    private Transform myTransform;
    private SpriteText label;


    /// <summary>
    /// True for any aspect ratio other than exactly 1.5; it selects the iPad fields.
    /// </summary>
    bool iPad;
    
    /// <summary>
    /// Set only at the end of SetUI, so it stays zero until Start has run.
    /// </summary>
    Vector3 currentPosition; 
    
	void Start () 
    {        
        myTransform = GetComponent<Transform>();
        control = GetComponent<AutoSpriteBase>();
        label = GetComponent<SpriteText>();
        SetUI();
	}
    
    /// <summary>
    /// Unity calls this in the editor when the component is added or reset. It seeds every layout
    /// from the current transform, sprite size and character size, so each layout starts from what
    /// is on screen.
    /// </summary>
    void Reset()
    {
        myTransform = GetComponent<Transform>();
        control = GetComponent<AutoSpriteBase>();
        label = GetComponent<SpriteText>();
        iPhonePosition = myTransform.localPosition;
        iPadPosition= myTransform.localPosition;
        macPosition = myTransform.localPosition;
        macPositionWide = myTransform.localPosition;
        if(control)
        {
            iPhoneSize.x = control.width;
            iPhoneSize.y = control.height;
            iPadSize.x = control.width;
            iPadSize.y = control.height;
            macSize.x = control.width;
            macSize.y = control.height;
        }
        
        if(label)
        {
            iPhoneTextSize = label.characterSize;
            iPadTextSize = label.characterSize;
            macTextSize = label.characterSize;
        }
    }
    
    void SetUI()
    {
        float iPhoneAspect = 1.5f;
        float aspectRatio = (float)Screen.width/(float)Screen.height;
      
        // An exact float match decides it. A 480x320 or 960x640 screen gives 1.5 and uses the
        // iPhone values, while 1024x768 gives about 1.333 and uses the iPad values.
        if(aspectRatio == iPhoneAspect)
        { 
            iPad=false;
        }
        else
        {
            iPad=true;
        }
        
        if(!iPad)
        {
            myTransform.localPosition = iPhonePosition;
            if(control)
            {
                control.width = iPhoneSize.x;
                control.height = iPhoneSize.y;
                // Called after width and height change so the sprite recalculates its size from
                // the new values.
                control.CalcSize();
            }
            if(label)
            {
                label.SetCharacterSize(iPhoneTextSize);
            }
        }
        else
        {

            myTransform.localPosition = iPadPosition;
            if(control)
            {
                control.width = iPadSize.x;
                control.height = iPadSize.y;
                control.CalcSize();
            }
            if(label)
            {
                label.SetCharacterSize(iPadTextSize);
            }
            
        }
        // Stored after the move so GetControlPosition returns the applied layout position.
        currentPosition = myTransform.localPosition;
        
    }
    
    public Vector3 GetControlPosition()
    {
        return currentPosition;
    }
    
}
