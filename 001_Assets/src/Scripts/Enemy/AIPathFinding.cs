using UnityEngine;

///<summary>
///Marks a character that finds its own way with the pathfinder. Actor turns it off (enabled = false) while the character plays in a cinema.
///</summary>
public class AIPathFinding : MonoBehaviour
{
}
