/*
 * Runs a fixed cinematic behaviour tree: a root sequence of six steps, three of them nested
 * sequences, whose eleven leaves each call one of six numbered actions with a fixed string and
 * float argument. Each Tick call ticks at most one leaf. Child cursors and per-leaf first-tick
 * flags are kept in fields between calls, so the tree is ticked repeatedly until it stops
 * returning Running. Leaves dispatch through the sender's TickAgent and ResetAgent. These call
 * delegates registered per action by the Set...Forward methods, or found by ReflectForwards on the
 * agent, and otherwise fall back to the agent's own Tick and Reset.
 */
using System;
using System.Reflection;
using Behave.Runtime;

/// <summary>
/// Derives from the runtime Tree base. Action ids 1 to 6 mean FollowSpline, StartDialog,
/// LookAtTarget, Wait, SendMessageToActor and EndScene in every switch below. Adding an action
/// therefore needs a new case in TickAgent, ResetAgent and all eight setters, eight new delegate
/// fields, a group of lines in ResetForwards and a lookup block in ReflectForwards.
/// </summary>
public class BTRealTimeCinemasLibraryC0T0 : Behave.Runtime.Tree
{
    /// <summary>
    /// Taken from Resources.Time at the start of each public Tick and exposed as LastTickTime.
    /// Reset leaves it unchanged, so after a finished run it still holds the time of the final
    /// tick.
    /// </summary>
    private float lastTickTime;
    /// <summary>
    /// Shared by the LastTickedAction and LastTickedDecorator setters, each of which overwrites it,
    /// so LastTicked returns whichever id was assigned most recently. Reset writes the two typed
    /// fields directly and does not touch this one.
    /// </summary>
    private int lastTicked;
    /// <summary>
    /// Init flag of the most recent TickAgent call, exposed as TickInit. Unlike activeID it is not
    /// restored after the call, so between dispatches it still describes the last one.
    /// </summary>
    private bool m_Init;
    /// <summary>
    /// Delegate slots for action 1; each of the six actions has eight. There are two init slots:
    /// AIF takes sender, string, float, agent and data, while AIFS takes only the sender. There are
    /// three tick slots: ATF and ATFS have those same two shapes and ATFP takes no arguments. There
    /// are three reset slots: ARF, ARFS, and ARFP, which takes a BehaveResult. All are private and
    /// only the setters and ResetForwards write them, which keeps at most one non-null slot per
    /// role.
    /// </summary>
    private Behave.Runtime.TickForward AIFFollowSpline;
    private Behave.Runtime.TickForwardShort AIFSFollowSpline;
    private Behave.Runtime.TickForward ATFFollowSpline;
    private Behave.Runtime.TickForwardShort ATFSFollowSpline;
    private Behave.Runtime.TickForwardProperty ATFPFollowSpline;
    private Behave.Runtime.ResetForward ARFFollowSpline;
    private Behave.Runtime.ResetForwardShort ARFSFollowSpline;
    private Behave.Runtime.ResetForwardProperty ARFPFollowSpline;
    /// <summary>
    /// Slots for action 2, handled by case 2 of each switch. ReflectForwards fills them from
    /// InitStartDialogAction, TickStartDialogAction, ResetStartDialogAction or the
    /// StartDialogAction property.
    /// </summary>
    private Behave.Runtime.TickForward AIFStartDialog;
    private Behave.Runtime.TickForwardShort AIFSStartDialog;
    private Behave.Runtime.TickForward ATFStartDialog;
    private Behave.Runtime.TickForwardShort ATFSStartDialog;
    private Behave.Runtime.TickForwardProperty ATFPStartDialog;
    private Behave.Runtime.ResetForward ARFStartDialog;
    private Behave.Runtime.ResetForwardShort ARFSStartDialog;
    private Behave.Runtime.ResetForwardProperty ARFPStartDialog;
    /// <summary>
    /// Slots for action 3, reached from leaves Tick8 and Tick14 and bound from the LookAtTarget
    /// members of the agent.
    /// </summary>
    private Behave.Runtime.TickForward AIFLookAtTarget;
    private Behave.Runtime.TickForwardShort AIFSLookAtTarget;
    private Behave.Runtime.TickForward ATFLookAtTarget;
    private Behave.Runtime.TickForwardShort ATFSLookAtTarget;
    private Behave.Runtime.TickForwardProperty ATFPLookAtTarget;
    private Behave.Runtime.ResetForward ARFLookAtTarget;
    private Behave.Runtime.ResetForwardShort ARFSLookAtTarget;
    private Behave.Runtime.ResetForwardProperty ARFPLookAtTarget;
    /// <summary>
    /// Slots for action 4, reached only from leaf Tick9 and bound from the Wait members of the
    /// agent.
    /// </summary>
    private Behave.Runtime.TickForward AIFWait;
    private Behave.Runtime.TickForwardShort AIFSWait;
    private Behave.Runtime.TickForward ATFWait;
    private Behave.Runtime.TickForwardShort ATFSWait;
    private Behave.Runtime.TickForwardProperty ATFPWait;
    private Behave.Runtime.ResetForward ARFWait;
    private Behave.Runtime.ResetForwardShort ARFSWait;
    private Behave.Runtime.ResetForwardProperty ARFPWait;
    /// <summary>
    /// Slots for action 5, shared by leaves Tick10 and Tick11, which differ only in their string
    /// parameter.
    /// </summary>
    private Behave.Runtime.TickForward AIFSendMessageToActor;
    private Behave.Runtime.TickForwardShort AIFSSendMessageToActor;
    private Behave.Runtime.TickForward ATFSendMessageToActor;
    private Behave.Runtime.TickForwardShort ATFSSendMessageToActor;
    private Behave.Runtime.TickForwardProperty ATFPSendMessageToActor;
    private Behave.Runtime.ResetForward ARFSendMessageToActor;
    private Behave.Runtime.ResetForwardShort ARFSSendMessageToActor;
    private Behave.Runtime.ResetForwardProperty ARFPSendMessageToActor;
    /// <summary>
    /// Slots for action 6, reached only from Tick13, the last leaf of the tree.
    /// </summary>
    private Behave.Runtime.TickForward AIFEndScene;
    private Behave.Runtime.TickForwardShort AIFSEndScene;
    private Behave.Runtime.TickForward ATFEndScene;
    private Behave.Runtime.TickForwardShort ATFSEndScene;
    private Behave.Runtime.TickForwardProperty ATFPEndScene;
    private Behave.Runtime.ResetForward ARFEndScene;
    private Behave.Runtime.ResetForwardShort ARFSEndScene;
    private Behave.Runtime.ResetForwardProperty ARFPEndScene;
    private int activeComponent = -1;
    /// <summary>
    /// Action id of the dispatch in progress, or -1. TickAgent and ResetAgent set it before calling
    /// any forward and write -1 on each return path. If a forward throws, that write is skipped and
    /// the id stays set.
    /// </summary>
    private int activeID = -1;
    /// <summary>
    /// Context read from the sender on every Tick and cast from its int form; Reset puts it back to
    /// Unknown.
    /// </summary>
    private BLRealTimeCinemasLibrary.ContextType activeContext = BLRealTimeCinemasLibrary.ContextType.Unknown;
    /// <summary>
    /// Written through the LastTickedAction setter, which each leaf calls on its sender after
    /// dispatch. The value lands here only when this tree is the sender.
    /// </summary>
    private BLRealTimeCinemasLibrary.ActionType lastTickedAction = BLRealTimeCinemasLibrary.ActionType.Unknown;
    /// <summary>
    /// Written only through the LastTickedDecorator setter and cleared by Reset; the leaves of this
    /// tree assign actions only.
    /// </summary>
    private BLRealTimeCinemasLibrary.DecoratorType lastTickedDecorator = BLRealTimeCinemasLibrary.DecoratorType.Unknown;
    /// <summary>
    /// Cursor of the root sequence Tick0, ranging 0 to 5 and pointing at Tick2, Tick4, Tick7,
    /// Tick11, Tick12 or Tick13 in that order. Each child Success adds one. Reset0 puts it back to
    /// 0, including straight after it reaches 6.
    /// </summary>
    private int idx0;
    /// <summary>
    /// First-tick flag of leaf Tick1, handed to TickAgent as init so the init forward runs. It
    /// starts true, drops to false once the leaf returns Running, and Reset1 restores it. Every
    /// other initN field plays the same part for the leaf TickN with its number.
    /// </summary>
    private bool init1 = true;
    /// <summary>
    /// Cursor of the sequence Tick2: 0 runs Tick1, 1 runs Tick3.
    /// </summary>
    private int idx2;
    private bool init3 = true;
    /// <summary>
    /// Cursor of the sequence Tick4: 0 to 3 select Tick5, Tick8, Tick14 and Tick6, so the cursor
    /// order does not follow the method numbers.
    /// </summary>
    private int idx4;
    private bool init5 = true;
    /// <summary>
    /// Flag of Tick6, the fourth and last step of Tick4 even though its number is lower than Tick8
    /// and Tick14.
    /// </summary>
    private bool init6 = true;
    /// <summary>
    /// Cursor of the sequence Tick7: 0 runs Tick9, 1 runs Tick10.
    /// </summary>
    private int idx7;
    private bool init8 = true;
    private bool init9 = true;
    private bool init10 = true;
    private bool init11 = true;
    private bool init12 = true;
    private bool init13 = true;
    /// <summary>
    /// Flag of Tick14, the third step of Tick4 and the second of its two LookAtTarget leaves.
    /// </summary>
    private bool init14 = true;

    /// <summary>
    /// Builds a tree bound to agent. It logs a loading message and calls the base Init with the
    /// agent. When reflectAgent is true it then scans the agent with ReflectForwards, so the
    /// agent's public Init, Tick and Reset members become the action forwards. With false, this
    /// constructor registers no forwards itself.
    /// </summary>
    internal BTRealTimeCinemasLibraryC0T0(Behave.Runtime.IAgent agent, bool reflectAgent)
    {
        Resources.Log("AngryAnt" + " Behave version " + "1.3" + " loading " + "TheChallenge" + "...");
        Init(agent);
        // If agent is null, ReflectForwards returns without registering anything.
        if (reflectAgent)
            this.ReflectForwards((object) agent);
    }

    /// <summary>
    /// Same as calling the two-argument constructor with reflectAgent true, so the agent's matching
    /// members are bound immediately.
    /// </summary>
    internal BTRealTimeCinemasLibraryC0T0(Behave.Runtime.IAgent agent)
        : this(agent, true)
    {
    }

    /// <summary>
    /// Only logs the loading message and calls neither Init nor ReflectForwards. Until forwards are
    /// registered through the setters or ReflectForwards, every leaf dispatch ends in the agent's
    /// own Tick and Reset.
    /// </summary>
    internal BTRealTimeCinemasLibraryC0T0()
    {
        Resources.Log("AngryAnt" + " Behave version " + "1.3" + " loading " + "TheChallenge" + "...");
    }

    /// <summary>
    /// Integer form of the context captured at the last Tick, or of Unknown after Reset.
    /// </summary>
    public override int ActiveContext
    {
        get
        {
            return (int) this.activeContext;
        }
    }

    /// <summary>
    /// Fixed value reported to the runtime. This class does not drive its own ticking, so the pace
    /// is set by whoever calls Tick.
    /// </summary>
    public override float Frequency
    {
        get
        {
            return 5f;
        }
    }

    /// <summary>
    /// The action id of a dispatch in progress, or -1 between dispatches.
    /// </summary>
    public override int ActiveID
    {
        get
        {
            return this.activeID;
        }
    }

    /// <summary>
    /// Latest id stored by either of the two setters below.
    /// </summary>
    public override int LastTicked
    {
        get
        {
            return this.lastTicked;
        }
    }

    /// <summary>
    /// Leaves set this on their sender after each TickAgent call, so a forward reading it during
    /// its own call still sees the previous leaf's id.
    /// </summary>
    public override int LastTickedAction
    {
        get
        {
            return (int) this.lastTickedAction;
        }
        set
        {
            // The int is cast to ActionType without a range check, so any value is stored as
            // given.
            this.lastTickedAction = (BLRealTimeCinemasLibrary.ActionType) value;
            // Copying into lastTicked makes LastTicked report this action until the next action or
            // decorator assignment.
            this.lastTicked = (int) this.lastTickedAction;
        }
    }

    /// <summary>
    /// Decorator counterpart of LastTickedAction, sharing lastTicked with it.
    /// </summary>
    public override int LastTickedDecorator
    {
        get
        {
            return (int) this.lastTickedDecorator;
        }
        set
        {
            // Overwrites lastTicked as well, so a decorator set after an action hides that action
            // in LastTicked.
            this.lastTickedDecorator = (BLRealTimeCinemasLibrary.DecoratorType) value;
            this.lastTicked = (int) this.lastTickedDecorator;
        }
    }

    /// <summary>
    /// Time at the start of the last Tick call.
    /// </summary>
    public override float LastTickTime
    {
        get
        {
            return this.lastTickTime;
        }
    }

    /// <summary>
    /// Fixed tree name. ToString returns it too, so string output of the tree shows this name.
    /// </summary>
    public override string Name
    {
        get
        {
            return "Cinematics.TheChallenge";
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

    /// <summary>
    /// Init flag of the most recent dispatch, kept in m_Init.
    /// </summary>
    public override bool TickInit
    {
        get
        {
            return this.m_Init;
        }
    }

    /// <summary>
    /// No debug data is offered, and the three properties that follow return null.
    /// </summary>
    public override bool DebugAvailable
    {
        get
        {
            return false;
        }
    }

    public override object AssetData
    {
        get
        {
            return (object) null;
        }
    }

    public override object ActiveAssetComponent
    {
        get
        {
            return (object) null;
        }
    }

    public override object ActiveReferenceTree
    {
        get
        {
            return (object) null;
        }
    }

    /// <summary>
    /// Runs one step of the whole tree. It records the sender's context and the current time, ticks
    /// the root sequence once and returns its result. A sequence answers Running when a non-final
    /// child succeeds, so a run in which every leaf succeeds on its first tick needs eleven calls:
    /// ten return Running and the last returns Success. A Failure anywhere ends the run on that
    /// call.
    /// </summary>
    public override Behave.Runtime.BehaveResult Tick(Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, object data)
    {
        // The context is taken from sender, which is another tree whenever the caller passes one
        // instead of this.
        this.activeContext = (BLRealTimeCinemasLibrary.ContextType) sender.ActiveContext;
        // The time is stored before any leaf runs, so forwards reading LastTickTime during this
        // call see the current step.
        this.lastTickTime = Behave.Runtime.Resources.Time;
        // On a normal call Tick0 ticks exactly one leaf, descending through the nested sequence
        // cursors to the current step.
        Behave.Runtime.BehaveResult a = this.Tick0(agent, sender, data);
        // A full Reset follows only when this tree is its own sender and the run ended in Success
        // or Failure. Tick0 has already rewound on those results, so this second rewind sends
        // every leaf's ResetAgent call once more. It also clears the last ticked action, decorator
        // and context.
        if (a != Behave.Runtime.BehaveResult.Running && (object) sender == (object) this)
            this.Reset(agent, sender, data);
        return a;
    }

    /// <summary>
    /// Returns the tree to its start: it clears the last ticked action, decorator and context to
    /// Unknown and rewinds every sequence and leaf through Reset0, which makes eleven ResetAgent
    /// calls on sender. The typed fields are written directly, not through the setters, so
    /// lastTicked, lastTickTime and all registered forwards stay as they were.
    /// </summary>
    public override void Reset(Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, object data)
    {
        this.lastTickedAction = BLRealTimeCinemasLibrary.ActionType.Unknown;
        this.lastTickedDecorator = BLRealTimeCinemasLibrary.DecoratorType.Unknown;
        this.activeContext = BLRealTimeCinemasLibrary.ContextType.Unknown;
        // Reset0 passes sender on to each leaf, so the reset forwards used are those of sender, as
        // with ticks.
        this.Reset0(agent, sender, data);
    }

    /// <summary>
    /// Dispatches one tick of action id to its registered forward. When init is true the init
    /// forward runs first, the full signature preferred over the short one. Only an init Failure is
    /// acted on: it ends the call with Failure before the tick forward runs, while Success or
    /// Running from init fall through. The tick forward is then chosen in full, short, property
    /// order and its result returned. Ids without a case, or actions with no tick forward, go to
    /// agent.Tick(sender, init).
    /// </summary>
    public override Behave.Runtime.BehaveResult TickAgent(Behave.Runtime.IAgent agent, int id, bool init, Behave.Runtime.Tree sender, string stringParameter, float floatParameter, object data)
    {
        // Set first so a forward can read ActiveID. Every return below writes -1 back, including
        // the Failure exits from the init forward.
        this.activeID = id;
        // Stored for TickInit and not reset at the end, unlike activeID.
        this.m_Init = init;
        switch (id)
        {
            // Action 1, FollowSpline, reached from Tick1 with "0,0" and from Tick5 with "1,1",
            // both with float 0.
            case 1:
                if (init)
                {
                    // The init forward runs only on a leaf's first ticks, while its init flag is
                    // still true. The setters keep only one of the two init forms set, so the else
                    // branch covers the case where only the short form, or neither, is registered.
                    if (this.AIFFollowSpline != null)
                    {
                        // Only Failure from the init forward is acted on: it ends the call before
                        // the tick forward runs, and the leaf then resets. Success or Running from
                        // init is ignored, and the tick forward still runs in the same call.
                        if (this.AIFFollowSpline(sender, stringParameter, floatParameter, agent, data) == Behave.Runtime.BehaveResult.Failure)
                        {
                            this.activeID = -1;
                            return Behave.Runtime.BehaveResult.Failure;
                        }
                    }
                    else if (this.AIFSFollowSpline != null)
                    {
                        if (this.AIFSFollowSpline(sender) == Behave.Runtime.BehaveResult.Failure)
                        {
                            this.activeID = -1;
                            return Behave.Runtime.BehaveResult.Failure;
                        }
                    }
                }
                // Tick forms are tried in full, short, property order, and the first non-null one
                // decides the result. Since the setters null the other two, only the registered
                // form can match.
                if (this.ATFFollowSpline != null)
                {
                    Behave.Runtime.BehaveResult a = this.ATFFollowSpline(sender, stringParameter, floatParameter, agent, data);
                    this.activeID = -1;
                    return a;
                }
                if (this.ATFSFollowSpline != null)
                {
                    Behave.Runtime.BehaveResult a = this.ATFSFollowSpline(sender);
                    this.activeID = -1;
                    return a;
                }
                // The property form takes no arguments, so it cannot see the leaf's string and
                // float parameters. A getter bound by ReflectForwards is read once per tick.
                if (this.ATFPFollowSpline != null)
                {
                    Behave.Runtime.BehaveResult a = this.ATFPFollowSpline();
                    this.activeID = -1;
                    return a;
                }
                // Reached when no tick forward exists for action 1, even if an init forward just
                // ran; control then goes to agent.Tick after the switch.
                break;
            // Action 2, StartDialog, reached from Tick3, Tick6 and Tick12 with "0,UP", "1,UP" and
            // "2,UP".
            case 2:
                if (init)
                {
                    // Same init handling as action 1: a Failure here makes the StartDialog leaf
                    // fail without its tick forward running.
                    if (this.AIFStartDialog != null)
                    {
                        if (this.AIFStartDialog(sender, stringParameter, floatParameter, agent, data) == Behave.Runtime.BehaveResult.Failure)
                        {
                            this.activeID = -1;
                            return Behave.Runtime.BehaveResult.Failure;
                        }
                    }
                    else if (this.AIFSStartDialog != null)
                    {
                        if (this.AIFSStartDialog(sender) == Behave.Runtime.BehaveResult.Failure)
                        {
                            this.activeID = -1;
                            return Behave.Runtime.BehaveResult.Failure;
                        }
                    }
                }
                // For StartDialog the result of whichever tick form is registered goes directly
                // back to the leaf.
                if (this.ATFStartDialog != null)
                {
                    Behave.Runtime.BehaveResult a = this.ATFStartDialog(sender, stringParameter, floatParameter, agent, data);
                    this.activeID = -1;
                    return a;
                }
                if (this.ATFSStartDialog != null)
                {
                    Behave.Runtime.BehaveResult a = this.ATFSStartDialog(sender);
                    this.activeID = -1;
                    return a;
                }
                // The parameterless form cannot tell the three StartDialog leaves apart, since
                // their differing strings are not passed to it.
                if (this.ATFPStartDialog != null)
                {
                    Behave.Runtime.BehaveResult a = this.ATFPStartDialog();
                    this.activeID = -1;
                    return a;
                }
                // No StartDialog tick forward, so control falls through to agent.Tick.
                break;
            // Action 3, LookAtTarget, reached from Tick8 with "1,0" and Tick14 with "0,1", both
            // with float 10.
            case 3:
                if (init)
                {
                    // Init for LookAtTarget, run while the calling leaf has not yet returned
                    // Running.
                    if (this.AIFLookAtTarget != null)
                    {
                        if (this.AIFLookAtTarget(sender, stringParameter, floatParameter, agent, data) == Behave.Runtime.BehaveResult.Failure)
                        {
                            this.activeID = -1;
                            return Behave.Runtime.BehaveResult.Failure;
                        }
                    }
                    else if (this.AIFSLookAtTarget != null)
                    {
                        if (this.AIFSLookAtTarget(sender) == Behave.Runtime.BehaveResult.Failure)
                        {
                            this.activeID = -1;
                            return Behave.Runtime.BehaveResult.Failure;
                        }
                    }
                }
                // The LookAtTarget result, Running included, goes straight back to the leaf, which
                // keeps the Tick4 cursor in place while Running.
                if (this.ATFLookAtTarget != null)
                {
                    Behave.Runtime.BehaveResult a = this.ATFLookAtTarget(sender, stringParameter, floatParameter, agent, data);
                    this.activeID = -1;
                    return a;
                }
                if (this.ATFSLookAtTarget != null)
                {
                    Behave.Runtime.BehaveResult a = this.ATFSLookAtTarget(sender);
                    this.activeID = -1;
                    return a;
                }
                if (this.ATFPLookAtTarget != null)
                {
                    Behave.Runtime.BehaveResult a = this.ATFPLookAtTarget();
                    this.activeID = -1;
                    return a;
                }
                // No LookAtTarget tick forward, so agent.Tick decides the result.
                break;
            // Action 4, Wait, reached only from Tick9 with an empty string and float 1.
            case 4:
                if (init)
                {
                    // Init for Wait; the full form receives the empty string and the 1 from Tick9.
                    if (this.AIFWait != null)
                    {
                        if (this.AIFWait(sender, stringParameter, floatParameter, agent, data) == Behave.Runtime.BehaveResult.Failure)
                        {
                            this.activeID = -1;
                            return Behave.Runtime.BehaveResult.Failure;
                        }
                    }
                    else if (this.AIFSWait != null)
                    {
                        if (this.AIFSWait(sender) == Behave.Runtime.BehaveResult.Failure)
                        {
                            this.activeID = -1;
                            return Behave.Runtime.BehaveResult.Failure;
                        }
                    }
                }
                // The Wait leaf stays current for as long as this returns Running, since Tick7
                // only advances on Success.
                if (this.ATFWait != null)
                {
                    Behave.Runtime.BehaveResult a = this.ATFWait(sender, stringParameter, floatParameter, agent, data);
                    this.activeID = -1;
                    return a;
                }
                if (this.ATFSWait != null)
                {
                    Behave.Runtime.BehaveResult a = this.ATFSWait(sender);
                    this.activeID = -1;
                    return a;
                }
                if (this.ATFPWait != null)
                {
                    Behave.Runtime.BehaveResult a = this.ATFPWait();
                    this.activeID = -1;
                    return a;
                }
                // No Wait tick forward, so agent.Tick is used.
                break;
            // Action 5, SendMessageToActor, reached from Tick10 with "1,FireGun" and from Tick11
            // with "0,PlayDieAnimation".
            case 5:
                if (init)
                {
                    // Init for SendMessageToActor. The full form is the only one that receives the
                    // string that tells the two leaves apart.
                    if (this.AIFSendMessageToActor != null)
                    {
                        if (this.AIFSendMessageToActor(sender, stringParameter, floatParameter, agent, data) == Behave.Runtime.BehaveResult.Failure)
                        {
                            this.activeID = -1;
                            return Behave.Runtime.BehaveResult.Failure;
                        }
                    }
                    else if (this.AIFSSendMessageToActor != null)
                    {
                        if (this.AIFSSendMessageToActor(sender) == Behave.Runtime.BehaveResult.Failure)
                        {
                            this.activeID = -1;
                            return Behave.Runtime.BehaveResult.Failure;
                        }
                    }
                }
                // SendMessageToActor tick, chosen in the same fixed order as for the other
                // actions.
                if (this.ATFSendMessageToActor != null)
                {
                    Behave.Runtime.BehaveResult a = this.ATFSendMessageToActor(sender, stringParameter, floatParameter, agent, data);
                    this.activeID = -1;
                    return a;
                }
                if (this.ATFSSendMessageToActor != null)
                {
                    Behave.Runtime.BehaveResult a = this.ATFSSendMessageToActor(sender);
                    this.activeID = -1;
                    return a;
                }
                if (this.ATFPSendMessageToActor != null)
                {
                    Behave.Runtime.BehaveResult a = this.ATFPSendMessageToActor();
                    this.activeID = -1;
                    return a;
                }
                // No SendMessageToActor tick forward, so agent.Tick is used.
                break;
            // Action 6, EndScene, reached from Tick13 with an empty string and float 0; its
            // Success ends the whole tree run.
            case 6:
                if (init)
                {
                    // Init for EndScene. A Failure here fails the last root step and therefore the
                    // whole run.
                    if (this.AIFEndScene != null)
                    {
                        if (this.AIFEndScene(sender, stringParameter, floatParameter, agent, data) == Behave.Runtime.BehaveResult.Failure)
                        {
                            this.activeID = -1;
                            return Behave.Runtime.BehaveResult.Failure;
                        }
                    }
                    else if (this.AIFSEndScene != null)
                    {
                        if (this.AIFSEndScene(sender) == Behave.Runtime.BehaveResult.Failure)
                        {
                            this.activeID = -1;
                            return Behave.Runtime.BehaveResult.Failure;
                        }
                    }
                }
                // EndScene tick, tried in full, short, property order.
                if (this.ATFEndScene != null)
                {
                    Behave.Runtime.BehaveResult a = this.ATFEndScene(sender, stringParameter, floatParameter, agent, data);
                    this.activeID = -1;
                    return a;
                }
                if (this.ATFSEndScene != null)
                {
                    Behave.Runtime.BehaveResult a = this.ATFSEndScene(sender);
                    this.activeID = -1;
                    return a;
                }
                if (this.ATFPEndScene != null)
                {
                    Behave.Runtime.BehaveResult a = this.ATFPEndScene();
                    this.activeID = -1;
                    return a;
                }
                // No EndScene tick forward, so agent.Tick is used.
                break;
        }
        // Fallback for ids outside 1 to 6 and for actions without a tick forward. The agent gets
        // only the sender and the init flag, so the leaf's string and float parameters do not
        // reach it.
        Behave.Runtime.BehaveResult r = agent.Tick(sender, init);
        this.activeID = -1;
        return r;
    }

    /// <summary>
    /// Resets action id through its reset forward, tried in full, short, property order, and
    /// otherwise through agent.Reset(sender). The property form is invoked with
    /// BehaveResult.Success. Leaves call this on their own Success or Failure and again every time
    /// an enclosing sequence resets, so a reset forward can run several times for one run of the
    /// action.
    /// </summary>
    public override void ResetAgent(Behave.Runtime.IAgent agent, int id, Behave.Runtime.Tree sender, string stringParameter, float floatParameter, object data)
    {
        // Set so a reset forward can read ActiveID; restored to -1 on every path.
        this.activeID = id;
        switch (id)
        {
            // Action 1 reset, called from Reset1 and Reset5. The two calls differ only in the
            // string, "0,0" or "1,1".
            case 1:
                if (this.ARFFollowSpline != null)
                {
                    this.ARFFollowSpline(sender, stringParameter, floatParameter, agent, data);
                    this.activeID = -1;
                    return;
                }
                if (this.ARFSFollowSpline != null)
                {
                    this.ARFSFollowSpline(sender);
                    this.activeID = -1;
                    return;
                }
                if (this.ARFPFollowSpline != null)
                {
                    // The property form is handed BehaveResult.Success on every reset, whatever
                    // the action last returned, so a bound property setter always receives
                    // Success.
                    this.ARFPFollowSpline(Behave.Runtime.BehaveResult.Success);
                    this.activeID = -1;
                    return;
                }
                // No reset forward for action 1, so agent.Reset handles it.
                break;
            // Action 2 reset, from Reset3, Reset6 and Reset12, tried in full, short, property
            // order.
            case 2:
                if (this.ARFStartDialog != null)
                {
                    this.ARFStartDialog(sender, stringParameter, floatParameter, agent, data);
                    this.activeID = -1;
                    return;
                }
                if (this.ARFSStartDialog != null)
                {
                    this.ARFSStartDialog(sender);
                    this.activeID = -1;
                    return;
                }
                if (this.ARFPStartDialog != null)
                {
                    this.ARFPStartDialog(Behave.Runtime.BehaveResult.Success);
                    this.activeID = -1;
                    return;
                }
                break;
            // Action 3 reset, from Reset8 and Reset14, both passing float 10.
            case 3:
                if (this.ARFLookAtTarget != null)
                {
                    this.ARFLookAtTarget(sender, stringParameter, floatParameter, agent, data);
                    this.activeID = -1;
                    return;
                }
                if (this.ARFSLookAtTarget != null)
                {
                    this.ARFSLookAtTarget(sender);
                    this.activeID = -1;
                    return;
                }
                if (this.ARFPLookAtTarget != null)
                {
                    this.ARFPLookAtTarget(Behave.Runtime.BehaveResult.Success);
                    this.activeID = -1;
                    return;
                }
                break;
            // Action 4 reset, from Reset9 only.
            case 4:
                if (this.ARFWait != null)
                {
                    this.ARFWait(sender, stringParameter, floatParameter, agent, data);
                    this.activeID = -1;
                    return;
                }
                if (this.ARFSWait != null)
                {
                    this.ARFSWait(sender);
                    this.activeID = -1;
                    return;
                }
                if (this.ARFPWait != null)
                {
                    this.ARFPWait(Behave.Runtime.BehaveResult.Success);
                    this.activeID = -1;
                    return;
                }
                break;
            // Action 5 reset, from Reset10 and Reset11.
            case 5:
                if (this.ARFSendMessageToActor != null)
                {
                    this.ARFSendMessageToActor(sender, stringParameter, floatParameter, agent, data);
                    this.activeID = -1;
                    return;
                }
                if (this.ARFSSendMessageToActor != null)
                {
                    this.ARFSSendMessageToActor(sender);
                    this.activeID = -1;
                    return;
                }
                if (this.ARFPSendMessageToActor != null)
                {
                    this.ARFPSendMessageToActor(Behave.Runtime.BehaveResult.Success);
                    this.activeID = -1;
                    return;
                }
                break;
            // Action 6 reset, from Reset13 only.
            case 6:
                if (this.ARFEndScene != null)
                {
                    this.ARFEndScene(sender, stringParameter, floatParameter, agent, data);
                    this.activeID = -1;
                    return;
                }
                if (this.ARFSEndScene != null)
                {
                    this.ARFSEndScene(sender);
                    this.activeID = -1;
                    return;
                }
                if (this.ARFPEndScene != null)
                {
                    this.ARFPEndScene(Behave.Runtime.BehaveResult.Success);
                    this.activeID = -1;
                    return;
                }
                break;
        }
        // Fallback reset for ids outside 1 to 6 and for actions without a reset forward; the agent
        // receives only the sender.
        agent.Reset(sender);
        this.activeID = -1;
    }

    /// <summary>
    /// Registers the full-signature init forward for one action id. A non-null value also clears
    /// that id's short init slot, so the last registration wins; null clears only the full slot and
    /// leaves a short one in place. Ids outside 1 to 6 are logged as an error and nothing is
    /// stored.
    /// </summary>
    public override void SetInitForward(int id, Behave.Runtime.TickForward init)
    {
        switch (id)
        {
            case 1:
                this.AIFFollowSpline = init;
                // Without this clearing both init forms could be set at once, and TickAgent would
                // ignore the short one because it checks the full form first.
                if (init != null)
                    this.AIFSFollowSpline = (Behave.Runtime.TickForwardShort) null;
                break;
            case 2:
                this.AIFStartDialog = init;
                if (init != null)
                    this.AIFSStartDialog = (Behave.Runtime.TickForwardShort) null;
                break;
            case 3:
                this.AIFLookAtTarget = init;
                if (init != null)
                    this.AIFSLookAtTarget = (Behave.Runtime.TickForwardShort) null;
                break;
            case 4:
                this.AIFWait = init;
                if (init != null)
                    this.AIFSWait = (Behave.Runtime.TickForwardShort) null;
                break;
            case 5:
                this.AIFSendMessageToActor = init;
                if (init != null)
                    this.AIFSSendMessageToActor = (Behave.Runtime.TickForwardShort) null;
                break;
            case 6:
                this.AIFEndScene = init;
                if (init != null)
                    this.AIFSEndScene = (Behave.Runtime.TickForwardShort) null;
                break;
            // The error line reports the id together with the library's IsAction and IsDecorator
            // answers for it. The registration is dropped rather than thrown.
            default:
                Behave.Runtime.Resources.LogError("Unable to register init forward for ID " + (object) id + " - IsAction: " + (object) BLRealTimeCinemasLibrary.IsAction(id) + ", IsDecorator: " + (object) BLRealTimeCinemasLibrary.IsDecorator(id) + ".");
                break;
        }
    }

    /// <summary>
    /// Registers the full-signature tick forward. A non-null value clears both the short and the
    /// property tick slots for the id, so TickAgent finds exactly this one; null clears only this
    /// slot.
    /// </summary>
    public override void SetTickForward(int id, Behave.Runtime.TickForward tick)
    {
        switch (id)
        {
            case 1:
                this.ATFFollowSpline = tick;
                // The two checks are separate but share the same condition, so both other tick
                // forms are cleared together or not at all.
                if (tick != null)
                    this.ATFSFollowSpline = (Behave.Runtime.TickForwardShort) null;
                if (tick != null)
                    this.ATFPFollowSpline = (Behave.Runtime.TickForwardProperty) null;
                break;
            case 2:
                this.ATFStartDialog = tick;
                if (tick != null)
                    this.ATFSStartDialog = (Behave.Runtime.TickForwardShort) null;
                if (tick != null)
                    this.ATFPStartDialog = (Behave.Runtime.TickForwardProperty) null;
                break;
            case 3:
                this.ATFLookAtTarget = tick;
                if (tick != null)
                    this.ATFSLookAtTarget = (Behave.Runtime.TickForwardShort) null;
                if (tick != null)
                    this.ATFPLookAtTarget = (Behave.Runtime.TickForwardProperty) null;
                break;
            case 4:
                this.ATFWait = tick;
                if (tick != null)
                    this.ATFSWait = (Behave.Runtime.TickForwardShort) null;
                if (tick != null)
                    this.ATFPWait = (Behave.Runtime.TickForwardProperty) null;
                break;
            case 5:
                this.ATFSendMessageToActor = tick;
                if (tick != null)
                    this.ATFSSendMessageToActor = (Behave.Runtime.TickForwardShort) null;
                if (tick != null)
                    this.ATFPSendMessageToActor = (Behave.Runtime.TickForwardProperty) null;
                break;
            case 6:
                this.ATFEndScene = tick;
                if (tick != null)
                    this.ATFSEndScene = (Behave.Runtime.TickForwardShort) null;
                if (tick != null)
                    this.ATFPEndScene = (Behave.Runtime.TickForwardProperty) null;
                break;
            default:
                Behave.Runtime.Resources.LogError("Unable to register tick forward for ID " + (object) id + " - IsAction: " + (object) BLRealTimeCinemasLibrary.IsAction(id) + ", IsDecorator: " + (object) BLRealTimeCinemasLibrary.IsDecorator(id) + ".");
                break;
        }
    }

    /// <summary>
    /// Registers the full-signature reset forward, clearing the short and property reset slots when
    /// non-null. Unknown ids are logged and dropped.
    /// </summary>
    public override void SetResetForward(int id, Behave.Runtime.ResetForward reset)
    {
        switch (id)
        {
            case 1:
                this.ARFFollowSpline = reset;
                // Clearing keeps ResetAgent from finding two candidates for the same action.
                if (reset != null)
                    this.ARFSFollowSpline = (Behave.Runtime.ResetForwardShort) null;
                if (reset != null)
                    this.ARFPFollowSpline = (Behave.Runtime.ResetForwardProperty) null;
                break;
            case 2:
                this.ARFStartDialog = reset;
                if (reset != null)
                    this.ARFSStartDialog = (Behave.Runtime.ResetForwardShort) null;
                if (reset != null)
                    this.ARFPStartDialog = (Behave.Runtime.ResetForwardProperty) null;
                break;
            case 3:
                this.ARFLookAtTarget = reset;
                if (reset != null)
                    this.ARFSLookAtTarget = (Behave.Runtime.ResetForwardShort) null;
                if (reset != null)
                    this.ARFPLookAtTarget = (Behave.Runtime.ResetForwardProperty) null;
                break;
            case 4:
                this.ARFWait = reset;
                if (reset != null)
                    this.ARFSWait = (Behave.Runtime.ResetForwardShort) null;
                if (reset != null)
                    this.ARFPWait = (Behave.Runtime.ResetForwardProperty) null;
                break;
            case 5:
                this.ARFSendMessageToActor = reset;
                if (reset != null)
                    this.ARFSSendMessageToActor = (Behave.Runtime.ResetForwardShort) null;
                if (reset != null)
                    this.ARFPSendMessageToActor = (Behave.Runtime.ResetForwardProperty) null;
                break;
            case 6:
                this.ARFEndScene = reset;
                if (reset != null)
                    this.ARFSEndScene = (Behave.Runtime.ResetForwardShort) null;
                if (reset != null)
                    this.ARFPEndScene = (Behave.Runtime.ResetForwardProperty) null;
                break;
            default:
                Behave.Runtime.Resources.LogError("Unable to register reset forward for ID " + (object) id + " - IsAction: " + (object) BLRealTimeCinemasLibrary.IsAction(id) + ", IsDecorator: " + (object) BLRealTimeCinemasLibrary.IsDecorator(id) + ".");
                break;
        }
    }

    /// <summary>
    /// Short-form init registration, for a forward that takes only the sender tree. A non-null
    /// value clears the full init slot, so calling this after the TickForward overload replaces
    /// that forward, and the reverse holds too.
    /// </summary>
    public override void SetInitForward(int id, Behave.Runtime.TickForwardShort init)
    {
        switch (id)
        {
            case 1:
                this.AIFSFollowSpline = init;
                // Null leaves the full form untouched, so passing null here removes only a short
                // forward.
                if (init != null)
                    this.AIFFollowSpline = (Behave.Runtime.TickForward) null;
                break;
            case 2:
                this.AIFSStartDialog = init;
                if (init != null)
                    this.AIFStartDialog = (Behave.Runtime.TickForward) null;
                break;
            case 3:
                this.AIFSLookAtTarget = init;
                if (init != null)
                    this.AIFLookAtTarget = (Behave.Runtime.TickForward) null;
                break;
            case 4:
                this.AIFSWait = init;
                if (init != null)
                    this.AIFWait = (Behave.Runtime.TickForward) null;
                break;
            case 5:
                this.AIFSSendMessageToActor = init;
                if (init != null)
                    this.AIFSendMessageToActor = (Behave.Runtime.TickForward) null;
                break;
            case 6:
                this.AIFSEndScene = init;
                if (init != null)
                    this.AIFEndScene = (Behave.Runtime.TickForward) null;
                break;
            default:
                Behave.Runtime.Resources.LogError("Unable to register init forward for ID " + (object) id + " - IsAction: " + (object) BLRealTimeCinemasLibrary.IsAction(id) + ", IsDecorator: " + (object) BLRealTimeCinemasLibrary.IsDecorator(id) + ".");
                break;
        }
    }

    /// <summary>
    /// Registers a tick forward that takes only the sender. When non-null, it clears the full and
    /// property tick slots for the id.
    /// </summary>
    public override void SetTickForward(int id, Behave.Runtime.TickForwardShort tick)
    {
        switch (id)
        {
            case 1:
                this.ATFSFollowSpline = tick;
                if (tick != null)
                    this.ATFFollowSpline = (Behave.Runtime.TickForward) null;
                if (tick != null)
                    this.ATFPFollowSpline = (Behave.Runtime.TickForwardProperty) null;
                break;
            case 2:
                this.ATFSStartDialog = tick;
                if (tick != null)
                    this.ATFStartDialog = (Behave.Runtime.TickForward) null;
                if (tick != null)
                    this.ATFPStartDialog = (Behave.Runtime.TickForwardProperty) null;
                break;
            case 3:
                this.ATFSLookAtTarget = tick;
                if (tick != null)
                    this.ATFLookAtTarget = (Behave.Runtime.TickForward) null;
                if (tick != null)
                    this.ATFPLookAtTarget = (Behave.Runtime.TickForwardProperty) null;
                break;
            case 4:
                this.ATFSWait = tick;
                if (tick != null)
                    this.ATFWait = (Behave.Runtime.TickForward) null;
                if (tick != null)
                    this.ATFPWait = (Behave.Runtime.TickForwardProperty) null;
                break;
            case 5:
                this.ATFSSendMessageToActor = tick;
                if (tick != null)
                    this.ATFSendMessageToActor = (Behave.Runtime.TickForward) null;
                if (tick != null)
                    this.ATFPSendMessageToActor = (Behave.Runtime.TickForwardProperty) null;
                break;
            case 6:
                this.ATFSEndScene = tick;
                if (tick != null)
                    this.ATFEndScene = (Behave.Runtime.TickForward) null;
                if (tick != null)
                    this.ATFPEndScene = (Behave.Runtime.TickForwardProperty) null;
                break;
            default:
                Behave.Runtime.Resources.LogError("Unable to register tick forward for ID " + (object) id + " - IsAction: " + (object) BLRealTimeCinemasLibrary.IsAction(id) + ", IsDecorator: " + (object) BLRealTimeCinemasLibrary.IsDecorator(id) + ".");
                break;
        }
    }

    /// <summary>
    /// Registers a reset forward that takes only the sender. When non-null, it clears the full and
    /// property reset slots.
    /// </summary>
    public override void SetResetForward(int id, Behave.Runtime.ResetForwardShort reset)
    {
        switch (id)
        {
            case 1:
                this.ARFSFollowSpline = reset;
                if (reset != null)
                    this.ARFFollowSpline = (Behave.Runtime.ResetForward) null;
                if (reset != null)
                    this.ARFPFollowSpline = (Behave.Runtime.ResetForwardProperty) null;
                break;
            case 2:
                this.ARFSStartDialog = reset;
                if (reset != null)
                    this.ARFStartDialog = (Behave.Runtime.ResetForward) null;
                if (reset != null)
                    this.ARFPStartDialog = (Behave.Runtime.ResetForwardProperty) null;
                break;
            case 3:
                this.ARFSLookAtTarget = reset;
                if (reset != null)
                    this.ARFLookAtTarget = (Behave.Runtime.ResetForward) null;
                if (reset != null)
                    this.ARFPLookAtTarget = (Behave.Runtime.ResetForwardProperty) null;
                break;
            case 4:
                this.ARFSWait = reset;
                if (reset != null)
                    this.ARFWait = (Behave.Runtime.ResetForward) null;
                if (reset != null)
                    this.ARFPWait = (Behave.Runtime.ResetForwardProperty) null;
                break;
            case 5:
                this.ARFSSendMessageToActor = reset;
                if (reset != null)
                    this.ARFSendMessageToActor = (Behave.Runtime.ResetForward) null;
                if (reset != null)
                    this.ARFPSendMessageToActor = (Behave.Runtime.ResetForwardProperty) null;
                break;
            case 6:
                this.ARFSEndScene = reset;
                if (reset != null)
                    this.ARFEndScene = (Behave.Runtime.ResetForward) null;
                if (reset != null)
                    this.ARFPEndScene = (Behave.Runtime.ResetForwardProperty) null;
                break;
            default:
                Behave.Runtime.Resources.LogError("Unable to register reset forward for ID " + (object) id + " - IsAction: " + (object) BLRealTimeCinemasLibrary.IsAction(id) + ", IsDecorator: " + (object) BLRealTimeCinemasLibrary.IsDecorator(id) + ".");
                break;
        }
    }

    /// <summary>
    /// Registers a parameterless tick forward, the shape of a BehaveResult property getter. A
    /// non-null value clears the full and short tick slots.
    /// </summary>
    public override void SetTickForward(int id, Behave.Runtime.TickForwardProperty tick)
    {
        switch (id)
        {
            case 1:
                this.ATFPFollowSpline = tick;
                if (tick != null)
                    this.ATFFollowSpline = (Behave.Runtime.TickForward) null;
                if (tick != null)
                    this.ATFSFollowSpline = (Behave.Runtime.TickForwardShort) null;
                break;
            case 2:
                this.ATFPStartDialog = tick;
                if (tick != null)
                    this.ATFStartDialog = (Behave.Runtime.TickForward) null;
                if (tick != null)
                    this.ATFSStartDialog = (Behave.Runtime.TickForwardShort) null;
                break;
            case 3:
                this.ATFPLookAtTarget = tick;
                if (tick != null)
                    this.ATFLookAtTarget = (Behave.Runtime.TickForward) null;
                if (tick != null)
                    this.ATFSLookAtTarget = (Behave.Runtime.TickForwardShort) null;
                break;
            case 4:
                this.ATFPWait = tick;
                if (tick != null)
                    this.ATFWait = (Behave.Runtime.TickForward) null;
                if (tick != null)
                    this.ATFSWait = (Behave.Runtime.TickForwardShort) null;
                break;
            case 5:
                this.ATFPSendMessageToActor = tick;
                if (tick != null)
                    this.ATFSendMessageToActor = (Behave.Runtime.TickForward) null;
                if (tick != null)
                    this.ATFSSendMessageToActor = (Behave.Runtime.TickForwardShort) null;
                break;
            case 6:
                this.ATFPEndScene = tick;
                if (tick != null)
                    this.ATFEndScene = (Behave.Runtime.TickForward) null;
                if (tick != null)
                    this.ATFSEndScene = (Behave.Runtime.TickForwardShort) null;
                break;
            default:
                Behave.Runtime.Resources.LogError("Unable to register tick forward for ID " + (object) id + " - IsAction: " + (object) BLRealTimeCinemasLibrary.IsAction(id) + ", IsDecorator: " + (object) BLRealTimeCinemasLibrary.IsDecorator(id) + ".");
                break;
        }
    }

    /// <summary>
    /// Registers a reset forward that takes one BehaveResult, the shape of a property setter;
    /// ResetAgent always passes Success to it. A non-null value clears the full and short reset
    /// slots.
    /// </summary>
    public override void SetResetForward(int id, Behave.Runtime.ResetForwardProperty reset)
    {
        switch (id)
        {
            case 1:
                this.ARFPFollowSpline = reset;
                if (reset != null)
                    this.ARFFollowSpline = (Behave.Runtime.ResetForward) null;
                if (reset != null)
                    this.ARFSFollowSpline = (Behave.Runtime.ResetForwardShort) null;
                break;
            case 2:
                this.ARFPStartDialog = reset;
                if (reset != null)
                    this.ARFStartDialog = (Behave.Runtime.ResetForward) null;
                if (reset != null)
                    this.ARFSStartDialog = (Behave.Runtime.ResetForwardShort) null;
                break;
            case 3:
                this.ARFPLookAtTarget = reset;
                if (reset != null)
                    this.ARFLookAtTarget = (Behave.Runtime.ResetForward) null;
                if (reset != null)
                    this.ARFSLookAtTarget = (Behave.Runtime.ResetForwardShort) null;
                break;
            case 4:
                this.ARFPWait = reset;
                if (reset != null)
                    this.ARFWait = (Behave.Runtime.ResetForward) null;
                if (reset != null)
                    this.ARFSWait = (Behave.Runtime.ResetForwardShort) null;
                break;
            case 5:
                this.ARFPSendMessageToActor = reset;
                if (reset != null)
                    this.ARFSendMessageToActor = (Behave.Runtime.ResetForward) null;
                if (reset != null)
                    this.ARFSSendMessageToActor = (Behave.Runtime.ResetForwardShort) null;
                break;
            case 6:
                this.ARFPEndScene = reset;
                if (reset != null)
                    this.ARFEndScene = (Behave.Runtime.ResetForward) null;
                if (reset != null)
                    this.ARFSEndScene = (Behave.Runtime.ResetForwardShort) null;
                break;
            default:
                Behave.Runtime.Resources.LogError("Unable to register reset forward for ID " + (object) id + " - IsAction: " + (object) BLRealTimeCinemasLibrary.IsAction(id) + ", IsDecorator: " + (object) BLRealTimeCinemasLibrary.IsDecorator(id) + ".");
                break;
        }
    }

    /// <summary>
    /// Binds forwards for all six actions from public instance members of target. For an action
    /// named X it looks for InitXAction, TickXAction and ResetXAction. It tries first the
    /// parameters (Tree, string, float, IAgent, object), then a single Tree parameter. Init and
    /// tick must return BehaveResult and reset must return void. A public BehaveResult property
    /// XAction fills gaps: its getter becomes the tick forward if no tick method was found, and its
    /// setter the reset forward if no reset method was found. Found members become delegates bound
    /// to target and are registered through the matching setter.
    /// </summary>
    public override void ReflectForwards(object target)
    {
        // A null target changes nothing, leaving earlier registrations in place.
        if (target == null)
            return;
        // GetType returns the runtime type, so public members inherited or declared on a subclass
        // of the agent are found as well.
        Type type = target.GetType();
        // Action: FollowSpline
        MethodInfo method1 = type.GetMethod("InitFollowSplineAction", BindingFlags.Instance | BindingFlags.Public | BindingFlags.InvokeMethod, (Binder) null, new Type[5]
        {
            typeof (Behave.Runtime.Tree),
            typeof (string),
            typeof (float),
            typeof (Behave.Runtime.IAgent),
            typeof (object)
        }, (ParameterModifier[]) null);
        // A FollowSpline init method with the full parameter list but a return type other than
        // BehaveResult is dropped, and the one-parameter lookup below gets its chance.
        if ((object) method1 == null || (object) method1.ReturnType != (object) typeof (Behave.Runtime.BehaveResult))
            method1 = (MethodInfo) null;
        MethodInfo method2 = type.GetMethod("TickFollowSplineAction", BindingFlags.Instance | BindingFlags.Public | BindingFlags.InvokeMethod, (Binder) null, new Type[5]
        {
            typeof (Behave.Runtime.Tree),
            typeof (string),
            typeof (float),
            typeof (Behave.Runtime.IAgent),
            typeof (object)
        }, (ParameterModifier[]) null);
        // Same return-type rule for the tick method.
        if ((object) method2 == null || (object) method2.ReturnType != (object) typeof (Behave.Runtime.BehaveResult))
            method2 = (MethodInfo) null;
        MethodInfo method3 = type.GetMethod("ResetFollowSplineAction", BindingFlags.Instance | BindingFlags.Public | BindingFlags.InvokeMethod, (Binder) null, new Type[5]
        {
            typeof (Behave.Runtime.Tree),
            typeof (string),
            typeof (float),
            typeof (Behave.Runtime.IAgent),
            typeof (object)
        }, (ParameterModifier[]) null);
        // Reset methods must return void; any other return type discards the match.
        if ((object) method3 == null || (object) method3.ReturnType != (object) typeof (void))
            method3 = (MethodInfo) null;
        // True only when the one-parameter overload supplied the init method, which selects
        // TickForwardShort when the delegate is built.
        bool shortInit1 = false;
        // The one-parameter overload is consulted only when no full-signature method qualified, so
        // a type offering both is bound through the full one.
        if (method1 == null)
        {
            method1 = type.GetMethod("InitFollowSplineAction", BindingFlags.Instance | BindingFlags.Public | BindingFlags.InvokeMethod, (Binder) null, new Type[1]
            {
                typeof (Behave.Runtime.Tree)
            }, (ParameterModifier[]) null);
            if ((object) method1 == null || (object) method1.ReturnType != (object) typeof (Behave.Runtime.BehaveResult))
                method1 = (MethodInfo) null;
            // shortInit1 stays false when neither overload exists, and then no init forward is
            // registered for action 1.
            shortInit1 = method1 != null;
        }
        bool shortTick1 = false;
        if (method2 == null)
        {
            method2 = type.GetMethod("TickFollowSplineAction", BindingFlags.Instance | BindingFlags.Public | BindingFlags.InvokeMethod, (Binder) null, new Type[1]
            {
                typeof (Behave.Runtime.Tree)
            }, (ParameterModifier[]) null);
            if ((object) method2 == null || (object) method2.ReturnType != (object) typeof (Behave.Runtime.BehaveResult))
                method2 = (MethodInfo) null;
            shortTick1 = method2 != null;
        }
        bool shortReset1 = false;
        if (method3 == null)
        {
            method3 = type.GetMethod("ResetFollowSplineAction", BindingFlags.Instance | BindingFlags.Public | BindingFlags.InvokeMethod, (Binder) null, new Type[1]
            {
                typeof (Behave.Runtime.Tree)
            }, (ParameterModifier[]) null);
            if ((object) method3 == null || (object) method3.ReturnType != (object) typeof (void))
                method3 = (MethodInfo) null;
            shortReset1 = method3 != null;
        }
        // Looks for a public, non-indexed FollowSplineAction property of type BehaveResult. It is
        // looked up even if all three methods exist, but then neither accessor is used. Init is
        // never taken from the property.
        PropertyInfo property1 = type.GetProperty("FollowSplineAction", BindingFlags.Instance | BindingFlags.Public | BindingFlags.InvokeMethod, (Binder) null, typeof (Behave.Runtime.BehaveResult), new Type[0], (ParameterModifier[]) null);
        bool propertyTick1 = false;
        bool propertyReset1 = false;
        if (property1 != null)
        {
            // The getter becomes the tick forward only when neither tick overload was found, and
            // propertyTick1 makes the parameterless delegate type be used for it.
            if (method2 == null)
            {
                method2 = property1.GetGetMethod();
                propertyTick1 = true;
            }
            // GetSetMethod returns null for a property with no public setter. method3 then stays
            // null and no reset forward is registered, even though propertyReset1 is true.
            if (method3 == null)
            {
                method3 = property1.GetSetMethod();
                propertyReset1 = true;
            }
        }
        // Each flag pairs the found member with the delegate type of the same shape.
        // CreateDelegate binds the member to target and throws if the two do not match.
        if (method1 != null)
        {
            if (shortInit1)
                this.SetInitForward(1, (Behave.Runtime.TickForwardShort) System.Delegate.CreateDelegate(typeof (Behave.Runtime.TickForwardShort), target, method1));
            else
                this.SetInitForward(1, (Behave.Runtime.TickForward) System.Delegate.CreateDelegate(typeof (Behave.Runtime.TickForward), target, method1));
        }
        // propertyTick1 and shortTick1 cannot both be true, since the getter is considered only
        // when the short lookup also failed.
        if (method2 != null)
        {
            if (propertyTick1)
                this.SetTickForward(1, (Behave.Runtime.TickForwardProperty) System.Delegate.CreateDelegate(typeof (Behave.Runtime.TickForwardProperty), target, method2));
            else if (shortTick1)
                this.SetTickForward(1, (Behave.Runtime.TickForwardShort) System.Delegate.CreateDelegate(typeof (Behave.Runtime.TickForwardShort), target, method2));
            else
                this.SetTickForward(1, (Behave.Runtime.TickForward) System.Delegate.CreateDelegate(typeof (Behave.Runtime.TickForward), target, method2));
        }
        // A member that was not found registers nothing, so a forward set earlier for that role
        // survives this scan.
        if (method3 != null)
        {
            if (propertyReset1)
                this.SetResetForward(1, (Behave.Runtime.ResetForwardProperty) System.Delegate.CreateDelegate(typeof (Behave.Runtime.ResetForwardProperty), target, method3));
            else if (shortReset1)
                this.SetResetForward(1, (Behave.Runtime.ResetForwardShort) System.Delegate.CreateDelegate(typeof (Behave.Runtime.ResetForwardShort), target, method3));
            else
                this.SetResetForward(1, (Behave.Runtime.ResetForward) System.Delegate.CreateDelegate(typeof (Behave.Runtime.ResetForward), target, method3));
        }
        // Action: StartDialog
        MethodInfo method4 = type.GetMethod("InitStartDialogAction", BindingFlags.Instance | BindingFlags.Public | BindingFlags.InvokeMethod, (Binder) null, new Type[5]
        {
            typeof (Behave.Runtime.Tree),
            typeof (string),
            typeof (float),
            typeof (Behave.Runtime.IAgent),
            typeof (object)
        }, (ParameterModifier[]) null);
        // StartDialog block, identical in steps to the FollowSpline one. It uses
        // InitStartDialogAction, TickStartDialogAction and ResetStartDialogAction and registers
        // under id 2.
        if ((object) method4 == null || (object) method4.ReturnType != (object) typeof (Behave.Runtime.BehaveResult))
            method4 = (MethodInfo) null;
        MethodInfo method5 = type.GetMethod("TickStartDialogAction", BindingFlags.Instance | BindingFlags.Public | BindingFlags.InvokeMethod, (Binder) null, new Type[5]
        {
            typeof (Behave.Runtime.Tree),
            typeof (string),
            typeof (float),
            typeof (Behave.Runtime.IAgent),
            typeof (object)
        }, (ParameterModifier[]) null);
        if ((object) method5 == null || (object) method5.ReturnType != (object) typeof (Behave.Runtime.BehaveResult))
            method5 = (MethodInfo) null;
        MethodInfo method6 = type.GetMethod("ResetStartDialogAction", BindingFlags.Instance | BindingFlags.Public | BindingFlags.InvokeMethod, (Binder) null, new Type[5]
        {
            typeof (Behave.Runtime.Tree),
            typeof (string),
            typeof (float),
            typeof (Behave.Runtime.IAgent),
            typeof (object)
        }, (ParameterModifier[]) null);
        if ((object) method6 == null || (object) method6.ReturnType != (object) typeof (void))
            method6 = (MethodInfo) null;
        // Short-overload flags for StartDialog, filled only by the fallback lookups below.
        bool shortInit2 = false;
        if (method4 == null)
        {
            method4 = type.GetMethod("InitStartDialogAction", BindingFlags.Instance | BindingFlags.Public | BindingFlags.InvokeMethod, (Binder) null, new Type[1]
            {
                typeof (Behave.Runtime.Tree)
            }, (ParameterModifier[]) null);
            if ((object) method4 == null || (object) method4.ReturnType != (object) typeof (Behave.Runtime.BehaveResult))
                method4 = (MethodInfo) null;
            shortInit2 = method4 != null;
        }
        bool shortTick2 = false;
        if (method5 == null)
        {
            method5 = type.GetMethod("TickStartDialogAction", BindingFlags.Instance | BindingFlags.Public | BindingFlags.InvokeMethod, (Binder) null, new Type[1]
            {
                typeof (Behave.Runtime.Tree)
            }, (ParameterModifier[]) null);
            if ((object) method5 == null || (object) method5.ReturnType != (object) typeof (Behave.Runtime.BehaveResult))
                method5 = (MethodInfo) null;
            shortTick2 = method5 != null;
        }
        bool shortReset2 = false;
        if (method6 == null)
        {
            method6 = type.GetMethod("ResetStartDialogAction", BindingFlags.Instance | BindingFlags.Public | BindingFlags.InvokeMethod, (Binder) null, new Type[1]
            {
                typeof (Behave.Runtime.Tree)
            }, (ParameterModifier[]) null);
            if ((object) method6 == null || (object) method6.ReturnType != (object) typeof (void))
                method6 = (MethodInfo) null;
            shortReset2 = method6 != null;
        }
        // StartDialogAction property, used for whichever of tick and reset found no method.
        PropertyInfo property2 = type.GetProperty("StartDialogAction", BindingFlags.Instance | BindingFlags.Public | BindingFlags.InvokeMethod, (Binder) null, typeof (Behave.Runtime.BehaveResult), new Type[0], (ParameterModifier[]) null);
        bool propertyTick2 = false;
        bool propertyReset2 = false;
        if (property2 != null)
        {
            if (method5 == null)
            {
                method5 = property2.GetGetMethod();
                propertyTick2 = true;
            }
            if (method6 == null)
            {
                method6 = property2.GetSetMethod();
                propertyReset2 = true;
            }
        }
        // Registrations for id 2 go through the setters, which clear the other forms of each role.
        if (method4 != null)
        {
            if (shortInit2)
                this.SetInitForward(2, (Behave.Runtime.TickForwardShort) System.Delegate.CreateDelegate(typeof (Behave.Runtime.TickForwardShort), target, method4));
            else
                this.SetInitForward(2, (Behave.Runtime.TickForward) System.Delegate.CreateDelegate(typeof (Behave.Runtime.TickForward), target, method4));
        }
        // Tick forward for StartDialog: the property form if the getter was chosen, then the short
        // form, else the full form.
        if (method5 != null)
        {
            if (propertyTick2)
                this.SetTickForward(2, (Behave.Runtime.TickForwardProperty) System.Delegate.CreateDelegate(typeof (Behave.Runtime.TickForwardProperty), target, method5));
            else if (shortTick2)
                this.SetTickForward(2, (Behave.Runtime.TickForwardShort) System.Delegate.CreateDelegate(typeof (Behave.Runtime.TickForwardShort), target, method5));
            else
                this.SetTickForward(2, (Behave.Runtime.TickForward) System.Delegate.CreateDelegate(typeof (Behave.Runtime.TickForward), target, method5));
        }
        if (method6 != null)
        {
            if (propertyReset2)
                this.SetResetForward(2, (Behave.Runtime.ResetForwardProperty) System.Delegate.CreateDelegate(typeof (Behave.Runtime.ResetForwardProperty), target, method6));
            else if (shortReset2)
                this.SetResetForward(2, (Behave.Runtime.ResetForwardShort) System.Delegate.CreateDelegate(typeof (Behave.Runtime.ResetForwardShort), target, method6));
            else
                this.SetResetForward(2, (Behave.Runtime.ResetForward) System.Delegate.CreateDelegate(typeof (Behave.Runtime.ResetForward), target, method6));
        }
        // Action: LookAtTarget
        MethodInfo method7 = type.GetMethod("InitLookAtTargetAction", BindingFlags.Instance | BindingFlags.Public | BindingFlags.InvokeMethod, (Binder) null, new Type[5]
        {
            typeof (Behave.Runtime.Tree),
            typeof (string),
            typeof (float),
            typeof (Behave.Runtime.IAgent),
            typeof (object)
        }, (ParameterModifier[]) null);
        // LookAtTarget block for id 3, with the same lookup order: full signature, one Tree
        // parameter, then the LookAtTargetAction property.
        if ((object) method7 == null || (object) method7.ReturnType != (object) typeof (Behave.Runtime.BehaveResult))
            method7 = (MethodInfo) null;
        MethodInfo method8 = type.GetMethod("TickLookAtTargetAction", BindingFlags.Instance | BindingFlags.Public | BindingFlags.InvokeMethod, (Binder) null, new Type[5]
        {
            typeof (Behave.Runtime.Tree),
            typeof (string),
            typeof (float),
            typeof (Behave.Runtime.IAgent),
            typeof (object)
        }, (ParameterModifier[]) null);
        if ((object) method8 == null || (object) method8.ReturnType != (object) typeof (Behave.Runtime.BehaveResult))
            method8 = (MethodInfo) null;
        MethodInfo method9 = type.GetMethod("ResetLookAtTargetAction", BindingFlags.Instance | BindingFlags.Public | BindingFlags.InvokeMethod, (Binder) null, new Type[5]
        {
            typeof (Behave.Runtime.Tree),
            typeof (string),
            typeof (float),
            typeof (Behave.Runtime.IAgent),
            typeof (object)
        }, (ParameterModifier[]) null);
        if ((object) method9 == null || (object) method9.ReturnType != (object) typeof (void))
            method9 = (MethodInfo) null;
        bool shortInit3 = false;
        if (method7 == null)
        {
            method7 = type.GetMethod("InitLookAtTargetAction", BindingFlags.Instance | BindingFlags.Public | BindingFlags.InvokeMethod, (Binder) null, new Type[1]
            {
                typeof (Behave.Runtime.Tree)
            }, (ParameterModifier[]) null);
            if ((object) method7 == null || (object) method7.ReturnType != (object) typeof (Behave.Runtime.BehaveResult))
                method7 = (MethodInfo) null;
            shortInit3 = method7 != null;
        }
        bool shortTick3 = false;
        if (method8 == null)
        {
            method8 = type.GetMethod("TickLookAtTargetAction", BindingFlags.Instance | BindingFlags.Public | BindingFlags.InvokeMethod, (Binder) null, new Type[1]
            {
                typeof (Behave.Runtime.Tree)
            }, (ParameterModifier[]) null);
            if ((object) method8 == null || (object) method8.ReturnType != (object) typeof (Behave.Runtime.BehaveResult))
                method8 = (MethodInfo) null;
            shortTick3 = method8 != null;
        }
        bool shortReset3 = false;
        if (method9 == null)
        {
            method9 = type.GetMethod("ResetLookAtTargetAction", BindingFlags.Instance | BindingFlags.Public | BindingFlags.InvokeMethod, (Binder) null, new Type[1]
            {
                typeof (Behave.Runtime.Tree)
            }, (ParameterModifier[]) null);
            if ((object) method9 == null || (object) method9.ReturnType != (object) typeof (void))
                method9 = (MethodInfo) null;
            shortReset3 = method9 != null;
        }
        // A LookAtTarget property getter used as the tick receives no arguments, so it cannot use
        // the float 10 that both LookAtTarget leaves pass.
        PropertyInfo property3 = type.GetProperty("LookAtTargetAction", BindingFlags.Instance | BindingFlags.Public | BindingFlags.InvokeMethod, (Binder) null, typeof (Behave.Runtime.BehaveResult), new Type[0], (ParameterModifier[]) null);
        bool propertyTick3 = false;
        bool propertyReset3 = false;
        if (property3 != null)
        {
            if (method8 == null)
            {
                method8 = property3.GetGetMethod();
                propertyTick3 = true;
            }
            if (method9 == null)
            {
                method9 = property3.GetSetMethod();
                propertyReset3 = true;
            }
        }
        // Init registration for id 3.
        if (method7 != null)
        {
            if (shortInit3)
                this.SetInitForward(3, (Behave.Runtime.TickForwardShort) System.Delegate.CreateDelegate(typeof (Behave.Runtime.TickForwardShort), target, method7));
            else
                this.SetInitForward(3, (Behave.Runtime.TickForward) System.Delegate.CreateDelegate(typeof (Behave.Runtime.TickForward), target, method7));
        }
        if (method8 != null)
        {
            if (propertyTick3)
                this.SetTickForward(3, (Behave.Runtime.TickForwardProperty) System.Delegate.CreateDelegate(typeof (Behave.Runtime.TickForwardProperty), target, method8));
            else if (shortTick3)
                this.SetTickForward(3, (Behave.Runtime.TickForwardShort) System.Delegate.CreateDelegate(typeof (Behave.Runtime.TickForwardShort), target, method8));
            else
                this.SetTickForward(3, (Behave.Runtime.TickForward) System.Delegate.CreateDelegate(typeof (Behave.Runtime.TickForward), target, method8));
        }
        if (method9 != null)
        {
            if (propertyReset3)
                this.SetResetForward(3, (Behave.Runtime.ResetForwardProperty) System.Delegate.CreateDelegate(typeof (Behave.Runtime.ResetForwardProperty), target, method9));
            else if (shortReset3)
                this.SetResetForward(3, (Behave.Runtime.ResetForwardShort) System.Delegate.CreateDelegate(typeof (Behave.Runtime.ResetForwardShort), target, method9));
            else
                this.SetResetForward(3, (Behave.Runtime.ResetForward) System.Delegate.CreateDelegate(typeof (Behave.Runtime.ResetForward), target, method9));
        }
        // Action: Wait
        MethodInfo method10 = type.GetMethod("InitWaitAction", BindingFlags.Instance | BindingFlags.Public | BindingFlags.InvokeMethod, (Binder) null, new Type[5]
        {
            typeof (Behave.Runtime.Tree),
            typeof (string),
            typeof (float),
            typeof (Behave.Runtime.IAgent),
            typeof (object)
        }, (ParameterModifier[]) null);
        // Wait block for id 4, searching InitWaitAction, TickWaitAction, ResetWaitAction and the
        // WaitAction property.
        if ((object) method10 == null || (object) method10.ReturnType != (object) typeof (Behave.Runtime.BehaveResult))
            method10 = (MethodInfo) null;
        MethodInfo method11 = type.GetMethod("TickWaitAction", BindingFlags.Instance | BindingFlags.Public | BindingFlags.InvokeMethod, (Binder) null, new Type[5]
        {
            typeof (Behave.Runtime.Tree),
            typeof (string),
            typeof (float),
            typeof (Behave.Runtime.IAgent),
            typeof (object)
        }, (ParameterModifier[]) null);
        if ((object) method11 == null || (object) method11.ReturnType != (object) typeof (Behave.Runtime.BehaveResult))
            method11 = (MethodInfo) null;
        MethodInfo method12 = type.GetMethod("ResetWaitAction", BindingFlags.Instance | BindingFlags.Public | BindingFlags.InvokeMethod, (Binder) null, new Type[5]
        {
            typeof (Behave.Runtime.Tree),
            typeof (string),
            typeof (float),
            typeof (Behave.Runtime.IAgent),
            typeof (object)
        }, (ParameterModifier[]) null);
        if ((object) method12 == null || (object) method12.ReturnType != (object) typeof (void))
            method12 = (MethodInfo) null;
        bool shortInit4 = false;
        if (method10 == null)
        {
            method10 = type.GetMethod("InitWaitAction", BindingFlags.Instance | BindingFlags.Public | BindingFlags.InvokeMethod, (Binder) null, new Type[1]
            {
                typeof (Behave.Runtime.Tree)
            }, (ParameterModifier[]) null);
            if ((object) method10 == null || (object) method10.ReturnType != (object) typeof (Behave.Runtime.BehaveResult))
                method10 = (MethodInfo) null;
            shortInit4 = method10 != null;
        }
        bool shortTick4 = false;
        if (method11 == null)
        {
            method11 = type.GetMethod("TickWaitAction", BindingFlags.Instance | BindingFlags.Public | BindingFlags.InvokeMethod, (Binder) null, new Type[1]
            {
                typeof (Behave.Runtime.Tree)
            }, (ParameterModifier[]) null);
            if ((object) method11 == null || (object) method11.ReturnType != (object) typeof (Behave.Runtime.BehaveResult))
                method11 = (MethodInfo) null;
            shortTick4 = method11 != null;
        }
        bool shortReset4 = false;
        if (method12 == null)
        {
            method12 = type.GetMethod("ResetWaitAction", BindingFlags.Instance | BindingFlags.Public | BindingFlags.InvokeMethod, (Binder) null, new Type[1]
            {
                typeof (Behave.Runtime.Tree)
            }, (ParameterModifier[]) null);
            if ((object) method12 == null || (object) method12.ReturnType != (object) typeof (void))
                method12 = (MethodInfo) null;
            shortReset4 = method12 != null;
        }
        // Fills any missing Wait tick or reset from the WaitAction property.
        PropertyInfo property4 = type.GetProperty("WaitAction", BindingFlags.Instance | BindingFlags.Public | BindingFlags.InvokeMethod, (Binder) null, typeof (Behave.Runtime.BehaveResult), new Type[0], (ParameterModifier[]) null);
        bool propertyTick4 = false;
        bool propertyReset4 = false;
        if (property4 != null)
        {
            if (method11 == null)
            {
                method11 = property4.GetGetMethod();
                propertyTick4 = true;
            }
            if (method12 == null)
            {
                method12 = property4.GetSetMethod();
                propertyReset4 = true;
            }
        }
        if (method10 != null)
        {
            if (shortInit4)
                this.SetInitForward(4, (Behave.Runtime.TickForwardShort) System.Delegate.CreateDelegate(typeof (Behave.Runtime.TickForwardShort), target, method10));
            else
                this.SetInitForward(4, (Behave.Runtime.TickForward) System.Delegate.CreateDelegate(typeof (Behave.Runtime.TickForward), target, method10));
        }
        // Wait tick registration, choosing the delegate type from the flags set above.
        if (method11 != null)
        {
            if (propertyTick4)
                this.SetTickForward(4, (Behave.Runtime.TickForwardProperty) System.Delegate.CreateDelegate(typeof (Behave.Runtime.TickForwardProperty), target, method11));
            else if (shortTick4)
                this.SetTickForward(4, (Behave.Runtime.TickForwardShort) System.Delegate.CreateDelegate(typeof (Behave.Runtime.TickForwardShort), target, method11));
            else
                this.SetTickForward(4, (Behave.Runtime.TickForward) System.Delegate.CreateDelegate(typeof (Behave.Runtime.TickForward), target, method11));
        }
        if (method12 != null)
        {
            if (propertyReset4)
                this.SetResetForward(4, (Behave.Runtime.ResetForwardProperty) System.Delegate.CreateDelegate(typeof (Behave.Runtime.ResetForwardProperty), target, method12));
            else if (shortReset4)
                this.SetResetForward(4, (Behave.Runtime.ResetForwardShort) System.Delegate.CreateDelegate(typeof (Behave.Runtime.ResetForwardShort), target, method12));
            else
                this.SetResetForward(4, (Behave.Runtime.ResetForward) System.Delegate.CreateDelegate(typeof (Behave.Runtime.ResetForward), target, method12));
        }
        // Action: SendMessageToActor
        MethodInfo method13 = type.GetMethod("InitSendMessageToActorAction", BindingFlags.Instance | BindingFlags.Public | BindingFlags.InvokeMethod, (Binder) null, new Type[5]
        {
            typeof (Behave.Runtime.Tree),
            typeof (string),
            typeof (float),
            typeof (Behave.Runtime.IAgent),
            typeof (object)
        }, (ParameterModifier[]) null);
        // SendMessageToActor block for id 5, with the same steps as the others.
        if ((object) method13 == null || (object) method13.ReturnType != (object) typeof (Behave.Runtime.BehaveResult))
            method13 = (MethodInfo) null;
        MethodInfo method14 = type.GetMethod("TickSendMessageToActorAction", BindingFlags.Instance | BindingFlags.Public | BindingFlags.InvokeMethod, (Binder) null, new Type[5]
        {
            typeof (Behave.Runtime.Tree),
            typeof (string),
            typeof (float),
            typeof (Behave.Runtime.IAgent),
            typeof (object)
        }, (ParameterModifier[]) null);
        if ((object) method14 == null || (object) method14.ReturnType != (object) typeof (Behave.Runtime.BehaveResult))
            method14 = (MethodInfo) null;
        MethodInfo method15 = type.GetMethod("ResetSendMessageToActorAction", BindingFlags.Instance | BindingFlags.Public | BindingFlags.InvokeMethod, (Binder) null, new Type[5]
        {
            typeof (Behave.Runtime.Tree),
            typeof (string),
            typeof (float),
            typeof (Behave.Runtime.IAgent),
            typeof (object)
        }, (ParameterModifier[]) null);
        if ((object) method15 == null || (object) method15.ReturnType != (object) typeof (void))
            method15 = (MethodInfo) null;
        bool shortInit5 = false;
        if (method13 == null)
        {
            method13 = type.GetMethod("InitSendMessageToActorAction", BindingFlags.Instance | BindingFlags.Public | BindingFlags.InvokeMethod, (Binder) null, new Type[1]
            {
                typeof (Behave.Runtime.Tree)
            }, (ParameterModifier[]) null);
            if ((object) method13 == null || (object) method13.ReturnType != (object) typeof (Behave.Runtime.BehaveResult))
                method13 = (MethodInfo) null;
            shortInit5 = method13 != null;
        }
        bool shortTick5 = false;
        if (method14 == null)
        {
            method14 = type.GetMethod("TickSendMessageToActorAction", BindingFlags.Instance | BindingFlags.Public | BindingFlags.InvokeMethod, (Binder) null, new Type[1]
            {
                typeof (Behave.Runtime.Tree)
            }, (ParameterModifier[]) null);
            if ((object) method14 == null || (object) method14.ReturnType != (object) typeof (Behave.Runtime.BehaveResult))
                method14 = (MethodInfo) null;
            shortTick5 = method14 != null;
        }
        bool shortReset5 = false;
        if (method15 == null)
        {
            method15 = type.GetMethod("ResetSendMessageToActorAction", BindingFlags.Instance | BindingFlags.Public | BindingFlags.InvokeMethod, (Binder) null, new Type[1]
            {
                typeof (Behave.Runtime.Tree)
            }, (ParameterModifier[]) null);
            if ((object) method15 == null || (object) method15.ReturnType != (object) typeof (void))
                method15 = (MethodInfo) null;
            shortReset5 = method15 != null;
        }
        // SendMessageToActorAction property, the last resort for tick and reset.
        PropertyInfo property5 = type.GetProperty("SendMessageToActorAction", BindingFlags.Instance | BindingFlags.Public | BindingFlags.InvokeMethod, (Binder) null, typeof (Behave.Runtime.BehaveResult), new Type[0], (ParameterModifier[]) null);
        bool propertyTick5 = false;
        bool propertyReset5 = false;
        if (property5 != null)
        {
            if (method14 == null)
            {
                method14 = property5.GetGetMethod();
                propertyTick5 = true;
            }
            if (method15 == null)
            {
                method15 = property5.GetSetMethod();
                propertyReset5 = true;
            }
        }
        // Init registration for id 5.
        if (method13 != null)
        {
            if (shortInit5)
                this.SetInitForward(5, (Behave.Runtime.TickForwardShort) System.Delegate.CreateDelegate(typeof (Behave.Runtime.TickForwardShort), target, method13));
            else
                this.SetInitForward(5, (Behave.Runtime.TickForward) System.Delegate.CreateDelegate(typeof (Behave.Runtime.TickForward), target, method13));
        }
        if (method14 != null)
        {
            if (propertyTick5)
                this.SetTickForward(5, (Behave.Runtime.TickForwardProperty) System.Delegate.CreateDelegate(typeof (Behave.Runtime.TickForwardProperty), target, method14));
            else if (shortTick5)
                this.SetTickForward(5, (Behave.Runtime.TickForwardShort) System.Delegate.CreateDelegate(typeof (Behave.Runtime.TickForwardShort), target, method14));
            else
                this.SetTickForward(5, (Behave.Runtime.TickForward) System.Delegate.CreateDelegate(typeof (Behave.Runtime.TickForward), target, method14));
        }
        if (method15 != null)
        {
            if (propertyReset5)
                this.SetResetForward(5, (Behave.Runtime.ResetForwardProperty) System.Delegate.CreateDelegate(typeof (Behave.Runtime.ResetForwardProperty), target, method15));
            else if (shortReset5)
                this.SetResetForward(5, (Behave.Runtime.ResetForwardShort) System.Delegate.CreateDelegate(typeof (Behave.Runtime.ResetForwardShort), target, method15));
            else
                this.SetResetForward(5, (Behave.Runtime.ResetForward) System.Delegate.CreateDelegate(typeof (Behave.Runtime.ResetForward), target, method15));
        }
        // Action: EndScene
        MethodInfo method16 = type.GetMethod("InitEndSceneAction", BindingFlags.Instance | BindingFlags.Public | BindingFlags.InvokeMethod, (Binder) null, new Type[5]
        {
            typeof (Behave.Runtime.Tree),
            typeof (string),
            typeof (float),
            typeof (Behave.Runtime.IAgent),
            typeof (object)
        }, (ParameterModifier[]) null);
        // EndScene block for id 6, the last of the six lookups.
        if ((object) method16 == null || (object) method16.ReturnType != (object) typeof (Behave.Runtime.BehaveResult))
            method16 = (MethodInfo) null;
        MethodInfo method17 = type.GetMethod("TickEndSceneAction", BindingFlags.Instance | BindingFlags.Public | BindingFlags.InvokeMethod, (Binder) null, new Type[5]
        {
            typeof (Behave.Runtime.Tree),
            typeof (string),
            typeof (float),
            typeof (Behave.Runtime.IAgent),
            typeof (object)
        }, (ParameterModifier[]) null);
        if ((object) method17 == null || (object) method17.ReturnType != (object) typeof (Behave.Runtime.BehaveResult))
            method17 = (MethodInfo) null;
        MethodInfo method18 = type.GetMethod("ResetEndSceneAction", BindingFlags.Instance | BindingFlags.Public | BindingFlags.InvokeMethod, (Binder) null, new Type[5]
        {
            typeof (Behave.Runtime.Tree),
            typeof (string),
            typeof (float),
            typeof (Behave.Runtime.IAgent),
            typeof (object)
        }, (ParameterModifier[]) null);
        if ((object) method18 == null || (object) method18.ReturnType != (object) typeof (void))
            method18 = (MethodInfo) null;
        bool shortInit6 = false;
        if (method16 == null)
        {
            method16 = type.GetMethod("InitEndSceneAction", BindingFlags.Instance | BindingFlags.Public | BindingFlags.InvokeMethod, (Binder) null, new Type[1]
            {
                typeof (Behave.Runtime.Tree)
            }, (ParameterModifier[]) null);
            if ((object) method16 == null || (object) method16.ReturnType != (object) typeof (Behave.Runtime.BehaveResult))
                method16 = (MethodInfo) null;
            shortInit6 = method16 != null;
        }
        bool shortTick6 = false;
        if (method17 == null)
        {
            method17 = type.GetMethod("TickEndSceneAction", BindingFlags.Instance | BindingFlags.Public | BindingFlags.InvokeMethod, (Binder) null, new Type[1]
            {
                typeof (Behave.Runtime.Tree)
            }, (ParameterModifier[]) null);
            if ((object) method17 == null || (object) method17.ReturnType != (object) typeof (Behave.Runtime.BehaveResult))
                method17 = (MethodInfo) null;
            shortTick6 = method17 != null;
        }
        bool shortReset6 = false;
        if (method18 == null)
        {
            method18 = type.GetMethod("ResetEndSceneAction", BindingFlags.Instance | BindingFlags.Public | BindingFlags.InvokeMethod, (Binder) null, new Type[1]
            {
                typeof (Behave.Runtime.Tree)
            }, (ParameterModifier[]) null);
            if ((object) method18 == null || (object) method18.ReturnType != (object) typeof (void))
                method18 = (MethodInfo) null;
            shortReset6 = method18 != null;
        }
        // EndSceneAction property lookup.
        PropertyInfo property6 = type.GetProperty("EndSceneAction", BindingFlags.Instance | BindingFlags.Public | BindingFlags.InvokeMethod, (Binder) null, typeof (Behave.Runtime.BehaveResult), new Type[0], (ParameterModifier[]) null);
        bool propertyTick6 = false;
        bool propertyReset6 = false;
        if (property6 != null)
        {
            if (method17 == null)
            {
                method17 = property6.GetGetMethod();
                propertyTick6 = true;
            }
            if (method18 == null)
            {
                method18 = property6.GetSetMethod();
                propertyReset6 = true;
            }
        }
        if (method16 != null)
        {
            if (shortInit6)
                this.SetInitForward(6, (Behave.Runtime.TickForwardShort) System.Delegate.CreateDelegate(typeof (Behave.Runtime.TickForwardShort), target, method16));
            else
                this.SetInitForward(6, (Behave.Runtime.TickForward) System.Delegate.CreateDelegate(typeof (Behave.Runtime.TickForward), target, method16));
        }
        // Tick registration for id 6.
        if (method17 != null)
        {
            if (propertyTick6)
                this.SetTickForward(6, (Behave.Runtime.TickForwardProperty) System.Delegate.CreateDelegate(typeof (Behave.Runtime.TickForwardProperty), target, method17));
            else if (shortTick6)
                this.SetTickForward(6, (Behave.Runtime.TickForwardShort) System.Delegate.CreateDelegate(typeof (Behave.Runtime.TickForwardShort), target, method17));
            else
                this.SetTickForward(6, (Behave.Runtime.TickForward) System.Delegate.CreateDelegate(typeof (Behave.Runtime.TickForward), target, method17));
        }
        // The final reset registration is written as an early return rather than a guarded block;
        // the result is the same as in the five blocks above.
        if (method18 == null)
            return;
        if (propertyReset6)
            this.SetResetForward(6, (Behave.Runtime.ResetForwardProperty) System.Delegate.CreateDelegate(typeof (Behave.Runtime.ResetForwardProperty), target, method18));
        else if (shortReset6)
            this.SetResetForward(6, (Behave.Runtime.ResetForwardShort) System.Delegate.CreateDelegate(typeof (Behave.Runtime.ResetForwardShort), target, method18));
        else
            this.SetResetForward(6, (Behave.Runtime.ResetForward) System.Delegate.CreateDelegate(typeof (Behave.Runtime.ResetForward), target, method18));
    }

    /// <summary>
    /// Clears all 48 delegate slots, eight per action. Every later TickAgent and ResetAgent call
    /// then falls back to the agent's own Tick and Reset until forwards are registered again.
    /// </summary>
    public override void ResetForwards()
    {
        this.AIFFollowSpline = (Behave.Runtime.TickForward) null;
        this.AIFSFollowSpline = (Behave.Runtime.TickForwardShort) null;
        this.ATFFollowSpline = (Behave.Runtime.TickForward) null;
        this.ATFSFollowSpline = (Behave.Runtime.TickForwardShort) null;
        this.ATFPFollowSpline = (Behave.Runtime.TickForwardProperty) null;
        this.ARFFollowSpline = (Behave.Runtime.ResetForward) null;
        this.ARFSFollowSpline = (Behave.Runtime.ResetForwardShort) null;
        this.ARFPFollowSpline = (Behave.Runtime.ResetForwardProperty) null;
        this.AIFStartDialog = (Behave.Runtime.TickForward) null;
        this.AIFSStartDialog = (Behave.Runtime.TickForwardShort) null;
        this.ATFStartDialog = (Behave.Runtime.TickForward) null;
        this.ATFSStartDialog = (Behave.Runtime.TickForwardShort) null;
        this.ATFPStartDialog = (Behave.Runtime.TickForwardProperty) null;
        this.ARFStartDialog = (Behave.Runtime.ResetForward) null;
        this.ARFSStartDialog = (Behave.Runtime.ResetForwardShort) null;
        this.ARFPStartDialog = (Behave.Runtime.ResetForwardProperty) null;
        this.AIFLookAtTarget = (Behave.Runtime.TickForward) null;
        this.AIFSLookAtTarget = (Behave.Runtime.TickForwardShort) null;
        this.ATFLookAtTarget = (Behave.Runtime.TickForward) null;
        this.ATFSLookAtTarget = (Behave.Runtime.TickForwardShort) null;
        this.ATFPLookAtTarget = (Behave.Runtime.TickForwardProperty) null;
        this.ARFLookAtTarget = (Behave.Runtime.ResetForward) null;
        this.ARFSLookAtTarget = (Behave.Runtime.ResetForwardShort) null;
        this.ARFPLookAtTarget = (Behave.Runtime.ResetForwardProperty) null;
        this.AIFWait = (Behave.Runtime.TickForward) null;
        this.AIFSWait = (Behave.Runtime.TickForwardShort) null;
        this.ATFWait = (Behave.Runtime.TickForward) null;
        this.ATFSWait = (Behave.Runtime.TickForwardShort) null;
        this.ATFPWait = (Behave.Runtime.TickForwardProperty) null;
        this.ARFWait = (Behave.Runtime.ResetForward) null;
        this.ARFSWait = (Behave.Runtime.ResetForwardShort) null;
        this.ARFPWait = (Behave.Runtime.ResetForwardProperty) null;
        this.AIFSendMessageToActor = (Behave.Runtime.TickForward) null;
        this.AIFSSendMessageToActor = (Behave.Runtime.TickForwardShort) null;
        this.ATFSendMessageToActor = (Behave.Runtime.TickForward) null;
        this.ATFSSendMessageToActor = (Behave.Runtime.TickForwardShort) null;
        this.ATFPSendMessageToActor = (Behave.Runtime.TickForwardProperty) null;
        this.ARFSendMessageToActor = (Behave.Runtime.ResetForward) null;
        this.ARFSSendMessageToActor = (Behave.Runtime.ResetForwardShort) null;
        this.ARFPSendMessageToActor = (Behave.Runtime.ResetForwardProperty) null;
        this.AIFEndScene = (Behave.Runtime.TickForward) null;
        this.AIFSEndScene = (Behave.Runtime.TickForwardShort) null;
        this.ATFEndScene = (Behave.Runtime.TickForward) null;
        this.ATFSEndScene = (Behave.Runtime.TickForwardShort) null;
        this.ATFPEndScene = (Behave.Runtime.TickForwardProperty) null;
        this.ARFEndScene = (Behave.Runtime.ResetForward) null;
        this.ARFSEndScene = (Behave.Runtime.ResetForwardShort) null;
        this.ARFPEndScene = (Behave.Runtime.ResetForwardProperty) null;
    }

    /// <summary>
    /// Root sequence over six children; it ticks only the child at idx0. A child Success moves idx0
    /// on and returns Running, so the next child starts on the next call, and the sixth Success
    /// resets the sequence and returns Success. Any child Failure resets the whole sequence and
    /// returns Failure. Running leaves idx0 where it is.
    /// </summary>
    private Behave.Runtime.BehaveResult Tick0(Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, object data)
    {
        Behave.Runtime.BehaveResult r;
        // Children in order: the sequence Tick2 with two leaves, the sequence Tick4 with four, the
        // sequence Tick7 with two, then the single leaves Tick11, Tick12 and Tick13, eleven leaves
        // in all.
        switch (this.idx0)
        {
            case 0:
                r = this.Tick2(agent, sender, data);
                break;
            case 1:
                r = this.Tick4(agent, sender, data);
                break;
            case 2:
                r = this.Tick7(agent, sender, data);
                break;
            case 3:
                r = this.Tick11(agent, sender, data);
                break;
            case 4:
                r = this.Tick12(agent, sender, data);
                break;
            case 5:
                r = this.Tick13(agent, sender, data);
                break;
            // Reached only if idx0 lies outside 0 to 5. That cannot arise through this class,
            // since reaching 6 resets at once. It rewinds and reports Success.
            default:
                this.Reset0(agent, sender, data);
                return Behave.Runtime.BehaveResult.Success;
        }
        // Example: idx0 is 5 and Tick13 returns Success. idx0 becomes 6 and meets the limit,
        // Reset0 rewinds everything, and Success goes to Tick in the same call.
        switch (r)
        {
            case Behave.Runtime.BehaveResult.Success:
                ++this.idx0;
                if (this.idx0 >= 6)
                {
                    this.Reset0(agent, sender, data);
                    return Behave.Runtime.BehaveResult.Success;
                }
                return Behave.Runtime.BehaveResult.Running;
            // A child Failure fails the root at once and rewinds, so the next Tick begins again at
            // Tick1 with every init flag true.
            case Behave.Runtime.BehaveResult.Failure:
                this.Reset0(agent, sender, data);
                return Behave.Runtime.BehaveResult.Failure;
            // Running, or any result other than Success and Failure, leaves idx0 unchanged so the
            // same child is ticked next time.
            default:
                return Behave.Runtime.BehaveResult.Running;
        }
    }

    /// <summary>
    /// Rewinds the root and resets all six children in run order, not only those already started,
    /// so every leaf makes its ResetAgent call even if it never ran.
    /// </summary>
    private void Reset0(Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, object data)
    {
        this.idx0 = 0;
        this.Reset2(agent, sender, data);
        this.Reset4(agent, sender, data);
        this.Reset7(agent, sender, data);
        this.Reset11(agent, sender, data);
        this.Reset12(agent, sender, data);
        this.Reset13(agent, sender, data);
    }

    /// <summary>
    /// Leaf for action 1 with string "0,0" and float 0, dispatched through the sender's TickAgent.
    /// After each call it records id 1 as the sender's last ticked action. Success and Failure
    /// reset the leaf, which calls the reset forward at once. Running clears init1, so later ticks
    /// skip the init forward until the leaf resets.
    /// </summary>
    private Behave.Runtime.BehaveResult Tick1(Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, object data)
    {
        // Dispatch goes through sender, so the forwards used are the sender's; the string "0,0"
        // and float 0 are handed over unchanged.
        Behave.Runtime.BehaveResult r = sender.TickAgent(agent, 1, this.init1, sender, "0,0", 0.0f, data);
        // Assigned after the dispatch, so during the forward call the sender still shows the
        // previously ticked action.
        sender.LastTickedAction = 1;
        // init1 changes only on Running. A first tick ending in Success or Failure leaves it true,
        // and Reset1 sets it true in any case.
        this.init1 = r == Behave.Runtime.BehaveResult.Running ? false : this.init1;
        // Success and Failure both reset the leaf before returning, so the action's reset forward
        // runs as soon as the action finishes.
        if (r == Behave.Runtime.BehaveResult.Success)
        {
            this.Reset1(agent, sender, data);
            return Behave.Runtime.BehaveResult.Success;
        }
        if (r == Behave.Runtime.BehaveResult.Failure)
        {
            this.Reset1(agent, sender, data);
            return Behave.Runtime.BehaveResult.Failure;
        }
        return Behave.Runtime.BehaveResult.Running;
    }

    /// <summary>
    /// Restores the first-tick flag and sends the reset with the same string and float as the tick,
    /// so a reset forward can tell which leaf is resetting. Reset2 and Reset0 also call this, so it
    /// can run more than once for one finished action.
    /// </summary>
    private void Reset1(Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, object data)
    {
        this.init1 = true;
        sender.ResetAgent(agent, 1, sender, "0,0", 0.0f, data);
    }

    /// <summary>
    /// First child of the root: a sequence of Tick1 then Tick3. Example: on the first call Tick1
    /// succeeds, idx2 becomes 1 and Running is returned. On the next call Tick3 succeeds, idx2
    /// reaches 2, Reset2 runs and Success goes to Tick0.
    /// </summary>
    private Behave.Runtime.BehaveResult Tick2(Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, object data)
    {
        Behave.Runtime.BehaveResult r;
        switch (this.idx2)
        {
            case 0:
                r = this.Tick1(agent, sender, data);
                break;
            case 1:
                r = this.Tick3(agent, sender, data);
                break;
            // Out-of-range cursor: rewinds and reports Success. The increment below resets on
            // reaching 2, so this path is not taken through this class.
            default:
                this.Reset2(agent, sender, data);
                return Behave.Runtime.BehaveResult.Success;
        }
        switch (r)
        {
            case Behave.Runtime.BehaveResult.Success:
                // Moving on does not tick the next child now: Running is returned and Tick3 runs
                // on the next call.
                ++this.idx2;
                if (this.idx2 >= 2)
                {
                    this.Reset2(agent, sender, data);
                    return Behave.Runtime.BehaveResult.Success;
                }
                return Behave.Runtime.BehaveResult.Running;
            case Behave.Runtime.BehaveResult.Failure:
                this.Reset2(agent, sender, data);
                return Behave.Runtime.BehaveResult.Failure;
            default:
                return Behave.Runtime.BehaveResult.Running;
        }
    }

    /// <summary>
    /// Resets both leaves. After Tick3 succeeds, Tick1's reset forward therefore runs again, even
    /// though Tick1 reset itself when it succeeded.
    /// </summary>
    private void Reset2(Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, object data)
    {
        this.idx2 = 0;
        this.Reset1(agent, sender, data);
        this.Reset3(agent, sender, data);
    }

    /// <summary>
    /// Leaf for action 2 with "0,UP" and float 0, the second step of Tick2; its flag and reset
    /// handling match Tick1.
    /// </summary>
    private Behave.Runtime.BehaveResult Tick3(Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, object data)
    {
        // init3 is true on the first call after a reset, so the StartDialog init forward runs for
        // this leaf.
        Behave.Runtime.BehaveResult r = sender.TickAgent(agent, 2, this.init3, sender, "0,UP", 0.0f, data);
        sender.LastTickedAction = 2;
        this.init3 = r == Behave.Runtime.BehaveResult.Running ? false : this.init3;
        if (r == Behave.Runtime.BehaveResult.Success)
        {
            this.Reset3(agent, sender, data);
            return Behave.Runtime.BehaveResult.Success;
        }
        if (r == Behave.Runtime.BehaveResult.Failure)
        {
            this.Reset3(agent, sender, data);
            return Behave.Runtime.BehaveResult.Failure;
        }
        return Behave.Runtime.BehaveResult.Running;
    }

    /// <summary>
    /// Restores init3 and resets action 2 with the same "0,UP" parameter.
    /// </summary>
    private void Reset3(Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, object data)
    {
        this.init3 = true;
        sender.ResetAgent(agent, 2, sender, "0,UP", 0.0f, data);
    }

    /// <summary>
    /// Second root child: a four-step sequence of Tick5, Tick8, Tick14 and Tick6. Example: with
    /// each leaf succeeding at once, idx4 goes to 1, 2 and 3 over three calls that return Running.
    /// On the fourth call it reaches 4, resets and reports Success, which moves the root to idx0 2.
    /// </summary>
    private Behave.Runtime.BehaveResult Tick4(Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, object data)
    {
        Behave.Runtime.BehaveResult r;
        // idx4 selects the step: 2 picks Tick14 and 3 picks Tick6, matching the run order.
        switch (this.idx4)
        {
            case 0:
                r = this.Tick5(agent, sender, data);
                break;
            case 1:
                r = this.Tick8(agent, sender, data);
                break;
            case 2:
                r = this.Tick14(agent, sender, data);
                break;
            case 3:
                r = this.Tick6(agent, sender, data);
                break;
            default:
                this.Reset4(agent, sender, data);
                return Behave.Runtime.BehaveResult.Success;
        }
        switch (r)
        {
            case Behave.Runtime.BehaveResult.Success:
                ++this.idx4;
                // The limit 4 is the number of steps in this sequence.
                if (this.idx4 >= 4)
                {
                    this.Reset4(agent, sender, data);
                    return Behave.Runtime.BehaveResult.Success;
                }
                return Behave.Runtime.BehaveResult.Running;
            case Behave.Runtime.BehaveResult.Failure:
                this.Reset4(agent, sender, data);
                return Behave.Runtime.BehaveResult.Failure;
            default:
                return Behave.Runtime.BehaveResult.Running;
        }
    }

    /// <summary>
    /// Resets all four steps in run order, each making a ResetAgent call.
    /// </summary>
    private void Reset4(Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, object data)
    {
        this.idx4 = 0;
        this.Reset5(agent, sender, data);
        this.Reset8(agent, sender, data);
        this.Reset14(agent, sender, data);
        this.Reset6(agent, sender, data);
    }

    /// <summary>
    /// First step of Tick4: action 1 with "1,1" and float 0.
    /// </summary>
    private Behave.Runtime.BehaveResult Tick5(Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, object data)
    {
        // Shares action id 1 with Tick1, so the same FollowSpline forward serves both and only the
        // string differs.
        Behave.Runtime.BehaveResult r = sender.TickAgent(agent, 1, this.init5, sender, "1,1", 0.0f, data);
        sender.LastTickedAction = 1;
        this.init5 = r == Behave.Runtime.BehaveResult.Running ? false : this.init5;
        if (r == Behave.Runtime.BehaveResult.Success)
        {
            this.Reset5(agent, sender, data);
            return Behave.Runtime.BehaveResult.Success;
        }
        if (r == Behave.Runtime.BehaveResult.Failure)
        {
            this.Reset5(agent, sender, data);
            return Behave.Runtime.BehaveResult.Failure;
        }
        return Behave.Runtime.BehaveResult.Running;
    }

    /// <summary>
    /// Restores init5 and resets action 1 with "1,1".
    /// </summary>
    private void Reset5(Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, object data)
    {
        this.init5 = true;
        sender.ResetAgent(agent, 1, sender, "1,1", 0.0f, data);
    }

    /// <summary>
    /// Last step of Tick4: action 2 with "1,UP"; its Success completes Tick4.
    /// </summary>
    private Behave.Runtime.BehaveResult Tick6(Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, object data)
    {
        // init6 is separate from init3 and init12, so each StartDialog leaf gets its own first
        // tick.
        Behave.Runtime.BehaveResult r = sender.TickAgent(agent, 2, this.init6, sender, "1,UP", 0.0f, data);
        sender.LastTickedAction = 2;
        this.init6 = r == Behave.Runtime.BehaveResult.Running ? false : this.init6;
        if (r == Behave.Runtime.BehaveResult.Success)
        {
            this.Reset6(agent, sender, data);
            return Behave.Runtime.BehaveResult.Success;
        }
        if (r == Behave.Runtime.BehaveResult.Failure)
        {
            this.Reset6(agent, sender, data);
            return Behave.Runtime.BehaveResult.Failure;
        }
        return Behave.Runtime.BehaveResult.Running;
    }

    /// <summary>
    /// Restores init6 and resets action 2 with "1,UP".
    /// </summary>
    private void Reset6(Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, object data)
    {
        this.init6 = true;
        sender.ResetAgent(agent, 2, sender, "1,UP", 0.0f, data);
    }

    /// <summary>
    /// Third root child: the two-step sequence Tick9 then Tick10, the only place the Wait action is
    /// used.
    /// </summary>
    private Behave.Runtime.BehaveResult Tick7(Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, object data)
    {
        Behave.Runtime.BehaveResult r;
        // 0 runs the Wait leaf, 1 runs the SendMessageToActor leaf.
        switch (this.idx7)
        {
            case 0:
                r = this.Tick9(agent, sender, data);
                break;
            case 1:
                r = this.Tick10(agent, sender, data);
                break;
            default:
                this.Reset7(agent, sender, data);
                return Behave.Runtime.BehaveResult.Success;
        }
        switch (r)
        {
            case Behave.Runtime.BehaveResult.Success:
                ++this.idx7;
                if (this.idx7 >= 2)
                {
                    this.Reset7(agent, sender, data);
                    return Behave.Runtime.BehaveResult.Success;
                }
                return Behave.Runtime.BehaveResult.Running;
            case Behave.Runtime.BehaveResult.Failure:
                this.Reset7(agent, sender, data);
                return Behave.Runtime.BehaveResult.Failure;
            default:
                return Behave.Runtime.BehaveResult.Running;
        }
    }

    /// <summary>
    /// Resets both steps of Tick7, in run order.
    /// </summary>
    private void Reset7(Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, object data)
    {
        this.idx7 = 0;
        this.Reset9(agent, sender, data);
        this.Reset10(agent, sender, data);
    }

    /// <summary>
    /// Second step of Tick4: action 3 with "1,0" and float 10.
    /// </summary>
    private Behave.Runtime.BehaveResult Tick8(Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, object data)
    {
        // The float 10 reaches only full-signature forwards; the short and property forms do not
        // receive it.
        Behave.Runtime.BehaveResult r = sender.TickAgent(agent, 3, this.init8, sender, "1,0", 10f, data);
        sender.LastTickedAction = 3;
        this.init8 = r == Behave.Runtime.BehaveResult.Running ? false : this.init8;
        if (r == Behave.Runtime.BehaveResult.Success)
        {
            this.Reset8(agent, sender, data);
            return Behave.Runtime.BehaveResult.Success;
        }
        if (r == Behave.Runtime.BehaveResult.Failure)
        {
            this.Reset8(agent, sender, data);
            return Behave.Runtime.BehaveResult.Failure;
        }
        return Behave.Runtime.BehaveResult.Running;
    }

    /// <summary>
    /// Restores init8 and resets action 3 with "1,0" and 10.
    /// </summary>
    private void Reset8(Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, object data)
    {
        this.init8 = true;
        sender.ResetAgent(agent, 3, sender, "1,0", 10f, data);
    }

    /// <summary>
    /// First step of Tick7: action 4 with an empty string and float 1, the only leaf passing 1.
    /// </summary>
    private Behave.Runtime.BehaveResult Tick9(Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, object data)
    {
        // The empty string is passed as string.Empty, not null.
        Behave.Runtime.BehaveResult r = sender.TickAgent(agent, 4, this.init9, sender, string.Empty, 1f, data);
        sender.LastTickedAction = 4;
        this.init9 = r == Behave.Runtime.BehaveResult.Running ? false : this.init9;
        if (r == Behave.Runtime.BehaveResult.Success)
        {
            this.Reset9(agent, sender, data);
            return Behave.Runtime.BehaveResult.Success;
        }
        if (r == Behave.Runtime.BehaveResult.Failure)
        {
            this.Reset9(agent, sender, data);
            return Behave.Runtime.BehaveResult.Failure;
        }
        return Behave.Runtime.BehaveResult.Running;
    }

    /// <summary>
    /// Restores init9 and resets action 4 with the same empty string and 1.
    /// </summary>
    private void Reset9(Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, object data)
    {
        this.init9 = true;
        sender.ResetAgent(agent, 4, sender, string.Empty, 1f, data);
    }

    /// <summary>
    /// Second step of Tick7: action 5 with "1,FireGun"; its Success completes Tick7.
    /// </summary>
    private Behave.Runtime.BehaveResult Tick10(Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, object data)
    {
        // Action 5 is shared with Tick11, which passes a different string.
        Behave.Runtime.BehaveResult r = sender.TickAgent(agent, 5, this.init10, sender, "1,FireGun", 0.0f, data);
        sender.LastTickedAction = 5;
        this.init10 = r == Behave.Runtime.BehaveResult.Running ? false : this.init10;
        if (r == Behave.Runtime.BehaveResult.Success)
        {
            this.Reset10(agent, sender, data);
            return Behave.Runtime.BehaveResult.Success;
        }
        if (r == Behave.Runtime.BehaveResult.Failure)
        {
            this.Reset10(agent, sender, data);
            return Behave.Runtime.BehaveResult.Failure;
        }
        return Behave.Runtime.BehaveResult.Running;
    }

    /// <summary>
    /// Restores init10 and resets action 5 with "1,FireGun".
    /// </summary>
    private void Reset10(Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, object data)
    {
        this.init10 = true;
        sender.ResetAgent(agent, 5, sender, "1,FireGun", 0.0f, data);
    }

    /// <summary>
    /// Fourth root child, a single leaf directly under the root: action 5 with
    /// "0,PlayDieAnimation".
    /// </summary>
    private Behave.Runtime.BehaveResult Tick11(Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, object data)
    {
        // Its Success moves idx0 from 3 to 4, and the root returns Running.
        Behave.Runtime.BehaveResult r = sender.TickAgent(agent, 5, this.init11, sender, "0,PlayDieAnimation", 0.0f, data);
        sender.LastTickedAction = 5;
        this.init11 = r == Behave.Runtime.BehaveResult.Running ? false : this.init11;
        if (r == Behave.Runtime.BehaveResult.Success)
        {
            this.Reset11(agent, sender, data);
            return Behave.Runtime.BehaveResult.Success;
        }
        if (r == Behave.Runtime.BehaveResult.Failure)
        {
            this.Reset11(agent, sender, data);
            return Behave.Runtime.BehaveResult.Failure;
        }
        return Behave.Runtime.BehaveResult.Running;
    }

    /// <summary>
    /// Restores init11 and resets action 5 with "0,PlayDieAnimation".
    /// </summary>
    private void Reset11(Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, object data)
    {
        this.init11 = true;
        sender.ResetAgent(agent, 5, sender, "0,PlayDieAnimation", 0.0f, data);
    }

    /// <summary>
    /// Fifth root child, a single leaf: action 2 with "2,UP".
    /// </summary>
    private Behave.Runtime.BehaveResult Tick12(Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, object data)
    {
        // Third StartDialog leaf; init12 gives it its own first-tick state.
        Behave.Runtime.BehaveResult r = sender.TickAgent(agent, 2, this.init12, sender, "2,UP", 0.0f, data);
        sender.LastTickedAction = 2;
        this.init12 = r == Behave.Runtime.BehaveResult.Running ? false : this.init12;
        if (r == Behave.Runtime.BehaveResult.Success)
        {
            this.Reset12(agent, sender, data);
            return Behave.Runtime.BehaveResult.Success;
        }
        if (r == Behave.Runtime.BehaveResult.Failure)
        {
            this.Reset12(agent, sender, data);
            return Behave.Runtime.BehaveResult.Failure;
        }
        return Behave.Runtime.BehaveResult.Running;
    }

    /// <summary>
    /// Restores init12 and resets action 2 with "2,UP".
    /// </summary>
    private void Reset12(Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, object data)
    {
        this.init12 = true;
        sender.ResetAgent(agent, 2, sender, "2,UP", 0.0f, data);
    }

    /// <summary>
    /// Last root child: action 6 with an empty string and float 0. Its Success is the one that
    /// makes Tick0, and so Tick, report Success.
    /// </summary>
    private Behave.Runtime.BehaveResult Tick13(Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, object data)
    {
        // init13 lets the EndScene init forward run on this leaf's first tick.
        Behave.Runtime.BehaveResult r = sender.TickAgent(agent, 6, this.init13, sender, string.Empty, 0.0f, data);
        sender.LastTickedAction = 6;
        this.init13 = r == Behave.Runtime.BehaveResult.Running ? false : this.init13;
        // On Success the leaf resets here, Reset0 resets it again when the root completes, and
        // Tick's Reset does so once more when the tree is its own sender. Action 6's reset forward
        // can therefore run three times.
        if (r == Behave.Runtime.BehaveResult.Success)
        {
            this.Reset13(agent, sender, data);
            return Behave.Runtime.BehaveResult.Success;
        }
        if (r == Behave.Runtime.BehaveResult.Failure)
        {
            this.Reset13(agent, sender, data);
            return Behave.Runtime.BehaveResult.Failure;
        }
        return Behave.Runtime.BehaveResult.Running;
    }

    /// <summary>
    /// Restores init13 and resets action 6.
    /// </summary>
    private void Reset13(Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, object data)
    {
        this.init13 = true;
        sender.ResetAgent(agent, 6, sender, string.Empty, 0.0f, data);
    }

    /// <summary>
    /// Third step of Tick4: action 3 with "0,1" and float 10; it runs before Tick6 despite its
    /// higher number.
    /// </summary>
    private Behave.Runtime.BehaveResult Tick14(Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, object data)
    {
        // Shares action id 3 and float 10 with Tick8; only the string differs.
        Behave.Runtime.BehaveResult r = sender.TickAgent(agent, 3, this.init14, sender, "0,1", 10f, data);
        sender.LastTickedAction = 3;
        this.init14 = r == Behave.Runtime.BehaveResult.Running ? false : this.init14;
        if (r == Behave.Runtime.BehaveResult.Success)
        {
            this.Reset14(agent, sender, data);
            return Behave.Runtime.BehaveResult.Success;
        }
        if (r == Behave.Runtime.BehaveResult.Failure)
        {
            this.Reset14(agent, sender, data);
            return Behave.Runtime.BehaveResult.Failure;
        }
        return Behave.Runtime.BehaveResult.Running;
    }

    /// <summary>
    /// Restores init14 and resets action 3 with "0,1" and 10.
    /// </summary>
    private void Reset14(Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, object data)
    {
        this.init14 = true;
        sender.ResetAgent(agent, 3, sender, "0,1", 10f, data);
    }
}
