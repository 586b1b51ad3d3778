/*
 * On the StateSetup message, calls RecallObjects on the assigned pool.
 */
using UnityEngine;

public class ResetObjectPoolOnStateSetup : MonoBehaviour {
	public PreAllocatedObjectManager objectPool;

	void StateSetup () {
		objectPool.RecallObjects ();
	}
}
