/*
 * At scene start, marks the shared game state as lite and loads the boot scene.
 */
using UnityEngine;

public class SetLiteVersion : MonoBehaviour {

	void Start () {
	GameState.Instance.IsLiteVersion = true;
		Application.LoadLevel("BootScene");
	}
	
}
