using UnityEngine;

///<summary>
///Walks a character along a list of points: the path the Seeker hands over with SetPoints,
///or the spline points an Actor gives. Moves the CharacterController if there is one, else the transform.
///</summary>
public class AIFollow : MonoBehaviour
{
	public enum AICommand
	{
		none,
		Walk
	}

	public AICommand command = AICommand.none;

	public float speed = 3.0f;

	public CharacterPointers characterPointers;

	private Vector3[] points;
	private int currentPoint;
	private float currentSpeed;
	private bool sendStopMessage;
	private float rotationSpeed = 10.0f;

	private Transform myTransform;
	private CharacterController controller;

	public float Speed
	{
		get { return currentSpeed; }
	}

	public void SetCharacterPointers(CharacterPointers charPointers)
	{
		characterPointers = charPointers;
	}

	[ContextMenu("SetCharacterPointers")]
	void GetCharacterPointers()
	{
		characterPointers = GetComponent<CharacterPointers>();
	}

	void Awake()
	{
		if(!characterPointers)
			GetCharacterPointers();

		if(characterPointers)
		{
			myTransform = characterPointers.characterTransform;
			controller = characterPointers.characterController;
		}

		if(!myTransform)
			myTransform = GetComponent<Transform>();

		if(!controller)
			controller = GetComponent<CharacterController>();
	}

	// New path: from the Seeker (SendMessage "SetPoints") or from Actor.StartAIFollow
	public void SetPoints(Vector3[] newPoints)
	{
		points = newPoints;
		ResetAIFollow();
	}

	// Walk the current path again from its first point
	public void ResetAIFollow()
	{
		currentPoint = 0;

		if(points != null && points.Length > 0)
			command = AICommand.Walk;
	}

	// The actor that ordered this walk wants "StopMoving" on arrival (Actor then sends "ActorStoped")
	public void ActorFollowSplineStop()
	{
		sendStopMessage = true;
	}

	public void StopForce()
	{
		command = AICommand.none;
		points = null;
		currentSpeed = 0;
		sendStopMessage = false;
	}

	void Die()
	{
		StopForce();
	}

	void Update()
	{
		if(command != AICommand.Walk)
			return;

		if(points == null || currentPoint >= points.Length)
		{
			Arrive();
			return;
		}

		float deltaTime = Time.deltaTime;
		if(deltaTime <= 0)
			return;

		Vector3 position = myTransform.position;
		Vector3 walkedTo = position;
		float step = speed * deltaTime;

		while(currentPoint < points.Length)
		{
			Vector3 offset = points[currentPoint] - walkedTo;
			if(controller)
				offset.y = 0;

			float distance = offset.magnitude;
			if(distance <= step)
			{
				walkedTo += offset;
				step -= distance;
				currentPoint++;
			}
			else
			{
				walkedTo += offset / distance * step;
				break;
			}
		}

		Vector3 move = walkedTo - position;
		Vector3 flatMove = new Vector3(move.x, 0, move.z);

		if(flatMove.sqrMagnitude > 0.000001f)
		{
			Quaternion lookRotation = Quaternion.LookRotation(flatMove);
			myTransform.rotation = Quaternion.Slerp(myTransform.rotation, lookRotation, deltaTime * rotationSpeed);
		}

		if(controller)
			controller.SimpleMove(flatMove / deltaTime);
		else
			myTransform.position = walkedTo;

		currentSpeed = speed;

		if(currentPoint >= points.Length)
			Arrive();
	}

	void Arrive()
	{
		bool notify = sendStopMessage;

		command = AICommand.none;
		points = null;
		currentSpeed = 0;
		sendStopMessage = false;

		if(notify)
			SendMessage("StopMoving", SendMessageOptions.DontRequireReceiver);
	}
}
