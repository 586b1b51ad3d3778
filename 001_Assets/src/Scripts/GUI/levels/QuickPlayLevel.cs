/*
 * Serializable quick-play level entry: enable flag, unlock level, list item and level ID.
 */
using UnityEngine;

[System.Serializable]
public class QuickPlayLevel {
	public bool enabled = true;
	public int unlockAtLevel;
	public UIListItemContainer listLevelItem;	
	public LevelState.LEVEL levelID;
}
