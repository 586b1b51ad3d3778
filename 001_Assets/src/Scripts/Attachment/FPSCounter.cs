using UnityEngine;

public class FPSCounter : MonoBehaviour
{
private float accum = 0; // FPS accumulated over the interval
private int frames = 0; // Frames drawn over the interval
private float timeleft; // Left time for current interval
private float fps;
public float updateInterval = 0.5f;
public SpriteText spriteText;
public bool showOnRelease = false;


void Awake()
{
	// Outside the editor and debug builds the counter is hidden unless showOnRelease is set.
	if (!Application.isEditor && !Debug.isDebugBuild && !showOnRelease)
	{
		gameObject.active = false;
	}
}


void Start()
{
	timeleft = updateInterval;
	if(!spriteText)
	{
		spriteText = this.GetComponent<SpriteText>();
	}
}


void Update()
{
	timeleft -= Time.deltaTime;
	// Adds this frame's rate scaled by timeScale. For example, deltaTime 0.02 at timeScale 1 adds
	// 50, so a steady interval averages 50.
	accum += Time.timeScale / Time.deltaTime;
	++frames;
	
	// Interval ended - update GUI text and start new interval
	if( timeleft <= 0.0f)
	{
		// display two fractional digits (f2 format)
		fps = accum / frames;
		
		spriteText.Text = string.Empty + fps.ToString("f2");
		
		timeleft = updateInterval;
		accum = 0.0f;
		frames = 0;
	}
}
}
