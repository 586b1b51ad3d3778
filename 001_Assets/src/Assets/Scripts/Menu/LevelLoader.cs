/*
 * A lazily created singleton that passes a level, by name or build index, to a LoadScreen: the one
 * already in the scene, or a new copy of the "LoadScreen" resource.
 */
using UnityEngine;

///<summary>
///Every scene change goes through the persistent LoadScreen (fade, screen and tip, then Application.LoadLevel).
///</summary>
public class LevelLoader
{
	private static LevelLoader instance;
	
	public static LevelLoader Instance
	{
		get
		{
			if( instance == null )
			{
				instance = new LevelLoader();
			}
			
			return instance;
		}
	}
	
	public void LoadLevel(string levelName)
	{
		GetLoadScreen().StartLoadscreen(levelName);
	}
	
	public void LoadLevel(int levelIndex)
	{
		GetLoadScreen().StartLoadscreen(levelIndex);
	}
	
	LoadScreen GetLoadScreen()
	{
		// Searching first lets a later load reuse the screen already in the scene instead of
		// instantiating another copy.
		LoadScreen loadScreen = Object.FindObjectOfType(typeof(LoadScreen)) as LoadScreen;
		
		if( !loadScreen )
		{
			GameObject loadScreenObject = (GameObject)Object.Instantiate(Resources.Load("LoadScreen", typeof(GameObject)));
			loadScreen = loadScreenObject.GetComponent<LoadScreen>();
		}
		
		return loadScreen;
	}
}
