/*
 * Runs a fixed seven-step cutscene sequence as a Behave tree. Each tick advances the step index
 * idx0 through PlayAudio, LookAtTarget, PlayAnimation, StartDialog, a second PlayAnimation, Wait
 * and EndScene, and each step passes its action ID and parameters to sender.TickAgent. TickAgent
 * and ResetAgent route those calls to per-action delegates, trying a full-signature delegate, then
 * a single-argument one, then a property-bound one, and fall back to the agent's own Tick or Reset
 * when none is set. The delegates come from the SetInitForward, SetTickForward and SetResetForward
 * overloads, or from ReflectForwards, which finds them by name on a target object; the agent
 * constructors run it against the agent by default. Step state lives in idx0 and the init1 to
 * init7 flags, and Reset0 returns all of it to the start when the sequence ends, fails or the tree
 * is reset.
 */
using System;
using Behave.Runtime;
public class BTRealTimeCinemasLibraryC0T4 : Tree
{
    /// <summary>
    /// Value of Resources.Time captured at the start of each Tick; Reset leaves it unchanged, so it
    /// keeps the time of the most recent tick even after the tree resets.
    /// </summary>
    private float lastTickTime;
    /// <summary>
    /// Holds whichever of the last ticked action or decorator value was assigned most recently
    /// through the LastTickedAction or LastTickedDecorator setters; Reset does not clear it.
    /// </summary>
    private int lastTicked;
    /// <summary>
    /// Copy of the init flag from the latest TickAgent call, exposed through TickInit so a forward
    /// can tell whether the call it is serving is a step's first tick.
    /// </summary>
    private bool m_Init;

    /// <summary>
    /// Forward delegates, eight per action. AIF and AIFS are the full and single-argument init
    /// forwards. ATF, ATFS and ATFP are the full, single-argument and property tick forwards, and
    /// ARF, ARFS and ARFP are the matching reset forwards. After any non-null assignment through
    /// the setters, that delegate is the only non-null one in its group.
    /// </summary>
    private TickForward AIFStartDialog;
    private TickForwardShort AIFSStartDialog;
    private TickForward ATFStartDialog;
    private TickForwardShort ATFSStartDialog;
    private TickForwardProperty ATFPStartDialog;
    private ResetForward ARFStartDialog;
    private ResetForwardShort ARFSStartDialog;
    private ResetForwardProperty ARFPStartDialog;
    private TickForward AIFLookAtTarget;
    private TickForwardShort AIFSLookAtTarget;
    private TickForward ATFLookAtTarget;
    private TickForwardShort ATFSLookAtTarget;
    private TickForwardProperty ATFPLookAtTarget;
    private ResetForward ARFLookAtTarget;
    private ResetForwardShort ARFSLookAtTarget;
    private ResetForwardProperty ARFPLookAtTarget;
    private TickForward AIFWait;
    private TickForwardShort AIFSWait;
    private TickForward ATFWait;
    private TickForwardShort ATFSWait;
    private TickForwardProperty ATFPWait;
    private ResetForward ARFWait;
    private ResetForwardShort ARFSWait;
    private ResetForwardProperty ARFPWait;
    private TickForward AIFEndScene;
    private TickForwardShort AIFSEndScene;
    private TickForward ATFEndScene;
    private TickForwardShort ATFSEndScene;
    private TickForwardProperty ATFPEndScene;
    private ResetForward ARFEndScene;
    private ResetForwardShort ARFSEndScene;
    private ResetForwardProperty ARFPEndScene;
    private TickForward AIFPlayAnimation;
    private TickForwardShort AIFSPlayAnimation;
    private TickForward ATFPlayAnimation;
    private TickForwardShort ATFSPlayAnimation;
    private TickForwardProperty ATFPPlayAnimation;
    private ResetForward ARFPlayAnimation;
    private ResetForwardShort ARFSPlayAnimation;
    private ResetForwardProperty ARFPPlayAnimation;
    private TickForward AIFPlayAudio;
    private TickForwardShort AIFSPlayAudio;
    private TickForward ATFPlayAudio;
    private TickForwardShort ATFSPlayAudio;
    private TickForwardProperty ATFPPlayAudio;
    private ResetForward ARFPlayAudio;
    private ResetForwardShort ARFSPlayAudio;
    private ResetForwardProperty ARFPPlayAudio;
    /// <summary>
    /// Index of the sequence step Tick0 runs next, from 0 to 6. It advances by one on each step
    /// success and returns to 0 in Reset0; reaching 7 triggers that reset at once, so a larger
    /// value is never kept.
    /// </summary>
    private int idx0;
    /// <summary>
    /// Constructs the tree for an agent. It logs the load, passes the agent to the base Init and,
    /// when reflectAgent is true, binds forwards from the public instance members the agent's
    /// runtime type exposes, so an agent can supply action handlers just by giving them matching
    /// names.
    /// </summary>
    internal BTRealTimeCinemasLibraryC0T4(IAgent agent, bool reflectAgent)
        : base()
    {
        Resources.Log("AngryAnt Behave version 1.3 loading PestilenceDead...");
        base.Init(agent);
        if (reflectAgent)
        {
            this.ReflectForwards(agent);
        }
    }

    /// <summary>
    /// Convenience constructor that always reflects forwards from the agent.
    /// </summary>
    internal BTRealTimeCinemasLibraryC0T4(IAgent agent)
        : this(agent, true)
    {
    }

    /// <summary>
    /// Stays -1 in this class; ActiveComponent returns it unchanged.
    /// </summary>
    private int activeComponent = -1;

    /// <summary>
    /// Action ID of the TickAgent or ResetAgent call in progress, or -1 when none is running; every
    /// return path of those two methods puts it back to -1.
    /// </summary>
    private int activeID = -1;

    /// <summary>
    /// Context copied from the sender at each Tick and cleared to Unknown by Reset.
    /// </summary>
    private BLRealTimeCinemasLibrary.ContextType activeContext = BLRealTimeCinemasLibrary.ContextType.Unknown;

    /// <summary>
    /// Last action recorded through LastTickedAction, which every step sets on its sender after
    /// ticking; Reset puts it back to Unknown.
    /// </summary>
    private BLRealTimeCinemasLibrary.ActionType lastTickedAction = BLRealTimeCinemasLibrary.ActionType.Unknown;

    private BLRealTimeCinemasLibrary.DecoratorType lastTickedDecorator = BLRealTimeCinemasLibrary.DecoratorType.Unknown;

    /// <summary>
    /// Each initN flag belongs to one step of the sequence and is passed as the init argument of
    /// that step's TickAgent call. It starts true, drops to false while the step reports Running,
    /// and becomes true again once the step ends or is reset, so only the first tick of each run of
    /// a step is an init tick.
    /// </summary>
    private bool init1 = true;

    private bool init2 = true;

    private bool init3 = true;

    private bool init4 = true;

    private bool init5 = true;

    private bool init6 = true;

    private bool init7 = true;

    /// <summary>
    /// Parameterless constructor that only logs. Unlike the agent constructors it neither calls
    /// base Init nor binds forwards, so both are left to the caller.
    /// </summary>
    internal BTRealTimeCinemasLibraryC0T4()
        : base()
    {
        Resources.Log("AngryAnt Behave version 1.3 loading PestilenceDead...");
    }

    /// <summary>
    /// Exposes the context enum as its integer value, which is what the sender's ActiveContext
    /// supplies on the next Tick of a child tree.
    /// </summary>
    public override int ActiveContext
    {
        get
        {
            return (int)this.activeContext;
        }
    }

    /// <summary>
    /// Constant frequency of 5 reported to the runtime; nothing in this class reads it.
    /// </summary>
    public override float Frequency
    {
        get
        {
            return 5f;
        }
    }

    public override int ActiveID
    {
        get
        {
            return this.activeID;
        }
    }

    public override int LastTicked
    {
        get
        {
            return this.lastTicked;
        }
    }

    /// <summary>
    /// The setter stores the value as an action type and also copies it into lastTicked, so
    /// LastTicked follows whichever of this setter or the decorator setter ran last. The step
    /// methods call it on the sender after each leaf tick.
    /// </summary>
    public override int LastTickedAction
    {
        get
        {
            return (int)this.lastTickedAction;
        }

        set
        {
            this.lastTickedAction = (BLRealTimeCinemasLibrary.ActionType)value;
            this.lastTicked = (int)this.lastTickedAction;
        }
    }

    /// <summary>
    /// Mirror of LastTickedAction for decorators. No step in this tree assigns it, so it only
    /// changes when a caller sets it or Reset clears it.
    /// </summary>
    public override int LastTickedDecorator
    {
        get
        {
            return (int)this.lastTickedDecorator;
        }

        set
        {
            this.lastTickedDecorator = (BLRealTimeCinemasLibrary.DecoratorType)value;
            this.lastTicked = (int)this.lastTickedDecorator;
        }
    }

    public override float LastTickTime
    {
        get
        {
            return this.lastTickTime;
        }
    }

    /// <summary>
    /// Name used by ToString to identify this tree.
    /// </summary>
    public override string Name
    {
        get
        {
            return "Cinematics.PestilenceDead";
        }
    }

    public override string ToString()
    {
        return this.Name;
    }

    public override int ActiveComponent
    {
        get
        {
            return this.activeComponent;
        }
    }

    public override bool TickInit
    {
        get
        {
            return this.m_Init;
        }
    }

    public override bool DebugAvailable
    {
        get
        {
            return false;
        }
    }

    /// <summary>
    /// The tree carries no asset data, active asset component or reference tree, so these three
    /// accessors return null; DebugAvailable likewise reports false.
    /// </summary>
    public override object AssetData
    {
        get
        {
            return null;
        }
    }

    public override object ActiveAssetComponent
    {
        get
        {
            return null;
        }
    }

    public override object ActiveReferenceTree
    {
        get
        {
            return null;
        }
    }

    /// <summary>
    /// Entry point for one tick. It records the sender's context and the current time, runs one
    /// step of the sequence through Tick0 and, when the result is final and the tree ticked itself,
    /// resets the tree.
    /// </summary>
    public override BehaveResult Tick(IAgent agent, Tree sender, object data)
    {
        // The context comes from the sender, not from this tree, so a tree ticked by a parent
        // reports the parent's context through ActiveContext.
        this.activeContext = (BLRealTimeCinemasLibrary.ContextType)sender.ActiveContext;
        this.lastTickTime = Resources.Time;
        BehaveResult behaveResult = this.Tick0(agent, sender, data);
        // Only a self-ticked tree resets itself here on Success or Failure. When another tree is
        // the sender, the recorded action, decorator and context stay as they are and any such
        // reset is left to that sender; Tick0 has already returned the step state to the start in
        // either case.
        if (behaveResult != BehaveResult.Running && object.ReferenceEquals(sender, this))
        {
            this.Reset(agent, sender, data);
        }

        return behaveResult;
    }

    /// <summary>
    /// Clears the last ticked action, decorator and context to Unknown and returns the sequence to
    /// its first step; lastTicked and lastTickTime keep their values.
    /// </summary>
    public override void Reset(IAgent agent, Tree sender, object data)
    {
        this.lastTickedAction = BLRealTimeCinemasLibrary.ActionType.Unknown;
        this.lastTickedDecorator = BLRealTimeCinemasLibrary.DecoratorType.Unknown;
        this.activeContext = BLRealTimeCinemasLibrary.ContextType.Unknown;
        // Reset0 also calls ResetAgent for every step, so each action's reset forward or
        // agent.Reset runs even for steps that never ticked in this run.
        this.Reset0(agent, sender, data);
    }

    /// <summary>
    /// Dispatches a leaf tick for an action ID. For a known ID it first runs an init forward when
    /// init is true, then the first non-null tick forward in the order full, single-argument,
    /// property. An unknown ID, or a known one with no tick forward, falls through to agent.Tick.
    /// Example: for ID 2 with init true, only AIFSStartDialog set and it returning Running, that
    /// result is discarded and agent.Tick(sender, true) supplies the returned value.
    /// </summary>
    public override BehaveResult TickAgent(IAgent agent, int id, bool init, Tree sender, string stringParameter, float floatParameter, object data)
    {
        // activeID is readable through ActiveID while a forward runs, so a handler shared by
        // several actions can learn which action it was called for.
        this.activeID = id;
        this.m_Init = init;
        BehaveResult behResult;
        switch (id)
        {
            // ID 2 is StartDialog; the same init-then-tick pattern repeats for IDs 3, 4, 6, 7 and
            // 9.
            case 2:
                // Init forwards run only on a step's first tick. A Failure from the init forward
                // ends the call at once without running any tick forward; any other init result is
                // ignored and the tick stage still runs.
                if (init)
                {
                    // The full-signature init forward takes precedence, and the single-argument
                    // one is only tried when the full one is null. Init has no property form.
                    if (AIFStartDialog != null)
                    {
                        if (AIFStartDialog(sender, stringParameter, floatParameter, agent, data) == BehaveResult.Failure)
                        {
                            // Clearing activeID before the early return keeps ActiveID at -1 once
                            // the call is over.
                            this.activeID = -1;
                            return BehaveResult.Failure;
                        }
                    }
                    else if (AIFSStartDialog != null)
                    {
                        if (AIFSStartDialog(sender) == BehaveResult.Failure)
                        {
                            this.activeID = -1;
                            return BehaveResult.Failure;
                        }
                    }
                }

                // The full tick forward receives the step's string and float parameters, the agent
                // and data; the single-argument and property forwards never see those parameters.
                if (ATFStartDialog != null)
                {
                    behResult = ATFStartDialog(sender, stringParameter, floatParameter, agent, data);
                    // activeID is cleared before returning so ActiveID reads -1 between leaf
                    // calls.
                    this.activeID = -1;
                    return behResult;
                }

                if (ATFSStartDialog != null)
                {
                    behResult = ATFSStartDialog(sender);
                    this.activeID = -1;
                    return behResult;
                }

                // The property forward wraps a getter on the bound object, so it takes no
                // arguments and the property's current value alone decides the step's result.
                if (ATFPStartDialog != null)
                {
                    behResult = ATFPStartDialog();
                    this.activeID = -1;
                    return behResult;
                }

                // Reaching this break means no tick forward is bound for this action, so control
                // goes to the agent.Tick fallback below.
                break;
            case 3:
                if (init)
                {
                    if (AIFLookAtTarget != null)
                    {
                        if (AIFLookAtTarget(sender, stringParameter, floatParameter, agent, data) == BehaveResult.Failure)
                        {
                            this.activeID = -1;
                            return BehaveResult.Failure;
                        }
                    }
                    else if (AIFSLookAtTarget != null)
                    {
                        if (AIFSLookAtTarget(sender) == BehaveResult.Failure)
                        {
                            this.activeID = -1;
                            return BehaveResult.Failure;
                        }
                    }
                }

                if (ATFLookAtTarget != null)
                {
                    behResult = ATFLookAtTarget(sender, stringParameter, floatParameter, agent, data);
                    this.activeID = -1;
                    return behResult;
                }

                if (ATFSLookAtTarget != null)
                {
                    behResult = ATFSLookAtTarget(sender);
                    this.activeID = -1;
                    return behResult;
                }

                if (ATFPLookAtTarget != null)
                {
                    behResult = ATFPLookAtTarget();
                    this.activeID = -1;
                    return behResult;
                }

                break;
            // ID 4 is Wait, the only action this tree ticks with a nonzero float parameter.
            case 4:
                if (init)
                {
                    if (AIFWait != null)
                    {
                        if (AIFWait(sender, stringParameter, floatParameter, agent, data) == BehaveResult.Failure)
                        {
                            this.activeID = -1;
                            return BehaveResult.Failure;
                        }
                    }
                    else if (AIFSWait != null)
                    {
                        if (AIFSWait(sender) == BehaveResult.Failure)
                        {
                            this.activeID = -1;
                            return BehaveResult.Failure;
                        }
                    }
                }

                if (ATFWait != null)
                {
                    behResult = ATFWait(sender, stringParameter, floatParameter, agent, data);
                    this.activeID = -1;
                    return behResult;
                }

                if (ATFSWait != null)
                {
                    behResult = ATFSWait(sender);
                    this.activeID = -1;
                    return behResult;
                }

                if (ATFPWait != null)
                {
                    behResult = ATFPWait();
                    this.activeID = -1;
                    return behResult;
                }

                break;
            case 6:
                if (init)
                {
                    if (AIFEndScene != null)
                    {
                        if (AIFEndScene(sender, stringParameter, floatParameter, agent, data) == BehaveResult.Failure)
                        {
                            this.activeID = -1;
                            return BehaveResult.Failure;
                        }
                    }
                    else if (AIFSEndScene != null)
                    {
                        if (AIFSEndScene(sender) == BehaveResult.Failure)
                        {
                            this.activeID = -1;
                            return BehaveResult.Failure;
                        }
                    }
                }

                if (ATFEndScene != null)
                {
                    behResult = ATFEndScene(sender, stringParameter, floatParameter, agent, data);
                    this.activeID = -1;
                    return behResult;
                }

                if (ATFSEndScene != null)
                {
                    behResult = ATFSEndScene(sender);
                    this.activeID = -1;
                    return behResult;
                }

                if (ATFPEndScene != null)
                {
                    behResult = ATFPEndScene();
                    this.activeID = -1;
                    return behResult;
                }

                break;
            // ID 7 is PlayAnimation and is shared by two steps of the sequence, so its forwards
            // serve both steps and only the full-signature ones see which string parameter each
            // step passes.
            case 7:
                if (init)
                {
                    if (AIFPlayAnimation != null)
                    {
                        if (AIFPlayAnimation(sender, stringParameter, floatParameter, agent, data) == BehaveResult.Failure)
                        {
                            this.activeID = -1;
                            return BehaveResult.Failure;
                        }
                    }
                    else if (AIFSPlayAnimation != null)
                    {
                        if (AIFSPlayAnimation(sender) == BehaveResult.Failure)
                        {
                            this.activeID = -1;
                            return BehaveResult.Failure;
                        }
                    }
                }

                if (ATFPlayAnimation != null)
                {
                    behResult = ATFPlayAnimation(sender, stringParameter, floatParameter, agent, data);
                    this.activeID = -1;
                    return behResult;
                }

                if (ATFSPlayAnimation != null)
                {
                    behResult = ATFSPlayAnimation(sender);
                    this.activeID = -1;
                    return behResult;
                }

                if (ATFPPlayAnimation != null)
                {
                    behResult = ATFPPlayAnimation();
                    this.activeID = -1;
                    return behResult;
                }

                break;
            // ID 9 is PlayAudio, the action of the sequence's first step.
            case 9:
                if (init)
                {
                    if (AIFPlayAudio != null)
                    {
                        if (AIFPlayAudio(sender, stringParameter, floatParameter, agent, data) == BehaveResult.Failure)
                        {
                            this.activeID = -1;
                            return BehaveResult.Failure;
                        }
                    }
                    else if (AIFSPlayAudio != null)
                    {
                        if (AIFSPlayAudio(sender) == BehaveResult.Failure)
                        {
                            this.activeID = -1;
                            return BehaveResult.Failure;
                        }
                    }
                }

                if (ATFPlayAudio != null)
                {
                    behResult = ATFPlayAudio(sender, stringParameter, floatParameter, agent, data);
                    this.activeID = -1;
                    return behResult;
                }

                if (ATFSPlayAudio != null)
                {
                    behResult = ATFSPlayAudio(sender);
                    this.activeID = -1;
                    return behResult;
                }

                if (ATFPPlayAudio != null)
                {
                    behResult = ATFPPlayAudio();
                    this.activeID = -1;
                    return behResult;
                }

                break;
        }

        // Fallback for any ID without a tick forward, including IDs this tree does not use. The
        // agent itself handles the tick and receives only the sender and the init flag, not the
        // string or float parameters.
        behResult = agent.Tick(sender, init);
        this.activeID = -1;
        return behResult;
    }

    /// <summary>
    /// Dispatches a leaf reset for an action ID. It calls the first non-null reset forward in the
    /// order full, single-argument, property, or agent.Reset(sender) when none is bound or the ID
    /// is unknown. Reset forwards return nothing, so a reset reports no result to the caller.
    /// </summary>
    public override void ResetAgent(IAgent agent, int id, Tree sender, string stringParameter, float floatParameter, object data)
    {
        this.activeID = id;
        switch (id)
        {
            case 2:
                // Reset forward priority mirrors the tick order: full, then single-argument, then
                // property.
                if (ARFStartDialog != null)
                {
                    ARFStartDialog(sender, stringParameter, floatParameter, agent, data);
                    this.activeID = -1;
                    return;
                }

                if (ARFSStartDialog != null)
                {
                    ARFSStartDialog(sender);
                    this.activeID = -1;
                    return;
                }

                if (ARFPStartDialog != null)
                {
                    // A property reset forward is the property's setter, so resetting writes
                    // Success into that property on the bound object.
                    ARFPStartDialog(BehaveResult.Success);
                    this.activeID = -1;
                    return;
                }

                break;
            case 3:
                if (ARFLookAtTarget != null)
                {
                    ARFLookAtTarget(sender, stringParameter, floatParameter, agent, data);
                    this.activeID = -1;
                    return;
                }

                if (ARFSLookAtTarget != null)
                {
                    ARFSLookAtTarget(sender);
                    this.activeID = -1;
                    return;
                }

                if (ARFPLookAtTarget != null)
                {
                    ARFPLookAtTarget(BehaveResult.Success);
                    this.activeID = -1;
                    return;
                }

                break;
            case 4:
                if (ARFWait != null)
                {
                    ARFWait(sender, stringParameter, floatParameter, agent, data);
                    this.activeID = -1;
                    return;
                }

                if (ARFSWait != null)
                {
                    ARFSWait(sender);
                    this.activeID = -1;
                    return;
                }

                if (ARFPWait != null)
                {
                    ARFPWait(BehaveResult.Success);
                    this.activeID = -1;
                    return;
                }

                break;
            case 6:
                if (ARFEndScene != null)
                {
                    ARFEndScene(sender, stringParameter, floatParameter, agent, data);
                    this.activeID = -1;
                    return;
                }

                if (ARFSEndScene != null)
                {
                    ARFSEndScene(sender);
                    this.activeID = -1;
                    return;
                }

                if (ARFPEndScene != null)
                {
                    ARFPEndScene(BehaveResult.Success);
                    this.activeID = -1;
                    return;
                }

                break;
            case 7:
                if (ARFPlayAnimation != null)
                {
                    ARFPlayAnimation(sender, stringParameter, floatParameter, agent, data);
                    this.activeID = -1;
                    return;
                }

                if (ARFSPlayAnimation != null)
                {
                    ARFSPlayAnimation(sender);
                    this.activeID = -1;
                    return;
                }

                if (ARFPPlayAnimation != null)
                {
                    ARFPPlayAnimation(BehaveResult.Success);
                    this.activeID = -1;
                    return;
                }

                break;
            case 9:
                if (ARFPlayAudio != null)
                {
                    ARFPlayAudio(sender, stringParameter, floatParameter, agent, data);
                    this.activeID = -1;
                    return;
                }

                if (ARFSPlayAudio != null)
                {
                    ARFSPlayAudio(sender);
                    this.activeID = -1;
                    return;
                }

                if (ARFPPlayAudio != null)
                {
                    ARFPPlayAudio(BehaveResult.Success);
                    this.activeID = -1;
                    return;
                }

                break;
        }

        // Also reached for IDs outside the six handled above.
        agent.Reset(sender);
        this.activeID = -1;
        return;
    }

    /// <summary>
    /// Registers the full-signature init forward for an action ID. A non-null delegate clears the
    /// single-argument init forward for the same ID so TickAgent cannot run both.
    /// </summary>
    public override void SetInitForward(int id, TickForward init)
    {
        switch (id)
        {
            case 2:
                this.AIFStartDialog = init;
                // The other slot is only cleared for a non-null delegate, so setting null here
                // clears just this slot and can expose an older single-argument forward to
                // TickAgent.
                if (init != null)
                {
                    this.AIFSStartDialog = null;
                }

                return;
            case 3:
                this.AIFLookAtTarget = init;
                if (init != null)
                {
                    this.AIFSLookAtTarget = null;
                }

                return;
            case 4:
                this.AIFWait = init;
                if (init != null)
                {
                    this.AIFSWait = null;
                }

                return;
            case 6:
                this.AIFEndScene = init;
                if (init != null)
                {
                    this.AIFSEndScene = null;
                }

                return;
            case 7:
                this.AIFPlayAnimation = init;
                if (init != null)
                {
                    this.AIFSPlayAnimation = null;
                }

                return;
            case 9:
                this.AIFPlayAudio = init;
                if (init != null)
                {
                    this.AIFSPlayAudio = null;
                }

                return;
        }

        // Unknown IDs are not stored; the error message reports whether the library classifies the
        // ID as an action or a decorator.
        Resources.LogError("Unable to register init forward for ID " + id + " - IsAction: " + BLRealTimeCinemasLibrary.IsAction(id) + ", IsDecorator: " + BLRealTimeCinemasLibrary.IsDecorator(id) + ".");
        return;
    }

    /// <summary>
    /// Registers the full-signature tick forward. A non-null delegate clears both the
    /// single-argument and property tick forwards for that ID, keeping one tick handler per action.
    /// </summary>
    public override void SetTickForward(int id, TickForward tick)
    {
        switch (id)
        {
            case 2:
                this.ATFStartDialog = tick;
                if (tick != null)
                {
                    this.ATFSStartDialog = null;
                }

                // Clearing the property slot as well means a later call with a null TickForward
                // leaves no tick forward for the ID rather than reviving an older property
                // forward.
                if (tick != null)
                {
                    this.ATFPStartDialog = null;
                }

                return;
            case 3:
                this.ATFLookAtTarget = tick;
                if (tick != null)
                {
                    this.ATFSLookAtTarget = null;
                }

                if (tick != null)
                {
                    this.ATFPLookAtTarget = null;
                }

                return;
            case 4:
                this.ATFWait = tick;
                if (tick != null)
                {
                    this.ATFSWait = null;
                }

                if (tick != null)
                {
                    this.ATFPWait = null;
                }

                return;
            case 6:
                this.ATFEndScene = tick;
                if (tick != null)
                {
                    this.ATFSEndScene = null;
                }

                if (tick != null)
                {
                    this.ATFPEndScene = null;
                }

                return;
            case 7:
                this.ATFPlayAnimation = tick;
                if (tick != null)
                {
                    this.ATFSPlayAnimation = null;
                }

                if (tick != null)
                {
                    this.ATFPPlayAnimation = null;
                }

                return;
            case 9:
                this.ATFPlayAudio = tick;
                if (tick != null)
                {
                    this.ATFSPlayAudio = null;
                }

                if (tick != null)
                {
                    this.ATFPPlayAudio = null;
                }

                return;
        }

        Resources.LogError("Unable to register tick forward for ID " + id + " - IsAction: " + BLRealTimeCinemasLibrary.IsAction(id) + ", IsDecorator: " + BLRealTimeCinemasLibrary.IsDecorator(id) + ".");
        return;
    }

    /// <summary>
    /// Registers the full-signature reset forward with the same clearing rule: a non-null delegate
    /// removes the single-argument and property reset forwards for that ID, while null clears just
    /// this slot.
    /// </summary>
    public override void SetResetForward(int id, ResetForward reset)
    {
        switch (id)
        {
            case 2:
                this.ARFStartDialog = reset;
                if (reset != null)
                {
                    this.ARFSStartDialog = null;
                }

                if (reset != null)
                {
                    this.ARFPStartDialog = null;
                }

                return;
            case 3:
                this.ARFLookAtTarget = reset;
                if (reset != null)
                {
                    this.ARFSLookAtTarget = null;
                }

                if (reset != null)
                {
                    this.ARFPLookAtTarget = null;
                }

                return;
            case 4:
                this.ARFWait = reset;
                if (reset != null)
                {
                    this.ARFSWait = null;
                }

                if (reset != null)
                {
                    this.ARFPWait = null;
                }

                return;
            case 6:
                this.ARFEndScene = reset;
                if (reset != null)
                {
                    this.ARFSEndScene = null;
                }

                if (reset != null)
                {
                    this.ARFPEndScene = null;
                }

                return;
            case 7:
                this.ARFPlayAnimation = reset;
                if (reset != null)
                {
                    this.ARFSPlayAnimation = null;
                }

                if (reset != null)
                {
                    this.ARFPPlayAnimation = null;
                }

                return;
            case 9:
                this.ARFPlayAudio = reset;
                if (reset != null)
                {
                    this.ARFSPlayAudio = null;
                }

                if (reset != null)
                {
                    this.ARFPPlayAudio = null;
                }

                return;
        }

        Resources.LogError("Unable to register reset forward for ID " + id + " - IsAction: " + BLRealTimeCinemasLibrary.IsAction(id) + ", IsDecorator: " + BLRealTimeCinemasLibrary.IsDecorator(id) + ".");
        return;
    }

    /// <summary>
    /// Single-argument init overload. A non-null delegate clears the full init forward, which
    /// TickAgent would otherwise call first, hiding this one.
    /// </summary>
    public override void SetInitForward(int id, TickForwardShort init)
    {
        switch (id)
        {
            case 2:
                this.AIFSStartDialog = init;
                if (init != null)
                {
                    this.AIFStartDialog = null;
                }

                return;
            case 3:
                this.AIFSLookAtTarget = init;
                if (init != null)
                {
                    this.AIFLookAtTarget = null;
                }

                return;
            case 4:
                this.AIFSWait = init;
                if (init != null)
                {
                    this.AIFWait = null;
                }

                return;
            case 6:
                this.AIFSEndScene = init;
                if (init != null)
                {
                    this.AIFEndScene = null;
                }

                return;
            case 7:
                this.AIFSPlayAnimation = init;
                if (init != null)
                {
                    this.AIFPlayAnimation = null;
                }

                return;
            case 9:
                this.AIFSPlayAudio = init;
                if (init != null)
                {
                    this.AIFPlayAudio = null;
                }

                return;
        }

        Resources.LogError("Unable to register init forward for ID " + id + " - IsAction: " + BLRealTimeCinemasLibrary.IsAction(id) + ", IsDecorator: " + BLRealTimeCinemasLibrary.IsDecorator(id) + ".");
        return;
    }

    /// <summary>
    /// Single-argument tick overload. A non-null delegate clears the full and property tick
    /// forwards for that ID, so this one is what TickAgent runs.
    /// </summary>
    public override void SetTickForward(int id, TickForwardShort tick)
    {
        switch (id)
        {
            case 2:
                this.ATFSStartDialog = tick;
                if (tick != null)
                {
                    this.ATFStartDialog = null;
                }

                if (tick != null)
                {
                    this.ATFPStartDialog = null;
                }

                return;
            case 3:
                this.ATFSLookAtTarget = tick;
                if (tick != null)
                {
                    this.ATFLookAtTarget = null;
                }

                if (tick != null)
                {
                    this.ATFPLookAtTarget = null;
                }

                return;
            case 4:
                this.ATFSWait = tick;
                if (tick != null)
                {
                    this.ATFWait = null;
                }

                if (tick != null)
                {
                    this.ATFPWait = null;
                }

                return;
            case 6:
                this.ATFSEndScene = tick;
                if (tick != null)
                {
                    this.ATFEndScene = null;
                }

                if (tick != null)
                {
                    this.ATFPEndScene = null;
                }

                return;
            case 7:
                this.ATFSPlayAnimation = tick;
                if (tick != null)
                {
                    this.ATFPlayAnimation = null;
                }

                if (tick != null)
                {
                    this.ATFPPlayAnimation = null;
                }

                return;
            case 9:
                this.ATFSPlayAudio = tick;
                if (tick != null)
                {
                    this.ATFPlayAudio = null;
                }

                if (tick != null)
                {
                    this.ATFPPlayAudio = null;
                }

                return;
        }

        Resources.LogError("Unable to register tick forward for ID " + id + " - IsAction: " + BLRealTimeCinemasLibrary.IsAction(id) + ", IsDecorator: " + BLRealTimeCinemasLibrary.IsDecorator(id) + ".");
        return;
    }

    /// <summary>
    /// Single-argument reset overload with the same rule: a non-null delegate clears the full and
    /// property reset forwards, making this the one ResetAgent calls.
    /// </summary>
    public override void SetResetForward(int id, ResetForwardShort reset)
    {
        switch (id)
        {
            case 2:
                this.ARFSStartDialog = reset;
                if (reset != null)
                {
                    this.ARFStartDialog = null;
                }

                if (reset != null)
                {
                    this.ARFPStartDialog = null;
                }

                return;
            case 3:
                this.ARFSLookAtTarget = reset;
                if (reset != null)
                {
                    this.ARFLookAtTarget = null;
                }

                if (reset != null)
                {
                    this.ARFPLookAtTarget = null;
                }

                return;
            case 4:
                this.ARFSWait = reset;
                if (reset != null)
                {
                    this.ARFWait = null;
                }

                if (reset != null)
                {
                    this.ARFPWait = null;
                }

                return;
            case 6:
                this.ARFSEndScene = reset;
                if (reset != null)
                {
                    this.ARFEndScene = null;
                }

                if (reset != null)
                {
                    this.ARFPEndScene = null;
                }

                return;
            case 7:
                this.ARFSPlayAnimation = reset;
                if (reset != null)
                {
                    this.ARFPlayAnimation = null;
                }

                if (reset != null)
                {
                    this.ARFPPlayAnimation = null;
                }

                return;
            case 9:
                this.ARFSPlayAudio = reset;
                if (reset != null)
                {
                    this.ARFPlayAudio = null;
                }

                if (reset != null)
                {
                    this.ARFPPlayAudio = null;
                }

                return;
        }

        Resources.LogError("Unable to register reset forward for ID " + id + " - IsAction: " + BLRealTimeCinemasLibrary.IsAction(id) + ", IsDecorator: " + BLRealTimeCinemasLibrary.IsDecorator(id) + ".");
        return;
    }

    /// <summary>
    /// Property tick overload. A non-null getter delegate clears the full and single-argument tick
    /// forwards, because TickAgent only reaches the property form when both are null.
    /// </summary>
    public override void SetTickForward(int id, TickForwardProperty tick)
    {
        switch (id)
        {
            case 2:
                this.ATFPStartDialog = tick;
                if (tick != null)
                {
                    this.ATFStartDialog = null;
                }

                if (tick != null)
                {
                    this.ATFSStartDialog = null;
                }

                return;
            case 3:
                this.ATFPLookAtTarget = tick;
                if (tick != null)
                {
                    this.ATFLookAtTarget = null;
                }

                if (tick != null)
                {
                    this.ATFSLookAtTarget = null;
                }

                return;
            case 4:
                this.ATFPWait = tick;
                if (tick != null)
                {
                    this.ATFWait = null;
                }

                if (tick != null)
                {
                    this.ATFSWait = null;
                }

                return;
            case 6:
                this.ATFPEndScene = tick;
                if (tick != null)
                {
                    this.ATFEndScene = null;
                }

                if (tick != null)
                {
                    this.ATFSEndScene = null;
                }

                return;
            case 7:
                this.ATFPPlayAnimation = tick;
                if (tick != null)
                {
                    this.ATFPlayAnimation = null;
                }

                if (tick != null)
                {
                    this.ATFSPlayAnimation = null;
                }

                return;
            case 9:
                this.ATFPPlayAudio = tick;
                if (tick != null)
                {
                    this.ATFPlayAudio = null;
                }

                if (tick != null)
                {
                    this.ATFSPlayAudio = null;
                }

                return;
        }

        Resources.LogError("Unable to register tick forward for ID " + id + " - IsAction: " + BLRealTimeCinemasLibrary.IsAction(id) + ", IsDecorator: " + BLRealTimeCinemasLibrary.IsDecorator(id) + ".");
        return;
    }

    /// <summary>
    /// Property reset overload. A non-null setter delegate clears the full and single-argument
    /// reset forwards so that ResetAgent reaches it.
    /// </summary>
    public override void SetResetForward(int id, ResetForwardProperty reset)
    {
        switch (id)
        {
            case 2:
                this.ARFPStartDialog = reset;
                if (reset != null)
                {
                    this.ARFStartDialog = null;
                }

                if (reset != null)
                {
                    this.ARFSStartDialog = null;
                }

                return;
            case 3:
                this.ARFPLookAtTarget = reset;
                if (reset != null)
                {
                    this.ARFLookAtTarget = null;
                }

                if (reset != null)
                {
                    this.ARFSLookAtTarget = null;
                }

                return;
            case 4:
                this.ARFPWait = reset;
                if (reset != null)
                {
                    this.ARFWait = null;
                }

                if (reset != null)
                {
                    this.ARFSWait = null;
                }

                return;
            case 6:
                this.ARFPEndScene = reset;
                if (reset != null)
                {
                    this.ARFEndScene = null;
                }

                if (reset != null)
                {
                    this.ARFSEndScene = null;
                }

                return;
            case 7:
                this.ARFPPlayAnimation = reset;
                if (reset != null)
                {
                    this.ARFPlayAnimation = null;
                }

                if (reset != null)
                {
                    this.ARFSPlayAnimation = null;
                }

                return;
            case 9:
                this.ARFPPlayAudio = reset;
                if (reset != null)
                {
                    this.ARFPlayAudio = null;
                }

                if (reset != null)
                {
                    this.ARFSPlayAudio = null;
                }

                return;
        }

        Resources.LogError("Unable to register reset forward for ID " + id + " - IsAction: " + BLRealTimeCinemasLibrary.IsAction(id) + ", IsDecorator: " + BLRealTimeCinemasLibrary.IsDecorator(id) + ".");
        return;
    }

    /// <summary>
    /// Binds forwards for all six actions by reflecting over the target's public instance members.
    /// For each action X it first looks for InitXAction, TickXAction and ResetXAction taking (Tree,
    /// string, float, IAgent, object). For any still missing it looks for a version taking only
    /// Tree, and finally for a BehaveResult property named XAction whose getter can stand in for a
    /// missing tick method and whose setter for a missing reset method. Found members are bound
    /// through the Set overloads, so each binding clears the other variants for that action.
    /// </summary>
    public override void ReflectForwards(object target)
    {
        // A null target binds nothing and leaves any existing forwards unchanged.
        if (target == null)
        {
            return;
        }

        // Lookups run on the runtime type, so public members of a derived agent class are found
        // even when the reference is typed as IAgent.
        global::System.Type type = target.GetType();
        global::System.Reflection.MethodInfo initMethod;
        global::System.Reflection.MethodInfo tickMethod;
        global::System.Reflection.MethodInfo resetMethod;
        global::System.Reflection.PropertyInfo propertyBindInfo;
        // These flags record which form was found for the current action: the Method flags mark
        // the Tree-only fallback and the Property flags mark a property accessor. They choose the
        // delegate type at bind time and are cleared before each following action because the
        // locals are reused.
        bool initMethodFlags = false;
        bool tickMethodFlags = false;
        bool resetMethodFlags = false;
        bool tickPropertyFlags = false;
        bool resetPropertyFlags = false;
        // Looks for the full-signature init method; the result is null when the type has no public
        // instance method of that name and parameter list.
        initMethod = type.GetMethod("InitStartDialogAction", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.InvokeMethod, null, new global::System.Type[] { typeof(Tree), typeof(string), typeof(float), typeof(IAgent), typeof(object) }, null);
        // A method with the right parameters but another return type cannot back a TickForward, so
        // it is dropped here and the Tree-only form is tried instead.
        if (initMethod != null && initMethod.ReturnType != typeof(BehaveResult))
        {
            initMethod = null;
        }

        // The tick method goes through the same checks and must also return BehaveResult.
        tickMethod = type.GetMethod("TickStartDialogAction", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.InvokeMethod, null, new global::System.Type[] { typeof(Tree), typeof(string), typeof(float), typeof(IAgent), typeof(object) }, null);
        if (tickMethod != null && tickMethod.ReturnType != typeof(BehaveResult))
        {
            tickMethod = null;
        }

        resetMethod = type.GetMethod("ResetStartDialogAction", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.InvokeMethod, null, new global::System.Type[] { typeof(Tree), typeof(string), typeof(float), typeof(IAgent), typeof(object) }, null);
        // Reset methods must return void to match ResetForward.
        if (resetMethod != null && resetMethod.ReturnType != typeof(void))
        {
            resetMethod = null;
        }

        // The Tree-only lookups only run for kinds not found above, so a type offering both forms
        // under the same name binds the full one.
        if (initMethod == null)
        {
            initMethod = type.GetMethod("InitStartDialogAction", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.InvokeMethod, null, new global::System.Type[] { typeof(Tree) }, null);
            if (initMethod != null && initMethod.ReturnType != typeof(BehaveResult))
            {
                initMethod = null;
            }

            // initMethodFlags is true only when the Tree-only method was found, which later
            // selects TickForwardShort over TickForward.
            initMethodFlags = initMethod != null;
        }

        if (tickMethod == null)
        {
            tickMethod = type.GetMethod("TickStartDialogAction", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.InvokeMethod, null, new global::System.Type[] { typeof(Tree) }, null);
            if (tickMethod != null && tickMethod.ReturnType != typeof(BehaveResult))
            {
                tickMethod = null;
            }

            // tickMethodFlags marks a Tree-only tick method, bound later as TickForwardShort.
            tickMethodFlags = tickMethod != null;
        }

        if (resetMethod == null)
        {
            resetMethod = type.GetMethod("ResetStartDialogAction", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.InvokeMethod, null, new global::System.Type[] { typeof(Tree) }, null);
            if (resetMethod != null && resetMethod.ReturnType != typeof(void))
            {
                resetMethod = null;
            }

            // resetMethodFlags marks a Tree-only reset method, bound later as ResetForwardShort.
            resetMethodFlags = resetMethod != null;
        }

        // Property fallback: only a public, non-indexed instance property of type BehaveResult
        // named StartDialogAction qualifies, and it is consulted only for tick and reset. Init has
        // no property form, so an init method must exist for init to be forwarded.
        propertyBindInfo = type.GetProperty("StartDialogAction", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.InvokeMethod, null, typeof(BehaveResult), new global::System.Type[0], null);
        if (propertyBindInfo != null)
        {
            if (tickMethod == null)
            {
                // The getter becomes a TickForwardProperty, so each tick reads the property.
                // GetGetMethod returns null when there is no public getter, in which case no tick
                // forward is bound.
                tickMethod = propertyBindInfo.GetGetMethod();
                tickPropertyFlags = true;
            }

            if (resetMethod == null)
            {
                // The setter becomes a ResetForwardProperty. Without a public setter this is null
                // and reset stays unbound even though resetPropertyFlags is set.
                resetMethod = propertyBindInfo.GetSetMethod();
                resetPropertyFlags = true;
            }
        }

        // Binding only happens for members that were found. An action with nothing found keeps
        // whatever forwards it already had, so reflecting onto an object that lacks a method does
        // not clear an earlier binding.
        if (initMethod != null)
        {
            if (initMethodFlags)
            {
                // ID 2 here must match the StartDialog case in TickAgent. Delegate.CreateDelegate
                // throws if the method does not fit the delegate type.
                this.SetInitForward(2, (TickForwardShort)global::System.Delegate.CreateDelegate(typeof(TickForwardShort), target, initMethod));
            }
            else
            {
                // Otherwise the full-signature method is bound as TickForward and receives the
                // step's string and float parameters on each init.
                this.SetInitForward(2, (TickForward)global::System.Delegate.CreateDelegate(typeof(TickForward), target, initMethod));
            }
        }

        if (tickMethod != null)
        {
            // The property flag is checked first; it can only be set when no tick method was
            // found, so it never overrides a method.
            if (tickPropertyFlags)
            {
                this.SetTickForward(2, (TickForwardProperty)global::System.Delegate.CreateDelegate(typeof(TickForwardProperty), target, tickMethod));
            }
            else if (tickMethodFlags)
            {
                this.SetTickForward(2, (TickForwardShort)global::System.Delegate.CreateDelegate(typeof(TickForwardShort), target, tickMethod));
            }
            else
            {
                this.SetTickForward(2, (TickForward)global::System.Delegate.CreateDelegate(typeof(TickForward), target, tickMethod));
            }
        }

        if (resetMethod != null)
        {
            if (resetPropertyFlags)
            {
                // ResetForwardProperty wraps the setter, which ResetAgent calls with Success.
                this.SetResetForward(2, (ResetForwardProperty)global::System.Delegate.CreateDelegate(typeof(ResetForwardProperty), target, resetMethod));
            }
            else if (resetMethodFlags)
            {
                this.SetResetForward(2, (ResetForwardShort)global::System.Delegate.CreateDelegate(typeof(ResetForwardShort), target, resetMethod));
            }
            else
            {
                this.SetResetForward(2, (ResetForward)global::System.Delegate.CreateDelegate(typeof(ResetForward), target, resetMethod));
            }
        }

        // The flags are cleared so that LookAtTarget's choice of delegate types does not inherit
        // StartDialog's results; the same lookup and bind sequence then runs for ID 3.
        initMethodFlags = false;
        tickMethodFlags = false;
        resetMethodFlags = false;
        tickPropertyFlags = false;
        resetPropertyFlags = false;
        initMethod = type.GetMethod("InitLookAtTargetAction", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.InvokeMethod, null, new global::System.Type[] { typeof(Tree), typeof(string), typeof(float), typeof(IAgent), typeof(object) }, null);
        if (initMethod != null && initMethod.ReturnType != typeof(BehaveResult))
        {
            initMethod = null;
        }

        tickMethod = type.GetMethod("TickLookAtTargetAction", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.InvokeMethod, null, new global::System.Type[] { typeof(Tree), typeof(string), typeof(float), typeof(IAgent), typeof(object) }, null);
        if (tickMethod != null && tickMethod.ReturnType != typeof(BehaveResult))
        {
            tickMethod = null;
        }

        resetMethod = type.GetMethod("ResetLookAtTargetAction", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.InvokeMethod, null, new global::System.Type[] { typeof(Tree), typeof(string), typeof(float), typeof(IAgent), typeof(object) }, null);
        if (resetMethod != null && resetMethod.ReturnType != typeof(void))
        {
            resetMethod = null;
        }

        if (initMethod == null)
        {
            initMethod = type.GetMethod("InitLookAtTargetAction", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.InvokeMethod, null, new global::System.Type[] { typeof(Tree) }, null);
            if (initMethod != null && initMethod.ReturnType != typeof(BehaveResult))
            {
                initMethod = null;
            }

            initMethodFlags = initMethod != null;
        }

        if (tickMethod == null)
        {
            tickMethod = type.GetMethod("TickLookAtTargetAction", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.InvokeMethod, null, new global::System.Type[] { typeof(Tree) }, null);
            if (tickMethod != null && tickMethod.ReturnType != typeof(BehaveResult))
            {
                tickMethod = null;
            }

            tickMethodFlags = tickMethod != null;
        }

        if (resetMethod == null)
        {
            resetMethod = type.GetMethod("ResetLookAtTargetAction", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.InvokeMethod, null, new global::System.Type[] { typeof(Tree) }, null);
            if (resetMethod != null && resetMethod.ReturnType != typeof(void))
            {
                resetMethod = null;
            }

            resetMethodFlags = resetMethod != null;
        }

        propertyBindInfo = type.GetProperty("LookAtTargetAction", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.InvokeMethod, null, typeof(BehaveResult), new global::System.Type[0], null);
        if (propertyBindInfo != null)
        {
            if (tickMethod == null)
            {
                tickMethod = propertyBindInfo.GetGetMethod();
                tickPropertyFlags = true;
            }

            if (resetMethod == null)
            {
                resetMethod = propertyBindInfo.GetSetMethod();
                resetPropertyFlags = true;
            }
        }

        if (initMethod != null)
        {
            if (initMethodFlags)
            {
                this.SetInitForward(3, (TickForwardShort)global::System.Delegate.CreateDelegate(typeof(TickForwardShort), target, initMethod));
            }
            else
            {
                this.SetInitForward(3, (TickForward)global::System.Delegate.CreateDelegate(typeof(TickForward), target, initMethod));
            }
        }

        if (tickMethod != null)
        {
            if (tickPropertyFlags)
            {
                this.SetTickForward(3, (TickForwardProperty)global::System.Delegate.CreateDelegate(typeof(TickForwardProperty), target, tickMethod));
            }
            else if (tickMethodFlags)
            {
                this.SetTickForward(3, (TickForwardShort)global::System.Delegate.CreateDelegate(typeof(TickForwardShort), target, tickMethod));
            }
            else
            {
                this.SetTickForward(3, (TickForward)global::System.Delegate.CreateDelegate(typeof(TickForward), target, tickMethod));
            }
        }

        if (resetMethod != null)
        {
            if (resetPropertyFlags)
            {
                this.SetResetForward(3, (ResetForwardProperty)global::System.Delegate.CreateDelegate(typeof(ResetForwardProperty), target, resetMethod));
            }
            else if (resetMethodFlags)
            {
                this.SetResetForward(3, (ResetForwardShort)global::System.Delegate.CreateDelegate(typeof(ResetForwardShort), target, resetMethod));
            }
            else
            {
                this.SetResetForward(3, (ResetForward)global::System.Delegate.CreateDelegate(typeof(ResetForward), target, resetMethod));
            }
        }

        // Cleared again so that Wait, bound to ID 4, starts the same lookup with fresh flags.
        initMethodFlags = false;
        tickMethodFlags = false;
        resetMethodFlags = false;
        tickPropertyFlags = false;
        resetPropertyFlags = false;
        initMethod = type.GetMethod("InitWaitAction", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.InvokeMethod, null, new global::System.Type[] { typeof(Tree), typeof(string), typeof(float), typeof(IAgent), typeof(object) }, null);
        if (initMethod != null && initMethod.ReturnType != typeof(BehaveResult))
        {
            initMethod = null;
        }

        tickMethod = type.GetMethod("TickWaitAction", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.InvokeMethod, null, new global::System.Type[] { typeof(Tree), typeof(string), typeof(float), typeof(IAgent), typeof(object) }, null);
        if (tickMethod != null && tickMethod.ReturnType != typeof(BehaveResult))
        {
            tickMethod = null;
        }

        resetMethod = type.GetMethod("ResetWaitAction", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.InvokeMethod, null, new global::System.Type[] { typeof(Tree), typeof(string), typeof(float), typeof(IAgent), typeof(object) }, null);
        if (resetMethod != null && resetMethod.ReturnType != typeof(void))
        {
            resetMethod = null;
        }

        if (initMethod == null)
        {
            initMethod = type.GetMethod("InitWaitAction", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.InvokeMethod, null, new global::System.Type[] { typeof(Tree) }, null);
            if (initMethod != null && initMethod.ReturnType != typeof(BehaveResult))
            {
                initMethod = null;
            }

            initMethodFlags = initMethod != null;
        }

        if (tickMethod == null)
        {
            tickMethod = type.GetMethod("TickWaitAction", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.InvokeMethod, null, new global::System.Type[] { typeof(Tree) }, null);
            if (tickMethod != null && tickMethod.ReturnType != typeof(BehaveResult))
            {
                tickMethod = null;
            }

            tickMethodFlags = tickMethod != null;
        }

        if (resetMethod == null)
        {
            resetMethod = type.GetMethod("ResetWaitAction", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.InvokeMethod, null, new global::System.Type[] { typeof(Tree) }, null);
            if (resetMethod != null && resetMethod.ReturnType != typeof(void))
            {
                resetMethod = null;
            }

            resetMethodFlags = resetMethod != null;
        }

        propertyBindInfo = type.GetProperty("WaitAction", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.InvokeMethod, null, typeof(BehaveResult), new global::System.Type[0], null);
        if (propertyBindInfo != null)
        {
            if (tickMethod == null)
            {
                tickMethod = propertyBindInfo.GetGetMethod();
                tickPropertyFlags = true;
            }

            if (resetMethod == null)
            {
                resetMethod = propertyBindInfo.GetSetMethod();
                resetPropertyFlags = true;
            }
        }

        if (initMethod != null)
        {
            if (initMethodFlags)
            {
                this.SetInitForward(4, (TickForwardShort)global::System.Delegate.CreateDelegate(typeof(TickForwardShort), target, initMethod));
            }
            else
            {
                this.SetInitForward(4, (TickForward)global::System.Delegate.CreateDelegate(typeof(TickForward), target, initMethod));
            }
        }

        if (tickMethod != null)
        {
            if (tickPropertyFlags)
            {
                this.SetTickForward(4, (TickForwardProperty)global::System.Delegate.CreateDelegate(typeof(TickForwardProperty), target, tickMethod));
            }
            else if (tickMethodFlags)
            {
                this.SetTickForward(4, (TickForwardShort)global::System.Delegate.CreateDelegate(typeof(TickForwardShort), target, tickMethod));
            }
            else
            {
                this.SetTickForward(4, (TickForward)global::System.Delegate.CreateDelegate(typeof(TickForward), target, tickMethod));
            }
        }

        if (resetMethod != null)
        {
            if (resetPropertyFlags)
            {
                this.SetResetForward(4, (ResetForwardProperty)global::System.Delegate.CreateDelegate(typeof(ResetForwardProperty), target, resetMethod));
            }
            else if (resetMethodFlags)
            {
                this.SetResetForward(4, (ResetForwardShort)global::System.Delegate.CreateDelegate(typeof(ResetForwardShort), target, resetMethod));
            }
            else
            {
                this.SetResetForward(4, (ResetForward)global::System.Delegate.CreateDelegate(typeof(ResetForward), target, resetMethod));
            }
        }

        // Cleared again for EndScene, whose members are bound to ID 6.
        initMethodFlags = false;
        tickMethodFlags = false;
        resetMethodFlags = false;
        tickPropertyFlags = false;
        resetPropertyFlags = false;
        initMethod = type.GetMethod("InitEndSceneAction", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.InvokeMethod, null, new global::System.Type[] { typeof(Tree), typeof(string), typeof(float), typeof(IAgent), typeof(object) }, null);
        if (initMethod != null && initMethod.ReturnType != typeof(BehaveResult))
        {
            initMethod = null;
        }

        tickMethod = type.GetMethod("TickEndSceneAction", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.InvokeMethod, null, new global::System.Type[] { typeof(Tree), typeof(string), typeof(float), typeof(IAgent), typeof(object) }, null);
        if (tickMethod != null && tickMethod.ReturnType != typeof(BehaveResult))
        {
            tickMethod = null;
        }

        resetMethod = type.GetMethod("ResetEndSceneAction", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.InvokeMethod, null, new global::System.Type[] { typeof(Tree), typeof(string), typeof(float), typeof(IAgent), typeof(object) }, null);
        if (resetMethod != null && resetMethod.ReturnType != typeof(void))
        {
            resetMethod = null;
        }

        if (initMethod == null)
        {
            initMethod = type.GetMethod("InitEndSceneAction", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.InvokeMethod, null, new global::System.Type[] { typeof(Tree) }, null);
            if (initMethod != null && initMethod.ReturnType != typeof(BehaveResult))
            {
                initMethod = null;
            }

            initMethodFlags = initMethod != null;
        }

        if (tickMethod == null)
        {
            tickMethod = type.GetMethod("TickEndSceneAction", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.InvokeMethod, null, new global::System.Type[] { typeof(Tree) }, null);
            if (tickMethod != null && tickMethod.ReturnType != typeof(BehaveResult))
            {
                tickMethod = null;
            }

            tickMethodFlags = tickMethod != null;
        }

        if (resetMethod == null)
        {
            resetMethod = type.GetMethod("ResetEndSceneAction", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.InvokeMethod, null, new global::System.Type[] { typeof(Tree) }, null);
            if (resetMethod != null && resetMethod.ReturnType != typeof(void))
            {
                resetMethod = null;
            }

            resetMethodFlags = resetMethod != null;
        }

        propertyBindInfo = type.GetProperty("EndSceneAction", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.InvokeMethod, null, typeof(BehaveResult), new global::System.Type[0], null);
        if (propertyBindInfo != null)
        {
            if (tickMethod == null)
            {
                tickMethod = propertyBindInfo.GetGetMethod();
                tickPropertyFlags = true;
            }

            if (resetMethod == null)
            {
                resetMethod = propertyBindInfo.GetSetMethod();
                resetPropertyFlags = true;
            }
        }

        if (initMethod != null)
        {
            if (initMethodFlags)
            {
                this.SetInitForward(6, (TickForwardShort)global::System.Delegate.CreateDelegate(typeof(TickForwardShort), target, initMethod));
            }
            else
            {
                this.SetInitForward(6, (TickForward)global::System.Delegate.CreateDelegate(typeof(TickForward), target, initMethod));
            }
        }

        if (tickMethod != null)
        {
            if (tickPropertyFlags)
            {
                this.SetTickForward(6, (TickForwardProperty)global::System.Delegate.CreateDelegate(typeof(TickForwardProperty), target, tickMethod));
            }
            else if (tickMethodFlags)
            {
                this.SetTickForward(6, (TickForwardShort)global::System.Delegate.CreateDelegate(typeof(TickForwardShort), target, tickMethod));
            }
            else
            {
                this.SetTickForward(6, (TickForward)global::System.Delegate.CreateDelegate(typeof(TickForward), target, tickMethod));
            }
        }

        if (resetMethod != null)
        {
            if (resetPropertyFlags)
            {
                this.SetResetForward(6, (ResetForwardProperty)global::System.Delegate.CreateDelegate(typeof(ResetForwardProperty), target, resetMethod));
            }
            else if (resetMethodFlags)
            {
                this.SetResetForward(6, (ResetForwardShort)global::System.Delegate.CreateDelegate(typeof(ResetForwardShort), target, resetMethod));
            }
            else
            {
                this.SetResetForward(6, (ResetForward)global::System.Delegate.CreateDelegate(typeof(ResetForward), target, resetMethod));
            }
        }

        // Cleared again for PlayAnimation, bound to ID 7; both PlayAnimation steps of the sequence
        // share these forwards.
        initMethodFlags = false;
        tickMethodFlags = false;
        resetMethodFlags = false;
        tickPropertyFlags = false;
        resetPropertyFlags = false;
        initMethod = type.GetMethod("InitPlayAnimationAction", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.InvokeMethod, null, new global::System.Type[] { typeof(Tree), typeof(string), typeof(float), typeof(IAgent), typeof(object) }, null);
        if (initMethod != null && initMethod.ReturnType != typeof(BehaveResult))
        {
            initMethod = null;
        }

        tickMethod = type.GetMethod("TickPlayAnimationAction", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.InvokeMethod, null, new global::System.Type[] { typeof(Tree), typeof(string), typeof(float), typeof(IAgent), typeof(object) }, null);
        if (tickMethod != null && tickMethod.ReturnType != typeof(BehaveResult))
        {
            tickMethod = null;
        }

        resetMethod = type.GetMethod("ResetPlayAnimationAction", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.InvokeMethod, null, new global::System.Type[] { typeof(Tree), typeof(string), typeof(float), typeof(IAgent), typeof(object) }, null);
        if (resetMethod != null && resetMethod.ReturnType != typeof(void))
        {
            resetMethod = null;
        }

        if (initMethod == null)
        {
            initMethod = type.GetMethod("InitPlayAnimationAction", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.InvokeMethod, null, new global::System.Type[] { typeof(Tree) }, null);
            if (initMethod != null && initMethod.ReturnType != typeof(BehaveResult))
            {
                initMethod = null;
            }

            initMethodFlags = initMethod != null;
        }

        if (tickMethod == null)
        {
            tickMethod = type.GetMethod("TickPlayAnimationAction", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.InvokeMethod, null, new global::System.Type[] { typeof(Tree) }, null);
            if (tickMethod != null && tickMethod.ReturnType != typeof(BehaveResult))
            {
                tickMethod = null;
            }

            tickMethodFlags = tickMethod != null;
        }

        if (resetMethod == null)
        {
            resetMethod = type.GetMethod("ResetPlayAnimationAction", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.InvokeMethod, null, new global::System.Type[] { typeof(Tree) }, null);
            if (resetMethod != null && resetMethod.ReturnType != typeof(void))
            {
                resetMethod = null;
            }

            resetMethodFlags = resetMethod != null;
        }

        propertyBindInfo = type.GetProperty("PlayAnimationAction", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.InvokeMethod, null, typeof(BehaveResult), new global::System.Type[0], null);
        if (propertyBindInfo != null)
        {
            if (tickMethod == null)
            {
                tickMethod = propertyBindInfo.GetGetMethod();
                tickPropertyFlags = true;
            }

            if (resetMethod == null)
            {
                resetMethod = propertyBindInfo.GetSetMethod();
                resetPropertyFlags = true;
            }
        }

        if (initMethod != null)
        {
            if (initMethodFlags)
            {
                this.SetInitForward(7, (TickForwardShort)global::System.Delegate.CreateDelegate(typeof(TickForwardShort), target, initMethod));
            }
            else
            {
                this.SetInitForward(7, (TickForward)global::System.Delegate.CreateDelegate(typeof(TickForward), target, initMethod));
            }
        }

        if (tickMethod != null)
        {
            if (tickPropertyFlags)
            {
                this.SetTickForward(7, (TickForwardProperty)global::System.Delegate.CreateDelegate(typeof(TickForwardProperty), target, tickMethod));
            }
            else if (tickMethodFlags)
            {
                this.SetTickForward(7, (TickForwardShort)global::System.Delegate.CreateDelegate(typeof(TickForwardShort), target, tickMethod));
            }
            else
            {
                this.SetTickForward(7, (TickForward)global::System.Delegate.CreateDelegate(typeof(TickForward), target, tickMethod));
            }
        }

        if (resetMethod != null)
        {
            if (resetPropertyFlags)
            {
                this.SetResetForward(7, (ResetForwardProperty)global::System.Delegate.CreateDelegate(typeof(ResetForwardProperty), target, resetMethod));
            }
            else if (resetMethodFlags)
            {
                this.SetResetForward(7, (ResetForwardShort)global::System.Delegate.CreateDelegate(typeof(ResetForwardShort), target, resetMethod));
            }
            else
            {
                this.SetResetForward(7, (ResetForward)global::System.Delegate.CreateDelegate(typeof(ResetForward), target, resetMethod));
            }
        }

        // Cleared again for PlayAudio, bound to ID 9; it is the last action looked up, though its
        // step is the first in the sequence.
        initMethodFlags = false;
        tickMethodFlags = false;
        resetMethodFlags = false;
        tickPropertyFlags = false;
        resetPropertyFlags = false;
        initMethod = type.GetMethod("InitPlayAudioAction", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.InvokeMethod, null, new global::System.Type[] { typeof(Tree), typeof(string), typeof(float), typeof(IAgent), typeof(object) }, null);
        if (initMethod != null && initMethod.ReturnType != typeof(BehaveResult))
        {
            initMethod = null;
        }

        tickMethod = type.GetMethod("TickPlayAudioAction", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.InvokeMethod, null, new global::System.Type[] { typeof(Tree), typeof(string), typeof(float), typeof(IAgent), typeof(object) }, null);
        if (tickMethod != null && tickMethod.ReturnType != typeof(BehaveResult))
        {
            tickMethod = null;
        }

        resetMethod = type.GetMethod("ResetPlayAudioAction", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.InvokeMethod, null, new global::System.Type[] { typeof(Tree), typeof(string), typeof(float), typeof(IAgent), typeof(object) }, null);
        if (resetMethod != null && resetMethod.ReturnType != typeof(void))
        {
            resetMethod = null;
        }

        if (initMethod == null)
        {
            initMethod = type.GetMethod("InitPlayAudioAction", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.InvokeMethod, null, new global::System.Type[] { typeof(Tree) }, null);
            if (initMethod != null && initMethod.ReturnType != typeof(BehaveResult))
            {
                initMethod = null;
            }

            initMethodFlags = initMethod != null;
        }

        if (tickMethod == null)
        {
            tickMethod = type.GetMethod("TickPlayAudioAction", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.InvokeMethod, null, new global::System.Type[] { typeof(Tree) }, null);
            if (tickMethod != null && tickMethod.ReturnType != typeof(BehaveResult))
            {
                tickMethod = null;
            }

            tickMethodFlags = tickMethod != null;
        }

        if (resetMethod == null)
        {
            resetMethod = type.GetMethod("ResetPlayAudioAction", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.InvokeMethod, null, new global::System.Type[] { typeof(Tree) }, null);
            if (resetMethod != null && resetMethod.ReturnType != typeof(void))
            {
                resetMethod = null;
            }

            resetMethodFlags = resetMethod != null;
        }

        propertyBindInfo = type.GetProperty("PlayAudioAction", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.InvokeMethod, null, typeof(BehaveResult), new global::System.Type[0], null);
        if (propertyBindInfo != null)
        {
            if (tickMethod == null)
            {
                tickMethod = propertyBindInfo.GetGetMethod();
                tickPropertyFlags = true;
            }

            if (resetMethod == null)
            {
                resetMethod = propertyBindInfo.GetSetMethod();
                resetPropertyFlags = true;
            }
        }

        if (initMethod != null)
        {
            if (initMethodFlags)
            {
                this.SetInitForward(9, (TickForwardShort)global::System.Delegate.CreateDelegate(typeof(TickForwardShort), target, initMethod));
            }
            else
            {
                this.SetInitForward(9, (TickForward)global::System.Delegate.CreateDelegate(typeof(TickForward), target, initMethod));
            }
        }

        if (tickMethod != null)
        {
            if (tickPropertyFlags)
            {
                this.SetTickForward(9, (TickForwardProperty)global::System.Delegate.CreateDelegate(typeof(TickForwardProperty), target, tickMethod));
            }
            else if (tickMethodFlags)
            {
                this.SetTickForward(9, (TickForwardShort)global::System.Delegate.CreateDelegate(typeof(TickForwardShort), target, tickMethod));
            }
            else
            {
                this.SetTickForward(9, (TickForward)global::System.Delegate.CreateDelegate(typeof(TickForward), target, tickMethod));
            }
        }

        if (resetMethod != null)
        {
            if (resetPropertyFlags)
            {
                this.SetResetForward(9, (ResetForwardProperty)global::System.Delegate.CreateDelegate(typeof(ResetForwardProperty), target, resetMethod));
            }
            else if (resetMethodFlags)
            {
                this.SetResetForward(9, (ResetForwardShort)global::System.Delegate.CreateDelegate(typeof(ResetForwardShort), target, resetMethod));
            }
            else
            {
                this.SetResetForward(9, (ResetForward)global::System.Delegate.CreateDelegate(typeof(ResetForward), target, resetMethod));
            }
        }

        return;
    }

    /// <summary>
    /// Clears all 48 forward delegates. After this, every TickAgent and ResetAgent call for these
    /// actions falls back to agent.Tick and agent.Reset until forwards are set again.
    /// </summary>
    public override void ResetForwards()
    {
        this.AIFStartDialog = null;
        this.AIFSStartDialog = null;
        this.ATFStartDialog = null;
        this.ATFSStartDialog = null;
        this.ATFPStartDialog = null;
        this.ARFStartDialog = null;
        this.ARFSStartDialog = null;
        this.ARFPStartDialog = null;
        this.AIFLookAtTarget = null;
        this.AIFSLookAtTarget = null;
        this.ATFLookAtTarget = null;
        this.ATFSLookAtTarget = null;
        this.ATFPLookAtTarget = null;
        this.ARFLookAtTarget = null;
        this.ARFSLookAtTarget = null;
        this.ARFPLookAtTarget = null;
        this.AIFWait = null;
        this.AIFSWait = null;
        this.ATFWait = null;
        this.ATFSWait = null;
        this.ATFPWait = null;
        this.ARFWait = null;
        this.ARFSWait = null;
        this.ARFPWait = null;
        this.AIFEndScene = null;
        this.AIFSEndScene = null;
        this.ATFEndScene = null;
        this.ATFSEndScene = null;
        this.ATFPEndScene = null;
        this.ARFEndScene = null;
        this.ARFSEndScene = null;
        this.ARFPEndScene = null;
        this.AIFPlayAnimation = null;
        this.AIFSPlayAnimation = null;
        this.ATFPlayAnimation = null;
        this.ATFSPlayAnimation = null;
        this.ATFPPlayAnimation = null;
        this.ARFPlayAnimation = null;
        this.ARFSPlayAnimation = null;
        this.ARFPPlayAnimation = null;
        this.AIFPlayAudio = null;
        this.AIFSPlayAudio = null;
        this.ATFPlayAudio = null;
        this.ATFSPlayAudio = null;
        this.ATFPPlayAudio = null;
        this.ARFPlayAudio = null;
        this.ARFSPlayAudio = null;
        this.ARFPPlayAudio = null;
        return;
    }

    /// <summary>
    /// Runs the current step of the sequence, chosen by idx0, and turns its result into the tree's
    /// result. The tree reports Running while a step is still running or a non-final step has just
    /// succeeded, Success after the seventh step succeeds, and Failure as soon as any step fails.
    /// Only one step runs per call, so even when every action succeeds at once the sequence needs
    /// seven ticks.
    /// </summary>
    private Behave.Runtime.BehaveResult Tick0(IAgent agent, Tree sender, object data)
    {
        BehaveResult result;
        // The idx0 order differs from the TickN numbering: index 0 runs Tick7 (PlayAudio) and
        // index 6 runs Tick3 (EndScene). Reset0 resets the steps in this same order.
        switch (idx0)
        {
            // PlayAudio
            case 0:
                result = Tick7(agent, sender, data);
                break;
            // LookAtTarget
            case 1:
                result = Tick1(agent, sender, data);
                break;
            // PlayAnimation
            case 2:
                result = Tick4(agent, sender, data);
                break;
            // StartDialog
            case 3:
                result = Tick2(agent, sender, data);
                break;
            // PlayAnimation
            case 4:
                result = Tick5(agent, sender, data);
                break;
            // Wait
            case 5:
                result = Tick6(agent, sender, data);
                break;
            // EndScene
            case 6:
                result = Tick3(agent, sender, data);
                break;
            // An index outside 0 to 6 counts as a finished sequence: the steps are reset and
            // Success is returned without ticking anything.
            default:
            {
                Reset0(agent, sender, data);
                return BehaveResult.Success;
            }
        }

        switch (result)
        {
            case BehaveResult.Success:
            {
                // Worked example: after EndScene at index 6 succeeds, idx0 becomes 7, which meets
                // the end check, so the sequence resets and reports Success. At any earlier index
                // the step advances and the tree reports Running until the next tick.
                idx0++;
                // EOS Wrap Check:
                if (idx0 >= 7)
                {
                    Reset0(agent, sender, data);
                    return BehaveResult.Success;
                }

                return BehaveResult.Running;
            }
            // Any failing step aborts the whole sequence and resets it, so the next tick starts
            // again with PlayAudio.
            case BehaveResult.Failure:
            {
                Reset0(agent, sender, data);
                return BehaveResult.Failure;
            }
            // Running leaves idx0 unchanged, so the same step is ticked again next time.
            default:
            {
                return BehaveResult.Running;
            }
        }
    }

    /// <summary>
    /// Returns the sequence to index 0 and resets every step. This sets all seven init flags back
    /// to true and sends ResetAgent for each step's action ID, including both PlayAnimation steps,
    /// which use ID 7.
    /// </summary>
    private void Reset0(IAgent agent, Tree sender, object data)
    {
        idx0 = 0;
        Reset7(agent, sender, data);
        Reset1(agent, sender, data);
        Reset4(agent, sender, data);
        Reset2(agent, sender, data);
        Reset5(agent, sender, data);
        Reset6(agent, sender, data);
        Reset3(agent, sender, data);
    }

    // LookAtTarget
    private Behave.Runtime.BehaveResult Tick1(IAgent agent, Tree sender, object data)
    {
        // The step ticks through sender.TickAgent rather than this tree's own method, so when this
        // tree runs under another, the sender's forwards and active ID handle the call. The string
        // "0,1" and float 0 reach only full-signature forwards.
        Behave.Runtime.BehaveResult result = sender.TickAgent(agent, 3, init1, sender, "0,1", 0f, data);
        // When the sender is this tree, this also updates lastTicked.
        sender.LastTickedAction = 3;
        // Only Running makes the next call a continuation; Success and Failure make the next tick
        // an init tick again.
        init1 = (result == Behave.Runtime.BehaveResult.Running ? false : true);
        if (result == Behave.Runtime.BehaveResult.Success)
        {
            // A finished step resets itself straight away, so its reset forward runs on completion
            // as well as when the whole tree resets.
            Reset1(agent, sender, data);
            return Behave.Runtime.BehaveResult.Success;
        }

        if (result == Behave.Runtime.BehaveResult.Failure)
        {
            Reset1(agent, sender, data);
            return Behave.Runtime.BehaveResult.Failure;
        }

        return Behave.Runtime.BehaveResult.Running;
    }

    /// <summary>
    /// Resets the LookAtTarget step: the init flag goes back to true and ResetAgent receives the
    /// same action ID and parameters the tick used.
    /// </summary>
    private void Reset1(IAgent agent, Tree sender, object data)
    {
        init1 = true;
        sender.ResetAgent(agent, 3, sender, "0,1", 0f, data);
    }

    // StartDialog
    private Behave.Runtime.BehaveResult Tick2(IAgent agent, Tree sender, object data)
    {
        // StartDialog step: action ID 2 with string parameter "0,DOWN", following the same tick
        // and reset pattern as Tick1.
        Behave.Runtime.BehaveResult result = sender.TickAgent(agent, 2, init2, sender, "0,DOWN", 0f, data);
        sender.LastTickedAction = 2;
        init2 = (result == Behave.Runtime.BehaveResult.Running ? false : true);
        if (result == Behave.Runtime.BehaveResult.Success)
        {
            Reset2(agent, sender, data);
            return Behave.Runtime.BehaveResult.Success;
        }

        if (result == Behave.Runtime.BehaveResult.Failure)
        {
            Reset2(agent, sender, data);
            return Behave.Runtime.BehaveResult.Failure;
        }

        return Behave.Runtime.BehaveResult.Running;
    }

    /// <summary>
    /// Resets StartDialog with the same parameters used on tick, so a full reset forward sees the
    /// values it was ticked with.
    /// </summary>
    private void Reset2(IAgent agent, Tree sender, object data)
    {
        init2 = true;
        sender.ResetAgent(agent, 2, sender, "0,DOWN", 0f, data);
    }

    // EndScene
    private Behave.Runtime.BehaveResult Tick3(IAgent agent, Tree sender, object data)
    {
        // EndScene step: action ID 6 with an empty string and float 0. It is the last step, so its
        // Success is what completes the sequence in Tick0.
        Behave.Runtime.BehaveResult result = sender.TickAgent(agent, 6, init3, sender, string.Empty, 0f, data);
        sender.LastTickedAction = 6;
        init3 = (result == Behave.Runtime.BehaveResult.Running ? false : true);
        if (result == Behave.Runtime.BehaveResult.Success)
        {
            Reset3(agent, sender, data);
            return Behave.Runtime.BehaveResult.Success;
        }

        if (result == Behave.Runtime.BehaveResult.Failure)
        {
            Reset3(agent, sender, data);
            return Behave.Runtime.BehaveResult.Failure;
        }

        return Behave.Runtime.BehaveResult.Running;
    }

    private void Reset3(IAgent agent, Tree sender, object data)
    {
        init3 = true;
        // Passes the same empty string as the tick so that a full reset forward sees matching
        // parameters.
        sender.ResetAgent(agent, 6, sender, string.Empty, 0f, data);
    }

    // PlayAnimation
    private Behave.Runtime.BehaveResult Tick4(IAgent agent, Tree sender, object data)
    {
        // First PlayAnimation step, action ID 7 with "1,4". init4 is separate from init5, so the
        // two steps sharing ID 7 track their first ticks independently.
        Behave.Runtime.BehaveResult result = sender.TickAgent(agent, 7, init4, sender, "1,4", 0f, data);
        sender.LastTickedAction = 7;
        init4 = (result == Behave.Runtime.BehaveResult.Running ? false : true);
        if (result == Behave.Runtime.BehaveResult.Success)
        {
            Reset4(agent, sender, data);
            return Behave.Runtime.BehaveResult.Success;
        }

        if (result == Behave.Runtime.BehaveResult.Failure)
        {
            Reset4(agent, sender, data);
            return Behave.Runtime.BehaveResult.Failure;
        }

        return Behave.Runtime.BehaveResult.Running;
    }

    private void Reset4(IAgent agent, Tree sender, object data)
    {
        init4 = true;
        sender.ResetAgent(agent, 7, sender, "1,4", 0f, data);
    }

    // PlayAnimation
    private Behave.Runtime.BehaveResult Tick5(IAgent agent, Tree sender, object data)
    {
        // Second PlayAnimation step, also ID 7 but with "1,2"; only full-signature forwards
        // receive the string that tells it apart from Tick4.
        Behave.Runtime.BehaveResult result = sender.TickAgent(agent, 7, init5, sender, "1,2", 0f, data);
        sender.LastTickedAction = 7;
        init5 = (result == Behave.Runtime.BehaveResult.Running ? false : true);
        if (result == Behave.Runtime.BehaveResult.Success)
        {
            Reset5(agent, sender, data);
            return Behave.Runtime.BehaveResult.Success;
        }

        if (result == Behave.Runtime.BehaveResult.Failure)
        {
            Reset5(agent, sender, data);
            return Behave.Runtime.BehaveResult.Failure;
        }

        return Behave.Runtime.BehaveResult.Running;
    }

    private void Reset5(IAgent agent, Tree sender, object data)
    {
        init5 = true;
        sender.ResetAgent(agent, 7, sender, "1,2", 0f, data);
    }

    // Wait
    private Behave.Runtime.BehaveResult Tick6(IAgent agent, Tree sender, object data)
    {
        // Wait step: action ID 4, the only step passing a nonzero float parameter, 4. As with the
        // strings, only full-signature forwards receive it.
        Behave.Runtime.BehaveResult result = sender.TickAgent(agent, 4, init6, sender, string.Empty, 4f, data);
        sender.LastTickedAction = 4;
        init6 = (result == Behave.Runtime.BehaveResult.Running ? false : true);
        if (result == Behave.Runtime.BehaveResult.Success)
        {
            Reset6(agent, sender, data);
            return Behave.Runtime.BehaveResult.Success;
        }

        if (result == Behave.Runtime.BehaveResult.Failure)
        {
            Reset6(agent, sender, data);
            return Behave.Runtime.BehaveResult.Failure;
        }

        return Behave.Runtime.BehaveResult.Running;
    }

    private void Reset6(IAgent agent, Tree sender, object data)
    {
        init6 = true;
        // The reset passes the same float as the tick, so a full reset forward for Wait sees the
        // value it was ticked with.
        sender.ResetAgent(agent, 4, sender, string.Empty, 4f, data);
    }

    // PlayAudio
    private Behave.Runtime.BehaveResult Tick7(IAgent agent, Tree sender, object data)
    {
        // PlayAudio step: action ID 9 with "0". It runs first in the sequence.
        Behave.Runtime.BehaveResult result = sender.TickAgent(agent, 9, init7, sender, "0", 0f, data);
        sender.LastTickedAction = 9;
        init7 = (result == Behave.Runtime.BehaveResult.Running ? false : true);
        if (result == Behave.Runtime.BehaveResult.Success)
        {
            Reset7(agent, sender, data);
            return Behave.Runtime.BehaveResult.Success;
        }

        if (result == Behave.Runtime.BehaveResult.Failure)
        {
            Reset7(agent, sender, data);
            return Behave.Runtime.BehaveResult.Failure;
        }

        return Behave.Runtime.BehaveResult.Running;
    }

    /// <summary>
    /// Reset for PlayAudio; Reset0 calls it before the other steps.
    /// </summary>
    private void Reset7(IAgent agent, Tree sender, object data)
    {
        init7 = true;
        sender.ResetAgent(agent, 9, sender, "0", 0f, data);
    }
}
