/*
 * Sends MissionComplete to this object's components when a Player-tagged object enters the
 * trigger.
 */
using UnityEngine;

public class CazaRecompensaExit : MonoBehaviour {

	void OnTriggerEnter(Collider other)
	{
		if(other.gameObject.tag == "Player")
		{
			MessageMissionComplete();
		}
	}
	
	[ContextMenu ("Mission Complete")]
	private void MessageMissionComplete()
	{
		SendMessage("MissionComplete", SendMessageOptions.DontRequireReceiver);
	}
}
