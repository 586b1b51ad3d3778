/*
 * Runs a fixed cinematic sequence as a Behave behaviour tree and connects each of its four action
 * IDs (1, 2, 3, 6) to handler code on an agent object. Tick walks the sequence one step per call,
 * using idx0 to track the current step. Each step calls TickAgent on the sender tree, and
 * TickAgent calls the init and tick delegates registered for that action ID, or falls back to the
 * agent's own Tick. ReflectForwards finds handler methods or properties on the target by name and
 * registers them through the SetInitForward, SetTickForward and SetResetForward overloads. Reset
 * and ResetAgent clear step state and call the matching reset handlers.
 */
using System;
using Behave;
using Behave.Runtime;

/// <summary>
/// The tree object holds both the sequence position and the delegate table. A tree ticking several
/// agents at once would share one idx0 and one set of per-step init flags.
/// </summary>
public class BTRealTimeCinemasLibraryC0T21 : Behave.Runtime.Tree {
    private float lastTickTime;
    private int lastTicked;
    private bool m_Init;
  /// <summary>
  /// Eight delegate slots for action ID 1. Each of init, tick and reset has a slot for the full
  /// five-argument signature and a slot for the sender-only signature. Tick and reset also have a
  /// slot for a property accessor. Each Set*Forward overload clears the other slots of its kind
  /// when given a non-null delegate, so at most one slot per kind is normally filled.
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
  /// The same slot layout for action ID 2, ticked by the fourth step of the sequence.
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
  /// The same slot layout for action ID 3, which is ticked by both the second and third steps with
  /// different string parameters.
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
  /// The same slot layout for action ID 6, ticked by the final step of the sequence.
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
    /// Holds the ID being dispatched only while TickAgent or ResetAgent is running. Every exit path
    /// of those methods sets it back to -1.
    /// </summary>
    private int activeID = -1;
    /// <summary>
    /// Copied from the sender on each Tick and cleared to Unknown by Reset. ActiveContext reports
    /// it as an int.
    /// </summary>
    private BLRealTimeCinemasLibrary.ContextType activeContext = BLRealTimeCinemasLibrary.ContextType.Unknown;
    /// <summary>
    /// Index of the current step, from 0 to 4. Tick0 advances it after a step succeeds, and Reset0
    /// sets it back to 0.
    /// </summary>
    private int idx0;
    /// <summary>
    /// The last action and decorator recorded through the LastTickedAction and LastTickedDecorator
    /// setters. Both setters also copy their value into lastTicked.
    /// </summary>
    private BLRealTimeCinemasLibrary.ActionType lastTickedAction = BLRealTimeCinemasLibrary.ActionType.Unknown;
    private BLRealTimeCinemasLibrary.DecoratorType lastTickedDecorator = BLRealTimeCinemasLibrary.DecoratorType.Unknown;
    /// <summary>
    /// One flag per step. True means the next tick of that step passes init=true, so the action's
    /// init handler runs. The flag becomes false while the step returns Running and true again
    /// after the step resets.
    /// </summary>
    private bool init1 = true;
    private bool init2 = true;
    private bool init3 = true;
    private bool init4 = true;
    private bool init5 = true;
  /// <summary>
  /// Init must run before reflection so the tree is bound to the agent before any handlers are
  /// looked up on it.
  /// </summary>
  internal BTRealTimeCinemasLibraryC0T21(Behave.Runtime.IAgent agent, bool reflectAgent) {
    Behave.Runtime.Resources.Log("AngryAnt Behave version 1.3 loading ProtectTheTrain...");
		base.Init(agent);
		if (reflectAgent) {
			// Reflection uses the agent object itself as the target, so handlers must be public
			// instance members of the agent's runtime type.
			ReflectForwards(agent); 
		}  
  }

  /// <summary>
  /// Same as the two-argument constructor with reflection turned on.
  /// </summary>
  internal BTRealTimeCinemasLibraryC0T21(Behave.Runtime.IAgent agent) : this(agent, true) {  
  } 

  /// <summary>
  /// Logs only. It calls neither base.Init nor ReflectForwards, so forwards must be registered
  /// later through the Set*Forward methods or ReflectForwards.
  /// </summary>
  internal BTRealTimeCinemasLibraryC0T21() {
    Behave.Runtime.Resources.Log("AngryAnt Behave version 1.3 loading ProtectTheTrain...");
  }


    public override int ActiveContext {
        get { return (int)activeContext; }
    }

    public override float Frequency {
        get { return 5; }
    }

    public override int ActiveID {
        get { return activeID; }
    }

    public override int LastTicked {
        get { return lastTicked; }
    }

    public override int LastTickedAction {
        get {
            return (int)lastTickedAction;
        }
        set {
            // The int is cast to the library's ActionType without a range check. lastTicked then
            // reflects whichever of action or decorator was set most recently.
            lastTickedAction = (BLRealTimeCinemasLibrary.ActionType)value;
            lastTicked = (int)lastTickedAction;
        }
    }

    public override int LastTickedDecorator {
        get {
            return (int)lastTickedDecorator;
        }
        set {
            // Mirrors the action setter. Setting a decorator replaces lastTicked even if an action
            // was recorded just before.
            lastTickedDecorator = (BLRealTimeCinemasLibrary.DecoratorType)value;
            lastTicked = (int)lastTickedDecorator;
        }
    }

    public override float LastTickTime {
        get { return lastTickTime; }
    }

    public override string Name {
        get { return "Cinematics.ProtectTheTrain"; }
    }

    public override string ToString() {
        return Name;
    } 

    public override int ActiveComponent { 
        get { return activeComponent; }        
    }  

    public override bool TickInit { 
        get { return m_Init; }        
    }  

    public override bool DebugAvailable { 
        get { return false; }
    }
    
    public override object AssetData { 
      get { return null; }        
    }

    public override object ActiveAssetComponent { 
      get { return null; }        
    }


    public override object ActiveReferenceTree{ 
      get { return null; }        
    }


    /// <summary>
    /// Entry point for one tick of the sequence. The sender's context is captured first so handlers
    /// reached during this tick see it.
    /// </summary>
    public override Behave.Runtime.BehaveResult Tick(Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, object data) {
      activeContext = (BLRealTimeCinemasLibrary.ContextType)sender.ActiveContext;
      lastTickTime = Behave.Runtime.Resources.Time;
      Behave.Runtime.BehaveResult result = Tick0(agent, sender, data);
      // Only a tree ticking itself resets on completion. When another tree is the sender, this
      // tree's Reset is not called here and its state stays as Tick0 left it. Tick0 has already
      // reset the step index on Success or Failure.
      if (result != Behave.Runtime.BehaveResult.Running && sender == this) {
        Reset(agent, sender, data);
      }
      return result;
    }

    /// <summary>
    /// Clears the recorded action, decorator and context, then rewinds the sequence. Rewinding
    /// calls ResetAgent for every action ID the steps use.
    /// </summary>
    public override void Reset(Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, object data) {
      lastTickedAction = BLRealTimeCinemasLibrary.ActionType.Unknown;
      lastTickedDecorator = BLRealTimeCinemasLibrary.DecoratorType.Unknown;
      activeContext = BLRealTimeCinemasLibrary.ContextType.Unknown;
      Reset0(agent, sender, data);
    }

    /// <summary>
    /// Dispatches one tick for action ID id. The init handler runs first when init is true. The
    /// tick handler is then chosen in the order: full signature, sender-only, property getter.
    /// </summary>
    public override Behave.Runtime.BehaveResult TickAgent(Behave.Runtime.IAgent agent, int id, bool init, Behave.Runtime.Tree sender,
                                       string stringParameter, float floatParameter, object data) {
      activeID = id;
      // Kept so that TickInit can report whether the current dispatch is an initial tick.
      m_Init = init;
      Behave.Runtime.BehaveResult result;
      // Only IDs 1, 2, 3 and 6 have handler slots. Any other ID goes straight to the agent.Tick
      // fallback at the end.
      switch (id) {
      case 1:

    // If the init handler returns Failure, the tick handler is skipped and Failure is returned at
    // once. Any other init result continues to the tick handler.
    if (init) {
      if (AIFFollowSpline != null) {
        if (AIFFollowSpline(sender, stringParameter, floatParameter, agent, data) == Behave.Runtime.BehaveResult.Failure) {
          activeID = -1;
          return Behave.Runtime.BehaveResult.Failure;
        }
      } else if (AIFSFollowSpline != null) {
        if (AIFSFollowSpline(sender) == Behave.Runtime.BehaveResult.Failure) {
          activeID = -1;
          return Behave.Runtime.BehaveResult.Failure;
        }
      }
    }
      // The first non-null tick slot wins and its result is returned unchanged. The property
      // getter takes no arguments, so sender, parameters and data never reach it.
      if (ATFFollowSpline != null) {
          result = ATFFollowSpline(sender, stringParameter, floatParameter, agent, data);
          activeID = -1;
          return result;
      } else if (ATFSFollowSpline != null) {
          result = ATFSFollowSpline(sender);
          activeID = -1;
          return result;
      } else if (ATFPFollowSpline != null) {
          result = ATFPFollowSpline();
          activeID = -1;
          return result;
      }
          // Reached when no tick handler is registered for ID 1. Control then passes to
          // agent.Tick, even if an init handler has just run.
          break;
      case 2:

    // Same init-then-tick pattern for ID 2. The stringParameter comes from the calling step
    // unchanged.
    if (init) {
      if (AIFStartDialog != null) {
        if (AIFStartDialog(sender, stringParameter, floatParameter, agent, data) == Behave.Runtime.BehaveResult.Failure) {
          activeID = -1;
          return Behave.Runtime.BehaveResult.Failure;
        }
      } else if (AIFSStartDialog != null) {
        if (AIFSStartDialog(sender) == Behave.Runtime.BehaveResult.Failure) {
          activeID = -1;
          return Behave.Runtime.BehaveResult.Failure;
        }
      }
    }
      if (ATFStartDialog != null) {
          result = ATFStartDialog(sender, stringParameter, floatParameter, agent, data);
          activeID = -1;
          return result;
      } else if (ATFSStartDialog != null) {
          result = ATFSStartDialog(sender);
          activeID = -1;
          return result;
      } else if (ATFPStartDialog != null) {
          result = ATFPStartDialog();
          activeID = -1;
          return result;
      }
          break;
      case 3:

    // ID 3 serves two steps. The handler tells them apart only through stringParameter.
    if (init) {
      if (AIFLookAtTarget != null) {
        if (AIFLookAtTarget(sender, stringParameter, floatParameter, agent, data) == Behave.Runtime.BehaveResult.Failure) {
          activeID = -1;
          return Behave.Runtime.BehaveResult.Failure;
        }
      } else if (AIFSLookAtTarget != null) {
        if (AIFSLookAtTarget(sender) == Behave.Runtime.BehaveResult.Failure) {
          activeID = -1;
          return Behave.Runtime.BehaveResult.Failure;
        }
      }
    }
      if (ATFLookAtTarget != null) {
          result = ATFLookAtTarget(sender, stringParameter, floatParameter, agent, data);
          activeID = -1;
          return result;
      } else if (ATFSLookAtTarget != null) {
          result = ATFSLookAtTarget(sender);
          activeID = -1;
          return result;
      } else if (ATFPLookAtTarget != null) {
          result = ATFPLookAtTarget();
          activeID = -1;
          return result;
      }
          break;
      case 6:

    // ID 6 is ticked with an empty stringParameter by its only step.
    if (init) {
      if (AIFEndScene != null) {
        if (AIFEndScene(sender, stringParameter, floatParameter, agent, data) == Behave.Runtime.BehaveResult.Failure) {
          activeID = -1;
          return Behave.Runtime.BehaveResult.Failure;
        }
      } else if (AIFSEndScene != null) {
        if (AIFSEndScene(sender) == Behave.Runtime.BehaveResult.Failure) {
          activeID = -1;
          return Behave.Runtime.BehaveResult.Failure;
        }
      }
    }
      if (ATFEndScene != null) {
          result = ATFEndScene(sender, stringParameter, floatParameter, agent, data);
          activeID = -1;
          return result;
      } else if (ATFSEndScene != null) {
          result = ATFSEndScene(sender);
          activeID = -1;
          return result;
      } else if (ATFPEndScene != null) {
          result = ATFPEndScene();
          activeID = -1;
          return result;
      }
          break;
      default:
        break;
      }

      // Fallback for unknown IDs and for known IDs without a tick handler. It passes only the
      // sender and the init flag to the agent.
      result = agent.Tick(sender, init);
      activeID = -1;
      return result;
    }

    /// <summary>
    /// Calls the single registered reset handler for the ID, chosen in the order full, sender-only,
    /// property setter. Otherwise it calls agent.Reset.
    /// </summary>
    public override void ResetAgent(Behave.Runtime.IAgent agent, int id, Behave.Runtime.Tree sender,
                                       string stringParameter, float floatParameter, object data) {
      activeID = id;
      switch (id) {
      case 1:
      if (ARFFollowSpline != null) {
        ARFFollowSpline(sender, stringParameter, floatParameter, agent, data);
          activeID = -1;
        return;
      } else if (ARFSFollowSpline != null) {
          ARFSFollowSpline(sender);
           activeID = -1;
         return;
      } else if (ARFPFollowSpline != null) {
          // A property-based reset works by assigning Success to the agent's property.
          ARFPFollowSpline(Behave.Runtime.BehaveResult.Success);
          activeID = -1;
        return;
      }
          break;
      case 2:
      if (ARFStartDialog != null) {
        ARFStartDialog(sender, stringParameter, floatParameter, agent, data);
          activeID = -1;
        return;
      } else if (ARFSStartDialog != null) {
          ARFSStartDialog(sender);
           activeID = -1;
         return;
      } else if (ARFPStartDialog != null) {
          ARFPStartDialog(Behave.Runtime.BehaveResult.Success);
          activeID = -1;
        return;
      }
          break;
      case 3:
      if (ARFLookAtTarget != null) {
        ARFLookAtTarget(sender, stringParameter, floatParameter, agent, data);
          activeID = -1;
        return;
      } else if (ARFSLookAtTarget != null) {
          ARFSLookAtTarget(sender);
           activeID = -1;
         return;
      } else if (ARFPLookAtTarget != null) {
          ARFPLookAtTarget(Behave.Runtime.BehaveResult.Success);
          activeID = -1;
        return;
      }
          break;
      case 6:
      if (ARFEndScene != null) {
        ARFEndScene(sender, stringParameter, floatParameter, agent, data);
          activeID = -1;
        return;
      } else if (ARFSEndScene != null) {
          ARFSEndScene(sender);
           activeID = -1;
         return;
      } else if (ARFPEndScene != null) {
          ARFPEndScene(Behave.Runtime.BehaveResult.Success);
          activeID = -1;
        return;
      }
          break;
      default:
        break;
      }
     
      // Fallback when no reset handler is registered for the ID, and for IDs with no slots at all.
      // It passes only the sender.
      agent.Reset(sender);
      activeID = -1;
    }


    /// <summary>
    /// Registers the full-signature init handler. A non-null value removes the sender-only init
    /// handler so the two never coexist. Passing null clears only this slot.
    /// </summary>
    public override void SetInitForward(int id, Behave.Runtime.TickForward init) {
    switch (id) {
    case 1:
      AIFFollowSpline = init;
      if (init != null) {
        AIFSFollowSpline = null;
      }
      break;
    case 2:
      AIFStartDialog = init;
      if (init != null) {
        AIFSStartDialog = null;
      }
      break;
    case 3:
      AIFLookAtTarget = init;
      if (init != null) {
        AIFSLookAtTarget = null;
      }
      break;
    case 6:
      AIFEndScene = init;
      if (init != null) {
        AIFSEndScene = null;
      }
      break;
    // Unsupported IDs are only logged, together with the library's classification of the ID, and
    // nothing is stored.
    default:
      Behave.Runtime.Resources.LogError("Unable to register init forward for ID " + id +
          " - IsAction: " + BLRealTimeCinemasLibrary.IsAction(id) + ", IsDecorator: " +
          BLRealTimeCinemasLibrary.IsDecorator(id) + ".");
      break;
    }
  }

    /// <summary>
    /// Registers the full-signature tick handler. A non-null value clears the sender-only and
    /// property slots, so TickAgent always picks this one.
    /// </summary>
    public override void SetTickForward(int id, Behave.Runtime.TickForward tick) {
    switch (id) {
    case 1:
      ATFFollowSpline = tick;
      if (tick != null) {
        ATFSFollowSpline = null;
      }
      if (tick != null) {
        ATFPFollowSpline = null;
      }
      break;
    case 2:
      ATFStartDialog = tick;
      if (tick != null) {
        ATFSStartDialog = null;
      }
      if (tick != null) {
        ATFPStartDialog = null;
      }
      break;
    case 3:
      ATFLookAtTarget = tick;
      if (tick != null) {
        ATFSLookAtTarget = null;
      }
      if (tick != null) {
        ATFPLookAtTarget = null;
      }
      break;
    case 6:
      ATFEndScene = tick;
      if (tick != null) {
        ATFSEndScene = null;
      }
      if (tick != null) {
        ATFPEndScene = null;
      }
      break;
    default:
      Behave.Runtime.Resources.LogError("Unable to register tick forward for ID " + id +
          " - IsAction: " + BLRealTimeCinemasLibrary.IsAction(id) + ", IsDecorator: " +
          BLRealTimeCinemasLibrary.IsDecorator(id) + ".");
      break;
    }
  }

    /// <summary>
    /// Registers the full-signature reset handler and, when non-null, clears the sender-only and
    /// property reset slots for the same ID.
    /// </summary>
    public override void SetResetForward(int id, Behave.Runtime.ResetForward reset) {
    switch (id) {
    case 1:
      ARFFollowSpline = reset;
      if (reset != null) {
        ARFSFollowSpline = null;
      }
      if (reset != null) {
        ARFPFollowSpline = null;
      }
      break;
    case 2:
      ARFStartDialog = reset;
      if (reset != null) {
        ARFSStartDialog = null;
      }
      if (reset != null) {
        ARFPStartDialog = null;
      }
      break;
    case 3:
      ARFLookAtTarget = reset;
      if (reset != null) {
        ARFSLookAtTarget = null;
      }
      if (reset != null) {
        ARFPLookAtTarget = null;
      }
      break;
    case 6:
      ARFEndScene = reset;
      if (reset != null) {
        ARFSEndScene = null;
      }
      if (reset != null) {
        ARFPEndScene = null;
      }
      break;
    default:
      Behave.Runtime.Resources.LogError("Unable to register reset forward for ID " + id +
          " - IsAction: " + BLRealTimeCinemasLibrary.IsAction(id) + ", IsDecorator: " +
          BLRealTimeCinemasLibrary.IsDecorator(id) + ".");
      break;
    }
  }

    /// <summary>
    /// Sender-only counterpart of the full init registration. Init has no property variant, so only
    /// the full slot is cleared.
    /// </summary>
    public override void SetInitForward(int id, Behave.Runtime.TickForwardShort init) {
    switch (id) {
    case 1:
      AIFSFollowSpline = init;
      if (init != null) {
        AIFFollowSpline = null;
      }
      break;
    case 2:
      AIFSStartDialog = init;
      if (init != null) {
        AIFStartDialog = null;
      }
      break;
    case 3:
      AIFSLookAtTarget = init;
      if (init != null) {
        AIFLookAtTarget = null;
      }
      break;
    case 6:
      AIFSEndScene = init;
      if (init != null) {
        AIFEndScene = null;
      }
      break;
    default:
      Behave.Runtime.Resources.LogError("Unable to register init forward for ID " + id +
          " - IsAction: " + BLRealTimeCinemasLibrary.IsAction(id) + ", IsDecorator: " +
          BLRealTimeCinemasLibrary.IsDecorator(id) + ".");
      break;
    }
  }

    /// <summary>
    /// Registers a sender-only tick handler. A non-null value removes the full and property
    /// handlers for the ID.
    /// </summary>
    public override void SetTickForward(int id, Behave.Runtime.TickForwardShort tick) {
    switch (id) {
    case 1:
      ATFSFollowSpline = tick;
      if (tick != null) {
        ATFFollowSpline = null;
      }
      if (tick != null) {
        ATFPFollowSpline = null;
      }
      break;
    case 2:
      ATFSStartDialog = tick;
      if (tick != null) {
        ATFStartDialog = null;
      }
      if (tick != null) {
        ATFPStartDialog = null;
      }
      break;
    case 3:
      ATFSLookAtTarget = tick;
      if (tick != null) {
        ATFLookAtTarget = null;
      }
      if (tick != null) {
        ATFPLookAtTarget = null;
      }
      break;
    case 6:
      ATFSEndScene = tick;
      if (tick != null) {
        ATFEndScene = null;
      }
      if (tick != null) {
        ATFPEndScene = null;
      }
      break;
    default:
      Behave.Runtime.Resources.LogError("Unable to register tick forward for ID " + id +
          " - IsAction: " + BLRealTimeCinemasLibrary.IsAction(id) + ", IsDecorator: " +
          BLRealTimeCinemasLibrary.IsDecorator(id) + ".");
      break;
    }
  }

    /// <summary>
    /// Registers a sender-only reset handler. A non-null value removes the full and property reset
    /// handlers for the ID.
    /// </summary>
    public override void SetResetForward(int id, Behave.Runtime.ResetForwardShort reset) {
    switch (id) {
    case 1:
      ARFSFollowSpline = reset;
      if (reset != null) {
        ARFFollowSpline = null;
      }
      if (reset != null) {
        ARFPFollowSpline = null;
      }
      break;
    case 2:
      ARFSStartDialog = reset;
      if (reset != null) {
        ARFStartDialog = null;
      }
      if (reset != null) {
        ARFPStartDialog = null;
      }
      break;
    case 3:
      ARFSLookAtTarget = reset;
      if (reset != null) {
        ARFLookAtTarget = null;
      }
      if (reset != null) {
        ARFPLookAtTarget = null;
      }
      break;
    case 6:
      ARFSEndScene = reset;
      if (reset != null) {
        ARFEndScene = null;
      }
      if (reset != null) {
        ARFPEndScene = null;
      }
      break;
    default:
      Behave.Runtime.Resources.LogError("Unable to register reset forward for ID " + id +
          " - IsAction: " + BLRealTimeCinemasLibrary.IsAction(id) + ", IsDecorator: " +
          BLRealTimeCinemasLibrary.IsDecorator(id) + ".");
      break;
    }
  }

    /// <summary>
    /// Registers a property getter as the tick handler. A non-null value removes the full and
    /// sender-only tick handlers, leaving the getter as the only candidate.
    /// </summary>
    public override void SetTickForward(int id, Behave.Runtime.TickForwardProperty tick) {
    switch (id) {
    case 1:
      ATFPFollowSpline = tick;
      if (tick != null) {
        ATFFollowSpline = null;
      }
      if (tick != null) {
        ATFSFollowSpline = null;
      }
      break;
    case 2:
      ATFPStartDialog = tick;
      if (tick != null) {
        ATFStartDialog = null;
      }
      if (tick != null) {
        ATFSStartDialog = null;
      }
      break;
    case 3:
      ATFPLookAtTarget = tick;
      if (tick != null) {
        ATFLookAtTarget = null;
      }
      if (tick != null) {
        ATFSLookAtTarget = null;
      }
      break;
    case 6:
      ATFPEndScene = tick;
      if (tick != null) {
        ATFEndScene = null;
      }
      if (tick != null) {
        ATFSEndScene = null;
      }
      break;
    default:
      Behave.Runtime.Resources.LogError("Unable to register tick forward for ID " + id +
          " - IsAction: " + BLRealTimeCinemasLibrary.IsAction(id) + ", IsDecorator: " +
          BLRealTimeCinemasLibrary.IsDecorator(id) + ".");
      break;
    }
  }

    /// <summary>
    /// Registers a property setter as the reset handler. ResetAgent always calls it with Success.
    /// </summary>
    public override void SetResetForward(int id, Behave.Runtime.ResetForwardProperty reset) {
    switch (id) {
    case 1:
      ARFPFollowSpline = reset;
      if (reset != null) {
        ARFFollowSpline = null;
      }
      if (reset != null) {
        ARFSFollowSpline = null;
      }
      break;
    case 2:
      ARFPStartDialog = reset;
      if (reset != null) {
        ARFStartDialog = null;
      }
      if (reset != null) {
        ARFSStartDialog = null;
      }
      break;
    case 3:
      ARFPLookAtTarget = reset;
      if (reset != null) {
        ARFLookAtTarget = null;
      }
      if (reset != null) {
        ARFSLookAtTarget = null;
      }
      break;
    case 6:
      ARFPEndScene = reset;
      if (reset != null) {
        ARFEndScene = null;
      }
      if (reset != null) {
        ARFSEndScene = null;
      }
      break;
    default:
      Behave.Runtime.Resources.LogError("Unable to register reset forward for ID " + id +
          " - IsAction: " + BLRealTimeCinemasLibrary.IsAction(id) + ", IsDecorator: " +
          BLRealTimeCinemasLibrary.IsDecorator(id) + ".");
      break;
    }
  }

    /// <summary>
    /// Looks up the handlers of each of the four actions on the target by naming convention and
    /// registers them. The same block repeats for FollowSpline (ID 1), StartDialog (ID 2),
    /// LookAtTarget (ID 3) and EndScene (ID 6). Slots with no match found are left as they are, so
    /// earlier registrations survive.
    /// </summary>
    public override void ReflectForwards(object target) {
    // A null target registers nothing and keeps any existing forwards.
    if (target == null) {
      return;
    }
    Type type = target.GetType();
    System.Reflection.MethodInfo init, tick, reset;
    System.Reflection.PropertyInfo property;
    // The flags record which signature was found, so that the matching delegate type is created
    // later. A flag ending in PWA marks the sender-only overload. usedProperty and
    // usedPropertyAccessor mark the property getter or setter.
    bool initPWA = false;
    bool tickPWA = false;
    bool resetPWA = false;
    bool usedProperty = false;
    bool usedPropertyAccessor = false;

    // First tries the full five-parameter overload, matched exactly on parameter types among
    // public instance methods.
    init = type.GetMethod("InitFollowSplineAction",
                           System.Reflection.BindingFlags.Public |
                           System.Reflection.BindingFlags.Instance |
                           System.Reflection.BindingFlags.InvokeMethod,
                           null,
                           new Type[] { typeof(Tree),
                                        typeof(string), typeof(float),
                                        typeof(IAgent), typeof(object) },
                           null);
    if (init != null) {
      // A method with the right name and parameters but a return type other than BehaveResult is
      // discarded, so it cannot be bound as an init or tick handler.
      if (init.ReturnType != typeof(Behave.Runtime.BehaveResult)) {
        init = null;
      }
    }
    tick = type.GetMethod("TickFollowSplineAction",
                           System.Reflection.BindingFlags.Public |
                           System.Reflection.BindingFlags.Instance |
                           System.Reflection.BindingFlags.InvokeMethod,
                           null,
                           new Type[] { typeof(Tree),
                                        typeof(string), typeof(float),
                                        typeof(IAgent), typeof(object) },
                           null);
    if (tick != null) {
      if (tick.ReturnType != typeof(Behave.Runtime.BehaveResult)) {
        tick = null;
      }
    }
    reset = type.GetMethod("ResetFollowSplineAction",
                           System.Reflection.BindingFlags.Public |
                           System.Reflection.BindingFlags.Instance |
                           System.Reflection.BindingFlags.InvokeMethod,
                           null,
                           new Type[] { typeof(Tree),
                                        typeof(string), typeof(float),
                                        typeof(IAgent), typeof(object) },
                           null);
    if (reset != null) {
      // Reset handlers must return void. A non-void overload is rejected here.
      if (reset.ReturnType != typeof(void)) {
        reset = null;
      }
    }
    // The sender-only overload is tried only when no valid full overload exists, so the full
    // signature wins when a type defines both.
    if (init == null) {
      init = type.GetMethod("InitFollowSplineAction",
                            System.Reflection.BindingFlags.Public |
                            System.Reflection.BindingFlags.Instance |
                            System.Reflection.BindingFlags.InvokeMethod,
                            null,
                            new Type[] { typeof(Tree) },
                            null);
      if (init != null) {
        if (init.ReturnType != typeof(Behave.Runtime.BehaveResult)) {
          init = null;
        }
      }
      // Marks that init must be bound as a sender-only delegate.
      initPWA = init != null;
    }
    if (tick == null) {
      tick = type.GetMethod("TickFollowSplineAction",
                            System.Reflection.BindingFlags.Public |
                            System.Reflection.BindingFlags.Instance |
                            System.Reflection.BindingFlags.InvokeMethod,
                            null,
                            new Type[] { typeof(Tree) },
                            null);
      if (tick != null) {
        if (tick.ReturnType != typeof(Behave.Runtime.BehaveResult)) {
          tick = null;
        }
      }
      tickPWA = tick != null;
    }
    if (reset == null) {
      reset = type.GetMethod("ResetFollowSplineAction",
                            System.Reflection.BindingFlags.Public |
                            System.Reflection.BindingFlags.Instance |
                            System.Reflection.BindingFlags.InvokeMethod,
                            null,
                            new Type[] { typeof(Tree) },
                            null);
      if (reset != null) {
        if (reset.ReturnType != typeof(void)) {
          reset = null;
        }
      }
      resetPWA = reset != null;
    }
    // A public BehaveResult property without index parameters is the last resort for tick and
    // reset. Init has no property form.
    property = type.GetProperty("FollowSplineAction",
                                System.Reflection.BindingFlags.Public |
                                System.Reflection.BindingFlags.Instance |
                                System.Reflection.BindingFlags.InvokeMethod,
                                null,
                                typeof(Behave.Runtime.BehaveResult),
                                new Type[] {},
                                null);
    if (property != null) {
      // The getter is used only if neither tick overload was found.
      if (tick == null) {
        tick = property.GetGetMethod();
        usedProperty = true;
      }
      if (reset == null) {
        // If the property has no public setter, GetSetMethod returns null and no reset handler is
        // registered, even though the accessor flag is set.
        reset = property.GetSetMethod();
        usedPropertyAccessor = true;
      }
    }
    // The delegate type must match the signature that was found. Binding a sender-only method as a
    // full TickForward would make Delegate.CreateDelegate throw.
    if (init != null) {
      if (initPWA) {
        SetInitForward(1, (Behave.Runtime.TickForwardShort)Delegate.CreateDelegate(typeof(Behave.Runtime.TickForwardShort), target, init));
      } else {
        SetInitForward(1, (Behave.Runtime.TickForward)Delegate.CreateDelegate(typeof(Behave.Runtime.TickForward), target, init));
      }
    }
    // Property use is checked before the sender-only flag. The two cannot both be set, because the
    // property is consulted only when tick is still null.
    if (tick != null) {
      if (usedProperty) {
        SetTickForward(1, (Behave.Runtime.TickForwardProperty)Delegate.CreateDelegate(typeof(Behave.Runtime.TickForwardProperty), target, tick));
      } else if (tickPWA) {
        SetTickForward(1, (Behave.Runtime.TickForwardShort)Delegate.CreateDelegate(typeof(Behave.Runtime.TickForwardShort), target, tick));
      } else {
        SetTickForward(1, (Behave.Runtime.TickForward)Delegate.CreateDelegate(typeof(Behave.Runtime.TickForward), target, tick));
      }
    }
    // Reset delegates are chosen the same way: setter first, then sender-only, then full
    // signature.
    if (reset != null) {
      if (usedPropertyAccessor) {
        SetResetForward(1, (Behave.Runtime.ResetForwardProperty)Delegate.CreateDelegate(typeof(Behave.Runtime.ResetForwardProperty), target, reset));
      } else if (resetPWA) {
        SetResetForward(1, (Behave.Runtime.ResetForwardShort)Delegate.CreateDelegate(typeof(Behave.Runtime.ResetForwardShort), target, reset));
      } else {
        SetResetForward(1, (Behave.Runtime.ResetForward)Delegate.CreateDelegate(typeof(Behave.Runtime.ResetForward), target, reset));
      }
    }
    // The flags are cleared so that the signature found for one action does not change the
    // delegate type chosen for the next.
    initPWA = false;
    tickPWA = false;
    resetPWA = false;
    usedProperty = false;
    usedPropertyAccessor = false;

    // Repeats the lookup for the StartDialog handlers, which register under ID 2.
    init = type.GetMethod("InitStartDialogAction",
                           System.Reflection.BindingFlags.Public |
                           System.Reflection.BindingFlags.Instance |
                           System.Reflection.BindingFlags.InvokeMethod,
                           null,
                           new Type[] { typeof(Tree),
                                        typeof(string), typeof(float),
                                        typeof(IAgent), typeof(object) },
                           null);
    if (init != null) {
      if (init.ReturnType != typeof(Behave.Runtime.BehaveResult)) {
        init = null;
      }
    }
    tick = type.GetMethod("TickStartDialogAction",
                           System.Reflection.BindingFlags.Public |
                           System.Reflection.BindingFlags.Instance |
                           System.Reflection.BindingFlags.InvokeMethod,
                           null,
                           new Type[] { typeof(Tree),
                                        typeof(string), typeof(float),
                                        typeof(IAgent), typeof(object) },
                           null);
    if (tick != null) {
      if (tick.ReturnType != typeof(Behave.Runtime.BehaveResult)) {
        tick = null;
      }
    }
    reset = type.GetMethod("ResetStartDialogAction",
                           System.Reflection.BindingFlags.Public |
                           System.Reflection.BindingFlags.Instance |
                           System.Reflection.BindingFlags.InvokeMethod,
                           null,
                           new Type[] { typeof(Tree),
                                        typeof(string), typeof(float),
                                        typeof(IAgent), typeof(object) },
                           null);
    if (reset != null) {
      if (reset.ReturnType != typeof(void)) {
        reset = null;
      }
    }
    if (init == null) {
      init = type.GetMethod("InitStartDialogAction",
                            System.Reflection.BindingFlags.Public |
                            System.Reflection.BindingFlags.Instance |
                            System.Reflection.BindingFlags.InvokeMethod,
                            null,
                            new Type[] { typeof(Tree) },
                            null);
      if (init != null) {
        if (init.ReturnType != typeof(Behave.Runtime.BehaveResult)) {
          init = null;
        }
      }
      initPWA = init != null;
    }
    if (tick == null) {
      tick = type.GetMethod("TickStartDialogAction",
                            System.Reflection.BindingFlags.Public |
                            System.Reflection.BindingFlags.Instance |
                            System.Reflection.BindingFlags.InvokeMethod,
                            null,
                            new Type[] { typeof(Tree) },
                            null);
      if (tick != null) {
        if (tick.ReturnType != typeof(Behave.Runtime.BehaveResult)) {
          tick = null;
        }
      }
      tickPWA = tick != null;
    }
    if (reset == null) {
      reset = type.GetMethod("ResetStartDialogAction",
                            System.Reflection.BindingFlags.Public |
                            System.Reflection.BindingFlags.Instance |
                            System.Reflection.BindingFlags.InvokeMethod,
                            null,
                            new Type[] { typeof(Tree) },
                            null);
      if (reset != null) {
        if (reset.ReturnType != typeof(void)) {
          reset = null;
        }
      }
      resetPWA = reset != null;
    }
    property = type.GetProperty("StartDialogAction",
                                System.Reflection.BindingFlags.Public |
                                System.Reflection.BindingFlags.Instance |
                                System.Reflection.BindingFlags.InvokeMethod,
                                null,
                                typeof(Behave.Runtime.BehaveResult),
                                new Type[] {},
                                null);
    if (property != null) {
      if (tick == null) {
        tick = property.GetGetMethod();
        usedProperty = true;
      }
      if (reset == null) {
        reset = property.GetSetMethod();
        usedPropertyAccessor = true;
      }
    }
    if (init != null) {
      if (initPWA) {
        SetInitForward(2, (Behave.Runtime.TickForwardShort)Delegate.CreateDelegate(typeof(Behave.Runtime.TickForwardShort), target, init));
      } else {
        SetInitForward(2, (Behave.Runtime.TickForward)Delegate.CreateDelegate(typeof(Behave.Runtime.TickForward), target, init));
      }
    }
    if (tick != null) {
      if (usedProperty) {
        SetTickForward(2, (Behave.Runtime.TickForwardProperty)Delegate.CreateDelegate(typeof(Behave.Runtime.TickForwardProperty), target, tick));
      } else if (tickPWA) {
        SetTickForward(2, (Behave.Runtime.TickForwardShort)Delegate.CreateDelegate(typeof(Behave.Runtime.TickForwardShort), target, tick));
      } else {
        SetTickForward(2, (Behave.Runtime.TickForward)Delegate.CreateDelegate(typeof(Behave.Runtime.TickForward), target, tick));
      }
    }
    if (reset != null) {
      if (usedPropertyAccessor) {
        SetResetForward(2, (Behave.Runtime.ResetForwardProperty)Delegate.CreateDelegate(typeof(Behave.Runtime.ResetForwardProperty), target, reset));
      } else if (resetPWA) {
        SetResetForward(2, (Behave.Runtime.ResetForwardShort)Delegate.CreateDelegate(typeof(Behave.Runtime.ResetForwardShort), target, reset));
      } else {
        SetResetForward(2, (Behave.Runtime.ResetForward)Delegate.CreateDelegate(typeof(Behave.Runtime.ResetForward), target, reset));
      }
    }
    initPWA = false;
    tickPWA = false;
    resetPWA = false;
    usedProperty = false;
    usedPropertyAccessor = false;

    // Repeats the lookup for the LookAtTarget handlers under ID 3. Both steps that tick ID 3 share
    // whatever is registered here.
    init = type.GetMethod("InitLookAtTargetAction",
                           System.Reflection.BindingFlags.Public |
                           System.Reflection.BindingFlags.Instance |
                           System.Reflection.BindingFlags.InvokeMethod,
                           null,
                           new Type[] { typeof(Tree),
                                        typeof(string), typeof(float),
                                        typeof(IAgent), typeof(object) },
                           null);
    if (init != null) {
      if (init.ReturnType != typeof(Behave.Runtime.BehaveResult)) {
        init = null;
      }
    }
    tick = type.GetMethod("TickLookAtTargetAction",
                           System.Reflection.BindingFlags.Public |
                           System.Reflection.BindingFlags.Instance |
                           System.Reflection.BindingFlags.InvokeMethod,
                           null,
                           new Type[] { typeof(Tree),
                                        typeof(string), typeof(float),
                                        typeof(IAgent), typeof(object) },
                           null);
    if (tick != null) {
      if (tick.ReturnType != typeof(Behave.Runtime.BehaveResult)) {
        tick = null;
      }
    }
    reset = type.GetMethod("ResetLookAtTargetAction",
                           System.Reflection.BindingFlags.Public |
                           System.Reflection.BindingFlags.Instance |
                           System.Reflection.BindingFlags.InvokeMethod,
                           null,
                           new Type[] { typeof(Tree),
                                        typeof(string), typeof(float),
                                        typeof(IAgent), typeof(object) },
                           null);
    if (reset != null) {
      if (reset.ReturnType != typeof(void)) {
        reset = null;
      }
    }
    if (init == null) {
      init = type.GetMethod("InitLookAtTargetAction",
                            System.Reflection.BindingFlags.Public |
                            System.Reflection.BindingFlags.Instance |
                            System.Reflection.BindingFlags.InvokeMethod,
                            null,
                            new Type[] { typeof(Tree) },
                            null);
      if (init != null) {
        if (init.ReturnType != typeof(Behave.Runtime.BehaveResult)) {
          init = null;
        }
      }
      initPWA = init != null;
    }
    if (tick == null) {
      tick = type.GetMethod("TickLookAtTargetAction",
                            System.Reflection.BindingFlags.Public |
                            System.Reflection.BindingFlags.Instance |
                            System.Reflection.BindingFlags.InvokeMethod,
                            null,
                            new Type[] { typeof(Tree) },
                            null);
      if (tick != null) {
        if (tick.ReturnType != typeof(Behave.Runtime.BehaveResult)) {
          tick = null;
        }
      }
      tickPWA = tick != null;
    }
    if (reset == null) {
      reset = type.GetMethod("ResetLookAtTargetAction",
                            System.Reflection.BindingFlags.Public |
                            System.Reflection.BindingFlags.Instance |
                            System.Reflection.BindingFlags.InvokeMethod,
                            null,
                            new Type[] { typeof(Tree) },
                            null);
      if (reset != null) {
        if (reset.ReturnType != typeof(void)) {
          reset = null;
        }
      }
      resetPWA = reset != null;
    }
    property = type.GetProperty("LookAtTargetAction",
                                System.Reflection.BindingFlags.Public |
                                System.Reflection.BindingFlags.Instance |
                                System.Reflection.BindingFlags.InvokeMethod,
                                null,
                                typeof(Behave.Runtime.BehaveResult),
                                new Type[] {},
                                null);
    if (property != null) {
      if (tick == null) {
        tick = property.GetGetMethod();
        usedProperty = true;
      }
      if (reset == null) {
        reset = property.GetSetMethod();
        usedPropertyAccessor = true;
      }
    }
    if (init != null) {
      if (initPWA) {
        SetInitForward(3, (Behave.Runtime.TickForwardShort)Delegate.CreateDelegate(typeof(Behave.Runtime.TickForwardShort), target, init));
      } else {
        SetInitForward(3, (Behave.Runtime.TickForward)Delegate.CreateDelegate(typeof(Behave.Runtime.TickForward), target, init));
      }
    }
    if (tick != null) {
      if (usedProperty) {
        SetTickForward(3, (Behave.Runtime.TickForwardProperty)Delegate.CreateDelegate(typeof(Behave.Runtime.TickForwardProperty), target, tick));
      } else if (tickPWA) {
        SetTickForward(3, (Behave.Runtime.TickForwardShort)Delegate.CreateDelegate(typeof(Behave.Runtime.TickForwardShort), target, tick));
      } else {
        SetTickForward(3, (Behave.Runtime.TickForward)Delegate.CreateDelegate(typeof(Behave.Runtime.TickForward), target, tick));
      }
    }
    if (reset != null) {
      if (usedPropertyAccessor) {
        SetResetForward(3, (Behave.Runtime.ResetForwardProperty)Delegate.CreateDelegate(typeof(Behave.Runtime.ResetForwardProperty), target, reset));
      } else if (resetPWA) {
        SetResetForward(3, (Behave.Runtime.ResetForwardShort)Delegate.CreateDelegate(typeof(Behave.Runtime.ResetForwardShort), target, reset));
      } else {
        SetResetForward(3, (Behave.Runtime.ResetForward)Delegate.CreateDelegate(typeof(Behave.Runtime.ResetForward), target, reset));
      }
    }
    initPWA = false;
    tickPWA = false;
    resetPWA = false;
    usedProperty = false;
    usedPropertyAccessor = false;

    // Repeats the lookup for the EndScene handlers under ID 6. This is the last block, so its
    // flags are not cleared afterwards.
    init = type.GetMethod("InitEndSceneAction",
                           System.Reflection.BindingFlags.Public |
                           System.Reflection.BindingFlags.Instance |
                           System.Reflection.BindingFlags.InvokeMethod,
                           null,
                           new Type[] { typeof(Tree),
                                        typeof(string), typeof(float),
                                        typeof(IAgent), typeof(object) },
                           null);
    if (init != null) {
      if (init.ReturnType != typeof(Behave.Runtime.BehaveResult)) {
        init = null;
      }
    }
    tick = type.GetMethod("TickEndSceneAction",
                           System.Reflection.BindingFlags.Public |
                           System.Reflection.BindingFlags.Instance |
                           System.Reflection.BindingFlags.InvokeMethod,
                           null,
                           new Type[] { typeof(Tree),
                                        typeof(string), typeof(float),
                                        typeof(IAgent), typeof(object) },
                           null);
    if (tick != null) {
      if (tick.ReturnType != typeof(Behave.Runtime.BehaveResult)) {
        tick = null;
      }
    }
    reset = type.GetMethod("ResetEndSceneAction",
                           System.Reflection.BindingFlags.Public |
                           System.Reflection.BindingFlags.Instance |
                           System.Reflection.BindingFlags.InvokeMethod,
                           null,
                           new Type[] { typeof(Tree),
                                        typeof(string), typeof(float),
                                        typeof(IAgent), typeof(object) },
                           null);
    if (reset != null) {
      if (reset.ReturnType != typeof(void)) {
        reset = null;
      }
    }
    if (init == null) {
      init = type.GetMethod("InitEndSceneAction",
                            System.Reflection.BindingFlags.Public |
                            System.Reflection.BindingFlags.Instance |
                            System.Reflection.BindingFlags.InvokeMethod,
                            null,
                            new Type[] { typeof(Tree) },
                            null);
      if (init != null) {
        if (init.ReturnType != typeof(Behave.Runtime.BehaveResult)) {
          init = null;
        }
      }
      initPWA = init != null;
    }
    if (tick == null) {
      tick = type.GetMethod("TickEndSceneAction",
                            System.Reflection.BindingFlags.Public |
                            System.Reflection.BindingFlags.Instance |
                            System.Reflection.BindingFlags.InvokeMethod,
                            null,
                            new Type[] { typeof(Tree) },
                            null);
      if (tick != null) {
        if (tick.ReturnType != typeof(Behave.Runtime.BehaveResult)) {
          tick = null;
        }
      }
      tickPWA = tick != null;
    }
    if (reset == null) {
      reset = type.GetMethod("ResetEndSceneAction",
                            System.Reflection.BindingFlags.Public |
                            System.Reflection.BindingFlags.Instance |
                            System.Reflection.BindingFlags.InvokeMethod,
                            null,
                            new Type[] { typeof(Tree) },
                            null);
      if (reset != null) {
        if (reset.ReturnType != typeof(void)) {
          reset = null;
        }
      }
      resetPWA = reset != null;
    }
    property = type.GetProperty("EndSceneAction",
                                System.Reflection.BindingFlags.Public |
                                System.Reflection.BindingFlags.Instance |
                                System.Reflection.BindingFlags.InvokeMethod,
                                null,
                                typeof(Behave.Runtime.BehaveResult),
                                new Type[] {},
                                null);
    if (property != null) {
      if (tick == null) {
        tick = property.GetGetMethod();
        usedProperty = true;
      }
      if (reset == null) {
        reset = property.GetSetMethod();
        usedPropertyAccessor = true;
      }
    }
    if (init != null) {
      if (initPWA) {
        SetInitForward(6, (Behave.Runtime.TickForwardShort)Delegate.CreateDelegate(typeof(Behave.Runtime.TickForwardShort), target, init));
      } else {
        SetInitForward(6, (Behave.Runtime.TickForward)Delegate.CreateDelegate(typeof(Behave.Runtime.TickForward), target, init));
      }
    }
    if (tick != null) {
      if (usedProperty) {
        SetTickForward(6, (Behave.Runtime.TickForwardProperty)Delegate.CreateDelegate(typeof(Behave.Runtime.TickForwardProperty), target, tick));
      } else if (tickPWA) {
        SetTickForward(6, (Behave.Runtime.TickForwardShort)Delegate.CreateDelegate(typeof(Behave.Runtime.TickForwardShort), target, tick));
      } else {
        SetTickForward(6, (Behave.Runtime.TickForward)Delegate.CreateDelegate(typeof(Behave.Runtime.TickForward), target, tick));
      }
    }
    if (reset != null) {
      if (usedPropertyAccessor) {
        SetResetForward(6, (Behave.Runtime.ResetForwardProperty)Delegate.CreateDelegate(typeof(Behave.Runtime.ResetForwardProperty), target, reset));
      } else if (resetPWA) {
        SetResetForward(6, (Behave.Runtime.ResetForwardShort)Delegate.CreateDelegate(typeof(Behave.Runtime.ResetForwardShort), target, reset));
      } else {
        SetResetForward(6, (Behave.Runtime.ResetForward)Delegate.CreateDelegate(typeof(Behave.Runtime.ResetForward), target, reset));
      }
    }
  }

    /// <summary>
    /// Clears every slot for all four actions. Until forwards are registered again, every dispatch
    /// falls through to agent.Tick and agent.Reset.
    /// </summary>
    public override void ResetForwards() {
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
    AIFEndScene = null;
    AIFSEndScene = null;
    ATFEndScene = null;
    ATFSEndScene = null;
    ATFPEndScene = null;
    ARFEndScene = null;
    ARFSEndScene = null;
    ARFPEndScene = null;
    }

    // Tree #21 Cinematics.ProtectTheTrain
    private Behave.Runtime.BehaveResult Tick0(Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, object data) {
      // A sequence of five steps. Each successful step advances idx0 but returns Running, so the
      // next step runs on the following Tick. For example, with all steps succeeding at once, idx0
      // goes 0→1→2→3→4 across five calls, and the fifth call reaches 5, resets and returns
      // Success.
      Behave.Runtime.BehaveResult result;
      // idx0 selects the single step to tick this call. No step is ticked twice in one call.
      switch (idx0) {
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
      case 4:
        result = Tick5(agent, sender, data);
        break;
      // An idx0 outside 0–4 rewinds the sequence and reports Success without ticking any step.
      default:
        Reset0(agent, sender, data);
        return Behave.Runtime.BehaveResult.Success;
      }
      switch (result) {
      // Success moves to the next step. Overall Success is returned only once all five steps have
      // succeeded.
      case Behave.Runtime.BehaveResult.Success:
        idx0++;
        if (idx0 >= 5) {
          Reset0(agent, sender, data);
          return Behave.Runtime.BehaveResult.Success;
        }
        return Behave.Runtime.BehaveResult.Running;
      // Any step that fails fails the whole sequence and rewinds it, so the next Tick starts again
      // at the first step.
      case Behave.Runtime.BehaveResult.Failure:
        Reset0(agent, sender, data);
        return Behave.Runtime.BehaveResult.Failure;
      }
      // Reached when the step returned Running or any other result. idx0 stays put, so the same
      // step is ticked again next time.
      return Behave.Runtime.BehaveResult.Running;
    }
    


    /// <summary>
    /// Rewinds to the first step and resets all five steps, not just those reached. This calls
    /// ResetAgent for IDs 1, 3, 3, 2 and 6 in that order.
    /// </summary>
    private void Reset0(Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, object data) {
      idx0 = 0;
      Reset1(agent, sender, data);
      Reset2(agent, sender, data);
      Reset3(agent, sender, data);
      Reset4(agent, sender, data);
      Reset5(agent, sender, data);
    }


    // Action #1
    private Behave.Runtime.BehaveResult Tick1(Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, object data) {
      // Step 1 ticks action ID 1 through the sender. This dispatch reaches the sender's registered
      // forwards, which are this tree's own only when this tree is the sender.
      Behave.Runtime.BehaveResult result;
      result = sender.TickAgent(agent, 1, init1, sender, "1,0", 0f, data);
      // The action is recorded on the sender after the tick, so LastTickedAction reflects this
      // step even when the handler itself records something else.
      sender.LastTickedAction = (int)BLRealTimeCinemasLibrary.ActionType.FollowSplineAction;
      // Any result other than Running re-arms init, so a later tick of this step runs the init
      // handler again.
      init1 = (result == Behave.Runtime.BehaveResult.Running ? false : true);
      // Success and Failure both reset the step, which calls the ID 1 reset handler, before the
      // result is passed up to Tick0.
      if (result == Behave.Runtime.BehaveResult.Success) {
        Reset1(agent, sender, data);
        return Behave.Runtime.BehaveResult.Success; 
      } else if (result == Behave.Runtime.BehaveResult.Failure) {
        Reset1(agent, sender, data);
        return Behave.Runtime.BehaveResult.Failure;
      }
      return Behave.Runtime.BehaveResult.Running;
    }   
        

    /// <summary>
    /// Re-arms init and calls the reset handler with the same string parameter the tick used.
    /// </summary>
    private void Reset1(Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, object data) {
      init1 = true; 
      sender.ResetAgent(agent, 1, sender, "1,0", 0f, data);
    }


    // Action #3
    private Behave.Runtime.BehaveResult Tick2(Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, object data) {
      // Step 2 ticks action ID 3 with one string parameter. Step 3 uses the same ID with a
      // different one.
      Behave.Runtime.BehaveResult result;
      result = sender.TickAgent(agent, 3, init2, sender, "0,1", 0f, data);
      sender.LastTickedAction = (int)BLRealTimeCinemasLibrary.ActionType.LookAtTargetAction;
      init2 = (result == Behave.Runtime.BehaveResult.Running ? false : true);
      if (result == Behave.Runtime.BehaveResult.Success) {
        Reset2(agent, sender, data);
        return Behave.Runtime.BehaveResult.Success; 
      } else if (result == Behave.Runtime.BehaveResult.Failure) {
        Reset2(agent, sender, data);
        return Behave.Runtime.BehaveResult.Failure;
      }
      return Behave.Runtime.BehaveResult.Running;
    }   
        

    /// <summary>
    /// Resets action ID 3. Step 3's reset calls the same handler, so Reset0 triggers the ID 3 reset
    /// twice.
    /// </summary>
    private void Reset2(Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, object data) {
      init2 = true; 
      sender.ResetAgent(agent, 3, sender, "0,1", 0f, data);
    }


    // Action #3
    private Behave.Runtime.BehaveResult Tick3(Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, object data) {
      // Step 3 is a second LookAtTarget tick. It keeps its own init flag, so its init handler runs
      // again even though step 2 used the same ID.
      Behave.Runtime.BehaveResult result;
      result = sender.TickAgent(agent, 3, init3, sender, "1,0", 0f, data);
      sender.LastTickedAction = (int)BLRealTimeCinemasLibrary.ActionType.LookAtTargetAction;
      init3 = (result == Behave.Runtime.BehaveResult.Running ? false : true);
      if (result == Behave.Runtime.BehaveResult.Success) {
        Reset3(agent, sender, data);
        return Behave.Runtime.BehaveResult.Success; 
      } else if (result == Behave.Runtime.BehaveResult.Failure) {
        Reset3(agent, sender, data);
        return Behave.Runtime.BehaveResult.Failure;
      }
      return Behave.Runtime.BehaveResult.Running;
    }   
        

    /// <summary>
    /// Resets ID 3 with this step's parameter, which differs from step 2's.
    /// </summary>
    private void Reset3(Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, object data) {
      init3 = true; 
      sender.ResetAgent(agent, 3, sender, "1,0", 0f, data);
    }


    // Action #2
    private Behave.Runtime.BehaveResult Tick4(Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, object data) {
      // Step 4 ticks action ID 2 and records StartDialogAction as the last ticked action.
      Behave.Runtime.BehaveResult result;
      result = sender.TickAgent(agent, 2, init4, sender, "0,UP", 0f, data);
      sender.LastTickedAction = (int)BLRealTimeCinemasLibrary.ActionType.StartDialogAction;
      init4 = (result == Behave.Runtime.BehaveResult.Running ? false : true);
      if (result == Behave.Runtime.BehaveResult.Success) {
        Reset4(agent, sender, data);
        return Behave.Runtime.BehaveResult.Success; 
      } else if (result == Behave.Runtime.BehaveResult.Failure) {
        Reset4(agent, sender, data);
        return Behave.Runtime.BehaveResult.Failure;
      }
      return Behave.Runtime.BehaveResult.Running;
    }   
        

    /// <summary>
    /// Resets ID 2 with the same parameter the tick used.
    /// </summary>
    private void Reset4(Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, object data) {
      init4 = true; 
      sender.ResetAgent(agent, 2, sender, "0,UP", 0f, data);
    }


    // Action #6
    private Behave.Runtime.BehaveResult Tick5(Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, object data) {
      // Final step. Its Success is the one that makes Tick0 reach idx0 of 5 and report the whole
      // sequence as complete.
      Behave.Runtime.BehaveResult result;
      // An empty string parameter is passed, unlike the other steps.
      result = sender.TickAgent(agent, 6, init5, sender, "", 0f, data);
      sender.LastTickedAction = (int)BLRealTimeCinemasLibrary.ActionType.EndSceneAction;
      init5 = (result == Behave.Runtime.BehaveResult.Running ? false : true);
      if (result == Behave.Runtime.BehaveResult.Success) {
        Reset5(agent, sender, data);
        return Behave.Runtime.BehaveResult.Success; 
      } else if (result == Behave.Runtime.BehaveResult.Failure) {
        Reset5(agent, sender, data);
        return Behave.Runtime.BehaveResult.Failure;
      }
      return Behave.Runtime.BehaveResult.Running;
    }   
        

    /// <summary>
    /// Re-arms the final step and resets ID 6. This also runs on every full rewind through Reset0.
    /// </summary>
    private void Reset5(Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, object data) {
      init5 = true; 
      sender.ResetAgent(agent, 6, sender, "", 0f, data);
    }
  }
