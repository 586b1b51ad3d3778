/*
 * Holds game-wide settings such as mode, difficulty, version flags and the loaded skin definitions
 * in one plain object, which is created the first time Instance is read and shared by every caller
 * after that.
 */
using System;
using UnityEngine;

///<summary>
///Persistent storage for settings regarding different gameplay aspects, currency, chosen character skin, HD/SD etc which doesnt fit into character persistan data like GameData
///</summary>
public class GameState 
{
	private static GameState instance;
	
	public bool arcadeMode = false;
	public GAME_MODE gameMode = GAME_MODE.ADVENTURE;
	
	public enum DIFFICULY
	{
		EASY, NORMAL, HARD
	}; //Choused by the user
	
	public enum GAME_MODE
	{
		ADVENTURE, TIMED_QUICKPLAY, SURVIVAL_QUICKPLAY, BOUNTY
	};
	
	/// <summary>
	/// Static, so it is shared apart from the Instance object.
	/// </summary>
	public static float currentZoomFactor = 10.0f;
	
	public int selectedArcadeLevel = 0;
	public int molotovConsecutiveKills = 0;
	UnityEngine.Object[] skinDefinitionObjects;
	public CharacterSkin[] skinDefinitions;
	private bool isLiteVersion;
	private bool isHD;
	public DIFFICULY difficulty = DIFFICULY.NORMAL;
	public bool isCrystalOpened = false;
	public GameUI gameUI;
	
	public static GameState Instance
	{
		get
		{
			if( instance == null )
			{
				instance = new GameState();
			}
			
			return instance;
		}
	}
	
	public bool IsLiteVersion
	{
		get
		{
			return isLiteVersion;
		}
		set
		{
			isLiteVersion = value;
		}
	}
	
	public bool IsHD
	{
		get
		{
			return isHD;
		}
		set
		{
			isHD = value;
		}
	}
	
	public void LoadSkinDefinitions()
	{
		// Loads each CharacterSkin asset under the Resources path Skins/Definitions, and each call
		// rebuilds skinDefinitions as a new array with the same length as the loaded objects.
		skinDefinitionObjects = Resources.LoadAll( "Skins/Definitions", typeof( CharacterSkin ) );
		skinDefinitions = new CharacterSkin[skinDefinitionObjects.Length];
		for( int i = 0; i < skinDefinitionObjects.Length; i++ )
		{
			skinDefinitions[i] = skinDefinitionObjects[ i ] as CharacterSkin;
		}
	}
}
