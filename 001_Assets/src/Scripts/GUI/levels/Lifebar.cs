using UnityEngine;

///<summary>
///An extra (boss or objective) lifebar of the HUD.
///</summary>
public class Lifebar : MonoBehaviour {
	
	public void Show() {
		gameObject.SetActiveRecursively(true);
	}
	
	public void Hide() {
		gameObject.SetActiveRecursively(false);
	}
}
