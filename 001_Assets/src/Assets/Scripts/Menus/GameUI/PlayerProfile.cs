/*
 * Lazily created plain-class singleton whose constructor builds the single defaulted GameData; a
 * second construction logs an error and leaves the first instance in place.
 */
using UnityEngine;

public class PlayerProfile {
	private static PlayerProfile instance;
	public GameData gameData;
	
	public PlayerProfile()
	{
		if (instance != null) 
		{
			Debug.LogError ("Cannot have two instances of PlayerProfile. Self destruction in 3...");
			return;
		}
		gameData= new GameData ();
		gameData.SetToDefaults ();
		instance= this;
	}

	public static PlayerProfile Instance
	{
		get 
		{
			if(instance == null)
				new PlayerProfile ();

			return instance;
		}
	}
}
