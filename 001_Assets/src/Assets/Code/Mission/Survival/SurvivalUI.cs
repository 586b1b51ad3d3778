/*
 * Drives the survival HUD panel. It brings the panel in or dismisses it, writes the kill and best
 * counts as text, and shakes either label with the shared shake settings. Start caches the labels'
 * GameObjects, so the shake methods need Start to have run. The panel is hidden whenever a level
 * loads.
 */
using UnityEngine;

public class SurvivalUI : MonoBehaviour 
{
	public UIPanel survivalUIPanel;
	public SpriteText kills;
	public SpriteText best;
	
	private GameObject killsGameObject;
	private GameObject bestGameObject;
	
	public Vector3 shakeMagnitude = new Vector3();
	public bool shake = true;
	public float shakeOscilations = 3;
	public float shakeTime = 0.5f;
	
	public void Start()
	{
		killsGameObject = kills.gameObject;
		bestGameObject = best.gameObject;
	}
	
	public void ShowSurvivalUI()
	{
		survivalUIPanel.BringIn();
	}
	
	public void HideSurvivalUI()
	{
		survivalUIPanel.Dismiss();
	}
	
	public void SetKills(int killCount)
	{
		kills.Text = killCount.ToString();
	}
	
	public void ShakeKills()
	{
		Shake.Do(killsGameObject,shakeMagnitude,shakeOscilations,shakeTime,0,null, null);
	}
	
	public void SetBest(int record)
	{
		best.Text = record.ToString();
	}
	
	public void ShakeBest()
	{
		Shake.Do(bestGameObject,shakeMagnitude,shakeOscilations,shakeTime,0,null, null);
	}
	
	// hide survival UI on level loaded events
	private void OnLevelWasLoaded(int level)
	{
		HideSurvivalUI();
	}
}
