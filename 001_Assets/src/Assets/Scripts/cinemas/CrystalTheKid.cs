/*
 * Receives the CinemaFinished message with a handler that has an empty body.
 */
using UnityEngine;

public class CrystalTheKid : MonoBehaviour {
	
	void CinemaFinished() {
	}
	
}
