/*
 * Holds an inspector-chosen dialog achievement and receives the DialogOver message.
 */
using UnityEngine;

public class CrystalOnDialogEnd : MonoBehaviour 
{
	public enum DialogAchievement{ProtectTheTrain, OneRiotOneRanger}
	public DialogAchievement achievement;
	
	void DialogOver()
	{
	}
}
