// Stand-in for the A* Pathfinding Project's Seeker (Aron Granberg): asks for a path and hands
// it to the character's path follower. No navigation mesh exists here, so the path is the
// straight line [start, end], sent at once as SetPoints(Vector3[]) to the components on the
// same object (the game's AIFollow).
using UnityEngine;

public class Seeker : MonoBehaviour
{
	public void StartPath(Vector3 start, Vector3 end)
	{
		gameObject.SendMessage("SetPoints", new Vector3[] { start, end }, SendMessageOptions.DontRequireReceiver);
	}
}
