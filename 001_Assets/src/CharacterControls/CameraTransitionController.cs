/*
 * Animates this transform from its current local pose to a target pose by building a legacy
 * AnimationClip at run time. SetPositionTransition and SetRotationTransition record curves that
 * start from the pose at the moment of the call, and ApplyTransition bakes them into a clip named
 * "transition" and plays it. When the clip's length has passed, TransitionEnded marks the
 * transition over and sends TransitionHasEnded to this object and to the registered receiver.
 */
using UnityEngine;

[RequireComponent(typeof(Animation))]
public class CameraTransitionController : MonoBehaviour {
	
	private AnimationCurve positionCurveX;
	private AnimationCurve positionCurveY;
	private AnimationCurve positionCurveZ;
	
	private AnimationCurve rotationCurveX;
	private AnimationCurve rotationCurveY;
	private AnimationCurve rotationCurveZ;
	private AnimationCurve rotationCurveW;
	
	private GameObject messageReciever;
	
	private Animation animationComponent;
	private bool transitionOver = true;
	
	private Transform myTransform;
	
	// Use this for initialization
	void Start () {
		if (!myTransform)
			myTransform = GetComponent<Transform>();
		
		animationComponent = GetComponent<Animation>();
	}
	
	/// <summary>
	/// Curves start from the local position at the time of the call, so this should run just before
	/// ApplyTransition; otherwise the animation jumps back to the older start point.
	/// </summary>
	public void SetPositionTransition(Vector3 positionTransition, float transitionLength, bool easeInOut)
	{
		if (!myTransform)
			myTransform = GetComponent<Transform>();
		
		if (easeInOut)
		{
			// With a length of 1, x goes from its current value to the target over 1 second,
			// easing at both ends.
			positionCurveX = AnimationCurve.EaseInOut(0, myTransform.localPosition.x, transitionLength,  positionTransition.x );
			positionCurveY = AnimationCurve.EaseInOut(0, myTransform.localPosition.y, transitionLength,  positionTransition.y );
			positionCurveZ = AnimationCurve.EaseInOut(0, myTransform.localPosition.z, transitionLength,  positionTransition.z );
		}
		else
		{
			positionCurveX = AnimationCurve.Linear(0, myTransform.localPosition.x, transitionLength,  positionTransition.x );
			positionCurveY = AnimationCurve.Linear(0, myTransform.localPosition.y, transitionLength,  positionTransition.y );
			positionCurveZ = AnimationCurve.Linear(0, myTransform.localPosition.z, transitionLength, positionTransition.z );
		}
	}
	
	/// <summary>
	/// This does not fetch myTransform, so it must run after Start or after SetPositionTransition.
	/// Each of the four quaternion components gets its own curve.
	/// </summary>
	public void SetRotationTransition(Quaternion rotationTransition, float transitionLength, bool easeInOut)
	{
		if (easeInOut)
		{
			rotationCurveX = AnimationCurve.EaseInOut(0, myTransform.localRotation.x, transitionLength, rotationTransition.x);
			rotationCurveY = AnimationCurve.EaseInOut(0, myTransform.localRotation.y, transitionLength, rotationTransition.y);
			rotationCurveZ = AnimationCurve.EaseInOut(0, myTransform.localRotation.z, transitionLength, rotationTransition.z);
			rotationCurveW = AnimationCurve.EaseInOut(0, myTransform.localRotation.w, transitionLength, rotationTransition.w);
		}
		else
		{
			rotationCurveX = AnimationCurve.Linear(0, myTransform.localRotation.x, transitionLength, rotationTransition.x);
			rotationCurveY = AnimationCurve.Linear(0, myTransform.localRotation.y, transitionLength, rotationTransition.y);
			rotationCurveZ = AnimationCurve.Linear(0, myTransform.localRotation.z, transitionLength, rotationTransition.z);
			rotationCurveW = AnimationCurve.Linear(0, myTransform.localRotation.w, transitionLength, rotationTransition.w);
		}
	}
	
	/// <summary>
	/// A new clip is built on every call and added under the same name "transition", replacing the
	/// previous one. Its length is the end time of its curves, which is transitionLength.
	/// </summary>
	public void ApplyTransition(bool applyPositionTransition, bool applyRotationTransition)
	{
		AnimationClip newClip = new AnimationClip();
		
		if (applyPositionTransition)
		{
			newClip.SetCurve("", typeof(Transform), "localPosition.x", positionCurveX);
			newClip.SetCurve("", typeof(Transform), "localPosition.y", positionCurveY);
			newClip.SetCurve("", typeof(Transform), "localPosition.z", positionCurveZ);
				
		}
		
		if (applyRotationTransition)
		{
			newClip.SetCurve("", typeof(Transform), "localRotation.x", rotationCurveX);
			newClip.SetCurve("", typeof(Transform), "localRotation.y", rotationCurveY);
			newClip.SetCurve("", typeof(Transform), "localRotation.z", rotationCurveZ);
			newClip.SetCurve("", typeof(Transform), "localRotation.w", rotationCurveW);
		}
		
		if (!animationComponent)
			animationComponent = GetComponent<Animation>();
		
		animationComponent.AddClip(newClip,"transition");
		animationComponent.Play("transition");
		transitionOver = false;
		// Earlier pending invokes are not cancelled, so overlapping transitions each fire their
		// own end callback.
		Invoke("TransitionEnded", newClip.length);
	}
	
	public bool TransitionOver()
	{
		return transitionOver;
	}
	
	void TransitionEnded()
	{
		transitionOver = true;
		// The receiver below is messaged without DontRequireReceiver, so Unity reports an error if
		// that object has no TransitionHasEnded handler.
		SendMessage("TransitionHasEnded", SendMessageOptions.DontRequireReceiver);
				
		if (messageReciever)
		{
			messageReciever.SendMessage("TransitionHasEnded");	
		}
	}
	
	public void SetMessageReciever(GameObject recieverGameObject)
	{
		messageReciever = recieverGameObject;	
	}
}
