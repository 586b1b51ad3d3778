using UnityEngine;

///<summary>
///Aim indicator of the HUD (PlayerHUDManager.aimControl); nothing in the code drives it.
///</summary>
public class DirectionCircle : MonoBehaviour {
}
