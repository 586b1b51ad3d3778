using UnityEngine;
using System.Collections;

/// <summary>
/// One prefab's pool. objectPool holds ready objects and activeObjects holds those handed out. Both
/// stay null until AllocatePools runs with a prefab and a poolSize above zero.
/// </summary>
[System.Serializable]
public class ObjectPool
{
	public GameObject prefab;
	public int poolSize;

	public ArrayList objectPool;
	
	public ArrayList activeObjects;
	
	public GameObject poolObject;	
}

public class PreAllocatedObjectManager : MonoBehaviour
{

public ObjectPool[] objectPools;
public ArrayList globalReadyObjectList;
public bool allocateOnStart = true;
public bool deactivateObjectOnStart = true;
private int globalObjectCount;
private int spawnedObjectsCounter;
private int reclycledObjectsCounter;
	
	// Use this for initialization
	void Start ()
	{
		// The list only exists after Start. Get and Recycle calls made earlier find it null.
		globalReadyObjectList = new ArrayList();
		
		if(allocateOnStart)
		{
			AllocatePools();
		}
	}
	
	public void AllocatePools()
	{
		for(int i = 0; i < objectPools.Length; i++)
		{
			// Entries without a prefab or with poolSize 0 are skipped and keep null lists, so Get
			// calls with that poolID throw.
			if( objectPools[i].prefab != null && objectPools[i].poolSize > 0 )
			{
				objectPools[i].objectPool = new ArrayList(objectPools[i].poolSize);
				objectPools[i].activeObjects = new ArrayList(objectPools[i].poolSize);
				
				// create a group overhead object in the heirarchy
				GameObject tempPoolParentObject = new GameObject(objectPools[i].prefab.name + "_Pool");
				objectPools[i].poolObject = tempPoolParentObject;
				tempPoolParentObject.transform.parent = transform;
				
				for(int j = 0; j < objectPools[i].poolSize; j++)
				{
					// instantuiate and parent the objects under the manager object for cleanliness
					GameObject poolObj = (GameObject)Instantiate( objectPools[i].prefab ) ;
				
					// This flag also controls reactivation in the getters and deactivation in
					// RecycleObject.
					if(deactivateObjectOnStart)
					{
						poolObj.SetActiveRecursively(false);	
					}
					// Each name gets its slot index appended after Unity's clone suffix, e.g.
					// index 3 gives "_3".
					poolObj.name = poolObj.name + "_" + j;
					poolObj.transform.parent = tempPoolParentObject.transform;
					
					// Each prefab should have the PreAllocatedObject script
					// on it and initialize the pool configuration, but
					// we check anyway and add it if it doesn't exist
					PreAllocatedObject preAllocObject = (PreAllocatedObject)poolObj.GetComponent(typeof(PreAllocatedObject));
					
					if(!preAllocObject)
					{	preAllocObject = poolObj.AddComponent<PreAllocatedObject>();	}
					
					preAllocObject.Init();
					// SetManager marks the object recycled and sends InitObjectState once per
					// object.
					preAllocObject.SetManager(this, i);
					
					// Add to our two lists, datatypes are of generic object
					// and can add any type a user wants to group together
					objectPools[i].objectPool.Add(preAllocObject);
					globalReadyObjectList.Add(preAllocObject);
				}
			}
		}
		
		// Total number of objects created across all pools. PoolsAreFull compares the ready list
		// against it.
		globalObjectCount = globalReadyObjectList.Count;
		
		// Collects garbage from the allocation burst here, during setup.
		System.GC.Collect();
	}
	
	public PreAllocatedObject GetPreallocatedObject(int poolID)
	{
		PreAllocatedObject objToReturn = GetPreallocatedObject(poolID, true);
		
		return objToReturn;
	}
	
	// return the gameobject and remove it from the pool
	public PreAllocatedObject GetPreallocatedObject(int poolID, bool sendResetObjectMessage)
	{
		// The oldest ready object at index 0 is handed out. Returns null when the pool is empty,
		// and an out-of-range poolID throws.
		if( objectPools[poolID].objectPool.Count > 0 )
		{
			PreAllocatedObject objToReturn = (PreAllocatedObject)objectPools[poolID].objectPool[0]; 
			
			objectPools[poolID].objectPool.RemoveAt(0);
			objectPools[poolID].activeObjects.Add(objToReturn);
			// The object must also leave the global list, or GetRandomObject could hand out the
			// same object a second time.
			globalReadyObjectList.Remove(objToReturn);
			
			if(deactivateObjectOnStart)
			{
				// Deep activation turns on every descendant, including children the prefab had
				// inactive.
				RecursiveDeepActivation.SetActivateRecursivelyDeep(objToReturn.GetTransform(), true);
			}
			
			if(sendResetObjectMessage)
			{
				// ResetObject reaches PreAllocatedObject too, which clears its recycled flag.
				objToReturn.GetGameObject().BroadcastMessage("ResetObject", SendMessageOptions.DontRequireReceiver);
			}
			spawnedObjectsCounter++;
			return objToReturn;
		}
		else
		{	return null;	}
	}
	
	// return the gameobject and remove it from the pool
	public GameObject GetObject(int poolID)
	{
		// Same as GetPreallocatedObject with the reset message always sent, but returns the
		// GameObject.
		if( objectPools[poolID].objectPool.Count > 0 )
		{
			// get the preallocatedobject for future use, it is all the same really no matter what type we ask for
			PreAllocatedObject preAllocObject = (PreAllocatedObject)objectPools[poolID].objectPool[0]; 
			GameObject objToReturn = preAllocObject.GetGameObject();
			
			objectPools[poolID].objectPool.RemoveAt(0);
			objectPools[poolID].activeObjects.Add(preAllocObject);
			globalReadyObjectList.Remove(preAllocObject);
			
			if(deactivateObjectOnStart)
			{
				RecursiveDeepActivation.SetActivateRecursivelyDeep(preAllocObject.GetTransform(), true);
			}
			
			preAllocObject.GetGameObject().BroadcastMessage("ResetObject", SendMessageOptions.DontRequireReceiver);
			spawnedObjectsCounter++;
			return objToReturn;
		}
		else
		{	return null;	}
	}
	
	public GameObject GetRandomObject()
	{
		if( globalReadyObjectList.Count > 0 )
		{
			// get the preallocatedobject for future use, it is all the same really no matter what type we ask for
			int randomObjIndex = Random.Range(0,globalReadyObjectList.Count);
			PreAllocatedObject preAllocObject = (PreAllocatedObject)globalReadyObjectList[randomObjIndex];
			
			// Removed before the null check, so a destroyed entry drops out of the global list for
			// good.
			globalReadyObjectList.Remove(preAllocObject);
			
			if(preAllocObject)
			{		
				GameObject objToReturn = preAllocObject.GetGameObject();
				
				// Searches every pool, because the global list does not record which pool an
				// object belongs to. Unlike the other getters, this one does not add to
				// spawnedObjectsCounter.
				for(int i = 0; i < objectPools.Length; i++)
				{
					if(objectPools[i].objectPool != null && objectPools[i].objectPool.Contains(preAllocObject))
					{
						objectPools[i].objectPool.Remove(preAllocObject);
						objectPools[i].activeObjects.Add(preAllocObject);
					}
				}
				
				if(deactivateObjectOnStart)
				{
					RecursiveDeepActivation.SetActivateRecursivelyDeep(preAllocObject.GetTransform(), true);
				}
				
				// Send a reset message to tell the child components that this object has been reused
				preAllocObject.GetGameObject().BroadcastMessage("ResetObject", SendMessageOptions.DontRequireReceiver);
				return objToReturn;

			}
			return null;
		}
		else
		{	return null;	}
	}
	
	public void RecycleObject(PreAllocatedObject objectToRecycle, int poolID)
	{
		// Objects that are not handed out are ignored, so recycling twice adds no duplicate to the
		// ready lists.
		if(!objectPools[poolID].activeObjects.Contains(objectToRecycle))
		{	return;	}
		
		if(deactivateObjectOnStart)
		{
			objectToRecycle.GetGameObject().SetActiveRecursively(false);
		}
		
		// Recycle the object, removing it from the active list and
		// placing it back to the ready list, along with updating the manager
		// so it can provide the ready object to a trigger that requests it
		objectPools[poolID].objectPool.Add(objectToRecycle);
		globalReadyObjectList.Add(objectToRecycle);
		objectPools[poolID].activeObjects.Remove(objectToRecycle);
		reclycledObjectsCounter++;
	}
	
	public void ResetSpawnCounter()
	{
		spawnedObjectsCounter = 0;
	}
	public void ResetRecycledObjectCounter()
	{	reclycledObjectsCounter = 0;	}
	
	public int GetSpawnCount()
	{	return spawnedObjectsCounter;	}
	
	public int GetRecycledCount()
	{	return reclycledObjectsCounter;	}

	public bool PoolsAreFull()
	{
		// True when every created object is back in the ready list. Also true when nothing was
		// allocated (0 <= 0).
		if(globalObjectCount <= globalReadyObjectList.Count)
		{
			return true;
		}
		else
		{
			return false;
		}
	}

	// bring all the objects back in
	public void RecallObjects()
	{
		for(int i = 0; i < objectPools.Length; i++)
		{
			// Broadcasts poolSize times. Repeats are filtered by RecycleObject's active-list
			// check, but ResetObjectState is still sent on each call.
			for(int j = 0; j < objectPools[i].poolSize; j++)
			{
				objectPools[i].poolObject.BroadcastMessage("ReclycleObject");
			}
		}
	}
}
