using UnityEngine;

/// <summary>
/// Shows this object's radar marker only while its renderer is off camera, and never in cinema
/// mode, after Die or while disabled.
/// </summary>
public class RadarTargetController : MonoBehaviour 
{
    //Public variables
    public GameObject radarTarget;

    private RadarTarget target;
    public Renderer targetRenderer;
    public bool cinemaMode;
    public bool dead = false;
    private bool targetDissabled = false;
    
	//Initialization
	void Awake () 
    { 
        if(!targetRenderer)
        {
            targetRenderer = GetComponent<MeshRenderer>();
        }
        // radarTarget must carry a RadarTarget; later calls use it without a check.
        target = radarTarget.GetComponent<RadarTarget>();
    }
    
    void Start()
    {
        Hide();
    }
    
    void OnEnable()
    {
        // Re-enabling clears dead, so an object that died shows on radar again.
        dead = false;
    }
    
    void OnDisable()
    {
        Hide();
    } 
    
	void Update () 
    {
        //if the target is dissabled dont bother doing anything
        if(targetDissabled == true) 
        {
            target.HideTarget();
            return;
        }
            
        //target is never visible to the radar in cinema mode, turn off the 
        //radar game object 
        if(cinemaMode) radarTarget.active = false;
        
         //if we are not in cinemamode and we are alive
        if(!cinemaMode && !dead && targetRenderer)
        {
            //if we are on camera dont show the radar
            //if we are off camera, show the radar, thats what this means
            radarTarget.active = !targetRenderer.isVisible;
        }
	}

    public void Die()
    {
        dead = true;
        radarTarget.active = false;
        radarTarget.transform.parent = transform.parent;
    }
    
    public void Show()
    {
        if(!dead) target.ShowTarget();
    }
    
    public void Hide()
    {
        target.HideTarget();
    }

    //Dissable the presence of this target, used for teh UI map, when we are done
    //we hide it so its not counted again as a radar target.
    public void DissableTarget()
    {
        target.HideTarget();
        targetDissabled = true;
    }
    
    //Undo the dissable
    public void EnableTarget()
    {
        Show();
        targetDissabled = false;
    }
    
    void OnDestroy()
    {
        // The marker is destroyed with this object even after Die has moved it up to the parent.
        if(target && target.targetTransform) target.targetTransform = null;
        if(radarTarget) Destroy(radarTarget);
        radarTarget = null;
        
        CancelInvoke();
        StopAllCoroutines();
    }
}
