/*
 * Runs a fixed ten-step behaviour-tree sequence on the Behave runtime. Each call ticks one action,
 * and each action is routed to handler delegates bound on the agent. Tick records the context and
 * the time, then Tick0 walks idx0 through the steps in a fixed order. Each TickN/ResetN pair sends
 * its action ID and parameters through sender.TickAgent and sender.ResetAgent. Those two methods
 * pick the registered init, tick or reset delegate for the action and otherwise fall back to the
 * agent's own Tick and Reset. The delegates come from the Set*Forward methods, called directly or
 * by ReflectForwards, which the main constructor runs on the agent when reflectAgent is true.
 */
using System;

/// <summary>
/// The class is both the tree the runtime ticks and the table that maps each of the nine actions to
/// its handlers. Its constructors are internal, so only code in the same assembly can create one.
/// </summary>
public class BTRealTimeCinemasLibraryC0T14 : Behave.Runtime.Tree
{
    /// <summary>
    /// Set from Behave.Runtime.Resources.Time at the start of every Tick and reported through
    /// LastTickTime. It stays 0 until the first tick.
    /// </summary>
    private float lastTickTime;
    /// <summary>
    /// One slot shared by actions and decorators. The LastTickedAction and LastTickedDecorator
    /// setters both write it, so LastTicked reports whichever was set last. Reset does not clear
    /// it, because Reset assigns the backing fields directly and not through the setters.
    /// </summary>
    private int lastTicked = 0;

    /// <summary>
    /// Holds the init flag of the most recent TickAgent call and is reported by TickInit. It is
    /// overwritten on every action tick and never cleared.
    /// </summary>
    private bool m_Init;

    /// <summary>
    /// FollowSpline handlers, the first of nine per-action groups laid out the same way. TickAgent
    /// calls the AIF and AIFS fields only when init is true, and the ATF, ATFS and ATFP fields on
    /// every tick. ResetAgent calls the ARF, ARFS and ARFP fields. The plain field takes sender,
    /// string, float, agent and data; the S field takes only the sender; the P field takes no
    /// arguments for tick and a BehaveResult for reset. Tick4 is the only node that uses
    /// FollowSpline.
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
    /// StartDialog handlers. Only Tick3 uses this action, passing the string "0,UP" and a float of
    /// 0.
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
    /// LookAtTarget handlers serve two nodes: Tick1 with "0,1" and Tick8 with "1,0". The same
    /// delegates run both steps and can tell them apart only through stringParameter, so the short
    /// and property shapes cannot distinguish them at all.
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
    /// Wait handlers. Tick6 calls this action with an empty string and a float of 1.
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
    /// SendMessageToActor handlers. Tick2 calls this action with "1,PlayDieAnimation" and a float
    /// of 2, the largest float any node passes.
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
    /// EndScene handlers. Tick5 calls this action as the last step of the sequence, with an empty
    /// string and a float of 0.
    /// </summary>
    private Behave.Runtime.TickForward AIFEndScene;
    private Behave.Runtime.TickForwardShort AIFSEndScene;
    private Behave.Runtime.TickForward ATFEndScene;
    private Behave.Runtime.TickForwardShort ATFSEndScene;
    private Behave.Runtime.TickForwardProperty ATFPEndScene;
    private Behave.Runtime.ResetForward ARFEndScene;
    private Behave.Runtime.ResetForwardShort ARFSEndScene;
    private Behave.Runtime.ResetForwardProperty ARFPEndScene;
    /// <summary>
    /// PlayAnimation handlers. Tick9 calls this action with "1,4" and a float of 0.
    /// </summary>
    private Behave.Runtime.TickForward AIFPlayAnimation;
    private Behave.Runtime.TickForwardShort AIFSPlayAnimation;
    private Behave.Runtime.TickForward ATFPlayAnimation;
    private Behave.Runtime.TickForwardShort ATFSPlayAnimation;
    private Behave.Runtime.TickForwardProperty ATFPPlayAnimation;
    private Behave.Runtime.ResetForward ARFPlayAnimation;
    private Behave.Runtime.ResetForwardShort ARFSPlayAnimation;
    private Behave.Runtime.ResetForwardProperty ARFPPlayAnimation;
    /// <summary>
    /// StopLookAt handlers. Tick10 calls this action with "1" and a float of 0.
    /// </summary>
    private Behave.Runtime.TickForward AIFStopLookAt;
    private Behave.Runtime.TickForwardShort AIFSStopLookAt;
    private Behave.Runtime.TickForward ATFStopLookAt;
    private Behave.Runtime.TickForwardShort ATFSStopLookAt;
    private Behave.Runtime.TickForwardProperty ATFPStopLookAt;
    private Behave.Runtime.ResetForward ARFStopLookAt;
    private Behave.Runtime.ResetForwardShort ARFSStopLookAt;
    private Behave.Runtime.ResetForwardProperty ARFPStopLookAt;
    /// <summary>
    /// PlayAudio handlers. Tick7 calls this action with "0", and it is the first step Tick0 runs
    /// after every reset.
    /// </summary>
    private Behave.Runtime.TickForward AIFPlayAudio;
    private Behave.Runtime.TickForwardShort AIFSPlayAudio;
    private Behave.Runtime.TickForward ATFPlayAudio;
    private Behave.Runtime.TickForwardShort ATFSPlayAudio;
    private Behave.Runtime.TickForwardProperty ATFPPlayAudio;
    private Behave.Runtime.ResetForward ARFPlayAudio;
    private Behave.Runtime.ResetForwardShort ARFSPlayAudio;
    private Behave.Runtime.ResetForwardProperty ARFPPlayAudio;
    /// <summary>
    /// Index of the step Tick0 ticks next, from 0 to 9. It is a case label in Tick0's switch, not a
    /// node number, so idx0 0 runs Tick7. Reset0 puts it back to 0, and its default of 0 means a
    /// new instance starts at the first step.
    /// </summary>
    private int idx0;

    /// <summary>
    /// Clears the tracking state and init flags, logs the load and passes the agent to the base
    /// tree's Init. When reflectAgent is true it then scans the agent for handler members so
    /// actions are bound before the first tick. With false, no handler is bound and every action
    /// falls back to the agent's Tick and Reset until a Set*Forward call registers one.
    /// </summary>
    internal BTRealTimeCinemasLibraryC0T14(Behave.Runtime.IAgent agent, bool reflectAgent)
    {
    	
    	// These assignments repeat the field initializers, which have already run, so both paths
    	// leave -1 and Unknown.
    	activeComponent = -1;
        activeID = -1;
        activeContext = BLRealTimeCinemasLibrary.ContextType.Unknown;
        lastTickedAction = BLRealTimeCinemasLibrary.ActionType.Unknown;
        lastTickedDecorator = BLRealTimeCinemasLibrary.DecoratorType.Unknown;

        // True means the node's next tick starts a fresh attempt, so TickAgent runs the init
        // handler for it. Every node starts in that state.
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

        Behave.Runtime.Resources.Log("AngryAnt Behave version 1.3 loading FamineDeath...");
        // The base tree receives the agent before ReflectForwards registers any handler.
        base.Init(agent);

        // Reflection looks at the agent object itself. The handlers must therefore be public
        // instance members of the agent's runtime type, and the delegates are bound to that same
        // instance.
        if (reflectAgent)
        {
            ReflectForwards(agent);
        }
    }

    /// <summary>
    /// Same as passing true: the agent is always scanned for handlers.
    /// </summary>
    internal BTRealTimeCinemasLibraryC0T14(Behave.Runtime.IAgent agent)
        : this(agent, true)
    {
    }

    // Nodes.
    // idx0
    Behave.Runtime.BehaveResult Tick0(Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, object data)
    {
        // Sequence node. Each call ticks only the current step and turns that step's result into
        // the sequence's result. Running stays on the same step. Success moves to the next step
        // but still reports Running until the tenth step succeeds. Failure at any step ends the
        // whole run.
        Behave.Runtime.BehaveResult ResVal;

        // Run order: Tick7 PlayAudio, Tick1 LookAtTarget, Tick9 PlayAnimation, Tick8 LookAtTarget,
        // Tick3 StartDialog, Tick6 Wait, Tick2 SendMessageToActor, Tick10 StopLookAt, Tick4
        // FollowSpline, Tick5 EndScene. The method numbers do not follow this order, so reordering
        // means editing these case labels and keeping the bound below equal to the case count.
        switch (idx0)
        {
            case 0:
                ResVal = Tick7(agent, sender, data);
                break;
            case 1:
                ResVal = Tick1(agent, sender, data);
                break;
            case 2:
                ResVal = Tick9(agent, sender, data);
                break;
            case 3:
                ResVal = Tick8(agent, sender, data);
                break;
            case 4:
                ResVal = Tick3(agent, sender, data);
                break;
            case 5:
                ResVal = Tick6(agent, sender, data);
                break;
            case 6:
                ResVal = Tick2(agent, sender, data);
                break;
            case 7:
                ResVal = Tick10(agent, sender, data);
                break;
            case 8:
                ResVal = Tick4(agent, sender, data);
                break;
            case 9:
                ResVal = Tick5(agent, sender, data);
                break;
            // Reached only if idx0 is outside 0 to 9. Instead of throwing, the sequence resets and
            // reports itself as finished.
            default:
                Reset0(agent, sender, data);
                return Behave.Runtime.BehaveResult.Success;                
        }

        // A success advances idx0 but does not tick the next step in the same call. Ten steps that
        // each succeed at once therefore take ten calls: nine return Running and the tenth returns
        // Success.
        switch(ResVal)
        {
            case Behave.Runtime.BehaveResult.Success:
                idx0++;
                // Example: at idx0 9 EndScene succeeds, idx0 becomes 10, reaches the bound, and
                // the sequence resets and returns Success. At idx0 3 a success only moves idx0 to
                // 4 and returns Running.
                if(idx0 >= 10)
                {
                    Reset0(agent, sender, data);
                    return Behave.Runtime.BehaveResult.Success;
                }
                return Behave.Runtime.BehaveResult.Running;
            // A failed step resets every child and idx0. The next tick restarts from PlayAudio
            // instead of retrying the step that failed.
            case Behave.Runtime.BehaveResult.Failure:
                Reset0(agent, sender, data);
                return Behave.Runtime.BehaveResult.Failure;
        }

        // Running, or any value not handled above, leaves idx0 unchanged. The same step is ticked
        // again on the next call with its init flag now false.
        return Behave.Runtime.BehaveResult.Running;
    }

    /// <summary>
    /// Returns the sequence to its first step and calls every child's reset in run order, whether
    /// or not that child ever started. Reset handlers therefore run for steps never reached, and
    /// run a second time for steps that already reset themselves when they finished.
    /// </summary>
    void Reset0(Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, object data)
    {
        // Resetting the index first means that a reset child whose handler reads this tree's state
        // already sees the sequence at its start.
        idx0 = 0;
        Reset7(agent, sender, data);
        Reset1(agent, sender, data);
        Reset9(agent, sender, data);
        Reset8(agent, sender, data);
        Reset3(agent, sender, data);
        Reset6(agent, sender, data);
        Reset2(agent, sender, data);
        Reset10(agent, sender, data);
        Reset4(agent, sender, data);
        Reset5(agent, sender, data);
    }

    /// <summary>
    /// Case 1, the second step: one LookAtTarget tick. It is forwarded through sender, so the
    /// TickAgent and handlers belong to whichever tree passed itself in, which is this object when
    /// the tree is its own root.
    /// </summary>
    Behave.Runtime.BehaveResult Tick1(Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, object data)
    {
        // The action ID selects the handler group in TickAgent. The string "0,1" and the float 0
        // reach only full-signature handlers.
        Behave.Runtime.BehaveResult ResVal = sender.TickAgent(agent, (int)BLRealTimeCinemasLibrary.ActionType.LookAtTarget, init1, sender, "0,1", 0, data);
        // The ID is recorded on the sender, whose setter also copies it into that tree's
        // LastTicked slot.
        sender.LastTickedAction = (int)BLRealTimeCinemasLibrary.ActionType.LookAtTarget;
        
        // init1 is false only while the action is Running. That way init runs on the first tick of
        // an attempt and is skipped on the ticks that continue it. Any finished result makes it
        // true again.
        init1 = ResVal == Behave.Runtime.BehaveResult.Running ? false : true;

        // On both Success and Failure the node resets itself at once, restoring init1 and calling
        // the reset handler before Tick0 sees the result.
        switch (ResVal)
        {
            case Behave.Runtime.BehaveResult.Success:
                Reset1(agent, sender, data);
                return Behave.Runtime.BehaveResult.Success;
            case Behave.Runtime.BehaveResult.Failure:
                Reset1(agent, sender, data);
                return Behave.Runtime.BehaveResult.Failure;
        }

        return Behave.Runtime.BehaveResult.Running;
    }

    /// <summary>
    /// Marks the node as not started and forwards the reset with the same ID, string and float as
    /// the tick, so a full reset handler sees the arguments the step ran with.
    /// </summary>
    void Reset1(Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, object data)
    {
        init1 = true;
        sender.ResetAgent(agent, (int)BLRealTimeCinemasLibrary.ActionType.LookAtTarget, sender, "0,1", 0, data);
    }

    /// <summary>
    /// Case 6, the seventh step: SendMessageToActor with "1,PlayDieAnimation" and a float of 2.
    /// </summary>
    Behave.Runtime.BehaveResult Tick2(Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, object data)
    {
        // The message string and the 2 go to the handler unchanged. The short and property handler
        // shapes receive neither value.
        Behave.Runtime.BehaveResult ResVal = sender.TickAgent(agent, (int)BLRealTimeCinemasLibrary.ActionType.SendMessageToActor, init2, sender, "1,PlayDieAnimation", 2, data);
        sender.LastTickedAction = (int)BLRealTimeCinemasLibrary.ActionType.SendMessageToActor;
        
        // While the send is Running, init2 stays false so the init handler is not called again.
        init2 = ResVal == Behave.Runtime.BehaveResult.Running ? false : true;

        switch (ResVal)
        {
            case Behave.Runtime.BehaveResult.Success:
                Reset2(agent, sender, data);
                return Behave.Runtime.BehaveResult.Success;
            case Behave.Runtime.BehaveResult.Failure:
                Reset2(agent, sender, data);
                return Behave.Runtime.BehaveResult.Failure;
        }

        return Behave.Runtime.BehaveResult.Running;
    }

    /// <summary>
    /// Uses the same arguments as Tick2 so a full reset handler gets the message string it was
    /// ticked with.
    /// </summary>
    void Reset2(Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, object data)
    {
        init2 = true;
        sender.ResetAgent(agent, (int)BLRealTimeCinemasLibrary.ActionType.SendMessageToActor, sender, "1,PlayDieAnimation", 2, data);
    }

    /// <summary>
    /// Case 4, the fifth step: StartDialog with "0,UP". The sequence holds at this step for as long
    /// as the dialog handler returns Running.
    /// </summary>
    Behave.Runtime.BehaveResult Tick3(Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, object data)
    {
        Behave.Runtime.BehaveResult ResVal = sender.TickAgent(agent, (int)BLRealTimeCinemasLibrary.ActionType.StartDialog, init3, sender, "0,UP", 0, data);
        sender.LastTickedAction = (int)BLRealTimeCinemasLibrary.ActionType.StartDialog;
        
        // init3 goes false only while StartDialog is Running.
        init3 = ResVal == Behave.Runtime.BehaveResult.Running ? false : true;

        switch (ResVal)
        {
            case Behave.Runtime.BehaveResult.Success:
                Reset3(agent, sender, data);
                return Behave.Runtime.BehaveResult.Success;
            case Behave.Runtime.BehaveResult.Failure:
                Reset3(agent, sender, data);
                return Behave.Runtime.BehaveResult.Failure;
        }

        return Behave.Runtime.BehaveResult.Running;
    }

    /// <summary>
    /// Can be called when Tick3 never ran, for example after an earlier step failed, so the
    /// StartDialog reset handler must handle a dialog that never started.
    /// </summary>
    void Reset3(Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, object data)
    {
        init3 = true;
        sender.ResetAgent(agent, (int)BLRealTimeCinemasLibrary.ActionType.StartDialog, sender, "0,UP", 0, data);
    }

    /// <summary>
    /// Case 8, the ninth step: FollowSpline with "0,0". It runs after StopLookAt and before
    /// EndScene.
    /// </summary>
    Behave.Runtime.BehaveResult Tick4(Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, object data)
    {
        Behave.Runtime.BehaveResult ResVal = sender.TickAgent(agent, (int)BLRealTimeCinemasLibrary.ActionType.FollowSpline, init4, sender, "0,0", 0, data);
        sender.LastTickedAction = (int)BLRealTimeCinemasLibrary.ActionType.FollowSpline;
        
        // Stays false across the Running ticks of the spline action, so its init handler runs only
        // once per attempt.
        init4 = ResVal == Behave.Runtime.BehaveResult.Running ? false : true;

        switch (ResVal)
        {
            case Behave.Runtime.BehaveResult.Success:
                Reset4(agent, sender, data);
                return Behave.Runtime.BehaveResult.Success;
            case Behave.Runtime.BehaveResult.Failure:
                Reset4(agent, sender, data);
                return Behave.Runtime.BehaveResult.Failure;
        }

        return Behave.Runtime.BehaveResult.Running;
    }

    void Reset4(Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, object data)
    {
        init4 = true;
        sender.ResetAgent(agent, (int)BLRealTimeCinemasLibrary.ActionType.FollowSpline, sender, "0,0", 0, data);
    }

    /// <summary>
    /// Case 9, the final step: EndScene with an empty string and a float of 0. Its Success is what
    /// lets Tick0 report Success for the whole tree.
    /// </summary>
    Behave.Runtime.BehaveResult Tick5(Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, object data)
    {
        Behave.Runtime.BehaveResult ResVal = sender.TickAgent(agent, (int)BLRealTimeCinemasLibrary.ActionType.EndScene, init5, sender, string.Empty, 0, data);
        sender.LastTickedAction = (int)BLRealTimeCinemasLibrary.ActionType.EndScene;
        
        // init5 goes false only while EndScene is Running.
        init5 = ResVal == Behave.Runtime.BehaveResult.Running ? false : true;

        switch (ResVal)
        {
            case Behave.Runtime.BehaveResult.Success:
                Reset5(agent, sender, data);
                return Behave.Runtime.BehaveResult.Success;
            case Behave.Runtime.BehaveResult.Failure:
                Reset5(agent, sender, data);
                return Behave.Runtime.BehaveResult.Failure;
        }

        return Behave.Runtime.BehaveResult.Running;
    }

    void Reset5(Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, object data)
    {
        // EndScene's reset is also forwarded on every failure or completion of the sequence,
        // through Reset0.
        init5 = true;
        sender.ResetAgent(agent, (int)BLRealTimeCinemasLibrary.ActionType.EndScene, sender, string.Empty, 0, data);
    }

    /// <summary>
    /// Case 5, the sixth step: Wait with an empty string and 1 as floatParameter. Only the
    /// full-signature handlers receive that 1.
    /// </summary>
    Behave.Runtime.BehaveResult Tick6(Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, object data)
    {
        Behave.Runtime.BehaveResult ResVal = sender.TickAgent(agent, (int)BLRealTimeCinemasLibrary.ActionType.Wait, init6, sender, string.Empty, 1, data);
        sender.LastTickedAction = (int)BLRealTimeCinemasLibrary.ActionType.Wait;
        
        // A Wait that keeps returning Running keeps init6 false, so its init handler is not called
        // again until the wait finishes or is reset.
        init6 = ResVal == Behave.Runtime.BehaveResult.Running ? false : true;

        switch (ResVal)
        {
            case Behave.Runtime.BehaveResult.Success:
                Reset6(agent, sender, data);
                return Behave.Runtime.BehaveResult.Success;
            case Behave.Runtime.BehaveResult.Failure:
                Reset6(agent, sender, data);
                return Behave.Runtime.BehaveResult.Failure;
        }

        return Behave.Runtime.BehaveResult.Running;
    }

    void Reset6(Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, object data)
    {
        init6 = true;
        sender.ResetAgent(agent, (int)BLRealTimeCinemasLibrary.ActionType.Wait, sender, string.Empty, 1, data);
    }

    /// <summary>
    /// Case 0, the first step: PlayAudio with "0". It is where every run starts, including runs
    /// restarted after a failure.
    /// </summary>
    Behave.Runtime.BehaveResult Tick7(Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, object data)
    {
        Behave.Runtime.BehaveResult ResVal = sender.TickAgent(agent, (int)BLRealTimeCinemasLibrary.ActionType.PlayAudio, init7, sender, "0", 0, data);
        sender.LastTickedAction = (int)BLRealTimeCinemasLibrary.ActionType.PlayAudio;
        
        // init7 goes false only while the audio action is Running.
        init7 = ResVal == Behave.Runtime.BehaveResult.Running ? false : true;

        switch (ResVal)
        {
            case Behave.Runtime.BehaveResult.Success:
                Reset7(agent, sender, data);
                return Behave.Runtime.BehaveResult.Success;
            case Behave.Runtime.BehaveResult.Failure:
                Reset7(agent, sender, data);
                return Behave.Runtime.BehaveResult.Failure;
        }

        return Behave.Runtime.BehaveResult.Running;
    }

    void Reset7(Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, object data)
    {
        init7 = true;
        sender.ResetAgent(agent, (int)BLRealTimeCinemasLibrary.ActionType.PlayAudio, sender, "0", 0, data);
    }

    /// <summary>
    /// Case 3, the fourth step: a second LookAtTarget, this time with "1,0". It shares handlers and
    /// the action ID with Tick1, so apart from the string both nodes look the same to TickAgent.
    /// </summary>
    Behave.Runtime.BehaveResult Tick8(Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, object data)
    {
        Behave.Runtime.BehaveResult ResVal = sender.TickAgent(agent, (int)BLRealTimeCinemasLibrary.ActionType.LookAtTarget, init8, sender, "1,0", 0, data);
        sender.LastTickedAction = (int)BLRealTimeCinemasLibrary.ActionType.LookAtTarget;
        
        // init8 is separate from init1, so each LookAtTarget node tracks its own first tick even
        // though both use the same handlers.
        init8 = ResVal == Behave.Runtime.BehaveResult.Running ? false : true;

        switch (ResVal)
        {
            case Behave.Runtime.BehaveResult.Success:
                Reset8(agent, sender, data);
                return Behave.Runtime.BehaveResult.Success;
            case Behave.Runtime.BehaveResult.Failure:
                Reset8(agent, sender, data);
                return Behave.Runtime.BehaveResult.Failure;
        }

        return Behave.Runtime.BehaveResult.Running;
    }

    void Reset8(Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, object data)
    {
        init8 = true;
        sender.ResetAgent(agent, (int)BLRealTimeCinemasLibrary.ActionType.LookAtTarget, sender, "1,0", 0, data);
    }

    /// <summary>
    /// Case 2, the third step: PlayAnimation with "1,4".
    /// </summary>
    Behave.Runtime.BehaveResult Tick9(Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, object data)
    {
        Behave.Runtime.BehaveResult ResVal = sender.TickAgent(agent, (int)BLRealTimeCinemasLibrary.ActionType.PlayAnimation, init9, sender, "1,4", 0, data);
        sender.LastTickedAction = (int)BLRealTimeCinemasLibrary.ActionType.PlayAnimation;
        
        // init9 goes false only while PlayAnimation is Running.
        init9 = ResVal == Behave.Runtime.BehaveResult.Running ? false : true;

        switch (ResVal)
        {
            case Behave.Runtime.BehaveResult.Success:
                Reset9(agent, sender, data);
                return Behave.Runtime.BehaveResult.Success;
            case Behave.Runtime.BehaveResult.Failure:
                Reset9(agent, sender, data);
                return Behave.Runtime.BehaveResult.Failure;
        }

        return Behave.Runtime.BehaveResult.Running;
    }

    void Reset9(Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, object data)
    {
        init9 = true;
        sender.ResetAgent(agent, (int)BLRealTimeCinemasLibrary.ActionType.PlayAnimation, sender, "1,4", 0, data);
    }

    /// <summary>
    /// Case 7, the eighth step: StopLookAt with "1".
    /// </summary>
    Behave.Runtime.BehaveResult Tick10(Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, object data)
    {
        Behave.Runtime.BehaveResult ResVal = sender.TickAgent(agent, (int)BLRealTimeCinemasLibrary.ActionType.StopLookAt, init10, sender, "1", 0, data);
        sender.LastTickedAction = (int)BLRealTimeCinemasLibrary.ActionType.StopLookAt;
        
        // init10 goes false only while StopLookAt is Running.
        init10 = ResVal == Behave.Runtime.BehaveResult.Running ? false : true;

        switch (ResVal)
        {
            case Behave.Runtime.BehaveResult.Success:
                Reset10(agent, sender, data);
                return Behave.Runtime.BehaveResult.Success;
            case Behave.Runtime.BehaveResult.Failure:
                Reset10(agent, sender, data);
                return Behave.Runtime.BehaveResult.Failure;
        }

        return Behave.Runtime.BehaveResult.Running;
    }

    /// <summary>
    /// Like every reset here, it can run when Tick10 never started, so the StopLookAt reset handler
    /// must cope with a step that was never begun.
    /// </summary>
    void Reset10(Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, object data)
    {
        init10 = true;
        sender.ResetAgent(agent, (int)BLRealTimeCinemasLibrary.ActionType.StopLookAt, sender, "1", 0, data);
    }

    /// <summary>
    /// Reported through ActiveComponent. It is set to -1 here and again in the main constructor.
    /// </summary>
    private int activeComponent = -1;
    /// <summary>
    /// Action ID being dispatched by TickAgent or ResetAgent at this moment, otherwise -1.
    /// </summary>
    private int activeID = -1;
    /// <summary>
    /// Copied from the sender at the start of each Tick and cleared to Unknown by Reset.
    /// </summary>
    private BLRealTimeCinemasLibrary.ContextType activeContext = BLRealTimeCinemasLibrary.ContextType.Unknown;
    /// <summary>
    /// Backing store for LastTickedAction. The nodes write it through sender.LastTickedAction, so
    /// this field changes only when this tree is the sender.
    /// </summary>
    private BLRealTimeCinemasLibrary.ActionType lastTickedAction = BLRealTimeCinemasLibrary.ActionType.Unknown;
    private BLRealTimeCinemasLibrary.DecoratorType lastTickedDecorator = BLRealTimeCinemasLibrary.DecoratorType.Unknown;

	/// <summary>
	/// One flag per TickN node. True means the next TickAgent call for that node passes init true.
	/// </summary>
	private bool init1 = true, init2 = true, init3 = true, init4 = true, init5 = true, init6 = true, init7 = true, init8 = true, init9 = true, init10 = true;

    /// <summary>
    /// Only logs. It neither calls base.Init nor reflects, so no handlers are bound. The field
    /// initializers still give the same starting values as the main constructor.
    /// </summary>
    internal BTRealTimeCinemasLibraryC0T14()
    {
        Behave.Runtime.Resources.Log("AngryAnt Behave version 1.3 loading FamineDeath...");
    }

    /// <summary>
    /// Context captured from the sender at the start of the last Tick, as an int. It reads Unknown
    /// after Reset.
    /// </summary>
    public override int ActiveContext
    {
        get
        {
            return (int)activeContext;
        }
    }

    /// <summary>
    /// Fixed at 5. Nothing in this class changes it.
    /// </summary>
    public override float Frequency
    {
        get
        {
            return 5f;
        }
    }

    /// <summary>
    /// Not -1 only while TickAgent or ResetAgent is dispatching, so a handler can read it to learn
    /// which action it is serving.
    /// </summary>
    public override int ActiveID
    {
        get
        {
            return activeID;
        }
    }

    /// <summary>
    /// Whichever action or decorator ID was set most recently through the two setters below.
    /// </summary>
    public override int LastTicked
    {
        get
        {
            return lastTicked;
        }
    }

    /// <summary>
    /// Every TickN node records its action through this setter on the sender. The value is stored
    /// and also copied into lastTicked.
    /// </summary>
    public override int LastTickedAction
    {
        get
        {
            return (int)lastTickedAction;
        }
        set
        {
            // The int is cast to ActionType without a range check, so any int is stored as given.
            lastTickedAction = (BLRealTimeCinemasLibrary.ActionType)value;
            lastTicked = (int)lastTickedAction;
        }
    }

    /// <summary>
    /// Same pattern for decorators. No node in this class sets it, and Reset clears only the
    /// backing field.
    /// </summary>
    public override int LastTickedDecorator
    {
        get
        {
            return (int)lastTickedDecorator;
        }
        set
        {
            lastTickedDecorator = (BLRealTimeCinemasLibrary.DecoratorType)value;
            lastTicked = (int)lastTickedDecorator;
        }
    }

    /// <summary>
    /// Time of the last Tick call, taken from Resources.Time.
    /// </summary>
    public override float LastTickTime
    {
        get
        {
            return lastTickTime;
        }
    }

    /// <summary>
    /// Fixed name of the tree, also returned by ToString.
    /// </summary>
    public override string Name
    {
        get
        {
            return "Cinematics.FamineDeath";
        }
    }

    /// <summary>
    /// String conversion of the tree yields its Name.
    /// </summary>
    public override string ToString()
    {
        return Name;
    }

    public override int ActiveComponent
    {
        get
        {
            return activeComponent;
        }
    }

    /// <summary>
    /// Reports the init flag of the most recent TickAgent call. The flag keeps its value after that
    /// call returns.
    /// </summary>
    public override bool TickInit
    {
        get
        {
            return m_Init;
        }
    }

    /// <summary>
    /// Always false. The three properties below always return null.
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
    /// Entry point from the runtime. It records the context and time, ticks the sequence once, and,
    /// when this tree is its own sender, resets itself after a final result so the next tick starts
    /// a new run.
    /// </summary>
    public override Behave.Runtime.BehaveResult Tick(Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, object data)
    {
        // When sender is this, the value read here is the one stored by the previous Tick, or
        // Unknown after a Reset.
        activeContext = (BLRealTimeCinemasLibrary.ContextType)sender.ActiveContext;
        // Stamped before the sequence runs, so handlers ticked in this call already see the new
        // LastTickTime.
        lastTickTime = Behave.Runtime.Resources.Time;
        // At most one step of the sequence advances per call.
        Behave.Runtime.BehaveResult ResVal = Tick0(agent, sender, data);
        // Reset if root.
        if (ResVal != Behave.Runtime.BehaveResult.Running && sender == this)
        {
            Reset(agent, sender, data);
        }
        // The result is passed up unchanged. As a child of another tree, the reset after
        // completion comes only from Tick0's own Reset0.
        return ResVal;
    }

    /// <summary>
    /// Clears the recorded action, decorator and context, then resets the sequence. lastTicked,
    /// lastTickTime, m_Init and the registered handlers are left as they are.
    /// </summary>
    public override void Reset(Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, object data)
    {
        lastTickedAction = BLRealTimeCinemasLibrary.ActionType.Unknown;
        lastTickedDecorator = BLRealTimeCinemasLibrary.DecoratorType.Unknown;
        activeContext = BLRealTimeCinemasLibrary.ContextType.Unknown;
        // After a root run finishes, Tick0 has already called Reset0, so this second pass calls
        // every child's reset handler once more.
        Reset0(agent, sender, data);
    }

    #region Tick Agent

    /// <summary>
    /// Dispatcher the TickN nodes reach through sender. For the given action ID it runs the init
    /// handler when init is true, then the first registered tick handler, and returns that
    /// handler's result. If the action has no tick handler, or the ID is not one of the nine
    /// actions, the agent's own Tick(sender, init) decides instead.
    /// </summary>
    public override Behave.Runtime.BehaveResult TickAgent(Behave.Runtime.IAgent agent, int id, bool init, Behave.Runtime.Tree sender, string stringParameter, float floatParameter, object data)
    {
        // Set before any handler runs so ActiveID is valid inside it. Every return path below puts
        // it back to -1.
        activeID = id;
        // Recorded even for IDs outside the nine actions, so TickInit always reflects the last
        // call.
        m_Init = init;
        Behave.Runtime.BehaveResult result;
        switch (id)
        {
            // The FollowSpline case shows the pattern the eight cases after it repeat: optional
            // init, then the first tick handler found, else the agent.
            case (int)BLRealTimeCinemasLibrary.ActionType.FollowSpline:
                // Init runs only on the first tick of an attempt, when the calling node's init
                // flag is true.
                if (init)
                {
                    if (AIFFollowSpline != null)
                    {
                        // Only Failure from an init handler stops the action. Success or Running
                        // from init is ignored and the same call goes on to tick. The
                        // full-signature init is used in preference to the short one.
                        if (AIFFollowSpline(sender, stringParameter, floatParameter, agent, data) == Behave.Runtime.BehaveResult.Failure)
                        {
                            // The action reports failure without calling any tick handler or the
                            // agent.
                            activeID = -1;
                            return Behave.Runtime.BehaveResult.Failure;
                        }
                    }
                    else if (AIFSFollowSpline != null)
                    {
                        if (AIFSFollowSpline(sender) == Behave.Runtime.BehaveResult.Failure)
                        {
                            activeID = -1;
                            return Behave.Runtime.BehaveResult.Failure;
                        }
                    }
                }

                // Tick handlers are tried full, then short, then property, and the first one set
                // wins. The Set*Forward methods normally leave at most one of them set.
                if (ATFFollowSpline != null)
                {
                    result = ATFFollowSpline(sender, stringParameter, floatParameter, agent, data);
                    // Cleared before returning, so ActiveID is -1 again by the time the node reads
                    // the result.
                    activeID = -1;
                    return result;
                }
                if (ATFSFollowSpline != null)
                {
                    result = ATFSFollowSpline(sender);
                    activeID = -1;
                    return result;
                }
                if (ATFPFollowSpline != null)
                {
                    // The property shape takes no arguments, so it cannot see the step's string or
                    // float.
                    result = ATFPFollowSpline();
                    activeID = -1;
                    return result;
                }
                // With no tick handler, control leaves the switch to agent.Tick below, even if an
                // init handler has just run.
                break;
            // StartDialog follows the same order: init on the first tick, then the first tick
            // handler found.
            case (int)BLRealTimeCinemasLibrary.ActionType.StartDialog:
                if (init)
                {
                    if (AIFStartDialog != null)
                    {
                        if (AIFStartDialog(sender, stringParameter, floatParameter, agent, data) == Behave.Runtime.BehaveResult.Failure)
                        {
                            activeID = -1;
                            return Behave.Runtime.BehaveResult.Failure;
                        }
                    }
                    else if (AIFSStartDialog != null)
                    {
                        if (AIFSStartDialog(sender) == Behave.Runtime.BehaveResult.Failure)
                        {
                            activeID = -1;
                            return Behave.Runtime.BehaveResult.Failure;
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
            // LookAtTarget serves both Tick1 and Tick8. Only the string argument tells the two
            // calls apart.
            case (int)BLRealTimeCinemasLibrary.ActionType.LookAtTarget:
                if (init)
                {
                    if (AIFLookAtTarget != null)
                    {
                        if (AIFLookAtTarget(sender, stringParameter, floatParameter, agent, data) == Behave.Runtime.BehaveResult.Failure)
                        {
                            activeID = -1;
                            return Behave.Runtime.BehaveResult.Failure;
                        }
                    }
                    else if (AIFSLookAtTarget != null)
                    {
                        if (AIFSLookAtTarget(sender) == Behave.Runtime.BehaveResult.Failure)
                        {
                            activeID = -1;
                            return Behave.Runtime.BehaveResult.Failure;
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
            // Wait: the float of 1 from Tick6 reaches only the full-signature init and tick
            // handlers.
            case (int)BLRealTimeCinemasLibrary.ActionType.Wait:
                if (init)
                {
                    if (AIFWait != null)
                    {
                        if (AIFWait(sender, stringParameter, floatParameter, agent, data) == Behave.Runtime.BehaveResult.Failure)
                        {
                            activeID = -1;
                            return Behave.Runtime.BehaveResult.Failure;
                        }
                    }
                    else if (AIFSWait != null)
                    {
                        if (AIFSWait(sender) == Behave.Runtime.BehaveResult.Failure)
                        {
                            activeID = -1;
                            return Behave.Runtime.BehaveResult.Failure;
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
            // SendMessageToActor: an init Failure aborts before any message handler ticks.
            case (int)BLRealTimeCinemasLibrary.ActionType.SendMessageToActor:
                if (init)
                {
                    if (AIFSendMessageToActor != null)
                    {
                        if (AIFSendMessageToActor(sender, stringParameter, floatParameter, agent, data) == Behave.Runtime.BehaveResult.Failure)
                        {
                            activeID = -1;
                            return Behave.Runtime.BehaveResult.Failure;
                        }
                    }
                    else if (AIFSSendMessageToActor != null)
                    {
                        if (AIFSSendMessageToActor(sender) == Behave.Runtime.BehaveResult.Failure)
                        {
                            activeID = -1;
                            return Behave.Runtime.BehaveResult.Failure;
                        }
                    }
                }

                if (ATFSendMessageToActor != null)
                {
                    result = ATFSendMessageToActor(sender, stringParameter, floatParameter, agent, data);
                    activeID = -1;
                    return result;
                }
                if (ATFSSendMessageToActor != null)
                {
                    result = ATFSSendMessageToActor(sender);
                    activeID = -1;
                    return result;
                }
                if (ATFPSendMessageToActor != null)
                {
                    result = ATFPSendMessageToActor();
                    activeID = -1;
                    return result;
                }
                break;
            // EndScene: its result becomes the result of the sequence's last step.
            case (int)BLRealTimeCinemasLibrary.ActionType.EndScene:
                if (init)
                {
                    if (AIFEndScene != null)
                    {
                        if (AIFEndScene(sender, stringParameter, floatParameter, agent, data) == Behave.Runtime.BehaveResult.Failure)
                        {
                            activeID = -1;
                            return Behave.Runtime.BehaveResult.Failure;
                        }
                    }
                    else if (AIFSEndScene != null)
                    {
                        if (AIFSEndScene(sender) == Behave.Runtime.BehaveResult.Failure)
                        {
                            activeID = -1;
                            return Behave.Runtime.BehaveResult.Failure;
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
            // PlayAnimation: same dispatch as the others, using the string "1,4" from Tick9.
            case (int)BLRealTimeCinemasLibrary.ActionType.PlayAnimation:
                if (init)
                {
                    if (AIFPlayAnimation != null)
                    {
                        if (AIFPlayAnimation(sender, stringParameter, floatParameter, agent, data) == Behave.Runtime.BehaveResult.Failure)
                        {
                            activeID = -1;
                            return Behave.Runtime.BehaveResult.Failure;
                        }
                    }
                    else if (AIFSPlayAnimation != null)
                    {
                        if (AIFSPlayAnimation(sender) == Behave.Runtime.BehaveResult.Failure)
                        {
                            activeID = -1;
                            return Behave.Runtime.BehaveResult.Failure;
                        }
                    }
                }

                if (ATFPlayAnimation != null)
                {
                    result = ATFPlayAnimation(sender, stringParameter, floatParameter, agent, data);
                    activeID = -1;
                    return result;
                }
                if (ATFSPlayAnimation != null)
                {
                    result = ATFSPlayAnimation(sender);
                    activeID = -1;
                    return result;
                }
                if (ATFPPlayAnimation != null)
                {
                    result = ATFPPlayAnimation();
                    activeID = -1;
                    return result;
                }
                break;
            // StopLookAt: same dispatch, with "1" from Tick10.
            case (int)BLRealTimeCinemasLibrary.ActionType.StopLookAt:
                if (init)
                {
                    if (AIFStopLookAt != null)
                    {
                        if (AIFStopLookAt(sender, stringParameter, floatParameter, agent, data) == Behave.Runtime.BehaveResult.Failure)
                        {
                            activeID = -1;
                            return Behave.Runtime.BehaveResult.Failure;
                        }
                    }
                    else if (AIFSStopLookAt != null)
                    {
                        if (AIFSStopLookAt(sender) == Behave.Runtime.BehaveResult.Failure)
                        {
                            activeID = -1;
                            return Behave.Runtime.BehaveResult.Failure;
                        }
                    }
                }

                if (ATFStopLookAt != null)
                {
                    result = ATFStopLookAt(sender, stringParameter, floatParameter, agent, data);
                    activeID = -1;
                    return result;
                }
                if (ATFSStopLookAt != null)
                {
                    result = ATFSStopLookAt(sender);
                    activeID = -1;
                    return result;
                }
                if (ATFPStopLookAt != null)
                {
                    result = ATFPStopLookAt();
                    activeID = -1;
                    return result;
                }
                break;
            // PlayAudio: dispatched first in each run of the sequence.
            case (int)BLRealTimeCinemasLibrary.ActionType.PlayAudio:
                if (init)
                {
                    if (AIFPlayAudio != null)
                    {
                        if (AIFPlayAudio(sender, stringParameter, floatParameter, agent, data) == Behave.Runtime.BehaveResult.Failure)
                        {
                            activeID = -1;
                            return Behave.Runtime.BehaveResult.Failure;
                        }
                    }
                    else if (AIFSPlayAudio != null)
                    {
                        if (AIFSPlayAudio(sender) == Behave.Runtime.BehaveResult.Failure)
                        {
                            activeID = -1;
                            return Behave.Runtime.BehaveResult.Failure;
                        }
                    }
                }

                if (ATFPlayAudio != null)
                {
                    result = ATFPlayAudio(sender, stringParameter, floatParameter, agent, data);
                    activeID = -1;
                    return result;
                }
                if (ATFSPlayAudio != null)
                {
                    result = ATFSPlayAudio(sender);
                    activeID = -1;
                    return result;
                }
                if (ATFPPlayAudio != null)
                {
                    result = ATFPPlayAudio();
                    activeID = -1;
                    return result;
                }
                break;
            // IDs outside the nine actions go straight to the agent with no handler lookup.
            default:
                result = agent.Tick(sender, init);
                activeID = -1;
                return result;
        }
        // Shared fallback for any of the nine actions that has no tick handler registered.
        result = agent.Tick(sender, init);
        activeID = -1;
        return result;
    }

    /// <summary>
    /// Reset counterpart of TickAgent. It runs the first registered reset handler for the action,
    /// trying full, then short, then property, and otherwise calls agent.Reset(sender). Reset
    /// handlers return nothing, so there is no result to pass back.
    /// </summary>
    public override void ResetAgent(Behave.Runtime.IAgent agent, int id, Behave.Runtime.Tree sender, string stringParameter, float floatParameter, object data)
    {
        // ActiveID holds the action ID during the reset handler and is -1 again on every exit.
        activeID = id;
        switch (id)
        {
            // FollowSpline shows the lookup order the other eight cases repeat.
            case (int)BLRealTimeCinemasLibrary.ActionType.FollowSpline:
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
                    // The property-shaped reset is always given Success, so a property setter used
                    // as a reset handler always receives Success here.
                    ARFPFollowSpline(Behave.Runtime.BehaveResult.Success);
                    activeID = -1;
                    return;
                }
                // With no reset handler, agent.Reset after the switch handles it.
                break;
            // StartDialog reset, also called through Reset0 when the dialog step never ran.
            case (int)BLRealTimeCinemasLibrary.ActionType.StartDialog:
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
                    ARFPStartDialog(Behave.Runtime.BehaveResult.Success);
                    activeID = -1;
                    return;
                }
                break;
            // The same LookAtTarget reset handler is called for both Reset1 and Reset8.
            case (int)BLRealTimeCinemasLibrary.ActionType.LookAtTarget:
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
                    ARFPLookAtTarget(Behave.Runtime.BehaveResult.Success);
                    activeID = -1;
                    return;
                }
                break;
            // Wait reset, with the float 1 passed to the full-signature handler.
            case (int)BLRealTimeCinemasLibrary.ActionType.Wait:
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
                    ARFPWait(Behave.Runtime.BehaveResult.Success);
                    activeID = -1;
                    return;
                }
                break;
            // SendMessageToActor reset receives the same message string as the tick did.
            case (int)BLRealTimeCinemasLibrary.ActionType.SendMessageToActor:
                if (ARFSendMessageToActor != null)
                {
                    ARFSendMessageToActor(sender, stringParameter, floatParameter, agent, data);
                    activeID = -1;
                    return;
                }
                if (ARFSSendMessageToActor != null)
                {
                    ARFSSendMessageToActor(sender);
                    activeID = -1;
                    return;
                }
                if (ARFPSendMessageToActor != null)
                {
                    ARFPSendMessageToActor(Behave.Runtime.BehaveResult.Success);
                    activeID = -1;
                    return;
                }
                break;
            // EndScene reset runs on every sequence reset, reached or not.
            case (int)BLRealTimeCinemasLibrary.ActionType.EndScene:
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
                    ARFPEndScene(Behave.Runtime.BehaveResult.Success);
                    activeID = -1;
                    return;
                }
                break;
            // PlayAnimation reset, with the string "1,4".
            case (int)BLRealTimeCinemasLibrary.ActionType.PlayAnimation:
                if (ARFPlayAnimation != null)
                {
                    ARFPlayAnimation(sender, stringParameter, floatParameter, agent, data);
                    activeID = -1;
                    return;
                }
                if (ARFSPlayAnimation != null)
                {
                    ARFSPlayAnimation(sender);
                    activeID = -1;
                    return;
                }
                if (ARFPPlayAnimation != null)
                {
                    ARFPPlayAnimation(Behave.Runtime.BehaveResult.Success);
                    activeID = -1;
                    return;
                }
                break;
            // StopLookAt reset, with the string "1".
            case (int)BLRealTimeCinemasLibrary.ActionType.StopLookAt:
                if (ARFStopLookAt != null)
                {
                    ARFStopLookAt(sender, stringParameter, floatParameter, agent, data);
                    activeID = -1;
                    return;
                }
                if (ARFSStopLookAt != null)
                {
                    ARFSStopLookAt(sender);
                    activeID = -1;
                    return;
                }
                if (ARFPStopLookAt != null)
                {
                    ARFPStopLookAt(Behave.Runtime.BehaveResult.Success);
                    activeID = -1;
                    return;
                }
                break;
            // PlayAudio reset, with the string "0".
            case (int)BLRealTimeCinemasLibrary.ActionType.PlayAudio:
                if (ARFPlayAudio != null)
                {
                    ARFPlayAudio(sender, stringParameter, floatParameter, agent, data);
                    activeID = -1;
                    return;
                }
                if (ARFSPlayAudio != null)
                {
                    ARFSPlayAudio(sender);
                    activeID = -1;
                    return;
                }
                if (ARFPPlayAudio != null)
                {
                    ARFPPlayAudio(Behave.Runtime.BehaveResult.Success);
                    activeID = -1;
                    return;
                }
                break;
            // IDs outside the nine actions are reset on the agent directly.
            default:
                agent.Reset(sender);
                activeID = -1;
                return;
        }
        // Shared fallback when the action has no reset handler.
        agent.Reset(sender);
        activeID = -1;
    }

    /// <summary>
    /// Registers a full-signature init handler for one action. A non-null handler clears the short
    /// one for the same action, so TickAgent cannot call an older one. Passing null clears only
    /// this slot and leaves any short handler in place.
    /// </summary>
    public override void SetInitForward(int id, Behave.Runtime.TickForward init)
    {
        switch (id)
        {
            case (int)BLRealTimeCinemasLibrary.ActionType.FollowSpline:
                AIFFollowSpline = init;
                // Example: a short init set earlier for FollowSpline is dropped here, and
                // TickAgent would have preferred the full one anyway.
                if (init != null)
                {
                    AIFSFollowSpline = null;
                }
                break;
            case (int)BLRealTimeCinemasLibrary.ActionType.StartDialog:
                AIFStartDialog = init;
                if (init != null)
                {
                    AIFSStartDialog = null;
                }
                break;
            case (int)BLRealTimeCinemasLibrary.ActionType.LookAtTarget:
                AIFLookAtTarget = init;
                if (init != null)
                {
                    AIFSLookAtTarget = null;
                }
                break;
            case (int)BLRealTimeCinemasLibrary.ActionType.Wait:
                AIFWait = init;
                if (init != null)
                {
                    AIFSWait = null;
                }
                break;
            case (int)BLRealTimeCinemasLibrary.ActionType.SendMessageToActor:
                AIFSendMessageToActor = init;
                if (init != null)
                {
                    AIFSSendMessageToActor = null;
                }
                break;
            case (int)BLRealTimeCinemasLibrary.ActionType.EndScene:
                AIFEndScene = init;
                if (init != null)
                {
                    AIFSEndScene = null;
                }
                break;
            case (int)BLRealTimeCinemasLibrary.ActionType.PlayAnimation:
                AIFPlayAnimation = init;
                if (init != null)
                {
                    AIFSPlayAnimation = null;
                }
                break;
            case (int)BLRealTimeCinemasLibrary.ActionType.StopLookAt:
                AIFStopLookAt = init;
                if (init != null)
                {
                    AIFSStopLookAt = null;
                }
                break;
            case (int)BLRealTimeCinemasLibrary.ActionType.PlayAudio:
                AIFPlayAudio = init;
                if (init != null)
                {
                    AIFSPlayAudio = null;
                }
                break;
            // Any ID outside the nine actions is logged together with whether
            // BLRealTimeCinemasLibrary counts it as an action or a decorator, and nothing is
            // stored.
            default:
                Behave.Runtime.Resources.LogError("Unable to register init forward for ID " + id + " - IsAction: " + BLRealTimeCinemasLibrary.IsAction(id) + ", IsDecorator: " + BLRealTimeCinemasLibrary.IsDecorator(id) + ".");
                break;
        }
    }

    /// <summary>
    /// Registers a full-signature tick handler. A non-null handler clears the short and property
    /// handlers for that action, so only the latest registration is used. Example: registering a
    /// short tick for Wait and then a full one leaves only ATFWait set. Registering null after that
    /// leaves all three empty, and Wait falls back to agent.Tick.
    /// </summary>
    public override void SetTickForward(int id, Behave.Runtime.TickForward tick)
    {
        switch (id)
        {
            case (int)BLRealTimeCinemasLibrary.ActionType.FollowSpline:
                ATFFollowSpline = tick;
                if (tick != null)
                {
                    ATFSFollowSpline = null;
                }
                // Both checks test the same value. Together they make this full handler the only
                // tick shape left for the action.
                if (tick != null)
                {
                    ATFPFollowSpline = null;
                }
                break;
            case (int)BLRealTimeCinemasLibrary.ActionType.StartDialog:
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
            case (int)BLRealTimeCinemasLibrary.ActionType.LookAtTarget:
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
            case (int)BLRealTimeCinemasLibrary.ActionType.Wait:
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
            case (int)BLRealTimeCinemasLibrary.ActionType.SendMessageToActor:
                ATFSendMessageToActor = tick;
                if (tick != null)
                {
                    ATFSSendMessageToActor = null;
                }
                if (tick != null)
                {
                    ATFPSendMessageToActor = null;
                }
                break;
            case (int)BLRealTimeCinemasLibrary.ActionType.EndScene:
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
            case (int)BLRealTimeCinemasLibrary.ActionType.PlayAnimation:
                ATFPlayAnimation = tick;
                if (tick != null)
                {
                    ATFSPlayAnimation = null;
                }
                if (tick != null)
                {
                    ATFPPlayAnimation = null;
                }
                break;
            case (int)BLRealTimeCinemasLibrary.ActionType.StopLookAt:
                ATFStopLookAt = tick;
                if (tick != null)
                {
                    ATFSStopLookAt = null;
                }
                if (tick != null)
                {
                    ATFPStopLookAt = null;
                }
                break;
            case (int)BLRealTimeCinemasLibrary.ActionType.PlayAudio:
                ATFPlayAudio = tick;
                if (tick != null)
                {
                    ATFSPlayAudio = null;
                }
                if (tick != null)
                {
                    ATFPPlayAudio = null;
                }
                break;
            // Unrecognised IDs are logged and ignored, and the table is unchanged.
            default:
                Behave.Runtime.Resources.LogError("Unable to register tick forward for ID " + id + " - IsAction: " + BLRealTimeCinemasLibrary.IsAction(id) + ", IsDecorator: " + BLRealTimeCinemasLibrary.IsDecorator(id) + ".");
                break;
        }
    }

    /// <summary>
    /// Registers a full-signature reset handler. A non-null handler clears the short and property
    /// resets for the action, and null clears only this slot.
    /// </summary>
    public override void SetResetForward(int id, Behave.Runtime.ResetForward reset)
    {
        switch (id)
        {
            case (int)BLRealTimeCinemasLibrary.ActionType.FollowSpline:
                ARFFollowSpline = reset;
                if (reset != null)
                {
                    ARFSFollowSpline = null;
                }
                if (reset != null)
                {
                    // After this, ResetAgent calls the new handler, because the other shapes for
                    // FollowSpline are empty.
                    ARFPFollowSpline = null;
                }
                break;
            case (int)BLRealTimeCinemasLibrary.ActionType.StartDialog:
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
            case (int)BLRealTimeCinemasLibrary.ActionType.LookAtTarget:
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
            case (int)BLRealTimeCinemasLibrary.ActionType.Wait:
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
            case (int)BLRealTimeCinemasLibrary.ActionType.SendMessageToActor:
                ARFSendMessageToActor = reset;
                if (reset != null)
                {
                    ARFSSendMessageToActor = null;
                }
                if (reset != null)
                {
                    ARFPSendMessageToActor = null;
                }
                break;
            case (int)BLRealTimeCinemasLibrary.ActionType.EndScene:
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
            case (int)BLRealTimeCinemasLibrary.ActionType.PlayAnimation:
                ARFPlayAnimation = reset;
                if (reset != null)
                {
                    ARFSPlayAnimation = null;
                }
                if (reset != null)
                {
                    ARFPPlayAnimation = null;
                }
                break;
            case (int)BLRealTimeCinemasLibrary.ActionType.StopLookAt:
                ARFStopLookAt = reset;
                if (reset != null)
                {
                    ARFSStopLookAt = null;
                }
                if (reset != null)
                {
                    ARFPStopLookAt = null;
                }
                break;
            case (int)BLRealTimeCinemasLibrary.ActionType.PlayAudio:
                ARFPlayAudio = reset;
                if (reset != null)
                {
                    ARFSPlayAudio = null;
                }
                if (reset != null)
                {
                    ARFPPlayAudio = null;
                }
                break;
            // Unrecognised IDs are logged and nothing is stored.
            default:
                Behave.Runtime.Resources.LogError("Unable to register reset forward for ID " + id + " - IsAction: " + BLRealTimeCinemasLibrary.IsAction(id) + ", IsDecorator: " + BLRealTimeCinemasLibrary.IsDecorator(id) + ".");
                break;
        }
    }

    /// <summary>
    /// Short-shape counterpart of SetInitForward. A non-null short init clears the full one, so the
    /// last registration decides which shape runs. There is no property-shaped init.
    /// </summary>
    public override void SetInitForward(int id, Behave.Runtime.TickForwardShort init)
    {
        switch (id)
        {
            case (int)BLRealTimeCinemasLibrary.ActionType.FollowSpline:
                AIFSFollowSpline = init;
                if (init != null)
                {
                    // Without this clear, TickAgent would keep calling the older full init,
                    // because it checks the full shape first.
                    AIFFollowSpline = null;
                }
                break;
            case (int)BLRealTimeCinemasLibrary.ActionType.StartDialog:
                AIFSStartDialog = init;
                if (init != null)
                {
                    AIFStartDialog = null;
                }
                break;
            case (int)BLRealTimeCinemasLibrary.ActionType.LookAtTarget:
                AIFSLookAtTarget = init;
                if (init != null)
                {
                    AIFLookAtTarget = null;
                }
                break;
            case (int)BLRealTimeCinemasLibrary.ActionType.Wait:
                AIFSWait = init;
                if (init != null)
                {
                    AIFWait = null;
                }
                break;
            case (int)BLRealTimeCinemasLibrary.ActionType.SendMessageToActor:
                AIFSSendMessageToActor = init;
                if (init != null)
                {
                    AIFSendMessageToActor = null;
                }
                break;
            case (int)BLRealTimeCinemasLibrary.ActionType.EndScene:
                AIFSEndScene = init;
                if (init != null)
                {
                    AIFEndScene = null;
                }
                break;
            case (int)BLRealTimeCinemasLibrary.ActionType.PlayAnimation:
                AIFSPlayAnimation = init;
                if (init != null)
                {
                    AIFPlayAnimation = null;
                }
                break;
            case (int)BLRealTimeCinemasLibrary.ActionType.StopLookAt:
                AIFSStopLookAt = init;
                if (init != null)
                {
                    AIFStopLookAt = null;
                }
                break;
            case (int)BLRealTimeCinemasLibrary.ActionType.PlayAudio:
                AIFSPlayAudio = init;
                if (init != null)
                {
                    AIFPlayAudio = null;
                }
                break;
            // Logged and ignored, the same as the full-signature overload.
            default:
                Behave.Runtime.Resources.LogError("Unable to register init forward for ID " + id + " - IsAction: " + BLRealTimeCinemasLibrary.IsAction(id) + ", IsDecorator: " + BLRealTimeCinemasLibrary.IsDecorator(id) + ".");
                break;
        }
    }

    /// <summary>
    /// Registers a tick handler that receives only the sender. A non-null handler clears the full
    /// and property shapes so it is the one TickAgent uses.
    /// </summary>
    public override void SetTickForward(int id, Behave.Runtime.TickForwardShort tick)
    {
        switch (id)
        {
            case (int)BLRealTimeCinemasLibrary.ActionType.FollowSpline:
                ATFSFollowSpline = tick;
                if (tick != null)
                {
                    // The full shape is checked before the short one, so it must be cleared for
                    // this handler to take effect.
                    ATFFollowSpline = null;
                }
                if (tick != null)
                {
                    ATFPFollowSpline = null;
                }
                break;
            case (int)BLRealTimeCinemasLibrary.ActionType.StartDialog:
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
            case (int)BLRealTimeCinemasLibrary.ActionType.LookAtTarget:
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
            case (int)BLRealTimeCinemasLibrary.ActionType.Wait:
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
            case (int)BLRealTimeCinemasLibrary.ActionType.SendMessageToActor:
                ATFSSendMessageToActor = tick;
                if (tick != null)
                {
                    ATFSendMessageToActor = null;
                }
                if (tick != null)
                {
                    ATFPSendMessageToActor = null;
                }
                break;
            case (int)BLRealTimeCinemasLibrary.ActionType.EndScene:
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
            case (int)BLRealTimeCinemasLibrary.ActionType.PlayAnimation:
                ATFSPlayAnimation = tick;
                if (tick != null)
                {
                    ATFPlayAnimation = null;
                }
                if (tick != null)
                {
                    ATFPPlayAnimation = null;
                }
                break;
            case (int)BLRealTimeCinemasLibrary.ActionType.StopLookAt:
                ATFSStopLookAt = tick;
                if (tick != null)
                {
                    ATFStopLookAt = null;
                }
                if (tick != null)
                {
                    ATFPStopLookAt = null;
                }
                break;
            case (int)BLRealTimeCinemasLibrary.ActionType.PlayAudio:
                ATFSPlayAudio = tick;
                if (tick != null)
                {
                    ATFPlayAudio = null;
                }
                if (tick != null)
                {
                    ATFPPlayAudio = null;
                }
                break;
            // Unrecognised IDs are logged and ignored.
            default:
                Behave.Runtime.Resources.LogError("Unable to register tick forward for ID " + id + " - IsAction: " + BLRealTimeCinemasLibrary.IsAction(id) + ", IsDecorator: " + BLRealTimeCinemasLibrary.IsDecorator(id) + ".");
                break;
        }
    }

    /// <summary>
    /// Registers a reset handler that receives only the sender. A non-null handler clears the full
    /// and property resets for the action.
    /// </summary>
    public override void SetResetForward(int id, Behave.Runtime.ResetForwardShort reset)
    {
        switch (id)
        {
            case (int)BLRealTimeCinemasLibrary.ActionType.FollowSpline:
                ARFSFollowSpline = reset;
                if (reset != null)
                {
                    // The full reset is checked first in ResetAgent, so clearing it is what lets
                    // this handler run.
                    ARFFollowSpline = null;
                }
                if (reset != null)
                {
                    ARFPFollowSpline = null;
                }
                break;
            case (int)BLRealTimeCinemasLibrary.ActionType.StartDialog:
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
            case (int)BLRealTimeCinemasLibrary.ActionType.LookAtTarget:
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
            case (int)BLRealTimeCinemasLibrary.ActionType.Wait:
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
            case (int)BLRealTimeCinemasLibrary.ActionType.SendMessageToActor:
                ARFSSendMessageToActor = reset;
                if (reset != null)
                {
                    ARFSendMessageToActor = null;
                }
                if (reset != null)
                {
                    ARFPSendMessageToActor = null;
                }
                break;
            case (int)BLRealTimeCinemasLibrary.ActionType.EndScene:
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
            case (int)BLRealTimeCinemasLibrary.ActionType.PlayAnimation:
                ARFSPlayAnimation = reset;
                if (reset != null)
                {
                    ARFPlayAnimation = null;
                }
                if (reset != null)
                {
                    ARFPPlayAnimation = null;
                }
                break;
            case (int)BLRealTimeCinemasLibrary.ActionType.StopLookAt:
                ARFSStopLookAt = reset;
                if (reset != null)
                {
                    ARFStopLookAt = null;
                }
                if (reset != null)
                {
                    ARFPStopLookAt = null;
                }
                break;
            case (int)BLRealTimeCinemasLibrary.ActionType.PlayAudio:
                ARFSPlayAudio = reset;
                if (reset != null)
                {
                    ARFPlayAudio = null;
                }
                if (reset != null)
                {
                    ARFPPlayAudio = null;
                }
                break;
            // Unrecognised IDs are logged and ignored.
            default:
                Behave.Runtime.Resources.LogError("Unable to register reset forward for ID " + id + " - IsAction: " + BLRealTimeCinemasLibrary.IsAction(id) + ", IsDecorator: " + BLRealTimeCinemasLibrary.IsDecorator(id) + ".");
                break;
        }
    }

    /// <summary>
    /// Registers a no-argument tick handler. A non-null one clears the full and short ones, so
    /// although TickAgent checks this shape last, it is the only one left.
    /// </summary>
    public override void SetTickForward(int id, Behave.Runtime.TickForwardProperty tick)
    {
        switch (id)
        {
            case (int)BLRealTimeCinemasLibrary.ActionType.FollowSpline:
                ATFPFollowSpline = tick;
                if (tick != null)
                {
                    // Both earlier shapes are checked before the property in TickAgent, so both
                    // must be cleared.
                    ATFFollowSpline = null;
                }
                if (tick != null)
                {
                    ATFSFollowSpline = null;
                }
                break;
            case (int)BLRealTimeCinemasLibrary.ActionType.StartDialog:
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
            case (int)BLRealTimeCinemasLibrary.ActionType.LookAtTarget:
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
            case (int)BLRealTimeCinemasLibrary.ActionType.Wait:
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
            case (int)BLRealTimeCinemasLibrary.ActionType.SendMessageToActor:
                ATFPSendMessageToActor = tick;
                if (tick != null)
                {
                    ATFSendMessageToActor = null;
                }
                if (tick != null)
                {
                    ATFSSendMessageToActor = null;
                }
                break;
            case (int)BLRealTimeCinemasLibrary.ActionType.EndScene:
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
            case (int)BLRealTimeCinemasLibrary.ActionType.PlayAnimation:
                ATFPPlayAnimation = tick;
                if (tick != null)
                {
                    ATFPlayAnimation = null;
                }
                if (tick != null)
                {
                    ATFSPlayAnimation = null;
                }
                break;
            case (int)BLRealTimeCinemasLibrary.ActionType.StopLookAt:
                ATFPStopLookAt = tick;
                if (tick != null)
                {
                    ATFStopLookAt = null;
                }
                if (tick != null)
                {
                    ATFSStopLookAt = null;
                }
                break;
            case (int)BLRealTimeCinemasLibrary.ActionType.PlayAudio:
                ATFPPlayAudio = tick;
                if (tick != null)
                {
                    ATFPlayAudio = null;
                }
                if (tick != null)
                {
                    ATFSPlayAudio = null;
                }
                break;
            // Unrecognised IDs are logged and ignored.
            default:
                Behave.Runtime.Resources.LogError("Unable to register tick forward for ID " + id + " - IsAction: " + BLRealTimeCinemasLibrary.IsAction(id) + ", IsDecorator: " + BLRealTimeCinemasLibrary.IsDecorator(id) + ".");
                break;
        }
    }

    /// <summary>
    /// Registers a reset handler that takes a BehaveResult. ResetAgent always passes Success to it.
    /// A non-null handler clears the full and short resets.
    /// </summary>
    public override void SetResetForward(int id, Behave.Runtime.ResetForwardProperty reset)
    {
        switch (id)
        {
            case (int)BLRealTimeCinemasLibrary.ActionType.FollowSpline:
                ARFPFollowSpline = reset;
                if (reset != null)
                {
                    // Cleared so ResetAgent reaches this handler, because it tries the full and
                    // short shapes first.
                    ARFFollowSpline = null;
                }
                if (reset != null)
                {
                    ARFSFollowSpline = null;
                }
                break;
            case (int)BLRealTimeCinemasLibrary.ActionType.StartDialog:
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
            case (int)BLRealTimeCinemasLibrary.ActionType.LookAtTarget:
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
            case (int)BLRealTimeCinemasLibrary.ActionType.Wait:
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
            case (int)BLRealTimeCinemasLibrary.ActionType.SendMessageToActor:
                ARFPSendMessageToActor = reset;
                if (reset != null)
                {
                    ARFSendMessageToActor = null;
                }
                if (reset != null)
                {
                    ARFSSendMessageToActor = null;
                }
                break;
            case (int)BLRealTimeCinemasLibrary.ActionType.EndScene:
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
            case (int)BLRealTimeCinemasLibrary.ActionType.PlayAnimation:
                ARFPPlayAnimation = reset;
                if (reset != null)
                {
                    ARFPlayAnimation = null;
                }
                if (reset != null)
                {
                    ARFSPlayAnimation = null;
                }
                break;
            case (int)BLRealTimeCinemasLibrary.ActionType.StopLookAt:
                ARFPStopLookAt = reset;
                if (reset != null)
                {
                    ARFStopLookAt = null;
                }
                if (reset != null)
                {
                    ARFSStopLookAt = null;
                }
                break;
            case (int)BLRealTimeCinemasLibrary.ActionType.PlayAudio:
                ARFPPlayAudio = reset;
                if (reset != null)
                {
                    ARFPlayAudio = null;
                }
                if (reset != null)
                {
                    ARFSPlayAudio = null;
                }
                break;
            // Unrecognised IDs are logged and ignored.
            default:
                Behave.Runtime.Resources.LogError("Unable to register reset forward for ID " + id + " - IsAction: " + BLRealTimeCinemasLibrary.IsAction(id) + ", IsDecorator: " + BLRealTimeCinemasLibrary.IsDecorator(id) + ".");
                break;
        }
    }
    #endregion

    /// <summary>
    /// For each of the nine actions, looks up public instance members named
    /// Init&lt;Action&gt;Action, Tick&lt;Action&gt;Action and Reset&lt;Action&gt;Action on the
    /// target's type, plus a &lt;Action&gt;Action property. It binds what it finds to the target
    /// and registers it through the Set*Forward methods. Full-signature methods win over the
    /// Tree-only ones, and the property is used only for the tick or reset still missing. Anything
    /// not found is left as registered before.
    /// </summary>
    public override void ReflectForwards(object target)
    {
        // A null target binds nothing, and existing handlers stay as they are.
        if (target != null)
        {
            // Uses the target's runtime type, so members declared on a subclass of the agent are
            // found.
            Type t = target.GetType();
            System.Reflection.MethodInfo init, tick, reset;
            System.Reflection.PropertyInfo prop;
            // These flags record which shape each found member has, so the right delegate type is
            // built. They are cleared before each later action.
            bool short_init = false, short_tick = false, short_reset = false, prop_tick = false, prop_reset = false;
            // First choice for init: a public instance method taking (Tree, string, float, IAgent,
            // object).
            init = t.GetMethod("InitFollowSplineAction", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.InvokeMethod, null, new Type[] { typeof(Behave.Runtime.Tree), typeof(String), typeof(float), typeof(Behave.Runtime.IAgent), typeof(Object) }, null);
            // A method with the right name and parameters but a different return type is treated
            // as absent.
            if (init == null || init.ReturnType != typeof(Behave.Runtime.BehaveResult))
            {
                init = null;
            }
            // Tick uses the same five-parameter signature and must also return BehaveResult.
            tick = t.GetMethod("TickFollowSplineAction", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.InvokeMethod, null, new Type[] { typeof(Behave.Runtime.Tree), typeof(String), typeof(float), typeof(Behave.Runtime.IAgent), typeof(Object) }, null);
            if (tick == null || tick.ReturnType != typeof(Behave.Runtime.BehaveResult))
            {
                tick = null;
            }
            reset = t.GetMethod("ResetFollowSplineAction", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.InvokeMethod, null, new Type[] { typeof(Behave.Runtime.Tree), typeof(String), typeof(float), typeof(Behave.Runtime.IAgent), typeof(Object) }, null);
            // A reset method must return void to be accepted.
            if (reset == null || reset.ReturnType != typeof(void))
            {
                reset = null;
            }
            // The Tree-only overload is tried only when no full-signature method was found, so a
            // type with both overloads keeps the full one.
            if (init == null)
            {
                init = t.GetMethod("InitFollowSplineAction", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.InvokeMethod, null, new Type[] { typeof(Behave.Runtime.Tree) }, null);
                if (init == null || init.ReturnType != typeof(Behave.Runtime.BehaveResult))
                {
                    init = null;
                }
                // short_init is true only when the Tree-only overload is what was found.
                short_init = !(init == null);
            }
            if (tick == null)
            {
                tick = t.GetMethod("TickFollowSplineAction", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.InvokeMethod, null, new Type[] { typeof(Behave.Runtime.Tree) }, null);
                if (tick == null || tick.ReturnType != typeof(Behave.Runtime.BehaveResult))
                {
                    tick = null;
                }
                // short_tick records that the tick handler takes only the sender.
                short_tick = !(tick == null);
            }
            if (reset == null)
            {
                reset = t.GetMethod("ResetFollowSplineAction", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.InvokeMethod, null, new Type[] { typeof(Behave.Runtime.Tree) }, null);
                if (reset == null || reset.ReturnType != typeof(void))
                {
                    reset = null;
                }
                // short_reset records that the reset handler takes only the sender.
                short_reset = !(reset == null);
            }
            // Last resort: a public, non-indexed FollowSplineAction property of type BehaveResult.
            // It never supplies an init handler.
            prop = t.GetProperty("FollowSplineAction", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.InvokeMethod, null, typeof(Behave.Runtime.BehaveResult), new Type[] { }, null);
            if (prop != null)
            {
                if (tick == null)
                {
                    // The getter becomes the tick handler only when neither tick method shape was
                    // found.
                    tick = prop.GetGetMethod();
                    prop_tick = true;
                }
                if (reset == null)
                {
                    // The setter becomes the reset handler only when no reset method was found. A
                    // property with no public setter yields null here, and no reset is registered.
                    reset = prop.GetSetMethod();
                    prop_reset = true;
                }
            }

            // Every delegate is bound to target, so the handlers later run on that agent instance.
            if (init != null)
            {
                if (short_init)
                {
                    // The Tree-only method is wrapped as a TickForwardShort, so TickAgent calls it
                    // with just the sender.
                    SetInitForward((int)BLRealTimeCinemasLibrary.ActionType.FollowSpline, (Behave.Runtime.TickForwardShort)Delegate.CreateDelegate(typeof(Behave.Runtime.TickForwardShort), target, init));
                }
                else
                {
                    SetInitForward((int)BLRealTimeCinemasLibrary.ActionType.FollowSpline, (Behave.Runtime.TickForward)Delegate.CreateDelegate(typeof(Behave.Runtime.TickForward), target, init));
                }
            }
            // The checks follow how tick was found: property first, then the Tree-only method,
            // otherwise the full signature.
            if (tick != null)
            {
                if (prop_tick)
                {
                    SetTickForward((int)BLRealTimeCinemasLibrary.ActionType.FollowSpline, (Behave.Runtime.TickForwardProperty)Delegate.CreateDelegate(typeof(Behave.Runtime.TickForwardProperty), target, tick));
                }
                else if (short_tick)
                {
                    SetTickForward((int)BLRealTimeCinemasLibrary.ActionType.FollowSpline, (Behave.Runtime.TickForwardShort)Delegate.CreateDelegate(typeof(Behave.Runtime.TickForwardShort), target, tick));
                }
                else
                {
                    SetTickForward((int)BLRealTimeCinemasLibrary.ActionType.FollowSpline, (Behave.Runtime.TickForward)Delegate.CreateDelegate(typeof(Behave.Runtime.TickForward), target, tick));
                }
            }
            // Reset uses the same order: property setter, then the Tree-only method, then the full
            // signature.
            if (reset != null)
            {
                if (prop_reset)
                {
                    SetResetForward((int)BLRealTimeCinemasLibrary.ActionType.FollowSpline, (Behave.Runtime.ResetForwardProperty)Delegate.CreateDelegate(typeof(Behave.Runtime.ResetForwardProperty), target, reset));
                }
                else if (short_reset)
                {
                    SetResetForward((int)BLRealTimeCinemasLibrary.ActionType.FollowSpline, (Behave.Runtime.ResetForwardShort)Delegate.CreateDelegate(typeof(Behave.Runtime.ResetForwardShort), target, reset));
                }
                else
                {
                    SetResetForward((int)BLRealTimeCinemasLibrary.ActionType.FollowSpline, (Behave.Runtime.ResetForward)Delegate.CreateDelegate(typeof(Behave.Runtime.ResetForward), target, reset));
                }
            }
            // Clears the flags so the FollowSpline shapes do not carry over. The member variables
            // are all reassigned below.
            short_init = false; short_tick = false; short_reset = false; prop_tick = false; prop_reset = false;
            // StartDialog lookup, the same steps as FollowSpline with the StartDialog member
            // names.
            init = t.GetMethod("InitStartDialogAction", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.InvokeMethod, null, new Type[] { typeof(Behave.Runtime.Tree), typeof(String), typeof(float), typeof(Behave.Runtime.IAgent), typeof(Object) }, null);
            if (init == null || init.ReturnType != typeof(Behave.Runtime.BehaveResult))
            {
                init = null;
            }
            tick = t.GetMethod("TickStartDialogAction", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.InvokeMethod, null, new Type[] { typeof(Behave.Runtime.Tree), typeof(String), typeof(float), typeof(Behave.Runtime.IAgent), typeof(Object) }, null);
            if (tick == null || tick.ReturnType != typeof(Behave.Runtime.BehaveResult))
            {
                tick = null;
            }
            reset = t.GetMethod("ResetStartDialogAction", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.InvokeMethod, null, new Type[] { typeof(Behave.Runtime.Tree), typeof(String), typeof(float), typeof(Behave.Runtime.IAgent), typeof(Object) }, null);
            if (reset == null || reset.ReturnType != typeof(void))
            {
                reset = null;
            }
            if (init == null)
            {
                init = t.GetMethod("InitStartDialogAction", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.InvokeMethod, null, new Type[] { typeof(Behave.Runtime.Tree) }, null);
                if (init == null || init.ReturnType != typeof(Behave.Runtime.BehaveResult))
                {
                    init = null;
                }
                short_init = !(init == null);
            }
            if (tick == null)
            {
                tick = t.GetMethod("TickStartDialogAction", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.InvokeMethod, null, new Type[] { typeof(Behave.Runtime.Tree) }, null);
                if (tick == null || tick.ReturnType != typeof(Behave.Runtime.BehaveResult))
                {
                    tick = null;
                }
                short_tick = !(tick == null);
            }
            if (reset == null)
            {
                reset = t.GetMethod("ResetStartDialogAction", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.InvokeMethod, null, new Type[] { typeof(Behave.Runtime.Tree) }, null);
                if (reset == null || reset.ReturnType != typeof(void))
                {
                    reset = null;
                }
                short_reset = !(reset == null);
            }
            // A StartDialogAction property fills only the tick or reset still missing.
            prop = t.GetProperty("StartDialogAction", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.InvokeMethod, null, typeof(Behave.Runtime.BehaveResult), new Type[] { }, null);
            if (prop != null)
            {
                if (tick == null)
                {
                    tick = prop.GetGetMethod();
                    prop_tick = true;
                }
                if (reset == null)
                {
                    reset = prop.GetSetMethod();
                    prop_reset = true;
                }
            }

            // Registered under the StartDialog ID that Tick3 uses.
            if (init != null)
            {
                if (short_init)
                {
                    SetInitForward((int)BLRealTimeCinemasLibrary.ActionType.StartDialog, (Behave.Runtime.TickForwardShort)Delegate.CreateDelegate(typeof(Behave.Runtime.TickForwardShort), target, init));
                }
                else
                {
                    SetInitForward((int)BLRealTimeCinemasLibrary.ActionType.StartDialog, (Behave.Runtime.TickForward)Delegate.CreateDelegate(typeof(Behave.Runtime.TickForward), target, init));
                }
            }
            if (tick != null)
            {
                if (prop_tick)
                {
                    SetTickForward((int)BLRealTimeCinemasLibrary.ActionType.StartDialog, (Behave.Runtime.TickForwardProperty)Delegate.CreateDelegate(typeof(Behave.Runtime.TickForwardProperty), target, tick));
                }
                else if (short_tick)
                {
                    SetTickForward((int)BLRealTimeCinemasLibrary.ActionType.StartDialog, (Behave.Runtime.TickForwardShort)Delegate.CreateDelegate(typeof(Behave.Runtime.TickForwardShort), target, tick));
                }
                else
                {
                    SetTickForward((int)BLRealTimeCinemasLibrary.ActionType.StartDialog, (Behave.Runtime.TickForward)Delegate.CreateDelegate(typeof(Behave.Runtime.TickForward), target, tick));
                }
            }
            if (reset != null)
            {
                if (prop_reset)
                {
                    SetResetForward((int)BLRealTimeCinemasLibrary.ActionType.StartDialog, (Behave.Runtime.ResetForwardProperty)Delegate.CreateDelegate(typeof(Behave.Runtime.ResetForwardProperty), target, reset));
                }
                else if (short_reset)
                {
                    SetResetForward((int)BLRealTimeCinemasLibrary.ActionType.StartDialog, (Behave.Runtime.ResetForwardShort)Delegate.CreateDelegate(typeof(Behave.Runtime.ResetForwardShort), target, reset));
                }
                else
                {
                    SetResetForward((int)BLRealTimeCinemasLibrary.ActionType.StartDialog, (Behave.Runtime.ResetForward)Delegate.CreateDelegate(typeof(Behave.Runtime.ResetForward), target, reset));
                }
            }
            // Clears the flags before the LookAtTarget lookup.
            short_init = false; short_tick = false; short_reset = false; prop_tick = false; prop_reset = false;
            // LookAtTarget lookup. The handlers found here serve both Tick1 and Tick8.
            init = t.GetMethod("InitLookAtTargetAction", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.InvokeMethod, null, new Type[] { typeof(Behave.Runtime.Tree), typeof(String), typeof(float), typeof(Behave.Runtime.IAgent), typeof(Object) }, null);
            if (init == null || init.ReturnType != typeof(Behave.Runtime.BehaveResult))
            {
                init = null;
            }
            tick = t.GetMethod("TickLookAtTargetAction", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.InvokeMethod, null, new Type[] { typeof(Behave.Runtime.Tree), typeof(String), typeof(float), typeof(Behave.Runtime.IAgent), typeof(Object) }, null);
            if (tick == null || tick.ReturnType != typeof(Behave.Runtime.BehaveResult))
            {
                tick = null;
            }
            reset = t.GetMethod("ResetLookAtTargetAction", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.InvokeMethod, null, new Type[] { typeof(Behave.Runtime.Tree), typeof(String), typeof(float), typeof(Behave.Runtime.IAgent), typeof(Object) }, null);
            if (reset == null || reset.ReturnType != typeof(void))
            {
                reset = null;
            }
            if (init == null)
            {
                init = t.GetMethod("InitLookAtTargetAction", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.InvokeMethod, null, new Type[] { typeof(Behave.Runtime.Tree) }, null);
                if (init == null || init.ReturnType != typeof(Behave.Runtime.BehaveResult))
                {
                    init = null;
                }
                short_init = !(init == null);
            }
            if (tick == null)
            {
                tick = t.GetMethod("TickLookAtTargetAction", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.InvokeMethod, null, new Type[] { typeof(Behave.Runtime.Tree) }, null);
                if (tick == null || tick.ReturnType != typeof(Behave.Runtime.BehaveResult))
                {
                    tick = null;
                }
                short_tick = !(tick == null);
            }
            if (reset == null)
            {
                reset = t.GetMethod("ResetLookAtTargetAction", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.InvokeMethod, null, new Type[] { typeof(Behave.Runtime.Tree) }, null);
                if (reset == null || reset.ReturnType != typeof(void))
                {
                    reset = null;
                }
                short_reset = !(reset == null);
            }
            // A LookAtTargetAction property fills only the tick or reset still missing.
            prop = t.GetProperty("LookAtTargetAction", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.InvokeMethod, null, typeof(Behave.Runtime.BehaveResult), new Type[] { }, null);
            if (prop != null)
            {
                if (tick == null)
                {
                    tick = prop.GetGetMethod();
                    prop_tick = true;
                }
                if (reset == null)
                {
                    reset = prop.GetSetMethod();
                    prop_reset = true;
                }
            }

            // Registered under the LookAtTarget ID shared by the two LookAtTarget nodes.
            if (init != null)
            {
                if (short_init)
                {
                    SetInitForward((int)BLRealTimeCinemasLibrary.ActionType.LookAtTarget, (Behave.Runtime.TickForwardShort)Delegate.CreateDelegate(typeof(Behave.Runtime.TickForwardShort), target, init));
                }
                else
                {
                    SetInitForward((int)BLRealTimeCinemasLibrary.ActionType.LookAtTarget, (Behave.Runtime.TickForward)Delegate.CreateDelegate(typeof(Behave.Runtime.TickForward), target, init));
                }
            }
            if (tick != null)
            {
                if (prop_tick)
                {
                    SetTickForward((int)BLRealTimeCinemasLibrary.ActionType.LookAtTarget, (Behave.Runtime.TickForwardProperty)Delegate.CreateDelegate(typeof(Behave.Runtime.TickForwardProperty), target, tick));
                }
                else if (short_tick)
                {
                    SetTickForward((int)BLRealTimeCinemasLibrary.ActionType.LookAtTarget, (Behave.Runtime.TickForwardShort)Delegate.CreateDelegate(typeof(Behave.Runtime.TickForwardShort), target, tick));
                }
                else
                {
                    SetTickForward((int)BLRealTimeCinemasLibrary.ActionType.LookAtTarget, (Behave.Runtime.TickForward)Delegate.CreateDelegate(typeof(Behave.Runtime.TickForward), target, tick));
                }
            }
            if (reset != null)
            {
                if (prop_reset)
                {
                    SetResetForward((int)BLRealTimeCinemasLibrary.ActionType.LookAtTarget, (Behave.Runtime.ResetForwardProperty)Delegate.CreateDelegate(typeof(Behave.Runtime.ResetForwardProperty), target, reset));
                }
                else if (short_reset)
                {
                    SetResetForward((int)BLRealTimeCinemasLibrary.ActionType.LookAtTarget, (Behave.Runtime.ResetForwardShort)Delegate.CreateDelegate(typeof(Behave.Runtime.ResetForwardShort), target, reset));
                }
                else
                {
                    SetResetForward((int)BLRealTimeCinemasLibrary.ActionType.LookAtTarget, (Behave.Runtime.ResetForward)Delegate.CreateDelegate(typeof(Behave.Runtime.ResetForward), target, reset));
                }
            }
            // Clears the flags before the Wait lookup.
            short_init = false; short_tick = false; short_reset = false; prop_tick = false; prop_reset = false;
            // Wait lookup, the same steps with the Wait member names.
            init = t.GetMethod("InitWaitAction", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.InvokeMethod, null, new Type[] { typeof(Behave.Runtime.Tree), typeof(String), typeof(float), typeof(Behave.Runtime.IAgent), typeof(Object) }, null);
            if (init == null || init.ReturnType != typeof(Behave.Runtime.BehaveResult))
            {
                init = null;
            }
            tick = t.GetMethod("TickWaitAction", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.InvokeMethod, null, new Type[] { typeof(Behave.Runtime.Tree), typeof(String), typeof(float), typeof(Behave.Runtime.IAgent), typeof(Object) }, null);
            if (tick == null || tick.ReturnType != typeof(Behave.Runtime.BehaveResult))
            {
                tick = null;
            }
            reset = t.GetMethod("ResetWaitAction", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.InvokeMethod, null, new Type[] { typeof(Behave.Runtime.Tree), typeof(String), typeof(float), typeof(Behave.Runtime.IAgent), typeof(Object) }, null);
            if (reset == null || reset.ReturnType != typeof(void))
            {
                reset = null;
            }
            if (init == null)
            {
                init = t.GetMethod("InitWaitAction", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.InvokeMethod, null, new Type[] { typeof(Behave.Runtime.Tree) }, null);
                if (init == null || init.ReturnType != typeof(Behave.Runtime.BehaveResult))
                {
                    init = null;
                }
                short_init = !(init == null);
            }
            if (tick == null)
            {
                tick = t.GetMethod("TickWaitAction", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.InvokeMethod, null, new Type[] { typeof(Behave.Runtime.Tree) }, null);
                if (tick == null || tick.ReturnType != typeof(Behave.Runtime.BehaveResult))
                {
                    tick = null;
                }
                short_tick = !(tick == null);
            }
            if (reset == null)
            {
                reset = t.GetMethod("ResetWaitAction", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.InvokeMethod, null, new Type[] { typeof(Behave.Runtime.Tree) }, null);
                if (reset == null || reset.ReturnType != typeof(void))
                {
                    reset = null;
                }
                short_reset = !(reset == null);
            }
            // A WaitAction property fills only the tick or reset still missing. Property handlers
            // cannot see the float of 1 that Tick6 passes.
            prop = t.GetProperty("WaitAction", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.InvokeMethod, null, typeof(Behave.Runtime.BehaveResult), new Type[] { }, null);
            if (prop != null)
            {
                if (tick == null)
                {
                    tick = prop.GetGetMethod();
                    prop_tick = true;
                }
                if (reset == null)
                {
                    reset = prop.GetSetMethod();
                    prop_reset = true;
                }
            }

            // Registered under the Wait ID that Tick6 uses.
            if (init != null)
            {
                if (short_init)
                {
                    SetInitForward((int)BLRealTimeCinemasLibrary.ActionType.Wait, (Behave.Runtime.TickForwardShort)Delegate.CreateDelegate(typeof(Behave.Runtime.TickForwardShort), target, init));
                }
                else
                {
                    SetInitForward((int)BLRealTimeCinemasLibrary.ActionType.Wait, (Behave.Runtime.TickForward)Delegate.CreateDelegate(typeof(Behave.Runtime.TickForward), target, init));
                }
            }
            if (tick != null)
            {
                if (prop_tick)
                {
                    SetTickForward((int)BLRealTimeCinemasLibrary.ActionType.Wait, (Behave.Runtime.TickForwardProperty)Delegate.CreateDelegate(typeof(Behave.Runtime.TickForwardProperty), target, tick));
                }
                else if (short_tick)
                {
                    SetTickForward((int)BLRealTimeCinemasLibrary.ActionType.Wait, (Behave.Runtime.TickForwardShort)Delegate.CreateDelegate(typeof(Behave.Runtime.TickForwardShort), target, tick));
                }
                else
                {
                    SetTickForward((int)BLRealTimeCinemasLibrary.ActionType.Wait, (Behave.Runtime.TickForward)Delegate.CreateDelegate(typeof(Behave.Runtime.TickForward), target, tick));
                }
            }
            if (reset != null)
            {
                if (prop_reset)
                {
                    SetResetForward((int)BLRealTimeCinemasLibrary.ActionType.Wait, (Behave.Runtime.ResetForwardProperty)Delegate.CreateDelegate(typeof(Behave.Runtime.ResetForwardProperty), target, reset));
                }
                else if (short_reset)
                {
                    SetResetForward((int)BLRealTimeCinemasLibrary.ActionType.Wait, (Behave.Runtime.ResetForwardShort)Delegate.CreateDelegate(typeof(Behave.Runtime.ResetForwardShort), target, reset));
                }
                else
                {
                    SetResetForward((int)BLRealTimeCinemasLibrary.ActionType.Wait, (Behave.Runtime.ResetForward)Delegate.CreateDelegate(typeof(Behave.Runtime.ResetForward), target, reset));
                }
            }
            // Clears the flags before the SendMessageToActor lookup.
            short_init = false; short_tick = false; short_reset = false; prop_tick = false; prop_reset = false;
            // SendMessageToActor lookup. Only full-signature handlers found here receive the
            // message string from Tick2.
            init = t.GetMethod("InitSendMessageToActorAction", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.InvokeMethod, null, new Type[] { typeof(Behave.Runtime.Tree), typeof(String), typeof(float), typeof(Behave.Runtime.IAgent), typeof(Object) }, null);
            if (init == null || init.ReturnType != typeof(Behave.Runtime.BehaveResult))
            {
                init = null;
            }
            tick = t.GetMethod("TickSendMessageToActorAction", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.InvokeMethod, null, new Type[] { typeof(Behave.Runtime.Tree), typeof(String), typeof(float), typeof(Behave.Runtime.IAgent), typeof(Object) }, null);
            if (tick == null || tick.ReturnType != typeof(Behave.Runtime.BehaveResult))
            {
                tick = null;
            }
            reset = t.GetMethod("ResetSendMessageToActorAction", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.InvokeMethod, null, new Type[] { typeof(Behave.Runtime.Tree), typeof(String), typeof(float), typeof(Behave.Runtime.IAgent), typeof(Object) }, null);
            if (reset == null || reset.ReturnType != typeof(void))
            {
                reset = null;
            }
            if (init == null)
            {
                init = t.GetMethod("InitSendMessageToActorAction", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.InvokeMethod, null, new Type[] { typeof(Behave.Runtime.Tree) }, null);
                if (init == null || init.ReturnType != typeof(Behave.Runtime.BehaveResult))
                {
                    init = null;
                }
                short_init = !(init == null);
            }
            if (tick == null)
            {
                tick = t.GetMethod("TickSendMessageToActorAction", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.InvokeMethod, null, new Type[] { typeof(Behave.Runtime.Tree) }, null);
                if (tick == null || tick.ReturnType != typeof(Behave.Runtime.BehaveResult))
                {
                    tick = null;
                }
                short_tick = !(tick == null);
            }
            if (reset == null)
            {
                reset = t.GetMethod("ResetSendMessageToActorAction", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.InvokeMethod, null, new Type[] { typeof(Behave.Runtime.Tree) }, null);
                if (reset == null || reset.ReturnType != typeof(void))
                {
                    reset = null;
                }
                short_reset = !(reset == null);
            }
            // A SendMessageToActorAction property fills only the tick or reset still missing.
            prop = t.GetProperty("SendMessageToActorAction", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.InvokeMethod, null, typeof(Behave.Runtime.BehaveResult), new Type[] { }, null);
            if (prop != null)
            {
                if (tick == null)
                {
                    tick = prop.GetGetMethod();
                    prop_tick = true;
                }
                if (reset == null)
                {
                    reset = prop.GetSetMethod();
                    prop_reset = true;
                }
            }

            // Registered under the SendMessageToActor ID that Tick2 uses.
            if (init != null)
            {
                if (short_init)
                {
                    SetInitForward((int)BLRealTimeCinemasLibrary.ActionType.SendMessageToActor, (Behave.Runtime.TickForwardShort)Delegate.CreateDelegate(typeof(Behave.Runtime.TickForwardShort), target, init));
                }
                else
                {
                    SetInitForward((int)BLRealTimeCinemasLibrary.ActionType.SendMessageToActor, (Behave.Runtime.TickForward)Delegate.CreateDelegate(typeof(Behave.Runtime.TickForward), target, init));
                }
            }
            if (tick != null)
            {
                if (prop_tick)
                {
                    SetTickForward((int)BLRealTimeCinemasLibrary.ActionType.SendMessageToActor, (Behave.Runtime.TickForwardProperty)Delegate.CreateDelegate(typeof(Behave.Runtime.TickForwardProperty), target, tick));
                }
                else if (short_tick)
                {
                    SetTickForward((int)BLRealTimeCinemasLibrary.ActionType.SendMessageToActor, (Behave.Runtime.TickForwardShort)Delegate.CreateDelegate(typeof(Behave.Runtime.TickForwardShort), target, tick));
                }
                else
                {
                    SetTickForward((int)BLRealTimeCinemasLibrary.ActionType.SendMessageToActor, (Behave.Runtime.TickForward)Delegate.CreateDelegate(typeof(Behave.Runtime.TickForward), target, tick));
                }
            }
            if (reset != null)
            {
                if (prop_reset)
                {
                    SetResetForward((int)BLRealTimeCinemasLibrary.ActionType.SendMessageToActor, (Behave.Runtime.ResetForwardProperty)Delegate.CreateDelegate(typeof(Behave.Runtime.ResetForwardProperty), target, reset));
                }
                else if (short_reset)
                {
                    SetResetForward((int)BLRealTimeCinemasLibrary.ActionType.SendMessageToActor, (Behave.Runtime.ResetForwardShort)Delegate.CreateDelegate(typeof(Behave.Runtime.ResetForwardShort), target, reset));
                }
                else
                {
                    SetResetForward((int)BLRealTimeCinemasLibrary.ActionType.SendMessageToActor, (Behave.Runtime.ResetForward)Delegate.CreateDelegate(typeof(Behave.Runtime.ResetForward), target, reset));
                }
            }
            // Clears the flags before the EndScene lookup.
            short_init = false; short_tick = false; short_reset = false; prop_tick = false; prop_reset = false;
            // EndScene lookup, the same steps with the EndScene member names.
            init = t.GetMethod("InitEndSceneAction", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.InvokeMethod, null, new Type[] { typeof(Behave.Runtime.Tree), typeof(String), typeof(float), typeof(Behave.Runtime.IAgent), typeof(Object) }, null);
            if (init == null || init.ReturnType != typeof(Behave.Runtime.BehaveResult))
            {
                init = null;
            }
            tick = t.GetMethod("TickEndSceneAction", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.InvokeMethod, null, new Type[] { typeof(Behave.Runtime.Tree), typeof(String), typeof(float), typeof(Behave.Runtime.IAgent), typeof(Object) }, null);
            if (tick == null || tick.ReturnType != typeof(Behave.Runtime.BehaveResult))
            {
                tick = null;
            }
            reset = t.GetMethod("ResetEndSceneAction", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.InvokeMethod, null, new Type[] { typeof(Behave.Runtime.Tree), typeof(String), typeof(float), typeof(Behave.Runtime.IAgent), typeof(Object) }, null);
            if (reset == null || reset.ReturnType != typeof(void))
            {
                reset = null;
            }
            if (init == null)
            {
                init = t.GetMethod("InitEndSceneAction", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.InvokeMethod, null, new Type[] { typeof(Behave.Runtime.Tree) }, null);
                if (init == null || init.ReturnType != typeof(Behave.Runtime.BehaveResult))
                {
                    init = null;
                }
                short_init = !(init == null);
            }
            if (tick == null)
            {
                tick = t.GetMethod("TickEndSceneAction", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.InvokeMethod, null, new Type[] { typeof(Behave.Runtime.Tree) }, null);
                if (tick == null || tick.ReturnType != typeof(Behave.Runtime.BehaveResult))
                {
                    tick = null;
                }
                short_tick = !(tick == null);
            }
            if (reset == null)
            {
                reset = t.GetMethod("ResetEndSceneAction", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.InvokeMethod, null, new Type[] { typeof(Behave.Runtime.Tree) }, null);
                if (reset == null || reset.ReturnType != typeof(void))
                {
                    reset = null;
                }
                short_reset = !(reset == null);
            }
            // An EndSceneAction property fills only the tick or reset still missing.
            prop = t.GetProperty("EndSceneAction", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.InvokeMethod, null, typeof(Behave.Runtime.BehaveResult), new Type[] { }, null);
            if (prop != null)
            {
                if (tick == null)
                {
                    tick = prop.GetGetMethod();
                    prop_tick = true;
                }
                if (reset == null)
                {
                    reset = prop.GetSetMethod();
                    prop_reset = true;
                }
            }

            // Registered under the EndScene ID that Tick5, the final step, uses.
            if (init != null)
            {
                if (short_init)
                {
                    SetInitForward((int)BLRealTimeCinemasLibrary.ActionType.EndScene, (Behave.Runtime.TickForwardShort)Delegate.CreateDelegate(typeof(Behave.Runtime.TickForwardShort), target, init));
                }
                else
                {
                    SetInitForward((int)BLRealTimeCinemasLibrary.ActionType.EndScene, (Behave.Runtime.TickForward)Delegate.CreateDelegate(typeof(Behave.Runtime.TickForward), target, init));
                }
            }
            if (tick != null)
            {
                if (prop_tick)
                {
                    SetTickForward((int)BLRealTimeCinemasLibrary.ActionType.EndScene, (Behave.Runtime.TickForwardProperty)Delegate.CreateDelegate(typeof(Behave.Runtime.TickForwardProperty), target, tick));
                }
                else if (short_tick)
                {
                    SetTickForward((int)BLRealTimeCinemasLibrary.ActionType.EndScene, (Behave.Runtime.TickForwardShort)Delegate.CreateDelegate(typeof(Behave.Runtime.TickForwardShort), target, tick));
                }
                else
                {
                    SetTickForward((int)BLRealTimeCinemasLibrary.ActionType.EndScene, (Behave.Runtime.TickForward)Delegate.CreateDelegate(typeof(Behave.Runtime.TickForward), target, tick));
                }
            }
            if (reset != null)
            {
                if (prop_reset)
                {
                    SetResetForward((int)BLRealTimeCinemasLibrary.ActionType.EndScene, (Behave.Runtime.ResetForwardProperty)Delegate.CreateDelegate(typeof(Behave.Runtime.ResetForwardProperty), target, reset));
                }
                else if (short_reset)
                {
                    SetResetForward((int)BLRealTimeCinemasLibrary.ActionType.EndScene, (Behave.Runtime.ResetForwardShort)Delegate.CreateDelegate(typeof(Behave.Runtime.ResetForwardShort), target, reset));
                }
                else
                {
                    SetResetForward((int)BLRealTimeCinemasLibrary.ActionType.EndScene, (Behave.Runtime.ResetForward)Delegate.CreateDelegate(typeof(Behave.Runtime.ResetForward), target, reset));
                }
            }
            // Clears the flags before the PlayAnimation lookup.
            short_init = false; short_tick = false; short_reset = false; prop_tick = false; prop_reset = false;
            // PlayAnimation lookup, the same steps with the PlayAnimation member names.
            init = t.GetMethod("InitPlayAnimationAction", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.InvokeMethod, null, new Type[] { typeof(Behave.Runtime.Tree), typeof(String), typeof(float), typeof(Behave.Runtime.IAgent), typeof(Object) }, null);
            if (init == null || init.ReturnType != typeof(Behave.Runtime.BehaveResult))
            {
                init = null;
            }
            tick = t.GetMethod("TickPlayAnimationAction", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.InvokeMethod, null, new Type[] { typeof(Behave.Runtime.Tree), typeof(String), typeof(float), typeof(Behave.Runtime.IAgent), typeof(Object) }, null);
            if (tick == null || tick.ReturnType != typeof(Behave.Runtime.BehaveResult))
            {
                tick = null;
            }
            reset = t.GetMethod("ResetPlayAnimationAction", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.InvokeMethod, null, new Type[] { typeof(Behave.Runtime.Tree), typeof(String), typeof(float), typeof(Behave.Runtime.IAgent), typeof(Object) }, null);
            if (reset == null || reset.ReturnType != typeof(void))
            {
                reset = null;
            }
            if (init == null)
            {
                init = t.GetMethod("InitPlayAnimationAction", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.InvokeMethod, null, new Type[] { typeof(Behave.Runtime.Tree) }, null);
                if (init == null || init.ReturnType != typeof(Behave.Runtime.BehaveResult))
                {
                    init = null;
                }
                short_init = !(init == null);
            }
            if (tick == null)
            {
                tick = t.GetMethod("TickPlayAnimationAction", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.InvokeMethod, null, new Type[] { typeof(Behave.Runtime.Tree) }, null);
                if (tick == null || tick.ReturnType != typeof(Behave.Runtime.BehaveResult))
                {
                    tick = null;
                }
                short_tick = !(tick == null);
            }
            if (reset == null)
            {
                reset = t.GetMethod("ResetPlayAnimationAction", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.InvokeMethod, null, new Type[] { typeof(Behave.Runtime.Tree) }, null);
                if (reset == null || reset.ReturnType != typeof(void))
                {
                    reset = null;
                }
                short_reset = !(reset == null);
            }
            // A PlayAnimationAction property fills only the tick or reset still missing.
            prop = t.GetProperty("PlayAnimationAction", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.InvokeMethod, null, typeof(Behave.Runtime.BehaveResult), new Type[] { }, null);
            if (prop != null)
            {
                if (tick == null)
                {
                    tick = prop.GetGetMethod();
                    prop_tick = true;
                }
                if (reset == null)
                {
                    reset = prop.GetSetMethod();
                    prop_reset = true;
                }
            }

            // Registered under the PlayAnimation ID that Tick9 uses.
            if (init != null)
            {
                if (short_init)
                {
                    SetInitForward((int)BLRealTimeCinemasLibrary.ActionType.PlayAnimation, (Behave.Runtime.TickForwardShort)Delegate.CreateDelegate(typeof(Behave.Runtime.TickForwardShort), target, init));
                }
                else
                {
                    SetInitForward((int)BLRealTimeCinemasLibrary.ActionType.PlayAnimation, (Behave.Runtime.TickForward)Delegate.CreateDelegate(typeof(Behave.Runtime.TickForward), target, init));
                }
            }
            if (tick != null)
            {
                if (prop_tick)
                {
                    SetTickForward((int)BLRealTimeCinemasLibrary.ActionType.PlayAnimation, (Behave.Runtime.TickForwardProperty)Delegate.CreateDelegate(typeof(Behave.Runtime.TickForwardProperty), target, tick));
                }
                else if (short_tick)
                {
                    SetTickForward((int)BLRealTimeCinemasLibrary.ActionType.PlayAnimation, (Behave.Runtime.TickForwardShort)Delegate.CreateDelegate(typeof(Behave.Runtime.TickForwardShort), target, tick));
                }
                else
                {
                    SetTickForward((int)BLRealTimeCinemasLibrary.ActionType.PlayAnimation, (Behave.Runtime.TickForward)Delegate.CreateDelegate(typeof(Behave.Runtime.TickForward), target, tick));
                }
            }
            if (reset != null)
            {
                if (prop_reset)
                {
                    SetResetForward((int)BLRealTimeCinemasLibrary.ActionType.PlayAnimation, (Behave.Runtime.ResetForwardProperty)Delegate.CreateDelegate(typeof(Behave.Runtime.ResetForwardProperty), target, reset));
                }
                else if (short_reset)
                {
                    SetResetForward((int)BLRealTimeCinemasLibrary.ActionType.PlayAnimation, (Behave.Runtime.ResetForwardShort)Delegate.CreateDelegate(typeof(Behave.Runtime.ResetForwardShort), target, reset));
                }
                else
                {
                    SetResetForward((int)BLRealTimeCinemasLibrary.ActionType.PlayAnimation, (Behave.Runtime.ResetForward)Delegate.CreateDelegate(typeof(Behave.Runtime.ResetForward), target, reset));
                }
            }
            // Clears the flags before the StopLookAt lookup.
            short_init = false; short_tick = false; short_reset = false; prop_tick = false; prop_reset = false;
            // StopLookAt lookup, the same steps with the StopLookAt member names.
            init = t.GetMethod("InitStopLookAtAction", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.InvokeMethod, null, new Type[] { typeof(Behave.Runtime.Tree), typeof(String), typeof(float), typeof(Behave.Runtime.IAgent), typeof(Object) }, null);
            if (init == null || init.ReturnType != typeof(Behave.Runtime.BehaveResult))
            {
                init = null;
            }
            tick = t.GetMethod("TickStopLookAtAction", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.InvokeMethod, null, new Type[] { typeof(Behave.Runtime.Tree), typeof(String), typeof(float), typeof(Behave.Runtime.IAgent), typeof(Object) }, null);
            if (tick == null || tick.ReturnType != typeof(Behave.Runtime.BehaveResult))
            {
                tick = null;
            }
            reset = t.GetMethod("ResetStopLookAtAction", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.InvokeMethod, null, new Type[] { typeof(Behave.Runtime.Tree), typeof(String), typeof(float), typeof(Behave.Runtime.IAgent), typeof(Object) }, null);
            if (reset == null || reset.ReturnType != typeof(void))
            {
                reset = null;
            }
            if (init == null)
            {
                init = t.GetMethod("InitStopLookAtAction", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.InvokeMethod, null, new Type[] { typeof(Behave.Runtime.Tree) }, null);
                if (init == null || init.ReturnType != typeof(Behave.Runtime.BehaveResult))
                {
                    init = null;
                }
                short_init = !(init == null);
            }
            if (tick == null)
            {
                tick = t.GetMethod("TickStopLookAtAction", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.InvokeMethod, null, new Type[] { typeof(Behave.Runtime.Tree) }, null);
                if (tick == null || tick.ReturnType != typeof(Behave.Runtime.BehaveResult))
                {
                    tick = null;
                }
                short_tick = !(tick == null);
            }
            if (reset == null)
            {
                reset = t.GetMethod("ResetStopLookAtAction", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.InvokeMethod, null, new Type[] { typeof(Behave.Runtime.Tree) }, null);
                if (reset == null || reset.ReturnType != typeof(void))
                {
                    reset = null;
                }
                short_reset = !(reset == null);
            }
            // A StopLookAtAction property fills only the tick or reset still missing.
            prop = t.GetProperty("StopLookAtAction", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.InvokeMethod, null, typeof(Behave.Runtime.BehaveResult), new Type[] { }, null);
            if (prop != null)
            {
                if (tick == null)
                {
                    tick = prop.GetGetMethod();
                    prop_tick = true;
                }
                if (reset == null)
                {
                    reset = prop.GetSetMethod();
                    prop_reset = true;
                }
            }

            // Registered under the StopLookAt ID that Tick10 uses.
            if (init != null)
            {
                if (short_init)
                {
                    SetInitForward((int)BLRealTimeCinemasLibrary.ActionType.StopLookAt, (Behave.Runtime.TickForwardShort)Delegate.CreateDelegate(typeof(Behave.Runtime.TickForwardShort), target, init));
                }
                else
                {
                    SetInitForward((int)BLRealTimeCinemasLibrary.ActionType.StopLookAt, (Behave.Runtime.TickForward)Delegate.CreateDelegate(typeof(Behave.Runtime.TickForward), target, init));
                }
            }
            if (tick != null)
            {
                if (prop_tick)
                {
                    SetTickForward((int)BLRealTimeCinemasLibrary.ActionType.StopLookAt, (Behave.Runtime.TickForwardProperty)Delegate.CreateDelegate(typeof(Behave.Runtime.TickForwardProperty), target, tick));
                }
                else if (short_tick)
                {
                    SetTickForward((int)BLRealTimeCinemasLibrary.ActionType.StopLookAt, (Behave.Runtime.TickForwardShort)Delegate.CreateDelegate(typeof(Behave.Runtime.TickForwardShort), target, tick));
                }
                else
                {
                    SetTickForward((int)BLRealTimeCinemasLibrary.ActionType.StopLookAt, (Behave.Runtime.TickForward)Delegate.CreateDelegate(typeof(Behave.Runtime.TickForward), target, tick));
                }
            }
            if (reset != null)
            {
                if (prop_reset)
                {
                    SetResetForward((int)BLRealTimeCinemasLibrary.ActionType.StopLookAt, (Behave.Runtime.ResetForwardProperty)Delegate.CreateDelegate(typeof(Behave.Runtime.ResetForwardProperty), target, reset));
                }
                else if (short_reset)
                {
                    SetResetForward((int)BLRealTimeCinemasLibrary.ActionType.StopLookAt, (Behave.Runtime.ResetForwardShort)Delegate.CreateDelegate(typeof(Behave.Runtime.ResetForwardShort), target, reset));
                }
                else
                {
                    SetResetForward((int)BLRealTimeCinemasLibrary.ActionType.StopLookAt, (Behave.Runtime.ResetForward)Delegate.CreateDelegate(typeof(Behave.Runtime.ResetForward), target, reset));
                }
            }
            // Clears the flags before the last lookup, PlayAudio.
            short_init = false; short_tick = false; short_reset = false; prop_tick = false; prop_reset = false;
            // PlayAudio lookup, the same steps with the PlayAudio member names.
            init = t.GetMethod("InitPlayAudioAction", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.InvokeMethod, null, new Type[] { typeof(Behave.Runtime.Tree), typeof(String), typeof(float), typeof(Behave.Runtime.IAgent), typeof(Object) }, null);
            if (init == null || init.ReturnType != typeof(Behave.Runtime.BehaveResult))
            {
                init = null;
            }
            tick = t.GetMethod("TickPlayAudioAction", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.InvokeMethod, null, new Type[] { typeof(Behave.Runtime.Tree), typeof(String), typeof(float), typeof(Behave.Runtime.IAgent), typeof(Object) }, null);
            if (tick == null || tick.ReturnType != typeof(Behave.Runtime.BehaveResult))
            {
                tick = null;
            }
            reset = t.GetMethod("ResetPlayAudioAction", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.InvokeMethod, null, new Type[] { typeof(Behave.Runtime.Tree), typeof(String), typeof(float), typeof(Behave.Runtime.IAgent), typeof(Object) }, null);
            if (reset == null || reset.ReturnType != typeof(void))
            {
                reset = null;
            }
            if (init == null)
            {
                init = t.GetMethod("InitPlayAudioAction", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.InvokeMethod, null, new Type[] { typeof(Behave.Runtime.Tree) }, null);
                if (init == null || init.ReturnType != typeof(Behave.Runtime.BehaveResult))
                {
                    init = null;
                }
                short_init = !(init == null);
            }
            if (tick == null)
            {
                tick = t.GetMethod("TickPlayAudioAction", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.InvokeMethod, null, new Type[] { typeof(Behave.Runtime.Tree) }, null);
                if (tick == null || tick.ReturnType != typeof(Behave.Runtime.BehaveResult))
                {
                    tick = null;
                }
                short_tick = !(tick == null);
            }
            if (reset == null)
            {
                reset = t.GetMethod("ResetPlayAudioAction", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.InvokeMethod, null, new Type[] { typeof(Behave.Runtime.Tree) }, null);
                if (reset == null || reset.ReturnType != typeof(void))
                {
                    reset = null;
                }
                short_reset = !(reset == null);
            }
            // A PlayAudioAction property fills only the tick or reset still missing.
            prop = t.GetProperty("PlayAudioAction", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.InvokeMethod, null, typeof(Behave.Runtime.BehaveResult), new Type[] { }, null);
            if (prop != null)
            {
                if (tick == null)
                {
                    tick = prop.GetGetMethod();
                    prop_tick = true;
                }
                if (reset == null)
                {
                    reset = prop.GetSetMethod();
                    prop_reset = true;
                }
            }

            // Registered under the PlayAudio ID that Tick7, the first step, uses.
            if (init != null)
            {
                if (short_init)
                {
                    SetInitForward((int)BLRealTimeCinemasLibrary.ActionType.PlayAudio, (Behave.Runtime.TickForwardShort)Delegate.CreateDelegate(typeof(Behave.Runtime.TickForwardShort), target, init));
                }
                else
                {
                    SetInitForward((int)BLRealTimeCinemasLibrary.ActionType.PlayAudio, (Behave.Runtime.TickForward)Delegate.CreateDelegate(typeof(Behave.Runtime.TickForward), target, init));
                }
            }
            // The PlayAudio tick registered here runs first in every new run of the sequence.
            if (tick != null)
            {
                if (prop_tick)
                {
                    SetTickForward((int)BLRealTimeCinemasLibrary.ActionType.PlayAudio, (Behave.Runtime.TickForwardProperty)Delegate.CreateDelegate(typeof(Behave.Runtime.TickForwardProperty), target, tick));
                }
                else if (short_tick)
                {
                    SetTickForward((int)BLRealTimeCinemasLibrary.ActionType.PlayAudio, (Behave.Runtime.TickForwardShort)Delegate.CreateDelegate(typeof(Behave.Runtime.TickForwardShort), target, tick));
                }
                else
                {
                    SetTickForward((int)BLRealTimeCinemasLibrary.ActionType.PlayAudio, (Behave.Runtime.TickForward)Delegate.CreateDelegate(typeof(Behave.Runtime.TickForward), target, tick));
                }
            }
            // Last registration. After it, every action found on the target has its handlers
            // bound.
            if (reset != null)
            {
                if (prop_reset)
                {
                    SetResetForward((int)BLRealTimeCinemasLibrary.ActionType.PlayAudio, (Behave.Runtime.ResetForwardProperty)Delegate.CreateDelegate(typeof(Behave.Runtime.ResetForwardProperty), target, reset));
                }
                else if (short_reset)
                {
                    SetResetForward((int)BLRealTimeCinemasLibrary.ActionType.PlayAudio, (Behave.Runtime.ResetForwardShort)Delegate.CreateDelegate(typeof(Behave.Runtime.ResetForwardShort), target, reset));
                }
                else
                {
                    SetResetForward((int)BLRealTimeCinemasLibrary.ActionType.PlayAudio, (Behave.Runtime.ResetForward)Delegate.CreateDelegate(typeof(Behave.Runtime.ResetForward), target, reset));
                }
            }
        }
    }

    /// <summary>
    /// Drops every handler for all nine actions, 72 fields in all. Each action then falls back to
    /// agent.Tick and agent.Reset until handlers are registered again, for example by calling
    /// ReflectForwards with a target.
    /// </summary>
    public override void ResetForwards()
    {
        // FollowSpline's eight slots, cleared directly without the Set*Forward methods, so nothing
        // is logged.
        AIFFollowSpline = null;
        AIFSFollowSpline = null;
        ATFFollowSpline = null;
        ATFSFollowSpline = null;
        ATFPFollowSpline = null;
        ARFFollowSpline = null;
        ARFSFollowSpline = null;
        ARFPFollowSpline = null;
        // StartDialog's eight slots.
        AIFStartDialog = null;
        AIFSStartDialog = null;
        ATFStartDialog = null;
        ATFSStartDialog = null;
        ATFPStartDialog = null;
        ARFStartDialog = null;
        ARFSStartDialog = null;
        ARFPStartDialog = null;
        // LookAtTarget's slots, shared by both LookAtTarget nodes.
        AIFLookAtTarget = null;
        AIFSLookAtTarget = null;
        ATFLookAtTarget = null;
        ATFSLookAtTarget = null;
        ATFPLookAtTarget = null;
        ARFLookAtTarget = null;
        ARFSLookAtTarget = null;
        ARFPLookAtTarget = null;
        // Wait's eight slots.
        AIFWait = null;
        AIFSWait = null;
        ATFWait = null;
        ATFSWait = null;
        ATFPWait = null;
        ARFWait = null;
        ARFSWait = null;
        ARFPWait = null;
        // SendMessageToActor's eight slots.
        AIFSendMessageToActor = null;
        AIFSSendMessageToActor = null;
        ATFSendMessageToActor = null;
        ATFSSendMessageToActor = null;
        ATFPSendMessageToActor = null;
        ARFSendMessageToActor = null;
        ARFSSendMessageToActor = null;
        ARFPSendMessageToActor = null;
        // EndScene's eight slots.
        AIFEndScene = null;
        AIFSEndScene = null;
        ATFEndScene = null;
        ATFSEndScene = null;
        ATFPEndScene = null;
        ARFEndScene = null;
        ARFSEndScene = null;
        ARFPEndScene = null;
        // PlayAnimation's eight slots.
        AIFPlayAnimation = null;
        AIFSPlayAnimation = null;
        ATFPlayAnimation = null;
        ATFSPlayAnimation = null;
        ATFPPlayAnimation = null;
        ARFPlayAnimation = null;
        ARFSPlayAnimation = null;
        ARFPPlayAnimation = null;
        // StopLookAt's eight slots.
        AIFStopLookAt = null;
        AIFSStopLookAt = null;
        ATFStopLookAt = null;
        ATFSStopLookAt = null;
        ATFPStopLookAt = null;
        ARFStopLookAt = null;
        ARFSStopLookAt = null;
        ARFPStopLookAt = null;
        // PlayAudio's eight slots, the last group.
        AIFPlayAudio = null;
        AIFSPlayAudio = null;
        ATFPlayAudio = null;
        ATFSPlayAudio = null;
        ATFPPlayAudio = null;
        ARFPlayAudio = null;
        ARFSPlayAudio = null;
        ARFPPlayAudio = null;
    }
}
