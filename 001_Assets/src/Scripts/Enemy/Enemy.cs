/*
 * Runs an enemy's decisions as a Behave behaviour-tree agent. A coroutine started in Start calls
 * AIUpdate at the tree's frequency; AIUpdate measures the squared distance to the player, handles
 * combat mode and despawning, switches firing off and then ticks the tree. The tree's Init/Tick
 * actions are chosen through SelectTopPriority by the current EnemyType, and they path with Seeker
 * and AIFollow, steer with EnemyController and turn fire back on through WeaponManager. Update
 * keeps the waitForReload flag that every firing action checks. ChangeType and ResetObject restart
 * the loop, and typeIni holds the type to fall back to when the player leaves look range.
 */
using System;
using System.Collections;
using Behave.Runtime;
using Behave.Unity;
using UnityEngine;
using Random = UnityEngine.Random;

public class Enemy : MonoBehaviour, IAgent 
{
	private Health health;
    private AnimationController animationController;
    private WeaponManager weaponManager;
    private Seeker seeker;
    private AIFollow aiFollow;
    /// <summary>
    /// Filled by SetIndexAttackTarget and passed back to the controller in Die.
    /// </summary>
    private AttackTargetInfo attackTargetInfo = new AttackTargetInfo();
    private AttackTarget attackTarget;
    private EnemyController enemyController;
    // Transforms
    private Transform myTransform;
    public EnemyType type;
    /// <summary>
    /// Type to return to after an Attack chase ends; it is captured in Awake and ResetObject or set
    /// by SetTypeIni.
    /// </summary>
    private EnemyType typeIni;
    public float lookDistance = 17;
    /// <summary>
    /// Unsquared copies of the three ranges, used only to size the editor gizmos.
    /// </summary>
    private float lookDistanceViz = 0;
    public float shootDistance = 10;
    private float shootDistanceViz = 0;
    public bool shootLookDistance = true;
    public float dangerDistance = 6;
    private float dangerDistanceViz = 0;
    
    private Tree tree;
    private Transform target;
    //Distances
    private float playerDistance;
    private float currentAttackTargetDistance = 0;
    // Patrol
    public Transform[] patrolTargets;
    private int currentPatrolTarget = 0;
    // Lookaround
    public float lookAroundTime = 4;
    private float lookAroundTimer;
    // Attack target
    public bool attackTargetAutomatically = false;
    public int indexAttackTarget = 0;
    private Transform currentAttackTarget;
    // LooAt
    private float prevLookatTime = 0;
    // Move forward & backward
    public bool moveForward = true;
    public bool moveBackward = false;
    public bool moveLeftRight = false;
    // Kamikaze
    public bool kamikaze = false;
    public bool canCallFriends = false;
    // Pawn
    public Transform goToTarget;
    /// <summary>
    /// Becomes true one second after a move starts, through the CheckStay invoke; move actions
    /// can't report arrival before that.
    /// </summary>
    private bool checkStay = false;
    /// <summary>
    /// While true, the actions leave the weapon's fire toggle off; Update sets and clears it at two
    /// different thresholds.
    /// </summary>
    private bool waitForReload = false;
    /// <summary>
    /// Chooses whether the tree is built in Awake or in Start.
    /// </summary>
    private bool instantiateOnAwake = true;
    public bool deactivateOnIdleIfObjectNotVisible = true;
    // OPTIMIZATION
    private Weapon currentWeapon;
    public enum AIStates
    {
        IDLE,
        ATTACK
    }
    ;
    public enum EnemyType
    {
        Attack,
        Patrol,
        AttackTarget,
        GoToTarget
    }
    ;
    // Movement AI
    private AIStates currentAIState;
    private Vector3 prevTargetPosition = Vector3.zero;
    private float prevTargetDistance = 0;
    // Raycast
    public LayerMask obstructions;
    public CharacterPointers characterPointers;
    public bool isVisible = false;

    // Despawn
    private bool ableToDespawn = false;
    public bool despawnWithDistance = false;
    public float despawnDistance = 50;
    private bool callFriends;
    private bool callFriendsPlaying;

    public void SetCharacterPointers(CharacterPointers charPointers)
    {
        characterPointers = charPointers;
    }

    [ContextMenu("SetCharacterPointers")]
    private void GetCharacterPointers()
    {
        characterPointers = GetComponent<CharacterPointers>();
    }

    public void Awake()
    {
        // A value set in the inspector or by SetCharacterPointers wins; otherwise a
        // CharacterPointers on this object is looked up, and without one each component is fetched
        // from this GameObject.
        if (!characterPointers) GetCharacterPointers();

        if (characterPointers)
        {
            health = characterPointers.healthScript;
            animationController = characterPointers.animationController;
            weaponManager = characterPointers.weaponManager;
            seeker = characterPointers.seeker;
            aiFollow = characterPointers.aiFollow;
            enemyController = characterPointers.enemyController;
            myTransform = characterPointers.characterTransform;
        }
        else
        {
            health = GetComponent<Health>();
            animationController = GetComponent<AnimationController>();
            weaponManager = GetComponent<WeaponManager>();
            seeker = GetComponent<Seeker>();
            aiFollow = GetComponent<AIFollow>();
            enemyController = GetComponent<EnemyController>();
            myTransform = GetComponent<Transform>();
        }

        if (!attackTarget)
        {
            attackTarget = GlobalPointers.Instance.attackTargetController;
        }
        
        typeIni = type;
        // Behave Tree
        if (instantiateOnAwake)
        {
            tree = BLEnemy.InstantiateTree(BLEnemy.TreeType.Enemy_Default, this);
        }

        lookDistanceViz = lookDistance;
        shootDistanceViz = shootDistance;
        dangerDistanceViz = dangerDistance;

        // From here on the ranges hold squared values and are compared with sqrMagnitude to avoid
        // square roots: lookDistance 17 becomes 289, so a player 15 units away (225) is in look
        // range. Awake runs once, so they are squared once.
        lookDistance *= lookDistance;
        shootDistance *= shootDistance;
        dangerDistance *= dangerDistance;
        despawnDistance *= despawnDistance;

        if (!target)
        {
            // Needs an object tagged Player in the scene when Awake runs.
            target = GameObject.FindWithTag("Player").transform;
        }
    }

    private void Start()
    {
        if (!instantiateOnAwake)
        {
            tree = BLEnemy.InstantiateTree(BLEnemy.TreeType.Enemy_Default, this);
        }

        // An AttackTarget enemy registers its attack target here so that
        // InitGoToAttackTargetAction has one.
        if (type == EnemyType.AttackTarget && attackTargetAutomatically)
        {
            SetIndexAttackTarget(indexAttackTarget);
        }

        StartCoroutine("StartAIUpdate");
    }


    private void InitObjectState()
    {
        enabled = false;

        StopCoroutine("StartAIUpdate");
        DisableAI();
    }

    public void ResetObject()
    {
        // Does nothing while the character's GameObject is inactive; otherwise the current type
        // becomes the new fallback before the AI restarts.
        if (characterPointers && !characterPointers.characterGameObject.active) return;

        typeIni = type;
        StartCoroutine(RestartAI());
        ableToDespawn = false;
    }

    private IEnumerator RestartAI()
    {
        if (tree != null) tree.Reset();

        checkStay = false;

        // A go-to target survives a restart only for the GoToTarget type.
        if (type != EnemyType.GoToTarget) goToTarget = null;

        StopSmoothLookAt();

        // Cancels the old AI loop, any CallFriends coroutine and pending CheckStay invokes before
        // a fresh loop starts, so only one AIUpdate loop runs afterwards.
        StopAllCoroutines();
        CancelInvoke();
        aiFollow.StopForce();

        StartCoroutine("StartAIUpdate");

        yield return null;
    }

    private IEnumerator StartAIUpdate()
    {
        // The infinite start position differs from any real one, so the first path comparison in
        // TickShootAction always requests a path.
        prevTargetPosition = new Vector3(Mathf.Infinity, Mathf.Infinity, Mathf.Infinity);


        // Ends when the component is disabled or OnDestroy clears the tree; each pass waits
        // 1/Frequency seconds, for example 0.25 s at frequency 4.
        while (Application.isPlaying && tree != null && enabled)
        {
            AIUpdate();

            yield return new WaitForSeconds(1f / tree.Frequency);
        }
    }

    void AIUpdate()
    {
        playerDistance = (myTransform.position - target.position).sqrMagnitude;
        // Entering shoot range puts the player controller in combat mode and arms despawning.
        if (ShootDistance())
        {
            PlayerPointers.Instance.playerController.StartCombatMode();
            ableToDespawn = true;
        }

        // Both values are squared: despawnDistance 50 becomes 2500, so an armed enemy with
        // despawnWithDistance set takes 1e14 damage once the player is 50 units or more away.
        if (ableToDespawn && despawnWithDistance && playerDistance >= despawnDistance)
        {
            health.ApplyDamage(10e13f);
        }

        // Only AttackTarget enemies track this distance; ShootAttackTargetDistance reads the last
        // stored value.
        if (type == EnemyType.AttackTarget && currentAttackTarget)
        {
            currentAttackTargetDistance = (myTransform.position - currentAttackTarget.position).sqrMagnitude;

        }

        // Desactivar disparo por defecto;
        weaponManager.NPCFireToggle(false);

        // Fire was switched off just above, so it stays on after this tick only if an action the
        // tree runs calls NPCFireToggle(true).
        tree.Tick();
    }

    private void Update()
    {

        currentWeapon = weaponManager.GetCurrentWeapon();

        // waitForReload turns on at one threshold and off only at another, so firing pauses until
        // the weapon has fully recovered. Shotgun and shuriken leave the flag as it was.
        switch (currentWeapon.weaponTYPE)
        {
            case Weapon.WEAPON_TYPE.REVOLVER:
            case Weapon.WEAPON_TYPE.DUAL_REVOLVER:
                if (!waitForReload)
                {
                    // For a 6-round cartridge, waiting starts at 1 ready bullet and ends only when
                    // all 6 are back; a cartridgeSize of 0 never waits.
                    if ((currentWeapon.cartridgeSize > 0 && currentWeapon.readyBulletCount < 2))
                    {
                        waitForReload = true;
                    }
                    else
                    {
                        waitForReload = false;
                    }
                }
                else
                {
                    if ((currentWeapon.cartridgeSize > 0 && currentWeapon.readyBulletCount == currentWeapon.cartridgeSize))
                    {
                        waitForReload = false;
                    }
                }
                break;
            case Weapon.WEAPON_TYPE.SHOTGUN:
                
                break;
            case Weapon.WEAPON_TYPE.GATTLING_GUN:
                if (!waitForReload)
                {
                    // Waiting starts above 70% heat and ends below 10%; weapons that don't heat up
                    // never wait.
                    if (currentWeapon.heatsUp && currentWeapon.GetHeatPercent() > 0.7)
                    {
                        waitForReload = true;
                    }
                    else
                    {
                        waitForReload = false;
                    }
                }
                else
                {
                    if (currentWeapon.heatsUp && currentWeapon.GetHeatPercent() < 0.1)
                    {
                        waitForReload = false;
                    }
                }
                break;
            case Weapon.WEAPON_TYPE.SHURIKEN_DISCHARGER:

                break;
                
        }
    }

    public void DisableAI()
    {
        StopCoroutine("ResetObject");
    }

    public void EnableAI()
    {
        StartCoroutine("ResetObject");
    }

    public BehaveResult Tick(Tree sender, bool init)
    {
        return BehaveResult.Success;
    }

    public void Reset(Tree sender) { }

    /// <summary>
    /// The enum order of type selects the branch (Attack 0, Patrol 1, AttackTarget 2, GoToTarget
    /// 3), so IDs must hold at least four entries in that order.
    /// </summary>
    public int SelectTopPriority(Tree sender, int[] IDs)
    {
        return IDs[(int)type];
    }

    public BehaveResult NoShootDistanceDecorator
    {
        get
        {
            return ShootDistance() == false ? BehaveResult.Success : BehaveResult.Failure;
        }
    }

    public BehaveResult ShootDistanceDecorator
    {
        get
        {
            return ShootDistance() == true ? BehaveResult.Success : BehaveResult.Failure;
        }
    }

    /// <summary>
    /// //////////////////////// WARNING //////////////////////////
    /// </summary>
    public BehaveResult TickWarningAction(Tree sender)
    {
        // Only for Attack. Out of look range it stops strafing and backing, returns an enemy that
        // began as AttackTarget to that type, and fails.
        if (type != EnemyType.Attack)
        {
            return BehaveResult.Failure;
        }

        if (!LookDistance())
        {
            enemyController.ResetMove();
            if (typeIni == EnemyType.AttackTarget)
            {
                ChangeType(EnemyType.AttackTarget);
            }
            return BehaveResult.Failure;
        }


        // Friends are called once per sighting: the first tick starts CallFriends, later ticks
        // return Success while it plays and Failure afterwards. callFriends is cleared only when
        // TickGoToShootDistanceAction loses the player.
        if (canCallFriends)
        {
            if (!callFriends)
            {
                StartCoroutine("CallFriends");
                callFriends = true;
                callFriendsPlaying = true;
            }

            if (callFriendsPlaying)
            {
                return BehaveResult.Success;
            }
            else 
            {
                return BehaveResult.Failure;
            }            
        }
        else
        {
            if (shootLookDistance)
            {
                StartSmoothLookAt(target);
                if (!waitForReload)
                {
                    weaponManager.NPCFireToggle(true);
                }
            }
            return BehaveResult.Success;
        }
    }

    private IEnumerator CallFriends()
    {
        StartSmoothLookAt(target);
        yield return new WaitForSeconds(0.5f);
        animationController.animation.CrossFade("Enemy_Llamando");
        // Waits for the full clip length, so callFriendsPlaying drops only after the animation has
        // ended.
        yield return new WaitForSeconds(animationController.animation["Enemy_Llamando"].length);
        callFriendsPlaying = false;
    }

    public BehaveResult InitGoToShootDistanceAction(Tree sender)
    {
        seeker.StartPath(myTransform.position, target.position);
        prevTargetPosition = target.position;
        aiFollow.ResetAIFollow();

        return BehaveResult.Running;
    }

    public BehaveResult TickGoToShootDistanceAction(Tree sender)
    {
        // Losing the player ends the chase: looking and the friends call reset, and an enemy that
        // began as AttackTarget or Patrol goes back to that type, while others stay Attack.
        if (!LookDistance())
        {
            StopSmoothLookAt();
            callFriends = false;
            if (typeIni == EnemyType.AttackTarget)
            {
                type = EnemyType.AttackTarget;
            }
            if (typeIni == EnemyType.Patrol)
            {
                type = EnemyType.Patrol;
            }
            return BehaveResult.Failure;
        }
        if (moveForward)
        {
            StartSmoothLookAt(target);

            // A new path is requested only when the player has moved since the last request.
            if (prevTargetPosition != target.position)
            {
                seeker.StartPath(myTransform.position, target.position);
                prevTargetPosition = target.position;
            }
        }

        // Within danger range a kamikaze broadcasts Inmolar to this object and its children and
        // fails the action.
        if (kamikaze && playerDistance <= dangerDistance)
        {
            myTransform.BroadcastMessage("Inmolar", SendMessageOptions.DontRequireReceiver);
            return BehaveResult.Failure;
        }

        if (shootLookDistance)
        {
            StartSmoothLookAt(target);
            if (!waitForReload)
            {
                weaponManager.NPCFireToggle(true);
            }
        }

        return BehaveResult.Running;
    }

    public BehaveResult InitShootAction(Tree sender)
    {
        // A kamikaze keeps moving; other enemies stop to shoot.
        if (!kamikaze)
        {
            aiFollow.StopForce();
        }

        return BehaveResult.Running;
    }

    public BehaveResult TickShootAction(Tree sender)
    {
        if (kamikaze) return BehaveResult.Failure;

        // When line of sight is blocked it stops aiming and paths toward the player, again only
        // when the player has moved.
        if (!CanSeeTarget(target.position))
        {
            StopSmoothLookAt();
            if (prevTargetPosition != target.position)
            {
                seeker.StartPath(myTransform.position, target.position);
                aiFollow.ResetAIFollow();
                prevTargetPosition = target.position;
            }
        }
        else
        {
            StartSmoothLookAt(target);

            aiFollow.StopForce();
            // Disparar!
            if (!waitForReload)
            {
                weaponManager.NPCFireToggle(true);
            }
        }

        // Outside danger range it may strafe in a random direction, -1 or 1, for 1.8 s;
        // EnemyController.MoveX ignores new requests for twice that, 3.6 s, so most of these calls
        // have no effect.
        if (!DangerDistance() && moveLeftRight == true)
        {
            float[] vx = new float[2] { -1, 1 };
            int rand = UnityEngine.Random.Range(0, 2);
            enemyController.MoveX(vx[rand], 1.8f);
        }

        return BehaveResult.Running;
    }

    public BehaveResult TickGoAwayDangerAction(Tree sender)
    {
        // Backs away while the player is inside danger range and stops backing once out, returning
        // Running in both cases; without moveBackward the action fails.
        if (moveBackward)
        {
            if (!DangerDistance())
            {
                enemyController.IsMoveZ(false);
            }
            else
            {
                enemyController.MoveZ(-1);
            }

            return BehaveResult.Running;
        }

        return BehaveResult.Failure;
    }

    public BehaveResult InitGoToPatrolTargetAction(Tree sender)
    {

        if (type != EnemyType.Patrol)
        {
            return BehaveResult.Failure;
        }

        // The index advances before the path is made and wraps at the end: with three targets it
        // goes 1, 2, 0, 1, so the first patrol heads to index 1. Needs at least one patrol target.
        currentPatrolTarget++;

        if (currentPatrolTarget >= patrolTargets.Length)
        {
            currentPatrolTarget = 0;
        }

        seeker.StartPath(myTransform.position, patrolTargets[currentPatrolTarget].position);
        aiFollow.ResetAIFollow();
        checkStay = false;
        // checkStay becomes true after one second, so the move can't succeed in its first second
        // even if aiFollow reports no command then.
        Invoke("CheckStay", 1);

        return BehaveResult.Running;
    }

    public BehaveResult TickGoToPatrolTargetAction(Tree sender)
    {
        // Spotting the player switches the type to Attack and fails the action, so
        // SelectTopPriority picks the Attack branch from then on.
        if (LookDistance())
        {
            type = EnemyType.Attack;
            return BehaveResult.Failure;
        }

        if (checkStay && aiFollow.command == AIFollow.AICommand.none)
        {
            return BehaveResult.Success;
        }

        return BehaveResult.Running;
    }

    public BehaveResult InitLookAroundAction(Tree sender)
    {
        lookAroundTimer = Time.time + lookAroundTime; // Give a little time for the AI to look around

        return BehaveResult.Running;
    }

    public BehaveResult TickLookAroundAction(Tree sender)
    {
        if (LookDistance())
        {
            type = EnemyType.Attack;
            return BehaveResult.Failure;
        }

        // With lookAroundTime 4 started at time 10, this succeeds on the first tick after 14.
        if ((lookAroundTimer - Time.time) < 0)
        {
            return BehaveResult.Success;
        }

        return BehaveResult.Running;
    }

    public BehaveResult InitGoToAttackTargetAction(Tree sender)
    {

        // Needs a target registered by SetIndexAttackTarget; the tick below reads
        // currentAttackTarget without checking it.
        if (type != EnemyType.AttackTarget || !currentAttackTarget)
        {
            return BehaveResult.Failure;
        }

        seeker.StartPath(myTransform.position, currentAttackTarget.position);
        prevTargetPosition = currentAttackTarget.position;
        aiFollow.ResetAIFollow();
        checkStay = false;
        Invoke("CheckStay", 1);

        return BehaveResult.Running;
    }

    public BehaveResult TickGoToAttackTargetAction(Tree sender)
    {
        if (checkStay)
        {
            // After the first second, arriving or coming within shoot range of the attack target
            // ends the move, but only when that target isn't the player.
            if (aiFollow.command == AIFollow.AICommand.none || this.ShootAttackTargetDistance())
            {
                if (currentAttackTarget != target)
                {
                    aiFollow.StopForce();
                    return BehaveResult.Success;
                }
            }
        }

        if (prevTargetPosition != currentAttackTarget.position)
        {
            seeker.StartPath(myTransform.position, currentAttackTarget.position);
            prevTargetPosition = currentAttackTarget.position;
        }

        if (kamikaze && playerDistance <= dangerDistance)
        {
            myTransform.BroadcastMessage("Inmolar", SendMessageOptions.DontRequireReceiver);
            return BehaveResult.Failure;
        }

        // When the attack target is the player and in shoot range, Damage switches a non-kamikaze
        // enemy to Attack, which restarts the AI.
        if (currentAttackTarget == target && ShootDistance())
        {
            Damage();
            return BehaveResult.Failure;
        }

        return BehaveResult.Running;
    }

    public BehaveResult TickShootAttackTargetAction(Tree sender)
    {
        Vector3 pos = currentAttackTarget.position;
        // Flattening the height makes the body turn only around the vertical axis.
        pos.y = myTransform.position.y;
        myTransform.LookAt(pos, Vector3.up);

        // Disparar!
        if (!waitForReload)
        {
            weaponManager.NPCFireToggle(true);
        }

        return BehaveResult.Running;
    }

    public BehaveResult InitGoToTargetAction(Tree sender)
    {
        if (type != EnemyType.GoToTarget)
        {
            return BehaveResult.Failure;
        }
        if (!goToTarget)
        {
            return BehaveResult.Failure;
        }

        seeker.StartPath(myTransform.position, goToTarget.position);
        aiFollow.ResetAIFollow();
        checkStay = false;
        Invoke("CheckStay", 1);

        return BehaveResult.Running;
    }

    public BehaveResult TickGoToTargetAction(Tree sender)
    {
        if (checkStay && aiFollow.command == AIFollow.AICommand.none)
        {
            // Arrival clears goToTarget, so InitGoToTargetAction fails until a new one is set.
            goToTarget = null;
            return BehaveResult.Success;
        }

        return BehaveResult.Running;
    }

    /// <summary>
    /// All range checks compare squared values and include the boundary.
    /// </summary>
    bool LookDistance()
    {
        if (playerDistance <= lookDistance)
        {
            return true;
        }
        return false;
    }

    bool ShootDistance()
    {
        return (playerDistance <= shootDistance) ? true : false;
    }

    /// <summary>
    /// Uses the distance stored by the last AIUpdate, so it can be up to one AI interval old.
    /// </summary>
    bool ShootAttackTargetDistance()
    {
        return (currentAttackTargetDistance <= shootDistance) ? true : false;
    }

    bool DangerDistance()
    {
        return (playerDistance <= dangerDistance) ? true : false;
    }

    public void SetIndexAttackTarget(int index)
    {
        // The controller returns the info whose transChildren becomes the attack target; Die
        // passes the same info to SubAttackingCount.
        attackTargetInfo = attackTarget.AddAttackingCount(index);
        currentAttackTarget = attackTargetInfo.transChildren;
        indexAttackTarget = index;
        
    }

    public void Die()
    {
        if (attackTarget)
        {
            attackTarget.SubAttackingCount(attackTargetInfo);
        }
        ableToDespawn = false;
    }
    
    void Damage()
    {
        if (type != EnemyType.Attack && !kamikaze)
        {
            ChangeType(EnemyType.Attack);
        }
    }

    public void ChangeType(EnemyType enemyType)
    {
        // The type is set before the restart; for AttackTarget the stored index is registered
        // again.
        type = enemyType;
        StartCoroutine(RestartAI());
        if (enemyType == EnemyType.AttackTarget)
        {
            SetIndexAttackTarget(indexAttackTarget);
        }
    }

    private void CheckStay()
    {
        checkStay = true;
    }


    private void StartSmoothLookAt(Transform target)
    {
        enemyController.StartSpineLookAt(target);
    }

    private void StopSmoothLookAt()
    {
        enemyController.StopSpineLookAt();
    }

    /// <summary>
    /// Quick debug
    /// </summary>
    public bool CanSeeTarget()
    {
        RaycastHit hit;
        if (Physics.Raycast(myTransform.position, myTransform.forward, out hit, Mathf.Infinity, obstructions))
        {
            return false;
        }
        return true;
    }


    public bool CanSeeTarget(Vector3 posTarget)
    {
        Vector3 direction = posTarget - myTransform.position;

        Debug.DrawRay(myTransform.position, direction);

        RaycastHit hit;
        // The ray stops at the target, so only obstruction-layer hits between the enemy and the
        // target count as blocking.
        if (Physics.Raycast(myTransform.position, direction, out hit, direction.magnitude, obstructions))
        {
            return false;
        }
        return true;
       
    }

    /// <summary>
    /// RELEASE
    /// </summary>
    public void SetTypeIni(EnemyType type)
    {
        typeIni = type;
    }

    private void OnDestroy()
    {
        // Clearing tree also ends the StartAIUpdate loop through its while condition.
        tree = null;
        animationController = null;
        weaponManager = null;
        seeker = null;
        aiFollow = null;
        attackTarget = null;
        enemyController = null;
        myTransform = null;
        target = null;
        for (int i = 0; i < patrolTargets.Length; i++)
        {
            patrolTargets[i] = null;
        }
        currentAttackTarget = null;
        goToTarget = null;
        characterPointers = null;

        CancelInvoke();
        StopAllCoroutines();
    }

    /// <summary>
    /// DEBUG
    /// </summary>
    void OnDrawGizmosSelected()
    {
        if (Application.isEditor)
        {
            Gizmos.color = Color.green;
            // Uses the unsquared copies, which stay 0 until Awake runs, so the spheres show size
            // only in play mode.
            Gizmos.DrawWireSphere(transform.position, lookDistanceViz);

            Gizmos.color = Color.red;
            Gizmos.DrawWireSphere(transform.position, shootDistanceViz);

            Gizmos.color = Color.yellow;
            Gizmos.DrawWireSphere(transform.position, dangerDistanceViz);
        }
    }
}
