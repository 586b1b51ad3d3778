using UnityEngine;

public class FollowTransform : MonoBehaviour
{

public Vector3 offset;
public Transform transformFollow;
public bool alignWithTransform = false;

private Transform myTransform;

public bool smoothFollow = false;
public float smoothTransitionTime;
public bool useLateUpdate = false;
Vector3 smoothVelocity = Vector3.zero;
Vector3 smoothPosition = Vector3.zero;

	
	void Awake()
	{
		myTransform = transform;

		// Placing the object once in Awake puts it at its target before the first frame.
		Follow();
	}
	
	void Update()
	{
		if (useLateUpdate) return;
		
		Follow();
	}
	
	void LateUpdate()
	{
		if (!useLateUpdate) return;
		
		Follow();
	}
	
	void Follow()
	{
		if(!transformFollow) return;
		
		Vector3 newPosition = transformFollow.position + offset;
		
		// At timeScale 0 the object snaps straight to the target instead of damping.
		if( smoothFollow && Time.timeScale > 0 )
		{
			smoothPosition.x = Mathf.SmoothDamp(myTransform.position.x, newPosition.x, ref smoothVelocity.x, smoothTransitionTime);
			smoothPosition.y = Mathf.SmoothDamp(myTransform.position.y, newPosition.y, ref smoothVelocity.y, smoothTransitionTime);
			smoothPosition.z = Mathf.SmoothDamp(myTransform.position.z, newPosition.z, ref smoothVelocity.z, smoothTransitionTime);
			
			// A NaN would otherwise persist in position and velocity, so snap to the target and
			// clear the velocity to recover.
			if(float.IsNaN(smoothPosition.x) || float.IsNaN(smoothPosition.y) || float.IsNaN(smoothPosition.z))
			{
				myTransform.position = newPosition;
				smoothVelocity = Vector3.zero;
			}
			else
			{
				myTransform.position = smoothPosition;
			}
		}
		else
		{
			myTransform.position = newPosition;	
		}
		
		// align with the transformsToFollow if asked
		if(alignWithTransform){ myTransform.rotation = transformFollow.rotation; }	
	}
	
	// Snaps the transform to the position it should have if it was in a follow state
	// Basically the update function without an if statement
	public void SnapToPosition()
	{
		// Requires transformFollow to be set. Unlike Follow, it does not return early when it is
		// missing, and smoothVelocity is left as is.
		myTransform.position = transformFollow.position + offset;
		
		// align with the transformsToFollow if asked
		if(alignWithTransform){ myTransform.rotation = transformFollow.rotation; }	
	}
	
}
