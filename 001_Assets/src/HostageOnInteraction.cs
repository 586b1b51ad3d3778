/*
 * Keeps the hostage's animation off until StartInteraction, which hides the cuerda object and
 * turns the animation on.
 */
using UnityEngine;

public class HostageOnInteraction : MonoBehaviour {
	public GameObject cuerda;
	public CharacterAnimation characterAnimation;
	
	// Use this for initialization
	void Start () {
	        characterAnimation.enabled = false;		
	}
	
	public void StartInteraction(){
        cuerda.SetActiveRecursively(false);
        characterAnimation.enabled = true;
    }

}
