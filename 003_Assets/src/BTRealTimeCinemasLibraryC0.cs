/*
 * Runs a fixed behaviour tree named Cinematics.HideoutEndCinema. The tree is a sequence: first the
 * FollowSpline action is ticked twice in parallel with two parameter strings, then StartDialog is
 * ticked, then EndScene. Each action tick goes through TickAgent, which calls the init and tick
 * delegates registered for the action's ID (1, 2 or 6) and falls back to agent.Tick when none is
 * set. Delegates are registered through the SetInitForward, SetTickForward and SetResetForward
 * overloads, either by hand or by ReflectForwards, which looks up matching public methods or a
 * property on the agent. Node state (init flags, the sequence index, the parallel completion
 * flags) persists between Tick calls, and the Reset methods restore it after a node finishes or
 * fails.
 */
using Behave.Runtime;

/// <summary>
/// Tree subclass that holds one set of forwarding delegates per action plus the progress of every
/// node between ticks, all in instance fields.
/// </summary>
public class BTRealTimeCinemasLibraryC0T22 : Tree
{
  /// <summary>
  /// Resources.Time captured at the start of the most recent Tick; exposed through LastTickTime.
  /// </summary>
  private float lastTickTime;
  /// <summary>
  /// Number last written through either the LastTickedAction or the LastTickedDecorator setter.
  /// Reset assigns the backing fields directly, so it leaves this value unchanged.
  /// </summary>
  private int lastTicked;
  /// <summary>
  /// Init flag passed to the latest TickAgent call, readable through TickInit while the forward
  /// runs and afterwards.
  /// </summary>
  private bool m_Init;
  /// <summary>
  /// Delegates for action ID 1. The AIF pair is called on init ticks, the ATF trio on every tick
  /// and the ARF trio on reset. Within each group the Set methods keep at most one non-null entry.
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
  /// Same arrangement of init, tick and reset delegates for action ID 2.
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
  /// Same arrangement of init, tick and reset delegates for action ID 6.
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
  /// Index of the sequence child that Tick4 runs next: 0 is the parallel node Tick5, 1 is Tick2, 2
  /// is Tick3. Reset4 returns it to 0.
  /// </summary>
  private int idx4;
  /// <summary>
  /// Set once Tick0 has returned Success or Failure inside the parallel node, so Tick5 stops
  /// ticking that child until Reset5 clears the flag.
  /// </summary>
  private bool comp5_0;
  /// <summary>
  /// The same completion flag for Tick1.
  /// </summary>
  private bool comp5_1;

  /// <summary>
  /// Builds a runnable instance. It puts the tracking fields in their idle state, logs the load
  /// message and runs the base Init with the agent. When reflectAgent is true it also binds
  /// delegates from the agent's own public members through ReflectForwards.
  /// </summary>
  internal BTRealTimeCinemasLibraryC0T22(IAgent agent, bool reflectAgent)
  {
    this.activeComponent = -1;
    this.activeID = -1;
    this.activeContext = BLRealTimeCinemasLibrary.ContextType.Unknown;
    this.lastTickedAction = BLRealTimeCinemasLibrary.ActionType.Unknown;
    this.lastTickedDecorator = BLRealTimeCinemasLibrary.DecoratorType.Unknown;
    this.init0 = true;
    this.init1 = true;
    this.init2 = true;
    this.init3 = true;
    Resources.Log("AngryAnt Behave version 1.3 loading HideoutEndCinema...");
    // The agent is handed to Init before any delegate is bound, so reflected forwards are set
    // after Init has run.
    this.Init(agent);
    // With reflectAgent false, no delegates are bound here. Every action ID then falls through to
    // agent.Tick and agent.Reset until forwards are set by the Set methods.
    if (!reflectAgent)
      return;
    this.ReflectForwards((object) agent);
  }

  /// <summary>
  /// Shorthand that always reflects forwards from the agent.
  /// </summary>
  internal BTRealTimeCinemasLibraryC0T22(IAgent agent)
    : this(agent, true)
  {
  }

  private int activeComponent = -1;
  /// <summary>
  /// Holds the action ID only while TickAgent or ResetAgent is forwarding; each return path of
  /// those methods sets it back to -1.
  /// </summary>
  private int activeID = -1;
  /// <summary>
  /// Copied from the sender's ActiveContext on each Tick and set back to Unknown by Reset.
  /// </summary>
  private BLRealTimeCinemasLibrary.ContextType activeContext = BLRealTimeCinemasLibrary.ContextType.Unknown;
  private BLRealTimeCinemasLibrary.ActionType lastTickedAction = BLRealTimeCinemasLibrary.ActionType.Unknown;
  private BLRealTimeCinemasLibrary.DecoratorType lastTickedDecorator = BLRealTimeCinemasLibrary.DecoratorType.Unknown;
  /// <summary>
  /// init0 to init3 tell Tick0 to Tick3 whether their next TickAgent call is an init tick. Each
  /// flag stays true until that leaf returns Running and becomes true again when the leaf is reset.
  /// </summary>
  private bool init0 = true;
  private bool init1 = true;
  private bool init2 = true;
  private bool init3 = true;

  /// <summary>
  /// Creates an instance without an agent. It only logs, so Init and ReflectForwards do not run and
  /// every forward stays null until set.
  /// </summary>
  internal BTRealTimeCinemasLibraryC0T22()
    : base()
  {
    Resources.Log("AngryAnt Behave version 1.3 loading HideoutEndCinema...");
  }

  /// <summary>
  /// Exposes the context copied in Tick as an int; it reads Unknown after Reset.
  /// </summary>
  public override int ActiveContext
  {
    get
    {
      return (int) this.activeContext;
    }
  }

  /// <summary>
  /// Constant 10; nothing in this class changes it.
  /// </summary>
  public override float Frequency
  {
    get
    {
      return 10f;
    }
  }

  /// <summary>
  /// Reads -1 except while a forward is running inside TickAgent or ResetAgent.
  /// </summary>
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
  /// The setter also copies the value into lastTicked, so LastTicked follows whichever of this and
  /// LastTickedDecorator was written last. Tick0 to Tick3 write this property on the sender right
  /// after each action tick.
  /// </summary>
  public override int LastTickedAction
  {
    get
    {
      return (int) this.lastTickedAction;
    }
    set
    {
      this.lastTickedAction = (BLRealTimeCinemasLibrary.ActionType) value;
      this.lastTicked = (int) this.lastTickedAction;
    }
  }

  /// <summary>
  /// Same pairing with lastTicked as LastTickedAction, for decorator numbers.
  /// </summary>
  public override int LastTickedDecorator
  {
    get
    {
      return (int) this.lastTickedDecorator;
    }
    set
    {
      this.lastTickedDecorator = (BLRealTimeCinemasLibrary.DecoratorType) value;
      this.lastTicked = (int) this.lastTickedDecorator;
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
  /// Constant tree name, also returned by ToString.
  /// </summary>
  public override string Name
  {
    get
    {
      return "Cinematics.HideoutEndCinema";
    }
  }

  /// <summary>
  /// Returns Name, so logging an instance shows Cinematics.HideoutEndCinema.
  /// </summary>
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
  /// Reports the init flag of the most recent TickAgent call.
  /// </summary>
  public override bool TickInit
  {
    get
    {
      return this.m_Init;
    }
  }

  /// <summary>
  /// Fixed at false; AssetData, ActiveAssetComponent and ActiveReferenceTree below likewise always
  /// return null.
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
  /// Entry point for one tick. It records the caller's context and the current time, then advances
  /// the root sequence by one step. When this tree is its own sender, it also resets all node state
  /// after a final result; with another tree as sender, the nodes keep their state.
  /// </summary>
  public override BehaveResult Tick(IAgent agent, Tree sender, object data)
  {
    // When the sender is this tree, this reads back the value stored on the previous tick, or
    // Unknown after a reset.
    this.activeContext = (BLRealTimeCinemasLibrary.ContextType) sender.ActiveContext;
    this.lastTickTime = Resources.Time;
    BehaveResult behaveResult = this.Tick4(agent, sender, data);
    // Only Success or Failure triggers the reset. Running leaves idx4, the init flags and the
    // parallel flags in place for the next call.
    if (behaveResult != BehaveResult.Running && sender == this)
      this.Reset(agent, sender, data);
    return behaveResult;
  }

  /// <summary>
  /// Clears the reported action, decorator and context, then resets the node tree through Reset4.
  /// Reset4 calls ResetAgent for every action, including ones that have not started.
  /// </summary>
  public override void Reset(IAgent agent, Tree sender, object data)
  {
    this.lastTickedAction = BLRealTimeCinemasLibrary.ActionType.Unknown;
    this.lastTickedDecorator = BLRealTimeCinemasLibrary.DecoratorType.Unknown;
    this.activeContext = BLRealTimeCinemasLibrary.ContextType.Unknown;
    this.Reset4(agent, sender, data);
  }

  /// <summary>
  /// Forwards one action tick by ID. On an init tick it first calls the init delegate, trying the
  /// full signature before the short one, and returns Failure at once if that fails. It then
  /// returns the result of the first non-null tick delegate in the order full, short, property.
  /// Other IDs, and known IDs with no tick delegate, fall through to agent.Tick. Example: ID 2 with
  /// init true, AIFStartDialog returning Success and only ATFSStartDialog set returns
  /// ATFSStartDialog(sender)'s result.
  /// </summary>
  public override BehaveResult TickAgent(IAgent agent, int id, bool init, Tree sender, string stringParameter, float floatParameter, object data)
  {
    this.activeID = id;
    this.m_Init = init;
    switch (id)
    {
      case 1:
        if (init)
        {
          // An init result other than Failure (Success or Running) is ignored and the tick goes
          // on.
          if (this.AIFFollowSpline != null)
          {
            if (this.AIFFollowSpline(sender, stringParameter, floatParameter, agent, data) == BehaveResult.Failure)
            {
              this.activeID = -1;
              return BehaveResult.Failure;
            }
          }
          else if (this.AIFSFollowSpline != null && this.AIFSFollowSpline(sender) == BehaveResult.Failure)
          {
            this.activeID = -1;
            return BehaveResult.Failure;
          }
        }
        // The full tick delegate is checked first; the short and property ones are reached only
        // when it is null.
        if (this.ATFFollowSpline != null)
        {
          BehaveResult behaveResult = this.ATFFollowSpline(sender, stringParameter, floatParameter, agent, data);
          // activeID is cleared before returning, so ActiveID reads -1 between ticks.
          this.activeID = -1;
          return behaveResult;
        }
        if (this.ATFSFollowSpline != null)
        {
          BehaveResult behaveResult = this.ATFSFollowSpline(sender);
          this.activeID = -1;
          return behaveResult;
        }
        if (this.ATFPFollowSpline != null)
        {
          // The property variant takes no arguments, so the sender, parameters and init state are
          // not passed to it.
          BehaveResult behaveResult = this.ATFPFollowSpline();
          this.activeID = -1;
          return behaveResult;
        }
        // No tick delegate is registered for this ID, so control breaks to the agent fallback
        // below; an init delegate may already have run.
        break;
      // ID 2 takes the same steps with the StartDialog delegates.
      case 2:
        if (init)
        {
          if (this.AIFStartDialog != null)
          {
            if (this.AIFStartDialog(sender, stringParameter, floatParameter, agent, data) == BehaveResult.Failure)
            {
              this.activeID = -1;
              return BehaveResult.Failure;
            }
          }
          else if (this.AIFSStartDialog != null && this.AIFSStartDialog(sender) == BehaveResult.Failure)
          {
            this.activeID = -1;
            return BehaveResult.Failure;
          }
        }
        if (this.ATFStartDialog != null)
        {
          BehaveResult behaveResult = this.ATFStartDialog(sender, stringParameter, floatParameter, agent, data);
          this.activeID = -1;
          return behaveResult;
        }
        if (this.ATFSStartDialog != null)
        {
          BehaveResult behaveResult = this.ATFSStartDialog(sender);
          this.activeID = -1;
          return behaveResult;
        }
        if (this.ATFPStartDialog != null)
        {
          BehaveResult behaveResult = this.ATFPStartDialog();
          this.activeID = -1;
          return behaveResult;
        }
        break;
      // ID 6 takes the same steps with the EndScene delegates.
      case 6:
        if (init)
        {
          if (this.AIFEndScene != null)
          {
            if (this.AIFEndScene(sender, stringParameter, floatParameter, agent, data) == BehaveResult.Failure)
            {
              this.activeID = -1;
              return BehaveResult.Failure;
            }
          }
          else if (this.AIFSEndScene != null && this.AIFSEndScene(sender) == BehaveResult.Failure)
          {
            this.activeID = -1;
            return BehaveResult.Failure;
          }
        }
        if (this.ATFEndScene != null)
        {
          BehaveResult behaveResult = this.ATFEndScene(sender, stringParameter, floatParameter, agent, data);
          this.activeID = -1;
          return behaveResult;
        }
        if (this.ATFSEndScene != null)
        {
          BehaveResult behaveResult = this.ATFSEndScene(sender);
          this.activeID = -1;
          return behaveResult;
        }
        if (this.ATFPEndScene != null)
        {
          BehaveResult behaveResult = this.ATFPEndScene();
          this.activeID = -1;
          return behaveResult;
        }
        break;
    }
    // Fallback for unregistered IDs and for IDs without a tick delegate. The agent receives only
    // sender and init, not the string, float or data parameters.
    BehaveResult behaveResult1 = agent.Tick(sender, init);
    this.activeID = -1;
    return behaveResult1;
  }

  /// <summary>
  /// Same dispatch for resets: the first non-null of the full, short and property reset delegates,
  /// otherwise agent.Reset(sender). Unlike TickAgent, there is no init step and nothing is
  /// returned.
  /// </summary>
  public override void ResetAgent(IAgent agent, int id, Tree sender, string stringParameter, float floatParameter, object data)
  {
    // activeID is set for the duration of the reset call, as in TickAgent.
    this.activeID = id;
    switch (id)
    {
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
          // The property variant is the setter of the reflected property; it is always given
          // Success here.
          this.ARFPFollowSpline(BehaveResult.Success);
          this.activeID = -1;
          return;
        }
        break;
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
          this.ARFPStartDialog(BehaveResult.Success);
          this.activeID = -1;
          return;
        }
        break;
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
          this.ARFPEndScene(BehaveResult.Success);
          this.activeID = -1;
          return;
        }
        break;
    }
    // The agent fallback receives only the sender.
    agent.Reset(sender);
    this.activeID = -1;
  }

  /// <summary>
  /// Stores the full-signature init delegate for an action ID. A non-null value clears the short
  /// variant, so TickAgent sees a single init delegate. Null only empties this slot and leaves any
  /// short delegate in effect. IDs other than 1, 2 and 6 are logged and not stored.
  /// </summary>
  public override void SetInitForward(int id, TickForward init)
  {
    switch (id)
    {
      case 1:
        this.AIFFollowSpline = init;
        if (init == null)
          break;
        this.AIFSFollowSpline = (TickForwardShort) null;
        break;
      case 2:
        this.AIFStartDialog = init;
        if (init == null)
          break;
        this.AIFSStartDialog = (TickForwardShort) null;
        break;
      case 6:
        this.AIFEndScene = init;
        if (init == null)
          break;
        this.AIFSEndScene = (TickForwardShort) null;
        break;
      default:
        // Nothing is stored for an unknown ID; the message reports whether the library classifies
        // the ID as an action or as a decorator.
        Resources.LogError("Unable to register init forward for ID " + (object) id + " - IsAction: " + (object) BLRealTimeCinemasLibrary.IsAction(id) + ", IsDecorator: " + (object) BLRealTimeCinemasLibrary.IsDecorator(id) + ".");
        break;
    }
  }

  /// <summary>
  /// Stores the full tick delegate for an action ID. A non-null value clears the short and property
  /// variants for that ID. Passing null only empties this slot and does not restore the others.
  /// </summary>
  public override void SetTickForward(int id, TickForward tick)
  {
    switch (id)
    {
      case 1:
        this.ATFFollowSpline = tick;
        // Both clearing steps test the new value, so a null tick leaves the short and property
        // slots as they were.
        if (tick != null)
          this.ATFSFollowSpline = (TickForwardShort) null;
        if (tick != null)
        {
          this.ATFPFollowSpline = (TickForwardProperty) null;
          break;
        }
        break;
      case 2:
        this.ATFStartDialog = tick;
        if (tick != null)
          this.ATFSStartDialog = (TickForwardShort) null;
        if (tick != null)
        {
          this.ATFPStartDialog = (TickForwardProperty) null;
          break;
        }
        break;
      case 6:
        this.ATFEndScene = tick;
        if (tick != null)
          this.ATFSEndScene = (TickForwardShort) null;
        if (tick != null)
        {
          this.ATFPEndScene = (TickForwardProperty) null;
          break;
        }
        break;
      default:
        Resources.LogError("Unable to register tick forward for ID " + (object) id + " - IsAction: " + (object) BLRealTimeCinemasLibrary.IsAction(id) + ", IsDecorator: " + (object) BLRealTimeCinemasLibrary.IsDecorator(id) + ".");
        break;
    }
  }

  /// <summary>
  /// Stores the full reset delegate for an action ID, clearing the short and property reset
  /// variants when the value is non-null. Unknown IDs are logged and ignored.
  /// </summary>
  public override void SetResetForward(int id, ResetForward reset)
  {
    switch (id)
    {
      case 1:
        this.ARFFollowSpline = reset;
        if (reset != null)
          this.ARFSFollowSpline = (ResetForwardShort) null;
        if (reset != null)
        {
          this.ARFPFollowSpline = (ResetForwardProperty) null;
          break;
        }
        break;
      case 2:
        this.ARFStartDialog = reset;
        if (reset != null)
          this.ARFSStartDialog = (ResetForwardShort) null;
        if (reset != null)
        {
          this.ARFPStartDialog = (ResetForwardProperty) null;
          break;
        }
        break;
      case 6:
        this.ARFEndScene = reset;
        if (reset != null)
          this.ARFSEndScene = (ResetForwardShort) null;
        if (reset != null)
        {
          this.ARFPEndScene = (ResetForwardProperty) null;
          break;
        }
        break;
      default:
        Resources.LogError("Unable to register reset forward for ID " + (object) id + " - IsAction: " + (object) BLRealTimeCinemasLibrary.IsAction(id) + ", IsDecorator: " + (object) BLRealTimeCinemasLibrary.IsDecorator(id) + ".");
        break;
    }
  }

  /// <summary>
  /// Stores the short, sender-only init delegate. A non-null value clears the full init delegate
  /// for that ID, the mirror of the TickForward overload.
  /// </summary>
  public override void SetInitForward(int id, TickForwardShort init)
  {
    switch (id)
    {
      case 1:
        this.AIFSFollowSpline = init;
        if (init == null)
          break;
        this.AIFFollowSpline = (TickForward) null;
        break;
      case 2:
        this.AIFSStartDialog = init;
        if (init == null)
          break;
        this.AIFStartDialog = (TickForward) null;
        break;
      case 6:
        this.AIFSEndScene = init;
        if (init == null)
          break;
        this.AIFEndScene = (TickForward) null;
        break;
      default:
        Resources.LogError("Unable to register init forward for ID " + (object) id + " - IsAction: " + (object) BLRealTimeCinemasLibrary.IsAction(id) + ", IsDecorator: " + (object) BLRealTimeCinemasLibrary.IsDecorator(id) + ".");
        break;
    }
  }

  /// <summary>
  /// Stores the short tick delegate. A non-null value clears the full and property tick variants
  /// for that ID.
  /// </summary>
  public override void SetTickForward(int id, TickForwardShort tick)
  {
    switch (id)
    {
      case 1:
        this.ATFSFollowSpline = tick;
        if (tick != null)
          this.ATFFollowSpline = (TickForward) null;
        if (tick != null)
        {
          this.ATFPFollowSpline = (TickForwardProperty) null;
          break;
        }
        break;
      case 2:
        this.ATFSStartDialog = tick;
        if (tick != null)
          this.ATFStartDialog = (TickForward) null;
        if (tick != null)
        {
          this.ATFPStartDialog = (TickForwardProperty) null;
          break;
        }
        break;
      case 6:
        this.ATFSEndScene = tick;
        if (tick != null)
          this.ATFEndScene = (TickForward) null;
        if (tick != null)
        {
          this.ATFPEndScene = (TickForwardProperty) null;
          break;
        }
        break;
      default:
        Resources.LogError("Unable to register tick forward for ID " + (object) id + " - IsAction: " + (object) BLRealTimeCinemasLibrary.IsAction(id) + ", IsDecorator: " + (object) BLRealTimeCinemasLibrary.IsDecorator(id) + ".");
        break;
    }
  }

  /// <summary>
  /// Stores the short reset delegate. A non-null value clears the full and property reset variants
  /// for that ID.
  /// </summary>
  public override void SetResetForward(int id, ResetForwardShort reset)
  {
    switch (id)
    {
      case 1:
        this.ARFSFollowSpline = reset;
        if (reset != null)
          this.ARFFollowSpline = (ResetForward) null;
        if (reset != null)
        {
          this.ARFPFollowSpline = (ResetForwardProperty) null;
          break;
        }
        break;
      case 2:
        this.ARFSStartDialog = reset;
        if (reset != null)
          this.ARFStartDialog = (ResetForward) null;
        if (reset != null)
        {
          this.ARFPStartDialog = (ResetForwardProperty) null;
          break;
        }
        break;
      case 6:
        this.ARFSEndScene = reset;
        if (reset != null)
          this.ARFEndScene = (ResetForward) null;
        if (reset != null)
        {
          this.ARFPEndScene = (ResetForwardProperty) null;
          break;
        }
        break;
      default:
        Resources.LogError("Unable to register reset forward for ID " + (object) id + " - IsAction: " + (object) BLRealTimeCinemasLibrary.IsAction(id) + ", IsDecorator: " + (object) BLRealTimeCinemasLibrary.IsDecorator(id) + ".");
        break;
    }
  }

  /// <summary>
  /// Stores the parameterless property-getter tick delegate. A non-null value clears the full and
  /// short tick variants for that ID.
  /// </summary>
  public override void SetTickForward(int id, TickForwardProperty tick)
  {
    switch (id)
    {
      case 1:
        this.ATFPFollowSpline = tick;
        if (tick != null)
          this.ATFFollowSpline = (TickForward) null;
        if (tick != null)
        {
          this.ATFSFollowSpline = (TickForwardShort) null;
          break;
        }
        break;
      case 2:
        this.ATFPStartDialog = tick;
        if (tick != null)
          this.ATFStartDialog = (TickForward) null;
        if (tick != null)
        {
          this.ATFSStartDialog = (TickForwardShort) null;
          break;
        }
        break;
      case 6:
        this.ATFPEndScene = tick;
        if (tick != null)
          this.ATFEndScene = (TickForward) null;
        if (tick != null)
        {
          this.ATFSEndScene = (TickForwardShort) null;
          break;
        }
        break;
      default:
        Resources.LogError("Unable to register tick forward for ID " + (object) id + " - IsAction: " + (object) BLRealTimeCinemasLibrary.IsAction(id) + ", IsDecorator: " + (object) BLRealTimeCinemasLibrary.IsDecorator(id) + ".");
        break;
    }
  }

  /// <summary>
  /// Stores the property-setter reset delegate, which ResetAgent calls with Success. A non-null
  /// value clears the full and short reset variants.
  /// </summary>
  public override void SetResetForward(int id, ResetForwardProperty reset)
  {
    switch (id)
    {
      case 1:
        this.ARFPFollowSpline = reset;
        if (reset != null)
          this.ARFFollowSpline = (ResetForward) null;
        if (reset != null)
        {
          this.ARFSFollowSpline = (ResetForwardShort) null;
          break;
        }
        break;
      case 2:
        this.ARFPStartDialog = reset;
        if (reset != null)
          this.ARFStartDialog = (ResetForward) null;
        if (reset != null)
        {
          this.ARFSStartDialog = (ResetForwardShort) null;
          break;
        }
        break;
      case 6:
        this.ARFPEndScene = reset;
        if (reset != null)
          this.ARFEndScene = (ResetForward) null;
        if (reset != null)
        {
          this.ARFSEndScene = (ResetForwardShort) null;
          break;
        }
        break;
      default:
        Resources.LogError("Unable to register reset forward for ID " + (object) id + " - IsAction: " + (object) BLRealTimeCinemasLibrary.IsAction(id) + ", IsDecorator: " + (object) BLRealTimeCinemasLibrary.IsDecorator(id) + ".");
        break;
    }
  }

  /// <summary>
  /// Binds delegates for IDs 1, 2 and 6 from public instance members of the target's runtime type.
  /// For each action X it looks for InitXAction, TickXAction and ResetXAction, first with the
  /// five-parameter signature and then with a single Tree parameter. Any tick or reset still
  /// unbound falls back to the getter and setter of a public BehaveResult property named XAction. A
  /// null target binds nothing.
  /// </summary>
  public override void ReflectForwards(object target)
  {
    if (target == null)
      return;
    System.Type type = target.GetType();
    // flag1 to flag3 mark that the Tree-only overload was found for init, tick or reset; flag4 and
    // flag5 mark that tick or reset comes from the property. The flags decide which delegate type
    // is built below.
    bool flag1 = false;
    bool flag2 = false;
    bool flag3 = false;
    bool flag4 = false;
    bool flag5 = false;
    System.Reflection.MethodInfo method1 = type.GetMethod("InitFollowSplineAction", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.InvokeMethod, (System.Reflection.Binder) null, new System.Type[5]
    {
      typeof (Tree),
      typeof (string),
      typeof (float),
      typeof (IAgent),
      typeof (object)
    }, (System.Reflection.ParameterModifier[]) null);
    // A method with the right name and parameters but another return type is discarded, so the
    // lookup then tries the short overload.
    if ((object) method1 != null && (object) method1.ReturnType != (object) typeof (BehaveResult))
      method1 = (System.Reflection.MethodInfo) null;
    System.Reflection.MethodInfo method2 = type.GetMethod("TickFollowSplineAction", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.InvokeMethod, (System.Reflection.Binder) null, new System.Type[5]
    {
      typeof (Tree),
      typeof (string),
      typeof (float),
      typeof (IAgent),
      typeof (object)
    }, (System.Reflection.ParameterModifier[]) null);
    if ((object) method2 != null && (object) method2.ReturnType != (object) typeof (BehaveResult))
      method2 = (System.Reflection.MethodInfo) null;
    System.Reflection.MethodInfo method3 = type.GetMethod("ResetFollowSplineAction", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.InvokeMethod, (System.Reflection.Binder) null, new System.Type[5]
    {
      typeof (Tree),
      typeof (string),
      typeof (float),
      typeof (IAgent),
      typeof (object)
    }, (System.Reflection.ParameterModifier[]) null);
    // A reset method must return void; otherwise it is dropped in the same way.
    if ((object) method3 != null && (object) method3.ReturnType != typeof (void))
      method3 = (System.Reflection.MethodInfo) null;
    // The short overload is tried only when the full one was not found; if a type has both, the
    // full one wins.
    if ((object) method1 == null)
    {
      method1 = type.GetMethod("InitFollowSplineAction", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.InvokeMethod, (System.Reflection.Binder) null, new System.Type[1]
      {
        typeof (Tree)
      }, (System.Reflection.ParameterModifier[]) null);
      if ((object) method1 != null && (object) method1.ReturnType != (object) typeof (BehaveResult))
        method1 = (System.Reflection.MethodInfo) null;
      flag1 = (object) method1 != null;
    }
    if ((object) method2 == null)
    {
      method2 = type.GetMethod("TickFollowSplineAction", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.InvokeMethod, (System.Reflection.Binder) null, new System.Type[1]
      {
        typeof (Tree)
      }, (System.Reflection.ParameterModifier[]) null);
      if ((object) method2 != null && (object) method2.ReturnType != (object) typeof (BehaveResult))
        method2 = (System.Reflection.MethodInfo) null;
      flag2 = (object) method2 != null;
    }
    if ((object) method3 == null)
    {
      method3 = type.GetMethod("ResetFollowSplineAction", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.InvokeMethod, (System.Reflection.Binder) null, new System.Type[1]
      {
        typeof (Tree)
      }, (System.Reflection.ParameterModifier[]) null);
      if ((object) method3 != null && (object) method3.ReturnType != typeof (void))
        method3 = (System.Reflection.MethodInfo) null;
      flag3 = (object) method3 != null;
    }
    // Looks for a property of type BehaveResult with no index parameters. It is used only for the
    // tick or reset that is still unbound after both method lookups.
    System.Reflection.PropertyInfo property = type.GetProperty("FollowSplineAction", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.InvokeMethod, (System.Reflection.Binder) null, typeof (BehaveResult), new System.Type[0], (System.Reflection.ParameterModifier[]) null);
    if ((object) property != null)
    {
      if ((object) method2 == null)
      {
        method2 = property.GetGetMethod();
        flag4 = true;
      }
      if ((object) method3 == null)
      {
        // GetSetMethod returns null for a property without a public setter, which leaves reset
        // unbound even though flag5 is set.
        method3 = property.GetSetMethod();
        flag5 = true;
      }
    }
    // Init never comes from the property, so only the full or short delegate type can be built.
    if ((object) method1 != null)
    {
      if (flag1)
        this.SetInitForward(1, (TickForwardShort) System.Delegate.CreateDelegate(typeof (TickForwardShort), target, method1));
      else
        this.SetInitForward(1, (TickForward) System.Delegate.CreateDelegate(typeof (TickForward), target, method1));
    }
    if ((object) method2 != null)
    {
      // The property check comes first, but flag4 is set only when no method was found, so a
      // method always wins over the property.
      if (flag4)
        this.SetTickForward(1, (TickForwardProperty) System.Delegate.CreateDelegate(typeof (TickForwardProperty), target, method2));
      else if (flag2)
        this.SetTickForward(1, (TickForwardShort) System.Delegate.CreateDelegate(typeof (TickForwardShort), target, method2));
      else
        this.SetTickForward(1, (TickForward) System.Delegate.CreateDelegate(typeof (TickForward), target, method2));
    }
    if ((object) method3 != null)
    {
      if (flag5)
        this.SetResetForward(1, (ResetForwardProperty) System.Delegate.CreateDelegate(typeof (ResetForwardProperty), target, method3));
      else if (flag3)
        this.SetResetForward(1, (ResetForwardShort) System.Delegate.CreateDelegate(typeof (ResetForwardShort), target, method3));
      else
        this.SetResetForward(1, (ResetForward) System.Delegate.CreateDelegate(typeof (ResetForward), target, method3));
    }
    // The flags are cleared before the next action, so a short or property match for FollowSpline
    // does not carry over to StartDialog.
    flag1 = false;
    flag2 = false;
    flag3 = false;
    flag4 = false;
    flag5 = false;
    System.Reflection.MethodInfo method4 = type.GetMethod("InitStartDialogAction", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.InvokeMethod, (System.Reflection.Binder) null, new System.Type[5]
    {
      typeof (Tree),
      typeof (string),
      typeof (float),
      typeof (IAgent),
      typeof (object)
    }, (System.Reflection.ParameterModifier[]) null);
    if ((object) method4 != null && (object) method4.ReturnType != (object) typeof (BehaveResult))
      method4 = (System.Reflection.MethodInfo) null;
    System.Reflection.MethodInfo method5 = type.GetMethod("TickStartDialogAction", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.InvokeMethod, (System.Reflection.Binder) null, new System.Type[5]
    {
      typeof (Tree),
      typeof (string),
      typeof (float),
      typeof (IAgent),
      typeof (object)
    }, (System.Reflection.ParameterModifier[]) null);
    if ((object) method5 != null && (object) method5.ReturnType != (object) typeof (BehaveResult))
      method5 = (System.Reflection.MethodInfo) null;
    System.Reflection.MethodInfo method6 = type.GetMethod("ResetStartDialogAction", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.InvokeMethod, (System.Reflection.Binder) null, new System.Type[5]
    {
      typeof (Tree),
      typeof (string),
      typeof (float),
      typeof (IAgent),
      typeof (object)
    }, (System.Reflection.ParameterModifier[]) null);
    if ((object) method6 != null && (object) method6.ReturnType != typeof (void))
      method6 = (System.Reflection.MethodInfo) null;
    if ((object) method4 == null)
    {
      method4 = type.GetMethod("InitStartDialogAction", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.InvokeMethod, (System.Reflection.Binder) null, new System.Type[1]
      {
        typeof (Tree)
      }, (System.Reflection.ParameterModifier[]) null);
      if ((object) method4 != null && (object) method4.ReturnType != (object) typeof (BehaveResult))
        method4 = (System.Reflection.MethodInfo) null;
      flag1 = (object) method4 != null;
    }
    if ((object) method5 == null)
    {
      method5 = type.GetMethod("TickStartDialogAction", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.InvokeMethod, (System.Reflection.Binder) null, new System.Type[1]
      {
        typeof (Tree)
      }, (System.Reflection.ParameterModifier[]) null);
      if ((object) method5 != null && (object) method5.ReturnType != (object) typeof (BehaveResult))
        method5 = (System.Reflection.MethodInfo) null;
      flag2 = (object) method5 != null;
    }
    if ((object) method6 == null)
    {
      method6 = type.GetMethod("ResetStartDialogAction", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.InvokeMethod, (System.Reflection.Binder) null, new System.Type[1]
      {
        typeof (Tree)
      }, (System.Reflection.ParameterModifier[]) null);
      if ((object) method6 != null && (object) method6.ReturnType != typeof (void))
        method6 = (System.Reflection.MethodInfo) null;
      flag3 = (object) method6 != null;
    }
    // The StartDialogAction property supplies the getter and setter fallbacks for ID 2, in the
    // same way as for FollowSpline.
    System.Reflection.PropertyInfo property1 = type.GetProperty("StartDialogAction", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.InvokeMethod, (System.Reflection.Binder) null, typeof (BehaveResult), new System.Type[0], (System.Reflection.ParameterModifier[]) null);
    if ((object) property1 != null)
    {
      if ((object) method5 == null)
      {
        method5 = property1.GetGetMethod();
        flag4 = true;
      }
      if ((object) method6 == null)
      {
        method6 = property1.GetSetMethod();
        flag5 = true;
      }
    }
    if ((object) method4 != null)
    {
      if (flag1)
        this.SetInitForward(2, (TickForwardShort) System.Delegate.CreateDelegate(typeof (TickForwardShort), target, method4));
      else
        this.SetInitForward(2, (TickForward) System.Delegate.CreateDelegate(typeof (TickForward), target, method4));
    }
    if ((object) method5 != null)
    {
      if (flag4)
        this.SetTickForward(2, (TickForwardProperty) System.Delegate.CreateDelegate(typeof (TickForwardProperty), target, method5));
      else if (flag2)
        this.SetTickForward(2, (TickForwardShort) System.Delegate.CreateDelegate(typeof (TickForwardShort), target, method5));
      else
        this.SetTickForward(2, (TickForward) System.Delegate.CreateDelegate(typeof (TickForward), target, method5));
    }
    if ((object) method6 != null)
    {
      if (flag5)
        this.SetResetForward(2, (ResetForwardProperty) System.Delegate.CreateDelegate(typeof (ResetForwardProperty), target, method6));
      else if (flag3)
        this.SetResetForward(2, (ResetForwardShort) System.Delegate.CreateDelegate(typeof (ResetForwardShort), target, method6));
      else
        this.SetResetForward(2, (ResetForward) System.Delegate.CreateDelegate(typeof (ResetForward), target, method6));
    }
    // The flags are cleared again before the EndScene lookups.
    flag1 = false;
    flag2 = false;
    flag3 = false;
    flag4 = false;
    flag5 = false;
    System.Reflection.MethodInfo method7 = type.GetMethod("InitEndSceneAction", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.InvokeMethod, (System.Reflection.Binder) null, new System.Type[5]
    {
      typeof (Tree),
      typeof (string),
      typeof (float),
      typeof (IAgent),
      typeof (object)
    }, (System.Reflection.ParameterModifier[]) null);
    if ((object) method7 != null && (object) method7.ReturnType != (object) typeof (BehaveResult))
      method7 = (System.Reflection.MethodInfo) null;
    System.Reflection.MethodInfo method8 = type.GetMethod("TickEndSceneAction", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.InvokeMethod, (System.Reflection.Binder) null, new System.Type[5]
    {
      typeof (Tree),
      typeof (string),
      typeof (float),
      typeof (IAgent),
      typeof (object)
    }, (System.Reflection.ParameterModifier[]) null);
    if ((object) method8 != null && (object) method8.ReturnType != (object) typeof (BehaveResult))
      method8 = (System.Reflection.MethodInfo) null;
    System.Reflection.MethodInfo method9 = type.GetMethod("ResetEndSceneAction", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.InvokeMethod, (System.Reflection.Binder) null, new System.Type[5]
    {
      typeof (Tree),
      typeof (string),
      typeof (float),
      typeof (IAgent),
      typeof (object)
    }, (System.Reflection.ParameterModifier[]) null);
    if ((object) method9 != null && (object) method9.ReturnType != typeof (void))
      method9 = (System.Reflection.MethodInfo) null;
    if ((object) method7 == null)
    {
      method7 = type.GetMethod("InitEndSceneAction", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.InvokeMethod, (System.Reflection.Binder) null, new System.Type[1]
      {
        typeof (Tree)
      }, (System.Reflection.ParameterModifier[]) null);
      if ((object) method7 != null && (object) method7.ReturnType != (object) typeof (BehaveResult))
        method7 = (System.Reflection.MethodInfo) null;
      flag1 = (object) method7 != null;
    }
    if ((object) method8 == null)
    {
      method8 = type.GetMethod("TickEndSceneAction", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.InvokeMethod, (System.Reflection.Binder) null, new System.Type[1]
      {
        typeof (Tree)
      }, (System.Reflection.ParameterModifier[]) null);
      if ((object) method8 != null && (object) method8.ReturnType != (object) typeof (BehaveResult))
        method8 = (System.Reflection.MethodInfo) null;
      flag2 = (object) method8 != null;
    }
    if ((object) method9 == null)
    {
      method9 = type.GetMethod("ResetEndSceneAction", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.InvokeMethod, (System.Reflection.Binder) null, new System.Type[1]
      {
        typeof (Tree)
      }, (System.Reflection.ParameterModifier[]) null);
      if ((object) method9 != null && (object) method9.ReturnType != typeof (void))
        method9 = (System.Reflection.MethodInfo) null;
      flag3 = (object) method9 != null;
    }
    // The EndSceneAction property supplies the getter and setter fallbacks for ID 6.
    System.Reflection.PropertyInfo property2 = type.GetProperty("EndSceneAction", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.InvokeMethod, (System.Reflection.Binder) null, typeof (BehaveResult), new System.Type[0], (System.Reflection.ParameterModifier[]) null);
    if ((object) property2 != null)
    {
      if ((object) method8 == null)
      {
        method8 = property2.GetGetMethod();
        flag4 = true;
      }
      if ((object) method9 == null)
      {
        method9 = property2.GetSetMethod();
        flag5 = true;
      }
    }
    if ((object) method7 != null)
    {
      if (flag1)
        this.SetInitForward(6, (TickForwardShort) System.Delegate.CreateDelegate(typeof (TickForwardShort), target, method7));
      else
        this.SetInitForward(6, (TickForward) System.Delegate.CreateDelegate(typeof (TickForward), target, method7));
    }
    if ((object) method8 != null)
    {
      if (flag4)
        this.SetTickForward(6, (TickForwardProperty) System.Delegate.CreateDelegate(typeof (TickForwardProperty), target, method8));
      else if (flag2)
        this.SetTickForward(6, (TickForwardShort) System.Delegate.CreateDelegate(typeof (TickForwardShort), target, method8));
      else
        this.SetTickForward(6, (TickForward) System.Delegate.CreateDelegate(typeof (TickForward), target, method8));
    }
    // When no reset member was found for EndScene, the method ends here; otherwise the reset is
    // bound as for the other two IDs.
    if ((object) method9 == null)
      return;
    if (flag5)
      this.SetResetForward(6, (ResetForwardProperty) System.Delegate.CreateDelegate(typeof (ResetForwardProperty), target, method9));
    else if (flag3)
      this.SetResetForward(6, (ResetForwardShort) System.Delegate.CreateDelegate(typeof (ResetForwardShort), target, method9));
    else
      this.SetResetForward(6, (ResetForward) System.Delegate.CreateDelegate(typeof (ResetForward), target, method9));
  }

  /// <summary>
  /// Drops every stored delegate for all three actions. Afterwards TickAgent and ResetAgent fall
  /// back to the agent's own Tick and Reset for every ID until new forwards are set.
  /// </summary>
  public override void ResetForwards()
  {
    this.AIFFollowSpline = (TickForward) null;
    this.AIFSFollowSpline = (TickForwardShort) null;
    this.ATFFollowSpline = (TickForward) null;
    this.ATFSFollowSpline = (TickForwardShort) null;
    this.ATFPFollowSpline = (TickForwardProperty) null;
    this.ARFFollowSpline = (ResetForward) null;
    this.ARFSFollowSpline = (ResetForwardShort) null;
    this.ARFPFollowSpline = (ResetForwardProperty) null;
    this.AIFStartDialog = (TickForward) null;
    this.AIFSStartDialog = (TickForwardShort) null;
    this.ATFStartDialog = (TickForward) null;
    this.ATFSStartDialog = (TickForwardShort) null;
    this.ATFPStartDialog = (TickForwardProperty) null;
    this.ARFStartDialog = (ResetForward) null;
    this.ARFSStartDialog = (ResetForwardShort) null;
    this.ARFPStartDialog = (ResetForwardProperty) null;
    this.AIFEndScene = (TickForward) null;
    this.AIFSEndScene = (TickForwardShort) null;
    this.ATFEndScene = (TickForward) null;
    this.ATFSEndScene = (TickForwardShort) null;
    this.ATFPEndScene = (TickForwardProperty) null;
    this.ARFEndScene = (ResetForward) null;
    this.ARFSEndScene = (ResetForwardShort) null;
    this.ARFPEndScene = (ResetForwardProperty) null;
  }

  /// <summary>
  /// Leaf for action ID 1 with the parameter "0,0". It passes init0 so the init delegate runs only
  /// on the first tick of a run. A Running result clears init0; a final result resets the leaf and
  /// is returned.
  /// </summary>
  private BehaveResult Tick0(IAgent agent, Tree sender, object data)
  {
    BehaveResult behaveResult = sender.TickAgent(agent, 1, this.init0, sender, "0,0", 0.0f, data);
    // This is written after the call, so during the call the sender still reports the previously
    // ticked action.
    sender.LastTickedAction = 1;
    // Example: results Running, Running, Success give init values true, false, false for the three
    // calls; Reset0 then sets the flag to true again.
    this.init0 = behaveResult != BehaveResult.Running;
    if (behaveResult == BehaveResult.Success)
    {
      // Reset0 calls ResetAgent, so the reset delegate runs after both success and failure.
      this.Reset0(agent, sender, data);
      return BehaveResult.Success;
    }
    if (behaveResult == BehaveResult.Failure)
    {
      this.Reset0(agent, sender, data);
      return BehaveResult.Failure;
    }
    return BehaveResult.Running;
  }

  private void Reset0(IAgent agent, Tree sender, object data)
  {
    this.init0 = true;
    sender.ResetAgent(agent, 1, sender, "0,0", 0.0f, data);
  }

  /// <summary>
  /// Second leaf for the same action ID 1, with the parameter "1,1". The two leaves share the ID 1
  /// delegates but keep separate init flags.
  /// </summary>
  private BehaveResult Tick1(IAgent agent, Tree sender, object data)
  {
    // Tick5 ticks Tick0 and Tick1 in the same call, so the ID 1 delegates can run twice per tree
    // tick with different string parameters.
    BehaveResult behaveResult = sender.TickAgent(agent, 1, this.init1, sender, "1,1", 0.0f, data);
    sender.LastTickedAction = 1;
    this.init1 = behaveResult != BehaveResult.Running;
    if (behaveResult == BehaveResult.Success)
    {
      this.Reset1(agent, sender, data);
      return BehaveResult.Success;
    }
    if (behaveResult == BehaveResult.Failure)
    {
      this.Reset1(agent, sender, data);
      return BehaveResult.Failure;
    }
    return BehaveResult.Running;
  }

  private void Reset1(IAgent agent, Tree sender, object data)
  {
    this.init1 = true;
    sender.ResetAgent(agent, 1, sender, "1,1", 0.0f, data);
  }

  /// <summary>
  /// Leaf for action ID 2 with the parameter "0,UP"; it handles init and reset the same way as
  /// Tick0.
  /// </summary>
  private BehaveResult Tick2(IAgent agent, Tree sender, object data)
  {
    BehaveResult behaveResult = sender.TickAgent(agent, 2, this.init2, sender, "0,UP", 0.0f, data);
    sender.LastTickedAction = 2;
    this.init2 = behaveResult != BehaveResult.Running;
    if (behaveResult == BehaveResult.Success)
    {
      this.Reset2(agent, sender, data);
      return BehaveResult.Success;
    }
    if (behaveResult == BehaveResult.Failure)
    {
      this.Reset2(agent, sender, data);
      return BehaveResult.Failure;
    }
    return BehaveResult.Running;
  }

  private void Reset2(IAgent agent, Tree sender, object data)
  {
    this.init2 = true;
    sender.ResetAgent(agent, 2, sender, "0,UP", 0.0f, data);
  }

  /// <summary>
  /// Leaf for action ID 6 with an empty string parameter, using the same pattern.
  /// </summary>
  private BehaveResult Tick3(IAgent agent, Tree sender, object data)
  {
    BehaveResult behaveResult = sender.TickAgent(agent, 6, this.init3, sender, string.Empty, 0.0f, data);
    sender.LastTickedAction = 6;
    this.init3 = behaveResult != BehaveResult.Running;
    if (behaveResult == BehaveResult.Success)
    {
      this.Reset3(agent, sender, data);
      return BehaveResult.Success;
    }
    if (behaveResult == BehaveResult.Failure)
    {
      this.Reset3(agent, sender, data);
      return BehaveResult.Failure;
    }
    return BehaveResult.Running;
  }

  private void Reset3(IAgent agent, Tree sender, object data)
  {
    this.init3 = true;
    sender.ResetAgent(agent, 6, sender, string.Empty, 0.0f, data);
  }

  /// <summary>
  /// Root sequence over Tick5, Tick2 and Tick3; each call ticks only the child at idx4. A Success
  /// advances idx4 but still reports Running, so the next child starts on the next call, and a
  /// Failure resets the sequence and fails it. If every child succeeds on its first tick, the tree
  /// reports Running, Running, Success over three calls.
  /// </summary>
  private BehaveResult Tick4(IAgent agent, Tree sender, object data)
  {
    BehaveResult behaveResult;
    switch (this.idx4)
    {
      case 0:
        behaveResult = this.Tick5(agent, sender, data);
        break;
      case 1:
        behaveResult = this.Tick2(agent, sender, data);
        break;
      case 2:
        behaveResult = this.Tick3(agent, sender, data);
        break;
      // An idx4 outside 0 to 2 is treated as a finished sequence: it resets and succeeds.
      default:
        this.Reset4(agent, sender, data);
        return BehaveResult.Success;
    }
    switch (behaveResult)
    {
      case BehaveResult.Success:
        // Example: Tick2 succeeding when idx4 is 1 moves idx4 to 2, which is below 3, so the
        // sequence returns Running and Tick3 runs next time.
        ++this.idx4;
        if (this.idx4 < 3)
          return BehaveResult.Running;
        this.Reset4(agent, sender, data);
        return BehaveResult.Success;
      case BehaveResult.Failure:
        this.Reset4(agent, sender, data);
        return BehaveResult.Failure;
      default:
        return BehaveResult.Running;
    }
  }

  /// <summary>
  /// Returns to the first child and resets every child. This sends ResetAgent for IDs 1, 1, 2 and 6
  /// in that order, whether or not each child ran.
  /// </summary>
  private void Reset4(IAgent agent, Tree sender, object data)
  {
    this.idx4 = 0;
    this.Reset5(agent, sender, data);
    this.Reset2(agent, sender, data);
    this.Reset3(agent, sender, data);
  }

  /// <summary>
  /// Parallel node: ticks each of Tick0 and Tick1 until that child returns a final result, and
  /// succeeds once both have, whatever each result was. A child that has already finished is
  /// skipped on later calls. Example: if Tick0 succeeds on call 1 and Tick1 runs until call 3,
  /// Tick5 returns Running, Running, Success and ticks Tick0 only on call 1.
  /// </summary>
  private BehaveResult Tick5(IAgent agent, Tree sender, object data)
  {
    if (!this.comp5_0)
      this.comp5_0 = this.Tick0(agent, sender, data) != BehaveResult.Running;
    if (!this.comp5_1)
      this.comp5_1 = this.Tick1(agent, sender, data) != BehaveResult.Running;
    // Failure of either child does not fail this node; it only counts as completion.
    if (!this.comp5_0 || !this.comp5_1)
      return BehaveResult.Running;
    // Reset5 also calls Reset0 and Reset1, so each ID 1 reset runs again here after the children
    // reset themselves on finishing.
    this.Reset5(agent, sender, data);
    return BehaveResult.Success;
  }

  /// <summary>
  /// Clears both completion flags and resets both leaves, so the parallel node starts fresh with
  /// both init flags true.
  /// </summary>
  private void Reset5(IAgent agent, Tree sender, object data)
  {
    this.comp5_0 = false;
    this.comp5_1 = false;
    this.Reset0(agent, sender, data);
    this.Reset1(agent, sender, data);
  }
}
