/*
 * Forwards the open, close and make-breakable commands to every DoorController in doors, in array
 * order.
 */
using UnityEngine;

public class MultiDoorController : MonoBehaviour {

	public DoorController[] doors;
	
	[ContextMenu("OpenDoors")]
	public void OpenDoors () {
		for (int i=0; i<doors.Length; i++) {
			doors[i].OpenDoor();
		}
	}

	[ContextMenu("CloseDoors")]
	public void CloseDoors () {
		for (int i=0; i<doors.Length; i++) {
			doors[i].CloseDoor();
		}
	}

	public void SetBreakable () {
		for (int i=0; i<doors.Length; i++) {
			doors[i].SetBreakable();
		}
	}
}
