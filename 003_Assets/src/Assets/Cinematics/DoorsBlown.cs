/*
 * Drives a cutscene agent through a fixed sequence of fourteen action steps on the Behave runtime,
 * advancing at most one step per outer tick. Tick enters Tick0, which uses the cursor idx0 to pick
 * a step method. That method calls sender.TickAgent with a fixed action ID, string and float, and
 * TickAgent runs the delegate registered for that ID or falls back to agent.Tick. Delegates are
 * bound by ReflectForwards or by the Set*Forward overloads, which keep one delegate shape per
 * action and hook. Per-step init flags mark first calls, and any finish, failure or Reset rewinds
 * idx0 and every flag.
 */
using System;
using Behave.Runtime;

/// <summary>
/// Implements the runtime Tree contract for one tree. Its mutable state is the step cursor idx0,
/// fourteen per-step init flags, the active ID, context and last-ticked bookkeeping, and fifty-six
/// delegate slots: eight for each of the seven action IDs 1, 2, 3, 4, 6, 11 and 13 that TickAgent
/// and ResetAgent recognise. The cursor and flags are instance fields, so one instance tracks one
/// run of the sequence at a time.
/// </summary>
public class BTRealTimeCinemasLibraryC0T24 : Tree
{
    /// <summary>
    /// Time stamp read from Resources.Time at the start of every Tick call and reported through
    /// LastTickTime. Reset does not clear it, so after a run ends it still holds the time of the
    /// final tick.
    /// </summary>
    float lastTickTime = 0f;
    /// <summary>
    /// Mirrors, as an int, whichever of LastTickedAction or LastTickedDecorator was assigned most
    /// recently. The step methods set LastTickedAction on the sender, so this field changes only
    /// when this tree is its own sender or another caller sets the property. Reset clears the typed
    /// fields but leaves this value in place.
    /// </summary>
    int lastTicked = 0;
    /// <summary>
    /// Copy of the init argument of the most recent TickAgent call, exposed as TickInit. It is not
    /// cleared when TickAgent returns, so it keeps the last value until the next dispatch.
    /// </summary>
    private bool m_Init = false;
    
    /// <summary>
    /// Delegate slots for action ID 1, the first of seven groups of eight. Each group has two init
    /// slots (TickForward and TickForwardShort), three tick slots (TickForward, TickForwardShort,
    /// TickForwardProperty) and three reset slots (ResetForward, ResetForwardShort,
    /// ResetForwardProperty). The full shapes receive sender, string, float, agent and data. The
    /// short shapes receive only the sender. The property tick takes nothing, and the property
    /// reset takes a BehaveResult. A null slot means that shape is not registered.
    /// </summary>
    private TickForward AIFFollowSpline;
    private TickForwardShort AIFSFollowSpline;
    private TickForward ATFFollowSpline;
    private TickForwardShort ATFSFollowSpline;
    private TickForwardProperty ATFPFollowSpline;
    private ResetForward ARFFollowSpline;
    private ResetForwardShort ARFSFollowSpline;
    private ResetForwardProperty ARFPFollowSpline;
    /// <summary>
    /// Slots for action ID 2, filled by ReflectForwards from members with StartDialog in their
    /// names; they have the same eight shapes as the group above.
    /// </summary>
    private TickForward AIFStartDialog;
    private TickForwardShort AIFSStartDialog;
    private TickForward ATFStartDialog;
    private TickForwardShort ATFSStartDialog;
    private TickForwardProperty ATFPStartDialog;
    private ResetForward ARFStartDialog;
    private ResetForwardShort ARFSStartDialog;
    private ResetForwardProperty ARFPStartDialog;
    /// <summary>
    /// Slots for action ID 3, bound from LookAtTarget members. Four of the fourteen steps use this
    /// ID, so a delegate here runs for several separate steps.
    /// </summary>
    private TickForward AIFLookAtTarget;
    private TickForwardShort AIFSLookAtTarget;
    private TickForward ATFLookAtTarget;
    private TickForwardShort ATFSLookAtTarget;
    private TickForwardProperty ATFPLookAtTarget;
    private ResetForward ARFLookAtTarget;
    private ResetForwardShort ARFSLookAtTarget;
    private ResetForwardProperty ARFPLookAtTarget;
    /// <summary>
    /// Slots for action ID 4, bound from Wait members; two steps use this ID with different float
    /// parameters.
    /// </summary>
    private TickForward AIFWait;
    private TickForwardShort AIFSWait;
    private TickForward ATFWait;
    private TickForwardShort ATFSWait;
    private TickForwardProperty ATFPWait;
    private ResetForward ARFWait;
    private ResetForwardShort ARFSWait;
    private ResetForwardProperty ARFPWait;
    /// <summary>
    /// Slots for action ID 6, bound from EndScene members; only the final step of the sequence uses
    /// it.
    /// </summary>
    private TickForward AIFEndScene;
    private TickForwardShort AIFSEndScene;
    private TickForward ATFEndScene;
    private TickForwardShort ATFSEndScene;
    private TickForwardProperty ATFPEndScene;
    private ResetForward ARFEndScene;
    private ResetForwardShort ARFSEndScene;
    private ResetForwardProperty ARFPEndScene;
    /// <summary>
    /// Slots for action ID 11, bound from TransitionCamera members; two steps use it with different
    /// string parameters.
    /// </summary>
    private TickForward AIFTransitionCamera;
    private TickForwardShort AIFSTransitionCamera;
    private TickForward ATFTransitionCamera;
    private TickForwardShort ATFSTransitionCamera;
    private TickForwardProperty ATFPTransitionCamera;
    private ResetForward ARFTransitionCamera;
    private ResetForwardShort ARFSTransitionCamera;
    private ResetForwardProperty ARFPTransitionCamera;
    /// <summary>
    /// Slots for action ID 13, bound from SendMessageToTarget members. The first step uses it, and
    /// so does a later step, each with its own string parameter.
    /// </summary>
    private TickForward AIFSendMessageToTarget;
    private TickForwardShort AIFSSendMessageToTarget;
    private TickForward ATFSendMessageToTarget;
    private TickForwardShort ATFSSendMessageToTarget;
    private TickForwardProperty ATFPSendMessageToTarget;
    private ResetForward ARFSendMessageToTarget;
    private ResetForwardShort ARFSSendMessageToTarget;
    private ResetForwardProperty ARFPSendMessageToTarget;
    
    /// <summary>
    /// Builds a ready-to-run tree for an agent. It puts the bookkeeping fields into their idle
    /// state, logs a load message and hands the agent to the inherited Init. Only then, if
    /// reflectAgent is true, does it bind forward delegates from the agent's public members. With
    /// reflectAgent false every slot stays null, so each action falls through to agent.Tick and
    /// agent.Reset until delegates are registered through the Set*Forward overloads.
    /// </summary>
    internal BTRealTimeCinemasLibraryC0T24(IAgent agent, bool reflectAgent)
    {
        // These assignments repeat the field initializers further down. -1 means no active
        // component or action ID, and Unknown means no context or last-ticked item. True on every
        // init flag means each step's next TickAgent call will be its first.
        activeComponent = -1;
        activeID = -1;
        activeContext = BLRealTimeCinemasLibrary.ContextType.Unknown;
        lastTickedAction = BLRealTimeCinemasLibrary.ActionType.Unknown;
        lastTickedDecorator = BLRealTimeCinemasLibrary.DecoratorType.Unknown;
        init1 = true;
        init2 = true;
        init3 = true;
        init4 = true;
        init5 = true;
        init6 = true;
        init7 = true;
        init8 = true;
        init9 = true;
        init10 = true;
        init11 = true;
        init12 = true;
        init13 = true;
        init14 = true;
        
        Resources.Log("AngryAnt Behave version 1.3 loading DoorsBlown...");
        
        Init(agent);
        // The agent itself is the reflection target. Its public InitXAction, TickXAction and
        // ResetXAction methods, and its XAction properties, become the handlers for the matching
        // action IDs.
        if (reflectAgent)
        {
            ReflectForwards(agent);
        }
    }
    
    /// <summary>
    /// Shorthand for the two-argument constructor with reflection turned on, so the agent's
    /// matching public members are bound straight away.
    /// </summary>
    internal BTRealTimeCinemasLibraryC0T24(IAgent agent) : this(agent, true)
    {
    }
    
    /// <summary>
    /// Reported through ActiveComponent; no code here assigns anything but -1.
    /// </summary>
    private int activeComponent = -1;
    /// <summary>
    /// Action ID currently being dispatched. TickAgent and ResetAgent set it on entry and put -1
    /// back before each of their returns, so outside those calls it reads -1.
    /// </summary>
    private int activeID = -1;
    /// <summary>
    /// Context of the tree that last ticked this one; Tick copies it in, and Reset sets it back to
    /// Unknown.
    /// </summary>
    private BLRealTimeCinemasLibrary.ContextType activeContext = BLRealTimeCinemasLibrary.ContextType.Unknown;
    /// <summary>
    /// Typed store behind LastTickedAction; Reset returns it to Unknown.
    /// </summary>
    private BLRealTimeCinemasLibrary.ActionType lastTickedAction = BLRealTimeCinemasLibrary.ActionType.Unknown;
    /// <summary>
    /// Typed store behind LastTickedDecorator. No step in this tree ticks a decorator, so only the
    /// property setter or Reset changes it.
    /// </summary>
    private BLRealTimeCinemasLibrary.DecoratorType lastTickedDecorator = BLRealTimeCinemasLibrary.DecoratorType.Unknown;
    /// <summary>
    /// One first-call flag per step method, numbered like Tick1 to Tick14. A step passes its flag
    /// to TickAgent as init. The flag turns false while the step reports Running, so the init
    /// delegate runs once per step run, and the step's reset method sets it back to true.
    /// </summary>
    private bool init1 = true;
    private bool init2 = true;
    private bool init3 = true;
    private bool init4 = true;
    private bool init5 = true;
    private bool init6 = true;
    private bool init7 = true;
    private bool init8 = true;
    private bool init9 = true;
    private bool init10 = true;
    private bool init11 = true;
    private bool init12 = true;
    private bool init13 = true;
    private bool init14 = true;
    
    /// <summary>
    /// Builds an instance without an agent. It only logs, skips Init and reflection, and relies on
    /// the field initializers for its idle state. All delegate slots are null until something
    /// registers them, so ticks go to agent.Tick and agent.Reset.
    /// </summary>
    internal BTRealTimeCinemasLibraryC0T24()
    {
        Resources.Log("AngryAnt Behave version 1.3 loading DoorsBlown...");
    }
    
    /// <summary>
    /// Exposes the stored context as an int; it is Unknown until the first Tick and after each
    /// Reset.
    /// </summary>
    public override int ActiveContext { get { return (int)activeContext; } }
    /// <summary>
    /// Fixed value of 5 reported to the runtime; nothing in this class reads it.
    /// </summary>
    public override float Frequency { get { return 5f; } }
    /// <summary>
    /// Reads -1 except while TickAgent or ResetAgent is dispatching, when it holds the ID of the
    /// action being run.
    /// </summary>
    public override int ActiveID { get { return activeID; } }
    /// <summary>
    /// Last item ticked, as an int, whether an action or a decorator; the two setters below keep it
    /// in step.
    /// </summary>
    public override int LastTicked { get { return lastTicked; } }
    /// <summary>
    /// Stores the int as an ActionType without a range check and also copies it into lastTicked.
    /// The step methods call this on the sender after every TickAgent call; for example, the first
    /// step sets 13.
    /// </summary>
    public override int LastTickedAction { get { return (int)lastTickedAction; } set { lastTickedAction = (BLRealTimeCinemasLibrary.ActionType)value; lastTicked = (int)lastTickedAction; } }
    /// <summary>
    /// Works like LastTickedAction but for decorators. Assigning here also overwrites lastTicked,
    /// so LastTicked reflects whichever setter ran last.
    /// </summary>
    public override int LastTickedDecorator { get { return (int)lastTickedDecorator; } set { lastTickedDecorator = (BLRealTimeCinemasLibrary.DecoratorType)value; lastTicked = (int)lastTickedDecorator; } }
    public override float LastTickTime { get { return lastTickTime; } }
    public override string Name { get { return name; } }
    /// <summary>
    /// Tree name returned by both Name and ToString.
    /// </summary>
    const string name = "Cinematics.DoorsBlown";
    public override string ToString() { return name; }
    public override int ActiveComponent {  get { return activeComponent; } }
    /// <summary>
    /// Reports the init flag passed to the most recent TickAgent call on this instance.
    /// </summary>
    public override bool TickInit { get { return m_Init; } }
    /// <summary>
    /// No debug data, asset data, active asset component or reference tree is provided; these four
    /// members return a fixed false or null.
    /// </summary>
    public override bool DebugAvailable { get { return false; } }
    public override object AssetData { get { return null; } }
    public override object ActiveAssetComponent { get { return null; } }
    public override object ActiveReferenceTree  { get { return null; } }
    /// <summary>
    /// Entry point for one outer tick. It records the caller's context and the current time, then
    /// advances the sequence through Tick0. If the sequence has finished with Success or Failure
    /// and this tree is ticking itself, it runs the full Reset so the bookkeeping fields return to
    /// Unknown. Running is passed straight back, and the next Tick call resumes at the stored
    /// cursor.
    /// </summary>
    public override BehaveResult Tick(IAgent agent, Tree sender, object data)
    {
        // When this tree is its own sender, the cast reads back activeContext itself, so the value
        // only changes when another tree drives this one.
        activeContext = ((BLRealTimeCinemasLibrary.ContextType)sender.ActiveContext);
        lastTickTime = Resources.Time;
        BehaveResult result = Tick0(agent, sender, data);
        // Tick0 has already rewound the cursor on completion. This extra Reset also clears the
        // last-ticked and context fields. It is skipped when another tree is the sender, so those
        // fields keep their values after a run driven from outside.
        if (result != BehaveResult.Running && sender == this)
        {
            Reset(agent, sender, data);
        }
        return result;
    }
    /// <summary>
    /// Returns the tree to its idle state. It clears the last-ticked and context fields, then
    /// Reset0 rewinds the cursor and resets all fourteen steps, which calls ResetAgent on the
    /// sender for each step's action. lastTicked and lastTickTime are left as they are.
    /// </summary>
    public override void Reset(IAgent agent, Tree sender, object data)
    {
        lastTickedAction = BLRealTimeCinemasLibrary.ActionType.Unknown;
        lastTickedDecorator = BLRealTimeCinemasLibrary.DecoratorType.Unknown;
        activeContext = BLRealTimeCinemasLibrary.ContextType.Unknown;
        Reset0(agent, sender, data);
    }
    /// <summary>
    /// Dispatches one tick of an action by ID. For a known ID with init true, it first runs an init
    /// delegate, preferring the full shape over the short one. If that delegate fails it returns
    /// Failure at once; any other init result is discarded. It then returns the result of the first
    /// registered tick delegate, trying full, short and property shapes in that order. Unknown IDs,
    /// and known IDs with no tick delegate, fall through to agent.Tick, which still receives the
    /// original init flag even if an init delegate already ran.
    /// </summary>
    public override BehaveResult TickAgent(IAgent agent, int id, bool init, Tree sender, string stringParameter, float floatParameter, object data)
    {
        // Set before any delegate runs so handlers can read ActiveID; every exit path below puts
        // -1 back.
        activeID = id;
        m_Init = init;
        BehaveResult result;
        switch (id)
        {
            // Action 1 is used only by the step at cursor 1, with string "0,0" and float 0. On
            // that step's first call, the init delegate runs before the tick delegate within the
            // same TickAgent call.
            case 1:
                if (init)
                {
                    // The full-shape init delegate wins, and the short one is consulted only when
                    // the full slot is null. The Set*Forward overloads clear the other init slot
                    // whenever one is set to a non-null delegate, so normally at most one of them
                    // is present.
                    if (AIFFollowSpline != null)
                    {
                        if (AIFFollowSpline(sender, stringParameter, floatParameter, agent, data) == BehaveResult.Failure)
                        {
                            // A failed init also clears activeID before returning, and the tick
                            // delegate is not called for this step run.
                            activeID = -1;
                            return BehaveResult.Failure;
                        }
                    }
                    else if (AIFSFollowSpline != null)
                    {
                        // The short init delegate gets only the sender; the step's string, float,
                        // agent and data are not passed to it.
                        if (AIFSFollowSpline(sender) == BehaveResult.Failure)
                        {
                            activeID = -1;
                            return BehaveResult.Failure;
                        }
                    }
                } 
                // Tick delegates are tried in a fixed precedence: full, then short, then property.
                // The chosen delegate's result, whether Success, Failure or Running, becomes this
                // call's result unchanged.
                if (ATFFollowSpline != null)
                {
                    // activeID is cleared before returning, but m_Init keeps this call's init
                    // value until the next dispatch.
                    result = ATFFollowSpline(sender, stringParameter, floatParameter, agent, data);
                    activeID = -1;
                    return result;
                } 
                if (ATFSFollowSpline != null)
                {
                    result = ATFSFollowSpline(sender);
                    activeID = -1;
                    return result;
                } 
                // The property shape takes no arguments, so the step's string and float parameters
                // are not visible to it.
                if (ATFPFollowSpline != null)
                {
                    result = ATFPFollowSpline();
                    activeID = -1;
                    return result;	
                }
                // With no tick delegate for this ID, control leaves the switch and the agent's own
                // Tick handles the action.
                break;
            // Action 2 is used by the steps at cursors 5 and 12, with strings "0,UP" and "1,UP".
            // Each of those steps keeps its own init flag, so the init delegate runs once for each
            // step run.
            case 2:
                if (init)
                {
                    if (AIFStartDialog != null)
                    {
                        // A Failure from init ends the action before any tick delegate is called.
                        // The step then resets itself, and Tick0 fails and rewinds the whole
                        // sequence.
                        if (AIFStartDialog(sender, stringParameter, floatParameter, agent, data) == BehaveResult.Failure)
                        {
                            activeID = -1;
                            return BehaveResult.Failure;
                        }
                    }
                    else if (AIFSStartDialog != null)
                    {
                        if (AIFSStartDialog(sender) == BehaveResult.Failure)
                        {
                            activeID = -1;
                            return BehaveResult.Failure;
                        }
                    }
                } 
                if (ATFStartDialog != null)
                {
                    result = ATFStartDialog(sender, stringParameter, floatParameter, agent, data);
                    activeID = -1;
                    return result;
                } 
                if (ATFSStartDialog != null)
                {
                    result = ATFSStartDialog(sender);
                    activeID = -1;
                    return result;
                } 
                if (ATFPStartDialog != null)
                {
                    result = ATFPStartDialog();
                    activeID = -1;
                    return result;	
                }
                break;
            // Action 3 serves four steps. Cursors 3 and 4 pass float 10 with strings "0,1" and
            // "1,0", and cursors 10 and 11 pass float 0 with the same two strings. A bound handler
            // can tell them apart only through its arguments, which only the full shape receives.
            case 3:
                if (init)
                {
                    if (AIFLookAtTarget != null)
                    {
                        if (AIFLookAtTarget(sender, stringParameter, floatParameter, agent, data) == BehaveResult.Failure)
                        {
                            activeID = -1;
                            return BehaveResult.Failure;
                        }
                    }
                    else if (AIFSLookAtTarget != null)
                    {
                        if (AIFSLookAtTarget(sender) == BehaveResult.Failure)
                        {
                            activeID = -1;
                            return BehaveResult.Failure;
                        }
                    }
                } 
                if (ATFLookAtTarget != null)
                {
                    result = ATFLookAtTarget(sender, stringParameter, floatParameter, agent, data);
                    activeID = -1;
                    return result;
                } 
                if (ATFSLookAtTarget != null)
                {
                    result = ATFSLookAtTarget(sender);
                    activeID = -1;
                    return result;
                } 
                if (ATFPLookAtTarget != null)
                {
                    result = ATFPLookAtTarget();
                    activeID = -1;
                    return result;	
                }
                break;
            // Action 4 serves the steps at cursors 2 and 8, with an empty string and floats 0.5
            // and 2.5. Trace for cursor 2: the first call has init true, so the init delegate and
            // then the tick delegate run. If the tick returns Running, that step's flag turns
            // false, and the next outer tick calls only the tick delegate.
            case 4:
                if (init)
                {
                    if (AIFWait != null)
                    {
                        if (AIFWait(sender, stringParameter, floatParameter, agent, data) == BehaveResult.Failure)
                        {
                            activeID = -1;
                            return BehaveResult.Failure;
                        }
                    }
                    else if (AIFSWait != null)
                    {
                        if (AIFSWait(sender) == BehaveResult.Failure)
                        {
                            activeID = -1;
                            return BehaveResult.Failure;
                        }
                    }
                } 
                if (ATFWait != null)
                {
                    result = ATFWait(sender, stringParameter, floatParameter, agent, data);
                    activeID = -1;
                    return result;
                } 
                if (ATFSWait != null)
                {
                    result = ATFSWait(sender);
                    activeID = -1;
                    return result;
                } 
                if (ATFPWait != null)
                {
                    result = ATFPWait();
                    activeID = -1;
                    return result;	
                }
                break;
            // Action 6 is used by the last step, cursor 13, with an empty string and float 0. Its
            // Success is what makes Tick0 report Success for the whole sequence.
            case 6:
                if (init)
                {
                    if (AIFEndScene != null)
                    {
                        if (AIFEndScene(sender, stringParameter, floatParameter, agent, data) == BehaveResult.Failure)
                        {
                            activeID = -1;
                            return BehaveResult.Failure;
                        }
                    }
                    else if (AIFSEndScene != null)
                    {
                        if (AIFSEndScene(sender) == BehaveResult.Failure)
                        {
                            activeID = -1;
                            return BehaveResult.Failure;
                        }
                    }
                } 
                if (ATFEndScene != null)
                {
                    result = ATFEndScene(sender, stringParameter, floatParameter, agent, data);
                    activeID = -1;
                    return result;
                } 
                if (ATFSEndScene != null)
                {
                    result = ATFSEndScene(sender);
                    activeID = -1;
                    return result;
                } 
                if (ATFPEndScene != null)
                {
                    result = ATFPEndScene();
                    activeID = -1;
                    return result;	
                }
                break;
            // Action 11 serves cursors 6 and 9, with strings "0,2" and "0,3" and float 1.5 for
            // both.
            case 11:
                if (init)
                {
                    if (AIFTransitionCamera != null)
                    {
                        if (AIFTransitionCamera(sender, stringParameter, floatParameter, agent, data) == BehaveResult.Failure)
                        {
                            activeID = -1;
                            return BehaveResult.Failure;
                        }
                    }
                    else if (AIFSTransitionCamera != null)
                    {
                        if (AIFSTransitionCamera(sender) == BehaveResult.Failure)
                        {
                            activeID = -1;
                            return BehaveResult.Failure;
                        }
                    }
                } 
                if (ATFTransitionCamera != null)
                {
                    result = ATFTransitionCamera(sender, stringParameter, floatParameter, agent, data);
                    activeID = -1;
                    return result;
                } 
                if (ATFSTransitionCamera != null)
                {
                    result = ATFSTransitionCamera(sender);
                    activeID = -1;
                    return result;
                } 
                if (ATFPTransitionCamera != null)
                {
                    result = ATFPTransitionCamera();
                    activeID = -1;
                    return result;	
                }
                break;
            // Action 13 serves cursor 0 with "5,CloseDoors" and cursor 7 with "4,Explode". A
            // full-shape handler receives these strings as stringParameter.
            case 13:
                if (init)
                {
                    if (AIFSendMessageToTarget != null)
                    {
                        if (AIFSendMessageToTarget(sender, stringParameter, floatParameter, agent, data) == BehaveResult.Failure)
                        {
                            activeID = -1;
                            return BehaveResult.Failure;
                        }
                    }
                    else if (AIFSSendMessageToTarget != null)
                    {
                        if (AIFSSendMessageToTarget(sender) == BehaveResult.Failure)
                        {
                            activeID = -1;
                            return BehaveResult.Failure;
                        }
                    }
                } 
                if (ATFSendMessageToTarget != null)
                {
                    result = ATFSendMessageToTarget(sender, stringParameter, floatParameter, agent, data);
                    activeID = -1;
                    return result;
                } 
                if (ATFSSendMessageToTarget != null)
                {
                    result = ATFSSendMessageToTarget(sender);
                    activeID = -1;
                    return result;
                } 
                if (ATFPSendMessageToTarget != null)
                {
                    result = ATFPSendMessageToTarget();
                    activeID = -1;
                    return result;	
                }
                break;
        }
        // Fallback for IDs outside the seven cases, such as 5 or 7, and for a known ID with no
        // tick delegate registered.
        result = agent.Tick(sender, init);
        activeID = -1;
        return result;
    }
    /// <summary>
    /// Resets one action by ID. It calls the first registered reset delegate in full, short,
    /// property order and returns. If none is registered or the ID is not one of the seven known
    /// ones, it hands the reset to agent.Reset. There is no init stage here, and the step's string
    /// and float parameters reach only the full shape.
    /// </summary>
    public override void ResetAgent(IAgent agent, int id, Tree sender, string stringParameter, float floatParameter, object data)
    {
        activeID = id;
        switch (id)
        {
            case 1:
                if (ARFFollowSpline != null)
                {
                    ARFFollowSpline(sender, stringParameter, floatParameter, agent, data);
                    activeID = -1;
                    return;
                } 
                if (ARFSFollowSpline != null)
                {
                    ARFSFollowSpline(sender);
                    activeID = -1;
                    return;
                } 
                if (ARFPFollowSpline != null)
                {
                    // A property-shaped reset is a setter, so it is invoked with the constant
                    // BehaveResult.Success as the assigned value.
                    ARFPFollowSpline(BehaveResult.Success);
                    activeID = -1;
                    return;
                }
                break;
            // Action 2's reset is reached from Reset7 and Reset12. Through Reset0 it is also
            // reached on every rewind of the sequence, whether or not a step using action 2 has
            // ticked yet.
            case 2:
                if (ARFStartDialog != null)
                {
                    ARFStartDialog(sender, stringParameter, floatParameter, agent, data);
                    activeID = -1;
                    return;
                } 
                if (ARFSStartDialog != null)
                {
                    ARFSStartDialog(sender);
                    activeID = -1;
                    return;
                } 
                if (ARFPStartDialog != null)
                {
                    ARFPStartDialog(BehaveResult.Success);
                    activeID = -1;
                    return;
                }
                break;
            case 3:
                if (ARFLookAtTarget != null)
                {
                    ARFLookAtTarget(sender, stringParameter, floatParameter, agent, data);
                    activeID = -1;
                    return;
                } 
                if (ARFSLookAtTarget != null)
                {
                    ARFSLookAtTarget(sender);
                    activeID = -1;
                    return;
                } 
                if (ARFPLookAtTarget != null)
                {
                    ARFPLookAtTarget(BehaveResult.Success);
                    activeID = -1;
                    return;
                }
                break;
            case 4:
                if (ARFWait != null)
                {
                    ARFWait(sender, stringParameter, floatParameter, agent, data);
                    activeID = -1;
                    return;
                } 
                if (ARFSWait != null)
                {
                    ARFSWait(sender);
                    activeID = -1;
                    return;
                } 
                if (ARFPWait != null)
                {
                    ARFPWait(BehaveResult.Success);
                    activeID = -1;
                    return;
                }
                break;
            case 6:
                if (ARFEndScene != null)
                {
                    ARFEndScene(sender, stringParameter, floatParameter, agent, data);
                    activeID = -1;
                    return;
                } 
                if (ARFSEndScene != null)
                {
                    ARFSEndScene(sender);
                    activeID = -1;
                    return;
                } 
                if (ARFPEndScene != null)
                {
                    ARFPEndScene(BehaveResult.Success);
                    activeID = -1;
                    return;
                }
                break;
            case 11:
                if (ARFTransitionCamera != null)
                {
                    ARFTransitionCamera(sender, stringParameter, floatParameter, agent, data);
                    activeID = -1;
                    return;
                } 
                if (ARFSTransitionCamera != null)
                {
                    ARFSTransitionCamera(sender);
                    activeID = -1;
                    return;
                } 
                if (ARFPTransitionCamera != null)
                {
                    ARFPTransitionCamera(BehaveResult.Success);
                    activeID = -1;
                    return;
                }
                break;
            case 13:
                if (ARFSendMessageToTarget != null)
                {
                    ARFSendMessageToTarget(sender, stringParameter, floatParameter, agent, data);
                    activeID = -1;
                    return;
                } 
                if (ARFSSendMessageToTarget != null)
                {
                    ARFSSendMessageToTarget(sender);
                    activeID = -1;
                    return;
                } 
                if (ARFPSendMessageToTarget != null)
                {
                    ARFPSendMessageToTarget(BehaveResult.Success);
                    activeID = -1;
                    return;
                }
                break;
        }
        // Reached for IDs without any reset delegate; the agent receives only the sender.
        agent.Reset(sender);
        activeID = -1;
    }
    /// <summary>
    /// Registers a full-shape init delegate for an action ID. A non-null value replaces the slot
    /// and clears the short init slot, so the two init shapes never both fire. A null value clears
    /// only this slot and leaves any short delegate in place. IDs other than the seven known ones
    /// store nothing and log an error that includes the runtime's IsAction and IsDecorator answers
    /// for that ID.
    /// </summary>
    public override void SetInitForward(int id, TickForward init)
    {
        switch (id)
        {
            case 1:
                AIFFollowSpline = init;
                if (init != null)
                {
                    AIFSFollowSpline = null;
                } 
                break;
            case 2:
                AIFStartDialog = init;
                if (init != null)
                {
                    AIFSStartDialog = null;
                } 
                break;
            case 3:
                AIFLookAtTarget = init;
                if (init != null)
                {
                    AIFSLookAtTarget = null;
                } 
                break;
            case 4:
                AIFWait = init;
                if (init != null)
                {
                    AIFSWait = null;
                } 
                break;
            case 6:
                AIFEndScene = init;
                if (init != null)
                {
                    AIFSEndScene = null;
                } 
                break;
            case 11:
                AIFTransitionCamera = init;
                if (init != null)
                {
                    AIFSTransitionCamera = null;
                } 
                break;
            case 13:
                AIFSendMessageToTarget = init;
                if (init != null)
                {
                    AIFSSendMessageToTarget = null;
                } 
                break;
            default:
                // An unknown ID is reported in the log, and no slot changes.
                Resources.LogError("Unable to register init forward for ID " + id + " - IsAction: " + BLRealTimeCinemasLibrary.IsAction(id) + ", IsDecorator: " + BLRealTimeCinemasLibrary.IsDecorator(id) + ".");
                break;
        }
    }
    /// <summary>
    /// Registers a full-shape tick delegate. A non-null value clears the short and property tick
    /// slots for that ID, so a later registration of any shape replaces an earlier one of a
    /// different shape. Null clears only the full slot; setting null here after a short delegate
    /// was set leaves that short delegate active.
    /// </summary>
    public override void SetTickForward(int id, TickForward tick)
    {
        switch (id)
        {
            case 1:
                ATFFollowSpline = tick;
                if (tick != null)
                {
                    ATFSFollowSpline = null;
                } 
                if (tick != null)
                {
                    ATFPFollowSpline = null;
                } 
                break;
            case 2:
                ATFStartDialog = tick;
                if (tick != null)
                {
                    ATFSStartDialog = null;
                } 
                if (tick != null)
                {
                    ATFPStartDialog = null;
                } 
                break;
            case 3:
                ATFLookAtTarget = tick;
                if (tick != null)
                {
                    ATFSLookAtTarget = null;
                } 
                if (tick != null)
                {
                    ATFPLookAtTarget = null;
                } 
                break;
            case 4:
                ATFWait = tick;
                if (tick != null)
                {
                    ATFSWait = null;
                } 
                if (tick != null)
                {
                    ATFPWait = null;
                } 
                break;
            case 6:
                ATFEndScene = tick;
                if (tick != null)
                {
                    ATFSEndScene = null;
                } 
                if (tick != null)
                {
                    ATFPEndScene = null;
                } 
                break;
            case 11:
                ATFTransitionCamera = tick;
                if (tick != null)
                {
                    ATFSTransitionCamera = null;
                } 
                if (tick != null)
                {
                    ATFPTransitionCamera = null;
                } 
                break;
            case 13:
                ATFSendMessageToTarget = tick;
                if (tick != null)
                {
                    ATFSSendMessageToTarget = null;
                } 
                if (tick != null)
                {
                    ATFPSendMessageToTarget = null;
                } 
                break;
            default:
                Resources.LogError("Unable to register tick forward for ID " + id + " - IsAction: " + BLRealTimeCinemasLibrary.IsAction(id) + ", IsDecorator: " + BLRealTimeCinemasLibrary.IsDecorator(id) + ".");
                break;
        }
    }
    /// <summary>
    /// Registers a full-shape reset delegate under the same rule: non-null clears the short and
    /// property reset slots for the ID, and null clears only this one.
    /// </summary>
    public override void SetResetForward(int id, ResetForward reset)
    {
        switch (id)
        {
            case 1:
                ARFFollowSpline = reset;
                if (reset != null)
                {
                    ARFSFollowSpline = null;
                } 
                if (reset != null)
                {
                    ARFPFollowSpline = null;
                } 
                break;
            case 2:
                ARFStartDialog = reset;
                if (reset != null)
                {
                    ARFSStartDialog = null;
                } 
                if (reset != null)
                {
                    ARFPStartDialog = null;
                } 
                break;
            case 3:
                ARFLookAtTarget = reset;
                if (reset != null)
                {
                    ARFSLookAtTarget = null;
                } 
                if (reset != null)
                {
                    ARFPLookAtTarget = null;
                } 
                break;
            case 4:
                ARFWait = reset;
                if (reset != null)
                {
                    ARFSWait = null;
                } 
                if (reset != null)
                {
                    ARFPWait = null;
                } 
                break;
            case 6:
                ARFEndScene = reset;
                if (reset != null)
                {
                    ARFSEndScene = null;
                } 
                if (reset != null)
                {
                    ARFPEndScene = null;
                } 
                break;
            case 11:
                ARFTransitionCamera = reset;
                if (reset != null)
                {
                    ARFSTransitionCamera = null;
                } 
                if (reset != null)
                {
                    ARFPTransitionCamera = null;
                } 
                break;
            case 13:
                ARFSendMessageToTarget = reset;
                if (reset != null)
                {
                    ARFSSendMessageToTarget = null;
                } 
                if (reset != null)
                {
                    ARFPSendMessageToTarget = null;
                } 
                break;
            default:
                Resources.LogError("Unable to register reset forward for ID " + id + " - IsAction: " + BLRealTimeCinemasLibrary.IsAction(id) + ", IsDecorator: " + BLRealTimeCinemasLibrary.IsDecorator(id) + ".");
                break;
        }
    }
    
    /// <summary>
    /// Short-shape counterpart of the init registration: a non-null delegate clears the full init
    /// slot. Since TickAgent tries the full slot first, this clearing is what lets a short delegate
    /// take effect when a full one was registered earlier.
    /// </summary>
    public override void SetInitForward(int id, TickForwardShort init)
    {
        switch (id)
        {
            case 1:
                AIFSFollowSpline = init;
                if (init != null)
                {
                    AIFFollowSpline = null;
                } 
                break;
            case 2:
                AIFSStartDialog = init;
                if (init != null)
                {
                    AIFStartDialog = null;
                } 
                break;
            case 3:
                AIFSLookAtTarget = init;
                if (init != null)
                {
                    AIFLookAtTarget = null;
                } 
                break;
            case 4:
                AIFSWait = init;
                if (init != null)
                {
                    AIFWait = null;
                } 
                break;
            case 6:
                AIFSEndScene = init;
                if (init != null)
                {
                    AIFEndScene = null;
                } 
                break;
            case 11:
                AIFSTransitionCamera = init;
                if (init != null)
                {
                    AIFTransitionCamera = null;
                } 
                break;
            case 13:
                AIFSSendMessageToTarget = init;
                if (init != null)
                {
                    AIFSendMessageToTarget = null;
                } 
                break;
            default:
                Resources.LogError("Unable to register init forward for ID " + id + " - IsAction: " + BLRealTimeCinemasLibrary.IsAction(id) + ", IsDecorator: " + BLRealTimeCinemasLibrary.IsDecorator(id) + ".");
                break;
        }
    }
    /// <summary>
    /// Registers a tick delegate that receives only the sender tree. A non-null value clears the
    /// full and property slots; without clearing the full slot, TickAgent would keep calling the
    /// older full delegate first.
    /// </summary>
    public override void SetTickForward(int id, TickForwardShort tick)
    {
        switch (id)
        {
            case 1:
                ATFSFollowSpline = tick;
                if (tick != null)
                {
                    ATFFollowSpline = null;
                } 
                if (tick != null)
                {
                    ATFPFollowSpline = null;
                } 
                break;
            case 2:
                ATFSStartDialog = tick;
                if (tick != null)
                {
                    ATFStartDialog = null;
                } 
                if (tick != null)
                {
                    ATFPStartDialog = null;
                } 
                break;
            case 3:
                ATFSLookAtTarget = tick;
                if (tick != null)
                {
                    ATFLookAtTarget = null;
                } 
                if (tick != null)
                {
                    ATFPLookAtTarget = null;
                } 
                break;
            case 4:
                ATFSWait = tick;
                if (tick != null)
                {
                    ATFWait = null;
                } 
                if (tick != null)
                {
                    ATFPWait = null;
                } 
                break;
            case 6:
                ATFSEndScene = tick;
                if (tick != null)
                {
                    ATFEndScene = null;
                } 
                if (tick != null)
                {
                    ATFPEndScene = null;
                } 
                break;
            case 11:
                ATFSTransitionCamera = tick;
                if (tick != null)
                {
                    ATFTransitionCamera = null;
                } 
                if (tick != null)
                {
                    ATFPTransitionCamera = null;
                } 
                break;
            case 13:
                ATFSSendMessageToTarget = tick;
                if (tick != null)
                {
                    ATFSendMessageToTarget = null;
                } 
                if (tick != null)
                {
                    ATFPSendMessageToTarget = null;
                } 
                break;
            default:
                Resources.LogError("Unable to register tick forward for ID " + id + " - IsAction: " + BLRealTimeCinemasLibrary.IsAction(id) + ", IsDecorator: " + BLRealTimeCinemasLibrary.IsDecorator(id) + ".");
                break;
        }
    }
    /// <summary>
    /// Registers a reset delegate that receives only the sender. When the value is non-null, it
    /// clears the full and property reset slots so ResetAgent reaches this shape.
    /// </summary>
    public override void SetResetForward(int id, ResetForwardShort reset)
    {
        switch (id)
        {
            case 1:
                ARFSFollowSpline = reset;
                if (reset != null)
                {
                    ARFFollowSpline = null;
                } 
                if (reset != null)
                {
                    ARFPFollowSpline = null;
                } 
                break;
            case 2:
                ARFSStartDialog = reset;
                if (reset != null)
                {
                    ARFStartDialog = null;
                } 
                if (reset != null)
                {
                    ARFPStartDialog = null;
                } 
                break;
            case 3:
                ARFSLookAtTarget = reset;
                if (reset != null)
                {
                    ARFLookAtTarget = null;
                } 
                if (reset != null)
                {
                    ARFPLookAtTarget = null;
                } 
                break;
            case 4:
                ARFSWait = reset;
                if (reset != null)
                {
                    ARFWait = null;
                } 
                if (reset != null)
                {
                    ARFPWait = null;
                } 
                break;
            case 6:
                ARFSEndScene = reset;
                if (reset != null)
                {
                    ARFEndScene = null;
                } 
                if (reset != null)
                {
                    ARFPEndScene = null;
                } 
                break;
            case 11:
                ARFSTransitionCamera = reset;
                if (reset != null)
                {
                    ARFTransitionCamera = null;
                } 
                if (reset != null)
                {
                    ARFPTransitionCamera = null;
                } 
                break;
            case 13:
                ARFSSendMessageToTarget = reset;
                if (reset != null)
                {
                    ARFSendMessageToTarget = null;
                } 
                if (reset != null)
                {
                    ARFPSendMessageToTarget = null;
                } 
                break;
            default:
                Resources.LogError("Unable to register reset forward for ID " + id + " - IsAction: " + BLRealTimeCinemasLibrary.IsAction(id) + ", IsDecorator: " + BLRealTimeCinemasLibrary.IsDecorator(id) + ".");
                break;
        }
    }
    /// <summary>
    /// Registers a parameterless tick delegate, such as a property getter bound by ReflectForwards.
    /// A non-null value clears the full and short slots, which TickAgent would otherwise try before
    /// this one.
    /// </summary>
    public override void SetTickForward(int id, TickForwardProperty tick)
    {
        switch (id)
        {
            case 1:
                ATFPFollowSpline = tick;
                if (tick != null)
                {
                    ATFFollowSpline = null;
                } 
                if (tick != null)
                {
                    ATFSFollowSpline = null;
                } 
                break;
            case 2:
                ATFPStartDialog = tick;
                if (tick != null)
                {
                    ATFStartDialog = null;
                } 
                if (tick != null)
                {
                    ATFSStartDialog = null;
                } 
                break;
            case 3:
                ATFPLookAtTarget = tick;
                if (tick != null)
                {
                    ATFLookAtTarget = null;
                } 
                if (tick != null)
                {
                    ATFSLookAtTarget = null;
                } 
                break;
            case 4:
                ATFPWait = tick;
                if (tick != null)
                {
                    ATFWait = null;
                } 
                if (tick != null)
                {
                    ATFSWait = null;
                } 
                break;
            case 6:
                ATFPEndScene = tick;
                if (tick != null)
                {
                    ATFEndScene = null;
                } 
                if (tick != null)
                {
                    ATFSEndScene = null;
                } 
                break;
            case 11:
                ATFPTransitionCamera = tick;
                if (tick != null)
                {
                    ATFTransitionCamera = null;
                } 
                if (tick != null)
                {
                    ATFSTransitionCamera = null;
                } 
                break;
            case 13:
                ATFPSendMessageToTarget = tick;
                if (tick != null)
                {
                    ATFSendMessageToTarget = null;
                } 
                if (tick != null)
                {
                    ATFSSendMessageToTarget = null;
                } 
                break;
            default:
                Resources.LogError("Unable to register tick forward for ID " + id + " - IsAction: " + BLRealTimeCinemasLibrary.IsAction(id) + ", IsDecorator: " + BLRealTimeCinemasLibrary.IsDecorator(id) + ".");
                break;
        }
    }
    /// <summary>
    /// Registers a reset delegate taking a BehaveResult, such as a property setter bound by
    /// ReflectForwards; ResetAgent calls it with Success. A non-null value clears the full and
    /// short reset slots.
    /// </summary>
    public override void SetResetForward(int id, ResetForwardProperty reset)
    {
        switch (id)
        {
            case 1:
                ARFPFollowSpline = reset;
                if (reset != null)
                {
                    ARFFollowSpline = null;
                } 
                if (reset != null)
                {
                    ARFSFollowSpline = null;
                } 
                break;
            case 2:
                ARFPStartDialog = reset;
                if (reset != null)
                {
                    ARFStartDialog = null;
                } 
                if (reset != null)
                {
                    ARFSStartDialog = null;
                } 
                break;
            case 3:
                ARFPLookAtTarget = reset;
                if (reset != null)
                {
                    ARFLookAtTarget = null;
                } 
                if (reset != null)
                {
                    ARFSLookAtTarget = null;
                } 
                break;
            case 4:
                ARFPWait = reset;
                if (reset != null)
                {
                    ARFWait = null;
                } 
                if (reset != null)
                {
                    ARFSWait = null;
                } 
                break;
            case 6:
                ARFPEndScene = reset;
                if (reset != null)
                {
                    ARFEndScene = null;
                } 
                if (reset != null)
                {
                    ARFSEndScene = null;
                } 
                break;
            case 11:
                ARFPTransitionCamera = reset;
                if (reset != null)
                {
                    ARFTransitionCamera = null;
                } 
                if (reset != null)
                {
                    ARFSTransitionCamera = null;
                } 
                break;
            case 13:
                ARFPSendMessageToTarget = reset;
                if (reset != null)
                {
                    ARFSendMessageToTarget = null;
                } 
                if (reset != null)
                {
                    ARFSSendMessageToTarget = null;
                } 
                break;
            default:
                Resources.LogError("Unable to register reset forward for ID " + id + " - IsAction: " + BLRealTimeCinemasLibrary.IsAction(id) + ", IsDecorator: " + BLRealTimeCinemasLibrary.IsDecorator(id) + ".");
                break;
        }
    }
    
    /// <summary>
    /// Binds delegates by reflection from the public instance members of target for each of the
    /// seven actions, in ID order 1, 2, 3, 4, 6, 11, 13. For an action X it looks for InitXAction,
    /// TickXAction and ResetXAction, first with the full five-parameter signature and then with a
    /// Tree-only signature. For tick and reset only, it finally tries the getter and setter of a
    /// BehaveResult property named XAction. Whatever is found is registered through the Set*Forward
    /// overloads. An action with nothing found keeps its existing slots; ResetForwards is the
    /// member that empties them.
    /// </summary>
    public override void ReflectForwards(object target)
    {
        // A null target binds nothing and leaves every slot unchanged.
        if (target != null)
        {
            // The runtime type is used, so members declared on a subclass of the agent are found.
            // Static and non-public members are excluded by the binding flags.
            Type t = target.GetType();
            System.Reflection.MethodInfo initMethod;
            System.Reflection.MethodInfo tickMethod;
            System.Reflection.MethodInfo resetMethod;
            System.Reflection.PropertyInfo propertyInfo;
            // These flags record which shape each found member has, and they decide which delegate
            // type is built below. They are cleared before every action's lookup because the
            // locals are reused.
            bool initAsShort = false;
            bool tickAsShort = false;
            bool resetAsShort = false;
            bool tickAsProperty = false;
            bool resetAsProperty = false;
            // The parameter type list selects the full shape: Tree, string, float, IAgent, object.
            // This matches what TickAgent passes to a full delegate.
            initMethod = t.GetMethod("InitFollowSplineAction", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.InvokeMethod, null, new Type[]{typeof(Tree), typeof(string), typeof(float), typeof(IAgent), typeof(object)}, null);
            // GetMethod does not filter on return type. An init or tick method that matches by
            // name and parameters but does not return BehaveResult is therefore discarded here
            // rather than failing later in CreateDelegate.
            if (initMethod == null || initMethod.ReturnType != typeof(BehaveResult))
            {
                initMethod = null;
            }
            tickMethod = t.GetMethod("TickFollowSplineAction", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.InvokeMethod, null, new Type[]{typeof(Tree), typeof(string), typeof(float), typeof(IAgent), typeof(object)}, null);
            if (tickMethod == null || tickMethod.ReturnType != typeof(BehaveResult))
            {
                tickMethod = null;
            }
            resetMethod = t.GetMethod("ResetFollowSplineAction", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.InvokeMethod, null, new Type[]{typeof(Tree), typeof(string), typeof(float), typeof(IAgent), typeof(object)}, null);
            // Reset methods must return void; a matching method with any other return type is
            // ignored.
            if (resetMethod == null || resetMethod.ReturnType != typeof(void))
            {
                resetMethod = null;
            }
            // The Tree-only shape is tried only when no full one was accepted, so a type that
            // declares both overloads gets the full one bound.
            if (initMethod == null)
            {
                initMethod = t.GetMethod("InitFollowSplineAction", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.InvokeMethod, null, new Type[]{typeof(Tree)}, null);
                if (initMethod == null || initMethod.ReturnType != typeof(BehaveResult))
                {
                    initMethod = null;
                }
                // initAsShort is true only when this second lookup succeeded, and that is what
                // selects TickForwardShort below.
                initAsShort = initMethod != null;
            }
            if (tickMethod == null)
            {
                // Tree-only fallback for tick; a match here yields a delegate that TickAgent calls
                // with just the sender.
                tickMethod = t.GetMethod("TickFollowSplineAction", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.InvokeMethod, null, new Type[]{typeof(Tree)}, null);
                if (tickMethod == null || tickMethod.ReturnType != typeof(BehaveResult))
                {
                    tickMethod = null;
                }
                tickAsShort = tickMethod != null;
            }
            if (resetMethod == null)
            {
                // Tree-only fallback for reset; a match here yields a delegate that ResetAgent
                // calls with just the sender.
                resetMethod = t.GetMethod("ResetFollowSplineAction", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.InvokeMethod, null, new Type[]{typeof(Tree)}, null);
                if (resetMethod == null || resetMethod.ReturnType != typeof(void))
                {
                    resetMethod = null;
                }
                resetAsShort = resetMethod != null;
            }
            // The property must be public, non-indexed and of type BehaveResult. It is consulted
            // only for tick and reset hooks still missing after both method lookups; init has no
            // property form.
            propertyInfo = t.GetProperty("FollowSplineAction", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.InvokeMethod, null, typeof(BehaveResult), new Type[]{}, null);
            if (propertyInfo != null)
            {
                if (tickMethod == null)
                {
                    // Example: a type with a public BehaveResult FollowSplineAction property but
                    // no TickFollowSplineAction method gets the getter bound as its tick delegate.
                    // GetGetMethod returns only a public accessor, so a property with a non-public
                    // getter binds nothing here.
                    tickMethod = propertyInfo.GetGetMethod();
                    tickAsProperty = true;
                }
                if (resetMethod == null)
                {
                    // GetSetMethod returns null for a read-only property or a non-public setter.
                    // In that case no reset delegate is bound, even though resetAsProperty has
                    // been set.
                    resetMethod = propertyInfo.GetSetMethod();
                    resetAsProperty = true;
                }
            }
            // Delegate.CreateDelegate binds the method to the target instance. It throws if the
            // method's signature does not fit the requested delegate type, and an exception here
            // stops the remaining actions from being bound.
            if (initMethod != null)
            {
                if (initAsShort)
                {
                    // Registering through SetInitForward rather than writing the slot directly
                    // clears the other init shape for action 1.
                    SetInitForward(1, (TickForwardShort)Delegate.CreateDelegate(typeof(TickForwardShort), target, initMethod));
                }
                else
                {
                    SetInitForward(1, (TickForward)Delegate.CreateDelegate(typeof(TickForward), target, initMethod));
                }
            }
            if (tickMethod != null)
            {
                // The property type is chosen only when the getter was used. tickAsProperty is
                // never true together with a method found by name, because the property is
                // consulted only while tickMethod is still null.
                if (tickAsProperty)
                {
                    SetTickForward(1, (TickForwardProperty)Delegate.CreateDelegate(typeof(TickForwardProperty), target, tickMethod));
                }
                else if (tickAsShort)
                {
                    SetTickForward(1, (TickForwardShort)Delegate.CreateDelegate(typeof(TickForwardShort), target, tickMethod));
                }
                else
                {
                    SetTickForward(1, (TickForward)Delegate.CreateDelegate(typeof(TickForward), target, tickMethod));
                }
            }
            // The same three-way choice applies to reset: setter, Tree-only method, or full
            // method.
            if (resetMethod != null)
            {
                if (resetAsProperty)
                {
                    SetResetForward(1, (ResetForwardProperty)Delegate.CreateDelegate(typeof(ResetForwardProperty), target, resetMethod));
                }
                else if (resetAsShort)
                {
                    SetResetForward(1, (ResetForwardShort)Delegate.CreateDelegate(typeof(ResetForwardShort), target, resetMethod));
                }
                else
                {
                    SetResetForward(1, (ResetForward)Delegate.CreateDelegate(typeof(ResetForward), target, resetMethod));
                }
            }
            // Clearing the shape flags keeps anything found for action 1 from leaking into the
            // lookup for action 2.
            initAsShort = false;
            tickAsShort = false;
            resetAsShort = false;
            tickAsProperty = false;
            resetAsProperty = false;
            // Action 2 lookup follows the same three-stage search as above, for the StartDialog
            // member names.
            initMethod = t.GetMethod("InitStartDialogAction", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.InvokeMethod, null, new Type[]{typeof(Tree), typeof(string), typeof(float), typeof(IAgent), typeof(object)}, null);
            if (initMethod == null || initMethod.ReturnType != typeof(BehaveResult))
            {
                initMethod = null;
            }
            tickMethod = t.GetMethod("TickStartDialogAction", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.InvokeMethod, null, new Type[]{typeof(Tree), typeof(string), typeof(float), typeof(IAgent), typeof(object)}, null);
            if (tickMethod == null || tickMethod.ReturnType != typeof(BehaveResult))
            {
                tickMethod = null;
            }
            resetMethod = t.GetMethod("ResetStartDialogAction", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.InvokeMethod, null, new Type[]{typeof(Tree), typeof(string), typeof(float), typeof(IAgent), typeof(object)}, null);
            if (resetMethod == null || resetMethod.ReturnType != typeof(void))
            {
                resetMethod = null;
            }
            if (initMethod == null)
            {
                initMethod = t.GetMethod("InitStartDialogAction", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.InvokeMethod, null, new Type[]{typeof(Tree)}, null);
                if (initMethod == null || initMethod.ReturnType != typeof(BehaveResult))
                {
                    initMethod = null;
                }
                initAsShort = initMethod != null;
            }
            if (tickMethod == null)
            {
                tickMethod = t.GetMethod("TickStartDialogAction", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.InvokeMethod, null, new Type[]{typeof(Tree)}, null);
                if (tickMethod == null || tickMethod.ReturnType != typeof(BehaveResult))
                {
                    tickMethod = null;
                }
                tickAsShort = tickMethod != null;
            }
            if (resetMethod == null)
            {
                resetMethod = t.GetMethod("ResetStartDialogAction", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.InvokeMethod, null, new Type[]{typeof(Tree)}, null);
                if (resetMethod == null || resetMethod.ReturnType != typeof(void))
                {
                    resetMethod = null;
                }
                resetAsShort = resetMethod != null;
            }
            // The StartDialogAction property, if present, fills only the tick or reset hook left
            // empty by the method lookups.
            propertyInfo = t.GetProperty("StartDialogAction", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.InvokeMethod, null, typeof(BehaveResult), new Type[]{}, null);
            if (propertyInfo != null)
            {
                if (tickMethod == null)
                {
                    tickMethod = propertyInfo.GetGetMethod();
                    tickAsProperty = true;
                }
                if (resetMethod == null)
                {
                    resetMethod = propertyInfo.GetSetMethod();
                    resetAsProperty = true;
                }
            }
            // Registered under ID 2, which TickAgent and ResetAgent dispatch for the steps at
            // cursors 5 and 12.
            if (initMethod != null)
            {
                if (initAsShort)
                {
                    SetInitForward(2, (TickForwardShort)Delegate.CreateDelegate(typeof(TickForwardShort), target, initMethod));
                }
                else
                {
                    SetInitForward(2, (TickForward)Delegate.CreateDelegate(typeof(TickForward), target, initMethod));
                }
            }
            if (tickMethod != null)
            {
                if (tickAsProperty)
                {
                    SetTickForward(2, (TickForwardProperty)Delegate.CreateDelegate(typeof(TickForwardProperty), target, tickMethod));
                }
                else if (tickAsShort)
                {
                    SetTickForward(2, (TickForwardShort)Delegate.CreateDelegate(typeof(TickForwardShort), target, tickMethod));
                }
                else
                {
                    SetTickForward(2, (TickForward)Delegate.CreateDelegate(typeof(TickForward), target, tickMethod));
                }
            }
            if (resetMethod != null)
            {
                if (resetAsProperty)
                {
                    SetResetForward(2, (ResetForwardProperty)Delegate.CreateDelegate(typeof(ResetForwardProperty), target, resetMethod));
                }
                else if (resetAsShort)
                {
                    SetResetForward(2, (ResetForwardShort)Delegate.CreateDelegate(typeof(ResetForwardShort), target, resetMethod));
                }
                else
                {
                    SetResetForward(2, (ResetForward)Delegate.CreateDelegate(typeof(ResetForward), target, resetMethod));
                }
            }
            // Flags are cleared again before action 3's lookup.
            initAsShort = false;
            tickAsShort = false;
            resetAsShort = false;
            tickAsProperty = false;
            resetAsProperty = false;
            // Action 3 lookup for the LookAtTarget names. Whatever is bound here runs for four
            // steps, so one handler serves the cursor 3, 4, 10 and 11 steps.
            initMethod = t.GetMethod("InitLookAtTargetAction", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.InvokeMethod, null, new Type[]{typeof(Tree), typeof(string), typeof(float), typeof(IAgent), typeof(object)}, null);
            if (initMethod == null || initMethod.ReturnType != typeof(BehaveResult))
            {
                initMethod = null;
            }
            tickMethod = t.GetMethod("TickLookAtTargetAction", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.InvokeMethod, null, new Type[]{typeof(Tree), typeof(string), typeof(float), typeof(IAgent), typeof(object)}, null);
            if (tickMethod == null || tickMethod.ReturnType != typeof(BehaveResult))
            {
                tickMethod = null;
            }
            resetMethod = t.GetMethod("ResetLookAtTargetAction", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.InvokeMethod, null, new Type[]{typeof(Tree), typeof(string), typeof(float), typeof(IAgent), typeof(object)}, null);
            if (resetMethod == null || resetMethod.ReturnType != typeof(void))
            {
                resetMethod = null;
            }
            if (initMethod == null)
            {
                initMethod = t.GetMethod("InitLookAtTargetAction", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.InvokeMethod, null, new Type[]{typeof(Tree)}, null);
                if (initMethod == null || initMethod.ReturnType != typeof(BehaveResult))
                {
                    initMethod = null;
                }
                initAsShort = initMethod != null;
            }
            if (tickMethod == null)
            {
                tickMethod = t.GetMethod("TickLookAtTargetAction", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.InvokeMethod, null, new Type[]{typeof(Tree)}, null);
                if (tickMethod == null || tickMethod.ReturnType != typeof(BehaveResult))
                {
                    tickMethod = null;
                }
                tickAsShort = tickMethod != null;
            }
            if (resetMethod == null)
            {
                resetMethod = t.GetMethod("ResetLookAtTargetAction", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.InvokeMethod, null, new Type[]{typeof(Tree)}, null);
                if (resetMethod == null || resetMethod.ReturnType != typeof(void))
                {
                    resetMethod = null;
                }
                resetAsShort = resetMethod != null;
            }
            propertyInfo = t.GetProperty("LookAtTargetAction", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.InvokeMethod, null, typeof(BehaveResult), new Type[]{}, null);
            if (propertyInfo != null)
            {
                if (tickMethod == null)
                {
                    tickMethod = propertyInfo.GetGetMethod();
                    tickAsProperty = true;
                }
                if (resetMethod == null)
                {
                    resetMethod = propertyInfo.GetSetMethod();
                    resetAsProperty = true;
                }
            }
            // Registered under ID 3; the tick delegate chosen here receives different string and
            // float values depending on which step calls it, if it is the full shape.
            if (initMethod != null)
            {
                if (initAsShort)
                {
                    SetInitForward(3, (TickForwardShort)Delegate.CreateDelegate(typeof(TickForwardShort), target, initMethod));
                }
                else
                {
                    SetInitForward(3, (TickForward)Delegate.CreateDelegate(typeof(TickForward), target, initMethod));
                }
            }
            if (tickMethod != null)
            {
                if (tickAsProperty)
                {
                    SetTickForward(3, (TickForwardProperty)Delegate.CreateDelegate(typeof(TickForwardProperty), target, tickMethod));
                }
                else if (tickAsShort)
                {
                    SetTickForward(3, (TickForwardShort)Delegate.CreateDelegate(typeof(TickForwardShort), target, tickMethod));
                }
                else
                {
                    SetTickForward(3, (TickForward)Delegate.CreateDelegate(typeof(TickForward), target, tickMethod));
                }
            }
            if (resetMethod != null)
            {
                if (resetAsProperty)
                {
                    SetResetForward(3, (ResetForwardProperty)Delegate.CreateDelegate(typeof(ResetForwardProperty), target, resetMethod));
                }
                else if (resetAsShort)
                {
                    SetResetForward(3, (ResetForwardShort)Delegate.CreateDelegate(typeof(ResetForwardShort), target, resetMethod));
                }
                else
                {
                    SetResetForward(3, (ResetForward)Delegate.CreateDelegate(typeof(ResetForward), target, resetMethod));
                }
            }
            // Flags are cleared before action 4's lookup.
            initAsShort = false;
            tickAsShort = false;
            resetAsShort = false;
            tickAsProperty = false;
            resetAsProperty = false;
            // Action 4 lookup for the Wait names; a handler bound here serves both the 0.5 and 2.5
            // float steps.
            initMethod = t.GetMethod("InitWaitAction", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.InvokeMethod, null, new Type[]{typeof(Tree), typeof(string), typeof(float), typeof(IAgent), typeof(object)}, null);
            if (initMethod == null || initMethod.ReturnType != typeof(BehaveResult))
            {
                initMethod = null;
            }
            tickMethod = t.GetMethod("TickWaitAction", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.InvokeMethod, null, new Type[]{typeof(Tree), typeof(string), typeof(float), typeof(IAgent), typeof(object)}, null);
            if (tickMethod == null || tickMethod.ReturnType != typeof(BehaveResult))
            {
                tickMethod = null;
            }
            resetMethod = t.GetMethod("ResetWaitAction", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.InvokeMethod, null, new Type[]{typeof(Tree), typeof(string), typeof(float), typeof(IAgent), typeof(object)}, null);
            if (resetMethod == null || resetMethod.ReturnType != typeof(void))
            {
                resetMethod = null;
            }
            if (initMethod == null)
            {
                initMethod = t.GetMethod("InitWaitAction", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.InvokeMethod, null, new Type[]{typeof(Tree)}, null);
                if (initMethod == null || initMethod.ReturnType != typeof(BehaveResult))
                {
                    initMethod = null;
                }
                initAsShort = initMethod != null;
            }
            if (tickMethod == null)
            {
                tickMethod = t.GetMethod("TickWaitAction", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.InvokeMethod, null, new Type[]{typeof(Tree)}, null);
                if (tickMethod == null || tickMethod.ReturnType != typeof(BehaveResult))
                {
                    tickMethod = null;
                }
                tickAsShort = tickMethod != null;
            }
            if (resetMethod == null)
            {
                resetMethod = t.GetMethod("ResetWaitAction", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.InvokeMethod, null, new Type[]{typeof(Tree)}, null);
                if (resetMethod == null || resetMethod.ReturnType != typeof(void))
                {
                    resetMethod = null;
                }
                resetAsShort = resetMethod != null;
            }
            propertyInfo = t.GetProperty("WaitAction", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.InvokeMethod, null, typeof(BehaveResult), new Type[]{}, null);
            if (propertyInfo != null)
            {
                if (tickMethod == null)
                {
                    tickMethod = propertyInfo.GetGetMethod();
                    tickAsProperty = true;
                }
                if (resetMethod == null)
                {
                    resetMethod = propertyInfo.GetSetMethod();
                    resetAsProperty = true;
                }
            }
            // Registered under ID 4, the action ticked at cursors 2 and 8.
            if (initMethod != null)
            {
                if (initAsShort)
                {
                    SetInitForward(4, (TickForwardShort)Delegate.CreateDelegate(typeof(TickForwardShort), target, initMethod));
                }
                else
                {
                    SetInitForward(4, (TickForward)Delegate.CreateDelegate(typeof(TickForward), target, initMethod));
                }
            }
            if (tickMethod != null)
            {
                if (tickAsProperty)
                {
                    SetTickForward(4, (TickForwardProperty)Delegate.CreateDelegate(typeof(TickForwardProperty), target, tickMethod));
                }
                else if (tickAsShort)
                {
                    SetTickForward(4, (TickForwardShort)Delegate.CreateDelegate(typeof(TickForwardShort), target, tickMethod));
                }
                else
                {
                    SetTickForward(4, (TickForward)Delegate.CreateDelegate(typeof(TickForward), target, tickMethod));
                }
            }
            if (resetMethod != null)
            {
                if (resetAsProperty)
                {
                    SetResetForward(4, (ResetForwardProperty)Delegate.CreateDelegate(typeof(ResetForwardProperty), target, resetMethod));
                }
                else if (resetAsShort)
                {
                    SetResetForward(4, (ResetForwardShort)Delegate.CreateDelegate(typeof(ResetForwardShort), target, resetMethod));
                }
                else
                {
                    SetResetForward(4, (ResetForward)Delegate.CreateDelegate(typeof(ResetForward), target, resetMethod));
                }
            }
            // Flags are cleared before action 6's lookup.
            initAsShort = false;
            tickAsShort = false;
            resetAsShort = false;
            tickAsProperty = false;
            resetAsProperty = false;
            // Action 6 lookup for the EndScene names; members bound here run only for the final
            // step.
            initMethod = t.GetMethod("InitEndSceneAction", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.InvokeMethod, null, new Type[]{typeof(Tree), typeof(string), typeof(float), typeof(IAgent), typeof(object)}, null);
            if (initMethod == null || initMethod.ReturnType != typeof(BehaveResult))
            {
                initMethod = null;
            }
            tickMethod = t.GetMethod("TickEndSceneAction", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.InvokeMethod, null, new Type[]{typeof(Tree), typeof(string), typeof(float), typeof(IAgent), typeof(object)}, null);
            if (tickMethod == null || tickMethod.ReturnType != typeof(BehaveResult))
            {
                tickMethod = null;
            }
            resetMethod = t.GetMethod("ResetEndSceneAction", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.InvokeMethod, null, new Type[]{typeof(Tree), typeof(string), typeof(float), typeof(IAgent), typeof(object)}, null);
            if (resetMethod == null || resetMethod.ReturnType != typeof(void))
            {
                resetMethod = null;
            }
            if (initMethod == null)
            {
                initMethod = t.GetMethod("InitEndSceneAction", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.InvokeMethod, null, new Type[]{typeof(Tree)}, null);
                if (initMethod == null || initMethod.ReturnType != typeof(BehaveResult))
                {
                    initMethod = null;
                }
                initAsShort = initMethod != null;
            }
            if (tickMethod == null)
            {
                tickMethod = t.GetMethod("TickEndSceneAction", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.InvokeMethod, null, new Type[]{typeof(Tree)}, null);
                if (tickMethod == null || tickMethod.ReturnType != typeof(BehaveResult))
                {
                    tickMethod = null;
                }
                tickAsShort = tickMethod != null;
            }
            if (resetMethod == null)
            {
                resetMethod = t.GetMethod("ResetEndSceneAction", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.InvokeMethod, null, new Type[]{typeof(Tree)}, null);
                if (resetMethod == null || resetMethod.ReturnType != typeof(void))
                {
                    resetMethod = null;
                }
                resetAsShort = resetMethod != null;
            }
            propertyInfo = t.GetProperty("EndSceneAction", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.InvokeMethod, null, typeof(BehaveResult), new Type[]{}, null);
            if (propertyInfo != null)
            {
                if (tickMethod == null)
                {
                    tickMethod = propertyInfo.GetGetMethod();
                    tickAsProperty = true;
                }
                if (resetMethod == null)
                {
                    resetMethod = propertyInfo.GetSetMethod();
                    resetAsProperty = true;
                }
            }
            // Registered under ID 6, whose Success lets the whole sequence complete.
            if (initMethod != null)
            {
                if (initAsShort)
                {
                    SetInitForward(6, (TickForwardShort)Delegate.CreateDelegate(typeof(TickForwardShort), target, initMethod));
                }
                else
                {
                    SetInitForward(6, (TickForward)Delegate.CreateDelegate(typeof(TickForward), target, initMethod));
                }
            }
            if (tickMethod != null)
            {
                if (tickAsProperty)
                {
                    SetTickForward(6, (TickForwardProperty)Delegate.CreateDelegate(typeof(TickForwardProperty), target, tickMethod));
                }
                else if (tickAsShort)
                {
                    SetTickForward(6, (TickForwardShort)Delegate.CreateDelegate(typeof(TickForwardShort), target, tickMethod));
                }
                else
                {
                    SetTickForward(6, (TickForward)Delegate.CreateDelegate(typeof(TickForward), target, tickMethod));
                }
            }
            if (resetMethod != null)
            {
                if (resetAsProperty)
                {
                    SetResetForward(6, (ResetForwardProperty)Delegate.CreateDelegate(typeof(ResetForwardProperty), target, resetMethod));
                }
                else if (resetAsShort)
                {
                    SetResetForward(6, (ResetForwardShort)Delegate.CreateDelegate(typeof(ResetForwardShort), target, resetMethod));
                }
                else
                {
                    SetResetForward(6, (ResetForward)Delegate.CreateDelegate(typeof(ResetForward), target, resetMethod));
                }
            }
            // Flags are cleared before action 11's lookup.
            initAsShort = false;
            tickAsShort = false;
            resetAsShort = false;
            tickAsProperty = false;
            resetAsProperty = false;
            // Action 11 lookup for the TransitionCamera names, used by the cursor 6 and 9 steps.
            initMethod = t.GetMethod("InitTransitionCameraAction", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.InvokeMethod, null, new Type[]{typeof(Tree), typeof(string), typeof(float), typeof(IAgent), typeof(object)}, null);
            if (initMethod == null || initMethod.ReturnType != typeof(BehaveResult))
            {
                initMethod = null;
            }
            tickMethod = t.GetMethod("TickTransitionCameraAction", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.InvokeMethod, null, new Type[]{typeof(Tree), typeof(string), typeof(float), typeof(IAgent), typeof(object)}, null);
            if (tickMethod == null || tickMethod.ReturnType != typeof(BehaveResult))
            {
                tickMethod = null;
            }
            resetMethod = t.GetMethod("ResetTransitionCameraAction", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.InvokeMethod, null, new Type[]{typeof(Tree), typeof(string), typeof(float), typeof(IAgent), typeof(object)}, null);
            if (resetMethod == null || resetMethod.ReturnType != typeof(void))
            {
                resetMethod = null;
            }
            if (initMethod == null)
            {
                initMethod = t.GetMethod("InitTransitionCameraAction", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.InvokeMethod, null, new Type[]{typeof(Tree)}, null);
                if (initMethod == null || initMethod.ReturnType != typeof(BehaveResult))
                {
                    initMethod = null;
                }
                initAsShort = initMethod != null;
            }
            if (tickMethod == null)
            {
                tickMethod = t.GetMethod("TickTransitionCameraAction", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.InvokeMethod, null, new Type[]{typeof(Tree)}, null);
                if (tickMethod == null || tickMethod.ReturnType != typeof(BehaveResult))
                {
                    tickMethod = null;
                }
                tickAsShort = tickMethod != null;
            }
            if (resetMethod == null)
            {
                resetMethod = t.GetMethod("ResetTransitionCameraAction", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.InvokeMethod, null, new Type[]{typeof(Tree)}, null);
                if (resetMethod == null || resetMethod.ReturnType != typeof(void))
                {
                    resetMethod = null;
                }
                resetAsShort = resetMethod != null;
            }
            propertyInfo = t.GetProperty("TransitionCameraAction", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.InvokeMethod, null, typeof(BehaveResult), new Type[]{}, null);
            if (propertyInfo != null)
            {
                if (tickMethod == null)
                {
                    tickMethod = propertyInfo.GetGetMethod();
                    tickAsProperty = true;
                }
                if (resetMethod == null)
                {
                    resetMethod = propertyInfo.GetSetMethod();
                    resetAsProperty = true;
                }
            }
            // Registered under ID 11.
            if (initMethod != null)
            {
                if (initAsShort)
                {
                    SetInitForward(11, (TickForwardShort)Delegate.CreateDelegate(typeof(TickForwardShort), target, initMethod));
                }
                else
                {
                    SetInitForward(11, (TickForward)Delegate.CreateDelegate(typeof(TickForward), target, initMethod));
                }
            }
            if (tickMethod != null)
            {
                if (tickAsProperty)
                {
                    SetTickForward(11, (TickForwardProperty)Delegate.CreateDelegate(typeof(TickForwardProperty), target, tickMethod));
                }
                else if (tickAsShort)
                {
                    SetTickForward(11, (TickForwardShort)Delegate.CreateDelegate(typeof(TickForwardShort), target, tickMethod));
                }
                else
                {
                    SetTickForward(11, (TickForward)Delegate.CreateDelegate(typeof(TickForward), target, tickMethod));
                }
            }
            if (resetMethod != null)
            {
                if (resetAsProperty)
                {
                    SetResetForward(11, (ResetForwardProperty)Delegate.CreateDelegate(typeof(ResetForwardProperty), target, resetMethod));
                }
                else if (resetAsShort)
                {
                    SetResetForward(11, (ResetForwardShort)Delegate.CreateDelegate(typeof(ResetForwardShort), target, resetMethod));
                }
                else
                {
                    SetResetForward(11, (ResetForward)Delegate.CreateDelegate(typeof(ResetForward), target, resetMethod));
                }
            }
            // Flags are cleared before the last lookup, for action 13.
            initAsShort = false;
            tickAsShort = false;
            resetAsShort = false;
            tickAsProperty = false;
            resetAsProperty = false;
            // Action 13 lookup for the SendMessageToTarget names, used by the first step and the
            // cursor 7 step.
            initMethod = t.GetMethod("InitSendMessageToTargetAction", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.InvokeMethod, null, new Type[]{typeof(Tree), typeof(string), typeof(float), typeof(IAgent), typeof(object)}, null);
            if (initMethod == null || initMethod.ReturnType != typeof(BehaveResult))
            {
                initMethod = null;
            }
            tickMethod = t.GetMethod("TickSendMessageToTargetAction", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.InvokeMethod, null, new Type[]{typeof(Tree), typeof(string), typeof(float), typeof(IAgent), typeof(object)}, null);
            if (tickMethod == null || tickMethod.ReturnType != typeof(BehaveResult))
            {
                tickMethod = null;
            }
            resetMethod = t.GetMethod("ResetSendMessageToTargetAction", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.InvokeMethod, null, new Type[]{typeof(Tree), typeof(string), typeof(float), typeof(IAgent), typeof(object)}, null);
            if (resetMethod == null || resetMethod.ReturnType != typeof(void))
            {
                resetMethod = null;
            }
            if (initMethod == null)
            {
                initMethod = t.GetMethod("InitSendMessageToTargetAction", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.InvokeMethod, null, new Type[]{typeof(Tree)}, null);
                if (initMethod == null || initMethod.ReturnType != typeof(BehaveResult))
                {
                    initMethod = null;
                }
                initAsShort = initMethod != null;
            }
            if (tickMethod == null)
            {
                tickMethod = t.GetMethod("TickSendMessageToTargetAction", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.InvokeMethod, null, new Type[]{typeof(Tree)}, null);
                if (tickMethod == null || tickMethod.ReturnType != typeof(BehaveResult))
                {
                    tickMethod = null;
                }
                tickAsShort = tickMethod != null;
            }
            if (resetMethod == null)
            {
                resetMethod = t.GetMethod("ResetSendMessageToTargetAction", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.InvokeMethod, null, new Type[]{typeof(Tree)}, null);
                if (resetMethod == null || resetMethod.ReturnType != typeof(void))
                {
                    resetMethod = null;
                }
                resetAsShort = resetMethod != null;
            }
            propertyInfo = t.GetProperty("SendMessageToTargetAction", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.InvokeMethod, null, typeof(BehaveResult), new Type[]{}, null);
            if (propertyInfo != null)
            {
                if (tickMethod == null)
                {
                    tickMethod = propertyInfo.GetGetMethod();
                    tickAsProperty = true;
                }
                if (resetMethod == null)
                {
                    resetMethod = propertyInfo.GetSetMethod();
                    resetAsProperty = true;
                }
            }
            if (initMethod != null)
            {
                if (initAsShort)
                {
                    SetInitForward(13, (TickForwardShort)Delegate.CreateDelegate(typeof(TickForwardShort), target, initMethod));
                }
                else
                {
                    SetInitForward(13, (TickForward)Delegate.CreateDelegate(typeof(TickForward), target, initMethod));
                }
            }
            if (tickMethod != null)
            {
                if (tickAsProperty)
                {
                    SetTickForward(13, (TickForwardProperty)Delegate.CreateDelegate(typeof(TickForwardProperty), target, tickMethod));
                }
                else if (tickAsShort)
                {
                    SetTickForward(13, (TickForwardShort)Delegate.CreateDelegate(typeof(TickForwardShort), target, tickMethod));
                }
                else
                {
                    SetTickForward(13, (TickForward)Delegate.CreateDelegate(typeof(TickForward), target, tickMethod));
                }
            }
            // This is the last registration; after this block the method returns without logging
            // what was or was not found.
            if (resetMethod != null)
            {
                if (resetAsProperty)
                {
                    SetResetForward(13, (ResetForwardProperty)Delegate.CreateDelegate(typeof(ResetForwardProperty), target, resetMethod));
                }
                else if (resetAsShort)
                {
                    SetResetForward(13, (ResetForwardShort)Delegate.CreateDelegate(typeof(ResetForwardShort), target, resetMethod));
                }
                else
                {
                    SetResetForward(13, (ResetForward)Delegate.CreateDelegate(typeof(ResetForward), target, resetMethod));
                }
            }
        }
    }
    
    /// <summary>
    /// Empties all fifty-six delegate slots without logging. Afterwards TickAgent and ResetAgent
    /// fall back to agent.Tick and agent.Reset for every ID until delegates are registered again.
    /// It does not touch the cursor or init flags, so a run in progress continues with the agent's
    /// own handlers.
    /// </summary>
    public override void ResetForwards()
    {
        AIFFollowSpline = null;
        AIFSFollowSpline = null;
        ATFFollowSpline = null;
        ATFSFollowSpline = null;
        ATFPFollowSpline = null;
        ARFFollowSpline = null;
        ARFSFollowSpline = null;
        ARFPFollowSpline = null;
        AIFStartDialog = null;
        AIFSStartDialog = null;
        ATFStartDialog = null;
        ATFSStartDialog = null;
        ATFPStartDialog = null;
        ARFStartDialog = null;
        ARFSStartDialog = null;
        ARFPStartDialog = null;
        AIFLookAtTarget = null;
        AIFSLookAtTarget = null;
        ATFLookAtTarget = null;
        ATFSLookAtTarget = null;
        ATFPLookAtTarget = null;
        ARFLookAtTarget = null;
        ARFSLookAtTarget = null;
        ARFPLookAtTarget = null;
        AIFWait = null;
        AIFSWait = null;
        ATFWait = null;
        ATFSWait = null;
        ATFPWait = null;
        ARFWait = null;
        ARFSWait = null;
        ARFPWait = null;
        AIFEndScene = null;
        AIFSEndScene = null;
        ATFEndScene = null;
        ATFSEndScene = null;
        ATFPEndScene = null;
        ARFEndScene = null;
        ARFSEndScene = null;
        ARFPEndScene = null;
        AIFTransitionCamera = null;
        AIFSTransitionCamera = null;
        ATFTransitionCamera = null;
        ATFSTransitionCamera = null;
        ATFPTransitionCamera = null;
        ARFTransitionCamera = null;
        ARFSTransitionCamera = null;
        ARFPTransitionCamera = null;
        AIFSendMessageToTarget = null;
        AIFSSendMessageToTarget = null;
        ATFSendMessageToTarget = null;
        ATFSSendMessageToTarget = null;
        ATFPSendMessageToTarget = null;
        ARFSendMessageToTarget = null;
        ARFSSendMessageToTarget = null;
        ARFPSendMessageToTarget = null;
    }
    
    /// <summary>
    /// Sequence cursor, 0 to 13 between calls. It moves forward by one only on a step's Success and
    /// returns to 0 in Reset0.
    /// </summary>
    int idx0 = 0;
    /// <summary>
    /// Runs the current step and turns its result into the sequence result. The cursor maps to step
    /// methods in this order: 0 Tick14, 1 Tick1, 2 Tick3, 3 Tick4, 4 Tick9, 5 Tick7, 6 Tick6, 7
    /// Tick2, 8 Tick5, 9 Tick8, 10 Tick10, 11 Tick11, 12 Tick12, 13 Tick13. A step's Success
    /// advances the cursor but still returns Running. The next step therefore starts on the next
    /// outer tick, and even a run in which no step reports Running takes fourteen ticks to finish.
    /// </summary>
    BehaveResult Tick0(IAgent agent, Tree sender, object data)
    {
        BehaveResult result;
        switch (idx0)
        {
            case 0:
                result = Tick14(agent, sender, data);
                break;
            case 1:
                result = Tick1(agent, sender, data);
                break;
            case 2:
                result = Tick3(agent, sender, data);
                break;
            case 3:
                result = Tick4(agent, sender, data);
                break;
            case 4:
                result = Tick9(agent, sender, data);
                break;
            case 5:
                result = Tick7(agent, sender, data);
                break;
            case 6:
                result = Tick6(agent, sender, data);
                break;
            case 7:
                result = Tick2(agent, sender, data);
                break;
            case 8:
                result = Tick5(agent, sender, data);
                break;
            case 9:
                result = Tick8(agent, sender, data);
                break;
            case 10:
                result = Tick10(agent, sender, data);
                break;
            case 11:
                result = Tick11(agent, sender, data);
                break;
            case 12:
                result = Tick12(agent, sender, data);
                break;
            case 13:
                result = Tick13(agent, sender, data);
                break;
            // A cursor outside 0 to 13 rewinds every step and reports Success without ticking
            // anything.
            default:
                Reset0(agent, sender, data);
                return BehaveResult.Success;
        }
        // Running falls through both cases to the final return and leaves the cursor where it is,
        // so the same step is ticked again next time.
        switch (result)
        {
            case BehaveResult.Success:
                // Example: the step at cursor 13 succeeds, idx0 becomes 14, and the check below
                // rewinds everything and reports Success. At cursor 7, idx0 would become 8 and the
                // method would report Running.
                idx0++;
                if (idx0 >= 14)
                {
                    Reset0(agent, sender, data);
                    return BehaveResult.Success;
                }
                return BehaveResult.Running;
            // Any step's Failure fails the whole sequence and rewinds it, so the next tick starts
            // again from cursor 0, not from the failed step.
            case BehaveResult.Failure:
                Reset0(agent, sender, data);
                return BehaveResult.Failure;	
        }
        return BehaveResult.Running;
    }
    /// <summary>
    /// Rewinds the cursor and resets all fourteen steps in cursor order, not just the ones that
    /// have run. Each step reset sets its init flag to true and calls sender.ResetAgent with that
    /// step's own parameters. Reset delegates therefore fire for every action ID in the sequence,
    /// several times for IDs used by more than one step.
    /// </summary>
    void Reset0(IAgent agent, Tree sender, object data)
    {
        idx0 = 0;
        Reset14(agent, sender, data);
        Reset1(agent, sender, data);
        Reset3(agent, sender, data);
        Reset4(agent, sender, data);
        Reset9(agent, sender, data);
        Reset7(agent, sender, data);
        Reset6(agent, sender, data);
        Reset2(agent, sender, data);
        Reset5(agent, sender, data);
        Reset8(agent, sender, data);
        Reset10(agent, sender, data);
        Reset11(agent, sender, data);
        Reset12(agent, sender, data);
        Reset13(agent, sender, data);
    }
    
    /// <summary>
    /// Step at cursor 1: ticks action 1 through the sender with string "0,0" and float 0. Calling
    /// sender.TickAgent rather than this tree's own method means the sender's TickAgent does the
    /// dispatch when another tree drives this one.
    /// </summary>
    BehaveResult Tick1(IAgent agent, Tree sender, object data)
    {
        BehaveResult result = sender.TickAgent(agent, 1, init1, sender, "0,0", 0f, data);
        // Recorded on the sender after the call, so during the call LastTickedAction still holds
        // the previous step's action.
        sender.LastTickedAction = 1;
        // Running clears the flag, so later ticks of this step skip the init delegate. Success or
        // Failure would set it true, and the reset below sets it true anyway.
        init1 = result != BehaveResult.Running;
        // On completion the step resets itself before reporting, so its reset delegate fires right
        // after its last tick. Tick0 resets it a second time only if the whole sequence ends.
        if (result == BehaveResult.Success)
        {
            Reset1(agent, sender, data);
            return BehaveResult.Success;
        }
        if (result == BehaveResult.Failure)
        {
            Reset1(agent, sender, data);
            return BehaveResult.Failure;
        }
        return BehaveResult.Running;
    }
    /// <summary>
    /// Re-arms the step and resets action 1 with the same string and float used for ticking, so a
    /// full-shape reset delegate sees matching arguments.
    /// </summary>
    void Reset1(IAgent agent, Tree sender, object data)
    {
        init1 = true;
        sender.ResetAgent(agent, 1, sender, "0,0", 0f, data);
    }
    /// <summary>
    /// Step at cursor 7: action 13 with string "4,Explode" and float 0. It runs after the action 11
    /// step at cursor 6 and before the action 4 step at cursor 8.
    /// </summary>
    BehaveResult Tick2(IAgent agent, Tree sender, object data)
    {
        BehaveResult result = sender.TickAgent(agent, 13, init2, sender, "4,Explode", 0f, data);
        sender.LastTickedAction = 13;
        init2 = result != BehaveResult.Running;
        if (result == BehaveResult.Success)
        {
            Reset2(agent, sender, data);
            return BehaveResult.Success;
        }
        if (result == BehaveResult.Failure)
        {
            Reset2(agent, sender, data);
            return BehaveResult.Failure;
        }
        return BehaveResult.Running;
    }
    /// <summary>
    /// Called after this step finishes and on every Reset0, so it also runs on sequence rewinds
    /// that happen before the step has ever ticked.
    /// </summary>
    void Reset2(IAgent agent, Tree sender, object data)
    {
        init2 = true;
        sender.ResetAgent(agent, 13, sender, "4,Explode", 0f, data);
    }
    /// <summary>
    /// Step at cursor 2: action 4 with an empty string and float 0.5. It shares action 4 with the
    /// cursor 8 step but has its own init flag, so each starts with an init call.
    /// </summary>
    BehaveResult Tick3(IAgent agent, Tree sender, object data)
    {
        BehaveResult result = sender.TickAgent(agent, 4, init3, sender, string.Empty, 0.5f, data);
        sender.LastTickedAction = 4;
        init3 = result != BehaveResult.Running;
        if (result == BehaveResult.Success)
        {
            Reset3(agent, sender, data);
            return BehaveResult.Success;
        }
        if (result == BehaveResult.Failure)
        {
            Reset3(agent, sender, data);
            return BehaveResult.Failure;
        }
        return BehaveResult.Running;
    }
    /// <summary>
    /// Re-arms the cursor 2 step. Its reset call uses float 0.5, while the cursor 8 step resets the
    /// same action with 2.5.
    /// </summary>
    void Reset3(IAgent agent, Tree sender, object data)
    {
        init3 = true;
        sender.ResetAgent(agent, 4, sender, string.Empty, 0.5f, data);
    }
    /// <summary>
    /// Step at cursor 3: action 3 with "0,1" and float 10.
    /// </summary>
    BehaveResult Tick4(IAgent agent, Tree sender, object data)
    {
        BehaveResult result = sender.TickAgent(agent, 3, init4, sender, "0,1", 10f, data);
        sender.LastTickedAction = 3;
        init4 = result != BehaveResult.Running;
        if (result == BehaveResult.Success)
        {
            Reset4(agent, sender, data);
            return BehaveResult.Success;
        }
        if (result == BehaveResult.Failure)
        {
            Reset4(agent, sender, data);
            return BehaveResult.Failure;
        }
        return BehaveResult.Running;
    }
    /// <summary>
    /// Resets action 3 with "0,1" and float 10, the same arguments the cursor 3 step ticks with.
    /// </summary>
    void Reset4(IAgent agent, Tree sender, object data)
    {
        init4 = true;
        sender.ResetAgent(agent, 3, sender, "0,1", 10f, data);
    }
    /// <summary>
    /// Step at cursor 8: action 4 with an empty string and float 2.5, immediately after the action
    /// 13 step at cursor 7.
    /// </summary>
    BehaveResult Tick5(IAgent agent, Tree sender, object data)
    {
        BehaveResult result = sender.TickAgent(agent, 4, init5, sender, string.Empty, 2.5f, data);
        sender.LastTickedAction = 4;
        init5 = result != BehaveResult.Running;
        if (result == BehaveResult.Success)
        {
            Reset5(agent, sender, data);
            return BehaveResult.Success;
        }
        if (result == BehaveResult.Failure)
        {
            Reset5(agent, sender, data);
            return BehaveResult.Failure;
        }
        return BehaveResult.Running;
    }
    /// <summary>
    /// Re-arms the cursor 8 step and resets action 4 with float 2.5.
    /// </summary>
    void Reset5(IAgent agent, Tree sender, object data)
    {
        init5 = true;
        sender.ResetAgent(agent, 4, sender, string.Empty, 2.5f, data);
    }
    /// <summary>
    /// Step at cursor 6: action 11 with "0,2" and float 1.5.
    /// </summary>
    BehaveResult Tick6(IAgent agent, Tree sender, object data)
    {
        BehaveResult result = sender.TickAgent(agent, 11, init6, sender, "0,2", 1.5f, data);
        sender.LastTickedAction = 11;
        init6 = result != BehaveResult.Running;
        if (result == BehaveResult.Success)
        {
            Reset6(agent, sender, data);
            return BehaveResult.Success;
        }
        if (result == BehaveResult.Failure)
        {
            Reset6(agent, sender, data);
            return BehaveResult.Failure;
        }
        return BehaveResult.Running;
    }
    /// <summary>
    /// Re-arms the cursor 6 step; action 11 is reset with "0,2".
    /// </summary>
    void Reset6(IAgent agent, Tree sender, object data)
    {
        init6 = true;
        sender.ResetAgent(agent, 11, sender, "0,2", 1.5f, data);
    }
    /// <summary>
    /// Step at cursor 5: action 2 with "0,UP" and float 0, the first use of action 2.
    /// </summary>
    BehaveResult Tick7(IAgent agent, Tree sender, object data)
    {
        BehaveResult result = sender.TickAgent(agent, 2, init7, sender, "0,UP", 0f, data);
        sender.LastTickedAction = 2;
        init7 = result != BehaveResult.Running;
        if (result == BehaveResult.Success)
        {
            Reset7(agent, sender, data);
            return BehaveResult.Success;
        }
        if (result == BehaveResult.Failure)
        {
            Reset7(agent, sender, data);
            return BehaveResult.Failure;
        }
        return BehaveResult.Running;
    }
    /// <summary>
    /// Re-arms the cursor 5 step and resets action 2 with "0,UP".
    /// </summary>
    void Reset7(IAgent agent, Tree sender, object data)
    {
        init7 = true;
        sender.ResetAgent(agent, 2, sender, "0,UP", 0f, data);
    }
    /// <summary>
    /// Step at cursor 9: action 11 with "0,3" and float 1.5, the second use of action 11.
    /// </summary>
    BehaveResult Tick8(IAgent agent, Tree sender, object data)
    {
        BehaveResult result = sender.TickAgent(agent, 11, init8, sender, "0,3", 1.5f, data);
        sender.LastTickedAction = 11;
        init8 = result != BehaveResult.Running;
        if (result == BehaveResult.Success)
        {
            Reset8(agent, sender, data);
            return BehaveResult.Success;
        }
        if (result == BehaveResult.Failure)
        {
            Reset8(agent, sender, data);
            return BehaveResult.Failure;
        }
        return BehaveResult.Running;
    }
    /// <summary>
    /// Re-arms the cursor 9 step; action 11 is reset with "0,3".
    /// </summary>
    void Reset8(IAgent agent, Tree sender, object data)
    {
        init8 = true;
        sender.ResetAgent(agent, 11, sender, "0,3", 1.5f, data);
    }
    /// <summary>
    /// Step at cursor 4: action 3 with "1,0" and float 10, directly after the cursor 3 step that
    /// passes "0,1".
    /// </summary>
    BehaveResult Tick9(IAgent agent, Tree sender, object data)
    {
        BehaveResult result = sender.TickAgent(agent, 3, init9, sender, "1,0", 10f, data);
        sender.LastTickedAction = 3;
        init9 = result != BehaveResult.Running;
        if (result == BehaveResult.Success)
        {
            Reset9(agent, sender, data);
            return BehaveResult.Success;
        }
        if (result == BehaveResult.Failure)
        {
            Reset9(agent, sender, data);
            return BehaveResult.Failure;
        }
        return BehaveResult.Running;
    }
    /// <summary>
    /// Re-arms the cursor 4 step and resets action 3 with "1,0" and float 10.
    /// </summary>
    void Reset9(IAgent agent, Tree sender, object data)
    {
        init9 = true;
        sender.ResetAgent(agent, 3, sender, "1,0", 10f, data);
    }
    /// <summary>
    /// Step at cursor 10: action 3 with "0,1" as at cursor 3, but float 0 instead of 10. A handler
    /// that ignores the float would treat the two steps alike.
    /// </summary>
    BehaveResult Tick10(IAgent agent, Tree sender, object data)
    {
        BehaveResult result = sender.TickAgent(agent, 3, init10, sender, "0,1", 0f, data);
        sender.LastTickedAction = 3;
        init10 = result != BehaveResult.Running;
        if (result == BehaveResult.Success)
        {
            Reset10(agent, sender, data);
            return BehaveResult.Success;
        }
        if (result == BehaveResult.Failure)
        {
            Reset10(agent, sender, data);
            return BehaveResult.Failure;
        }
        return BehaveResult.Running;
    }
    /// <summary>
    /// Re-arms the cursor 10 step. Action 3 is reset with float 0, unlike the cursor 3 reset.
    /// </summary>
    void Reset10(IAgent agent, Tree sender, object data)
    {
        init10 = true;
        sender.ResetAgent(agent, 3, sender, "0,1", 0f, data);
    }
    /// <summary>
    /// Step at cursor 11: action 3 with "1,0" and float 0, the float-0 counterpart of the cursor 4
    /// step.
    /// </summary>
    BehaveResult Tick11(IAgent agent, Tree sender, object data)
    {
        BehaveResult result = sender.TickAgent(agent, 3, init11, sender, "1,0", 0f, data);
        sender.LastTickedAction = 3;
        init11 = result != BehaveResult.Running;
        if (result == BehaveResult.Success)
        {
            Reset11(agent, sender, data);
            return BehaveResult.Success;
        }
        if (result == BehaveResult.Failure)
        {
            Reset11(agent, sender, data);
            return BehaveResult.Failure;
        }
        return BehaveResult.Running;
    }
    /// <summary>
    /// Re-arms the cursor 11 step with the same float-0 arguments it ticks with.
    /// </summary>
    void Reset11(IAgent agent, Tree sender, object data)
    {
        init11 = true;
        sender.ResetAgent(agent, 3, sender, "1,0", 0f, data);
    }
    /// <summary>
    /// Step at cursor 12: action 2 with "1,UP", the second use of action 2.
    /// </summary>
    BehaveResult Tick12(IAgent agent, Tree sender, object data)
    {
        BehaveResult result = sender.TickAgent(agent, 2, init12, sender, "1,UP", 0f, data);
        sender.LastTickedAction = 2;
        init12 = result != BehaveResult.Running;
        if (result == BehaveResult.Success)
        {
            Reset12(agent, sender, data);
            return BehaveResult.Success;
        }
        if (result == BehaveResult.Failure)
        {
            Reset12(agent, sender, data);
            return BehaveResult.Failure;
        }
        return BehaveResult.Running;
    }
    /// <summary>
    /// Re-arms the cursor 12 step and resets action 2 with "1,UP".
    /// </summary>
    void Reset12(IAgent agent, Tree sender, object data)
    {
        init12 = true;
        sender.ResetAgent(agent, 2, sender, "1,UP", 0f, data);
    }
    /// <summary>
    /// Step at cursor 13, the last: action 6 with an empty string and float 0. Its Success moves
    /// the cursor to 14, which Tick0 treats as the end of the sequence.
    /// </summary>
    BehaveResult Tick13(IAgent agent, Tree sender, object data)
    {
        BehaveResult result = sender.TickAgent(agent, 6, init13, sender, string.Empty, 0f, data);
        sender.LastTickedAction = 6;
        init13 = result != BehaveResult.Running;
        if (result == BehaveResult.Success)
        {
            Reset13(agent, sender, data);
            return BehaveResult.Success;
        }
        if (result == BehaveResult.Failure)
        {
            Reset13(agent, sender, data);
            return BehaveResult.Failure;
        }
        return BehaveResult.Running;
    }
    /// <summary>
    /// Re-arms the final step and resets action 6; on a sequence rewind this is the last reset
    /// Reset0 issues.
    /// </summary>
    void Reset13(IAgent agent, Tree sender, object data)
    {
        init13 = true;
        sender.ResetAgent(agent, 6, sender, string.Empty, 0f, data);
    }
    /// <summary>
    /// Step at cursor 0, the first one ticked: action 13 with "5,CloseDoors". Its method number
    /// does not match its position; Tick0's switch, not the numbering, sets the order.
    /// </summary>
    BehaveResult Tick14(IAgent agent, Tree sender, object data)
    {
        BehaveResult result = sender.TickAgent(agent, 13, init14, sender, "5,CloseDoors", 0f, data);
        sender.LastTickedAction = 13;
        init14 = result != BehaveResult.Running;
        if (result == BehaveResult.Success)
        {
            Reset14(agent, sender, data);
            return BehaveResult.Success;
        }
        if (result == BehaveResult.Failure)
        {
            Reset14(agent, sender, data);
            return BehaveResult.Failure;
        }
        return BehaveResult.Running;
    }
    /// <summary>
    /// This is also the first reset Reset0 performs, since Reset0 follows cursor order.
    /// </summary>
    void Reset14(IAgent agent, Tree sender, object data)
    {
        init14 = true;
        sender.ResetAgent(agent, 13, sender, "5,CloseDoors", 0f, data);
    }
}
