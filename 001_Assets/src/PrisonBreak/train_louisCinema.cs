using UnityEngine;

public class TrainLouisCinema : MonoBehaviour
{
	public Transform[] ruedas;//el array de las ruedas
	private Transform myTransform;
	public float wheelRotationSpeed = 10; 
	public float speed = 3;//velocidad del tren
	
	void Awake()
	{
		myTransform = GetComponent<Transform>();
	}
	
	void Update ()
	{
		myTransform.Translate(0,0,speed * Time.deltaTime);//a correr se ha dicho! go for the horizon!
		
		for(int i = 0; i < ruedas.Length; i++)
		{
			// The wheels spin about local z at wheelRotationSpeed degrees per second, independent
			// of speed.
			ruedas[i].Rotate(new Vector3(0,0,wheelRotationSpeed * Time.deltaTime));//gira las ruedas
		}
	}
}
