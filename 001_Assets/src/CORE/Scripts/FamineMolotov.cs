/*
 * Launches this object from an emitter toward a target transform and scales its explosion damage
 * by level and game difficulty. SetEmitter and SetTarget must both run before FireMolotov, which
 * reads their positions. ResetObject clears leftover motion, waits a frame and then fires.
 * Explosion hands the object back to its PreAllocatedObject pool and stops it.
 */
using System.Collections;
using UnityEngine;

public class FamineMolotov : MonoBehaviour
{
    // Transforms
    private Transform myTransform;
    private PreAllocatedObject preAllocationManager;
    //
    private Transform target;
    private Transform emitter;
    // bala
    private GameObject molotov;
    private Rigidbody molotovRigidbody;
    private ExplosionDamage molotovExplosionDamage;
    // Puntero
    private Vector3 shot_vector0 = new Vector3(0, 0, 20);

    private void Awake()
    {
        myTransform = GetComponent<Transform>();
        preAllocationManager = GetComponent<PreAllocatedObject>();
        molotovExplosionDamage = GetComponent<ExplosionDamage>();

        molotov = gameObject;
        molotovRigidbody = molotov.GetComponent<Rigidbody>();
        // A zero cap stops physics from rotating the body at all.
        molotovRigidbody.maxAngularVelocity = 0;

        // Awake runs once per instance, so the scaling applies once: maxDamage 50 with
        // levelDifficuly 1.5 gives 75, and HARD doubles that to 150.
        molotovExplosionDamage.maxDamage *= GlobalPointers.Instance.levelStateController.levelDifficuly;
        
        if (GameState.Instance.difficulty == GameState.DIFFICULY.HARD)
        {
            molotovExplosionDamage.maxDamage *= 2;
        }
    }

    private void OnCollisionEnter(Collision collision)
    {
        myTransform.SendMessage("ApplyDamage", 10f, SendMessageOptions.DontRequireReceiver);
    }

    private void Explosion()
    {
        preAllocationManager.ReclycleObject();
        molotovRigidbody.velocity = Vector3.zero;
        molotovRigidbody.angularVelocity = Vector3.zero;
    }

    private IEnumerator ResetObject()
    {
        molotovRigidbody.velocity = Vector3.zero;
        molotovRigidbody.angularVelocity = Vector3.zero;
        yield return null;
        FireMolotov();
    }

    private void Start()
    {
    }

    private void FireMolotov()
    {
        myTransform.position = emitter.position;
        myTransform.rotation = emitter.rotation;

        float distance = (emitter.position - target.position).magnitude;

        // Sin(90°) is 1, so this is sqrt(9.8·d) − 0.8, the launch speed that covers distance d on
        // flat ground at a 45° angle; for d = 10 it is about 9.90 − 0.8 = 9.10. The direction
        // comes from the emitter's rotation, since the force is relative.
        shot_vector0.z = Mathf.Sqrt((9.8f * distance) / Mathf.Sin(90f * Mathf.Deg2Rad)) - 0.8f;

        // VelocityChange adds to the current velocity regardless of mass, which is why ResetObject
        // zeroes velocity before firing.
        molotovRigidbody.AddRelativeForce(shot_vector0, ForceMode.VelocityChange);
    }

    private void SetEmitter(Transform trans)
    {
        emitter = trans;
    }

    private void SetTarget(Transform trans)
    {
        target = trans;
    }
}
