/*
 * Moves and turns an enemy for the AI in Enemy. MoveX starts a timed strafe, MoveZ backs away,
 * ResetMove stops both, and StartSpineLookAt/StopSpineLookAt set or drop a look target. Each
 * Update first turns toward the target. It then applies a brief melee knockback, which skips
 * normal movement, or moves by strafe and backward input. That movement goes through a Rigidbody
 * when CharacterPointers has one and through the CharacterController with gravity otherwise.
 * LateUpdate runs after animation, writes the stored twist onto the spine and publishes the facing
 * direction in SpineDiretion.
 */
using UnityEngine;


public class EnemyController : MonoBehaviour
{
    private CharacterController controller;
    /// <summary>
    /// Backward/forward input used while backward is set; MoveZ overwrites it.
    /// </summary>
    private float moveZValue = -1;
    
    private Vector3 moveDirection;
    private bool canMoveX = true;
    private bool strafeMode;
    private bool backward;
    private float moveXValue;
	private float timeMoveX;
    
    public float speed = 3;
    private float gravity = 50;
    
    private Vector3 forceMelee;
    private float meleeHitTimer;
    // Orientation
    private Vector3 facingDirection;
    // Extra twist around the spine 
    private bool spineTwistEnabled;
    private bool spineTwist;
    private float spineTwistAngle;
    private float targetSpineTwistAngle;
    /// <summary>
    /// Beyond this twist, in degrees, the whole body turns instead of only the spine.
    /// </summary>
    private float maxSpineTwistAngle = 50;
    private float dampedTwistSpeed;  
    // Direccion a girar
    public float rotationSpeed = 10;
    // Target para enfocar la mirada
    private Transform target;
    // FIXES
    private bool isGrounded;
    private Transform myTransform;
    public CharacterPointers characterPointers;

    public void SetCharacterPointers(CharacterPointers charPointers)
    {
        characterPointers = charPointers;
    }

    [ContextMenu("SetCharacterPointers")]
    private void GetCharacterPointers()
    {
        characterPointers = GetComponent<CharacterPointers>();
    }


    private void Awake()
    {
        if (!characterPointers) GetCharacterPointers();

        if (characterPointers)
        {
            controller = characterPointers.characterController;
            myTransform = characterPointers.characterTransform;
        }
        else
        {
            controller = GetComponent<CharacterController>();
            myTransform = GetComponent<Transform>();
        }
        moveDirection = Vector3.zero;
    }


    private void InitObjectState()
    {
        enabled = false;
    }

    public void ResetObject()
    {
        moveDirection = Vector3.zero;
        isGrounded = false;
    }

    private void OnControllerColliderHit(ControllerColliderHit hit)
    {
        // isGrounded turns true on touching the Floor layer; only ResetObject sets it back to
        // false.
        if (hit.gameObject.layer == LayerMask.NameToLayer("Floor"))
        {
            isGrounded = true;
        }
    }

    private void Update()
    {
        if (characterPointers.actor.cinemaMode) return;

        // ORIENTACION
        if (spineTwistEnabled)
        {
            if (spineTwist)
            {
                characterPointers.spineTransform.LookAt(target, Vector3.up);
                Vector3 lookAtVec = characterPointers.spineTransform.forward;
                // The signed twist is the unsigned angle between body forward and spine forward,
                // scaled by Angle.AngleDir around the body's up axis.
                targetSpineTwistAngle = Vector3.Angle(characterPointers.characterTransform.forward, lookAtVec) *
                                        Angle.AngleDir(characterPointers.characterTransform.forward, lookAtVec,
                                                       characterPointers.characterTransform.up);

                // Past 50° the body is told to face the spine direction; inside that, only the
                // spine turns, damped over 0.2 s, and not while time is paused.
                if (Mathf.Abs(targetSpineTwistAngle) > maxSpineTwistAngle)
                {
                    // El enemigo nos mira lo suficiente 
                    facingDirection = characterPointers.spineTransform.forward;                    
                } else if(Time.timeScale > 0) {

                    spineTwistAngle = Mathf.SmoothDampAngle(
                        characterPointers.spineTransform.localEulerAngles.y,
                        targetSpineTwistAngle, ref dampedTwistSpeed, 0.2f);
                }
            }

            if (facingDirection != characterPointers.characterTransform.forward && facingDirection != Vector3.zero && spineTwist)
            {
                // Turns the body a fraction rotationSpeed·deltaTime of the way each frame, about
                // 10 × 0.016 ≈ 16% at 60 fps.
                characterPointers.characterTransform.rotation = Quaternion.Slerp(characterPointers.characterTransform.rotation,
                                                Quaternion.LookRotation(facingDirection), Time.deltaTime * rotationSpeed);
            }


        }
        else if(spineTwist && target)
        {
            Vector3 direction = target.position - myTransform.position;
            // Without spine twist the whole body turns toward the target, and only the yaw is kept
            // so the body never tilts.
            Quaternion orientation = Quaternion.Slerp(myTransform.rotation, Quaternion.LookRotation(direction), Time.deltaTime * 9);
            Quaternion newOrientation = Quaternion.Euler(0, orientation.eulerAngles.y, 0);
            myTransform.rotation = newOrientation;            
        }


        // For 0.25 s after HitWithMeleeMove the body is pushed at 15 units/s along the hit
        // direction, and the return skips strafing, backing and gravity.
        if (meleeHitTimer > Time.time)
        {
            if (characterPointers.characterRigidbody)
            {
                characterPointers.characterRigidbody.MovePosition(myTransform.position + forceMelee * 15 * Time.deltaTime);
            }
            else
            {
                controller.SimpleMove(forceMelee * 15);
            }

            return;
        }


        float x = 0;
        float z = 0;

        if (Time.time > timeMoveX)
        {
            strafeMode = false;
        }

        if (strafeMode)
        {
            x = moveXValue;
        }

        if (backward)
        {
            z = moveZValue;
        }

        // moveDirection is rebuilt only while moving and otherwise keeps its last value, so
        // gravity below keeps adding to it. Strafe x = 1 at speed 3 moves 3 units/s along the
        // body's right.
        if ((isGrounded && strafeMode) || backward)
        {
            moveDirection = new Vector3(x, 0, z);
            moveDirection = myTransform.TransformDirection(moveDirection);

            moveDirection *= speed;
        }


        if (characterPointers.characterRigidbody)
        {
            if (strafeMode || backward)
            {
                characterPointers.characterRigidbody.MovePosition(myTransform.position + (moveDirection * Time.deltaTime));
            }
        }
        else
        {
            // Gravity of 50 units/s² is added only while airborne or moving; a grounded body that
            // isn't moving isn't moved at all.
            if (!isGrounded || strafeMode || backward)
            {
                moveDirection.y -= gravity * Time.deltaTime;
                controller.Move(moveDirection * Time.deltaTime);
            }
        }

    }

    private void LateUpdate()
    {
        if (spineTwistEnabled)
        {
            if(spineTwist) {

                // Written after animation, so the damped twist overrides the animated spine yaw
                // each frame.
                Vector3 resultAngle = characterPointers.spineTransform.localEulerAngles;

                resultAngle.y = spineTwistAngle;

                characterPointers.spineTransform.localEulerAngles = resultAngle;

                characterPointers.SpineDiretion = characterPointers.spineTransform.forward;
            }
        }
        else
        {
            characterPointers.SpineDiretion = characterPointers.characterTransform.forward;
        }
    }

    /// <summary>
    /// COROUTINES
    /// </summary>
    System.Collections.IEnumerator CanMoveX(float time)
    {
        // The cooldown is twice the strafe time: MoveX(±1, 1.8) strafes for 1.8 s and accepts the
        // next call after 3.6 s.
        yield return new WaitForSeconds(time * 2);

        canMoveX = true;
    }

    /// <summary>
    /// PUBLIC
    /// </summary>
    public Vector3 GetPlayerMovement()
    {
        return moveDirection;
    }

    public void MoveX(float value, float time)
    {
        // Calls made during the cooldown are ignored, not queued.
        if (canMoveX)
        {
            IsMoveX(true);
            moveXValue = value;
			timeMoveX = Time.time + time;
            canMoveX = false;
            StartCoroutine(CanMoveX(time));
        }
    }

    public void IsMoveX(bool isMove)
    {
        strafeMode = isMove;
    }

    public void MoveZ(float value)
    {
        IsMoveZ(true);
        moveZValue = value;
    }

    public void IsMoveZ(bool isMove)
    {
        backward = isMove;
    }

    public bool IsMove
    {
        get { return (strafeMode || backward) ? true : false; }
    }

    public float MovementSpeed
    {
        get { return speed; }
    }

    public bool IsStrafeMode
    {
        get { return strafeMode; }
    }

    private void OnDestroy()
    {
        myTransform = null;
        controller = null;
        characterPointers = null;
    }

    private void Die()
    {
        ResetMove();
    }

    public void ResetMove()
    {
        strafeMode = false;
        backward = false;
        // Clearing the cooldown flag lets a new strafe start at once; a CanMoveX coroutine still
        // running will set it true again later.
        canMoveX = true;
    }

    /// <summary>
    /// Reaccion ametrallar el cuerpo del npc al dispararle y que pierda el rumbo
    /// </summary>
    public void HitWithMeleeMove(Vector3 forceMeleeVec)
    {
        // Only the direction is kept; the speed comes from the factor 15 in Update.
        forceMelee = new Vector3(forceMeleeVec.x, forceMeleeVec.y, forceMeleeVec.z).normalized;

        meleeHitTimer = Time.time + 0.25f;
    }

    public void StartSpineLookAt(Transform transTarget)
    {
        this.target = transTarget;
        spineTwist = true;
    }

    public void StopSpineLookAt()
    {
        // The target stays stored; only the twist flag is cleared.
        spineTwist = false;
    }
}
