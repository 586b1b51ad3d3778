/*
 * Runs a fixed four-step sequence of agent actions as a behaviour tree: LookAtTarget with the
 * string parameter "0,1", LookAtTarget with "1,0", StartDialog with "0,UP", and EndScene with an
 * empty string. Tick drives the sequence through Tick0, which runs one leaf per call. Each leaf
 * asks the sender tree's TickAgent to run its action, and TickAgent either calls a registered
 * forward delegate for that action or falls back to agent.Tick. Forwards live in eight slots per
 * action; the Set*Forward overloads fill them, ReflectForwards fills them from public members of a
 * target object, and ResetForwards clears them. When a leaf finishes, its ResetN method calls
 * ResetAgent so that reset forwards or agent.Reset run, and the constructors that take an agent
 * call Init and can bind forwards from that agent.
 */
using System.Reflection;
using Behave.Runtime;

#pragma warning disable 0162
#pragma warning disable 0219
#pragma warning disable 1591

/// <summary>
/// AngryAnt Behave - Source Code Generator - Returns a partial behaviour tree.
/// </summary>
public class BTRealTimeCinemasLibraryC0T23 : Tree
{
    private int activeComponent = -1;
    /// <summary>
    /// Id of the action currently inside TickAgent or ResetAgent. It is set on entry and put back
    /// to -1 on every return path, so it reads -1 between those calls.
    /// </summary>
    private int activeID = -1;
    /// <summary>
    /// Context copied from the sender at the start of each Tick and cleared to Unknown by Reset;
    /// ActiveContext exposes it as an int.
    /// </summary>
    private BLRealTimeCinemasLibrary.ContextType activeContext = BLRealTimeCinemasLibrary.ContextType.Unknown;
    /// <summary>
    /// Last action reported through the LastTickedAction setter. Leaves set this on sender, so the
    /// field changes only when this tree is the sender.
    /// </summary>
    private BLRealTimeCinemasLibrary.ActionType lastTickedAction = BLRealTimeCinemasLibrary.ActionType.Unknown;
    private BLRealTimeCinemasLibrary.DecoratorType lastTickedDecorator = BLRealTimeCinemasLibrary.DecoratorType.Unknown;
    /// <summary>
    /// Value of Resources.Time captured at the start of each Tick; Reset does not clear it.
    /// </summary>
    private float lastTickTime;
    /// <summary>
    /// Holds, as a plain int, whichever of LastTickedAction or LastTickedDecorator was assigned
    /// most recently.
    /// </summary>
    private int lastTicked;
    public override int ActiveContext { get { return (int)activeContext; } }
    public override float Frequency { get { return 5f; } }
    public override int ActiveID { get { return activeID; } }
    public override int LastTicked { get { return lastTicked; } }
    /// <summary>
    /// The setter also overwrites lastTicked, so LastTicked follows the latest assignment to either
    /// this property or LastTickedDecorator.
    /// </summary>
    public override int LastTickedAction
    {
        get { return (int)lastTickedAction; }
        set
        {
            lastTickedAction = (BLRealTimeCinemasLibrary.ActionType)value;
            lastTicked = (int)lastTickedAction;
        }
    }
    /// <summary>
    /// Like LastTickedAction, the setter also copies the value into lastTicked.
    /// </summary>
    public override int LastTickedDecorator
    {
        get { return (int)lastTickedDecorator; }
        set
        {
            lastTickedDecorator = (BLRealTimeCinemasLibrary.DecoratorType)value;
            lastTicked = (int)lastTickedDecorator;
        }
    }
    public override float LastTickTime { get { return lastTickTime; } }
    public override string Name { get { return "Cinematics.LouisWelcome"; } }
    public override string ToString (){ return Name; }
    public override int ActiveComponent  { get { return activeComponent; } }
    /// <summary>
    /// Init flag from the latest TickAgent call, read back through TickInit. True means the action
    /// is being entered rather than continued.
    /// </summary>
    private bool m_Init;
    public override bool TickInit  { get { return m_Init; } }
    public override bool DebugAvailable  { get { return false; } }
    public override object AssetData  { get { return null; } }
    public override object ActiveAssetComponent  { get { return null; } }
    public override object ActiveReferenceTree  { get { return null; } }
    /// <summary>
    /// Forward slots, eight per action. AIF and AIFS hold the init forward in full or short form.
    /// ATF, ATFS and ATFP hold the tick forward in full, short or property form, and ARF, ARFS and
    /// ARFP hold the reset forward in the same three forms. The setters keep at most one slot per
    /// group non-null.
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
    /// Same eight-slot layout for LookAtTarget.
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
    /// Same eight-slot layout for EndScene.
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
    /// Handles one tick. It records the sender's context and the current time, then advances the
    /// sequence by one step through Tick0 and returns that step's result.
    /// </summary>
    public override BehaveResult Tick ( IAgent agent, Tree sender, object data )
    {
        activeContext = (BLRealTimeCinemasLibrary.ContextType)sender.ActiveContext;
        // The time is stored before the sequence runs, so LastTickTime marks the start of this
        // tick.
        lastTickTime = Resources.Time;
        BehaveResult result = Tick0(agent, sender, data);
        if (result != BehaveResult.Running && sender == this)
        {
            // Resets only when this tree is its own sender. When another tree is the sender, a
            // finished result is returned without this Reset. When this tree is its own sender and
            // the last leaf succeeds, the leaves' reset paths run again here, on top of the resets
            // already done in Tick4 and Tick0.
            Reset(agent, sender, data);
        }
        return result;
    }
    /// <summary>
    /// Clears the last-ticked action, the last-ticked decorator and the context to Unknown, then
    /// rewinds the sequence through Reset0. lastTicked and lastTickTime keep their values.
    /// </summary>
    public override void Reset ( IAgent agent, Tree sender, object data )
    {
        lastTickedAction = BLRealTimeCinemasLibrary.ActionType.Unknown;
        lastTickedDecorator = BLRealTimeCinemasLibrary.DecoratorType.Unknown;
        activeContext = BLRealTimeCinemasLibrary.ContextType.Unknown;
        Reset0(agent, sender, data);
    }
    /// <summary>
    /// Runs one action for a leaf. On init it first calls the init forward, in full or short form,
    /// and only a Failure result from it stops the call. It then returns the result of the first
    /// non-null tick forward, checked in full, short, property order. If id matches none of the
    /// three actions, or the matching action has no tick forward, control falls through to
    /// agent.Tick(sender, init).
    /// </summary>
    public override BehaveResult TickAgent ( IAgent agent, int id, bool init, Tree sender, string stringParameter, float floatParameter, object data )
    {
        activeID = id;
        m_Init = init;
        // Each case handles one action; an id that matches no case goes straight to the agent
        // fallback below.
        switch (id)
        {
            case (int)BLRealTimeCinemasLibrary.ActionType.StartDialog:
            {
                // A Running or Success result from the init forward is ignored, so the tick
                // forward still runs in the same call.
                if (init) { if (AIFStartDialog != null) { if (AIFStartDialog(sender, stringParameter, floatParameter, agent, data) == BehaveResult.Failure) { activeID = -1; return BehaveResult.Failure; } } else if (AIFSStartDialog != null) { if (AIFSStartDialog(sender) == BehaveResult.Failure) { activeID = -1; return BehaveResult.Failure; } } }
                // The tick forward's result, Running included, is passed straight back to the leaf
                // after activeID is cleared.
                if (ATFStartDialog != null) { BehaveResult result = ATFStartDialog(sender, stringParameter, floatParameter, agent, data); activeID = -1; return result; }
                else if (ATFSStartDialog != null) { BehaveResult result = ATFSStartDialog(sender); activeID = -1; return result; }
                else if (ATFPStartDialog != null) { BehaveResult result = ATFPStartDialog(); activeID = -1; return result; }
            }
            // Reached only when StartDialog has no tick forward; the break leads to the agent.Tick
            // fallback, even if an init forward has already run.
            break;
            case (int)BLRealTimeCinemasLibrary.ActionType.LookAtTarget:
            {
                if (init) { if (AIFLookAtTarget != null) { if (AIFLookAtTarget(sender, stringParameter, floatParameter, agent, data) == BehaveResult.Failure) { activeID = -1; return BehaveResult.Failure; } } else if (AIFSLookAtTarget != null) { if (AIFSLookAtTarget(sender) == BehaveResult.Failure) { activeID = -1; return BehaveResult.Failure; } } }
                if (ATFLookAtTarget != null) { BehaveResult result = ATFLookAtTarget(sender, stringParameter, floatParameter, agent, data); activeID = -1; return result; }
                else if (ATFSLookAtTarget != null) { BehaveResult result = ATFSLookAtTarget(sender); activeID = -1; return result; }
                else if (ATFPLookAtTarget != null) { BehaveResult result = ATFPLookAtTarget(); activeID = -1; return result; }
            }
            break;
            case (int)BLRealTimeCinemasLibrary.ActionType.EndScene:
            {
                if (init) { if (AIFEndScene != null) { if (AIFEndScene(sender, stringParameter, floatParameter, agent, data) == BehaveResult.Failure) { activeID = -1; return BehaveResult.Failure; } } else if (AIFSEndScene != null) { if (AIFSEndScene(sender) == BehaveResult.Failure) { activeID = -1; return BehaveResult.Failure; } } }
                if (ATFEndScene != null) { BehaveResult result = ATFEndScene(sender, stringParameter, floatParameter, agent, data); activeID = -1; return result; }
                else if (ATFSEndScene != null) { BehaveResult result = ATFSEndScene(sender); activeID = -1; return result; }
                else if (ATFPEndScene != null) { BehaveResult result = ATFPEndScene(); activeID = -1; return result; }
            }
            break;
        }
        // Fallback for any action without a tick forward; the agent receives the same init flag
        // the leaf passed in.
        BehaveResult absoluteResult = agent.Tick(sender, init);
        activeID = -1;
        return absoluteResult;
    }
    /// <summary>
    /// Resets one action. It calls the first non-null reset forward, in full, short, property
    /// order, and returns. Otherwise, or for an unknown id, it calls agent.Reset(sender). A
    /// property forward is a property setter, so ResetAgent passes it BehaveResult.Success as the
    /// value.
    /// </summary>
    public override void ResetAgent ( IAgent agent, int id, Tree sender, string stringParameter, float floatParameter, object data )
    {
        activeID = id;
        // Same dispatch by action id as TickAgent, but only reset forwards are consulted.
        switch (id)
        {
            case (int)BLRealTimeCinemasLibrary.ActionType.StartDialog:
            {
                if (ARFStartDialog != null) { ARFStartDialog(sender, stringParameter, floatParameter, agent, data); activeID = -1; return; }
                else if (ARFSStartDialog != null) { ARFSStartDialog(sender); activeID = -1; return; }
                else if (ARFPStartDialog != null) { ARFPStartDialog(BehaveResult.Success); activeID = -1; return; }
            }
            break;
            case (int)BLRealTimeCinemasLibrary.ActionType.LookAtTarget:
            {
                if (ARFLookAtTarget != null) { ARFLookAtTarget(sender, stringParameter, floatParameter, agent, data); activeID = -1; return; }
                else if (ARFSLookAtTarget != null) { ARFSLookAtTarget(sender); activeID = -1; return; }
                else if (ARFPLookAtTarget != null) { ARFPLookAtTarget(BehaveResult.Success); activeID = -1; return; }
            }
            break;
            case (int)BLRealTimeCinemasLibrary.ActionType.EndScene:
            {
                if (ARFEndScene != null) { ARFEndScene(sender, stringParameter, floatParameter, agent, data); activeID = -1; return; }
                else if (ARFSEndScene != null) { ARFSEndScene(sender); activeID = -1; return; }
                else if (ARFPEndScene != null) { ARFPEndScene(BehaveResult.Success); activeID = -1; return; }
            }
            break;
        }
        // Runs instead of a reset forward, never in addition to one.
        agent.Reset(sender);
        activeID = -1;
    }
    /// <summary>
    /// Stores a full-signature init forward for one action. A non-null value clears the short slot,
    /// so TickAgent never sees two init forwards; null clears only this slot and leaves any short
    /// forward in place.
    /// </summary>
    public override void SetInitForward ( int id, TickForward init )
    {
        switch (id)
        {
            case (int)BLRealTimeCinemasLibrary.ActionType.StartDialog:
            {
                AIFStartDialog = init;
                if (init != null)
                {
                    AIFSStartDialog = null;
                }
            }
            break;
            case (int)BLRealTimeCinemasLibrary.ActionType.LookAtTarget:
            {
                AIFLookAtTarget = init;
                if (init != null)
                {
                    AIFSLookAtTarget = null;
                }
            }
            break;
            case (int)BLRealTimeCinemasLibrary.ActionType.EndScene:
            {
                AIFEndScene = init;
                if (init != null)
                {
                    AIFSEndScene = null;
                }
            }
            break;
            default:
                // Ids other than the three actions are logged with their IsAction and IsDecorator
                // results, and no slot changes.
                Resources.LogError("Unable to register init forward for ID " + id + " - IsAction: " + BLRealTimeCinemasLibrary.IsAction(id) + ", IsDecorator: " + BLRealTimeCinemasLibrary.IsDecorator(id) + ".");
                break;
        }
    }
    /// <summary>
    /// Stores a full-signature tick forward; a non-null value clears the short and property slots.
    /// Example: SetTickForward(id, shortForward) followed by SetTickForward(id, fullForward) leaves
    /// only the full slot set, and a later call with null leaves all three empty.
    /// </summary>
    public override void SetTickForward(int id, TickForward tick)
    {
        switch (id)
        {
            case (int)BLRealTimeCinemasLibrary.ActionType.StartDialog:
            {
                ATFStartDialog = tick;
                if (tick != null) { ATFSStartDialog = null; }
                if (tick != null) { ATFPStartDialog = null; }
            }
            break;
            case (int)BLRealTimeCinemasLibrary.ActionType.LookAtTarget:
            {
                ATFLookAtTarget = tick;
                if (tick != null) { ATFSLookAtTarget = null; }
                if (tick != null) { ATFPLookAtTarget = null; }
            }
            break;
            case (int)BLRealTimeCinemasLibrary.ActionType.EndScene:
            {
                ATFEndScene = tick;
                if (tick != null) { ATFSEndScene = null; }
                if (tick != null) { ATFPEndScene = null; }
            }
            break;
            default:
                Resources.LogError("Unable to register tick forward for ID " + id + " - IsAction: " + BLRealTimeCinemasLibrary.IsAction(id) + ", IsDecorator: " + BLRealTimeCinemasLibrary.IsDecorator(id) + ".");
                break;
        }
    }
    /// <summary>
    /// Same exclusivity rule for reset forwards: a non-null full forward clears the short and
    /// property slots, while null clears only the full slot.
    /// </summary>
    public override void SetResetForward(int id, ResetForward reset)
    {
        switch (id)
        {
            case (int)BLRealTimeCinemasLibrary.ActionType.StartDialog:
            {
                ARFStartDialog = reset;
                if (reset != null) { ARFSStartDialog = null; }
                if (reset != null) { ARFPStartDialog = null; }
            }
            break;
            case (int)BLRealTimeCinemasLibrary.ActionType.LookAtTarget:
            {
                ARFLookAtTarget = reset;
                if (reset != null) { ARFSLookAtTarget = null; }
                if (reset != null) { ARFPLookAtTarget = null; }
            }
            break;
            case (int)BLRealTimeCinemasLibrary.ActionType.EndScene:
            {
                ARFEndScene = reset;
                if (reset != null) { ARFSEndScene = null; }
                if (reset != null) { ARFPEndScene = null; }
            }
            break;
            default:
                Resources.LogError("Unable to register reset forward for ID " + id + " - IsAction: " + BLRealTimeCinemasLibrary.IsAction(id) + ", IsDecorator: " + BLRealTimeCinemasLibrary.IsDecorator(id) + ".");
                break;
        }
    }
    /// <summary>
    /// Short init forwards take only the sender tree, and setting one clears the full init slot.
    /// Init forwards have no property form, so only two slots need to stay exclusive.
    /// </summary>
    public override void SetInitForward(int id, TickForwardShort init)
    {
        switch (id)
        {
            case (int)BLRealTimeCinemasLibrary.ActionType.StartDialog:
            {
                AIFSStartDialog = init;
                if (init != null)
                {
                    AIFStartDialog = null;
                }
            }
            break;
            case (int)BLRealTimeCinemasLibrary.ActionType.LookAtTarget:
            {
                AIFSLookAtTarget = init;
                if (init != null)
                {
                    AIFLookAtTarget = null;
                }
            }
            break;
            case (int)BLRealTimeCinemasLibrary.ActionType.EndScene:
            {
                AIFSEndScene = init;
                if (init != null)
                {
                    AIFEndScene = null;
                }
            }
            break;
            default:
                Resources.LogError("Unable to register init forward for ID " + id + " - IsAction: " + BLRealTimeCinemasLibrary.IsAction(id) + ", IsDecorator: " + BLRealTimeCinemasLibrary.IsDecorator(id) + ".");
                break;
        }
    }
    /// <summary>
    /// Short tick forward, called with only the sender; a non-null value clears the full and
    /// property tick slots.
    /// </summary>
    public override void SetTickForward(int id, TickForwardShort tick)
    {
        switch (id)
        {
            case (int)BLRealTimeCinemasLibrary.ActionType.StartDialog:
            {
                ATFSStartDialog = tick;
                if (tick != null) { ATFStartDialog = null; }
                if (tick != null) { ATFPStartDialog = null; }
            }
            break;
            case (int)BLRealTimeCinemasLibrary.ActionType.LookAtTarget:
            {
                ATFSLookAtTarget = tick;
                if (tick != null) { ATFLookAtTarget = null; }
                if (tick != null) { ATFPLookAtTarget = null; }
            }
            break;
            case (int)BLRealTimeCinemasLibrary.ActionType.EndScene:
            {
                ATFSEndScene = tick;
                if (tick != null) { ATFEndScene = null; }
                if (tick != null) { ATFPEndScene = null; }
            }
            break;
            default:
                Resources.LogError("Unable to register tick forward for ID " + id + " - IsAction: " + BLRealTimeCinemasLibrary.IsAction(id) + ", IsDecorator: " + BLRealTimeCinemasLibrary.IsDecorator(id) + ".");
                break;
        }
    }
    /// <summary>
    /// Short reset forward, called with only the sender; a non-null value clears the full and
    /// property reset slots.
    /// </summary>
    public override void SetResetForward(int id, ResetForwardShort reset)
    {
        switch (id)
        {
            case (int)BLRealTimeCinemasLibrary.ActionType.StartDialog:
            {
                ARFSStartDialog = reset;
                if (reset != null) { ARFStartDialog = null; }
                if (reset != null) { ARFPStartDialog = null; }
            }
            break;
            case (int)BLRealTimeCinemasLibrary.ActionType.LookAtTarget:
            {
                ARFSLookAtTarget = reset;
                if (reset != null) { ARFLookAtTarget = null; }
                if (reset != null) { ARFPLookAtTarget = null; }
            }
            break;
            case (int)BLRealTimeCinemasLibrary.ActionType.EndScene:
            {
                ARFSEndScene = reset;
                if (reset != null) { ARFEndScene = null; }
                if (reset != null) { ARFPEndScene = null; }
            }
            break;
            default:
                Resources.LogError("Unable to register reset forward for ID " + id + " - IsAction: " + BLRealTimeCinemasLibrary.IsAction(id) + ", IsDecorator: " + BLRealTimeCinemasLibrary.IsDecorator(id) + ".");
                break;
        }
    }
    /// <summary>
    /// Property tick forward, called by TickAgent with no arguments and returning a BehaveResult. A
    /// non-null value clears the full and short tick slots.
    /// </summary>
    public override void SetTickForward(int id, TickForwardProperty tick)
    {
        switch (id)
        {
            case (int)BLRealTimeCinemasLibrary.ActionType.StartDialog:
            {
                ATFPStartDialog = tick;
                if (tick != null) { ATFStartDialog = null; }
                if (tick != null) { ATFSStartDialog = null; }
            }
            break;
            case (int)BLRealTimeCinemasLibrary.ActionType.LookAtTarget:
            {
                ATFPLookAtTarget = tick;
                if (tick != null) { ATFLookAtTarget = null; }
                if (tick != null) { ATFSLookAtTarget = null; }
            }
            break;
            case (int)BLRealTimeCinemasLibrary.ActionType.EndScene:
            {
                ATFPEndScene = tick;
                if (tick != null) { ATFEndScene = null; }
                if (tick != null) { ATFSEndScene = null; }
            }
            break;
            default:
                Resources.LogError("Unable to register tick forward for ID " + id + " - IsAction: " + BLRealTimeCinemasLibrary.IsAction(id) + ", IsDecorator: " + BLRealTimeCinemasLibrary.IsDecorator(id) + ".");
                break;
        }
    }
    /// <summary>
    /// Property reset forward, a setter that ResetAgent calls with Success. A non-null value clears
    /// the full and short reset slots.
    /// </summary>
    public override void SetResetForward(int id, ResetForwardProperty reset)
    {
        switch (id)
        {
            case (int)BLRealTimeCinemasLibrary.ActionType.StartDialog:
            {
                ARFPStartDialog = reset;
                if (reset != null) { ARFStartDialog = null; }
                if (reset != null) { ARFSStartDialog = null; }
            }
            break;
            case (int)BLRealTimeCinemasLibrary.ActionType.LookAtTarget:
            {
                ARFPLookAtTarget = reset;
                if (reset != null) { ARFLookAtTarget = null; }
                if (reset != null) { ARFSLookAtTarget = null; }
            }
            break;
            case (int)BLRealTimeCinemasLibrary.ActionType.EndScene:
            {
                ARFPEndScene = reset;
                if (reset != null) { ARFEndScene = null; }
                if (reset != null) { ARFSEndScene = null; }
            }
            break;
            default:
                Resources.LogError("Unable to register reset forward for ID " + id + " - IsAction: " + BLRealTimeCinemasLibrary.IsAction(id) + ", IsDecorator: " + BLRealTimeCinemasLibrary.IsDecorator(id) + ".");
                break;
        }
    }
    /// <summary>
    /// Binds forwards from public instance members of target, one action at a time. For each action
    /// it looks for Init, Tick and Reset methods with the full parameter list (Tree, string, float,
    /// IAgent, object). If those are missing it tries the same names taking only a Tree, and last a
    /// public BehaveResult property. Only slots for members found are set; existing forwards for
    /// members not found are left untouched, and a null target binds nothing.
    /// </summary>
    public override void ReflectForwards ( object target )
    {
        if (target != null)
        {
            // Uses the runtime type, so public methods the object's class inherits are found as
            // well.
            System.Type aType = target.GetType();
            MethodInfo init, tick, reset;
            PropertyInfo prop;
            // These flags record which form each lookup found, so the matching delegate type is
            // built; they are cleared again before each action.
            bool initShortForward, tickShortForward, resetShortForward, tickPropertyForward, resetPropertyForward;
            initShortForward = false; tickShortForward = false; resetShortForward = false; tickPropertyForward = false; resetPropertyForward = false;
            // Full-form lookup by method name and the five parameter types.
            init = aType.GetMethod("InitStartDialogAction", BindingFlags.Public | BindingFlags.Instance | BindingFlags.InvokeMethod, null, new System.Type[]{ typeof(Tree), typeof(string), typeof(float), typeof(IAgent), typeof(object)}, null);
            // A method with the right name and parameters but the wrong return type is dropped, so
            // CreateDelegate is never asked to bind it.
            if (init != null && init.ReturnType != typeof(BehaveResult)) { init = null; }
            tick = aType.GetMethod("TickStartDialogAction", BindingFlags.Public | BindingFlags.Instance | BindingFlags.InvokeMethod, null, new System.Type[]{ typeof(Tree), typeof(string), typeof(float), typeof(IAgent), typeof(object)}, null);
            if (tick != null && tick.ReturnType != typeof(BehaveResult)) { tick = null; }
            reset = aType.GetMethod("ResetStartDialogAction", BindingFlags.Public | BindingFlags.Instance | BindingFlags.InvokeMethod, null, new System.Type[]{ typeof(Tree), typeof(string), typeof(float), typeof(IAgent), typeof(object)}, null);
            // Reset forwards must return void, unlike init and tick forwards, which must return
            // BehaveResult.
            if (reset != null && reset.ReturnType != typeof(void)) { reset = null; }
            // The short form is tried only when no full form was accepted, so a full method wins
            // when both exist.
            if (init == null)
            {
                init = aType.GetMethod("InitStartDialogAction", BindingFlags.Public | BindingFlags.Instance | BindingFlags.InvokeMethod, null, new System.Type[]{ typeof(Tree)}, null);
                if (init != null && init.ReturnType != typeof(BehaveResult)) { init = null; }
                initShortForward = init != null;
            }
            if (tick == null)
            {
                tick = aType.GetMethod("TickStartDialogAction", BindingFlags.Public | BindingFlags.Instance | BindingFlags.InvokeMethod, null, new System.Type[]{ typeof(Tree)}, null);
                if (tick != null && tick.ReturnType != typeof(BehaveResult)) { tick = null; }
                tickShortForward = tick != null;
            }
            if (reset == null)
            {
                reset = aType.GetMethod("ResetStartDialogAction", BindingFlags.Public | BindingFlags.Instance | BindingFlags.InvokeMethod, null, new System.Type[]{ typeof(Tree)}, null);
                if (reset != null && reset.ReturnType != typeof(void)) { reset = null; }
                resetShortForward = reset != null;
            }
            // Property fallback: a public BehaveResult property with no index parameters. It fills
            // only the tick or reset lookups that are still empty, with the getter as tick and the
            // setter as reset. GetGetMethod and GetSetMethod return null for a missing or
            // non-public accessor, and that forward then stays unbound.
            prop = aType.GetProperty("StartDialogAction", BindingFlags.Public | BindingFlags.Instance | BindingFlags.InvokeMethod, null, typeof(BehaveResult), new System.Type[]{}, null); 
            if (prop != null)
            {
                if (tick == null) { tick = prop.GetGetMethod(); tickPropertyForward = true; }
                if (reset == null) { reset = prop.GetSetMethod(); resetPropertyForward = true; }
            }
            // This block passes the literal id 2 to the setters. A setter stores the delegate only
            // if the id equals one of its ActionType cases; otherwise it logs an error.
            if (init != null)
            {
                if (initShortForward)
                    SetInitForward(2, System.Delegate.CreateDelegate(typeof(TickForwardShort), target, init) as TickForwardShort);
                else
                    SetInitForward(2, System.Delegate.CreateDelegate(typeof(TickForward), target, init) as TickForward);
            }
            // For each slot at most one flag is set: the property flag only when both method
            // lookups failed, and the short flag only when the full lookup failed.
            if (tick != null)
            {
                if (tickPropertyForward)
                    SetTickForward(2, System.Delegate.CreateDelegate(typeof(TickForwardProperty), target, tick) as TickForwardProperty);
                else if (tickShortForward)
                    SetTickForward(2, System.Delegate.CreateDelegate(typeof(TickForwardShort), target, tick) as TickForwardShort);
                else
                    SetTickForward(2, System.Delegate.CreateDelegate(typeof(TickForward), target, tick) as TickForward);
            }
            // CreateDelegate binds the found method to target as an instance delegate, and the as
            // cast picks the setter overload for that form.
            if (reset != null)
            {
                if (resetPropertyForward)
                    SetResetForward(2, System.Delegate.CreateDelegate(typeof(ResetForwardProperty), target, reset) as ResetForwardProperty);
                else if (resetShortForward)
                    SetResetForward(2, System.Delegate.CreateDelegate(typeof(ResetForwardShort), target, reset) as ResetForwardShort);
                else
                    SetResetForward(2, System.Delegate.CreateDelegate(typeof(ResetForward), target, reset) as ResetForward);
            }
            // Same lookup sequence for the LookAtTarget member names, registered under the literal
            // id 3.
            initShortForward = false; tickShortForward = false; resetShortForward = false; tickPropertyForward = false; resetPropertyForward = false;
            init = aType.GetMethod("InitLookAtTargetAction", BindingFlags.Public | BindingFlags.Instance | BindingFlags.InvokeMethod, null, new System.Type[]{ typeof(Tree), typeof(string), typeof(float), typeof(IAgent), typeof(object)}, null);
            if (init != null && init.ReturnType != typeof(BehaveResult)) { init = null; }
            tick = aType.GetMethod("TickLookAtTargetAction", BindingFlags.Public | BindingFlags.Instance | BindingFlags.InvokeMethod, null, new System.Type[]{ typeof(Tree), typeof(string), typeof(float), typeof(IAgent), typeof(object)}, null);
            if (tick != null && tick.ReturnType != typeof(BehaveResult)) { tick = null; }
            reset = aType.GetMethod("ResetLookAtTargetAction", BindingFlags.Public | BindingFlags.Instance | BindingFlags.InvokeMethod, null, new System.Type[]{ typeof(Tree), typeof(string), typeof(float), typeof(IAgent), typeof(object)}, null);
            if (reset != null && reset.ReturnType != typeof(void)) { reset = null; }
            if (init == null)
            {
                init = aType.GetMethod("InitLookAtTargetAction", BindingFlags.Public | BindingFlags.Instance | BindingFlags.InvokeMethod, null, new System.Type[]{ typeof(Tree)}, null);
                if (init != null && init.ReturnType != typeof(BehaveResult)) { init = null; }
                initShortForward = init != null;
            }
            if (tick == null)
            {
                tick = aType.GetMethod("TickLookAtTargetAction", BindingFlags.Public | BindingFlags.Instance | BindingFlags.InvokeMethod, null, new System.Type[]{ typeof(Tree)}, null);
                if (tick != null && tick.ReturnType != typeof(BehaveResult)) { tick = null; }
                tickShortForward = tick != null;
            }
            if (reset == null)
            {
                reset = aType.GetMethod("ResetLookAtTargetAction", BindingFlags.Public | BindingFlags.Instance | BindingFlags.InvokeMethod, null, new System.Type[]{ typeof(Tree)}, null);
                if (reset != null && reset.ReturnType != typeof(void)) { reset = null; }
                resetShortForward = reset != null;
            }
            prop = aType.GetProperty("LookAtTargetAction", BindingFlags.Public | BindingFlags.Instance | BindingFlags.InvokeMethod, null, typeof(BehaveResult), new System.Type[]{}, null); 
            if (prop != null)
            {
                if (tick == null) { tick = prop.GetGetMethod(); tickPropertyForward = true; }
                if (reset == null) { reset = prop.GetSetMethod(); resetPropertyForward = true; }
            }
            if (init != null)
            {
                if (initShortForward)
                    SetInitForward(3, System.Delegate.CreateDelegate(typeof(TickForwardShort), target, init) as TickForwardShort);
                else
                    SetInitForward(3, System.Delegate.CreateDelegate(typeof(TickForward), target, init) as TickForward);
            }
            if (tick != null)
            {
                if (tickPropertyForward)
                    SetTickForward(3, System.Delegate.CreateDelegate(typeof(TickForwardProperty), target, tick) as TickForwardProperty);
                else if (tickShortForward)
                    SetTickForward(3, System.Delegate.CreateDelegate(typeof(TickForwardShort), target, tick) as TickForwardShort);
                else
                    SetTickForward(3, System.Delegate.CreateDelegate(typeof(TickForward), target, tick) as TickForward);
            }
            if (reset != null)
            {
                if (resetPropertyForward)
                    SetResetForward(3, System.Delegate.CreateDelegate(typeof(ResetForwardProperty), target, reset) as ResetForwardProperty);
                else if (resetShortForward)
                    SetResetForward(3, System.Delegate.CreateDelegate(typeof(ResetForwardShort), target, reset) as ResetForwardShort);
                else
                    SetResetForward(3, System.Delegate.CreateDelegate(typeof(ResetForward), target, reset) as ResetForward);
            }
            // Same lookup sequence for the EndScene member names, registered under the literal id
            // 6.
            initShortForward = false; tickShortForward = false; resetShortForward = false; tickPropertyForward = false; resetPropertyForward = false;
            init = aType.GetMethod("InitEndSceneAction", BindingFlags.Public | BindingFlags.Instance | BindingFlags.InvokeMethod, null, new System.Type[]{ typeof(Tree), typeof(string), typeof(float), typeof(IAgent), typeof(object)}, null);
            if (init != null && init.ReturnType != typeof(BehaveResult)) { init = null; }
            tick = aType.GetMethod("TickEndSceneAction", BindingFlags.Public | BindingFlags.Instance | BindingFlags.InvokeMethod, null, new System.Type[]{ typeof(Tree), typeof(string), typeof(float), typeof(IAgent), typeof(object)}, null);
            if (tick != null && tick.ReturnType != typeof(BehaveResult)) { tick = null; }
            reset = aType.GetMethod("ResetEndSceneAction", BindingFlags.Public | BindingFlags.Instance | BindingFlags.InvokeMethod, null, new System.Type[]{ typeof(Tree), typeof(string), typeof(float), typeof(IAgent), typeof(object)}, null);
            if (reset != null && reset.ReturnType != typeof(void)) { reset = null; }
            if (init == null)
            {
                init = aType.GetMethod("InitEndSceneAction", BindingFlags.Public | BindingFlags.Instance | BindingFlags.InvokeMethod, null, new System.Type[]{ typeof(Tree)}, null);
                if (init != null && init.ReturnType != typeof(BehaveResult)) { init = null; }
                initShortForward = init != null;
            }
            if (tick == null)
            {
                tick = aType.GetMethod("TickEndSceneAction", BindingFlags.Public | BindingFlags.Instance | BindingFlags.InvokeMethod, null, new System.Type[]{ typeof(Tree)}, null);
                if (tick != null && tick.ReturnType != typeof(BehaveResult)) { tick = null; }
                tickShortForward = tick != null;
            }
            if (reset == null)
            {
                reset = aType.GetMethod("ResetEndSceneAction", BindingFlags.Public | BindingFlags.Instance | BindingFlags.InvokeMethod, null, new System.Type[]{ typeof(Tree)}, null);
                if (reset != null && reset.ReturnType != typeof(void)) { reset = null; }
                resetShortForward = reset != null;
            }
            prop = aType.GetProperty("EndSceneAction", BindingFlags.Public | BindingFlags.Instance | BindingFlags.InvokeMethod, null, typeof(BehaveResult), new System.Type[]{}, null); 
            if (prop != null)
            {
                if (tick == null) { tick = prop.GetGetMethod(); tickPropertyForward = true; }
                if (reset == null) { reset = prop.GetSetMethod(); resetPropertyForward = true; }
            }
            if (init != null)
            {
                if (initShortForward)
                    SetInitForward(6, System.Delegate.CreateDelegate(typeof(TickForwardShort), target, init) as TickForwardShort);
                else
                    SetInitForward(6, System.Delegate.CreateDelegate(typeof(TickForward), target, init) as TickForward);
            }
            if (tick != null)
            {
                if (tickPropertyForward)
                    SetTickForward(6, System.Delegate.CreateDelegate(typeof(TickForwardProperty), target, tick) as TickForwardProperty);
                else if (tickShortForward)
                    SetTickForward(6, System.Delegate.CreateDelegate(typeof(TickForwardShort), target, tick) as TickForwardShort);
                else
                    SetTickForward(6, System.Delegate.CreateDelegate(typeof(TickForward), target, tick) as TickForward);
            }
            if (reset != null)
            {
                if (resetPropertyForward)
                    SetResetForward(6, System.Delegate.CreateDelegate(typeof(ResetForwardProperty), target, reset) as ResetForwardProperty);
                else if (resetShortForward)
                    SetResetForward(6, System.Delegate.CreateDelegate(typeof(ResetForwardShort), target, reset) as ResetForwardShort);
                else
                    SetResetForward(6, System.Delegate.CreateDelegate(typeof(ResetForward), target, reset) as ResetForward);
            }
        }
    }
    /// <summary>
    /// Clears all 24 forward slots, so every action falls back to agent.Tick and agent.Reset until
    /// forwards are set again.
    /// </summary>
    public override void ResetForwards ( )
    {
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
        AIFEndScene = null;
        AIFSEndScene = null;
        ATFEndScene = null;
        ATFSEndScene = null;
        ATFPEndScene = null;
        ARFEndScene = null;
        ARFSEndScene = null;
        ARFPEndScene = null;
    }
    /// <summary>
    /// Logs the load, calls Init with the agent, and, when reflectAgent is true, binds forwards
    /// from the agent's public members through ReflectForwards.
    /// </summary>
    internal BTRealTimeCinemasLibraryC0T23(IAgent agent, bool reflectAgent)
    {
        Resources.Log("AngryAnt Behave version 1.3 loading LouisWelcome...");
        Init( agent );
        if (reflectAgent) { ReflectForwards(agent); }
    }
    /// <summary>
    /// Shorthand that always reflects forwards from the agent.
    /// </summary>
    internal BTRealTimeCinemasLibraryC0T23(IAgent agent) : this(agent, true) { }
    /// <summary>
    /// Only logs. Neither Init nor ReflectForwards runs, so every forward slot stays null until a
    /// setter or ReflectForwards fills it.
    /// </summary>
    internal BTRealTimeCinemasLibraryC0T23()
    {
        Resources.Log("AngryAnt Behave version 1.3 loading LouisWelcome...");
    }
    /// <summary>
    /// Sequence node over four leaves, indexed by idx0. Each call ticks only the current leaf. A
    /// Success advances idx0 but returns Running, so the next leaf starts on a later tick. Failure
    /// from any leaf resets the whole sequence and fails it, and Running is passed through
    /// unchanged.
    /// </summary>
    private BehaveResult Tick0(IAgent agent, Tree sender, object data)
    {
        BehaveResult result;
        switch(idx0)
        {
            case 0:
                result = Tick1(agent, sender, data);
                break;
            case 1:
                result = Tick2(agent, sender, data);
                break;
            case 2:
                result = Tick3(agent, sender, data);
                break;
            case 3:
                result = Tick4(agent, sender, data);
                break;
            // An idx0 outside 0 to 3 counts as a finished sequence: it is reset and Success is
            // reported.
            default:
                Reset0(agent, sender, data);
                return BehaveResult.Success;
        }
        switch(result)
        {
            case BehaveResult.Success:
                idx0++;
                // Example: with idx0 at 3, Tick4 succeeds, idx0 becomes 4, the sequence resets and
                // reports Success. With idx0 at 1, it becomes 2 and Running is returned instead.
                if (idx0 >= 4) { Reset0(agent, sender, data); return BehaveResult.Success; }
                else return BehaveResult.Running;
            case BehaveResult.Failure:
                Reset0(agent, sender, data);
                return BehaveResult.Failure;
            default: return BehaveResult.Running;
        }
    }
    /// <summary>
    /// Rewinds to the first leaf and resets all four leaves, including any not yet ticked in this
    /// run, so each one calls sender.ResetAgent.
    /// </summary>
    private void Reset0(IAgent agent, Tree sender, object data)
    {
        idx0 = 0;
        Reset1(agent, sender, data);
        Reset2(agent, sender, data);
        Reset3(agent, sender, data);
        Reset4(agent, sender, data);
    }
    /// <summary>
    /// Index of the current leaf, from 0 to 3 while the sequence is in progress.
    /// </summary>
    private int idx0;
    /// <summary>
    /// Stays true until the leaf first returns Running, so TickAgent gets init only on the first
    /// tick of each run of the action.
    /// </summary>
    private bool init1 = true;
    /// <summary>
    /// Runs LookAtTarget with string parameter "0,1" and float 0 through the sender's TickAgent.
    /// When another tree ticks this one, forwards registered on that tree handle the action rather
    /// than this tree's. A finished result is returned after the leaf resets itself.
    /// </summary>
    private BehaveResult Tick1(IAgent agent, Tree sender, object data)
    {
        BehaveResult result = sender.TickAgent(agent, (int)BLRealTimeCinemasLibrary.ActionType.LookAtTarget, init1, sender, "0,1", (float)(0f), data);
        // Recorded on the sender on every tick, whatever the result.
        sender.LastTickedAction = (int)BLRealTimeCinemasLibrary.ActionType.LookAtTarget;
        // Running keeps init false for the next tick; any finished result sets it back to true.
        init1 = !(result == BehaveResult.Running);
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
    /// Re-arms init and lets the sender reset the action with the same parameters it was ticked
    /// with.
    /// </summary>
    private void Reset1(IAgent agent, Tree sender, object data)
    {
        init1 = true;
        sender.ResetAgent(agent, (int)BLRealTimeCinemasLibrary.ActionType.LookAtTarget, sender, "0,1", (float)(0f), data);
    }
    private bool init2 = true;
    /// <summary>
    /// Second LookAtTarget step, the same as Tick1 except for the string parameter "1,0".
    /// </summary>
    private BehaveResult Tick2(IAgent agent, Tree sender, object data)
    {
        BehaveResult result = sender.TickAgent(agent, (int)BLRealTimeCinemasLibrary.ActionType.LookAtTarget, init2, sender, "1,0", (float)(0f), data);
        sender.LastTickedAction = (int)BLRealTimeCinemasLibrary.ActionType.LookAtTarget;
        init2 = !(result == BehaveResult.Running);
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
    /// Mirrors Tick2's parameters so a reset forward sees the values the tick used.
    /// </summary>
    private void Reset2(IAgent agent, Tree sender, object data)
    {
        init2 = true;
        sender.ResetAgent(agent, (int)BLRealTimeCinemasLibrary.ActionType.LookAtTarget, sender, "1,0", (float)(0f), data);
    }
    private bool init3 = true;
    /// <summary>
    /// Runs StartDialog with "0,UP", following the same pattern as Tick1.
    /// </summary>
    private BehaveResult Tick3(IAgent agent, Tree sender, object data)
    {
        BehaveResult result = sender.TickAgent(agent, (int)BLRealTimeCinemasLibrary.ActionType.StartDialog, init3, sender, "0,UP", (float)(0f), data);
        sender.LastTickedAction = (int)BLRealTimeCinemasLibrary.ActionType.StartDialog;
        init3 = !(result == BehaveResult.Running);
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
    private void Reset3(IAgent agent, Tree sender, object data)
    {
        init3 = true;
        sender.ResetAgent(agent, (int)BLRealTimeCinemasLibrary.ActionType.StartDialog, sender, "0,UP", (float)(0f), data);
    }
    private bool init4 = true;
    /// <summary>
    /// Final step: runs EndScene with an empty string. Its Success completes the whole sequence in
    /// Tick0.
    /// </summary>
    private BehaveResult Tick4(IAgent agent, Tree sender, object data)
    {
        BehaveResult result = sender.TickAgent(agent, (int)BLRealTimeCinemasLibrary.ActionType.EndScene, init4, sender, string.Empty, (float)(0f), data);
        sender.LastTickedAction = (int)BLRealTimeCinemasLibrary.ActionType.EndScene;
        init4 = !(result == BehaveResult.Running);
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
    /// Passes the same empty string the tick used, keeping tick and reset parameters paired.
    /// </summary>
    private void Reset4(IAgent agent, Tree sender, object data)
    {
        init4 = true;
        sender.ResetAgent(agent, (int)BLRealTimeCinemasLibrary.ActionType.EndScene, sender, string.Empty, (float)(0f), data);
    }
}
#pragma warning restore 1591
