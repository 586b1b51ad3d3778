/*
 * Plays a fixed cinematic as a behaviour tree. Tick0 is a root selector over twenty children taken
 * in a set order, and each leaf asks the sender tree's TickAgent to run one numbered action with
 * fixed string and float parameters. TickAgent and ResetAgent route each action ID to handler
 * delegates stored by the SetInitForward, SetTickForward and SetResetForward overloads, which
 * ReflectForwards can fill from a target object. When no handler is set, they fall back to the
 * agent's own Tick or Reset. Progress between ticks lives in idx0, the per-leaf init flags and the
 * parallel node's completion flags, and the Reset methods restore them.
 */
using Behave.Runtime;
/// <summary>
/// Progress is kept in instance fields rather than per agent, so one instance tracks one run of the
/// sequence; ticking the same instance for two agents would mix their progress in idx0, the init
/// flags and the comp19 flags.
/// </summary>
public class BTRealTimeCinemasLibraryC0T18 : Tree {
    /// <summary>
    /// Copied from the sender's ActiveContext at the start of every Tick and set back to Unknown by
    /// Reset; ActiveContext hands it out as an int.
    /// </summary>
    private BLRealTimeCinemasLibrary.ContextType activeContext = BLRealTimeCinemasLibrary.ContextType.Unknown;
    /// <summary>
    /// Set only through the LastTickedDecorator setter and cleared to Unknown by Reset; the setter
    /// also copies the value into lastTicked.
    /// </summary>
    private BLRealTimeCinemasLibrary.DecoratorType lastTickedDecorator = BLRealTimeCinemasLibrary.DecoratorType.Unknown;
    /// <summary>
    /// When this tree is the sender, each leaf writes its action ID here after its TickAgent call
    /// returns, so while a handler is running this still shows the previous leaf's ID; Reset clears
    /// it to Unknown.
    /// </summary>
    private BLRealTimeCinemasLibrary.ActionType lastTickedAction = BLRealTimeCinemasLibrary.ActionType.Unknown;
    /// <summary>
    /// Resources.Time taken at the start of each Tick; Reset does not touch it, so LastTickTime
    /// keeps the time of the latest tick even after a run has ended.
    /// </summary>
    private float lastTickTime;
    private int activeComponent = -1;
    /// <summary>
    /// Holds the action ID only while TickAgent or ResetAgent is dispatching it; every return path
    /// in both methods sets it back to -1, so a handler that reads ActiveID during its own call
    /// sees its ID, and between calls it reads -1.
    /// </summary>
    private int activeID = -1;
    /// <summary>
    /// Written by both the action and the decorator setters, so it holds whichever was set most
    /// recently as a plain int; Reset writes the two backing fields directly and leaves this value
    /// as it was.
    /// </summary>
    private int lastTicked;
    /// <summary>
    /// The init flag of the most recent TickAgent call, exposed as TickInit, so a handler reading
    /// TickInit during its call sees whether this is its leaf's first tick; it is not cleared when
    /// the call returns.
    /// </summary>
    private bool m_Init;
    /// <summary>
    /// Eight handler slots for action ID 1, and the same eight follow for each other action ID: two
    /// init slots (full signature and Tree-only), three tick slots (full, Tree-only, no-argument
    /// property getter) and three reset slots (full, Tree-only, property setter). The setters leave
    /// at most one slot of each kind non-null per ID. ID 1 is ticked by Tick1 with "2,1" and 1f and
    /// by Tick21 with "2,2" and 5f.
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
    /// Slots for action ID 2; the leaves Tick3, Tick5 and Tick17 tick this ID with "0,UP", "1,UP"
    /// and "2,UP", all with 0f.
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
    /// Slots for action ID 3, the most used ID: six leaves tick it (Tick2, Tick10, Tick12, Tick6,
    /// Tick9 and Tick16), and only the string parameter tells them apart, with Tick9 and Tick12
    /// both passing "2,0".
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
    /// Slots for action ID 4; Tick15 and Tick20 both tick it with an empty string and 2f, so a
    /// handler here sees the same parameters from both.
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
    /// Slots for action ID 5; only the three children of the parallel node Tick19 use this ID,
    /// passing "2,FireGun", "1,Dive" and "0,FallOnBack".
    /// </summary>
    private TickForward AIFSendMessageToActor;
    private TickForwardShort AIFSSendMessageToActor;
    private TickForward ATFSendMessageToActor;
    private TickForwardShort ATFSSendMessageToActor;
    private TickForwardProperty ATFPSendMessageToActor;
    private ResetForward ARFSendMessageToActor;
    private ResetForwardShort ARFSSendMessageToActor;
    private ResetForwardProperty ARFPSendMessageToActor;
    /// <summary>
    /// Slots for action ID 6; only Tick7, the last child of the root, uses this ID, with an empty
    /// string and 0f.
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
    /// Slots for action ID 8; only Tick22 uses this ID, passing "1" and 0f.
    /// </summary>
    private TickForward AIFStopLookAt;
    private TickForwardShort AIFSStopLookAt;
    private TickForward ATFStopLookAt;
    private TickForwardShort ATFSStopLookAt;
    private TickForwardProperty ATFPStopLookAt;
    private ResetForward ARFStopLookAt;
    private ResetForwardShort ARFSStopLookAt;
    private ResetForwardProperty ARFPStopLookAt;
    /// <summary>
    /// Slots for action ID 9; Tick18, the first child of the root, passes "0" and Tick13 passes
    /// "1", both with 0f.
    /// </summary>
    private TickForward AIFPlayAudio;
    private TickForwardShort AIFSPlayAudio;
    private TickForward ATFPlayAudio;
    private TickForwardShort ATFSPlayAudio;
    private TickForwardProperty ATFPPlayAudio;
    private ResetForward ARFPlayAudio;
    private ResetForwardShort ARFSPlayAudio;
    private ResetForwardProperty ARFPPlayAudio;
    /// <summary>
    /// Slots for action ID 11; Tick11 passes "0,3" with 0f and Tick4 passes "0,4" with 1.5f.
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
    /// One flag per leaf, true when that leaf's next TickAgent call is a first tick. A leaf keeps
    /// its flag false only while its action returns Running and sets it true once the action
    /// finishes, and its Reset method sets it true too, so an interrupted action starts over with
    /// init on its next tick. There is no init19 because Tick19 is a parallel node whose state
    /// lives in the comp19 flags.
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
    private bool init15 = true;
    private bool init16 = true;
    private bool init17 = true;
    private bool init18 = true;
    private bool init20 = true;
    private bool init21 = true;
    private bool init22 = true;
    private bool init23 = true;
    /// <summary>
    /// Position of the root selector's current child, 0 to 19 in the order of the switch in Tick0.
    /// It only moves forward when a child returns Failure, and both reaching 20 and any call to
    /// Reset0 put it back to 0.
    /// </summary>
    private int idx0=0;
    /// <summary>
    /// Completion flags for the three children of Tick19 (Tick8, Tick14 and Tick23). A flag turns
    /// true once its child returns anything but Running, and a child whose flag is set is not
    /// ticked again until Reset19 clears all three.
    /// </summary>
    private bool comp19_0;
    private bool comp19_1;
    private bool comp19_2;
    /// <summary>
    /// Logs the load message, passes the agent to the inherited Init, and, when reflectAgent is
    /// true, binds the agent's own matching methods and properties as handlers through
    /// ReflectForwards.
    /// </summary>
    internal BTRealTimeCinemasLibraryC0T18(IAgent agent, bool reflectAgent) {
        Resources.Log("AngryAnt Behave version 1.3 loading SheriffHurt...");
        this.Init(agent);
        // Without reflection the instance still runs, but every action without a registered
        // handler goes to the agent's Tick and Reset fallback.
        if (reflectAgent == true)
        this.ReflectForwards(agent);
    }
    /// <summary>
    /// Same as the two-argument constructor with reflection always turned on.
    /// </summary>
    internal BTRealTimeCinemasLibraryC0T18(IAgent agent) : this(agent,true) {
    }
    /// <summary>
    /// Logs but neither calls Init nor registers handlers, so until forwards are set from outside,
    /// TickAgent and ResetAgent on this tree fall back to the agent's Tick and Reset for every
    /// action.
    /// </summary>
    internal BTRealTimeCinemasLibraryC0T18() {
        Resources.Log("AngryAnt Behave version 1.3 loading SheriffHurt...");
    }
    override public int ActiveContext{ get { return (int)activeContext; } }
    override public float Frequency{ get { return 10f; } }
    override public int ActiveID{ get { return activeID; } }
    override public int LastTicked{ get { return lastTicked; } }
    /// <summary>
    /// Any int is accepted, because the cast to the enum type does no range check. Each leaf sets
    /// this on its sender with the action ID it has just ticked, and the setter copies the value
    /// into lastTicked as well.
    /// </summary>
    override public int LastTickedAction{ 
        get { return (int)lastTickedAction; }
        set { 
            this.lastTickedAction = (BLRealTimeCinemasLibrary.ActionType)value;
            this.lastTicked = (int)lastTickedAction; } }
    /// <summary>
    /// Mirror of LastTickedAction for decorators; setting it also overwrites lastTicked, so
    /// LastTicked does not record whether its value came from an action or a decorator.
    /// </summary>
    override public int LastTickedDecorator{ 
        get { return (int)lastTickedDecorator; }
        set { 
            this.lastTickedDecorator = (BLRealTimeCinemasLibrary.DecoratorType)value;
            this.lastTicked = (int)lastTickedDecorator; } }
    override public float LastTickTime{ get { return lastTickTime; } }
    /// <summary>
    /// Fixed tree name; ToString returns it too, so logging the tree prints this name.
    /// </summary>
    override public string Name{ get { return "Cinematics.SheriffHurt"; } }
    public override string ToString() { return Name;}
    override public int ActiveComponent{ get { return activeComponent; } }
    override public bool TickInit{ get { return m_Init; } }
    /// <summary>
    /// This tree reports no debug data and no asset, component or reference tree: these four
    /// properties return false or null whatever the state.
    /// </summary>
    override public bool DebugAvailable{ get { return false; } }
    override public object AssetData{ get { return null; } }
    override public object ActiveAssetComponent{ get { return null; } }
    override public object ActiveReferenceTree{ get { return null; } }
    /// <summary>
    /// Entry point for one tick of the whole tree. It records context and time, runs the root
    /// selector once, and only when this tree is its own sender does it reset everything after a
    /// final result. For example, if the last child Tick7 fails, Tick0 runs Reset0 and returns
    /// Failure, and Tick then calls Reset, which clears the last-ticked fields and the context and
    /// runs Reset0 a second time. With another tree as sender, a final result skips this extra
    /// Reset.
    /// </summary>
    override public BehaveResult Tick(IAgent agent,Tree sender,object data) {
        // Context comes from the sender, so when another tree ticks this one, this tree reports
        // that tree's context.
        activeContext = (BLRealTimeCinemasLibrary.ContextType)sender.ActiveContext;
        // The time is taken before the root runs, so a handler reading LastTickTime during this
        // tick sees the current tick's time.
        lastTickTime = Resources.Time;
        BehaveResult r = Tick0(agent,sender,data);
        if (r != BehaveResult.Running && sender==this)
            Reset(agent,sender,data);
        return r;
    }
    /// <summary>
    /// Clears the last-ticked and context fields through their backing fields, which leaves
    /// lastTicked unchanged. It then rewinds the root selector and resets every leaf through
    /// Reset0, and each leaf reset calls ResetAgent on the sender.
    /// </summary>
    override public void Reset(IAgent agent,Tree sender,object data) {
        lastTickedAction = BLRealTimeCinemasLibrary.ActionType.Unknown;
        lastTickedDecorator = BLRealTimeCinemasLibrary.DecoratorType.Unknown;
        activeContext = BLRealTimeCinemasLibrary.ContextType.Unknown;
        Reset0(agent,sender,data);
    }
    /// <summary>
    /// Runs one action for a leaf. On a first tick the registered init handler is tried, with the
    /// full signature taking priority over the Tree-only one; if it returns Success, the tick
    /// handler is skipped and Success is returned. Otherwise the non-null tick handler (full, then
    /// Tree-only, then property) decides the result. For example, with ID 4 and init true, an init
    /// handler returning Running plus a Tree-only tick handler returning Success gives Success.
    /// With no tick handler for the ID, the agent's own Tick gets the call.
    /// </summary>
    override public BehaveResult TickAgent(IAgent agent, int id, bool init, Tree sender, string stringParameter, float floatParameter, object data) {
        activeID = id;
        // Stored before dispatch for TickInit, so a handler reading TickInit sees the same flag it
        // was passed.
        m_Init = init;
        switch (id) {
        case 1:
            // An init result other than Success, Failure included, is not returned. The code falls
            // through and the tick handler still runs in the same call.
            if (init) {
                if (AIFFollowSpline != null) {
                        if (AIFFollowSpline(sender,stringParameter,floatParameter,agent,data) == BehaveResult.Success) {
                            activeID = -1;
                            return BehaveResult.Success;
                        }
                }
                else if (AIFSFollowSpline != null) {
                        if (AIFSFollowSpline(sender) == BehaveResult.Success) {
                            activeID = -1;
                            return BehaveResult.Success;
                        }
                }
            }
            if (ATFFollowSpline != null) {
                    BehaveResult r = ATFFollowSpline(sender,stringParameter,floatParameter,agent,data);
                    activeID = -1;
                    return r;
            }
            // The Tree-only form receives only the sender; the leaf's string, float, agent and
            // data do not reach it.
            if (ATFSFollowSpline != null) {
                    BehaveResult r = ATFSFollowSpline(sender);
                    activeID = -1;
                    return r;
            }
            // The property form is called with no arguments at all, so a getter-based handler sees
            // none of the leaf's parameters and tells leaves sharing this ID apart only through
            // state such as ActiveID or TickInit.
            if (ATFPFollowSpline != null) {
                    BehaveResult r = ATFPFollowSpline();
                    activeID = -1;
                    return r;
            }
            // Reached when ID 1 has no tick handler, even if an init handler ran and did not
            // return Success; control then leaves the switch for the agent fallback.
            break;
        case 2:
            if (init) {
                if (AIFStartDialog != null) {
                        if (AIFStartDialog(sender,stringParameter,floatParameter,agent,data) == BehaveResult.Success) {
                            activeID = -1;
                            return BehaveResult.Success;
                        }
                }
                else if (AIFSStartDialog != null) {
                        if (AIFSStartDialog(sender) == BehaveResult.Success) {
                            activeID = -1;
                            return BehaveResult.Success;
                        }
                }
            }
            if (ATFStartDialog != null) {
                    BehaveResult r = ATFStartDialog(sender,stringParameter,floatParameter,agent,data);
                    activeID = -1;
                    return r;
            }
            if (ATFSStartDialog != null) {
                    BehaveResult r = ATFSStartDialog(sender);
                    activeID = -1;
                    return r;
            }
            if (ATFPStartDialog != null) {
                    BehaveResult r = ATFPStartDialog();
                    activeID = -1;
                    return r;
            }
            break;
        case 3:
            if (init) {
                if (AIFLookAtTarget != null) {
                        if (AIFLookAtTarget(sender,stringParameter,floatParameter,agent,data) == BehaveResult.Success) {
                            activeID = -1;
                            return BehaveResult.Success;
                        }
                }
                else if (AIFSLookAtTarget != null) {
                        if (AIFSLookAtTarget(sender) == BehaveResult.Success) {
                            activeID = -1;
                            return BehaveResult.Success;
                        }
                }
            }
            if (ATFLookAtTarget != null) {
                    BehaveResult r = ATFLookAtTarget(sender,stringParameter,floatParameter,agent,data);
                    activeID = -1;
                    return r;
            }
            if (ATFSLookAtTarget != null) {
                    BehaveResult r = ATFSLookAtTarget(sender);
                    activeID = -1;
                    return r;
            }
            if (ATFPLookAtTarget != null) {
                    BehaveResult r = ATFPLookAtTarget();
                    activeID = -1;
                    return r;
            }
            break;
        case 4:
            if (init) {
                if (AIFWait != null) {
                        if (AIFWait(sender,stringParameter,floatParameter,agent,data) == BehaveResult.Success) {
                            activeID = -1;
                            return BehaveResult.Success;
                        }
                }
                else if (AIFSWait != null) {
                        if (AIFSWait(sender) == BehaveResult.Success) {
                            activeID = -1;
                            return BehaveResult.Success;
                        }
                }
            }
            if (ATFWait != null) {
                    BehaveResult r = ATFWait(sender,stringParameter,floatParameter,agent,data);
                    activeID = -1;
                    return r;
            }
            if (ATFSWait != null) {
                    BehaveResult r = ATFSWait(sender);
                    activeID = -1;
                    return r;
            }
            if (ATFPWait != null) {
                    BehaveResult r = ATFPWait();
                    activeID = -1;
                    return r;
            }
            break;
        case 5:
            if (init) {
                if (AIFSendMessageToActor != null) {
                        if (AIFSendMessageToActor(sender,stringParameter,floatParameter,agent,data) == BehaveResult.Success) {
                            activeID = -1;
                            return BehaveResult.Success;
                        }
                }
                else if (AIFSSendMessageToActor != null) {
                        if (AIFSSendMessageToActor(sender) == BehaveResult.Success) {
                            activeID = -1;
                            return BehaveResult.Success;
                        }
                }
            }
            if (ATFSendMessageToActor != null) {
                    BehaveResult r = ATFSendMessageToActor(sender,stringParameter,floatParameter,agent,data);
                    activeID = -1;
                    return r;
            }
            if (ATFSSendMessageToActor != null) {
                    BehaveResult r = ATFSSendMessageToActor(sender);
                    activeID = -1;
                    return r;
            }
            if (ATFPSendMessageToActor != null) {
                    BehaveResult r = ATFPSendMessageToActor();
                    activeID = -1;
                    return r;
            }
            break;
        case 6:
            if (init) {
                if (AIFEndScene != null) {
                        if (AIFEndScene(sender,stringParameter,floatParameter,agent,data) == BehaveResult.Success) {
                            activeID = -1;
                            return BehaveResult.Success;
                        }
                }
                else if (AIFSEndScene != null) {
                        if (AIFSEndScene(sender) == BehaveResult.Success) {
                            activeID = -1;
                            return BehaveResult.Success;
                        }
                }
            }
            if (ATFEndScene != null) {
                    BehaveResult r = ATFEndScene(sender,stringParameter,floatParameter,agent,data);
                    activeID = -1;
                    return r;
            }
            if (ATFSEndScene != null) {
                    BehaveResult r = ATFSEndScene(sender);
                    activeID = -1;
                    return r;
            }
            if (ATFPEndScene != null) {
                    BehaveResult r = ATFPEndScene();
                    activeID = -1;
                    return r;
            }
            break;
        // There are no cases for IDs 7 or 10; those, and any other ID not listed, go straight to
        // the agent fallback below the switch.
        case 8:
            if (init) {
                if (AIFStopLookAt != null) {
                        if (AIFStopLookAt(sender,stringParameter,floatParameter,agent,data) == BehaveResult.Success) {
                            activeID = -1;
                            return BehaveResult.Success;
                        }
                }
                else if (AIFSStopLookAt != null) {
                        if (AIFSStopLookAt(sender) == BehaveResult.Success) {
                            activeID = -1;
                            return BehaveResult.Success;
                        }
                }
            }
            if (ATFStopLookAt != null) {
                    BehaveResult r = ATFStopLookAt(sender,stringParameter,floatParameter,agent,data);
                    activeID = -1;
                    return r;
            }
            if (ATFSStopLookAt != null) {
                    BehaveResult r = ATFSStopLookAt(sender);
                    activeID = -1;
                    return r;
            }
            if (ATFPStopLookAt != null) {
                    BehaveResult r = ATFPStopLookAt();
                    activeID = -1;
                    return r;
            }
            break;
        case 9:
            if (init) {
                if (AIFPlayAudio != null) {
                        if (AIFPlayAudio(sender,stringParameter,floatParameter,agent,data) == BehaveResult.Success) {
                            activeID = -1;
                            return BehaveResult.Success;
                        }
                }
                else if (AIFSPlayAudio != null) {
                        if (AIFSPlayAudio(sender) == BehaveResult.Success) {
                            activeID = -1;
                            return BehaveResult.Success;
                        }
                }
            }
            if (ATFPlayAudio != null) {
                    BehaveResult r = ATFPlayAudio(sender,stringParameter,floatParameter,agent,data);
                    activeID = -1;
                    return r;
            }
            if (ATFSPlayAudio != null) {
                    BehaveResult r = ATFSPlayAudio(sender);
                    activeID = -1;
                    return r;
            }
            if (ATFPPlayAudio != null) {
                    BehaveResult r = ATFPPlayAudio();
                    activeID = -1;
                    return r;
            }
            break;
        case 11:
            if (init) {
                if (AIFTransitionCamera != null) {
                        if (AIFTransitionCamera(sender,stringParameter,floatParameter,agent,data) == BehaveResult.Success) {
                            activeID = -1;
                            return BehaveResult.Success;
                        }
                }
                else if (AIFSTransitionCamera != null) {
                        if (AIFSTransitionCamera(sender) == BehaveResult.Success) {
                            activeID = -1;
                            return BehaveResult.Success;
                        }
                }
            }
            if (ATFTransitionCamera != null) {
                    BehaveResult r = ATFTransitionCamera(sender,stringParameter,floatParameter,agent,data);
                    activeID = -1;
                    return r;
            }
            if (ATFSTransitionCamera != null) {
                    BehaveResult r = ATFSTransitionCamera(sender);
                    activeID = -1;
                    return r;
            }
            if (ATFPTransitionCamera != null) {
                    BehaveResult r = ATFPTransitionCamera();
                    activeID = -1;
                    return r;
            }
            break;
        }
        // Fallback for any ID without a tick handler: the agent receives only the sender and the
        // init flag, not the leaf's string, float or data.
        BehaveResult result = agent.Tick(sender,init);
        activeID = -1;
        return result;
    }
    /// <summary>
    /// Resets one action. The non-null reset handler for the ID runs (full signature, then
    /// Tree-only, then property setter). With none, or for an ID not listed, the agent's Reset gets
    /// the sender. As in TickAgent, the ID sits in activeID only for the length of the call.
    /// </summary>
    override public void ResetAgent(IAgent agent, int id, Tree sender, string stringParameter, float floatParameter, object data) {
        activeID = id;
        switch (id) {
        case 1:
        if (ARFFollowSpline != null) {
                ARFFollowSpline(sender,stringParameter,floatParameter,agent,data);
                activeID = -1;
                return;
        }
        else if (ARFSFollowSpline != null) {
                ARFSFollowSpline(sender);
                activeID = -1;
                return;
        }
        else if (ARFPFollowSpline != null) {
                // A property-based reset is always handed BehaveResult.Failure as the value to
                // assign, whatever the leaf's last result was.
                ARFPFollowSpline(Behave.Runtime.BehaveResult.Failure);
                activeID = -1;
                return;
        }
            break;
        case 2:
        if (ARFStartDialog != null) {
                ARFStartDialog(sender,stringParameter,floatParameter,agent,data);
                activeID = -1;
                return;
        }
        else if (ARFSStartDialog != null) {
                ARFSStartDialog(sender);
                activeID = -1;
                return;
        }
        else if (ARFPStartDialog != null) {
                ARFPStartDialog(Behave.Runtime.BehaveResult.Failure);
                activeID = -1;
                return;
        }
            break;
        case 3:
        if (ARFLookAtTarget != null) {
                ARFLookAtTarget(sender,stringParameter,floatParameter,agent,data);
                activeID = -1;
                return;
        }
        else if (ARFSLookAtTarget != null) {
                ARFSLookAtTarget(sender);
                activeID = -1;
                return;
        }
        else if (ARFPLookAtTarget != null) {
                ARFPLookAtTarget(Behave.Runtime.BehaveResult.Failure);
                activeID = -1;
                return;
        }
            break;
        case 4:
        if (ARFWait != null) {
                ARFWait(sender,stringParameter,floatParameter,agent,data);
                activeID = -1;
                return;
        }
        else if (ARFSWait != null) {
                ARFSWait(sender);
                activeID = -1;
                return;
        }
        else if (ARFPWait != null) {
                ARFPWait(Behave.Runtime.BehaveResult.Failure);
                activeID = -1;
                return;
        }
            break;
        case 5:
        if (ARFSendMessageToActor != null) {
                ARFSendMessageToActor(sender,stringParameter,floatParameter,agent,data);
                activeID = -1;
                return;
        }
        else if (ARFSSendMessageToActor != null) {
                ARFSSendMessageToActor(sender);
                activeID = -1;
                return;
        }
        else if (ARFPSendMessageToActor != null) {
                ARFPSendMessageToActor(Behave.Runtime.BehaveResult.Failure);
                activeID = -1;
                return;
        }
            break;
        case 6:
        if (ARFEndScene != null) {
                ARFEndScene(sender,stringParameter,floatParameter,agent,data);
                activeID = -1;
                return;
        }
        else if (ARFSEndScene != null) {
                ARFSEndScene(sender);
                activeID = -1;
                return;
        }
        else if (ARFPEndScene != null) {
                ARFPEndScene(Behave.Runtime.BehaveResult.Failure);
                activeID = -1;
                return;
        }
            break;
        case 8:
        if (ARFStopLookAt != null) {
                ARFStopLookAt(sender,stringParameter,floatParameter,agent,data);
                activeID = -1;
                return;
        }
        else if (ARFSStopLookAt != null) {
                ARFSStopLookAt(sender);
                activeID = -1;
                return;
        }
        else if (ARFPStopLookAt != null) {
                ARFPStopLookAt(Behave.Runtime.BehaveResult.Failure);
                activeID = -1;
                return;
        }
            break;
        case 9:
        if (ARFPlayAudio != null) {
                ARFPlayAudio(sender,stringParameter,floatParameter,agent,data);
                activeID = -1;
                return;
        }
        else if (ARFSPlayAudio != null) {
                ARFSPlayAudio(sender);
                activeID = -1;
                return;
        }
        else if (ARFPPlayAudio != null) {
                ARFPPlayAudio(Behave.Runtime.BehaveResult.Failure);
                activeID = -1;
                return;
        }
            break;
        case 11:
        if (ARFTransitionCamera != null) {
                ARFTransitionCamera(sender,stringParameter,floatParameter,agent,data);
                activeID = -1;
                return;
        }
        else if (ARFSTransitionCamera != null) {
                ARFSTransitionCamera(sender);
                activeID = -1;
                return;
        }
        else if (ARFPTransitionCamera != null) {
                ARFPTransitionCamera(Behave.Runtime.BehaveResult.Failure);
                activeID = -1;
                return;
        }
            break;
        }
        // Fallback reset for IDs without a reset handler; the agent receives only the sender, not
        // the leaf's parameters.
        agent.Reset(sender);
        activeID = -1;
    }
    /// <summary>
    /// Stores a full-signature init handler for an action ID. A non-null handler clears the
    /// Tree-only init slot, so a later null passed here does not bring an old Tree-only handler
    /// back into use; passing null empties only this slot.
    /// </summary>
    override public void SetInitForward(int id, TickForward init) {
        switch (id) {
        case 1:
            AIFFollowSpline = init;
            if (init != null)
                AIFSFollowSpline = null;
            break;
        case 2:
            AIFStartDialog = init;
            if (init != null)
                AIFSStartDialog = null;
            break;
        case 3:
            AIFLookAtTarget = init;
            if (init != null)
                AIFSLookAtTarget = null;
            break;
        case 4:
            AIFWait = init;
            if (init != null)
                AIFSWait = null;
            break;
        case 5:
            AIFSendMessageToActor = init;
            if (init != null)
                AIFSSendMessageToActor = null;
            break;
        case 6:
            AIFEndScene = init;
            if (init != null)
                AIFSEndScene = null;
            break;
        case 8:
            AIFStopLookAt = init;
            if (init != null)
                AIFSStopLookAt = null;
            break;
        case 9:
            AIFPlayAudio = init;
            if (init != null)
                AIFSPlayAudio = null;
            break;
        case 11:
            AIFTransitionCamera = init;
            if (init != null)
                AIFSTransitionCamera = null;
            break;
        // IDs with no slot group, such as 7 and 10, are only logged as an error that includes what
        // BLRealTimeCinemasLibrary.IsAction and IsDecorator report for the ID; nothing is stored.
        default: Resources.LogError(string.Concat("Unable to register init forward for ID ",id," - IsAction: ",BLRealTimeCinemasLibrary.IsAction(id),", IsDecorator: ",BLRealTimeCinemasLibrary.IsDecorator(id),"."));break;
        }
    }
    /// <summary>
    /// Stores a full-signature tick handler. A non-null value clears both the Tree-only and the
    /// property tick slots for the ID, so exactly one tick handler remains; null clears this slot
    /// alone.
    /// </summary>
    override public void SetTickForward(int id, TickForward tick) {
        switch (id) {
        case 1:
            ATFFollowSpline = tick;
            if (tick != null)
            ATFSFollowSpline = null;
            if (tick != null)
            ATFPFollowSpline = null;
            break;
        case 2:
            ATFStartDialog = tick;
            if (tick != null)
            ATFSStartDialog = null;
            if (tick != null)
            ATFPStartDialog = null;
            break;
        case 3:
            ATFLookAtTarget = tick;
            if (tick != null)
            ATFSLookAtTarget = null;
            if (tick != null)
            ATFPLookAtTarget = null;
            break;
        case 4:
            ATFWait = tick;
            if (tick != null)
            ATFSWait = null;
            if (tick != null)
            ATFPWait = null;
            break;
        case 5:
            ATFSendMessageToActor = tick;
            if (tick != null)
            ATFSSendMessageToActor = null;
            if (tick != null)
            ATFPSendMessageToActor = null;
            break;
        case 6:
            ATFEndScene = tick;
            if (tick != null)
            ATFSEndScene = null;
            if (tick != null)
            ATFPEndScene = null;
            break;
        case 8:
            ATFStopLookAt = tick;
            if (tick != null)
            ATFSStopLookAt = null;
            if (tick != null)
            ATFPStopLookAt = null;
            break;
        case 9:
            ATFPlayAudio = tick;
            if (tick != null)
            ATFSPlayAudio = null;
            if (tick != null)
            ATFPPlayAudio = null;
            break;
        case 11:
            ATFTransitionCamera = tick;
            if (tick != null)
            ATFSTransitionCamera = null;
            if (tick != null)
            ATFPTransitionCamera = null;
            break;
        default: Resources.LogError(string.Concat("Unable to register tick forward for ID ",id," - IsAction: ",BLRealTimeCinemasLibrary.IsAction(id),", IsDecorator: ",BLRealTimeCinemasLibrary.IsDecorator(id),"."));break;
        }
    }
    /// <summary>
    /// Stores a full-signature reset handler, clearing the Tree-only and property reset slots when
    /// it is non-null, the same way SetTickForward does for tick handlers.
    /// </summary>
    override public void SetResetForward(int id, ResetForward reset) {
        switch (id) {
        case 1:
            ARFFollowSpline = reset;
            if (reset != null)
            ARFSFollowSpline = null;
            if (reset != null)
            ARFPFollowSpline = null;
            break;
        case 2:
            ARFStartDialog = reset;
            if (reset != null)
            ARFSStartDialog = null;
            if (reset != null)
            ARFPStartDialog = null;
            break;
        case 3:
            ARFLookAtTarget = reset;
            if (reset != null)
            ARFSLookAtTarget = null;
            if (reset != null)
            ARFPLookAtTarget = null;
            break;
        case 4:
            ARFWait = reset;
            if (reset != null)
            ARFSWait = null;
            if (reset != null)
            ARFPWait = null;
            break;
        case 5:
            ARFSendMessageToActor = reset;
            if (reset != null)
            ARFSSendMessageToActor = null;
            if (reset != null)
            ARFPSendMessageToActor = null;
            break;
        case 6:
            ARFEndScene = reset;
            if (reset != null)
            ARFSEndScene = null;
            if (reset != null)
            ARFPEndScene = null;
            break;
        case 8:
            ARFStopLookAt = reset;
            if (reset != null)
            ARFSStopLookAt = null;
            if (reset != null)
            ARFPStopLookAt = null;
            break;
        case 9:
            ARFPlayAudio = reset;
            if (reset != null)
            ARFSPlayAudio = null;
            if (reset != null)
            ARFPPlayAudio = null;
            break;
        case 11:
            ARFTransitionCamera = reset;
            if (reset != null)
            ARFSTransitionCamera = null;
            if (reset != null)
            ARFPTransitionCamera = null;
            break;
        default: Resources.LogError(string.Concat("Unable to register reset forward for ID ",id," - IsAction: ",BLRealTimeCinemasLibrary.IsAction(id),", IsDecorator: ",BLRealTimeCinemasLibrary.IsDecorator(id),"."));break;
        }
    }
    /// <summary>
    /// Tree-only init overload, the mirror of the full-signature one: a non-null handler clears the
    /// full-signature init slot. Init has no property form, so there are only two init slots per
    /// ID.
    /// </summary>
    override public void SetInitForward(int id, TickForwardShort init) {
        switch (id) {
        case 1:
            AIFSFollowSpline = init;
            if (init != null)
                AIFFollowSpline = null;
            break;
        case 2:
            AIFSStartDialog = init;
            if (init != null)
                AIFStartDialog = null;
            break;
        case 3:
            AIFSLookAtTarget = init;
            if (init != null)
                AIFLookAtTarget = null;
            break;
        case 4:
            AIFSWait = init;
            if (init != null)
                AIFWait = null;
            break;
        case 5:
            AIFSSendMessageToActor = init;
            if (init != null)
                AIFSendMessageToActor = null;
            break;
        case 6:
            AIFSEndScene = init;
            if (init != null)
                AIFEndScene = null;
            break;
        case 8:
            AIFSStopLookAt = init;
            if (init != null)
                AIFStopLookAt = null;
            break;
        case 9:
            AIFSPlayAudio = init;
            if (init != null)
                AIFPlayAudio = null;
            break;
        case 11:
            AIFSTransitionCamera = init;
            if (init != null)
                AIFTransitionCamera = null;
            break;
        default: Resources.LogError(string.Concat("Unable to register init forward for ID ",id," - IsAction: ",BLRealTimeCinemasLibrary.IsAction(id),", IsDecorator: ",BLRealTimeCinemasLibrary.IsDecorator(id),"."));break;
        }
    }
    /// <summary>
    /// Tree-only tick overload; a non-null handler clears the full-signature and property tick
    /// slots for the ID.
    /// </summary>
    override public void SetTickForward(int id, TickForwardShort tick) {
        switch (id) {
        case 1:
            ATFSFollowSpline = tick;
            if (tick != null)
            ATFFollowSpline = null;
            if (tick != null)
            ATFPFollowSpline = null;
            break;
        case 2:
            ATFSStartDialog = tick;
            if (tick != null)
            ATFStartDialog = null;
            if (tick != null)
            ATFPStartDialog = null;
            break;
        case 3:
            ATFSLookAtTarget = tick;
            if (tick != null)
            ATFLookAtTarget = null;
            if (tick != null)
            ATFPLookAtTarget = null;
            break;
        case 4:
            ATFSWait = tick;
            if (tick != null)
            ATFWait = null;
            if (tick != null)
            ATFPWait = null;
            break;
        case 5:
            ATFSSendMessageToActor = tick;
            if (tick != null)
            ATFSendMessageToActor = null;
            if (tick != null)
            ATFPSendMessageToActor = null;
            break;
        case 6:
            ATFSEndScene = tick;
            if (tick != null)
            ATFEndScene = null;
            if (tick != null)
            ATFPEndScene = null;
            break;
        case 8:
            ATFSStopLookAt = tick;
            if (tick != null)
            ATFStopLookAt = null;
            if (tick != null)
            ATFPStopLookAt = null;
            break;
        case 9:
            ATFSPlayAudio = tick;
            if (tick != null)
            ATFPlayAudio = null;
            if (tick != null)
            ATFPPlayAudio = null;
            break;
        case 11:
            ATFSTransitionCamera = tick;
            if (tick != null)
            ATFTransitionCamera = null;
            if (tick != null)
            ATFPTransitionCamera = null;
            break;
        // Unknown IDs are logged and the method returns; the return here has the same effect as
        // break, since nothing follows the switch.
        default: Resources.LogError(string.Concat("Unable to register tick forward for ID ",id," - IsAction: ",BLRealTimeCinemasLibrary.IsAction(id),", IsDecorator: ",BLRealTimeCinemasLibrary.IsDecorator(id),".")); return;
        }
    }
    /// <summary>
    /// Tree-only reset overload; a non-null handler clears the full-signature and property reset
    /// slots for the ID.
    /// </summary>
    override public void SetResetForward(int id, ResetForwardShort reset) {
        switch (id) {
        case 1:
            ARFSFollowSpline = reset;
            if (reset != null)
            ARFFollowSpline = null;
            if (reset != null)
            ARFPFollowSpline = null;
            break;
        case 2:
            ARFSStartDialog = reset;
            if (reset != null)
            ARFStartDialog = null;
            if (reset != null)
            ARFPStartDialog = null;
            break;
        case 3:
            ARFSLookAtTarget = reset;
            if (reset != null)
            ARFLookAtTarget = null;
            if (reset != null)
            ARFPLookAtTarget = null;
            break;
        case 4:
            ARFSWait = reset;
            if (reset != null)
            ARFWait = null;
            if (reset != null)
            ARFPWait = null;
            break;
        case 5:
            ARFSSendMessageToActor = reset;
            if (reset != null)
            ARFSendMessageToActor = null;
            if (reset != null)
            ARFPSendMessageToActor = null;
            break;
        case 6:
            ARFSEndScene = reset;
            if (reset != null)
            ARFEndScene = null;
            if (reset != null)
            ARFPEndScene = null;
            break;
        case 8:
            ARFSStopLookAt = reset;
            if (reset != null)
            ARFStopLookAt = null;
            if (reset != null)
            ARFPStopLookAt = null;
            break;
        case 9:
            ARFSPlayAudio = reset;
            if (reset != null)
            ARFPlayAudio = null;
            if (reset != null)
            ARFPPlayAudio = null;
            break;
        case 11:
            ARFSTransitionCamera = reset;
            if (reset != null)
            ARFTransitionCamera = null;
            if (reset != null)
            ARFPTransitionCamera = null;
            break;
        default: Resources.LogError(string.Concat("Unable to register reset forward for ID ",id," - IsAction: ",BLRealTimeCinemasLibrary.IsAction(id),", IsDecorator: ",BLRealTimeCinemasLibrary.IsDecorator(id),".")); return;
        }
    }
    /// <summary>
    /// Property-getter tick overload. ReflectForwards uses it when the target offers only a
    /// BehaveResult property for an action, and TickAgent then calls the getter with no arguments
    /// on every tick of that action.
    /// </summary>
    override public void SetTickForward(int id, TickForwardProperty tick) {
        switch (id) {
        case 1:
            ATFPFollowSpline = tick;
            if (tick != null)
            ATFFollowSpline = null;
            if (tick != null)
            ATFSFollowSpline = null;
            break;
        case 2:
            ATFPStartDialog = tick;
            if (tick != null)
            ATFStartDialog = null;
            if (tick != null)
            ATFSStartDialog = null;
            break;
        case 3:
            ATFPLookAtTarget = tick;
            if (tick != null)
            ATFLookAtTarget = null;
            if (tick != null)
            ATFSLookAtTarget = null;
            break;
        case 4:
            ATFPWait = tick;
            if (tick != null)
            ATFWait = null;
            if (tick != null)
            ATFSWait = null;
            break;
        case 5:
            ATFPSendMessageToActor = tick;
            if (tick != null)
            ATFSendMessageToActor = null;
            if (tick != null)
            ATFSSendMessageToActor = null;
            break;
        case 6:
            ATFPEndScene = tick;
            if (tick != null)
            ATFEndScene = null;
            if (tick != null)
            ATFSEndScene = null;
            break;
        case 8:
            ATFPStopLookAt = tick;
            if (tick != null)
            ATFStopLookAt = null;
            if (tick != null)
            ATFSStopLookAt = null;
            break;
        case 9:
            ATFPPlayAudio = tick;
            if (tick != null)
            ATFPlayAudio = null;
            if (tick != null)
            ATFSPlayAudio = null;
            break;
        case 11:
            ATFPTransitionCamera = tick;
            if (tick != null)
            ATFTransitionCamera = null;
            if (tick != null)
            ATFSTransitionCamera = null;
            break;
        default: Resources.LogError(string.Concat("Unable to register tick forward for ID ",id," - IsAction: ",BLRealTimeCinemasLibrary.IsAction(id),", IsDecorator: ",BLRealTimeCinemasLibrary.IsDecorator(id),".")); return;
        }
    }
    /// <summary>
    /// Property-setter reset overload; ResetAgent passes BehaveResult.Failure to a handler stored
    /// here each time the action is reset.
    /// </summary>
    override public void SetResetForward(int id, ResetForwardProperty reset) {
        switch (id) {
        case 1:
            ARFPFollowSpline = reset;
            if (reset != null)
            ARFFollowSpline = null;
            if (reset != null)
            ARFSFollowSpline = null;
            break;
        case 2:
            ARFPStartDialog = reset;
            if (reset != null)
            ARFStartDialog = null;
            if (reset != null)
            ARFSStartDialog = null;
            break;
        case 3:
            ARFPLookAtTarget = reset;
            if (reset != null)
            ARFLookAtTarget = null;
            if (reset != null)
            ARFSLookAtTarget = null;
            break;
        case 4:
            ARFPWait = reset;
            if (reset != null)
            ARFWait = null;
            if (reset != null)
            ARFSWait = null;
            break;
        case 5:
            ARFPSendMessageToActor = reset;
            if (reset != null)
            ARFSendMessageToActor = null;
            if (reset != null)
            ARFSSendMessageToActor = null;
            break;
        case 6:
            ARFPEndScene = reset;
            if (reset != null)
            ARFEndScene = null;
            if (reset != null)
            ARFSEndScene = null;
            break;
        case 8:
            ARFPStopLookAt = reset;
            if (reset != null)
            ARFStopLookAt = null;
            if (reset != null)
            ARFSStopLookAt = null;
            break;
        case 9:
            ARFPPlayAudio = reset;
            if (reset != null)
            ARFPlayAudio = null;
            if (reset != null)
            ARFSPlayAudio = null;
            break;
        case 11:
            ARFPTransitionCamera = reset;
            if (reset != null)
            ARFTransitionCamera = null;
            if (reset != null)
            ARFSTransitionCamera = null;
            break;
        default: Resources.LogError(string.Concat("Unable to register reset forward for ID ",id," - IsAction: ",BLRealTimeCinemasLibrary.IsAction(id),", IsDecorator: ",BLRealTimeCinemasLibrary.IsDecorator(id),".")); return;
        }
    }
    /// <summary>
    /// Binds handlers from a target object by naming convention, once per action ID in the order 1,
    /// 2, 3, 4, 5, 6, 8, 9, 11. For each action name it first looks for public instance methods
    /// Init&lt;Name&gt;Action, Tick&lt;Name&gt;Action and Reset&lt;Name&gt;Action with the full
    /// (Tree, string, float, IAgent, object) signature. Then it tries the single-Tree signature for
    /// whatever is still missing, and last a BehaveResult property &lt;Name&gt;Action. Handlers it
    /// does not find leave their slots as they were, and a null target does nothing.
    /// </summary>
    override public void ReflectForwards(object target) {
    if (target!=null) {
        System.Type type = target.GetType();
        System.Reflection.MethodInfo init,tick,reset;
        System.Reflection.PropertyInfo property;
        // These flags record which form each found member has, so the matching delegate type is
        // chosen when binding. They are cleared again before each later action's block, because a
        // flag left over from the previous action would bind with the wrong delegate type.
        bool CreateShortInit=false;
        bool CreateShortTick=false;
        bool CreateShortReset=false;
        bool CreatePropTick=false;
        bool CreatePropReset=false;
        // Full-signature lookup for ID 1. GetMethod with an explicit type array matches only a
        // method with exactly these parameter types, and a match with the right name but another
        // return type is dropped just below.
        init = type.GetMethod("InitFollowSplineAction",System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.InvokeMethod | System.Reflection.BindingFlags.Instance,null,new System.Type[] {typeof(Tree),typeof(string),typeof(float),typeof(IAgent),typeof(object)},null);
        if (init != null) {
            if (init.ReturnType != typeof(BehaveResult))
            init=null;
        }
        tick = type.GetMethod("TickFollowSplineAction",System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.InvokeMethod | System.Reflection.BindingFlags.Instance,null,new System.Type[] {typeof(Tree),typeof(string),typeof(float),typeof(IAgent),typeof(object)},null);
        if (tick != null) {
            if (tick.ReturnType != typeof(BehaveResult))
            tick=null;
        }
        reset = type.GetMethod("ResetFollowSplineAction",System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.InvokeMethod | System.Reflection.BindingFlags.Instance,null,new System.Type[]{typeof(Tree),typeof(string),typeof(float),typeof(IAgent),typeof(object)},null);
        // Reset handlers must return void; a Reset method returning anything else is rejected here
        // and the Tree-only form is tried next.
        if (reset != null) {
            if (reset.ReturnType != typeof(void))
            reset=null;
        }
        // The single-Tree form is looked for only when no full-signature init was found, so if the
        // target has both overloads, the full one wins.
        if (init==null) {
        init = type.GetMethod("InitFollowSplineAction",System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.InvokeMethod | System.Reflection.BindingFlags.Instance,null,new System.Type[] {typeof(Tree)},null);
        if (init != null) {
            if (init.ReturnType != typeof(BehaveResult))
            init=null;
        }
            // True only when the Tree-only lookup succeeded, which later selects TickForwardShort
            // as the delegate type for init.
            CreateShortInit = init!=null;
        }
        // A Tree-only Tick method is only searched for when no full one was kept, and
        // CreateShortTick records whether it was found.
        if (tick==null) {
        tick = type.GetMethod("TickFollowSplineAction",System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.InvokeMethod | System.Reflection.BindingFlags.Instance,null,new System.Type[] {typeof(Tree)},null);
        if (tick != null) {
            if (tick.ReturnType != typeof(BehaveResult))
            tick=null;
        }
            CreateShortTick = tick!=null;
        }
        if (reset==null) {
        reset = type.GetMethod("ResetFollowSplineAction",System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.InvokeMethod | System.Reflection.BindingFlags.Instance,null,new System.Type[]{typeof(Tree)},null);
        if (reset != null) {
            if (reset.ReturnType != typeof(void))
            reset=null;
        }
            CreateShortReset = reset!=null;
        }
        // The property must be public, non-indexed and of type BehaveResult. Its getter becomes
        // the tick handler and its setter the reset handler, but only for slots still empty after
        // the method lookups, so a matching Tick or Reset method always takes precedence over the
        // property.
        property = type.GetProperty("FollowSplineAction",System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.InvokeMethod | System.Reflection.BindingFlags.Instance,null,typeof(BehaveResult),new System.Type[]{ },null);
        if (property!=null) {
            if (tick == null) {
                tick = property.GetGetMethod();
                CreatePropTick = true;
            }
            if (reset == null) {
                // GetSetMethod returns null for a property without a public setter; reset then
                // stays null and nothing is registered for reset, while the getter can still serve
                // as the tick handler.
                reset = property.GetSetMethod();
                CreatePropReset = true;
            }
        }
        // Registration goes through the public setters, so each bound delegate also clears the
        // other slots of its kind for this ID. CreateDelegate binds the method to target, so every
        // later call runs on that object.
        if (init != null) {
            if (CreateShortInit)
            SetInitForward(1,(TickForwardShort)System.Delegate.CreateDelegate(typeof(TickForwardShort),target,init));
            else
            SetInitForward(1,(TickForward)System.Delegate.CreateDelegate(typeof(TickForward),target,init));
        }
        // At most one tick flag can be true: the short one when the Tree-only method was found,
        // the property one when the getter filled the gap. With neither flag set, the
        // full-signature delegate type applies.
        if (tick != null) {
            if (CreatePropTick)
            SetTickForward(1,(TickForwardProperty)System.Delegate.CreateDelegate(typeof(TickForwardProperty),target,tick));
            else if (CreateShortTick)
            SetTickForward(1,(TickForwardShort)System.Delegate.CreateDelegate(typeof(TickForwardShort),target,tick));
            else
            SetTickForward(1,(TickForward)System.Delegate.CreateDelegate(typeof(TickForward),target,tick));
        }
        // Reset binding follows the same three-way choice; a setter becomes a ResetForwardProperty
        // that ResetAgent calls with BehaveResult.Failure.
        if (reset != null) {
            if (CreatePropReset)
            SetResetForward(1,(ResetForwardProperty)System.Delegate.CreateDelegate(typeof(ResetForwardProperty),target,reset));
            else if (CreateShortReset)
            SetResetForward(1,(ResetForwardShort)System.Delegate.CreateDelegate(typeof(ResetForwardShort),target,reset));
            else
            SetResetForward(1,(ResetForward)System.Delegate.CreateDelegate(typeof(ResetForward),target,reset));
        }
        // Start of the ID 2 block; every later block repeats these lookup steps with another
        // action name and ID, so a change to the lookup rules has to be made in all nine blocks.
        CreateShortInit=false;
        CreateShortTick=false;
        CreateShortReset=false;
        CreatePropTick=false;
        CreatePropReset=false;
        // ID 2 handlers come from InitStartDialogAction, TickStartDialogAction,
        // ResetStartDialogAction or the StartDialogAction property; a handler bound here serves
        // Tick3, Tick5 and Tick17.
        init = type.GetMethod("InitStartDialogAction",System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.InvokeMethod | System.Reflection.BindingFlags.Instance,null,new System.Type[] {typeof(Tree),typeof(string),typeof(float),typeof(IAgent),typeof(object)},null);
        if (init != null) {
            if (init.ReturnType != typeof(BehaveResult))
            init=null;
        }
        tick = type.GetMethod("TickStartDialogAction",System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.InvokeMethod | System.Reflection.BindingFlags.Instance,null,new System.Type[] {typeof(Tree),typeof(string),typeof(float),typeof(IAgent),typeof(object)},null);
        if (tick != null) {
            if (tick.ReturnType != typeof(BehaveResult))
            tick=null;
        }
        reset = type.GetMethod("ResetStartDialogAction",System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.InvokeMethod | System.Reflection.BindingFlags.Instance,null,new System.Type[]{typeof(Tree),typeof(string),typeof(float),typeof(IAgent),typeof(object)},null);
        if (reset != null) {
            if (reset.ReturnType != typeof(void))
            reset=null;
        }
        if (init==null) {
        init = type.GetMethod("InitStartDialogAction",System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.InvokeMethod | System.Reflection.BindingFlags.Instance,null,new System.Type[] {typeof(Tree)},null);
        if (init != null) {
            if (init.ReturnType != typeof(BehaveResult))
            init=null;
        }
            CreateShortInit = init!=null;
        }
        if (tick==null) {
        tick = type.GetMethod("TickStartDialogAction",System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.InvokeMethod | System.Reflection.BindingFlags.Instance,null,new System.Type[] {typeof(Tree)},null);
        if (tick != null) {
            if (tick.ReturnType != typeof(BehaveResult))
            tick=null;
        }
            CreateShortTick = tick!=null;
        }
        if (reset==null) {
        reset = type.GetMethod("ResetStartDialogAction",System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.InvokeMethod | System.Reflection.BindingFlags.Instance,null,new System.Type[]{typeof(Tree)},null);
        if (reset != null) {
            if (reset.ReturnType != typeof(void))
            reset=null;
        }
            CreateShortReset = reset!=null;
        }
        property = type.GetProperty("StartDialogAction",System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.InvokeMethod | System.Reflection.BindingFlags.Instance,null,typeof(BehaveResult),new System.Type[]{ },null);
        if (property!=null) {
            if (tick == null) {
                tick = property.GetGetMethod();
                CreatePropTick = true;
            }
            if (reset == null) {
                reset = property.GetSetMethod();
                CreatePropReset = true;
            }
        }
        if (init != null) {
            if (CreateShortInit)
            SetInitForward(2,(TickForwardShort)System.Delegate.CreateDelegate(typeof(TickForwardShort),target,init));
            else
            SetInitForward(2,(TickForward)System.Delegate.CreateDelegate(typeof(TickForward),target,init));
        }
        if (tick != null) {
            if (CreatePropTick)
            SetTickForward(2,(TickForwardProperty)System.Delegate.CreateDelegate(typeof(TickForwardProperty),target,tick));
            else if (CreateShortTick)
            SetTickForward(2,(TickForwardShort)System.Delegate.CreateDelegate(typeof(TickForwardShort),target,tick));
            else
            SetTickForward(2,(TickForward)System.Delegate.CreateDelegate(typeof(TickForward),target,tick));
        }
        if (reset != null) {
            if (CreatePropReset)
            SetResetForward(2,(ResetForwardProperty)System.Delegate.CreateDelegate(typeof(ResetForwardProperty),target,reset));
            else if (CreateShortReset)
            SetResetForward(2,(ResetForwardShort)System.Delegate.CreateDelegate(typeof(ResetForwardShort),target,reset));
            else
            SetResetForward(2,(ResetForward)System.Delegate.CreateDelegate(typeof(ResetForward),target,reset));
        }
        CreateShortInit=false;
        CreateShortTick=false;
        CreateShortReset=false;
        CreatePropTick=false;
        CreatePropReset=false;
        // ID 3 handlers come from the LookAtTarget-named members. Six leaves tick this ID, so a
        // single bound handler serves all of them, and only the full-signature form receives the
        // string that distinguishes them.
        init = type.GetMethod("InitLookAtTargetAction",System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.InvokeMethod | System.Reflection.BindingFlags.Instance,null,new System.Type[] {typeof(Tree),typeof(string),typeof(float),typeof(IAgent),typeof(object)},null);
        if (init != null) {
            if (init.ReturnType != typeof(BehaveResult))
            init=null;
        }
        tick = type.GetMethod("TickLookAtTargetAction",System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.InvokeMethod | System.Reflection.BindingFlags.Instance,null,new System.Type[] {typeof(Tree),typeof(string),typeof(float),typeof(IAgent),typeof(object)},null);
        if (tick != null) {
            if (tick.ReturnType != typeof(BehaveResult))
            tick=null;
        }
        reset = type.GetMethod("ResetLookAtTargetAction",System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.InvokeMethod | System.Reflection.BindingFlags.Instance,null,new System.Type[]{typeof(Tree),typeof(string),typeof(float),typeof(IAgent),typeof(object)},null);
        if (reset != null) {
            if (reset.ReturnType != typeof(void))
            reset=null;
        }
        if (init==null) {
        init = type.GetMethod("InitLookAtTargetAction",System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.InvokeMethod | System.Reflection.BindingFlags.Instance,null,new System.Type[] {typeof(Tree)},null);
        if (init != null) {
            if (init.ReturnType != typeof(BehaveResult))
            init=null;
        }
            CreateShortInit = init!=null;
        }
        if (tick==null) {
        tick = type.GetMethod("TickLookAtTargetAction",System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.InvokeMethod | System.Reflection.BindingFlags.Instance,null,new System.Type[] {typeof(Tree)},null);
        if (tick != null) {
            if (tick.ReturnType != typeof(BehaveResult))
            tick=null;
        }
            CreateShortTick = tick!=null;
        }
        if (reset==null) {
        reset = type.GetMethod("ResetLookAtTargetAction",System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.InvokeMethod | System.Reflection.BindingFlags.Instance,null,new System.Type[]{typeof(Tree)},null);
        if (reset != null) {
            if (reset.ReturnType != typeof(void))
            reset=null;
        }
            CreateShortReset = reset!=null;
        }
        property = type.GetProperty("LookAtTargetAction",System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.InvokeMethod | System.Reflection.BindingFlags.Instance,null,typeof(BehaveResult),new System.Type[]{ },null);
        if (property!=null) {
            if (tick == null) {
                tick = property.GetGetMethod();
                CreatePropTick = true;
            }
            if (reset == null) {
                reset = property.GetSetMethod();
                CreatePropReset = true;
            }
        }
        if (init != null) {
            if (CreateShortInit)
            SetInitForward(3,(TickForwardShort)System.Delegate.CreateDelegate(typeof(TickForwardShort),target,init));
            else
            SetInitForward(3,(TickForward)System.Delegate.CreateDelegate(typeof(TickForward),target,init));
        }
        if (tick != null) {
            if (CreatePropTick)
            SetTickForward(3,(TickForwardProperty)System.Delegate.CreateDelegate(typeof(TickForwardProperty),target,tick));
            else if (CreateShortTick)
            SetTickForward(3,(TickForwardShort)System.Delegate.CreateDelegate(typeof(TickForwardShort),target,tick));
            else
            SetTickForward(3,(TickForward)System.Delegate.CreateDelegate(typeof(TickForward),target,tick));
        }
        if (reset != null) {
            if (CreatePropReset)
            SetResetForward(3,(ResetForwardProperty)System.Delegate.CreateDelegate(typeof(ResetForwardProperty),target,reset));
            else if (CreateShortReset)
            SetResetForward(3,(ResetForwardShort)System.Delegate.CreateDelegate(typeof(ResetForwardShort),target,reset));
            else
            SetResetForward(3,(ResetForward)System.Delegate.CreateDelegate(typeof(ResetForward),target,reset));
        }
        CreateShortInit=false;
        CreateShortTick=false;
        CreateShortReset=false;
        CreatePropTick=false;
        CreatePropReset=false;
        // ID 4 handlers come from the Wait-named members. Only a full-signature handler receives
        // the 2f that both Wait leaves pass as floatParameter; the Tree-only and property forms
        // never see it.
        init = type.GetMethod("InitWaitAction",System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.InvokeMethod | System.Reflection.BindingFlags.Instance,null,new System.Type[] {typeof(Tree),typeof(string),typeof(float),typeof(IAgent),typeof(object)},null);
        if (init != null) {
            if (init.ReturnType != typeof(BehaveResult))
            init=null;
        }
        tick = type.GetMethod("TickWaitAction",System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.InvokeMethod | System.Reflection.BindingFlags.Instance,null,new System.Type[] {typeof(Tree),typeof(string),typeof(float),typeof(IAgent),typeof(object)},null);
        if (tick != null) {
            if (tick.ReturnType != typeof(BehaveResult))
            tick=null;
        }
        reset = type.GetMethod("ResetWaitAction",System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.InvokeMethod | System.Reflection.BindingFlags.Instance,null,new System.Type[]{typeof(Tree),typeof(string),typeof(float),typeof(IAgent),typeof(object)},null);
        if (reset != null) {
            if (reset.ReturnType != typeof(void))
            reset=null;
        }
        if (init==null) {
        init = type.GetMethod("InitWaitAction",System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.InvokeMethod | System.Reflection.BindingFlags.Instance,null,new System.Type[] {typeof(Tree)},null);
        if (init != null) {
            if (init.ReturnType != typeof(BehaveResult))
            init=null;
        }
            CreateShortInit = init!=null;
        }
        if (tick==null) {
        tick = type.GetMethod("TickWaitAction",System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.InvokeMethod | System.Reflection.BindingFlags.Instance,null,new System.Type[] {typeof(Tree)},null);
        if (tick != null) {
            if (tick.ReturnType != typeof(BehaveResult))
            tick=null;
        }
            CreateShortTick = tick!=null;
        }
        if (reset==null) {
        reset = type.GetMethod("ResetWaitAction",System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.InvokeMethod | System.Reflection.BindingFlags.Instance,null,new System.Type[]{typeof(Tree)},null);
        if (reset != null) {
            if (reset.ReturnType != typeof(void))
            reset=null;
        }
            CreateShortReset = reset!=null;
        }
        property = type.GetProperty("WaitAction",System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.InvokeMethod | System.Reflection.BindingFlags.Instance,null,typeof(BehaveResult),new System.Type[]{ },null);
        if (property!=null) {
            if (tick == null) {
                tick = property.GetGetMethod();
                CreatePropTick = true;
            }
            if (reset == null) {
                reset = property.GetSetMethod();
                CreatePropReset = true;
            }
        }
        if (init != null) {
            if (CreateShortInit)
            SetInitForward(4,(TickForwardShort)System.Delegate.CreateDelegate(typeof(TickForwardShort),target,init));
            else
            SetInitForward(4,(TickForward)System.Delegate.CreateDelegate(typeof(TickForward),target,init));
        }
        if (tick != null) {
            if (CreatePropTick)
            SetTickForward(4,(TickForwardProperty)System.Delegate.CreateDelegate(typeof(TickForwardProperty),target,tick));
            else if (CreateShortTick)
            SetTickForward(4,(TickForwardShort)System.Delegate.CreateDelegate(typeof(TickForwardShort),target,tick));
            else
            SetTickForward(4,(TickForward)System.Delegate.CreateDelegate(typeof(TickForward),target,tick));
        }
        if (reset != null) {
            if (CreatePropReset)
            SetResetForward(4,(ResetForwardProperty)System.Delegate.CreateDelegate(typeof(ResetForwardProperty),target,reset));
            else if (CreateShortReset)
            SetResetForward(4,(ResetForwardShort)System.Delegate.CreateDelegate(typeof(ResetForwardShort),target,reset));
            else
            SetResetForward(4,(ResetForward)System.Delegate.CreateDelegate(typeof(ResetForward),target,reset));
        }
        CreateShortInit=false;
        CreateShortTick=false;
        CreateShortReset=false;
        CreatePropTick=false;
        CreatePropReset=false;
        // ID 5 handlers come from the SendMessageToActor-named members. Because Tick19 ticks all
        // its unfinished children on each call, a handler bound here can be ticked up to three
        // times in one root tick.
        init = type.GetMethod("InitSendMessageToActorAction",System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.InvokeMethod | System.Reflection.BindingFlags.Instance,null,new System.Type[] {typeof(Tree),typeof(string),typeof(float),typeof(IAgent),typeof(object)},null);
        if (init != null) {
            if (init.ReturnType != typeof(BehaveResult))
            init=null;
        }
        tick = type.GetMethod("TickSendMessageToActorAction",System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.InvokeMethod | System.Reflection.BindingFlags.Instance,null,new System.Type[] {typeof(Tree),typeof(string),typeof(float),typeof(IAgent),typeof(object)},null);
        if (tick != null) {
            if (tick.ReturnType != typeof(BehaveResult))
            tick=null;
        }
        reset = type.GetMethod("ResetSendMessageToActorAction",System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.InvokeMethod | System.Reflection.BindingFlags.Instance,null,new System.Type[]{typeof(Tree),typeof(string),typeof(float),typeof(IAgent),typeof(object)},null);
        if (reset != null) {
            if (reset.ReturnType != typeof(void))
            reset=null;
        }
        if (init==null) {
        init = type.GetMethod("InitSendMessageToActorAction",System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.InvokeMethod | System.Reflection.BindingFlags.Instance,null,new System.Type[] {typeof(Tree)},null);
        if (init != null) {
            if (init.ReturnType != typeof(BehaveResult))
            init=null;
        }
            CreateShortInit = init!=null;
        }
        if (tick==null) {
        tick = type.GetMethod("TickSendMessageToActorAction",System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.InvokeMethod | System.Reflection.BindingFlags.Instance,null,new System.Type[] {typeof(Tree)},null);
        if (tick != null) {
            if (tick.ReturnType != typeof(BehaveResult))
            tick=null;
        }
            CreateShortTick = tick!=null;
        }
        if (reset==null) {
        reset = type.GetMethod("ResetSendMessageToActorAction",System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.InvokeMethod | System.Reflection.BindingFlags.Instance,null,new System.Type[]{typeof(Tree)},null);
        if (reset != null) {
            if (reset.ReturnType != typeof(void))
            reset=null;
        }
            CreateShortReset = reset!=null;
        }
        property = type.GetProperty("SendMessageToActorAction",System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.InvokeMethod | System.Reflection.BindingFlags.Instance,null,typeof(BehaveResult),new System.Type[]{ },null);
        if (property!=null) {
            if (tick == null) {
                tick = property.GetGetMethod();
                CreatePropTick = true;
            }
            if (reset == null) {
                reset = property.GetSetMethod();
                CreatePropReset = true;
            }
        }
        if (init != null) {
            if (CreateShortInit)
            SetInitForward(5,(TickForwardShort)System.Delegate.CreateDelegate(typeof(TickForwardShort),target,init));
            else
            SetInitForward(5,(TickForward)System.Delegate.CreateDelegate(typeof(TickForward),target,init));
        }
        if (tick != null) {
            if (CreatePropTick)
            SetTickForward(5,(TickForwardProperty)System.Delegate.CreateDelegate(typeof(TickForwardProperty),target,tick));
            else if (CreateShortTick)
            SetTickForward(5,(TickForwardShort)System.Delegate.CreateDelegate(typeof(TickForwardShort),target,tick));
            else
            SetTickForward(5,(TickForward)System.Delegate.CreateDelegate(typeof(TickForward),target,tick));
        }
        if (reset != null) {
            if (CreatePropReset)
            SetResetForward(5,(ResetForwardProperty)System.Delegate.CreateDelegate(typeof(ResetForwardProperty),target,reset));
            else if (CreateShortReset)
            SetResetForward(5,(ResetForwardShort)System.Delegate.CreateDelegate(typeof(ResetForwardShort),target,reset));
            else
            SetResetForward(5,(ResetForward)System.Delegate.CreateDelegate(typeof(ResetForward),target,reset));
        }
        CreateShortInit=false;
        CreateShortTick=false;
        CreateShortReset=false;
        CreatePropTick=false;
        CreatePropReset=false;
        // ID 6 handlers come from the EndScene-named members and are used only by Tick7, the last
        // child of the root.
        init = type.GetMethod("InitEndSceneAction",System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.InvokeMethod | System.Reflection.BindingFlags.Instance,null,new System.Type[] {typeof(Tree),typeof(string),typeof(float),typeof(IAgent),typeof(object)},null);
        if (init != null) {
            if (init.ReturnType != typeof(BehaveResult))
            init=null;
        }
        tick = type.GetMethod("TickEndSceneAction",System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.InvokeMethod | System.Reflection.BindingFlags.Instance,null,new System.Type[] {typeof(Tree),typeof(string),typeof(float),typeof(IAgent),typeof(object)},null);
        if (tick != null) {
            if (tick.ReturnType != typeof(BehaveResult))
            tick=null;
        }
        reset = type.GetMethod("ResetEndSceneAction",System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.InvokeMethod | System.Reflection.BindingFlags.Instance,null,new System.Type[]{typeof(Tree),typeof(string),typeof(float),typeof(IAgent),typeof(object)},null);
        if (reset != null) {
            if (reset.ReturnType != typeof(void))
            reset=null;
        }
        if (init==null) {
        init = type.GetMethod("InitEndSceneAction",System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.InvokeMethod | System.Reflection.BindingFlags.Instance,null,new System.Type[] {typeof(Tree)},null);
        if (init != null) {
            if (init.ReturnType != typeof(BehaveResult))
            init=null;
        }
            CreateShortInit = init!=null;
        }
        if (tick==null) {
        tick = type.GetMethod("TickEndSceneAction",System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.InvokeMethod | System.Reflection.BindingFlags.Instance,null,new System.Type[] {typeof(Tree)},null);
        if (tick != null) {
            if (tick.ReturnType != typeof(BehaveResult))
            tick=null;
        }
            CreateShortTick = tick!=null;
        }
        if (reset==null) {
        reset = type.GetMethod("ResetEndSceneAction",System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.InvokeMethod | System.Reflection.BindingFlags.Instance,null,new System.Type[]{typeof(Tree)},null);
        if (reset != null) {
            if (reset.ReturnType != typeof(void))
            reset=null;
        }
            CreateShortReset = reset!=null;
        }
        property = type.GetProperty("EndSceneAction",System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.InvokeMethod | System.Reflection.BindingFlags.Instance,null,typeof(BehaveResult),new System.Type[]{ },null);
        if (property!=null) {
            if (tick == null) {
                tick = property.GetGetMethod();
                CreatePropTick = true;
            }
            if (reset == null) {
                reset = property.GetSetMethod();
                CreatePropReset = true;
            }
        }
        if (init != null) {
            if (CreateShortInit)
            SetInitForward(6,(TickForwardShort)System.Delegate.CreateDelegate(typeof(TickForwardShort),target,init));
            else
            SetInitForward(6,(TickForward)System.Delegate.CreateDelegate(typeof(TickForward),target,init));
        }
        if (tick != null) {
            if (CreatePropTick)
            SetTickForward(6,(TickForwardProperty)System.Delegate.CreateDelegate(typeof(TickForwardProperty),target,tick));
            else if (CreateShortTick)
            SetTickForward(6,(TickForwardShort)System.Delegate.CreateDelegate(typeof(TickForwardShort),target,tick));
            else
            SetTickForward(6,(TickForward)System.Delegate.CreateDelegate(typeof(TickForward),target,tick));
        }
        if (reset != null) {
            if (CreatePropReset)
            SetResetForward(6,(ResetForwardProperty)System.Delegate.CreateDelegate(typeof(ResetForwardProperty),target,reset));
            else if (CreateShortReset)
            SetResetForward(6,(ResetForwardShort)System.Delegate.CreateDelegate(typeof(ResetForwardShort),target,reset));
            else
            SetResetForward(6,(ResetForward)System.Delegate.CreateDelegate(typeof(ResetForward),target,reset));
        }
        CreateShortInit=false;
        CreateShortTick=false;
        CreateShortReset=false;
        CreatePropTick=false;
        CreatePropReset=false;
        // ID 8 handlers come from the StopLookAt-named members and are used only by Tick22.
        init = type.GetMethod("InitStopLookAtAction",System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.InvokeMethod | System.Reflection.BindingFlags.Instance,null,new System.Type[] {typeof(Tree),typeof(string),typeof(float),typeof(IAgent),typeof(object)},null);
        if (init != null) {
            if (init.ReturnType != typeof(BehaveResult))
            init=null;
        }
        tick = type.GetMethod("TickStopLookAtAction",System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.InvokeMethod | System.Reflection.BindingFlags.Instance,null,new System.Type[] {typeof(Tree),typeof(string),typeof(float),typeof(IAgent),typeof(object)},null);
        if (tick != null) {
            if (tick.ReturnType != typeof(BehaveResult))
            tick=null;
        }
        reset = type.GetMethod("ResetStopLookAtAction",System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.InvokeMethod | System.Reflection.BindingFlags.Instance,null,new System.Type[]{typeof(Tree),typeof(string),typeof(float),typeof(IAgent),typeof(object)},null);
        if (reset != null) {
            if (reset.ReturnType != typeof(void))
            reset=null;
        }
        if (init==null) {
        init = type.GetMethod("InitStopLookAtAction",System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.InvokeMethod | System.Reflection.BindingFlags.Instance,null,new System.Type[] {typeof(Tree)},null);
        if (init != null) {
            if (init.ReturnType != typeof(BehaveResult))
            init=null;
        }
            CreateShortInit = init!=null;
        }
        if (tick==null) {
        tick = type.GetMethod("TickStopLookAtAction",System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.InvokeMethod | System.Reflection.BindingFlags.Instance,null,new System.Type[] {typeof(Tree)},null);
        if (tick != null) {
            if (tick.ReturnType != typeof(BehaveResult))
            tick=null;
        }
            CreateShortTick = tick!=null;
        }
        if (reset==null) {
        reset = type.GetMethod("ResetStopLookAtAction",System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.InvokeMethod | System.Reflection.BindingFlags.Instance,null,new System.Type[]{typeof(Tree)},null);
        if (reset != null) {
            if (reset.ReturnType != typeof(void))
            reset=null;
        }
            CreateShortReset = reset!=null;
        }
        property = type.GetProperty("StopLookAtAction",System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.InvokeMethod | System.Reflection.BindingFlags.Instance,null,typeof(BehaveResult),new System.Type[]{ },null);
        if (property!=null) {
            if (tick == null) {
                tick = property.GetGetMethod();
                CreatePropTick = true;
            }
            if (reset == null) {
                reset = property.GetSetMethod();
                CreatePropReset = true;
            }
        }
        if (init != null) {
            if (CreateShortInit)
            SetInitForward(8,(TickForwardShort)System.Delegate.CreateDelegate(typeof(TickForwardShort),target,init));
            else
            SetInitForward(8,(TickForward)System.Delegate.CreateDelegate(typeof(TickForward),target,init));
        }
        if (tick != null) {
            if (CreatePropTick)
            SetTickForward(8,(TickForwardProperty)System.Delegate.CreateDelegate(typeof(TickForwardProperty),target,tick));
            else if (CreateShortTick)
            SetTickForward(8,(TickForwardShort)System.Delegate.CreateDelegate(typeof(TickForwardShort),target,tick));
            else
            SetTickForward(8,(TickForward)System.Delegate.CreateDelegate(typeof(TickForward),target,tick));
        }
        if (reset != null) {
            if (CreatePropReset)
            SetResetForward(8,(ResetForwardProperty)System.Delegate.CreateDelegate(typeof(ResetForwardProperty),target,reset));
            else if (CreateShortReset)
            SetResetForward(8,(ResetForwardShort)System.Delegate.CreateDelegate(typeof(ResetForwardShort),target,reset));
            else
            SetResetForward(8,(ResetForward)System.Delegate.CreateDelegate(typeof(ResetForward),target,reset));
        }
        CreateShortInit=false;
        CreateShortTick=false;
        CreateShortReset=false;
        CreatePropTick=false;
        CreatePropReset=false;
        // ID 9 handlers come from the PlayAudio-named members; the first child of the root,
        // Tick18, ticks this ID, so a handler bound here is the first one any run reaches.
        init = type.GetMethod("InitPlayAudioAction",System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.InvokeMethod | System.Reflection.BindingFlags.Instance,null,new System.Type[] {typeof(Tree),typeof(string),typeof(float),typeof(IAgent),typeof(object)},null);
        if (init != null) {
            if (init.ReturnType != typeof(BehaveResult))
            init=null;
        }
        tick = type.GetMethod("TickPlayAudioAction",System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.InvokeMethod | System.Reflection.BindingFlags.Instance,null,new System.Type[] {typeof(Tree),typeof(string),typeof(float),typeof(IAgent),typeof(object)},null);
        if (tick != null) {
            if (tick.ReturnType != typeof(BehaveResult))
            tick=null;
        }
        reset = type.GetMethod("ResetPlayAudioAction",System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.InvokeMethod | System.Reflection.BindingFlags.Instance,null,new System.Type[]{typeof(Tree),typeof(string),typeof(float),typeof(IAgent),typeof(object)},null);
        if (reset != null) {
            if (reset.ReturnType != typeof(void))
            reset=null;
        }
        if (init==null) {
        init = type.GetMethod("InitPlayAudioAction",System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.InvokeMethod | System.Reflection.BindingFlags.Instance,null,new System.Type[] {typeof(Tree)},null);
        if (init != null) {
            if (init.ReturnType != typeof(BehaveResult))
            init=null;
        }
            CreateShortInit = init!=null;
        }
        if (tick==null) {
        tick = type.GetMethod("TickPlayAudioAction",System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.InvokeMethod | System.Reflection.BindingFlags.Instance,null,new System.Type[] {typeof(Tree)},null);
        if (tick != null) {
            if (tick.ReturnType != typeof(BehaveResult))
            tick=null;
        }
            CreateShortTick = tick!=null;
        }
        if (reset==null) {
        reset = type.GetMethod("ResetPlayAudioAction",System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.InvokeMethod | System.Reflection.BindingFlags.Instance,null,new System.Type[]{typeof(Tree)},null);
        if (reset != null) {
            if (reset.ReturnType != typeof(void))
            reset=null;
        }
            CreateShortReset = reset!=null;
        }
        property = type.GetProperty("PlayAudioAction",System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.InvokeMethod | System.Reflection.BindingFlags.Instance,null,typeof(BehaveResult),new System.Type[]{ },null);
        if (property!=null) {
            if (tick == null) {
                tick = property.GetGetMethod();
                CreatePropTick = true;
            }
            if (reset == null) {
                reset = property.GetSetMethod();
                CreatePropReset = true;
            }
        }
        if (init != null) {
            if (CreateShortInit)
            SetInitForward(9,(TickForwardShort)System.Delegate.CreateDelegate(typeof(TickForwardShort),target,init));
            else
            SetInitForward(9,(TickForward)System.Delegate.CreateDelegate(typeof(TickForward),target,init));
        }
        if (tick != null) {
            if (CreatePropTick)
            SetTickForward(9,(TickForwardProperty)System.Delegate.CreateDelegate(typeof(TickForwardProperty),target,tick));
            else if (CreateShortTick)
            SetTickForward(9,(TickForwardShort)System.Delegate.CreateDelegate(typeof(TickForwardShort),target,tick));
            else
            SetTickForward(9,(TickForward)System.Delegate.CreateDelegate(typeof(TickForward),target,tick));
        }
        if (reset != null) {
            if (CreatePropReset)
            SetResetForward(9,(ResetForwardProperty)System.Delegate.CreateDelegate(typeof(ResetForwardProperty),target,reset));
            else if (CreateShortReset)
            SetResetForward(9,(ResetForwardShort)System.Delegate.CreateDelegate(typeof(ResetForwardShort),target,reset));
            else
            SetResetForward(9,(ResetForward)System.Delegate.CreateDelegate(typeof(ResetForward),target,reset));
        }
        CreateShortInit=false;
        CreateShortTick=false;
        CreateShortReset=false;
        CreatePropTick=false;
        CreatePropReset=false;
        // ID 11 handlers come from the TransitionCamera-named members. This is the last block; IDs
        // 7 and 10 have no block, so nothing is ever bound for them.
        init = type.GetMethod("InitTransitionCameraAction",System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.InvokeMethod | System.Reflection.BindingFlags.Instance,null,new System.Type[] {typeof(Tree),typeof(string),typeof(float),typeof(IAgent),typeof(object)},null);
        if (init != null) {
            if (init.ReturnType != typeof(BehaveResult))
            init=null;
        }
        tick = type.GetMethod("TickTransitionCameraAction",System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.InvokeMethod | System.Reflection.BindingFlags.Instance,null,new System.Type[] {typeof(Tree),typeof(string),typeof(float),typeof(IAgent),typeof(object)},null);
        if (tick != null) {
            if (tick.ReturnType != typeof(BehaveResult))
            tick=null;
        }
        reset = type.GetMethod("ResetTransitionCameraAction",System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.InvokeMethod | System.Reflection.BindingFlags.Instance,null,new System.Type[]{typeof(Tree),typeof(string),typeof(float),typeof(IAgent),typeof(object)},null);
        if (reset != null) {
            if (reset.ReturnType != typeof(void))
            reset=null;
        }
        if (init==null) {
        init = type.GetMethod("InitTransitionCameraAction",System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.InvokeMethod | System.Reflection.BindingFlags.Instance,null,new System.Type[] {typeof(Tree)},null);
        if (init != null) {
            if (init.ReturnType != typeof(BehaveResult))
            init=null;
        }
            CreateShortInit = init!=null;
        }
        if (tick==null) {
        tick = type.GetMethod("TickTransitionCameraAction",System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.InvokeMethod | System.Reflection.BindingFlags.Instance,null,new System.Type[] {typeof(Tree)},null);
        if (tick != null) {
            if (tick.ReturnType != typeof(BehaveResult))
            tick=null;
        }
            CreateShortTick = tick!=null;
        }
        if (reset==null) {
        reset = type.GetMethod("ResetTransitionCameraAction",System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.InvokeMethod | System.Reflection.BindingFlags.Instance,null,new System.Type[]{typeof(Tree)},null);
        if (reset != null) {
            if (reset.ReturnType != typeof(void))
            reset=null;
        }
            CreateShortReset = reset!=null;
        }
        property = type.GetProperty("TransitionCameraAction",System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.InvokeMethod | System.Reflection.BindingFlags.Instance,null,typeof(BehaveResult),new System.Type[]{ },null);
        if (property!=null) {
            if (tick == null) {
                tick = property.GetGetMethod();
                CreatePropTick = true;
            }
            if (reset == null) {
                reset = property.GetSetMethod();
                CreatePropReset = true;
            }
        }
        if (init != null) {
            if (CreateShortInit)
            SetInitForward(11,(TickForwardShort)System.Delegate.CreateDelegate(typeof(TickForwardShort),target,init));
            else
            SetInitForward(11,(TickForward)System.Delegate.CreateDelegate(typeof(TickForward),target,init));
        }
        if (tick != null) {
            if (CreatePropTick)
            SetTickForward(11,(TickForwardProperty)System.Delegate.CreateDelegate(typeof(TickForwardProperty),target,tick));
            else if (CreateShortTick)
            SetTickForward(11,(TickForwardShort)System.Delegate.CreateDelegate(typeof(TickForwardShort),target,tick));
            else
            SetTickForward(11,(TickForward)System.Delegate.CreateDelegate(typeof(TickForward),target,tick));
        }
        if (reset != null) {
            if (CreatePropReset)
            SetResetForward(11,(ResetForwardProperty)System.Delegate.CreateDelegate(typeof(ResetForwardProperty),target,reset));
            else if (CreateShortReset)
            SetResetForward(11,(ResetForwardShort)System.Delegate.CreateDelegate(typeof(ResetForwardShort),target,reset));
            else
            SetResetForward(11,(ResetForward)System.Delegate.CreateDelegate(typeof(ResetForward),target,reset));
        }
        }
    }
    /// <summary>
    /// Empties all seventy-two handler slots (nine IDs times eight) directly rather than through
    /// the setters. Afterwards every TickAgent and ResetAgent call on this tree uses the agent
    /// fallback until handlers are set again.
    /// </summary>
    override public void ResetForwards() {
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
        AIFSendMessageToActor = null;
        AIFSSendMessageToActor = null;
        ATFSendMessageToActor = null;
        ATFSSendMessageToActor = null;
        ATFPSendMessageToActor = null;
        ARFSendMessageToActor = null;
        ARFSSendMessageToActor = null;
        ARFPSendMessageToActor = null;
        AIFEndScene = null;
        AIFSEndScene = null;
        ATFEndScene = null;
        ATFSEndScene = null;
        ATFPEndScene = null;
        ARFEndScene = null;
        ARFSEndScene = null;
        ARFPEndScene = null;
        AIFStopLookAt = null;
        AIFSStopLookAt = null;
        ATFStopLookAt = null;
        ATFSStopLookAt = null;
        ATFPStopLookAt = null;
        ARFStopLookAt = null;
        ARFSStopLookAt = null;
        ARFPStopLookAt = null;
        AIFPlayAudio = null;
        AIFSPlayAudio = null;
        ATFPlayAudio = null;
        ATFSPlayAudio = null;
        ATFPPlayAudio = null;
        ARFPlayAudio = null;
        ARFSPlayAudio = null;
        ARFPPlayAudio = null;
        AIFTransitionCamera = null;
        AIFSTransitionCamera = null;
        ATFTransitionCamera = null;
        ATFSTransitionCamera = null;
        ATFPTransitionCamera = null;
        ARFTransitionCamera = null;
        ARFSTransitionCamera = null;
        ARFPTransitionCamera = null;
    }
    /// <summary>
    /// Root selector over twenty children. The child at idx0 is ticked once per call: Running is
    /// passed up, Success ends the run with a full rewind, and Failure moves idx0 on but returns
    /// Running, so the next child first runs on the following tick. For example, if idx0 is 3 and
    /// Tick3 fails, idx0 becomes 4 and Running is returned; the next call ticks Tick11. The
    /// parallel node at position 12 only ever returns Failure or Running, so it always hands on to
    /// position 13.
    /// </summary>
    private BehaveResult Tick0(IAgent agent,Tree sender,object data) {
        BehaveResult result;
        switch (idx0) {
        // The case numbers are child positions, not leaf numbers: position 0 is Tick18, position 7
        // is Tick1, and the leaf numbers follow no order.
        case 0: result=Tick18(agent,sender,data); break;
        case 1: result=Tick2(agent,sender,data); break;
        case 2: result=Tick10(agent,sender,data); break;
        case 3: result=Tick3(agent,sender,data); break;
        case 4: result=Tick11(agent,sender,data); break;
        case 5: result=Tick13(agent,sender,data); break;
        case 6: result=Tick12(agent,sender,data); break;
        case 7: result=Tick1(agent,sender,data); break;
        case 8: result=Tick6(agent,sender,data); break;
        case 9: result=Tick9(agent,sender,data); break;
        case 10: result=Tick16(agent,sender,data); break;
        case 11: result=Tick5(agent,sender,data); break;
        case 12: result=Tick19(agent,sender,data); break;
        case 13: result=Tick15(agent,sender,data); break;
        case 14: result=Tick4(agent,sender,data); break;
        case 15: result=Tick22(agent,sender,data); break;
        case 16: result=Tick21(agent,sender,data); break;
        case 17: result=Tick17(agent,sender,data); break;
        case 18: result=Tick20(agent,sender,data); break;
        case 19: result=Tick7(agent,sender,data); break;
        // An idx0 outside 0 to 19 rewinds the selector and fails at once.
        default: Reset0(agent,sender,data); return BehaveResult.Failure;
        }
        switch (result) {
        case BehaveResult.Failure:
            idx0++; 
            // After the last child, Tick7 at position 19, fails, idx0 goes from 19 to 20, and the
            // run ends with Reset0 and Failure instead of Running.
            if (idx0==20) {
                Reset0(agent,sender,data);
                return BehaveResult.Failure;
            }
            else return BehaveResult.Running;
        // Success from any child stops the walk early, so the children after it do not run in this
        // pass, and Reset0 rewinds to position 0.
        case BehaveResult.Success:
            Reset0(agent,sender,data);
            return BehaveResult.Success;
        // Running from the child is passed up and idx0 stays put, so the same child is ticked
        // again on the next call.
        default: return BehaveResult.Running;
        }
    }
    /// <summary>
    /// Rewinds to the first child and resets every child in the selector's order, including
    /// children never ticked in this run, so each leaf's ResetAgent call is made on every rewind.
    /// </summary>
    private void Reset0(IAgent agent,Tree sender,object data) {
        idx0 = 0;
        Reset18(agent,sender,data);
        Reset2(agent,sender,data);
        Reset10(agent,sender,data);
        Reset3(agent,sender,data);
        Reset11(agent,sender,data);
        Reset13(agent,sender,data);
        Reset12(agent,sender,data);
        Reset1(agent,sender,data);
        Reset6(agent,sender,data);
        Reset9(agent,sender,data);
        Reset16(agent,sender,data);
        Reset5(agent,sender,data);
        Reset19(agent,sender,data);
        Reset15(agent,sender,data);
        Reset4(agent,sender,data);
        Reset22(agent,sender,data);
        Reset21(agent,sender,data);
        Reset17(agent,sender,data);
        Reset20(agent,sender,data);
        Reset7(agent,sender,data);
    }
    /// <summary>
    /// Leaf at root position 7: ticks action ID 1 through the sender with "2,1" and 1f. Every leaf
    /// follows this pattern: call the sender's TickAgent with the leaf's init flag, record the ID
    /// as the sender's last ticked action, keep init false only while the result is Running, and on
    /// Success or Failure reset the leaf before returning that result. Because the call goes to the
    /// sender, a tree that ticks this one as a subtree supplies the handlers.
    /// </summary>
    private BehaveResult Tick1(IAgent agent,Tree sender,object data) {
        BehaveResult result = sender.TickAgent(agent,1,init1,sender,"2,1",1f,data);
        sender.LastTickedAction=1;
        // A Running result leaves init1 false, so the next call is not a first tick; Success or
        // Failure sets it true, and Reset1 sets it true again.
        init1=(result!=BehaveResult.Running?true:false);
        switch (result) {
        case BehaveResult.Failure: {
            Reset1(agent,sender,data);
            return BehaveResult.Failure;
        }
        break;
        case BehaveResult.Success: {
            Reset1(agent,sender,data);
            return BehaveResult.Success;
        }
        break;
        }
        return BehaveResult.Running;
    }
    /// <summary>
    /// Rewinds the leaf and tells the sender to reset ID 1 with the same parameters the tick used;
    /// it runs after every finish of the leaf and again on each Reset0.
    /// </summary>
    private void Reset1(IAgent agent,Tree sender,object data) {
        init1 = true;
        sender.ResetAgent(agent,1,sender,"2,1",1f,data);
    }
    /// <summary>
    /// Leaf at root position 1, right after Tick18: ticks ID 3 with "0,1" and 0f, and is first
    /// reached on the tick after Tick18 fails.
    /// </summary>
    private BehaveResult Tick2(IAgent agent,Tree sender,object data) {
        BehaveResult result = sender.TickAgent(agent,3,init2,sender,"0,1",0f,data);
        sender.LastTickedAction=3;
        init2=(result!=BehaveResult.Running?true:false);
        switch (result) {
        case BehaveResult.Failure: {
            Reset2(agent,sender,data);
            return BehaveResult.Failure;
        }
        break;
        case BehaveResult.Success: {
            Reset2(agent,sender,data);
            return BehaveResult.Success;
        }
        break;
        }
        return BehaveResult.Running;
    }
    /// <summary>
    /// Sets init2 back to true and resets ID 3 on the sender with "0,1", so a rewound run starts
    /// this leaf with init again.
    /// </summary>
    private void Reset2(IAgent agent,Tree sender,object data) {
        init2 = true;
        sender.ResetAgent(agent,3,sender,"0,1",0f,data);
    }
    /// <summary>
    /// Leaf at root position 3: ticks ID 2 with "0,UP" and 0f; it is the first of the three ID 2
    /// leaves.
    /// </summary>
    private BehaveResult Tick3(IAgent agent,Tree sender,object data) {
        BehaveResult result = sender.TickAgent(agent,2,init3,sender,"0,UP",0f,data);
        sender.LastTickedAction=2;
        init3=(result!=BehaveResult.Running?true:false);
        switch (result) {
        case BehaveResult.Failure: {
            Reset3(agent,sender,data);
            return BehaveResult.Failure;
        }
        break;
        case BehaveResult.Success: {
            Reset3(agent,sender,data);
            return BehaveResult.Success;
        }
        break;
        }
        return BehaveResult.Running;
    }
    /// <summary>
    /// Sets init3 back to true and resets ID 2 on the sender with "0,UP".
    /// </summary>
    private void Reset3(IAgent agent,Tree sender,object data) {
        init3 = true;
        sender.ResetAgent(agent,2,sender,"0,UP",0f,data);
    }
    /// <summary>
    /// Leaf at root position 14, right after the second Wait leaf: ticks ID 11 with "0,4" and 1.5f;
    /// this is the only ID 11 leaf with a non-zero float.
    /// </summary>
    private BehaveResult Tick4(IAgent agent,Tree sender,object data) {
        BehaveResult result = sender.TickAgent(agent,11,init4,sender,"0,4",1.5f,data);
        sender.LastTickedAction=11;
        init4=(result!=BehaveResult.Running?true:false);
        switch (result) {
        case BehaveResult.Failure: {
            Reset4(agent,sender,data);
            return BehaveResult.Failure;
        }
        break;
        case BehaveResult.Success: {
            Reset4(agent,sender,data);
            return BehaveResult.Success;
        }
        break;
        }
        return BehaveResult.Running;
    }
    /// <summary>
    /// Sets init4 back to true and resets ID 11 on the sender with the same "0,4" and 1.5f.
    /// </summary>
    private void Reset4(IAgent agent,Tree sender,object data) {
        init4 = true;
        sender.ResetAgent(agent,11,sender,"0,4",1.5f,data);
    }
    /// <summary>
    /// Leaf at root position 11, the last before the parallel node: ticks ID 2 with "1,UP" and 0f.
    /// </summary>
    private BehaveResult Tick5(IAgent agent,Tree sender,object data) {
        BehaveResult result = sender.TickAgent(agent,2,init5,sender,"1,UP",0f,data);
        sender.LastTickedAction=2;
        init5=(result!=BehaveResult.Running?true:false);
        switch (result) {
        case BehaveResult.Failure: {
            Reset5(agent,sender,data);
            return BehaveResult.Failure;
        }
        break;
        case BehaveResult.Success: {
            Reset5(agent,sender,data);
            return BehaveResult.Success;
        }
        break;
        }
        return BehaveResult.Running;
    }
    /// <summary>
    /// Sets init5 back to true and resets ID 2 on the sender with "1,UP".
    /// </summary>
    private void Reset5(IAgent agent,Tree sender,object data) {
        init5 = true;
        sender.ResetAgent(agent,2,sender,"1,UP",0f,data);
    }
    /// <summary>
    /// Leaf at root position 8, right after Tick1: ticks ID 3 with "0,2" and 0f.
    /// </summary>
    private BehaveResult Tick6(IAgent agent,Tree sender,object data) {
        BehaveResult result = sender.TickAgent(agent,3,init6,sender,"0,2",0f,data);
        sender.LastTickedAction=3;
        init6=(result!=BehaveResult.Running?true:false);
        switch (result) {
        case BehaveResult.Failure: {
            Reset6(agent,sender,data);
            return BehaveResult.Failure;
        }
        break;
        case BehaveResult.Success: {
            Reset6(agent,sender,data);
            return BehaveResult.Success;
        }
        break;
        }
        return BehaveResult.Running;
    }
    /// <summary>
    /// Sets init6 back to true and resets ID 3 on the sender with "0,2".
    /// </summary>
    private void Reset6(IAgent agent,Tree sender,object data) {
        init6 = true;
        sender.ResetAgent(agent,3,sender,"0,2",0f,data);
    }
    /// <summary>
    /// Leaf at the last root position, 19: ticks ID 6 with an empty string and 0f. Either final
    /// result ends the whole run: Success goes out through Tick0 as Success, and Failure pushes
    /// idx0 to 20, which makes Tick0 return Failure.
    /// </summary>
    private BehaveResult Tick7(IAgent agent,Tree sender,object data) {
        BehaveResult result = sender.TickAgent(agent,6,init7,sender,string.Empty,0f,data);
        sender.LastTickedAction=6;
        init7=(result!=BehaveResult.Running?true:false);
        switch (result) {
        case BehaveResult.Failure: {
            Reset7(agent,sender,data);
            return BehaveResult.Failure;
        }
        break;
        case BehaveResult.Success: {
            Reset7(agent,sender,data);
            return BehaveResult.Success;
        }
        break;
        }
        return BehaveResult.Running;
    }
    /// <summary>
    /// Sets init7 back to true and resets ID 6 on the sender with an empty string.
    /// </summary>
    private void Reset7(IAgent agent,Tree sender,object data) {
        init7 = true;
        sender.ResetAgent(agent,6,sender,string.Empty,0f,data);
    }
    /// <summary>
    /// Not a root child: the first child of the parallel node Tick19. It ticks ID 5 with
    /// "2,FireGun" and 0f, and once it finishes, Tick19 stops ticking it until Reset19.
    /// </summary>
    private BehaveResult Tick8(IAgent agent,Tree sender,object data) {
        BehaveResult result = sender.TickAgent(agent,5,init8,sender,"2,FireGun",0f,data);
        sender.LastTickedAction=5;
        init8=(result!=BehaveResult.Running?true:false);
        switch (result) {
        case BehaveResult.Failure: {
            Reset8(agent,sender,data);
            return BehaveResult.Failure;
        }
        break;
        case BehaveResult.Success: {
            Reset8(agent,sender,data);
            return BehaveResult.Success;
        }
        break;
        }
        return BehaveResult.Running;
    }
    /// <summary>
    /// Sets init8 back to true and resets ID 5 on the sender with "2,FireGun"; called by Tick8 on
    /// finish and again by Reset19.
    /// </summary>
    private void Reset8(IAgent agent,Tree sender,object data) {
        init8 = true;
        sender.ResetAgent(agent,5,sender,"2,FireGun",0f,data);
    }
    /// <summary>
    /// Leaf at root position 9: ticks ID 3 with "2,0" and 0f, the same parameters Tick12 uses at
    /// position 6.
    /// </summary>
    private BehaveResult Tick9(IAgent agent,Tree sender,object data) {
        BehaveResult result = sender.TickAgent(agent,3,init9,sender,"2,0",0f,data);
        sender.LastTickedAction=3;
        init9=(result!=BehaveResult.Running?true:false);
        switch (result) {
        case BehaveResult.Failure: {
            Reset9(agent,sender,data);
            return BehaveResult.Failure;
        }
        break;
        case BehaveResult.Success: {
            Reset9(agent,sender,data);
            return BehaveResult.Success;
        }
        break;
        }
        return BehaveResult.Running;
    }
    /// <summary>
    /// Sets init9 back to true and resets ID 3 on the sender with "2,0".
    /// </summary>
    private void Reset9(IAgent agent,Tree sender,object data) {
        init9 = true;
        sender.ResetAgent(agent,3,sender,"2,0",0f,data);
    }
    /// <summary>
    /// Leaf at root position 2: ticks ID 3 with "1,0" and 0f.
    /// </summary>
    private BehaveResult Tick10(IAgent agent,Tree sender,object data) {
        BehaveResult result = sender.TickAgent(agent,3,init10,sender,"1,0",0f,data);
        sender.LastTickedAction=3;
        init10=(result!=BehaveResult.Running?true:false);
        switch (result) {
        case BehaveResult.Failure: {
            Reset10(agent,sender,data);
            return BehaveResult.Failure;
        }
        break;
        case BehaveResult.Success: {
            Reset10(agent,sender,data);
            return BehaveResult.Success;
        }
        break;
        }
        return BehaveResult.Running;
    }
    /// <summary>
    /// Sets init10 back to true and resets ID 3 on the sender with "1,0".
    /// </summary>
    private void Reset10(IAgent agent,Tree sender,object data) {
        init10 = true;
        sender.ResetAgent(agent,3,sender,"1,0",0f,data);
    }
    /// <summary>
    /// Leaf at root position 4: ticks ID 11 with "0,3" and 0f, the first ID 11 leaf in the run.
    /// </summary>
    private BehaveResult Tick11(IAgent agent,Tree sender,object data) {
        BehaveResult result = sender.TickAgent(agent,11,init11,sender,"0,3",0f,data);
        sender.LastTickedAction=11;
        init11=(result!=BehaveResult.Running?true:false);
        switch (result) {
        case BehaveResult.Failure: {
            Reset11(agent,sender,data);
            return BehaveResult.Failure;
        }
        break;
        case BehaveResult.Success: {
            Reset11(agent,sender,data);
            return BehaveResult.Success;
        }
        break;
        }
        return BehaveResult.Running;
    }
    /// <summary>
    /// Sets init11 back to true and resets ID 11 on the sender with "0,3" and 0f.
    /// </summary>
    private void Reset11(IAgent agent,Tree sender,object data) {
        init11 = true;
        sender.ResetAgent(agent,11,sender,"0,3",0f,data);
    }
    /// <summary>
    /// Leaf at root position 6: ticks ID 3 with "2,0" and 0f.
    /// </summary>
    private BehaveResult Tick12(IAgent agent,Tree sender,object data) {
        BehaveResult result = sender.TickAgent(agent,3,init12,sender,"2,0",0f,data);
        sender.LastTickedAction=3;
        init12=(result!=BehaveResult.Running?true:false);
        switch (result) {
        case BehaveResult.Failure: {
            Reset12(agent,sender,data);
            return BehaveResult.Failure;
        }
        break;
        case BehaveResult.Success: {
            Reset12(agent,sender,data);
            return BehaveResult.Success;
        }
        break;
        }
        return BehaveResult.Running;
    }
    /// <summary>
    /// Sets init12 back to true and resets ID 3 on the sender with "2,0".
    /// </summary>
    private void Reset12(IAgent agent,Tree sender,object data) {
        init12 = true;
        sender.ResetAgent(agent,3,sender,"2,0",0f,data);
    }
    /// <summary>
    /// Leaf at root position 5: ticks ID 9 with "1" and 0f, the second ID 9 leaf after Tick18.
    /// </summary>
    private BehaveResult Tick13(IAgent agent,Tree sender,object data) {
        BehaveResult result = sender.TickAgent(agent,9,init13,sender,"1",0f,data);
        sender.LastTickedAction=9;
        init13=(result!=BehaveResult.Running?true:false);
        switch (result) {
        case BehaveResult.Failure: {
            Reset13(agent,sender,data);
            return BehaveResult.Failure;
        }
        break;
        case BehaveResult.Success: {
            Reset13(agent,sender,data);
            return BehaveResult.Success;
        }
        break;
        }
        return BehaveResult.Running;
    }
    /// <summary>
    /// Sets init13 back to true and resets ID 9 on the sender with "1".
    /// </summary>
    private void Reset13(IAgent agent,Tree sender,object data) {
        init13 = true;
        sender.ResetAgent(agent,9,sender,"1",0f,data);
    }
    /// <summary>
    /// Second child of the parallel node Tick19: ticks ID 5 with "1,Dive" and 0f alongside its two
    /// siblings.
    /// </summary>
    private BehaveResult Tick14(IAgent agent,Tree sender,object data) {
        BehaveResult result = sender.TickAgent(agent,5,init14,sender,"1,Dive",0f,data);
        sender.LastTickedAction=5;
        init14=(result!=BehaveResult.Running?true:false);
        switch (result) {
        case BehaveResult.Failure: {
            Reset14(agent,sender,data);
            return BehaveResult.Failure;
        }
        break;
        case BehaveResult.Success: {
            Reset14(agent,sender,data);
            return BehaveResult.Success;
        }
        break;
        }
        return BehaveResult.Running;
    }
    /// <summary>
    /// Sets init14 back to true and resets ID 5 on the sender with "1,Dive".
    /// </summary>
    private void Reset14(IAgent agent,Tree sender,object data) {
        init14 = true;
        sender.ResetAgent(agent,5,sender,"1,Dive",0f,data);
    }
    /// <summary>
    /// Leaf at root position 13, the first one after the parallel node: ticks ID 4 with an empty
    /// string and 2f.
    /// </summary>
    private BehaveResult Tick15(IAgent agent,Tree sender,object data) {
        BehaveResult result = sender.TickAgent(agent,4,init15,sender,string.Empty,2f,data);
        sender.LastTickedAction=4;
        init15=(result!=BehaveResult.Running?true:false);
        switch (result) {
        case BehaveResult.Failure: {
            Reset15(agent,sender,data);
            return BehaveResult.Failure;
        }
        break;
        case BehaveResult.Success: {
            Reset15(agent,sender,data);
            return BehaveResult.Success;
        }
        break;
        }
        return BehaveResult.Running;
    }
    /// <summary>
    /// Sets init15 back to true and resets ID 4 on the sender with an empty string and 2f.
    /// </summary>
    private void Reset15(IAgent agent,Tree sender,object data) {
        init15 = true;
        sender.ResetAgent(agent,4,sender,string.Empty,2f,data);
    }
    /// <summary>
    /// Leaf at root position 10: ticks ID 3 with "1,2" and 0f, the last ID 3 leaf in the run.
    /// </summary>
    private BehaveResult Tick16(IAgent agent,Tree sender,object data) {
        BehaveResult result = sender.TickAgent(agent,3,init16,sender,"1,2",0f,data);
        sender.LastTickedAction=3;
        init16=(result!=BehaveResult.Running?true:false);
        switch (result) {
        case BehaveResult.Failure: {
            Reset16(agent,sender,data);
            return BehaveResult.Failure;
        }
        break;
        case BehaveResult.Success: {
            Reset16(agent,sender,data);
            return BehaveResult.Success;
        }
        break;
        }
        return BehaveResult.Running;
    }
    /// <summary>
    /// Sets init16 back to true and resets ID 3 on the sender with "1,2".
    /// </summary>
    private void Reset16(IAgent agent,Tree sender,object data) {
        init16 = true;
        sender.ResetAgent(agent,3,sender,"1,2",0f,data);
    }
    /// <summary>
    /// Leaf at root position 17: ticks ID 2 with "2,UP" and 0f, the last ID 2 leaf.
    /// </summary>
    private BehaveResult Tick17(IAgent agent,Tree sender,object data) {
        BehaveResult result = sender.TickAgent(agent,2,init17,sender,"2,UP",0f,data);
        sender.LastTickedAction=2;
        init17=(result!=BehaveResult.Running?true:false);
        switch (result) {
        case BehaveResult.Failure: {
            Reset17(agent,sender,data);
            return BehaveResult.Failure;
        }
        break;
        case BehaveResult.Success: {
            Reset17(agent,sender,data);
            return BehaveResult.Success;
        }
        break;
        }
        return BehaveResult.Running;
    }
    /// <summary>
    /// Sets init17 back to true and resets ID 2 on the sender with "2,UP".
    /// </summary>
    private void Reset17(IAgent agent,Tree sender,object data) {
        init17 = true;
        sender.ResetAgent(agent,2,sender,"2,UP",0f,data);
    }
    /// <summary>
    /// Leaf at root position 0, where every run starts: the first root tick, and the first after
    /// any rewind, reaches this leaf with init18 true. It ticks ID 9 with "0" and 0f.
    /// </summary>
    private BehaveResult Tick18(IAgent agent,Tree sender,object data) {
        BehaveResult result = sender.TickAgent(agent,9,init18,sender,"0",0f,data);
        sender.LastTickedAction=9;
        init18=(result!=BehaveResult.Running?true:false);
        switch (result) {
        case BehaveResult.Failure: {
            Reset18(agent,sender,data);
            return BehaveResult.Failure;
        }
        break;
        case BehaveResult.Success: {
            Reset18(agent,sender,data);
            return BehaveResult.Success;
        }
        break;
        }
        return BehaveResult.Running;
    }
    /// <summary>
    /// Sets init18 back to true and resets ID 9 on the sender with "0".
    /// </summary>
    private void Reset18(IAgent agent,Tree sender,object data) {
        init18 = true;
        sender.ResetAgent(agent,9,sender,"0",0f,data);
    }
    /// <summary>
    /// Parallel node at root position 12: each call ticks every child not yet finished, in the
    /// order Tick8, Tick14, Tick23. For example, if on one tick Tick8 succeeds while the others
    /// run, the node returns Running; on the next tick Tick14 fails and Tick23 still runs; on the
    /// third tick Tick23 succeeds, and all flags are set, so the node resets and returns Failure.
    /// </summary>
    private BehaveResult Tick19(IAgent agent,Tree sender,object data) {
        if (!comp19_0)
        comp19_0 = (Tick8(agent,sender,data)!=BehaveResult.Running?true:false);
        if (!comp19_1)
        comp19_1 = (Tick14(agent,sender,data)!=BehaveResult.Running?true:false);
        if (!comp19_2)
        comp19_2 = (Tick23(agent,sender,data)!=BehaveResult.Running?true:false);
        // All three children must be finished, and their own Success or Failure results are
        // ignored; the node always reports Failure so that the root selector moves on to position
        // 13.
        if (comp19_0 && comp19_1 && comp19_2) {
            Reset19(agent,sender,data);
            return BehaveResult.Failure;
        }
        return BehaveResult.Running;
    }
    /// <summary>
    /// Clears the completion flags and resets all three children. A child that has already finished
    /// was reset by its own Tick method, so its ResetAgent call is made a second time here.
    /// </summary>
    private void Reset19(IAgent agent,Tree sender,object data) {
        comp19_0 = comp19_1 = comp19_2 = false;
        Reset8(agent,sender,data);
        Reset14(agent,sender,data);
        Reset23(agent,sender,data);
    }
    /// <summary>
    /// Leaf at root position 18, just before the closing leaf: ticks ID 4 with an empty string and
    /// 2f.
    /// </summary>
    private BehaveResult Tick20(IAgent agent,Tree sender,object data) {
        BehaveResult result = sender.TickAgent(agent,4,init20,sender,string.Empty,2f,data);
        sender.LastTickedAction=4;
        init20=(result!=BehaveResult.Running?true:false);
        switch (result) {
        case BehaveResult.Failure: {
            Reset20(agent,sender,data);
            return BehaveResult.Failure;
        }
        break;
        case BehaveResult.Success: {
            Reset20(agent,sender,data);
            return BehaveResult.Success;
        }
        break;
        }
        return BehaveResult.Running;
    }
    /// <summary>
    /// Sets init20 back to true and resets ID 4 on the sender with an empty string and 2f.
    /// </summary>
    private void Reset20(IAgent agent,Tree sender,object data) {
        init20 = true;
        sender.ResetAgent(agent,4,sender,string.Empty,2f,data);
    }
    /// <summary>
    /// Leaf at root position 16: ticks ID 1 with "2,2" and 5f, the largest float any leaf passes.
    /// </summary>
    private BehaveResult Tick21(IAgent agent,Tree sender,object data) {
        BehaveResult result = sender.TickAgent(agent,1,init21,sender,"2,2",5f,data);
        sender.LastTickedAction=1;
        init21=(result!=BehaveResult.Running?true:false);
        switch (result) {
        case BehaveResult.Failure: {
            Reset21(agent,sender,data);
            return BehaveResult.Failure;
        }
        break;
        case BehaveResult.Success: {
            Reset21(agent,sender,data);
            return BehaveResult.Success;
        }
        break;
        }
        return BehaveResult.Running;
    }
    /// <summary>
    /// Sets init21 back to true and resets ID 1 on the sender with "2,2" and 5f.
    /// </summary>
    private void Reset21(IAgent agent,Tree sender,object data) {
        init21 = true;
        sender.ResetAgent(agent,1,sender,"2,2",5f,data);
    }
    /// <summary>
    /// Leaf at root position 15: ticks ID 8 with "1" and 0f, the only leaf using that ID.
    /// </summary>
    private BehaveResult Tick22(IAgent agent,Tree sender,object data) {
        BehaveResult result = sender.TickAgent(agent,8,init22,sender,"1",0f,data);
        sender.LastTickedAction=8;
        init22=(result!=BehaveResult.Running?true:false);
        switch (result) {
        case BehaveResult.Failure: {
            Reset22(agent,sender,data);
            return BehaveResult.Failure;
        }
        break;
        case BehaveResult.Success: {
            Reset22(agent,sender,data);
            return BehaveResult.Success;
        }
        break;
        }
        return BehaveResult.Running;
    }
    /// <summary>
    /// Sets init22 back to true and resets ID 8 on the sender with "1".
    /// </summary>
    private void Reset22(IAgent agent,Tree sender,object data) {
        init22 = true;
        sender.ResetAgent(agent,8,sender,"1",0f,data);
    }
    /// <summary>
    /// Third child of the parallel node Tick19: ticks ID 5 with "0,FallOnBack" and 0f; the node
    /// only completes once this child and both siblings have finished.
    /// </summary>
    private BehaveResult Tick23(IAgent agent,Tree sender,object data) {
        BehaveResult result = sender.TickAgent(agent,5,init23,sender,"0,FallOnBack",0f,data);
        sender.LastTickedAction=5;
        init23=(result!=BehaveResult.Running?true:false);
        switch (result) {
        case BehaveResult.Failure: {
            Reset23(agent,sender,data);
            return BehaveResult.Failure;
        }
        break;
        case BehaveResult.Success: {
            Reset23(agent,sender,data);
            return BehaveResult.Success;
        }
        break;
        }
        return BehaveResult.Running;
    }
    /// <summary>
    /// Sets init23 back to true and resets ID 5 on the sender with "0,FallOnBack"; called when
    /// Tick23 finishes and again from Reset19.
    /// </summary>
    private void Reset23(IAgent agent,Tree sender,object data) {
        init23 = true;
        sender.ResetAgent(agent,5,sender,"0,FallOnBack",0f,data);
    }
}
