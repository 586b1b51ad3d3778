/*
 * Runs a fixed cutscene behaviour tree as a subclass of the Behave runtime Tree. Each Tick call
 * advances a root sequence by one step through nested sequences, one five-way parallel node and
 * thirty leaf actions, and the idx*, init* and comp16_* fields keep the progress between calls.
 * Every leaf passes an action ID and a string and float parameter to sender.TickAgent. TickAgent
 * looks the ID up in a switch and calls the init and tick delegates registered for it, or the
 * agent's own Tick when none is set; ResetAgent does the same for resets. The delegates are stored
 * per ID by the SetInitForward, SetTickForward and SetResetForward overloads, either directly or
 * through ReflectForwards, which matches public methods or a BehaveResult property on a target
 * object by name, and ResetForwards clears them all. A finished leaf resets itself, a finished or
 * failed sequence resets all its children, and a finished root goes back to its first step.
 */
using Behave.Runtime;

#pragma warning disable CS0618

/// Behave Tree: BadGuysEntrance
/// Created Using AngryAnt's Behave version 1.3
public class BTRealTimeCinemasLibraryC0T5 : global::Behave.Runtime.Tree
{
	#region Context constants and casting

    /// Returns the current context stack top.
    public override int ActiveContext { get { return (int)activeContext; } }

    /// Tick frequency in ticks per second
    public override float Frequency { get { return 10.0f; } }

    /// <summary>
    /// Holds the action ID that TickAgent or ResetAgent is dispatching at the moment. Both set it
    /// on entry and write -1 back before every return path, so between dispatches it reads -1.
    /// </summary>
    public override int ActiveID { get { return  activeID; } }

    /// <summary>
    /// Returns the integer of whatever was last assigned through LastTickedAction or
    /// LastTickedDecorator. It is -1 until the first such assignment.
    /// </summary>
    public override int LastTicked { get { return lastTicked; } }

    /// <summary>
    /// TickAction writes the leaf's action ID here on the sender tree after every leaf tick. When
    /// this tree is its own sender, this therefore reads as the ID of the most recently ticked
    /// action.
    /// </summary>
    public override int LastTickedAction
    {
        get
        {
            return (int)lastTickedAction;
        }
        set
        {
            // The int is cast to ActionType without a range check, so an ID with no matching enum
            // member is still stored and comes back unchanged from the getter.
            lastTickedAction = (BLRealTimeCinemasLibrary.ActionType)value;
            // Keeps LastTicked in step with this assignment, so LastTicked reflects whichever of
            // action or decorator was set last.
            lastTicked = (int)lastTickedAction;
        }
    }

    /// <summary>
    /// Within this class only Reset writes the backing field, and it writes Unknown. Any other
    /// value arrives through this setter.
    /// </summary>
    public override int LastTickedDecorator
    {
        get
        {
            return (int)lastTickedDecorator;
        }
        set
        {
            // Same unchecked cast as the action setter, into DecoratorType.
            lastTickedDecorator = (BLRealTimeCinemasLibrary.DecoratorType)value;
            // Overwrites LastTicked, so a decorator assignment hides any earlier action ID there.
            lastTicked = (int)lastTickedDecorator;
        }
    }

    /// <summary>
    /// Time of the latest Tick call, read from Resources.Time at its start. Reset does not clear
    /// it.
    /// </summary>
    public override float LastTickTime { get { return lastTickTime; } }

    /// <summary>
    /// Fixed tree name; ToString returns the same text.
    /// </summary>
    public override string Name { get { return "Cinematics.BadGuysEntrance"; } }

    #endregion

    /// <summary>
    /// String conversions of the tree, for example in log messages built by concatenation, yield
    /// Name.
    /// </summary>
    public override string ToString()
    {
        return Name;
    }

    /// <summary>
    /// Stays 0 until the first Tick call.
    /// </summary>
    private float lastTickTime = 0f;

    /// <summary>
    /// Starts at -1 and changes only through the LastTickedAction and LastTickedDecorator setters;
    /// Reset does not put it back to -1.
    /// </summary>
    private int lastTicked = -1;

    /// <summary>
    /// activeComponent is declared as -1 and no method of this class assigns it, so this reads -1.
    /// </summary>
    public override int ActiveComponent { get { return activeComponent; } }

    /// <summary>
    /// Reports the init argument of the most recent TickAgent call. ResetAgent does not change it.
    /// </summary>
    public override bool TickInit { get { return m_Init; } }

    /// <summary>
    /// Debug data and asset references are not offered: this and the next three members report
    /// false or null.
    /// </summary>
    public override bool DebugAvailable { get { return false; } }

    public override object AssetData { get { return null; } }

    public override object ActiveAssetComponent { get { return null; } }

    public override object ActiveReferenceTree { get { return null; } }

    /// <summary>
    /// Backing value for ActiveComponent; it only has its initial value.
    /// </summary>
    private int activeComponent = -1;

    /// <summary>
    /// Backing value for ActiveID; -1 means no dispatch is in progress.
    /// </summary>
    private int activeID = -1;

    /// <summary>
    /// Last init argument seen by TickAgent. Unlike activeID, it is not cleared when the call
    /// returns.
    /// </summary>
    private bool m_Init = false;

    /// <summary>
    /// Runs one step of the tree. It copies the sender's active context, stamps the time and
    /// advances the root sequence through Tick0. If this tree is its own sender and the root has
    /// stopped running, it resets the tree so the next call begins at the first leaf again.
    /// </summary>
    public override BehaveResult Tick(IAgent agent, global::Behave.Runtime.Tree sender, object data)
    {
        // The sender may be another tree that runs this one, so the context is taken from that
        // tree and cast to this library's ContextType.
        activeContext = (BLRealTimeCinemasLibrary.ContextType)sender.ActiveContext;
        lastTickTime = Resources.Time;
        // sender is passed all the way down, so every leaf dispatches through sender.TickAgent and
        // the sender's forwards, not necessarily this tree's.
        BehaveResult result = Tick0(agent, sender, data);
        // When some other tree is the sender, the result is returned without the Reset below.
        // Reset also clears the last-ticked and context fields, which Reset0 alone leaves
        // untouched.
        if (result != BehaveResult.Running && ReferenceEquals(sender, this))
        {
            Reset(agent, sender, data);
        }

        return result;
    }

    /// <summary>
    /// Puts the tree back at its starting point. It sets the last-ticked action, the last-ticked
    /// decorator and the context to Unknown, then calls Reset0 for every node. Reset0 calls
    /// sender.ResetAgent for every leaf. The three fields are assigned directly rather than through
    /// the LastTicked* setters, so LastTicked and LastTickTime keep their values.
    /// </summary>
    public override void Reset(IAgent agent, global::Behave.Runtime.Tree sender, object data)
    {
        lastTickedAction = BLRealTimeCinemasLibrary.ActionType.Unknown;
        lastTickedDecorator = BLRealTimeCinemasLibrary.DecoratorType.Unknown;
        activeContext = BLRealTimeCinemasLibrary.ContextType.Unknown;
        Reset0(agent, sender, data);
    }

    /// <summary>
    /// Dispatches one action tick by ID. For a known ID with init true, it first calls the
    /// full-signature init forward, or the Tree-only one if that is null, and returns Failure at
    /// once if that call fails. It then returns the result of the first registered tick forward:
    /// full, then short, then property. IDs missing from the switch, and IDs with no tick forward,
    /// go to agent.Tick(sender, init), even if an init forward has already run for them.
    /// </summary>
    public override BehaveResult TickAgent(IAgent agent, int id, bool init, global::Behave.Runtime.Tree sender, string stringParameter, float floatParameter, object data)
    {
        // Visible through ActiveID while a forward runs. Every exit below restores -1.
        this.activeID = id;
        // Recorded before any forward runs, so TickInit reflects this call's init even inside the
        // forward.
        this.m_Init = init;
        // Cases exist only for IDs 1 to 6 and 9 to 12. IDs 7 and 8, and any other value, fall
        // straight through to the agent.
        switch (id)
        {
            // ID 1 uses the FollowSpline slots; leaves Tick6, Tick12 and Tick17 to Tick20 pass it.
            // Example: with init true and only ATFSFollowSpline registered, no init forward runs,
            // ATFSFollowSpline(sender) is called, and its result is returned.
            case 1:
                // An init forward that returns Success or Running lets the tick forward run in the
                // same call; only Failure stops it. When both init variants are null, init is
                // simply skipped. There is no property form of init.
                if (init) { if (this.AIFFollowSpline != null) { if (this.AIFFollowSpline(sender, stringParameter, floatParameter, agent, data) == BehaveResult.Failure) { this.activeID = -1; return BehaveResult.Failure; } } else if (this.AIFSFollowSpline != null) { if (this.AIFSFollowSpline(sender) == BehaveResult.Failure) { this.activeID = -1; return BehaveResult.Failure; } } }
                // Every non-null SetTickForward clears the other two tick variants for its ID, so
                // at most one of these three is set and this order does not change the outcome.
                if (this.ATFFollowSpline != null) { BehaveResult result = this.ATFFollowSpline(sender, stringParameter, floatParameter, agent, data); this.activeID = -1; return result; }
                if (this.ATFSFollowSpline != null) { BehaveResult result = this.ATFSFollowSpline(sender); this.activeID = -1; return result; }
                // The property getter takes no arguments, so it never sees sender, agent, data or
                // the string and float parameters.
                if (this.ATFPFollowSpline != null) { BehaveResult result = this.ATFPFollowSpline(); this.activeID = -1; return result; }
                // Reached only when no tick forward is registered for ID 1; control then goes to
                // the agent fallback after the switch.
                break;
            // ID 2 uses the StartDialog slots and is passed by leaves Tick1 and Tick34. Same order
            // as ID 1: optional init first, then the first non-null tick variant.
            case 2:
                if (init) { if (this.AIFStartDialog != null) { if (this.AIFStartDialog(sender, stringParameter, floatParameter, agent, data) == BehaveResult.Failure) { this.activeID = -1; return BehaveResult.Failure; } } else if (this.AIFSStartDialog != null) { if (this.AIFSStartDialog(sender) == BehaveResult.Failure) { this.activeID = -1; return BehaveResult.Failure; } } }
                if (this.ATFStartDialog != null) { BehaveResult result = this.ATFStartDialog(sender, stringParameter, floatParameter, agent, data); this.activeID = -1; return result; }
                if (this.ATFSStartDialog != null) { BehaveResult result = this.ATFSStartDialog(sender); this.activeID = -1; return result; }
                if (this.ATFPStartDialog != null) { BehaveResult result = this.ATFPStartDialog(); this.activeID = -1; return result; }
                break;
            // ID 3 uses the LookAtTarget slots and is passed by leaves Tick5, Tick9 and Tick28.
            case 3:
                if (init) { if (this.AIFLookAtTarget != null) { if (this.AIFLookAtTarget(sender, stringParameter, floatParameter, agent, data) == BehaveResult.Failure) { this.activeID = -1; return BehaveResult.Failure; } } else if (this.AIFSLookAtTarget != null) { if (this.AIFSLookAtTarget(sender) == BehaveResult.Failure) { this.activeID = -1; return BehaveResult.Failure; } } }
                if (this.ATFLookAtTarget != null) { BehaveResult result = this.ATFLookAtTarget(sender, stringParameter, floatParameter, agent, data); this.activeID = -1; return result; }
                if (this.ATFSLookAtTarget != null) { BehaveResult result = this.ATFSLookAtTarget(sender); this.activeID = -1; return result; }
                if (this.ATFPLookAtTarget != null) { BehaveResult result = this.ATFPLookAtTarget(); this.activeID = -1; return result; }
                break;
            // ID 4 uses the Wait slots and is passed by leaves Tick15, Tick27 and Tick35.
            case 4:
                if (init) { if (this.AIFWait != null) { if (this.AIFWait(sender, stringParameter, floatParameter, agent, data) == BehaveResult.Failure) { this.activeID = -1; return BehaveResult.Failure; } } else if (this.AIFSWait != null) { if (this.AIFSWait(sender) == BehaveResult.Failure) { this.activeID = -1; return BehaveResult.Failure; } } }
                if (this.ATFWait != null) { BehaveResult result = this.ATFWait(sender, stringParameter, floatParameter, agent, data); this.activeID = -1; return result; }
                if (this.ATFSWait != null) { BehaveResult result = this.ATFSWait(sender); this.activeID = -1; return result; }
                if (this.ATFPWait != null) { BehaveResult result = this.ATFPWait(); this.activeID = -1; return result; }
                break;
            // ID 5 uses the SendMessageToActor slots. It is the most used ID: ten leaves (Tick2,
            // Tick4, Tick7, Tick8, Tick11, Tick14, Tick24, Tick26, Tick30, Tick33) pass it with
            // different string parameters.
            case 5:
                if (init) { if (this.AIFSendMessageToActor != null) { if (this.AIFSendMessageToActor(sender, stringParameter, floatParameter, agent, data) == BehaveResult.Failure) { this.activeID = -1; return BehaveResult.Failure; } } else if (this.AIFSSendMessageToActor != null) { if (this.AIFSSendMessageToActor(sender) == BehaveResult.Failure) { this.activeID = -1; return BehaveResult.Failure; } } }
                if (this.ATFSendMessageToActor != null) { BehaveResult result = this.ATFSendMessageToActor(sender, stringParameter, floatParameter, agent, data); this.activeID = -1; return result; }
                if (this.ATFSSendMessageToActor != null) { BehaveResult result = this.ATFSSendMessageToActor(sender); this.activeID = -1; return result; }
                if (this.ATFPSendMessageToActor != null) { BehaveResult result = this.ATFPSendMessageToActor(); this.activeID = -1; return result; }
                break;
            // ID 6 uses the EndScene slots and is passed only by Tick3, the root's last child.
            case 6:
                if (init) { if (this.AIFEndScene != null) { if (this.AIFEndScene(sender, stringParameter, floatParameter, agent, data) == BehaveResult.Failure) { this.activeID = -1; return BehaveResult.Failure; } } else if (this.AIFSEndScene != null) { if (this.AIFSEndScene(sender) == BehaveResult.Failure) { this.activeID = -1; return BehaveResult.Failure; } } }
                if (this.ATFEndScene != null) { BehaveResult result = this.ATFEndScene(sender, stringParameter, floatParameter, agent, data); this.activeID = -1; return result; }
                if (this.ATFSEndScene != null) { BehaveResult result = this.ATFSEndScene(sender); this.activeID = -1; return result; }
                if (this.ATFPEndScene != null) { BehaveResult result = this.ATFPEndScene(); this.activeID = -1; return result; }
                break;
            // ID 9 uses the PlayAudio slots and is passed by leaves Tick29 and Tick31.
            case 9:
                if (init) { if (this.AIFPlayAudio != null) { if (this.AIFPlayAudio(sender, stringParameter, floatParameter, agent, data) == BehaveResult.Failure) { this.activeID = -1; return BehaveResult.Failure; } } else if (this.AIFSPlayAudio != null) { if (this.AIFSPlayAudio(sender) == BehaveResult.Failure) { this.activeID = -1; return BehaveResult.Failure; } } }
                if (this.ATFPlayAudio != null) { BehaveResult result = this.ATFPlayAudio(sender, stringParameter, floatParameter, agent, data); this.activeID = -1; return result; }
                if (this.ATFSPlayAudio != null) { BehaveResult result = this.ATFSPlayAudio(sender); this.activeID = -1; return result; }
                if (this.ATFPPlayAudio != null) { BehaveResult result = this.ATFPPlayAudio(); this.activeID = -1; return result; }
                break;
            // ID 10 uses the ActivateCamera slots and is passed only by Tick21.
            case 10:
                if (init) { if (this.AIFActivateCamera != null) { if (this.AIFActivateCamera(sender, stringParameter, floatParameter, agent, data) == BehaveResult.Failure) { this.activeID = -1; return BehaveResult.Failure; } } else if (this.AIFSActivateCamera != null) { if (this.AIFSActivateCamera(sender) == BehaveResult.Failure) { this.activeID = -1; return BehaveResult.Failure; } } }
                if (this.ATFActivateCamera != null) { BehaveResult result = this.ATFActivateCamera(sender, stringParameter, floatParameter, agent, data); this.activeID = -1; return result; }
                if (this.ATFSActivateCamera != null) { BehaveResult result = this.ATFSActivateCamera(sender); this.activeID = -1; return result; }
                if (this.ATFPActivateCamera != null) { BehaveResult result = this.ATFPActivateCamera(); this.activeID = -1; return result; }
                break;
            // ID 11 uses the TransitionCamera slots and is passed only by Tick23.
            case 11:
                if (init) { if (this.AIFTransitionCamera != null) { if (this.AIFTransitionCamera(sender, stringParameter, floatParameter, agent, data) == BehaveResult.Failure) { this.activeID = -1; return BehaveResult.Failure; } } else if (this.AIFSTransitionCamera != null) { if (this.AIFSTransitionCamera(sender) == BehaveResult.Failure) { this.activeID = -1; return BehaveResult.Failure; } } }
                if (this.ATFTransitionCamera != null) { BehaveResult result = this.ATFTransitionCamera(sender, stringParameter, floatParameter, agent, data); this.activeID = -1; return result; }
                if (this.ATFSTransitionCamera != null) { BehaveResult result = this.ATFSTransitionCamera(sender); this.activeID = -1; return result; }
                if (this.ATFPTransitionCamera != null) { BehaveResult result = this.ATFPTransitionCamera(); this.activeID = -1; return result; }
                break;
            // ID 12 uses the StopAudio slots and is passed only by Tick32.
            case 12:
                if (init) { if (this.AIFStopAudio != null) { if (this.AIFStopAudio(sender, stringParameter, floatParameter, agent, data) == BehaveResult.Failure) { this.activeID = -1; return BehaveResult.Failure; } } else if (this.AIFSStopAudio != null) { if (this.AIFSStopAudio(sender) == BehaveResult.Failure) { this.activeID = -1; return BehaveResult.Failure; } } }
                if (this.ATFStopAudio != null) { BehaveResult result = this.ATFStopAudio(sender, stringParameter, floatParameter, agent, data); this.activeID = -1; return result; }
                if (this.ATFSStopAudio != null) { BehaveResult result = this.ATFSStopAudio(sender); this.activeID = -1; return result; }
                if (this.ATFPStopAudio != null) { BehaveResult result = this.ATFPStopAudio(); this.activeID = -1; return result; }
                break;
        }
        // Fallback for unknown IDs and for known IDs without a tick forward. init is passed
        // through unchanged, but the string and float parameters and data are not.
        BehaveResult resultDefault = agent.Tick(sender, init);
        this.activeID = -1;
        return resultDefault;
    }

    /// <summary>
    /// Dispatches a reset for one action ID. It calls the first registered reset forward (full,
    /// then short, then property), or agent.Reset(sender) when the ID is unknown or has none. Every
    /// leaf's Reset* method calls it, both when the leaf finishes and whenever an enclosing
    /// sequence, the parallel node or the root resets. So reset forwards also run for leaves that
    /// never started.
    /// </summary>
    public override void ResetAgent(IAgent agent, int id, global::Behave.Runtime.Tree sender, string stringParameter, float floatParameter, object data)
    {
        // ActiveID shows the ID being reset while the forward runs, and goes back to -1 on every
        // exit.
        this.activeID = id;
        // Same ID table as TickAgent. Reset has no init stage and no result.
        switch (id)
        {
            // ID 1, FollowSpline reset slots.
            case 1:
                if (this.ARFFollowSpline != null) { this.ARFFollowSpline(sender, stringParameter, floatParameter, agent, data); this.activeID = -1; return; }
                if (this.ARFSFollowSpline != null) { this.ARFSFollowSpline(sender); this.activeID = -1; return; }
                // The property setter is always assigned BehaveResult.Success, whatever result the
                // leaf actually ended with.
                if (this.ARFPFollowSpline != null) { this.ARFPFollowSpline(BehaveResult.Success); this.activeID = -1; return; }
                // Reached when no reset forward is registered for ID 1; control goes to
                // agent.Reset below.
                break;
            // ID 2, StartDialog reset slots, same three-step order.
            case 2:
                if (this.ARFStartDialog != null) { this.ARFStartDialog(sender, stringParameter, floatParameter, agent, data); this.activeID = -1; return; }
                if (this.ARFSStartDialog != null) { this.ARFSStartDialog(sender); this.activeID = -1; return; }
                if (this.ARFPStartDialog != null) { this.ARFPStartDialog(BehaveResult.Success); this.activeID = -1; return; }
                break;
            // ID 3, LookAtTarget reset slots.
            case 3:
                if (this.ARFLookAtTarget != null) { this.ARFLookAtTarget(sender, stringParameter, floatParameter, agent, data); this.activeID = -1; return; }
                if (this.ARFSLookAtTarget != null) { this.ARFSLookAtTarget(sender); this.activeID = -1; return; }
                if (this.ARFPLookAtTarget != null) { this.ARFPLookAtTarget(BehaveResult.Success); this.activeID = -1; return; }
                break;
            // ID 4, Wait reset slots.
            case 4:
                if (this.ARFWait != null) { this.ARFWait(sender, stringParameter, floatParameter, agent, data); this.activeID = -1; return; }
                if (this.ARFSWait != null) { this.ARFSWait(sender); this.activeID = -1; return; }
                if (this.ARFPWait != null) { this.ARFPWait(BehaveResult.Success); this.activeID = -1; return; }
                break;
            // ID 5, SendMessageToActor reset slots. The root's Reset0 reaches this ID ten times,
            // once per leaf that uses it.
            case 5:
                if (this.ARFSendMessageToActor != null) { this.ARFSendMessageToActor(sender, stringParameter, floatParameter, agent, data); this.activeID = -1; return; }
                if (this.ARFSSendMessageToActor != null) { this.ARFSSendMessageToActor(sender); this.activeID = -1; return; }
                if (this.ARFPSendMessageToActor != null) { this.ARFPSendMessageToActor(BehaveResult.Success); this.activeID = -1; return; }
                break;
            // ID 6, EndScene reset slots.
            case 6:
                if (this.ARFEndScene != null) { this.ARFEndScene(sender, stringParameter, floatParameter, agent, data); this.activeID = -1; return; }
                if (this.ARFSEndScene != null) { this.ARFSEndScene(sender); this.activeID = -1; return; }
                if (this.ARFPEndScene != null) { this.ARFPEndScene(BehaveResult.Success); this.activeID = -1; return; }
                break;
            // ID 9, PlayAudio reset slots.
            case 9:
                if (this.ARFPlayAudio != null) { this.ARFPlayAudio(sender, stringParameter, floatParameter, agent, data); this.activeID = -1; return; }
                if (this.ARFSPlayAudio != null) { this.ARFSPlayAudio(sender); this.activeID = -1; return; }
                if (this.ARFPPlayAudio != null) { this.ARFPPlayAudio(BehaveResult.Success); this.activeID = -1; return; }
                break;
            // ID 10, ActivateCamera reset slots.
            case 10:
                if (this.ARFActivateCamera != null) { this.ARFActivateCamera(sender, stringParameter, floatParameter, agent, data); this.activeID = -1; return; }
                if (this.ARFSActivateCamera != null) { this.ARFSActivateCamera(sender); this.activeID = -1; return; }
                if (this.ARFPActivateCamera != null) { this.ARFPActivateCamera(BehaveResult.Success); this.activeID = -1; return; }
                break;
            // ID 11, TransitionCamera reset slots.
            case 11:
                if (this.ARFTransitionCamera != null) { this.ARFTransitionCamera(sender, stringParameter, floatParameter, agent, data); this.activeID = -1; return; }
                if (this.ARFSTransitionCamera != null) { this.ARFSTransitionCamera(sender); this.activeID = -1; return; }
                if (this.ARFPTransitionCamera != null) { this.ARFPTransitionCamera(BehaveResult.Success); this.activeID = -1; return; }
                break;
            // ID 12, StopAudio reset slots.
            case 12:
                if (this.ARFStopAudio != null) { this.ARFStopAudio(sender, stringParameter, floatParameter, agent, data); this.activeID = -1; return; }
                if (this.ARFSStopAudio != null) { this.ARFSStopAudio(sender); this.activeID = -1; return; }
                if (this.ARFPStopAudio != null) { this.ARFPStopAudio(BehaveResult.Success); this.activeID = -1; return; }
                break;
        }
        // The agent receives only sender; the leaf's string and float parameters and data are not
        // passed on.
        agent.Reset(sender);
        this.activeID = -1;
    }

    /// <summary>
    /// Stores a full-signature init delegate for an action ID. A non-null delegate clears the
    /// Tree-only init delegate for the same ID, so TickAgent never has both. Passing null clears
    /// only this slot and leaves any Tree-only delegate in place. An ID outside 1 to 6 and 9 to 12
    /// stores nothing and logs an error.
    /// </summary>
    public override void SetInitForward(int id, global::Behave.Runtime.TickForward init)
    {
        switch (id)
        {
            // Example: SetInitForward(1, f) puts f in AIFFollowSpline and nulls AIFSFollowSpline.
            // A later SetInitForward(1, null) leaves both slots null.
            case 1: this.AIFFollowSpline = init; if (init != null) { this.AIFSFollowSpline = null; } return;
            case 2: this.AIFStartDialog = init; if (init != null) { this.AIFSStartDialog = null; } return;
            case 3: this.AIFLookAtTarget = init; if (init != null) { this.AIFSLookAtTarget = null; } return;
            case 4: this.AIFWait = init; if (init != null) { this.AIFSWait = null; } return;
            case 5: this.AIFSendMessageToActor = init; if (init != null) { this.AIFSSendMessageToActor = null; } return;
            case 6: this.AIFEndScene = init; if (init != null) { this.AIFSEndScene = null; } return;
            case 9: this.AIFPlayAudio = init; if (init != null) { this.AIFSPlayAudio = null; } return;
            case 10: this.AIFActivateCamera = init; if (init != null) { this.AIFSActivateCamera = null; } return;
            case 11: this.AIFTransitionCamera = init; if (init != null) { this.AIFSTransitionCamera = null; } return;
            case 12: this.AIFStopAudio = init; if (init != null) { this.AIFSStopAudio = null; } return;
            // Covers IDs 7, 8 and any other unlisted value. The delegate is dropped, and the log
            // line includes the library's IsAction and IsDecorator answers for the ID.
            default:
                Resources.LogError("Unable to register init forward for ID " + id + " - IsAction: " + BLRealTimeCinemasLibrary.IsAction(id) + ", IsDecorator: " + BLRealTimeCinemasLibrary.IsDecorator(id) + ".");
                break;
        }
    }

    /// <summary>
    /// Stores a full-signature tick delegate for an action ID. A non-null delegate clears both the
    /// Tree-only and the property tick delegates for that ID, which keeps at most one tick variant
    /// set. Null clears only this slot. Unknown IDs are logged and nothing is stored.
    /// </summary>
    public override void SetTickForward(int id, global::Behave.Runtime.TickForward tick)
    {
        switch (id)
        {
            // Example: after SetTickForward(1, t) with t non-null, ATFFollowSpline holds t while
            // ATFSFollowSpline and ATFPFollowSpline are null, so TickAgent case 1 returns t's
            // result.
            case 1: this.ATFFollowSpline = tick; if (tick != null) { this.ATFSFollowSpline = null; } if (tick != null) { this.ATFPFollowSpline = null; } return;
            case 2: this.ATFStartDialog = tick; if (tick != null) { this.ATFSStartDialog = null; } if (tick != null) { this.ATFPStartDialog = null; } return;
            case 3: this.ATFLookAtTarget = tick; if (tick != null) { this.ATFSLookAtTarget = null; } if (tick != null) { this.ATFPLookAtTarget = null; } return;
            case 4: this.ATFWait = tick; if (tick != null) { this.ATFSWait = null; } if (tick != null) { this.ATFPWait = null; } return;
            case 5: this.ATFSendMessageToActor = tick; if (tick != null) { this.ATFSSendMessageToActor = null; } if (tick != null) { this.ATFPSendMessageToActor = null; } return;
            case 6: this.ATFEndScene = tick; if (tick != null) { this.ATFSEndScene = null; } if (tick != null) { this.ATFPEndScene = null; } return;
            case 9: this.ATFPlayAudio = tick; if (tick != null) { this.ATFSPlayAudio = null; } if (tick != null) { this.ATFPPlayAudio = null; } return;
            case 10: this.ATFActivateCamera = tick; if (tick != null) { this.ATFSActivateCamera = null; } if (tick != null) { this.ATFPActivateCamera = null; } return;
            case 11: this.ATFTransitionCamera = tick; if (tick != null) { this.ATFSTransitionCamera = null; } if (tick != null) { this.ATFPTransitionCamera = null; } return;
            case 12: this.ATFStopAudio = tick; if (tick != null) { this.ATFSStopAudio = null; } if (tick != null) { this.ATFPStopAudio = null; } return;
            // Same error path as the init overload; unknown IDs keep no delegate.
            default:
                Resources.LogError("Unable to register tick forward for ID " + id + " - IsAction: " + BLRealTimeCinemasLibrary.IsAction(id) + ", IsDecorator: " + BLRealTimeCinemasLibrary.IsDecorator(id) + ".");
                break;
        }
    }

    /// <summary>
    /// Stores a full-signature reset delegate. A non-null delegate clears the Tree-only and
    /// property reset delegates for the ID, so ResetAgent calls exactly this one. Null clears only
    /// this slot.
    /// </summary>
    public override void SetResetForward(int id, global::Behave.Runtime.ResetForward reset)
    {
        switch (id)
        {
            // Example: SetResetForward(1, r) makes ResetAgent(agent, 1, ...) call r with the
            // leaf's string, float and data, instead of agent.Reset.
            case 1: this.ARFFollowSpline = reset; if (reset != null) { this.ARFSFollowSpline = null; } if (reset != null) { this.ARFPFollowSpline = null; } return;
            case 2: this.ARFStartDialog = reset; if (reset != null) { this.ARFSStartDialog = null; } if (reset != null) { this.ARFPStartDialog = null; } return;
            case 3: this.ARFLookAtTarget = reset; if (reset != null) { this.ARFSLookAtTarget = null; } if (reset != null) { this.ARFPLookAtTarget = null; } return;
            case 4: this.ARFWait = reset; if (reset != null) { this.ARFSWait = null; } if (reset != null) { this.ARFPWait = null; } return;
            case 5: this.ARFSendMessageToActor = reset; if (reset != null) { this.ARFSSendMessageToActor = null; } if (reset != null) { this.ARFPSendMessageToActor = null; } return;
            case 6: this.ARFEndScene = reset; if (reset != null) { this.ARFSEndScene = null; } if (reset != null) { this.ARFPEndScene = null; } return;
            case 9: this.ARFPlayAudio = reset; if (reset != null) { this.ARFSPlayAudio = null; } if (reset != null) { this.ARFPPlayAudio = null; } return;
            case 10: this.ARFActivateCamera = reset; if (reset != null) { this.ARFSActivateCamera = null; } if (reset != null) { this.ARFPActivateCamera = null; } return;
            case 11: this.ARFTransitionCamera = reset; if (reset != null) { this.ARFSTransitionCamera = null; } if (reset != null) { this.ARFPTransitionCamera = null; } return;
            case 12: this.ARFStopAudio = reset; if (reset != null) { this.ARFSStopAudio = null; } if (reset != null) { this.ARFPStopAudio = null; } return;
            default:
                Resources.LogError("Unable to register reset forward for ID " + id + " - IsAction: " + BLRealTimeCinemasLibrary.IsAction(id) + ", IsDecorator: " + BLRealTimeCinemasLibrary.IsDecorator(id) + ".");
                break;
        }
    }

    /// <summary>
    /// Tree-only init overload. A non-null delegate clears the full-signature init delegate, so
    /// whichever overload was called last with a non-null value decides what TickAgent uses.
    /// </summary>
    public override void SetInitForward(int id, global::Behave.Runtime.TickForwardShort init)
    {
        switch (id)
        {
            // Example: SetInitForward(1, full) followed by SetInitForward(1, shortForm) leaves
            // AIFFollowSpline null, so case 1 calls AIFSFollowSpline(sender).
            case 1: this.AIFSFollowSpline = init; if (init != null) { this.AIFFollowSpline = null; } return;
            case 2: this.AIFSStartDialog = init; if (init != null) { this.AIFStartDialog = null; } return;
            case 3: this.AIFSLookAtTarget = init; if (init != null) { this.AIFLookAtTarget = null; } return;
            case 4: this.AIFSWait = init; if (init != null) { this.AIFWait = null; } return;
            case 5: this.AIFSSendMessageToActor = init; if (init != null) { this.AIFSendMessageToActor = null; } return;
            case 6: this.AIFSEndScene = init; if (init != null) { this.AIFEndScene = null; } return;
            case 9: this.AIFSPlayAudio = init; if (init != null) { this.AIFPlayAudio = null; } return;
            case 10: this.AIFSActivateCamera = init; if (init != null) { this.AIFActivateCamera = null; } return;
            case 11: this.AIFSTransitionCamera = init; if (init != null) { this.AIFTransitionCamera = null; } return;
            case 12: this.AIFSStopAudio = init; if (init != null) { this.AIFStopAudio = null; } return;
            default:
                Resources.LogError("Unable to register init forward for ID " + id + " - IsAction: " + BLRealTimeCinemasLibrary.IsAction(id) + ", IsDecorator: " + BLRealTimeCinemasLibrary.IsDecorator(id) + ".");
                break;
        }
    }

    /// <summary>
    /// Tree-only tick overload. A non-null delegate clears the full-signature and property tick
    /// delegates for the ID.
    /// </summary>
    public override void SetTickForward(int id, global::Behave.Runtime.TickForwardShort tick)
    {
        switch (id)
        {
            case 1: this.ATFSFollowSpline = tick; if (tick != null) { this.ATFFollowSpline = null; } if (tick != null) { this.ATFPFollowSpline = null; } return;
            case 2: this.ATFSStartDialog = tick; if (tick != null) { this.ATFStartDialog = null; } if (tick != null) { this.ATFPStartDialog = null; } return;
            case 3: this.ATFSLookAtTarget = tick; if (tick != null) { this.ATFLookAtTarget = null; } if (tick != null) { this.ATFPLookAtTarget = null; } return;
            case 4: this.ATFSWait = tick; if (tick != null) { this.ATFWait = null; } if (tick != null) { this.ATFPWait = null; } return;
            case 5: this.ATFSSendMessageToActor = tick; if (tick != null) { this.ATFSendMessageToActor = null; } if (tick != null) { this.ATFPSendMessageToActor = null; } return;
            case 6: this.ATFSEndScene = tick; if (tick != null) { this.ATFEndScene = null; } if (tick != null) { this.ATFPEndScene = null; } return;
            case 9: this.ATFSPlayAudio = tick; if (tick != null) { this.ATFPlayAudio = null; } if (tick != null) { this.ATFPPlayAudio = null; } return;
            case 10: this.ATFSActivateCamera = tick; if (tick != null) { this.ATFActivateCamera = null; } if (tick != null) { this.ATFPActivateCamera = null; } return;
            case 11: this.ATFSTransitionCamera = tick; if (tick != null) { this.ATFTransitionCamera = null; } if (tick != null) { this.ATFPTransitionCamera = null; } return;
            case 12: this.ATFSStopAudio = tick; if (tick != null) { this.ATFStopAudio = null; } if (tick != null) { this.ATFPStopAudio = null; } return;
            default:
                Resources.LogError("Unable to register tick forward for ID " + id + " - IsAction: " + BLRealTimeCinemasLibrary.IsAction(id) + ", IsDecorator: " + BLRealTimeCinemasLibrary.IsDecorator(id) + ".");
                break;
        }
    }

    /// <summary>
    /// Tree-only reset overload. A non-null delegate clears the full-signature and property reset
    /// delegates for the ID.
    /// </summary>
    public override void SetResetForward(int id, global::Behave.Runtime.ResetForwardShort reset)
    {
        switch (id)
        {
            case 1: this.ARFSFollowSpline = reset; if (reset != null) { this.ARFFollowSpline = null; } if (reset != null) { this.ARFPFollowSpline = null; } return;
            case 2: this.ARFSStartDialog = reset; if (reset != null) { this.ARFStartDialog = null; } if (reset != null) { this.ARFPStartDialog = null; } return;
            case 3: this.ARFSLookAtTarget = reset; if (reset != null) { this.ARFLookAtTarget = null; } if (reset != null) { this.ARFPLookAtTarget = null; } return;
            case 4: this.ARFSWait = reset; if (reset != null) { this.ARFWait = null; } if (reset != null) { this.ARFPWait = null; } return;
            case 5: this.ARFSSendMessageToActor = reset; if (reset != null) { this.ARFSendMessageToActor = null; } if (reset != null) { this.ARFPSendMessageToActor = null; } return;
            case 6: this.ARFSEndScene = reset; if (reset != null) { this.ARFEndScene = null; } if (reset != null) { this.ARFPEndScene = null; } return;
            case 9: this.ARFSPlayAudio = reset; if (reset != null) { this.ARFPlayAudio = null; } if (reset != null) { this.ARFPPlayAudio = null; } return;
            case 10: this.ARFSActivateCamera = reset; if (reset != null) { this.ARFActivateCamera = null; } if (reset != null) { this.ARFPActivateCamera = null; } return;
            case 11: this.ARFSTransitionCamera = reset; if (reset != null) { this.ARFTransitionCamera = null; } if (reset != null) { this.ARFPTransitionCamera = null; } return;
            case 12: this.ARFSStopAudio = reset; if (reset != null) { this.ARFStopAudio = null; } if (reset != null) { this.ARFPStopAudio = null; } return;
            default:
                Resources.LogError("Unable to register reset forward for ID " + id + " - IsAction: " + BLRealTimeCinemasLibrary.IsAction(id) + ", IsDecorator: " + BLRealTimeCinemasLibrary.IsDecorator(id) + ".");
                break;
        }
    }

    /// <summary>
    /// Property tick overload for zero-argument delegates such as a property getter. A non-null
    /// delegate clears the full-signature and Tree-only tick delegates.
    /// </summary>
    public override void SetTickForward(int id, global::Behave.Runtime.TickForwardProperty tick)
    {
        switch (id)
        {
            case 1: this.ATFPFollowSpline = tick; if (tick != null) { this.ATFFollowSpline = null; } if (tick != null) { this.ATFSFollowSpline = null; } return;
            case 2: this.ATFPStartDialog = tick; if (tick != null) { this.ATFStartDialog = null; } if (tick != null) { this.ATFSStartDialog = null; } return;
            case 3: this.ATFPLookAtTarget = tick; if (tick != null) { this.ATFLookAtTarget = null; } if (tick != null) { this.ATFSLookAtTarget = null; } return;
            case 4: this.ATFPWait = tick; if (tick != null) { this.ATFWait = null; } if (tick != null) { this.ATFSWait = null; } return;
            case 5: this.ATFPSendMessageToActor = tick; if (tick != null) { this.ATFSendMessageToActor = null; } if (tick != null) { this.ATFSSendMessageToActor = null; } return;
            case 6: this.ATFPEndScene = tick; if (tick != null) { this.ATFEndScene = null; } if (tick != null) { this.ATFSEndScene = null; } return;
            case 9: this.ATFPPlayAudio = tick; if (tick != null) { this.ATFPlayAudio = null; } if (tick != null) { this.ATFSPlayAudio = null; } return;
            case 10: this.ATFPActivateCamera = tick; if (tick != null) { this.ATFActivateCamera = null; } if (tick != null) { this.ATFSActivateCamera = null; } return;
            case 11: this.ATFPTransitionCamera = tick; if (tick != null) { this.ATFTransitionCamera = null; } if (tick != null) { this.ATFSTransitionCamera = null; } return;
            case 12: this.ATFPStopAudio = tick; if (tick != null) { this.ATFStopAudio = null; } if (tick != null) { this.ATFSStopAudio = null; } return;
            default:
                Resources.LogError("Unable to register tick forward for ID " + id + " - IsAction: " + BLRealTimeCinemasLibrary.IsAction(id) + ", IsDecorator: " + BLRealTimeCinemasLibrary.IsDecorator(id) + ".");
                break;
        }
    }

    /// <summary>
    /// Property reset overload for delegates taking a BehaveResult, such as a property setter. A
    /// non-null delegate clears the other two reset variants. ResetAgent always hands these
    /// delegates BehaveResult.Success.
    /// </summary>
    public override void SetResetForward(int id, global::Behave.Runtime.ResetForwardProperty reset)
    {
        switch (id)
        {
            case 1: this.ARFPFollowSpline = reset; if (reset != null) { this.ARFFollowSpline = null; } if (reset != null) { this.ARFSFollowSpline = null; } return;
            case 2: this.ARFPStartDialog = reset; if (reset != null) { this.ARFStartDialog = null; } if (reset != null) { this.ARFSStartDialog = null; } return;
            case 3: this.ARFPLookAtTarget = reset; if (reset != null) { this.ARFLookAtTarget = null; } if (reset != null) { this.ARFSLookAtTarget = null; } return;
            case 4: this.ARFPWait = reset; if (reset != null) { this.ARFWait = null; } if (reset != null) { this.ARFSWait = null; } return;
            case 5: this.ARFPSendMessageToActor = reset; if (reset != null) { this.ARFSendMessageToActor = null; } if (reset != null) { this.ARFSSendMessageToActor = null; } return;
            case 6: this.ARFPEndScene = reset; if (reset != null) { this.ARFEndScene = null; } if (reset != null) { this.ARFSEndScene = null; } return;
            case 9: this.ARFPPlayAudio = reset; if (reset != null) { this.ARFPlayAudio = null; } if (reset != null) { this.ARFSPlayAudio = null; } return;
            case 10: this.ARFPActivateCamera = reset; if (reset != null) { this.ARFActivateCamera = null; } if (reset != null) { this.ARFSActivateCamera = null; } return;
            case 11: this.ARFPTransitionCamera = reset; if (reset != null) { this.ARFTransitionCamera = null; } if (reset != null) { this.ARFSTransitionCamera = null; } return;
            case 12: this.ARFPStopAudio = reset; if (reset != null) { this.ARFStopAudio = null; } if (reset != null) { this.ARFSStopAudio = null; } return;
            default:
                Resources.LogError("Unable to register reset forward for ID " + id + " - IsAction: " + BLRealTimeCinemasLibrary.IsAction(id) + ", IsDecorator: " + BLRealTimeCinemasLibrary.IsDecorator(id) + ".");
                break;
        }
    }

    /// <summary>
    /// Registers forwards found by name on target, once per action ID in the order 1, 2, 3, 4, 5,
    /// 6, 9, 10, 11, 12. For each action it looks for public instance
    /// Init/Tick/Reset&lt;Name&gt;Action methods, first with the full parameter list and otherwise
    /// with a single Tree parameter. It then uses a public BehaveResult property &lt;Name&gt;Action
    /// to supply a tick or reset forward that is still missing. Each delegate found is bound to
    /// target and passed to the matching Set*Forward overload.
    /// </summary>
    public override void ReflectForwards(object target)
    {
        // A null target registers nothing, and any forwards already set stay as they are.
        if (target != null)
        {
            // Lookups use the runtime type, so public members declared on a derived class of the
            // agent are found.
            System.Type type_target = target.GetType();
            System.Reflection.MethodInfo mAif;
            System.Reflection.MethodInfo mAtf;
            System.Reflection.MethodInfo mArf;
            System.Reflection.PropertyInfo pAtfp;
            // The *pasPresent flags record that the Tree-only method form was found, and
            // atfpPresent and arfpPresent record that the property getter or setter was used.
            // Together they choose which delegate type is created below, and they are cleared
            // again before each next action.
            bool ifpasPresent = false;
            bool atfpasPresent = false;
            bool arfpasPresent = false;
            bool atfpPresent = false;
            bool arfpPresent = false;
            // Full form first: Init<Name>Action(Tree, string, float, IAgent, object).
            mAif = type_target.GetMethod("InitFollowSplineAction", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.InvokeMethod, null, new System.Type[] { typeof(global::Behave.Runtime.Tree), typeof(string), typeof(float), typeof(IAgent), typeof(object) }, null);
            // A method with the right name and parameters but a return type other than
            // BehaveResult is discarded, as if it were absent.
            if (mAif == null || mAif.ReturnType != typeof(BehaveResult)) { mAif = null; }
            mAtf = type_target.GetMethod("TickFollowSplineAction", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.InvokeMethod, null, new System.Type[] { typeof(global::Behave.Runtime.Tree), typeof(string), typeof(float), typeof(IAgent), typeof(object) }, null);
            if (mAtf == null || mAtf.ReturnType != typeof(BehaveResult)) { mAtf = null; }
            mArf = type_target.GetMethod("ResetFollowSplineAction", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.InvokeMethod, null, new System.Type[] { typeof(global::Behave.Runtime.Tree), typeof(string), typeof(float), typeof(IAgent), typeof(object) }, null);
            // Reset methods must return void to be kept.
            if (mArf == null || mArf.ReturnType != typeof(void)) { mArf = null; }
            // The Tree-only form is tried only when the full form was not kept, so if a type has
            // both, the full one wins.
            if (mAif == null) { mAif = type_target.GetMethod("InitFollowSplineAction", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.InvokeMethod, null, new System.Type[] { typeof(global::Behave.Runtime.Tree) }, null); if (mAif == null || mAif.ReturnType != typeof(BehaveResult)) { mAif = null; } ifpasPresent = mAif != null; }
            if (mAtf == null) { mAtf = type_target.GetMethod("TickFollowSplineAction", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.InvokeMethod, null, new System.Type[] { typeof(global::Behave.Runtime.Tree) }, null); if (mAtf == null || mAtf.ReturnType != typeof(BehaveResult)) { mAtf = null; } atfpasPresent = mAtf != null; }
            if (mArf == null) { mArf = type_target.GetMethod("ResetFollowSplineAction", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.InvokeMethod, null, new System.Type[] { typeof(global::Behave.Runtime.Tree) }, null); if (mArf == null || mArf.ReturnType != typeof(void)) { mArf = null; } arfpasPresent = mArf != null; }
            // Looks for a public instance property named FollowSplineAction whose type is
            // BehaveResult and which takes no index parameters.
            pAtfp = type_target.GetProperty("FollowSplineAction", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.InvokeMethod, null, typeof(BehaveResult), new System.Type[] {  }, null);
            if (pAtfp != null)
            {
                // The getter is used only when neither tick method form was found. A property
                // never supplies an init forward.
                if (mAtf == null) { mAtf = pAtfp.GetGetMethod(); atfpPresent = true; }
                // The setter is used only when no reset method was found. GetSetMethod returns
                // null for a property without a public setter; then arfpPresent is still set to
                // true, but mArf stays null and no reset forward is registered.
                if (mArf == null) { mArf = pAtfp.GetSetMethod(); arfpPresent = true; }
            }

            // Registration goes through the Set*Forward overloads, so other variants already
            // stored for ID 1 are cleared. A kind with nothing found leaves any earlier forward of
            // that kind untouched.
            if (mAif != null) { if (ifpasPresent) { SetInitForward(1, (TickForwardShort)System.Delegate.CreateDelegate(typeof(TickForwardShort), target, mAif)); } else { SetInitForward(1, (TickForward)System.Delegate.CreateDelegate(typeof(TickForward), target, mAif)); } }
            // Example: if the target exposes only a public BehaveResult FollowSplineAction { get;
            // set; }, then ATFPFollowSpline becomes the getter and ARFPFollowSpline the setter.
            // TickAgent case 1 returns the property's value, and ResetAgent case 1 assigns Success
            // to it.
            if (mAtf != null) { if (atfpPresent) { SetTickForward(1, (TickForwardProperty)System.Delegate.CreateDelegate(typeof(TickForwardProperty), target, mAtf)); } else if (atfpasPresent) { SetTickForward(1, (TickForwardShort)System.Delegate.CreateDelegate(typeof(TickForwardShort), target, mAtf)); } else { SetTickForward(1, (TickForward)System.Delegate.CreateDelegate(typeof(TickForward), target, mAtf)); } }
            if (mArf != null) { if (arfpPresent) { SetResetForward(1, (ResetForwardProperty)System.Delegate.CreateDelegate(typeof(ResetForwardProperty), target, mArf)); } else if (arfpasPresent) { SetResetForward(1, (ResetForwardShort)System.Delegate.CreateDelegate(typeof(ResetForwardShort), target, mArf)); } else { SetResetForward(1, (ResetForward)System.Delegate.CreateDelegate(typeof(ResetForward), target, mArf)); } }
            // The flags are cleared so that findings for ID 1 do not pick the delegate type for ID
            // 2.
            ifpasPresent = false;
            atfpasPresent = false;
            arfpasPresent = false;
            atfpPresent = false;
            arfpPresent = false;
            // StartDialog lookup, registered as ID 2, with the same order: full form, Tree-only
            // form, then property.
            mAif = type_target.GetMethod("InitStartDialogAction", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.InvokeMethod, null, new System.Type[] { typeof(global::Behave.Runtime.Tree), typeof(string), typeof(float), typeof(IAgent), typeof(object) }, null);
            if (mAif == null || mAif.ReturnType != typeof(BehaveResult)) { mAif = null; }
            mAtf = type_target.GetMethod("TickStartDialogAction", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.InvokeMethod, null, new System.Type[] { typeof(global::Behave.Runtime.Tree), typeof(string), typeof(float), typeof(IAgent), typeof(object) }, null);
            if (mAtf == null || mAtf.ReturnType != typeof(BehaveResult)) { mAtf = null; }
            mArf = type_target.GetMethod("ResetStartDialogAction", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.InvokeMethod, null, new System.Type[] { typeof(global::Behave.Runtime.Tree), typeof(string), typeof(float), typeof(IAgent), typeof(object) }, null);
            if (mArf == null || mArf.ReturnType != typeof(void)) { mArf = null; }
            if (mAif == null) { mAif = type_target.GetMethod("InitStartDialogAction", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.InvokeMethod, null, new System.Type[] { typeof(global::Behave.Runtime.Tree) }, null); if (mAif == null || mAif.ReturnType != typeof(BehaveResult)) { mAif = null; } ifpasPresent = mAif != null; }
            if (mAtf == null) { mAtf = type_target.GetMethod("TickStartDialogAction", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.InvokeMethod, null, new System.Type[] { typeof(global::Behave.Runtime.Tree) }, null); if (mAtf == null || mAtf.ReturnType != typeof(BehaveResult)) { mAtf = null; } atfpasPresent = mAtf != null; }
            if (mArf == null) { mArf = type_target.GetMethod("ResetStartDialogAction", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.InvokeMethod, null, new System.Type[] { typeof(global::Behave.Runtime.Tree) }, null); if (mArf == null || mArf.ReturnType != typeof(void)) { mArf = null; } arfpasPresent = mArf != null; }
            pAtfp = type_target.GetProperty("StartDialogAction", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.InvokeMethod, null, typeof(BehaveResult), new System.Type[] {  }, null);
            if (pAtfp != null)
            {
                if (mAtf == null) { mAtf = pAtfp.GetGetMethod(); atfpPresent = true; }
                if (mArf == null) { mArf = pAtfp.GetSetMethod(); arfpPresent = true; }
            }

            if (mAif != null) { if (ifpasPresent) { SetInitForward(2, (TickForwardShort)System.Delegate.CreateDelegate(typeof(TickForwardShort), target, mAif)); } else { SetInitForward(2, (TickForward)System.Delegate.CreateDelegate(typeof(TickForward), target, mAif)); } }
            if (mAtf != null) { if (atfpPresent) { SetTickForward(2, (TickForwardProperty)System.Delegate.CreateDelegate(typeof(TickForwardProperty), target, mAtf)); } else if (atfpasPresent) { SetTickForward(2, (TickForwardShort)System.Delegate.CreateDelegate(typeof(TickForwardShort), target, mAtf)); } else { SetTickForward(2, (TickForward)System.Delegate.CreateDelegate(typeof(TickForward), target, mAtf)); } }
            if (mArf != null) { if (arfpPresent) { SetResetForward(2, (ResetForwardProperty)System.Delegate.CreateDelegate(typeof(ResetForwardProperty), target, mArf)); } else if (arfpasPresent) { SetResetForward(2, (ResetForwardShort)System.Delegate.CreateDelegate(typeof(ResetForwardShort), target, mArf)); } else { SetResetForward(2, (ResetForward)System.Delegate.CreateDelegate(typeof(ResetForward), target, mArf)); } }
            ifpasPresent = false;
            atfpasPresent = false;
            arfpasPresent = false;
            atfpPresent = false;
            arfpPresent = false;
            // LookAtTarget lookup, registered as ID 3.
            mAif = type_target.GetMethod("InitLookAtTargetAction", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.InvokeMethod, null, new System.Type[] { typeof(global::Behave.Runtime.Tree), typeof(string), typeof(float), typeof(IAgent), typeof(object) }, null);
            if (mAif == null || mAif.ReturnType != typeof(BehaveResult)) { mAif = null; }
            mAtf = type_target.GetMethod("TickLookAtTargetAction", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.InvokeMethod, null, new System.Type[] { typeof(global::Behave.Runtime.Tree), typeof(string), typeof(float), typeof(IAgent), typeof(object) }, null);
            if (mAtf == null || mAtf.ReturnType != typeof(BehaveResult)) { mAtf = null; }
            mArf = type_target.GetMethod("ResetLookAtTargetAction", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.InvokeMethod, null, new System.Type[] { typeof(global::Behave.Runtime.Tree), typeof(string), typeof(float), typeof(IAgent), typeof(object) }, null);
            if (mArf == null || mArf.ReturnType != typeof(void)) { mArf = null; }
            if (mAif == null) { mAif = type_target.GetMethod("InitLookAtTargetAction", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.InvokeMethod, null, new System.Type[] { typeof(global::Behave.Runtime.Tree) }, null); if (mAif == null || mAif.ReturnType != typeof(BehaveResult)) { mAif = null; } ifpasPresent = mAif != null; }
            if (mAtf == null) { mAtf = type_target.GetMethod("TickLookAtTargetAction", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.InvokeMethod, null, new System.Type[] { typeof(global::Behave.Runtime.Tree) }, null); if (mAtf == null || mAtf.ReturnType != typeof(BehaveResult)) { mAtf = null; } atfpasPresent = mAtf != null; }
            if (mArf == null) { mArf = type_target.GetMethod("ResetLookAtTargetAction", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.InvokeMethod, null, new System.Type[] { typeof(global::Behave.Runtime.Tree) }, null); if (mArf == null || mArf.ReturnType != typeof(void)) { mArf = null; } arfpasPresent = mArf != null; }
            pAtfp = type_target.GetProperty("LookAtTargetAction", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.InvokeMethod, null, typeof(BehaveResult), new System.Type[] {  }, null);
            if (pAtfp != null)
            {
                if (mAtf == null) { mAtf = pAtfp.GetGetMethod(); atfpPresent = true; }
                if (mArf == null) { mArf = pAtfp.GetSetMethod(); arfpPresent = true; }
            }

            if (mAif != null) { if (ifpasPresent) { SetInitForward(3, (TickForwardShort)System.Delegate.CreateDelegate(typeof(TickForwardShort), target, mAif)); } else { SetInitForward(3, (TickForward)System.Delegate.CreateDelegate(typeof(TickForward), target, mAif)); } }
            if (mAtf != null) { if (atfpPresent) { SetTickForward(3, (TickForwardProperty)System.Delegate.CreateDelegate(typeof(TickForwardProperty), target, mAtf)); } else if (atfpasPresent) { SetTickForward(3, (TickForwardShort)System.Delegate.CreateDelegate(typeof(TickForwardShort), target, mAtf)); } else { SetTickForward(3, (TickForward)System.Delegate.CreateDelegate(typeof(TickForward), target, mAtf)); } }
            if (mArf != null) { if (arfpPresent) { SetResetForward(3, (ResetForwardProperty)System.Delegate.CreateDelegate(typeof(ResetForwardProperty), target, mArf)); } else if (arfpasPresent) { SetResetForward(3, (ResetForwardShort)System.Delegate.CreateDelegate(typeof(ResetForwardShort), target, mArf)); } else { SetResetForward(3, (ResetForward)System.Delegate.CreateDelegate(typeof(ResetForward), target, mArf)); } }
            ifpasPresent = false;
            atfpasPresent = false;
            arfpasPresent = false;
            atfpPresent = false;
            arfpPresent = false;
            // Wait lookup, registered as ID 4.
            mAif = type_target.GetMethod("InitWaitAction", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.InvokeMethod, null, new System.Type[] { typeof(global::Behave.Runtime.Tree), typeof(string), typeof(float), typeof(IAgent), typeof(object) }, null);
            if (mAif == null || mAif.ReturnType != typeof(BehaveResult)) { mAif = null; }
            mAtf = type_target.GetMethod("TickWaitAction", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.InvokeMethod, null, new System.Type[] { typeof(global::Behave.Runtime.Tree), typeof(string), typeof(float), typeof(IAgent), typeof(object) }, null);
            if (mAtf == null || mAtf.ReturnType != typeof(BehaveResult)) { mAtf = null; }
            mArf = type_target.GetMethod("ResetWaitAction", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.InvokeMethod, null, new System.Type[] { typeof(global::Behave.Runtime.Tree), typeof(string), typeof(float), typeof(IAgent), typeof(object) }, null);
            if (mArf == null || mArf.ReturnType != typeof(void)) { mArf = null; }
            if (mAif == null) { mAif = type_target.GetMethod("InitWaitAction", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.InvokeMethod, null, new System.Type[] { typeof(global::Behave.Runtime.Tree) }, null); if (mAif == null || mAif.ReturnType != typeof(BehaveResult)) { mAif = null; } ifpasPresent = mAif != null; }
            if (mAtf == null) { mAtf = type_target.GetMethod("TickWaitAction", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.InvokeMethod, null, new System.Type[] { typeof(global::Behave.Runtime.Tree) }, null); if (mAtf == null || mAtf.ReturnType != typeof(BehaveResult)) { mAtf = null; } atfpasPresent = mAtf != null; }
            if (mArf == null) { mArf = type_target.GetMethod("ResetWaitAction", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.InvokeMethod, null, new System.Type[] { typeof(global::Behave.Runtime.Tree) }, null); if (mArf == null || mArf.ReturnType != typeof(void)) { mArf = null; } arfpasPresent = mArf != null; }
            pAtfp = type_target.GetProperty("WaitAction", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.InvokeMethod, null, typeof(BehaveResult), new System.Type[] {  }, null);
            if (pAtfp != null)
            {
                if (mAtf == null) { mAtf = pAtfp.GetGetMethod(); atfpPresent = true; }
                if (mArf == null) { mArf = pAtfp.GetSetMethod(); arfpPresent = true; }
            }

            if (mAif != null) { if (ifpasPresent) { SetInitForward(4, (TickForwardShort)System.Delegate.CreateDelegate(typeof(TickForwardShort), target, mAif)); } else { SetInitForward(4, (TickForward)System.Delegate.CreateDelegate(typeof(TickForward), target, mAif)); } }
            if (mAtf != null) { if (atfpPresent) { SetTickForward(4, (TickForwardProperty)System.Delegate.CreateDelegate(typeof(TickForwardProperty), target, mAtf)); } else if (atfpasPresent) { SetTickForward(4, (TickForwardShort)System.Delegate.CreateDelegate(typeof(TickForwardShort), target, mAtf)); } else { SetTickForward(4, (TickForward)System.Delegate.CreateDelegate(typeof(TickForward), target, mAtf)); } }
            if (mArf != null) { if (arfpPresent) { SetResetForward(4, (ResetForwardProperty)System.Delegate.CreateDelegate(typeof(ResetForwardProperty), target, mArf)); } else if (arfpasPresent) { SetResetForward(4, (ResetForwardShort)System.Delegate.CreateDelegate(typeof(ResetForwardShort), target, mArf)); } else { SetResetForward(4, (ResetForward)System.Delegate.CreateDelegate(typeof(ResetForward), target, mArf)); } }
            ifpasPresent = false;
            atfpasPresent = false;
            arfpasPresent = false;
            atfpPresent = false;
            arfpPresent = false;
            // SendMessageToActor lookup, registered as ID 5.
            mAif = type_target.GetMethod("InitSendMessageToActorAction", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.InvokeMethod, null, new System.Type[] { typeof(global::Behave.Runtime.Tree), typeof(string), typeof(float), typeof(IAgent), typeof(object) }, null);
            if (mAif == null || mAif.ReturnType != typeof(BehaveResult)) { mAif = null; }
            mAtf = type_target.GetMethod("TickSendMessageToActorAction", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.InvokeMethod, null, new System.Type[] { typeof(global::Behave.Runtime.Tree), typeof(string), typeof(float), typeof(IAgent), typeof(object) }, null);
            if (mAtf == null || mAtf.ReturnType != typeof(BehaveResult)) { mAtf = null; }
            mArf = type_target.GetMethod("ResetSendMessageToActorAction", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.InvokeMethod, null, new System.Type[] { typeof(global::Behave.Runtime.Tree), typeof(string), typeof(float), typeof(IAgent), typeof(object) }, null);
            if (mArf == null || mArf.ReturnType != typeof(void)) { mArf = null; }
            if (mAif == null) { mAif = type_target.GetMethod("InitSendMessageToActorAction", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.InvokeMethod, null, new System.Type[] { typeof(global::Behave.Runtime.Tree) }, null); if (mAif == null || mAif.ReturnType != typeof(BehaveResult)) { mAif = null; } ifpasPresent = mAif != null; }
            if (mAtf == null) { mAtf = type_target.GetMethod("TickSendMessageToActorAction", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.InvokeMethod, null, new System.Type[] { typeof(global::Behave.Runtime.Tree) }, null); if (mAtf == null || mAtf.ReturnType != typeof(BehaveResult)) { mAtf = null; } atfpasPresent = mAtf != null; }
            if (mArf == null) { mArf = type_target.GetMethod("ResetSendMessageToActorAction", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.InvokeMethod, null, new System.Type[] { typeof(global::Behave.Runtime.Tree) }, null); if (mArf == null || mArf.ReturnType != typeof(void)) { mArf = null; } arfpasPresent = mArf != null; }
            pAtfp = type_target.GetProperty("SendMessageToActorAction", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.InvokeMethod, null, typeof(BehaveResult), new System.Type[] {  }, null);
            if (pAtfp != null)
            {
                if (mAtf == null) { mAtf = pAtfp.GetGetMethod(); atfpPresent = true; }
                if (mArf == null) { mArf = pAtfp.GetSetMethod(); arfpPresent = true; }
            }

            if (mAif != null) { if (ifpasPresent) { SetInitForward(5, (TickForwardShort)System.Delegate.CreateDelegate(typeof(TickForwardShort), target, mAif)); } else { SetInitForward(5, (TickForward)System.Delegate.CreateDelegate(typeof(TickForward), target, mAif)); } }
            if (mAtf != null) { if (atfpPresent) { SetTickForward(5, (TickForwardProperty)System.Delegate.CreateDelegate(typeof(TickForwardProperty), target, mAtf)); } else if (atfpasPresent) { SetTickForward(5, (TickForwardShort)System.Delegate.CreateDelegate(typeof(TickForwardShort), target, mAtf)); } else { SetTickForward(5, (TickForward)System.Delegate.CreateDelegate(typeof(TickForward), target, mAtf)); } }
            if (mArf != null) { if (arfpPresent) { SetResetForward(5, (ResetForwardProperty)System.Delegate.CreateDelegate(typeof(ResetForwardProperty), target, mArf)); } else if (arfpasPresent) { SetResetForward(5, (ResetForwardShort)System.Delegate.CreateDelegate(typeof(ResetForwardShort), target, mArf)); } else { SetResetForward(5, (ResetForward)System.Delegate.CreateDelegate(typeof(ResetForward), target, mArf)); } }
            ifpasPresent = false;
            atfpasPresent = false;
            arfpasPresent = false;
            atfpPresent = false;
            arfpPresent = false;
            // EndScene lookup, registered as ID 6.
            mAif = type_target.GetMethod("InitEndSceneAction", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.InvokeMethod, null, new System.Type[] { typeof(global::Behave.Runtime.Tree), typeof(string), typeof(float), typeof(IAgent), typeof(object) }, null);
            if (mAif == null || mAif.ReturnType != typeof(BehaveResult)) { mAif = null; }
            mAtf = type_target.GetMethod("TickEndSceneAction", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.InvokeMethod, null, new System.Type[] { typeof(global::Behave.Runtime.Tree), typeof(string), typeof(float), typeof(IAgent), typeof(object) }, null);
            if (mAtf == null || mAtf.ReturnType != typeof(BehaveResult)) { mAtf = null; }
            mArf = type_target.GetMethod("ResetEndSceneAction", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.InvokeMethod, null, new System.Type[] { typeof(global::Behave.Runtime.Tree), typeof(string), typeof(float), typeof(IAgent), typeof(object) }, null);
            if (mArf == null || mArf.ReturnType != typeof(void)) { mArf = null; }
            if (mAif == null) { mAif = type_target.GetMethod("InitEndSceneAction", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.InvokeMethod, null, new System.Type[] { typeof(global::Behave.Runtime.Tree) }, null); if (mAif == null || mAif.ReturnType != typeof(BehaveResult)) { mAif = null; } ifpasPresent = mAif != null; }
            if (mAtf == null) { mAtf = type_target.GetMethod("TickEndSceneAction", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.InvokeMethod, null, new System.Type[] { typeof(global::Behave.Runtime.Tree) }, null); if (mAtf == null || mAtf.ReturnType != typeof(BehaveResult)) { mAtf = null; } atfpasPresent = mAtf != null; }
            if (mArf == null) { mArf = type_target.GetMethod("ResetEndSceneAction", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.InvokeMethod, null, new System.Type[] { typeof(global::Behave.Runtime.Tree) }, null); if (mArf == null || mArf.ReturnType != typeof(void)) { mArf = null; } arfpasPresent = mArf != null; }
            pAtfp = type_target.GetProperty("EndSceneAction", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.InvokeMethod, null, typeof(BehaveResult), new System.Type[] {  }, null);
            if (pAtfp != null)
            {
                if (mAtf == null) { mAtf = pAtfp.GetGetMethod(); atfpPresent = true; }
                if (mArf == null) { mArf = pAtfp.GetSetMethod(); arfpPresent = true; }
            }

            if (mAif != null) { if (ifpasPresent) { SetInitForward(6, (TickForwardShort)System.Delegate.CreateDelegate(typeof(TickForwardShort), target, mAif)); } else { SetInitForward(6, (TickForward)System.Delegate.CreateDelegate(typeof(TickForward), target, mAif)); } }
            if (mAtf != null) { if (atfpPresent) { SetTickForward(6, (TickForwardProperty)System.Delegate.CreateDelegate(typeof(TickForwardProperty), target, mAtf)); } else if (atfpasPresent) { SetTickForward(6, (TickForwardShort)System.Delegate.CreateDelegate(typeof(TickForwardShort), target, mAtf)); } else { SetTickForward(6, (TickForward)System.Delegate.CreateDelegate(typeof(TickForward), target, mAtf)); } }
            if (mArf != null) { if (arfpPresent) { SetResetForward(6, (ResetForwardProperty)System.Delegate.CreateDelegate(typeof(ResetForwardProperty), target, mArf)); } else if (arfpasPresent) { SetResetForward(6, (ResetForwardShort)System.Delegate.CreateDelegate(typeof(ResetForwardShort), target, mArf)); } else { SetResetForward(6, (ResetForward)System.Delegate.CreateDelegate(typeof(ResetForward), target, mArf)); } }
            ifpasPresent = false;
            atfpasPresent = false;
            arfpasPresent = false;
            atfpPresent = false;
            arfpPresent = false;
            // PlayAudio lookup, registered as ID 9. IDs 7 and 8 have no lookup.
            mAif = type_target.GetMethod("InitPlayAudioAction", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.InvokeMethod, null, new System.Type[] { typeof(global::Behave.Runtime.Tree), typeof(string), typeof(float), typeof(IAgent), typeof(object) }, null);
            if (mAif == null || mAif.ReturnType != typeof(BehaveResult)) { mAif = null; }
            mAtf = type_target.GetMethod("TickPlayAudioAction", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.InvokeMethod, null, new System.Type[] { typeof(global::Behave.Runtime.Tree), typeof(string), typeof(float), typeof(IAgent), typeof(object) }, null);
            if (mAtf == null || mAtf.ReturnType != typeof(BehaveResult)) { mAtf = null; }
            mArf = type_target.GetMethod("ResetPlayAudioAction", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.InvokeMethod, null, new System.Type[] { typeof(global::Behave.Runtime.Tree), typeof(string), typeof(float), typeof(IAgent), typeof(object) }, null);
            if (mArf == null || mArf.ReturnType != typeof(void)) { mArf = null; }
            if (mAif == null) { mAif = type_target.GetMethod("InitPlayAudioAction", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.InvokeMethod, null, new System.Type[] { typeof(global::Behave.Runtime.Tree) }, null); if (mAif == null || mAif.ReturnType != typeof(BehaveResult)) { mAif = null; } ifpasPresent = mAif != null; }
            if (mAtf == null) { mAtf = type_target.GetMethod("TickPlayAudioAction", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.InvokeMethod, null, new System.Type[] { typeof(global::Behave.Runtime.Tree) }, null); if (mAtf == null || mAtf.ReturnType != typeof(BehaveResult)) { mAtf = null; } atfpasPresent = mAtf != null; }
            if (mArf == null) { mArf = type_target.GetMethod("ResetPlayAudioAction", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.InvokeMethod, null, new System.Type[] { typeof(global::Behave.Runtime.Tree) }, null); if (mArf == null || mArf.ReturnType != typeof(void)) { mArf = null; } arfpasPresent = mArf != null; }
            pAtfp = type_target.GetProperty("PlayAudioAction", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.InvokeMethod, null, typeof(BehaveResult), new System.Type[] {  }, null);
            if (pAtfp != null)
            {
                if (mAtf == null) { mAtf = pAtfp.GetGetMethod(); atfpPresent = true; }
                if (mArf == null) { mArf = pAtfp.GetSetMethod(); arfpPresent = true; }
            }

            if (mAif != null) { if (ifpasPresent) { SetInitForward(9, (TickForwardShort)System.Delegate.CreateDelegate(typeof(TickForwardShort), target, mAif)); } else { SetInitForward(9, (TickForward)System.Delegate.CreateDelegate(typeof(TickForward), target, mAif)); } }
            if (mAtf != null) { if (atfpPresent) { SetTickForward(9, (TickForwardProperty)System.Delegate.CreateDelegate(typeof(TickForwardProperty), target, mAtf)); } else if (atfpasPresent) { SetTickForward(9, (TickForwardShort)System.Delegate.CreateDelegate(typeof(TickForwardShort), target, mAtf)); } else { SetTickForward(9, (TickForward)System.Delegate.CreateDelegate(typeof(TickForward), target, mAtf)); } }
            if (mArf != null) { if (arfpPresent) { SetResetForward(9, (ResetForwardProperty)System.Delegate.CreateDelegate(typeof(ResetForwardProperty), target, mArf)); } else if (arfpasPresent) { SetResetForward(9, (ResetForwardShort)System.Delegate.CreateDelegate(typeof(ResetForwardShort), target, mArf)); } else { SetResetForward(9, (ResetForward)System.Delegate.CreateDelegate(typeof(ResetForward), target, mArf)); } }
            ifpasPresent = false;
            atfpasPresent = false;
            arfpasPresent = false;
            atfpPresent = false;
            arfpPresent = false;
            // ActivateCamera lookup, registered as ID 10.
            mAif = type_target.GetMethod("InitActivateCameraAction", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.InvokeMethod, null, new System.Type[] { typeof(global::Behave.Runtime.Tree), typeof(string), typeof(float), typeof(IAgent), typeof(object) }, null);
            if (mAif == null || mAif.ReturnType != typeof(BehaveResult)) { mAif = null; }
            mAtf = type_target.GetMethod("TickActivateCameraAction", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.InvokeMethod, null, new System.Type[] { typeof(global::Behave.Runtime.Tree), typeof(string), typeof(float), typeof(IAgent), typeof(object) }, null);
            if (mAtf == null || mAtf.ReturnType != typeof(BehaveResult)) { mAtf = null; }
            mArf = type_target.GetMethod("ResetActivateCameraAction", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.InvokeMethod, null, new System.Type[] { typeof(global::Behave.Runtime.Tree), typeof(string), typeof(float), typeof(IAgent), typeof(object) }, null);
            if (mArf == null || mArf.ReturnType != typeof(void)) { mArf = null; }
            if (mAif == null) { mAif = type_target.GetMethod("InitActivateCameraAction", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.InvokeMethod, null, new System.Type[] { typeof(global::Behave.Runtime.Tree) }, null); if (mAif == null || mAif.ReturnType != typeof(BehaveResult)) { mAif = null; } ifpasPresent = mAif != null; }
            if (mAtf == null) { mAtf = type_target.GetMethod("TickActivateCameraAction", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.InvokeMethod, null, new System.Type[] { typeof(global::Behave.Runtime.Tree) }, null); if (mAtf == null || mAtf.ReturnType != typeof(BehaveResult)) { mAtf = null; } atfpasPresent = mAtf != null; }
            if (mArf == null) { mArf = type_target.GetMethod("ResetActivateCameraAction", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.InvokeMethod, null, new System.Type[] { typeof(global::Behave.Runtime.Tree) }, null); if (mArf == null || mArf.ReturnType != typeof(void)) { mArf = null; } arfpasPresent = mArf != null; }
            pAtfp = type_target.GetProperty("ActivateCameraAction", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.InvokeMethod, null, typeof(BehaveResult), new System.Type[] {  }, null);
            if (pAtfp != null)
            {
                if (mAtf == null) { mAtf = pAtfp.GetGetMethod(); atfpPresent = true; }
                if (mArf == null) { mArf = pAtfp.GetSetMethod(); arfpPresent = true; }
            }

            if (mAif != null) { if (ifpasPresent) { SetInitForward(10, (TickForwardShort)System.Delegate.CreateDelegate(typeof(TickForwardShort), target, mAif)); } else { SetInitForward(10, (TickForward)System.Delegate.CreateDelegate(typeof(TickForward), target, mAif)); } }
            if (mAtf != null) { if (atfpPresent) { SetTickForward(10, (TickForwardProperty)System.Delegate.CreateDelegate(typeof(TickForwardProperty), target, mAtf)); } else if (atfpasPresent) { SetTickForward(10, (TickForwardShort)System.Delegate.CreateDelegate(typeof(TickForwardShort), target, mAtf)); } else { SetTickForward(10, (TickForward)System.Delegate.CreateDelegate(typeof(TickForward), target, mAtf)); } }
            if (mArf != null) { if (arfpPresent) { SetResetForward(10, (ResetForwardProperty)System.Delegate.CreateDelegate(typeof(ResetForwardProperty), target, mArf)); } else if (arfpasPresent) { SetResetForward(10, (ResetForwardShort)System.Delegate.CreateDelegate(typeof(ResetForwardShort), target, mArf)); } else { SetResetForward(10, (ResetForward)System.Delegate.CreateDelegate(typeof(ResetForward), target, mArf)); } }
            ifpasPresent = false;
            atfpasPresent = false;
            arfpasPresent = false;
            atfpPresent = false;
            arfpPresent = false;
            // TransitionCamera lookup, registered as ID 11.
            mAif = type_target.GetMethod("InitTransitionCameraAction", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.InvokeMethod, null, new System.Type[] { typeof(global::Behave.Runtime.Tree), typeof(string), typeof(float), typeof(IAgent), typeof(object) }, null);
            if (mAif == null || mAif.ReturnType != typeof(BehaveResult)) { mAif = null; }
            mAtf = type_target.GetMethod("TickTransitionCameraAction", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.InvokeMethod, null, new System.Type[] { typeof(global::Behave.Runtime.Tree), typeof(string), typeof(float), typeof(IAgent), typeof(object) }, null);
            if (mAtf == null || mAtf.ReturnType != typeof(BehaveResult)) { mAtf = null; }
            mArf = type_target.GetMethod("ResetTransitionCameraAction", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.InvokeMethod, null, new System.Type[] { typeof(global::Behave.Runtime.Tree), typeof(string), typeof(float), typeof(IAgent), typeof(object) }, null);
            if (mArf == null || mArf.ReturnType != typeof(void)) { mArf = null; }
            if (mAif == null) { mAif = type_target.GetMethod("InitTransitionCameraAction", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.InvokeMethod, null, new System.Type[] { typeof(global::Behave.Runtime.Tree) }, null); if (mAif == null || mAif.ReturnType != typeof(BehaveResult)) { mAif = null; } ifpasPresent = mAif != null; }
            if (mAtf == null) { mAtf = type_target.GetMethod("TickTransitionCameraAction", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.InvokeMethod, null, new System.Type[] { typeof(global::Behave.Runtime.Tree) }, null); if (mAtf == null || mAtf.ReturnType != typeof(BehaveResult)) { mAtf = null; } atfpasPresent = mAtf != null; }
            if (mArf == null) { mArf = type_target.GetMethod("ResetTransitionCameraAction", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.InvokeMethod, null, new System.Type[] { typeof(global::Behave.Runtime.Tree) }, null); if (mArf == null || mArf.ReturnType != typeof(void)) { mArf = null; } arfpasPresent = mArf != null; }
            pAtfp = type_target.GetProperty("TransitionCameraAction", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.InvokeMethod, null, typeof(BehaveResult), new System.Type[] {  }, null);
            if (pAtfp != null)
            {
                if (mAtf == null) { mAtf = pAtfp.GetGetMethod(); atfpPresent = true; }
                if (mArf == null) { mArf = pAtfp.GetSetMethod(); arfpPresent = true; }
            }

            if (mAif != null) { if (ifpasPresent) { SetInitForward(11, (TickForwardShort)System.Delegate.CreateDelegate(typeof(TickForwardShort), target, mAif)); } else { SetInitForward(11, (TickForward)System.Delegate.CreateDelegate(typeof(TickForward), target, mAif)); } }
            if (mAtf != null) { if (atfpPresent) { SetTickForward(11, (TickForwardProperty)System.Delegate.CreateDelegate(typeof(TickForwardProperty), target, mAtf)); } else if (atfpasPresent) { SetTickForward(11, (TickForwardShort)System.Delegate.CreateDelegate(typeof(TickForwardShort), target, mAtf)); } else { SetTickForward(11, (TickForward)System.Delegate.CreateDelegate(typeof(TickForward), target, mAtf)); } }
            if (mArf != null) { if (arfpPresent) { SetResetForward(11, (ResetForwardProperty)System.Delegate.CreateDelegate(typeof(ResetForwardProperty), target, mArf)); } else if (arfpasPresent) { SetResetForward(11, (ResetForwardShort)System.Delegate.CreateDelegate(typeof(ResetForwardShort), target, mArf)); } else { SetResetForward(11, (ResetForward)System.Delegate.CreateDelegate(typeof(ResetForward), target, mArf)); } }
            ifpasPresent = false;
            atfpasPresent = false;
            arfpasPresent = false;
            atfpPresent = false;
            arfpPresent = false;
            // StopAudio lookup, registered as ID 12, the last action reflected.
            mAif = type_target.GetMethod("InitStopAudioAction", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.InvokeMethod, null, new System.Type[] { typeof(global::Behave.Runtime.Tree), typeof(string), typeof(float), typeof(IAgent), typeof(object) }, null);
            if (mAif == null || mAif.ReturnType != typeof(BehaveResult)) { mAif = null; }
            mAtf = type_target.GetMethod("TickStopAudioAction", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.InvokeMethod, null, new System.Type[] { typeof(global::Behave.Runtime.Tree), typeof(string), typeof(float), typeof(IAgent), typeof(object) }, null);
            if (mAtf == null || mAtf.ReturnType != typeof(BehaveResult)) { mAtf = null; }
            mArf = type_target.GetMethod("ResetStopAudioAction", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.InvokeMethod, null, new System.Type[] { typeof(global::Behave.Runtime.Tree), typeof(string), typeof(float), typeof(IAgent), typeof(object) }, null);
            if (mArf == null || mArf.ReturnType != typeof(void)) { mArf = null; }
            if (mAif == null) { mAif = type_target.GetMethod("InitStopAudioAction", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.InvokeMethod, null, new System.Type[] { typeof(global::Behave.Runtime.Tree) }, null); if (mAif == null || mAif.ReturnType != typeof(BehaveResult)) { mAif = null; } ifpasPresent = mAif != null; }
            if (mAtf == null) { mAtf = type_target.GetMethod("TickStopAudioAction", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.InvokeMethod, null, new System.Type[] { typeof(global::Behave.Runtime.Tree) }, null); if (mAtf == null || mAtf.ReturnType != typeof(BehaveResult)) { mAtf = null; } atfpasPresent = mAtf != null; }
            if (mArf == null) { mArf = type_target.GetMethod("ResetStopAudioAction", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.InvokeMethod, null, new System.Type[] { typeof(global::Behave.Runtime.Tree) }, null); if (mArf == null || mArf.ReturnType != typeof(void)) { mArf = null; } arfpasPresent = mArf != null; }
            pAtfp = type_target.GetProperty("StopAudioAction", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.InvokeMethod, null, typeof(BehaveResult), new System.Type[] {  }, null);
            if (pAtfp != null)
            {
                if (mAtf == null) { mAtf = pAtfp.GetGetMethod(); atfpPresent = true; }
                if (mArf == null) { mArf = pAtfp.GetSetMethod(); arfpPresent = true; }
            }

            if (mAif != null) { if (ifpasPresent) { SetInitForward(12, (TickForwardShort)System.Delegate.CreateDelegate(typeof(TickForwardShort), target, mAif)); } else { SetInitForward(12, (TickForward)System.Delegate.CreateDelegate(typeof(TickForward), target, mAif)); } }
            if (mAtf != null) { if (atfpPresent) { SetTickForward(12, (TickForwardProperty)System.Delegate.CreateDelegate(typeof(TickForwardProperty), target, mAtf)); } else if (atfpasPresent) { SetTickForward(12, (TickForwardShort)System.Delegate.CreateDelegate(typeof(TickForwardShort), target, mAtf)); } else { SetTickForward(12, (TickForward)System.Delegate.CreateDelegate(typeof(TickForward), target, mAtf)); } }
            if (mArf != null) { if (arfpPresent) { SetResetForward(12, (ResetForwardProperty)System.Delegate.CreateDelegate(typeof(ResetForwardProperty), target, mArf)); } else if (arfpasPresent) { SetResetForward(12, (ResetForwardShort)System.Delegate.CreateDelegate(typeof(ResetForwardShort), target, mArf)); } else { SetResetForward(12, (ResetForward)System.Delegate.CreateDelegate(typeof(ResetForward), target, mArf)); } }
        }
    }

    /// <summary>
    /// Clears all 80 delegate slots, eight for each of the ten action IDs. Afterwards every
    /// TickAgent and ResetAgent call falls through to agent.Tick and agent.Reset until forwards are
    /// registered again. Node progress such as idx and init fields is not touched.
    /// </summary>
    public override void ResetForwards()
    {
        this.AIFFollowSpline = null;
        this.AIFSFollowSpline = null;
        this.ATFFollowSpline = null;
        this.ATFSFollowSpline = null;
        this.ATFPFollowSpline = null;
        this.ARFFollowSpline = null;
        this.ARFSFollowSpline = null;
        this.ARFPFollowSpline = null;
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
        this.AIFSendMessageToActor = null;
        this.AIFSSendMessageToActor = null;
        this.ATFSendMessageToActor = null;
        this.ATFSSendMessageToActor = null;
        this.ATFPSendMessageToActor = null;
        this.ARFSendMessageToActor = null;
        this.ARFSSendMessageToActor = null;
        this.ARFPSendMessageToActor = null;
        this.AIFEndScene = null;
        this.AIFSEndScene = null;
        this.ATFEndScene = null;
        this.ATFSEndScene = null;
        this.ATFPEndScene = null;
        this.ARFEndScene = null;
        this.ARFSEndScene = null;
        this.ARFPEndScene = null;
        this.AIFPlayAudio = null;
        this.AIFSPlayAudio = null;
        this.ATFPlayAudio = null;
        this.ATFSPlayAudio = null;
        this.ATFPPlayAudio = null;
        this.ARFPlayAudio = null;
        this.ARFSPlayAudio = null;
        this.ARFPPlayAudio = null;
        this.AIFActivateCamera = null;
        this.AIFSActivateCamera = null;
        this.ATFActivateCamera = null;
        this.ATFSActivateCamera = null;
        this.ATFPActivateCamera = null;
        this.ARFActivateCamera = null;
        this.ARFSActivateCamera = null;
        this.ARFPActivateCamera = null;
        this.AIFTransitionCamera = null;
        this.AIFSTransitionCamera = null;
        this.ATFTransitionCamera = null;
        this.ATFSTransitionCamera = null;
        this.ATFPTransitionCamera = null;
        this.ARFTransitionCamera = null;
        this.ARFSTransitionCamera = null;
        this.ARFPTransitionCamera = null;
        this.AIFStopAudio = null;
        this.AIFSStopAudio = null;
        this.ATFStopAudio = null;
        this.ATFSStopAudio = null;
        this.ATFPStopAudio = null;
        this.ARFStopAudio = null;
        this.ARFSStopAudio = null;
        this.ARFPStopAudio = null;
    }

	#region Forwards

    /// <summary>
    /// Slots for ID 1. The AIF fields run only when TickAgent receives init true, the ATF fields
    /// run on every tick, and the ARF fields run on reset. The plain, S and P variants hold the
    /// full-signature, Tree-only and property forms. For each kind, the Set*Forward overloads keep
    /// at most one variant non-null.
    /// </summary>
    private global::Behave.Runtime.TickForward AIFFollowSpline = null;

    private global::Behave.Runtime.TickForwardShort AIFSFollowSpline = null;

    private global::Behave.Runtime.TickForward ATFFollowSpline = null;

    private global::Behave.Runtime.TickForwardShort ATFSFollowSpline = null;

    /// <summary>
    /// Property tick form: takes no arguments and returns BehaveResult.
    /// </summary>
    private global::Behave.Runtime.TickForwardProperty ATFPFollowSpline = null;

    private global::Behave.Runtime.ResetForward ARFFollowSpline = null;

    private global::Behave.Runtime.ResetForwardShort ARFSFollowSpline = null;

    /// <summary>
    /// Property reset form: takes a BehaveResult, which ResetAgent always passes as Success.
    /// </summary>
    private global::Behave.Runtime.ResetForwardProperty ARFPFollowSpline = null;

    /// <summary>
    /// Slots for ID 2, used through leaves Tick1 and Tick34.
    /// </summary>
    private global::Behave.Runtime.TickForward AIFStartDialog = null;

    private global::Behave.Runtime.TickForwardShort AIFSStartDialog = null;

    private global::Behave.Runtime.TickForward ATFStartDialog = null;

    private global::Behave.Runtime.TickForwardShort ATFSStartDialog = null;

    private global::Behave.Runtime.TickForwardProperty ATFPStartDialog = null;

    private global::Behave.Runtime.ResetForward ARFStartDialog = null;

    private global::Behave.Runtime.ResetForwardShort ARFSStartDialog = null;

    private global::Behave.Runtime.ResetForwardProperty ARFPStartDialog = null;

    /// <summary>
    /// Slots for ID 3, used through leaves Tick5, Tick9 and Tick28.
    /// </summary>
    private global::Behave.Runtime.TickForward AIFLookAtTarget = null;

    private global::Behave.Runtime.TickForwardShort AIFSLookAtTarget = null;

    private global::Behave.Runtime.TickForward ATFLookAtTarget = null;

    private global::Behave.Runtime.TickForwardShort ATFSLookAtTarget = null;

    private global::Behave.Runtime.TickForwardProperty ATFPLookAtTarget = null;

    private global::Behave.Runtime.ResetForward ARFLookAtTarget = null;

    private global::Behave.Runtime.ResetForwardShort ARFSLookAtTarget = null;

    private global::Behave.Runtime.ResetForwardProperty ARFPLookAtTarget = null;

    /// <summary>
    /// Slots for ID 4, used through leaves Tick15, Tick27 and Tick35.
    /// </summary>
    private global::Behave.Runtime.TickForward AIFWait = null;

    private global::Behave.Runtime.TickForwardShort AIFSWait = null;

    private global::Behave.Runtime.TickForward ATFWait = null;

    private global::Behave.Runtime.TickForwardShort ATFSWait = null;

    private global::Behave.Runtime.TickForwardProperty ATFPWait = null;

    private global::Behave.Runtime.ResetForward ARFWait = null;

    private global::Behave.Runtime.ResetForwardShort ARFSWait = null;

    private global::Behave.Runtime.ResetForwardProperty ARFPWait = null;

    /// <summary>
    /// Slots for ID 5, shared by ten leaves. One registered forward therefore serves all of them,
    /// and only the string parameter tells the calls apart.
    /// </summary>
    private global::Behave.Runtime.TickForward AIFSendMessageToActor = null;

    private global::Behave.Runtime.TickForwardShort AIFSSendMessageToActor = null;

    private global::Behave.Runtime.TickForward ATFSendMessageToActor = null;

    private global::Behave.Runtime.TickForwardShort ATFSSendMessageToActor = null;

    private global::Behave.Runtime.TickForwardProperty ATFPSendMessageToActor = null;

    private global::Behave.Runtime.ResetForward ARFSendMessageToActor = null;

    private global::Behave.Runtime.ResetForwardShort ARFSSendMessageToActor = null;

    private global::Behave.Runtime.ResetForwardProperty ARFPSendMessageToActor = null;

    /// <summary>
    /// Slots for ID 6, used only through Tick3.
    /// </summary>
    private global::Behave.Runtime.TickForward AIFEndScene = null;

    private global::Behave.Runtime.TickForwardShort AIFSEndScene = null;

    private global::Behave.Runtime.TickForward ATFEndScene = null;

    private global::Behave.Runtime.TickForwardShort ATFSEndScene = null;

    private global::Behave.Runtime.TickForwardProperty ATFPEndScene = null;

    private global::Behave.Runtime.ResetForward ARFEndScene = null;

    private global::Behave.Runtime.ResetForwardShort ARFSEndScene = null;

    private global::Behave.Runtime.ResetForwardProperty ARFPEndScene = null;

    /// <summary>
    /// Slots for ID 9, used through leaves Tick29 and Tick31.
    /// </summary>
    private global::Behave.Runtime.TickForward AIFPlayAudio = null;

    private global::Behave.Runtime.TickForwardShort AIFSPlayAudio = null;

    private global::Behave.Runtime.TickForward ATFPlayAudio = null;

    private global::Behave.Runtime.TickForwardShort ATFSPlayAudio = null;

    private global::Behave.Runtime.TickForwardProperty ATFPPlayAudio = null;

    private global::Behave.Runtime.ResetForward ARFPlayAudio = null;

    private global::Behave.Runtime.ResetForwardShort ARFSPlayAudio = null;

    private global::Behave.Runtime.ResetForwardProperty ARFPPlayAudio = null;

    /// <summary>
    /// Slots for ID 10, used only through Tick21.
    /// </summary>
    private global::Behave.Runtime.TickForward AIFActivateCamera = null;

    private global::Behave.Runtime.TickForwardShort AIFSActivateCamera = null;

    private global::Behave.Runtime.TickForward ATFActivateCamera = null;

    private global::Behave.Runtime.TickForwardShort ATFSActivateCamera = null;

    private global::Behave.Runtime.TickForwardProperty ATFPActivateCamera = null;

    private global::Behave.Runtime.ResetForward ARFActivateCamera = null;

    private global::Behave.Runtime.ResetForwardShort ARFSActivateCamera = null;

    private global::Behave.Runtime.ResetForwardProperty ARFPActivateCamera = null;

    /// <summary>
    /// Slots for ID 11, used only through Tick23.
    /// </summary>
    private global::Behave.Runtime.TickForward AIFTransitionCamera = null;

    private global::Behave.Runtime.TickForwardShort AIFSTransitionCamera = null;

    private global::Behave.Runtime.TickForward ATFTransitionCamera = null;

    private global::Behave.Runtime.TickForwardShort ATFSTransitionCamera = null;

    private global::Behave.Runtime.TickForwardProperty ATFPTransitionCamera = null;

    private global::Behave.Runtime.ResetForward ARFTransitionCamera = null;

    private global::Behave.Runtime.ResetForwardShort ARFSTransitionCamera = null;

    private global::Behave.Runtime.ResetForwardProperty ARFPTransitionCamera = null;

    /// <summary>
    /// Slots for ID 12, used only through Tick32.
    /// </summary>
    private global::Behave.Runtime.TickForward AIFStopAudio = null;

    private global::Behave.Runtime.TickForwardShort AIFSStopAudio = null;

    private global::Behave.Runtime.TickForward ATFStopAudio = null;

    private global::Behave.Runtime.TickForwardShort ATFSStopAudio = null;

    private global::Behave.Runtime.TickForwardProperty ATFPStopAudio = null;

    private global::Behave.Runtime.ResetForward ARFStopAudio = null;

    private global::Behave.Runtime.ResetForwardShort ARFSStopAudio = null;

    private global::Behave.Runtime.ResetForwardProperty ARFPStopAudio = null;

	#endregion

    #region Constructors and debugging utilities

    /// <summary>
    /// Logs the load, hands the agent to base.Init, and when reflectAgent is true scans that same
    /// agent for forwards. Reflection runs after base.Init.
    /// </summary>
    internal BTRealTimeCinemasLibraryC0T5(IAgent agent, bool reflectAgent)
    {
        Resources.Log("AngryAnt Behave version 1.3 loading BadGuysEntrance...");
        base.Init(agent);
        if (reflectAgent)
        {
            ReflectForwards(agent);
        }
    }

    /// <summary>
    /// Short form that always reflects the agent.
    /// </summary>
    internal BTRealTimeCinemasLibraryC0T5(IAgent agent) : this(agent, true) { }

    /// <summary>
    /// Only logs. base.Init is not called and no forwards are registered, so until forwards are
    /// set, every action ID dispatches to the agent passed with each tick.
    /// </summary>
    internal BTRealTimeCinemasLibraryC0T5()
    {
        Resources.Log("AngryAnt Behave version 1.3 loading BadGuysEntrance...");
    }

    #endregion

	#region Context type


    /// <summary>
    /// Copied from the sender at the start of each Tick, and set back to Unknown by Reset.
    /// </summary>
    private BLRealTimeCinemasLibrary.ContextType activeContext = BLRealTimeCinemasLibrary.ContextType.Unknown;

    /// <summary>
    /// Backing field for LastTickedAction, stored as the library's ActionType.
    /// </summary>
    private BLRealTimeCinemasLibrary.ActionType lastTickedAction = BLRealTimeCinemasLibrary.ActionType.Unknown;

    /// <summary>
    /// Backing field for LastTickedDecorator.
    /// </summary>
    private BLRealTimeCinemasLibrary.DecoratorType lastTickedDecorator = BLRealTimeCinemasLibrary.DecoratorType.Unknown;

    #endregion

	#region Ticks

    /// <summary>
    /// One init flag per leaf, numbered after the leaf's Tick method. Each starts true, so a leaf's
    /// first tick passes init true to TickAgent. TickAction sets it false while the action returns
    /// Running and true once it stops, and the leaf's Reset also sets it to true.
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

    /// <summary>
    /// The numbers skip 10, 13, 16, 22 and 25 because those are sequence or parallel nodes, which
    /// keep idx or comp16 fields instead of an init flag.
    /// </summary>
    private bool init11 = true;

    private bool init12 = true;

    private bool init14 = true;

    private bool init15 = true;

    private bool init17 = true;

    private bool init18 = true;

    private bool init19 = true;

    private bool init20 = true;

    private bool init21 = true;

    private bool init23 = true;

    private bool init24 = true;

    private bool init26 = true;

    private bool init27 = true;

    private bool init28 = true;

    private bool init29 = true;

    private bool init30 = true;

    private bool init31 = true;

    private bool init32 = true;

    private bool init33 = true;

    private bool init34 = true;

    private bool init35 = true;

    /// <summary>
    /// Current child of the root sequence, 0 to 6 while running. EndSequenceStep advances it on
    /// each Success, and Reset0 sets it back to 0.
    /// </summary>
    private int idx0 = 0;

    /// <summary>
    /// Current child of sequence Tick10, 0 or 1.
    /// </summary>
    private int idx10 = 0;

    /// <summary>
    /// Current child of sequence Tick13, 0 to 7.
    /// </summary>
    private int idx13 = 0;

    /// <summary>
    /// Current child of sequence Tick22, 0 to 4.
    /// </summary>
    private int idx22 = 0;

    /// <summary>
    /// Current child of sequence Tick25, 0 to 7.
    /// </summary>
    private int idx25 = 0;

    /// <summary>
    /// Completion flags for the parallel node Tick16, one per child in the order Tick29, Tick17,
    /// Tick18, Tick19, Tick20. A flag turns true once its child returns anything other than
    /// Running, and stays true until Reset16.
    /// </summary>
    private bool comp16_0 = false;

    /// <summary>
    /// Set when Tick17 stops running.
    /// </summary>
    private bool comp16_1 = false;

    /// <summary>
    /// Set when Tick18 stops running.
    /// </summary>
    private bool comp16_2 = false;

    /// <summary>
    /// Set when Tick19 stops running.
    /// </summary>
    private bool comp16_3 = false;

    /// <summary>
    /// Set when Tick20 stops running, the parallel node's last child.
    /// </summary>
    private bool comp16_4 = false;

    /// <summary>
    /// Ticks one leaf action through sender.TickAgent, so the sender tree's forwards receive it. It
    /// then records the ID as the sender's LastTickedAction and updates the leaf's init flag: false
    /// while Running, so the next tick continues the action, and true once the action stops, so a
    /// later tick starts it fresh.
    /// </summary>
    private BehaveResult TickAction(IAgent agent, global::Behave.Runtime.Tree sender, object data, int actionID, ref bool init, string stringParameter, float floatParameter)
    {
        // init is read before the call, and the ref variable is updated only afterwards. For the
        // duration of TickAgent it still holds the value this tick started with.
        BehaveResult result = sender.TickAgent(agent, actionID, init, sender, stringParameter, floatParameter, data);
        // Set after the tick, so inside TickAgent the sender's LastTickedAction still shows the
        // previous action.
        sender.LastTickedAction = actionID;
        // Any result other than Running, including Failure, re-arms init.
        init = result != BehaveResult.Running;
        return result;
    }

    /// <summary>
    /// Turns one child's result into the sequence's result. Success moves index on and returns
    /// Running until the last child has succeeded; at that point it resets the sequence and returns
    /// Success. Failure resets the sequence and returns Failure, and any other result leaves index
    /// as it is. After a child succeeds, the next child is not ticked until the following call.
    /// </summary>
    private BehaveResult EndSequenceStep(BehaveResult result, ref int index, int count, System.Action reset)
    {
        if (result == BehaveResult.Success)
        {
            index++;
            // Example: Tick10 has count 2. When Tick6 succeeds, index goes from 0 to 1, 1 < 2, and
            // Running is returned. On the next call Tick11 succeeds, index goes from 1 to 2, 2 >=
            // 2, the reset runs and Success is returned.
            if (index >= count)
            {
                // The reset sets index back to 0 and resets every child, so the same sequence can
                // later run again from its first child.
                reset();
                return BehaveResult.Success;
            }
            return BehaveResult.Running;
        }
        if (result == BehaveResult.Failure)
        {
            // One failing child ends the whole sequence. The remaining children are not ticked,
            // but the reset still calls each of their Reset methods.
            reset();
            return BehaveResult.Failure;
        }
        // Running, or any other value, keeps the sequence on the same child for the next call.
        return BehaveResult.Running;
    }

    /// <summary>
    /// Wraps a leaf's result. On Success or Failure it runs the leaf's reset, which sets the init
    /// flag back to true and calls sender.ResetAgent for the action, and then returns the result
    /// unchanged. Any other result is reported as Running.
    /// </summary>
    private BehaveResult EndLeaf(BehaveResult result, System.Action reset)
    {
        if (result == BehaveResult.Success || result == BehaveResult.Failure)
        {
            // The leaf's reset runs before its parent sees the result, so the leaf is already back
            // at its start when the parent advances or resets.
            reset();
            return result;
        }
        return BehaveResult.Running;
    }

    /// <summary>
    /// Root sequence with seven children, in the order Tick13, Tick10, Tick22, Tick16, Tick25,
    /// Tick27, Tick3. A Failure in any child sequence fails and resets the root, so the next tick
    /// starts again at Tick13. The parallel child Tick16 never reports Failure.
    /// </summary>
    private BehaveResult Tick0(IAgent agent, global::Behave.Runtime.Tree sender, object data)
    {
        BehaveResult result;
        switch (idx0)
        {
            case 0: result = Tick13(agent, sender, data); break;
            case 1: result = Tick10(agent, sender, data); break;
            case 2: result = Tick22(agent, sender, data); break;
            case 3: result = Tick16(agent, sender, data); break;
            case 4: result = Tick25(agent, sender, data); break;
            case 5: result = Tick27(agent, sender, data); break;
            case 6: result = Tick3(agent, sender, data); break;
            // Runs only if idx0 has reached 7 or more. EndSequenceStep resets idx0 to 0 as soon as
            // it reaches 7, so this branch just resets and reports Success.
            default:
                Reset0(agent, sender, data);
                return BehaveResult.Success;
        }
        // Count 7 matches the seven cases above. Adding or removing a child means changing both
        // the switch and this count.
        return EndSequenceStep(result, ref idx0, 7, () => Reset0(agent, sender, data));
    }

    /// <summary>
    /// Resets the root and every node under it, in child order. Each leaf reset calls
    /// sender.ResetAgent, so every leaf's reset forward is called here, including those of leaves
    /// that never ran.
    /// </summary>
    private void Reset0(IAgent agent, global::Behave.Runtime.Tree sender, object data)
    {
        idx0 = 0;
        Reset13(agent, sender, data);
        Reset10(agent, sender, data);
        Reset22(agent, sender, data);
        Reset16(agent, sender, data);
        Reset25(agent, sender, data);
        Reset27(agent, sender, data);
        Reset3(agent, sender, data);
    }

    /// <summary>
    /// Third step of sequence Tick25: ticks action ID 2, which TickAgent routes to the StartDialog
    /// forwards, with the string "0,DOWN" and float 0.
    /// </summary>
    private BehaveResult Tick1(IAgent agent, global::Behave.Runtime.Tree sender, object data)
    {
        return EndLeaf(TickAction(agent, sender, data, 2, ref init1, "0,DOWN", 0f), () => Reset1(agent, sender, data));
    }

    /// <summary>
    /// Called by EndLeaf when Tick1 finishes and by Reset25 whenever that sequence resets. The same
    /// ID and parameters are sent to ResetAgent, so the reset forward sees what the tick used.
    /// </summary>
    private void Reset1(IAgent agent, global::Behave.Runtime.Tree sender, object data)
    {
        init1 = true;
        sender.ResetAgent(agent, 2, sender, "0,DOWN", 0f, data);
    }

    /// <summary>
    /// First step of sequence Tick22: action ID 5, routed to the SendMessageToActor forwards, with
    /// "0,FireGun". Tick7 passes identical arguments but has its own init flag, so the two leaves
    /// keep separate state.
    /// </summary>
    private BehaveResult Tick2(IAgent agent, global::Behave.Runtime.Tree sender, object data)
    {
        return EndLeaf(TickAction(agent, sender, data, 5, ref init2, "0,FireGun", 0f), () => Reset2(agent, sender, data));
    }

    /// <summary>
    /// Re-arms init2 and resets action 5 with Tick2's arguments. Reset22 calls this whether or not
    /// Tick2 ran.
    /// </summary>
    private void Reset2(IAgent agent, global::Behave.Runtime.Tree sender, object data)
    {
        init2 = true;
        sender.ResetAgent(agent, 5, sender, "0,FireGun", 0f, data);
    }

    /// <summary>
    /// Last child of the root: action ID 6, routed to the EndScene forwards, with an empty string
    /// and 0. Its Success lets the root sequence report Success and reset.
    /// </summary>
    private BehaveResult Tick3(IAgent agent, global::Behave.Runtime.Tree sender, object data)
    {
        return EndLeaf(TickAction(agent, sender, data, 6, ref init3, string.Empty, 0f), () => Reset3(agent, sender, data));
    }

    /// <summary>
    /// Reached when Tick3 finishes and from every Reset0, including resets after an earlier child
    /// failed. So the EndScene reset forward also runs when the scene never reached its end.
    /// </summary>
    private void Reset3(IAgent agent, global::Behave.Runtime.Tree sender, object data)
    {
        init3 = true;
        sender.ResetAgent(agent, 6, sender, string.Empty, 0f, data);
    }

    /// <summary>
    /// Second step of Tick22: action ID 5 with "2,KillActor". It runs only after Tick2 has
    /// succeeded.
    /// </summary>
    private BehaveResult Tick4(IAgent agent, global::Behave.Runtime.Tree sender, object data)
    {
        return EndLeaf(TickAction(agent, sender, data, 5, ref init4, "2,KillActor", 0f), () => Reset4(agent, sender, data));
    }

    /// <summary>
    /// Resets action 5 with "2,KillActor"; called on completion and by Reset22.
    /// </summary>
    private void Reset4(IAgent agent, global::Behave.Runtime.Tree sender, object data)
    {
        init4 = true;
        sender.ResetAgent(agent, 5, sender, "2,KillActor", 0f, data);
    }

    /// <summary>
    /// Third step of Tick13: action ID 3, routed to the LookAtTarget forwards, with "0,1" and float
    /// 2.
    /// </summary>
    private BehaveResult Tick5(IAgent agent, global::Behave.Runtime.Tree sender, object data)
    {
        return EndLeaf(TickAction(agent, sender, data, 3, ref init5, "0,1", 2f), () => Reset5(agent, sender, data));
    }

    /// <summary>
    /// Resets action 3 with the same "0,1" and 2 that the tick used.
    /// </summary>
    private void Reset5(IAgent agent, global::Behave.Runtime.Tree sender, object data)
    {
        init5 = true;
        sender.ResetAgent(agent, 3, sender, "0,1", 2f, data);
    }

    /// <summary>
    /// First step of sequence Tick10: action ID 1, routed to the FollowSpline forwards, with "2,1"
    /// and float 0.
    /// </summary>
    private BehaveResult Tick6(IAgent agent, global::Behave.Runtime.Tree sender, object data)
    {
        return EndLeaf(TickAction(agent, sender, data, 1, ref init6, "2,1", 0f), () => Reset6(agent, sender, data));
    }

    /// <summary>
    /// Resets action 1 with "2,1" and 0; called on completion and by Reset10.
    /// </summary>
    private void Reset6(IAgent agent, global::Behave.Runtime.Tree sender, object data)
    {
        init6 = true;
        sender.ResetAgent(agent, 1, sender, "2,1", 0f, data);
    }

    /// <summary>
    /// Sixth step of Tick13: action ID 5 with "0,FireGun", the same arguments as Tick2, but in a
    /// different sequence.
    /// </summary>
    private BehaveResult Tick7(IAgent agent, global::Behave.Runtime.Tree sender, object data)
    {
        return EndLeaf(TickAction(agent, sender, data, 5, ref init7, "0,FireGun", 0f), () => Reset7(agent, sender, data));
    }

    /// <summary>
    /// Re-arms init7 and resets action 5 with "0,FireGun".
    /// </summary>
    private void Reset7(IAgent agent, global::Behave.Runtime.Tree sender, object data)
    {
        init7 = true;
        sender.ResetAgent(agent, 5, sender, "0,FireGun", 0f, data);
    }

    /// <summary>
    /// Seventh step of Tick13: action ID 5 with "1,KillActor".
    /// </summary>
    private BehaveResult Tick8(IAgent agent, global::Behave.Runtime.Tree sender, object data)
    {
        return EndLeaf(TickAction(agent, sender, data, 5, ref init8, "1,KillActor", 0f), () => Reset8(agent, sender, data));
    }

    /// <summary>
    /// Resets action 5 with "1,KillActor"; called on completion and by Reset13.
    /// </summary>
    private void Reset8(IAgent agent, global::Behave.Runtime.Tree sender, object data)
    {
        init8 = true;
        sender.ResetAgent(agent, 5, sender, "1,KillActor", 0f, data);
    }

    /// <summary>
    /// Last step of Tick13: action ID 3 with "0,2" and float 2. Its Success completes Tick13, and
    /// the root moves on to Tick10 at the next call.
    /// </summary>
    private BehaveResult Tick9(IAgent agent, global::Behave.Runtime.Tree sender, object data)
    {
        return EndLeaf(TickAction(agent, sender, data, 3, ref init9, "0,2", 2f), () => Reset9(agent, sender, data));
    }

    /// <summary>
    /// Resets action 3 with "0,2" and 2.
    /// </summary>
    private void Reset9(IAgent agent, global::Behave.Runtime.Tree sender, object data)
    {
        init9 = true;
        sender.ResetAgent(agent, 3, sender, "0,2", 2f, data);
    }

    /// <summary>
    /// Second child of the root: a two-step sequence of Tick6 and then Tick11, stepped by idx10.
    /// </summary>
    private BehaveResult Tick10(IAgent agent, global::Behave.Runtime.Tree sender, object data)
    {
        BehaveResult result;
        switch (idx10)
        {
            case 0: result = Tick6(agent, sender, data); break;
            case 1: result = Tick11(agent, sender, data); break;
            default:
                // Runs only if idx10 is already 2 or more; EndSequenceStep normally resets it at
                // 2.
                Reset10(agent, sender, data);
                return BehaveResult.Success;
        }
        return EndSequenceStep(result, ref idx10, 2, () => Reset10(agent, sender, data));
    }

    /// <summary>
    /// Sets idx10 to 0 and resets both leaves. This runs on completion, on failure, and from
    /// Reset0.
    /// </summary>
    private void Reset10(IAgent agent, global::Behave.Runtime.Tree sender, object data)
    {
        idx10 = 0;
        Reset6(agent, sender, data);
        Reset11(agent, sender, data);
    }

    /// <summary>
    /// Second step of Tick10: action ID 5 with "2,FireGun"; its Success completes Tick10.
    /// </summary>
    private BehaveResult Tick11(IAgent agent, global::Behave.Runtime.Tree sender, object data)
    {
        return EndLeaf(TickAction(agent, sender, data, 5, ref init11, "2,FireGun", 0f), () => Reset11(agent, sender, data));
    }

    /// <summary>
    /// Resets action 5 with "2,FireGun".
    /// </summary>
    private void Reset11(IAgent agent, global::Behave.Runtime.Tree sender, object data)
    {
        init11 = true;
        sender.ResetAgent(agent, 5, sender, "2,FireGun", 0f, data);
    }

    /// <summary>
    /// Fourth step of Tick13: action ID 1 with "1,0" and float 1.
    /// </summary>
    private BehaveResult Tick12(IAgent agent, global::Behave.Runtime.Tree sender, object data)
    {
        return EndLeaf(TickAction(agent, sender, data, 1, ref init12, "1,0", 1f), () => Reset12(agent, sender, data));
    }

    /// <summary>
    /// Resets action 1 with "1,0" and 1.
    /// </summary>
    private void Reset12(IAgent agent, global::Behave.Runtime.Tree sender, object data)
    {
        init12 = true;
        sender.ResetAgent(agent, 1, sender, "1,0", 1f, data);
    }

    /// <summary>
    /// First child of the root: an eight-step sequence in the order Tick31, Tick30, Tick5, Tick12,
    /// Tick14, Tick7, Tick8, Tick9, stepped by idx13. It needs at least eight calls to finish,
    /// because each Success only moves the index on and the next leaf waits for the following call.
    /// </summary>
    private BehaveResult Tick13(IAgent agent, global::Behave.Runtime.Tree sender, object data)
    {
        BehaveResult result;
        switch (idx13)
        {
            case 0: result = Tick31(agent, sender, data); break;
            case 1: result = Tick30(agent, sender, data); break;
            case 2: result = Tick5(agent, sender, data); break;
            case 3: result = Tick12(agent, sender, data); break;
            case 4: result = Tick14(agent, sender, data); break;
            case 5: result = Tick7(agent, sender, data); break;
            case 6: result = Tick8(agent, sender, data); break;
            case 7: result = Tick9(agent, sender, data); break;
            default:
                Reset13(agent, sender, data);
                return BehaveResult.Success;
        }
        // Count 8 matches the eight cases; both must change together.
        return EndSequenceStep(result, ref idx13, 8, () => Reset13(agent, sender, data));
    }

    /// <summary>
    /// Sets idx13 to 0 and resets all eight leaves, in the same order as the switch.
    /// </summary>
    private void Reset13(IAgent agent, global::Behave.Runtime.Tree sender, object data)
    {
        idx13 = 0;
        Reset31(agent, sender, data);
        Reset30(agent, sender, data);
        Reset5(agent, sender, data);
        Reset12(agent, sender, data);
        Reset14(agent, sender, data);
        Reset7(agent, sender, data);
        Reset8(agent, sender, data);
        Reset9(agent, sender, data);
    }

    /// <summary>
    /// Fifth step of Tick13: action ID 5 with "1,FireGun".
    /// </summary>
    private BehaveResult Tick14(IAgent agent, global::Behave.Runtime.Tree sender, object data)
    {
        return EndLeaf(TickAction(agent, sender, data, 5, ref init14, "1,FireGun", 0f), () => Reset14(agent, sender, data));
    }

    /// <summary>
    /// Resets action 5 with "1,FireGun".
    /// </summary>
    private void Reset14(IAgent agent, global::Behave.Runtime.Tree sender, object data)
    {
        init14 = true;
        sender.ResetAgent(agent, 5, sender, "1,FireGun", 0f, data);
    }

    /// <summary>
    /// Third step of Tick22: action ID 4, routed to the Wait forwards, with "0" and float 2.
    /// </summary>
    private BehaveResult Tick15(IAgent agent, global::Behave.Runtime.Tree sender, object data)
    {
        return EndLeaf(TickAction(agent, sender, data, 4, ref init15, "0", 2f), () => Reset15(agent, sender, data));
    }

    /// <summary>
    /// Resets action 4 with "0" and 2.
    /// </summary>
    private void Reset15(IAgent agent, global::Behave.Runtime.Tree sender, object data)
    {
        init15 = true;
        sender.ResetAgent(agent, 4, sender, "0", 2f, data);
    }

    /// <summary>
    /// Parallel node, fourth child of the root. Each call ticks every child that has not yet
    /// finished, in the order Tick29, Tick17, Tick18, Tick19, Tick20, and returns Success once all
    /// five have finished. A child's Failure counts as finished just like Success, so this node
    /// returns only Success or Running and a failing child never fails the root.
    /// </summary>
    private BehaveResult Tick16(IAgent agent, global::Behave.Runtime.Tree sender, object data)
    {
        // The flag check stops a finished child from being ticked again. Its EndLeaf has already
        // set its init flag back to true, so another tick would restart that action.
        if (!comp16_0) { comp16_0 = Tick29(agent, sender, data) != BehaveResult.Running; }
        if (!comp16_1) { comp16_1 = Tick17(agent, sender, data) != BehaveResult.Running; }
        if (!comp16_2) { comp16_2 = Tick18(agent, sender, data) != BehaveResult.Running; }
        if (!comp16_3) { comp16_3 = Tick19(agent, sender, data) != BehaveResult.Running; }
        if (!comp16_4) { comp16_4 = Tick20(agent, sender, data) != BehaveResult.Running; }
        // Example: Tick29 finishes on the first call and the four spline leaves on the third. The
        // first and second calls return Running, and the third resets all five flags and returns
        // Success.
        if (comp16_0 && comp16_1 && comp16_2 && comp16_3 && comp16_4)
        {
            Reset16(agent, sender, data);
            return BehaveResult.Success;
        }
        return BehaveResult.Running;
    }

    /// <summary>
    /// Clears all five completion flags and resets each child leaf, so the parallel node can run
    /// again from scratch. Called on completion and by Reset0.
    /// </summary>
    private void Reset16(IAgent agent, global::Behave.Runtime.Tree sender, object data)
    {
        comp16_0 = false;
        comp16_1 = false;
        comp16_2 = false;
        comp16_3 = false;
        comp16_4 = false;
        Reset29(agent, sender, data);
        Reset17(agent, sender, data);
        Reset18(agent, sender, data);
        Reset19(agent, sender, data);
        Reset20(agent, sender, data);
    }

    /// <summary>
    /// Second child of parallel Tick16: action ID 1 with "3,2" and float 1, ticked in the same
    /// calls as Tick18 to Tick20.
    /// </summary>
    private BehaveResult Tick17(IAgent agent, global::Behave.Runtime.Tree sender, object data)
    {
        return EndLeaf(TickAction(agent, sender, data, 1, ref init17, "3,2", 1f), () => Reset17(agent, sender, data));
    }

    /// <summary>
    /// Resets action 1 with "3,2" and 1.
    /// </summary>
    private void Reset17(IAgent agent, global::Behave.Runtime.Tree sender, object data)
    {
        init17 = true;
        sender.ResetAgent(agent, 1, sender, "3,2", 1f, data);
    }

    /// <summary>
    /// Third child of Tick16: action ID 1 with "4,3" and float 1.
    /// </summary>
    private BehaveResult Tick18(IAgent agent, global::Behave.Runtime.Tree sender, object data)
    {
        return EndLeaf(TickAction(agent, sender, data, 1, ref init18, "4,3", 1f), () => Reset18(agent, sender, data));
    }

    /// <summary>
    /// Resets action 1 with "4,3" and 1.
    /// </summary>
    private void Reset18(IAgent agent, global::Behave.Runtime.Tree sender, object data)
    {
        init18 = true;
        sender.ResetAgent(agent, 1, sender, "4,3", 1f, data);
    }

    /// <summary>
    /// Fourth child of Tick16: action ID 1 with "5,4" and float 1.
    /// </summary>
    private BehaveResult Tick19(IAgent agent, global::Behave.Runtime.Tree sender, object data)
    {
        return EndLeaf(TickAction(agent, sender, data, 1, ref init19, "5,4", 1f), () => Reset19(agent, sender, data));
    }

    /// <summary>
    /// Resets action 1 with "5,4" and 1.
    /// </summary>
    private void Reset19(IAgent agent, global::Behave.Runtime.Tree sender, object data)
    {
        init19 = true;
        sender.ResetAgent(agent, 1, sender, "5,4", 1f, data);
    }

    /// <summary>
    /// Fifth child of Tick16: action ID 1 with "6,5" and float 1. Four leaves under Tick16 share ID
    /// 1, so one FollowSpline forward is called up to four times per tick with different strings.
    /// </summary>
    private BehaveResult Tick20(IAgent agent, global::Behave.Runtime.Tree sender, object data)
    {
        return EndLeaf(TickAction(agent, sender, data, 1, ref init20, "6,5", 1f), () => Reset20(agent, sender, data));
    }

    /// <summary>
    /// Resets action 1 with "6,5" and 1.
    /// </summary>
    private void Reset20(IAgent agent, global::Behave.Runtime.Tree sender, object data)
    {
        init20 = true;
        sender.ResetAgent(agent, 1, sender, "6,5", 1f, data);
    }

    /// <summary>
    /// Fourth step of Tick22: action ID 10, routed to the ActivateCamera forwards, with "1".
    /// </summary>
    private BehaveResult Tick21(IAgent agent, global::Behave.Runtime.Tree sender, object data)
    {
        return EndLeaf(TickAction(agent, sender, data, 10, ref init21, "1", 0f), () => Reset21(agent, sender, data));
    }

    /// <summary>
    /// Resets action 10 with "1"; called on completion and by Reset22.
    /// </summary>
    private void Reset21(IAgent agent, global::Behave.Runtime.Tree sender, object data)
    {
        init21 = true;
        sender.ResetAgent(agent, 10, sender, "1", 0f, data);
    }

    /// <summary>
    /// Third child of the root: a five-step sequence in the order Tick2, Tick4, Tick15, Tick21,
    /// Tick32, stepped by idx22.
    /// </summary>
    private BehaveResult Tick22(IAgent agent, global::Behave.Runtime.Tree sender, object data)
    {
        BehaveResult result;
        switch (idx22)
        {
            case 0: result = Tick2(agent, sender, data); break;
            case 1: result = Tick4(agent, sender, data); break;
            case 2: result = Tick15(agent, sender, data); break;
            case 3: result = Tick21(agent, sender, data); break;
            case 4: result = Tick32(agent, sender, data); break;
            default:
                Reset22(agent, sender, data);
                return BehaveResult.Success;
        }
        // Count 5 matches the five cases.
        return EndSequenceStep(result, ref idx22, 5, () => Reset22(agent, sender, data));
    }

    /// <summary>
    /// Sets idx22 to 0 and resets all five leaves.
    /// </summary>
    private void Reset22(IAgent agent, global::Behave.Runtime.Tree sender, object data)
    {
        idx22 = 0;
        Reset2(agent, sender, data);
        Reset4(agent, sender, data);
        Reset15(agent, sender, data);
        Reset21(agent, sender, data);
        Reset32(agent, sender, data);
    }

    /// <summary>
    /// First step of sequence Tick25: action ID 11, routed to the TransitionCamera forwards, with
    /// "1,4" and float 0.5.
    /// </summary>
    private BehaveResult Tick23(IAgent agent, global::Behave.Runtime.Tree sender, object data)
    {
        return EndLeaf(TickAction(agent, sender, data, 11, ref init23, "1,4", 0.5f), () => Reset23(agent, sender, data));
    }

    /// <summary>
    /// Resets action 11 with "1,4" and 0.5.
    /// </summary>
    private void Reset23(IAgent agent, global::Behave.Runtime.Tree sender, object data)
    {
        init23 = true;
        sender.ResetAgent(agent, 11, sender, "1,4", 0.5f, data);
    }

    /// <summary>
    /// Seventh step of Tick25: action ID 5 with "3,FireGun".
    /// </summary>
    private BehaveResult Tick24(IAgent agent, global::Behave.Runtime.Tree sender, object data)
    {
        return EndLeaf(TickAction(agent, sender, data, 5, ref init24, "3,FireGun", 0f), () => Reset24(agent, sender, data));
    }

    /// <summary>
    /// Resets action 5 with "3,FireGun".
    /// </summary>
    private void Reset24(IAgent agent, global::Behave.Runtime.Tree sender, object data)
    {
        init24 = true;
        sender.ResetAgent(agent, 5, sender, "3,FireGun", 0f, data);
    }

    /// <summary>
    /// Fifth child of the root: an eight-step sequence in the order Tick23, Tick28, Tick1, Tick33,
    /// Tick35, Tick34, Tick24, Tick26, stepped by idx25.
    /// </summary>
    private BehaveResult Tick25(IAgent agent, global::Behave.Runtime.Tree sender, object data)
    {
        BehaveResult result;
        switch (idx25)
        {
            case 0: result = Tick23(agent, sender, data); break;
            case 1: result = Tick28(agent, sender, data); break;
            case 2: result = Tick1(agent, sender, data); break;
            case 3: result = Tick33(agent, sender, data); break;
            case 4: result = Tick35(agent, sender, data); break;
            case 5: result = Tick34(agent, sender, data); break;
            case 6: result = Tick24(agent, sender, data); break;
            case 7: result = Tick26(agent, sender, data); break;
            default:
                Reset25(agent, sender, data);
                return BehaveResult.Success;
        }
        // Count 8 matches the eight cases.
        return EndSequenceStep(result, ref idx25, 8, () => Reset25(agent, sender, data));
    }

    /// <summary>
    /// Sets idx25 to 0 and resets all eight leaves, in switch order.
    /// </summary>
    private void Reset25(IAgent agent, global::Behave.Runtime.Tree sender, object data)
    {
        idx25 = 0;
        Reset23(agent, sender, data);
        Reset28(agent, sender, data);
        Reset1(agent, sender, data);
        Reset33(agent, sender, data);
        Reset35(agent, sender, data);
        Reset34(agent, sender, data);
        Reset24(agent, sender, data);
        Reset26(agent, sender, data);
    }

    /// <summary>
    /// Last step of Tick25: action ID 5 with "0,PlayDieAnimation". Its Success completes Tick25,
    /// and the root moves on to Tick27.
    /// </summary>
    private BehaveResult Tick26(IAgent agent, global::Behave.Runtime.Tree sender, object data)
    {
        return EndLeaf(TickAction(agent, sender, data, 5, ref init26, "0,PlayDieAnimation", 0f), () => Reset26(agent, sender, data));
    }

    /// <summary>
    /// Resets action 5 with "0,PlayDieAnimation".
    /// </summary>
    private void Reset26(IAgent agent, global::Behave.Runtime.Tree sender, object data)
    {
        init26 = true;
        sender.ResetAgent(agent, 5, sender, "0,PlayDieAnimation", 0f, data);
    }

    /// <summary>
    /// Sixth child of the root, a leaf directly under it: action ID 4 with an empty string and
    /// float 3.
    /// </summary>
    private BehaveResult Tick27(IAgent agent, global::Behave.Runtime.Tree sender, object data)
    {
        return EndLeaf(TickAction(agent, sender, data, 4, ref init27, string.Empty, 3f), () => Reset27(agent, sender, data));
    }

    /// <summary>
    /// Resets action 4 with an empty string and 3; called on completion and by Reset0.
    /// </summary>
    private void Reset27(IAgent agent, global::Behave.Runtime.Tree sender, object data)
    {
        init27 = true;
        sender.ResetAgent(agent, 4, sender, string.Empty, 3f, data);
    }

    /// <summary>
    /// Second step of Tick25: action ID 3 with "0,3" and float 6.
    /// </summary>
    private BehaveResult Tick28(IAgent agent, global::Behave.Runtime.Tree sender, object data)
    {
        return EndLeaf(TickAction(agent, sender, data, 3, ref init28, "0,3", 6f), () => Reset28(agent, sender, data));
    }

    /// <summary>
    /// Resets action 3 with "0,3" and 6.
    /// </summary>
    private void Reset28(IAgent agent, global::Behave.Runtime.Tree sender, object data)
    {
        init28 = true;
        sender.ResetAgent(agent, 3, sender, "0,3", 6f, data);
    }

    /// <summary>
    /// First child of parallel Tick16: action ID 9, routed to the PlayAudio forwards, with "1".
    /// </summary>
    private BehaveResult Tick29(IAgent agent, global::Behave.Runtime.Tree sender, object data)
    {
        return EndLeaf(TickAction(agent, sender, data, 9, ref init29, "1", 0f), () => Reset29(agent, sender, data));
    }

    /// <summary>
    /// Resets action 9 with "1"; called on completion and by Reset16.
    /// </summary>
    private void Reset29(IAgent agent, global::Behave.Runtime.Tree sender, object data)
    {
        init29 = true;
        sender.ResetAgent(agent, 9, sender, "1", 0f, data);
    }

    /// <summary>
    /// Second step of Tick13: action ID 5 with "0,AimPistol".
    /// </summary>
    private BehaveResult Tick30(IAgent agent, global::Behave.Runtime.Tree sender, object data)
    {
        return EndLeaf(TickAction(agent, sender, data, 5, ref init30, "0,AimPistol", 0f), () => Reset30(agent, sender, data));
    }

    /// <summary>
    /// Resets action 5 with "0,AimPistol".
    /// </summary>
    private void Reset30(IAgent agent, global::Behave.Runtime.Tree sender, object data)
    {
        init30 = true;
        sender.ResetAgent(agent, 5, sender, "0,AimPistol", 0f, data);
    }

    /// <summary>
    /// First step of Tick13, and so the first leaf the whole tree ticks: action ID 9 with "0".
    /// </summary>
    private BehaveResult Tick31(IAgent agent, global::Behave.Runtime.Tree sender, object data)
    {
        return EndLeaf(TickAction(agent, sender, data, 9, ref init31, "0", 0f), () => Reset31(agent, sender, data));
    }

    /// <summary>
    /// Resets action 9 with "0".
    /// </summary>
    private void Reset31(IAgent agent, global::Behave.Runtime.Tree sender, object data)
    {
        init31 = true;
        sender.ResetAgent(agent, 9, sender, "0", 0f, data);
    }

    /// <summary>
    /// Last step of Tick22: action ID 12, routed to the StopAudio forwards, with an empty string.
    /// Its Success completes Tick22.
    /// </summary>
    private BehaveResult Tick32(IAgent agent, global::Behave.Runtime.Tree sender, object data)
    {
        return EndLeaf(TickAction(agent, sender, data, 12, ref init32, string.Empty, 0f), () => Reset32(agent, sender, data));
    }

    /// <summary>
    /// Resets action 12 with an empty string and 0.
    /// </summary>
    private void Reset32(IAgent agent, global::Behave.Runtime.Tree sender, object data)
    {
        init32 = true;
        sender.ResetAgent(agent, 12, sender, string.Empty, 0f, data);
    }

    /// <summary>
    /// Fourth step of Tick25: action ID 5 with "3,Laugh".
    /// </summary>
    private BehaveResult Tick33(IAgent agent, global::Behave.Runtime.Tree sender, object data)
    {
        return EndLeaf(TickAction(agent, sender, data, 5, ref init33, "3,Laugh", 0f), () => Reset33(agent, sender, data));
    }

    /// <summary>
    /// Resets action 5 with "3,Laugh".
    /// </summary>
    private void Reset33(IAgent agent, global::Behave.Runtime.Tree sender, object data)
    {
        init33 = true;
        sender.ResetAgent(agent, 5, sender, "3,Laugh", 0f, data);
    }

    /// <summary>
    /// Sixth step of Tick25: action ID 2 with "1,DOWN".
    /// </summary>
    private BehaveResult Tick34(IAgent agent, global::Behave.Runtime.Tree sender, object data)
    {
        return EndLeaf(TickAction(agent, sender, data, 2, ref init34, "1,DOWN", 0f), () => Reset34(agent, sender, data));
    }

    /// <summary>
    /// Resets action 2 with "1,DOWN".
    /// </summary>
    private void Reset34(IAgent agent, global::Behave.Runtime.Tree sender, object data)
    {
        init34 = true;
        sender.ResetAgent(agent, 2, sender, "1,DOWN", 0f, data);
    }

    /// <summary>
    /// Fifth step of Tick25: action ID 4 with an empty string and float 2.
    /// </summary>
    private BehaveResult Tick35(IAgent agent, global::Behave.Runtime.Tree sender, object data)
    {
        return EndLeaf(TickAction(agent, sender, data, 4, ref init35, string.Empty, 2f), () => Reset35(agent, sender, data));
    }

    /// <summary>
    /// Resets action 4 with an empty string and 2; called on completion and by Reset25.
    /// </summary>
    private void Reset35(IAgent agent, global::Behave.Runtime.Tree sender, object data)
    {
        init35 = true;
        sender.ResetAgent(agent, 4, sender, string.Empty, 2f, data);
    }

    #endregion
}
#pragma warning restore CS0618
