using UnityEngine;

/*gen docs
@Section em Molotov del Loco 

@Text Este script es el encargado de controlar el molotov que lleva el Loco en su
camioneta. Siempre debe de estar atachado al objeto del Loco si se quiere que la
acción del molotov se ejecute.

@Section en Molotov of the Loco

@Text This script is responsable for controlling de molotov that the LoCO would
carry into his van. There always has to be attached to the Loco's object in order
to the molotov action to do.

@EndSection
-------
Esta clase hereda de *MonoBehaviour*.
-------
gen*/
public class MolotovLoco : MonoBehaviour {

/* gen vars
@Section tab Variables Privadas

@Section em Variables privadas
gen */
	public LocoInmolar locoInmolar = null;
	public AudioSource gritoLoco = null;

	//messages *********************
	void Die() {
			 locoInmolar.Inmolar();
	}
	/// <summary>
	/// Mutes the scream while the game is paused (timeScale 0) and unmutes it whenever time runs,
	/// so any mute set elsewhere is overridden every frame.
	/// </summary>
	void Update() {
		if(Time.timeScale == 0)
			gritoLoco.mute = true;
		else
			gritoLoco.mute = false;
	}
}
