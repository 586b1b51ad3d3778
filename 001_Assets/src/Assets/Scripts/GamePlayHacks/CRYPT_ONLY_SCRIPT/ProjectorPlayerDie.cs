using UnityEngine;
using System.Collections;

///<summary>
///Handles disappereance actions when the player dies a bubbling dissapereance. Held on the character controller
///</summary>
public class ProjectorPlayerDie : MonoBehaviour 
{
	public CharacterGroundFX groundFX;
	public Transform vaqueroCtrl;
	
	/// <summary>
	/// The shadow is hidden 1.7 s after the death animation starts.
	/// </summary>
	IEnumerator Die()
	{
		yield return new WaitForSeconds( 1.7f );
		groundFX.HideShadow();
	}
	
	void PlayDieAnimation()
	{
		// Starting it by name allows it to be stopped with StopCoroutine("Die").
		StartCoroutine( "Die" );
	}
	
	/// <summary>
	/// This undoes the death: it shows the shadow again and recentres the model under its parent.
	/// </summary>
	void ResetProjector()
	{
		groundFX.ShowShadow();
		vaqueroCtrl.localPosition = Vector3.zero;
	}
}
