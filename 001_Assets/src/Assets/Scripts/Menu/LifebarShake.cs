/*
 * Shakes a chosen object's position with iTween on request. If no object is assigned, Start falls
 * back to this object.
 */
using UnityEngine;

public class LifebarShake : MonoBehaviour {

    public GameObject objectToShake;
    public Vector3 shakeAmount = new Vector3(0.2f,0.2f,0.2f);
    public float shakeTime = 0.5f;


	void Start () {
        if(!objectToShake){
            objectToShake = gameObject;
        }
	}

    public void ShakeLifebar() {
        iTween.ShakePosition(objectToShake, shakeAmount, shakeTime);
    }
}
