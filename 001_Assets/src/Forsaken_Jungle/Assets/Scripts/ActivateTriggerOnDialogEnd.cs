/*
 * Activates the assigned trigger object and all its children when the DialogOver message arrives.
 */
using UnityEngine;

public class ActivateTriggerOnDialogEnd : MonoBehaviour 
{
	public GameObject triggerToActivate;
	
	void DialogOver()
	{
		triggerToActivate.SetActiveRecursively(true);
	}
}
