/*
 * Keeps the ids of keys the player has picked up in a list that Start or a level load creates, and
 * each level load empties it and hides the HUD key icon when clearKeysOnLevelLoad is set.
 */
using UnityEngine;
using System.Collections;

///<summary>
///Handles the inventory (collected items) player has, items which can be un-used.
///</summary>
public class PlayerInventory : MonoBehaviour 
{
    
	private ArrayList collectedKeys;
	
	public bool clearKeysOnLevelLoad = true;
	
	
	// Use this for initialization
	void Start () 
	{
		if( collectedKeys == null )
		{
			collectedKeys = new ArrayList();
		}
	}
	
	public void PickupKey( int keyId )
	{
		GlobalPointers.Instance.playerHUD.ShowHudKey();
		// The same id can be added more than once; PlayerHaskey only checks whether it is present.
		collectedKeys.Add( keyId );
        if (LoadSaveController.Instance.gameData.firstKeyPickedUp == 0)
        {
            LoadSaveController.Instance.gameData.firstKeyPickedUp = 1;
            GlobalPointers.Instance.gameUI.tutorialController.ShowTutorial(10);
        }
	}
	
	public bool PlayerHaskey( int keyId )
	{
		return collectedKeys.Contains( keyId );
	}
	
	public void ClearKeys()
	{
		GlobalPointers.Instance.playerHUD.HideHudKey();
		collectedKeys.Clear();
	}
	
	void OnLevelWasLoaded( int levelId )
	{
		// The list is created here too, so that ClearKeys below never meets a null list.
		if( collectedKeys == null )
		{
			collectedKeys = new ArrayList();
		}
		
		if( clearKeysOnLevelLoad )
		{
			ClearKeys();
		}
	}
}
