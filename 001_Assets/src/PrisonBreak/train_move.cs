/*
 * Moves this object along its local forward axis at speed units per second.
 */
using UnityEngine;

public class TrainMove : MonoBehaviour {
	
	private Transform myTransform;
	public float speed = 18;	
	
	void Awake () 
	{
		myTransform = GetComponent<Transform>();
	}
	
	void Update () 
	{
		myTransform.Translate(0,0,speed*Time.deltaTime);
	}
}
