using UnityEngine;

/// <summary>
/// Re-aims every frame, so it follows a moving target.
/// </summary>
public class PruebaLookAt : MonoBehaviour {
	public Transform target; // Objektreferenz fuer LookAt
	
	void Update()
	{
		transform.LookAt(target); // sich immer dem Objekt "target" zuwenden...
	}
}
