/*
 * Represents one pooled instance. The manager calls Init and SetManager while allocating;
 * ReclycleObject then returns the instance to that manager's pool, and IsInactiveInPool reports
 * whether it is sitting there unused. The cached GameObject and Transform back the accessors and
 * positioning helpers.
 */
using UnityEngine;

public class PreAllocatedObject : MonoBehaviour
{

private PreAllocatedObjectManager preAllocatedObjectManager;
private int objectPoolID;
private GameObject myGameObject;
private Transform myTransform;
private bool poolManaged = false;
private bool recycled = true;
	
	void Awake()
	{
		// The pool manager may already have called Init, so this runs only while the cache is
		// still empty.
		if(!myGameObject)
		{
			Init();
		}
	}
		
	public void Init()
	{
		myGameObject = gameObject;
		myTransform = GetComponent<Transform>();
	}
	
	public void SetManager(PreAllocatedObjectManager manager, int poolID)
	{
		preAllocatedObjectManager = manager;
		objectPoolID = poolID;
		recycled = true;
		poolManaged = true;
		
		// if we have any special stuff on init, call this function in subclasses
		SendMessage("InitObjectState", SendMessageOptions.DontRequireReceiver);
	}
	
	private void ResetObject()
	{
		recycled = false;
	}
	
	public void ReclycleObject()
	{
		// With no manager assigned, the call does nothing and the recycled flag is left as it was.
		if(preAllocatedObjectManager)
		{
			preAllocatedObjectManager.RecycleObject(this, objectPoolID);
			
			// if we have any special stuff on object reset, call this function in subclasses
			SendMessage("ResetObjectState", SendMessageOptions.DontRequireReceiver);
			recycled = true;
		}
	}
	
	public void SnapToPosition(Transform source)
	{
		myTransform.position = source.position;
		myTransform.forward = source.forward;		
	}
	
	public bool IsInactiveInPool()
	{
		// Objects never registered with a manager always report false; otherwise the result is the
		// recycled flag.
		if(!poolManaged || !preAllocatedObjectManager)
		{
			return false;
		}
		
		return recycled;
	}
	
	void Destroy()
	{
		preAllocatedObjectManager = null;
		myGameObject = null;
		myTransform = null;
	}
	
	public GameObject GetGameObject()
	{
		return myGameObject;
	}
	
	public Transform GetTransform()
	{
		return myTransform;
	}
	
	public void SetPosition(Vector3 position)
	{
		myTransform.position = position;
	}
	
	public void SetForward(Vector3 forwardDir)
	{
		myTransform.forward = forwardDir;
	}
}
