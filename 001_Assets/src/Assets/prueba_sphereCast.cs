/*
 * Each frame draws a red line to the ray hit ahead and a blue line to the hit of a 1.5-radius
 * sphere cast.
 */
using UnityEngine;

public class PruebaSphereCast : MonoBehaviour {
	
	void Update(){
		RaycastHit hit;
		if(Physics.Raycast(transform.position,transform.forward,out hit)){
			Debug.DrawLine(transform.position, hit.point, Color.red);
		}
		
		RaycastHit hit2;
		if(Physics.SphereCast(transform.position,1.5f,transform.forward,out hit2)){
			Debug.DrawLine(transform.position, hit2.point, Color.blue);
		}
	}
}
