/*
 * Returns a uniformly random entry of target, or null when target is empty.
 */
using UnityEngine;

public class RandomTarget : MonoBehaviour {
	
public Transform[] target;

private int targetLength;

void Awake()
{
	targetLength = target.Length;
}

public Transform GetTarget()
{
	if(targetLength > 0)
	{
	return target[Random.Range(0,targetLength)];
	}
	
	return null;
}


}
