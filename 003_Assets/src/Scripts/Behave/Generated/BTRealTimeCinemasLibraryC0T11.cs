/*
 * Runs a fixed seven-step sequence of actions for one agent through the Behave runtime, and routes
 * each step to handler delegates bound to that agent. The constructor can bind handlers by
 * reflecting over the agent's public methods and properties (ReflectForwards), filling up to eight
 * delegate slots per action id; the Set*Forward methods fill the same slots by hand. Tick drives
 * Tick0, which walks the seven child steps in order by the index idx0. Each child calls the sender
 * tree's TickAgent or ResetAgent with an action id and fixed parameters. TickAgent and ResetAgent
 * pick the delegate registered for that id, or fall back to the agent's own Tick and Reset.
 */
using Behave.Runtime;

public class BTRealTimeCinemasLibraryC0T11 : Behave.Runtime.Tree
{
  /// <summary>
  /// Set from Behave.Runtime.Resources.Time at the start of every Tick call and only read back
  /// through LastTickTime, so it records when the tree was last entered, not when a step finished.
  /// </summary>
  private float lastTickTime;
  /// <summary>
  /// Written by both the LastTickedAction and LastTickedDecorator setters. It therefore holds
  /// whichever of the two was assigned most recently, as a plain int, and Reset does not clear it.
  /// </summary>
  private int lastTicked;
  /// <summary>
  /// Copy of the init argument from the most recent TickAgent call, exposed through TickInit. It
  /// stays at its last value after TickAgent returns, unlike activeID, which is cleared.
  /// </summary>
  private bool m_Init;
  
  /// <summary>
  /// Handler slots for action id 2. AIF and AIFS are init handlers in the five-argument and
  /// one-argument (Tree only) forms. ATF, ATFS and ATFP are tick handlers in the five-argument,
  /// one-argument and parameterless property-getter forms. ARF, ARFS and ARFP are the matching
  /// reset forms. Within each kind, TickAgent and ResetAgent use the first non-null slot in that
  /// order, and the setters clear the sibling slots whenever a non-null delegate is stored.
  /// </summary>
  private Behave.Runtime.TickForward AIFStartDialog = null;
  private Behave.Runtime.TickForwardShort AIFSStartDialog = null;
  private Behave.Runtime.TickForward ATFStartDialog = null;
  private Behave.Runtime.TickForwardShort ATFSStartDialog = null;
  private Behave.Runtime.TickForwardProperty ATFPStartDialog = null;
  private Behave.Runtime.ResetForward ARFStartDialog = null;
  private Behave.Runtime.ResetForwardShort ARFSStartDialog = null;
  private Behave.Runtime.ResetForwardProperty ARFPStartDialog = null;
  
  /// <summary>
  /// Same eight-slot layout as the StartDialog group, used by TickAgent, ResetAgent and the setters
  /// for action id 3. Tick4 and Tick6 both use this id, so both steps share these delegates.
  /// </summary>
  private Behave.Runtime.TickForward AIFLookAtTarget = null;
  private Behave.Runtime.TickForwardShort AIFSLookAtTarget = null;
  private Behave.Runtime.TickForward ATFLookAtTarget = null;
  private Behave.Runtime.TickForwardShort ATFSLookAtTarget = null;
  private Behave.Runtime.TickForwardProperty ATFPLookAtTarget = null;
  private Behave.Runtime.ResetForward ARFLookAtTarget = null;
  private Behave.Runtime.ResetForwardShort ARFSLookAtTarget = null;
  private Behave.Runtime.ResetForwardProperty ARFPLookAtTarget = null;
  
  /// <summary>
  /// Same eight-slot layout, bound to action id 4. Tick3 is the only step that uses it, and it
  /// passes 5.0f as the float parameter.
  /// </summary>
  private Behave.Runtime.TickForward AIFWait = null;
  private Behave.Runtime.TickForwardShort AIFSWait = null;
  private Behave.Runtime.TickForward ATFWait = null;
  private Behave.Runtime.TickForwardShort ATFSWait = null;
  private Behave.Runtime.TickForwardProperty ATFPWait = null;
  private Behave.Runtime.ResetForward ARFWait = null;
  private Behave.Runtime.ResetForwardShort ARFSWait = null;
  private Behave.Runtime.ResetForwardProperty ARFPWait = null;
  
  /// <summary>
  /// Same eight-slot layout, bound to action id 6. It is used by Tick2, the last step of the
  /// sequence.
  /// </summary>
  private Behave.Runtime.TickForward AIFEndScene = null;
  private Behave.Runtime.TickForwardShort AIFSEndScene = null;
  private Behave.Runtime.TickForward ATFEndScene = null;
  private Behave.Runtime.TickForwardShort ATFSEndScene = null;
  private Behave.Runtime.TickForwardProperty ATFPEndScene = null;
  private Behave.Runtime.ResetForward ARFEndScene = null;
  private Behave.Runtime.ResetForwardShort ARFSEndScene = null;
  private Behave.Runtime.ResetForwardProperty ARFPEndScene = null;
  
  /// <summary>
  /// Same eight-slot layout, bound to action id 9. It is used by Tick7, the first step of the
  /// sequence.
  /// </summary>
  private Behave.Runtime.TickForward AIFPlayAudio = null;
  private Behave.Runtime.TickForwardShort AIFSPlayAudio = null;
  private Behave.Runtime.TickForward ATFPlayAudio = null;
  private Behave.Runtime.TickForwardShort ATFSPlayAudio = null;
  private Behave.Runtime.TickForwardProperty ATFPPlayAudio = null;
  private Behave.Runtime.ResetForward ARFPlayAudio = null;
  private Behave.Runtime.ResetForwardShort ARFSPlayAudio = null;
  private Behave.Runtime.ResetForwardProperty ARFPPlayAudio = null;
  
  /// <summary>
  /// Same eight-slot layout, bound to action id 13. It is used by Tick1, which passes the string
  /// parameter "2,Explode".
  /// </summary>
  private Behave.Runtime.TickForward AIFSendMessageToTarget = null;
  private Behave.Runtime.TickForwardShort AIFSSendMessageToTarget = null;
  private Behave.Runtime.TickForward ATFSendMessageToTarget = null;
  private Behave.Runtime.TickForwardShort ATFSSendMessageToTarget = null;
  private Behave.Runtime.TickForwardProperty ATFPSendMessageToTarget = null;
  private Behave.Runtime.ResetForward ARFSendMessageToTarget = null;
  private Behave.Runtime.ResetForwardShort ARFSSendMessageToTarget = null;
  private Behave.Runtime.ResetForwardProperty ARFPSendMessageToTarget = null;
  
  /// <summary>
  /// Main constructor. It logs a load message, then hands the agent to base.Init. When reflectAgent
  /// is true it binds every handler it can find on the agent's runtime type. If reflectAgent is
  /// false, all slots stay null until Set*Forward is called, so every step falls back to agent.Tick
  /// and agent.Reset.
  /// </summary>
  internal BTRealTimeCinemasLibraryC0T11(Behave.Runtime.IAgent agent, bool reflectAgent)
  {
    Behave.Runtime.Resources.Log("AngryAnt Behave version 1.3 loading DeathOfWar...");
    // Runs before ReflectForwards, so the base tree is initialised for this agent before any
    // delegates are bound to it.
    base.Init(agent);
    if (reflectAgent)
    {
      this.ReflectForwards(agent);
    }
  }
  
  /// <summary>
  /// Convenience overload that always reflects over the agent, so passing an agent here binds its
  /// handlers straight away.
  /// </summary>
  internal BTRealTimeCinemasLibraryC0T11(Behave.Runtime.IAgent agent) : this(agent, true)
  {
  }
  
  private int activeComponent = -1;
  /// <summary>
  /// Holds the action id currently being dispatched by TickAgent or ResetAgent. It is set on entry
  /// and put back to -1 on every return path, so it reads -1 between dispatches.
  /// </summary>
  private int activeID = -1;
  /// <summary>
  /// Copied from the sender's ActiveContext on every Tick and reset to Unknown by Reset.
  /// </summary>
  private BLRealTimeCinemasLibrary.ContextType activeContext = BLRealTimeCinemasLibrary.ContextType.Unknown;
  /// <summary>
  /// The enum is stored here, while the setter also copies the number into lastTicked.
  /// </summary>
  private BLRealTimeCinemasLibrary.ActionType lastTickedAction = BLRealTimeCinemasLibrary.ActionType.Unknown;
  private BLRealTimeCinemasLibrary.DecoratorType lastTickedDecorator = BLRealTimeCinemasLibrary.DecoratorType.Unknown;
  /// <summary>
  /// One flag per child step (init1 belongs to Tick1, and so on). True means the next tick of that
  /// step is a fresh start, so TickAgent runs the init handler. The flag turns false while the step
  /// reports Running, and back to true when the step finishes or is reset.
  /// </summary>
  private bool init1 = true;
  private bool init2 = true;
  private bool init3 = true;
  private bool init4 = true;
  private bool init5 = true;
  private bool init6 = true;
  private bool init7 = true;
  /// <summary>
  /// Only logs. Unlike the other constructors it neither calls base.Init nor binds any handlers, so
  /// every slot stays null until registered by hand.
  /// </summary>
  internal BTRealTimeCinemasLibraryC0T11()
  {
    Behave.Runtime.Resources.Log("AngryAnt Behave version 1.3 loading DeathOfWar...");
  }
  
  public override int ActiveContext
  {
    get
    {
      return (int)this.activeContext;
    }
  }
  
  
  /// <summary>
  /// Constant tick frequency of 3 reported to the runtime. Nothing in this class reads it.
  /// </summary>
  public override float Frequency
  {
    get
    {
      return 3f;
    }
  }
  
  
  /// <summary>
  /// Reads -1 except while TickAgent or ResetAgent is running a handler, because both methods clear
  /// activeID before each return.
  /// </summary>
  public override int ActiveID
  {
    get
    {
      return this.activeID;
    }
  }
  
  
  /// <summary>
  /// Reports the last action or decorator id written through the setters below. Tick1 to Tick7
  /// write it on the sender after each TickAgent call.
  /// </summary>
  public override int LastTicked
  {
    get
    {
      return this.lastTicked;
    }
  }
  
  
  public override int LastTickedAction
  {
    get
    {
      return (int)this.lastTickedAction;
    }
    // Casts the int to the action enum without range checking, then stores the same number in
    // lastTicked. For example, setting 13 leaves both LastTickedAction and LastTicked at 13.
    set
    {
      this.lastTickedAction = (BLRealTimeCinemasLibrary.ActionType)value;
      lastTicked= (int)this.lastTickedAction;
    }
  }
  
  
  public override int LastTickedDecorator
  {
    get
    {
      return (int)this.lastTickedDecorator;
    }
    // Same pattern as LastTickedAction, so a decorator assignment overwrites lastTicked even if an
    // action was recorded since.
    set
    {
      this.lastTickedDecorator = (BLRealTimeCinemasLibrary.DecoratorType)value;
      lastTicked= (int)this.lastTickedDecorator;
    }
  }
  
  
  public override float LastTickTime
  {
    get
    {
      return this.lastTickTime;
    }
  }
  
  
  public override string Name
  {
    get
    {
      return "Cinematics.DeathOfWar";
    }
  }
  
  
  public override string ToString()
  {
    return Name;
  }
  
  public override int ActiveComponent
  {
    get
    {
      return this.activeComponent;
    }
  }
  
  
  /// <summary>
  /// Returns the init flag passed to the most recent TickAgent call, letting a handler see whether
  /// its step is being started fresh.
  /// </summary>
  public override bool TickInit
  {
    get
    {
      return this.m_Init;
    }
  }
  
  
  /// <summary>
  /// This and the three object properties below are constant: debugging is reported as unavailable,
  /// and no asset data, asset component or reference tree is exposed.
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
  /// Entry point for one tick of the whole sequence. It records context and time, advances the
  /// sequence one step through Tick0, and returns Running until the sequence finishes or fails.
  /// </summary>
  public override Behave.Runtime.BehaveResult Tick(Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, object data)
  {
    // The context comes from the sender, which may be another tree that runs this one as part of
    // its own tick.
    activeContext = (BLRealTimeCinemasLibrary.ContextType)sender.ActiveContext;
    lastTickTime = Behave.Runtime.Resources.Time;
    Behave.Runtime.BehaveResult __bt__ = this.Tick0(agent, sender, data);
    // Only a tree ticking itself resets here; when another tree is the sender, this method does no
    // reset of its own. Tick0 has already called Reset0 on Success and Failure, so this call
    // mainly clears the context and last-ticked fields.
    if (__bt__ != Behave.Runtime.BehaveResult.Running && sender == this)
    {
      this.Reset(agent, sender, data);
    }
    return __bt__;
  } 
  
  
  /// <summary>
  /// Clears the tracking enums and the context back to Unknown, then rewinds the sequence with
  /// Reset0. This calls all seven child resets and so every reset handler, even for steps that
  /// never started.
  /// </summary>
  public override void Reset(Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, object data)
  {
    lastTickedAction = BLRealTimeCinemasLibrary.ActionType.Unknown;
    lastTickedDecorator = BLRealTimeCinemasLibrary.DecoratorType.Unknown;
    activeContext = BLRealTimeCinemasLibrary.ContextType.Unknown;
    this.Reset0(agent, sender, data);
  } 
  
  
  /// <summary>
  /// Runs one action step by id. When init is true, the init handler runs first, and only a Failure
  /// from it stops the step; Success or Running from init is ignored. The first non-null tick
  /// handler then supplies the result. If the id is unknown, or no tick handler is bound,
  /// agent.Tick(sender, init) is used instead. In that case a bound init handler has still run
  /// first.
  /// </summary>
  public override Behave.Runtime.BehaveResult TickAgent(Behave.Runtime.IAgent agent, int id, bool init, Behave.Runtime.Tree sender, string stringParameter, float floatParameter, object data)
  {
    // Set before any handler runs so handlers can read ActiveID and TickInit. Every return below
    // puts activeID back to -1.
    this.activeID = id;
    this.m_Init = init;
    Behave.Runtime.BehaveResult __result;
    switch (id)
    {
      // Action id 2. Each case below follows the same order: init handler if init is true, then a
      // tick handler preferring the five-argument form, then the one-argument form, then the
      // property getter.
      case 2:
        // The five-argument init form wins over the one-argument form; only one of the two is
        // invoked even if both are set.
        if (init)
        {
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
        // The first bound tick handler decides the result and returns at once, so lower-priority
        // forms are never reached when a higher one is set.
        if (this.ATFStartDialog != null)
        {
        __result = this.ATFStartDialog(sender, stringParameter, floatParameter, agent, data);
        this.activeID = -1;
        return __result;
        }
        else if (this.ATFSStartDialog != null)
        {
        __result = this.ATFSStartDialog(sender);
        this.activeID = -1;
        return __result;
        }
        else if (this.ATFPStartDialog != null)
        {
        __result = this.ATFPStartDialog();
        this.activeID = -1;
        return __result;
        }
        // Reached only when no tick handler is bound for this id; control then leaves the switch
        // and falls back to agent.Tick below.
        break;
      // Action id 3, used by both Tick4 and Tick6 with different string parameters.
      case 3:
        if (init)
        {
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
        if (this.ATFLookAtTarget != null)
        {
        __result = this.ATFLookAtTarget(sender, stringParameter, floatParameter, agent, data);
        this.activeID = -1;
        return __result;
        }
        else if (this.ATFSLookAtTarget != null)
        {
        __result = this.ATFSLookAtTarget(sender);
        this.activeID = -1;
        return __result;
        }
        else if (this.ATFPLookAtTarget != null)
        {
        __result = this.ATFPLookAtTarget();
        this.activeID = -1;
        return __result;
        }
        break;
      // Action id 4, used by Tick3, whose float parameter is 5.0f.
      case 4:
        if (init)
        {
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
        if (this.ATFWait != null)
        {
        __result = this.ATFWait(sender, stringParameter, floatParameter, agent, data);
        this.activeID = -1;
        return __result;
        }
        else if (this.ATFSWait != null)
        {
        __result = this.ATFSWait(sender);
        this.activeID = -1;
        return __result;
        }
        else if (this.ATFPWait != null)
        {
        __result = this.ATFPWait();
        this.activeID = -1;
        return __result;
        }
        break;
      // Action id 6, used by Tick2.
      case 6:
        if (init)
        {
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
        if (this.ATFEndScene != null)
        {
        __result = this.ATFEndScene(sender, stringParameter, floatParameter, agent, data);
        this.activeID = -1;
        return __result;
        }
        else if (this.ATFSEndScene != null)
        {
        __result = this.ATFSEndScene(sender);
        this.activeID = -1;
        return __result;
        }
        else if (this.ATFPEndScene != null)
        {
        __result = this.ATFPEndScene();
        this.activeID = -1;
        return __result;
        }
        break;
      // Action id 9, used by Tick7.
      case 9:
        if (init)
        {
          if (this.AIFPlayAudio != null)
          {
            if (this.AIFPlayAudio(sender, stringParameter, floatParameter, agent, data) == Behave.Runtime.BehaveResult.Failure)
            {
              this.activeID = -1;
              return Behave.Runtime.BehaveResult.Failure;
            }
          }
          else if (this.AIFSPlayAudio != null)
          {
            if (this.AIFSPlayAudio(sender) == Behave.Runtime.BehaveResult.Failure)
            {
              this.activeID = -1;
              return Behave.Runtime.BehaveResult.Failure;
            }
          }
        }
        if (this.ATFPlayAudio != null)
        {
        __result = this.ATFPlayAudio(sender, stringParameter, floatParameter, agent, data);
        this.activeID = -1;
        return __result;
        }
        else if (this.ATFSPlayAudio != null)
        {
        __result = this.ATFSPlayAudio(sender);
        this.activeID = -1;
        return __result;
        }
        else if (this.ATFPPlayAudio != null)
        {
        __result = this.ATFPPlayAudio();
        this.activeID = -1;
        return __result;
        }
        break;
      // Action id 13, used by Tick1.
      case 13:
        if (init)
        {
          if (this.AIFSendMessageToTarget != null)
          {
            if (this.AIFSendMessageToTarget(sender, stringParameter, floatParameter, agent, data) == Behave.Runtime.BehaveResult.Failure)
            {
              this.activeID = -1;
              return Behave.Runtime.BehaveResult.Failure;
            }
          }
          else if (this.AIFSSendMessageToTarget != null)
          {
            if (this.AIFSSendMessageToTarget(sender) == Behave.Runtime.BehaveResult.Failure)
            {
              this.activeID = -1;
              return Behave.Runtime.BehaveResult.Failure;
            }
          }
        }
        if (this.ATFSendMessageToTarget != null)
        {
        __result = this.ATFSendMessageToTarget(sender, stringParameter, floatParameter, agent, data);
        this.activeID = -1;
        return __result;
        }
        else if (this.ATFSSendMessageToTarget != null)
        {
        __result = this.ATFSSendMessageToTarget(sender);
        this.activeID = -1;
        return __result;
        }
        else if (this.ATFPSendMessageToTarget != null)
        {
        __result = this.ATFPSendMessageToTarget();
        this.activeID = -1;
        return __result;
        }
        break;
    }
    // Fallback for unknown ids and for ids without a tick handler. The agent receives only the
    // sender and the init flag; the string and float parameters are not passed on.
    __result = agent.Tick(sender, init);
    this.activeID = -1;
    return __result;
  }
  
  /// <summary>
  /// Resets one action step by id. It calls the first bound reset handler in five-argument,
  /// one-argument, property-setter order, and otherwise falls back to agent.Reset(sender). Reset
  /// handlers return nothing, so this method cannot report failure.
  /// </summary>
  public override void ResetAgent(Behave.Runtime.IAgent agent, int id, Behave.Runtime.Tree sender, string stringParameter, float floatParameter, object data)
  {
    this.activeID = id;
    switch (id)
    {
      case 2:
        if (this.ARFStartDialog != null)
        {
          this.ARFStartDialog(sender, stringParameter, floatParameter, agent, data);
          this.activeID = -1;
          return;
        }
        else if (this.ARFSStartDialog != null)
        {
          this.ARFSStartDialog(sender);
          this.activeID = -1;
          return;
        }
        else if (this.ARFPStartDialog != null)
        {
          // The property form is a setter, so reset is expressed by assigning BehaveResult.Success
          // to the agent's property.
          this.ARFPStartDialog(Behave.Runtime.BehaveResult.Success);
          this.activeID = -1;
          return;
        }
        break;
      case 3:
        if (this.ARFLookAtTarget != null)
        {
          this.ARFLookAtTarget(sender, stringParameter, floatParameter, agent, data);
          this.activeID = -1;
          return;
        }
        else if (this.ARFSLookAtTarget != null)
        {
          this.ARFSLookAtTarget(sender);
          this.activeID = -1;
          return;
        }
        else if (this.ARFPLookAtTarget != null)
        {
          this.ARFPLookAtTarget(Behave.Runtime.BehaveResult.Success);
          this.activeID = -1;
          return;
        }
        break;
      case 4:
        if (this.ARFWait != null)
        {
          this.ARFWait(sender, stringParameter, floatParameter, agent, data);
          this.activeID = -1;
          return;
        }
        else if (this.ARFSWait != null)
        {
          this.ARFSWait(sender);
          this.activeID = -1;
          return;
        }
        else if (this.ARFPWait != null)
        {
          this.ARFPWait(Behave.Runtime.BehaveResult.Success);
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
        else if (this.ARFSEndScene != null)
        {
          this.ARFSEndScene(sender);
          this.activeID = -1;
          return;
        }
        else if (this.ARFPEndScene != null)
        {
          this.ARFPEndScene(Behave.Runtime.BehaveResult.Success);
          this.activeID = -1;
          return;
        }
        break;
      case 9:
        if (this.ARFPlayAudio != null)
        {
          this.ARFPlayAudio(sender, stringParameter, floatParameter, agent, data);
          this.activeID = -1;
          return;
        }
        else if (this.ARFSPlayAudio != null)
        {
          this.ARFSPlayAudio(sender);
          this.activeID = -1;
          return;
        }
        else if (this.ARFPPlayAudio != null)
        {
          this.ARFPPlayAudio(Behave.Runtime.BehaveResult.Success);
          this.activeID = -1;
          return;
        }
        break;
      case 13:
        if (this.ARFSendMessageToTarget != null)
        {
          this.ARFSendMessageToTarget(sender, stringParameter, floatParameter, agent, data);
          this.activeID = -1;
          return;
        }
        else if (this.ARFSSendMessageToTarget != null)
        {
          this.ARFSSendMessageToTarget(sender);
          this.activeID = -1;
          return;
        }
        else if (this.ARFPSendMessageToTarget != null)
        {
          this.ARFPSendMessageToTarget(Behave.Runtime.BehaveResult.Success);
          this.activeID = -1;
          return;
        }
        break;
    }
    // Reached for unknown ids and for ids with no reset handler bound. As in TickAgent, the string
    // and float parameters are dropped here.
    agent.Reset(sender);
    this.activeID = -1;
  } 
  
  
  /// <summary>
  /// Registers the five-argument init handler for an action id. Init has no property form, so only
  /// the one-argument slot is cleared.
  /// </summary>
  public override void SetInitForward(int id, Behave.Runtime.TickForward init)
  {
    switch (id)
    {
      case 2:
        this.AIFStartDialog = init;
        // Clearing happens only for a non-null delegate, so passing null removes this form while
        // leaving any one-argument handler in place.
        if (init != null)
        {
          this.AIFSStartDialog = null;
        }
        break;
      case 3:
        this.AIFLookAtTarget = init;
        if (init != null)
        {
          this.AIFSLookAtTarget = null;
        }
        break;
      case 4:
        this.AIFWait = init;
        if (init != null)
        {
          this.AIFSWait = null;
        }
        break;
      case 6:
        this.AIFEndScene = init;
        if (init != null)
        {
          this.AIFSEndScene = null;
        }
        break;
      case 9:
        this.AIFPlayAudio = init;
        if (init != null)
        {
          this.AIFSPlayAudio = null;
        }
        break;
      case 13:
        this.AIFSendMessageToTarget = init;
        if (init != null)
        {
          this.AIFSSendMessageToTarget = null;
        }
        break;
      // Ids outside 2, 3, 4, 6, 9 and 13 store nothing and only log an error that includes whether
      // the library classes the id as an action or a decorator.
      default:
        Behave.Runtime.Resources.LogError("Unable to register init forward for ID " + id + " - IsAction: " + 
        BLRealTimeCinemasLibrary.IsAction(id) + ", IsDecorator: " + 
        BLRealTimeCinemasLibrary.IsDecorator(id) + ".");
        break;
    }
  }
  
  /// <summary>
  /// Registers the five-argument tick handler. A non-null delegate clears both the one-argument and
  /// the property slots, so it becomes the only tick handler for that id.
  /// </summary>
  public override void SetTickForward(int id, Behave.Runtime.TickForward tick)
  {
    switch (id)
    {
      case 2:
        this.ATFStartDialog = tick;
        if (tick != null)
        {
          this.ATFSStartDialog = null;
        }
        if (tick != null)
        {
          this.ATFPStartDialog = null;
        }
        break;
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
        break;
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
        break;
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
        break;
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
        break;
      case 13:
        this.ATFSendMessageToTarget = tick;
        if (tick != null)
        {
          this.ATFSSendMessageToTarget = null;
        }
        if (tick != null)
        {
          this.ATFPSendMessageToTarget = null;
        }
        break;
      default:
        Behave.Runtime.Resources.LogError("Unable to register tick forward for ID " + id + " - IsAction: " + 
        BLRealTimeCinemasLibrary.IsAction(id) + ", IsDecorator: " + 
        BLRealTimeCinemasLibrary.IsDecorator(id) + ".");
        break;
    }
  }
  
  /// <summary>
  /// Registers the five-argument reset handler and, when non-null, clears the one-argument and
  /// property reset slots for the same id.
  /// </summary>
  public override void SetResetForward(int id, Behave.Runtime.ResetForward reset)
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
        break;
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
        break;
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
        break;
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
        break;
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
        break;
      case 13:
        this.ARFSendMessageToTarget = reset;
        if (reset != null)
        {
          this.ARFSSendMessageToTarget = null;
        }
        if (reset != null)
        {
          this.ARFPSendMessageToTarget = null;
        }
        break;
      default:
        Behave.Runtime.Resources.LogError("Unable to register reset forward for ID " + id + " - IsAction: " + 
        BLRealTimeCinemasLibrary.IsAction(id) + ", IsDecorator: " + 
        BLRealTimeCinemasLibrary.IsDecorator(id) + ".");
        break;
    }
  }
  
  /// <summary>
  /// Registers the one-argument init handler and, when non-null, clears the five-argument slot.
  /// Later registration wins, whichever form it is.
  /// </summary>
  public override void SetInitForward(int id, Behave.Runtime.TickForwardShort init)
  {
    switch (id)
    {
      case 2:
        this.AIFSStartDialog = init;
        if (init != null)
        {
          this.AIFStartDialog = null;
        }
        break;
      case 3:
        this.AIFSLookAtTarget = init;
        if (init != null)
        {
          this.AIFLookAtTarget = null;
        }
        break;
      case 4:
        this.AIFSWait = init;
        if (init != null)
        {
          this.AIFWait = null;
        }
        break;
      case 6:
        this.AIFSEndScene = init;
        if (init != null)
        {
          this.AIFEndScene = null;
        }
        break;
      case 9:
        this.AIFSPlayAudio = init;
        if (init != null)
        {
          this.AIFPlayAudio = null;
        }
        break;
      case 13:
        this.AIFSSendMessageToTarget = init;
        if (init != null)
        {
          this.AIFSendMessageToTarget = null;
        }
        break;
      default:
        Behave.Runtime.Resources.LogError("Unable to register init forward for ID " + id + " - IsAction: " + 
        BLRealTimeCinemasLibrary.IsAction(id) + ", IsDecorator: " + 
        BLRealTimeCinemasLibrary.IsDecorator(id) + ".");
        break;
    }
  }
  
  /// <summary>
  /// Registers the one-argument tick handler. A non-null delegate clears the five-argument and
  /// property slots. TickAgent would otherwise still prefer the five-argument form over it.
  /// </summary>
  public override void SetTickForward(int id, Behave.Runtime.TickForwardShort tick)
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
        break;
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
        break;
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
        break;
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
        break;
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
        break;
      case 13:
        this.ATFSSendMessageToTarget = tick;
        if (tick != null)
        {
          this.ATFSendMessageToTarget = null;
        }
        if (tick != null)
        {
          this.ATFPSendMessageToTarget = null;
        }
        break;
      default:
        Behave.Runtime.Resources.LogError("Unable to register tick forward for ID " + id + " - IsAction: " + 
        BLRealTimeCinemasLibrary.IsAction(id) + ", IsDecorator: " + 
        BLRealTimeCinemasLibrary.IsDecorator(id) + ".");
        break;
    }
  }
  
  /// <summary>
  /// Registers the one-argument reset handler and, when non-null, clears the other two reset forms
  /// for that id.
  /// </summary>
  public override void SetResetForward(int id, Behave.Runtime.ResetForwardShort reset)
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
        break;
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
        break;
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
        break;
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
        break;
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
        break;
      case 13:
        this.ARFSSendMessageToTarget = reset;
        if (reset != null)
        {
          this.ARFSendMessageToTarget = null;
        }
        if (reset != null)
        {
          this.ARFPSendMessageToTarget = null;
        }
        break;
      default:
        Behave.Runtime.Resources.LogError("Unable to register reset forward for ID " + id + " - IsAction: " + 
        BLRealTimeCinemasLibrary.IsAction(id) + ", IsDecorator: " + 
        BLRealTimeCinemasLibrary.IsDecorator(id) + ".");
        break;
    }
  }
  
  /// <summary>
  /// Registers a parameterless tick handler, which ReflectForwards builds from a property getter. A
  /// non-null delegate clears both method forms, since TickAgent checks the property slot last.
  /// </summary>
  public override void SetTickForward(int id, Behave.Runtime.TickForwardProperty tick)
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
        break;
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
        break;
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
        break;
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
        break;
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
        break;
      case 13:
        this.ATFPSendMessageToTarget = tick;
        if (tick != null)
        {
          this.ATFSendMessageToTarget = null;
        }
        if (tick != null)
        {
          this.ATFSSendMessageToTarget = null;
        }
        break;
      default:
        Behave.Runtime.Resources.LogError("Unable to register tick forward for ID " + id + " - IsAction: " + 
        BLRealTimeCinemasLibrary.IsAction(id) + ", IsDecorator: " + 
        BLRealTimeCinemasLibrary.IsDecorator(id) + ".");
        break;
    }
  }
  
  /// <summary>
  /// Registers a reset handler that takes a BehaveResult, which ReflectForwards builds from a
  /// property setter. A non-null delegate clears both method forms for that id.
  /// </summary>
  public override void SetResetForward(int id, Behave.Runtime.ResetForwardProperty reset)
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
        break;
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
        break;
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
        break;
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
        break;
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
        break;
      case 13:
        this.ARFPSendMessageToTarget = reset;
        if (reset != null)
        {
          this.ARFSendMessageToTarget = null;
        }
        if (reset != null)
        {
          this.ARFSSendMessageToTarget = null;
        }
        break;
      default:
        Behave.Runtime.Resources.LogError("Unable to register reset forward for ID " + id + " - IsAction: " + 
        BLRealTimeCinemasLibrary.IsAction(id) + ", IsDecorator: " + 
        BLRealTimeCinemasLibrary.IsDecorator(id) + ".");
        break;
    }
  }
  
  /// <summary>
  /// Binds handlers found on the target's runtime type for each of the six action ids. For each
  /// action name it looks for public instance methods Init&lt;Name&gt;Action,
  /// Tick&lt;Name&gt;Action and Reset&lt;Name&gt;Action, first with the five-argument signature and
  /// then with a single Tree argument. It then looks for a BehaveResult property &lt;Name&gt;Action
  /// to fill a missing tick or reset. Slots for which nothing is found are left as they were, so
  /// this method never removes earlier registrations.
  /// </summary>
  public override void ReflectForwards(object target)
  {
    // With no target there is nothing to reflect over, and all slots keep their current values.
    if (target == null)
    {
      return;
    }
    System.Type __type = target.GetType();
    System.Reflection.MethodInfo init;
    System.Reflection.MethodInfo tick;
    System.Reflection.MethodInfo reset;
    System.Reflection.PropertyInfo prop;
    // Per-action flags that choose which delegate type to build. They must be false at the start
    // of each action block, which is why they are cleared again after every block.
    bool shouldTrySetShortInit = false;
    bool shouldTrySetShortTick = false;
    bool shouldTrySetShortReset = false;
    bool canUseProperty = false;
    bool resetOnly = false;
    // Looks for the five-argument overload first, so an agent defining both overloads gets the
    // five-argument one bound.
    init = __type.GetMethod("InitStartDialogAction", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.InvokeMethod, null, new System.Type[]{typeof(Behave.Runtime.Tree),typeof(string),typeof(float),typeof(Behave.Runtime.IAgent),typeof(object)}, null);
      // A method with the right parameters but another return type is discarded, so it cannot be
      // turned into a delegate of the wrong shape.
      if (init != null && init.ReturnType != typeof(Behave.Runtime.BehaveResult))
      {
        init = null;
      }
    tick = __type.GetMethod("TickStartDialogAction", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.InvokeMethod, null, new System.Type[]{typeof(Behave.Runtime.Tree),typeof(string),typeof(float),typeof(Behave.Runtime.IAgent),typeof(object)}, null);
      if (tick != null && tick.ReturnType != typeof(Behave.Runtime.BehaveResult))
      {
        tick = null;
      }
    reset = __type.GetMethod("ResetStartDialogAction", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.InvokeMethod, null, new System.Type[]{typeof(Behave.Runtime.Tree),typeof(string),typeof(float),typeof(Behave.Runtime.IAgent),typeof(object)}, null);
      // Reset handlers must return void; a matching name and parameter list alone is not enough.
      if (reset != null && reset.ReturnType != typeof(void))
      {
        reset = null;
      }
    // Tried only when no five-argument init was found. A hit marks the short form so the
    // TickForwardShort delegate type is used when registering.
    if(init == null)
    {
      init = __type.GetMethod("InitStartDialogAction", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.InvokeMethod, null, new System.Type[]{typeof(Behave.Runtime.Tree)}, null);
      if (init != null && init.ReturnType != typeof(Behave.Runtime.BehaveResult))
      {
        init = null;
      }
      // If the short lookup also fails, the flag stays false and init remains null, so no init
      // handler is registered for this id.
      shouldTrySetShortInit = init != null;
    }
    if(tick == null)
    {
      tick = __type.GetMethod("TickStartDialogAction", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.InvokeMethod, null, new System.Type[]{typeof(Behave.Runtime.Tree)}, null);
      if (tick != null && tick.ReturnType != typeof(Behave.Runtime.BehaveResult))
      {
        tick = null;
      }
      shouldTrySetShortTick = tick != null;
    }
    if(reset == null)
    {
      reset = __type.GetMethod("ResetStartDialogAction", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.InvokeMethod, null, new System.Type[]{typeof(Behave.Runtime.Tree)}, null);
      if (reset != null && reset.ReturnType != typeof(void))
      {
        reset = null;
      }
      shouldTrySetShortReset = reset != null;
    }
      // The property must be of type BehaveResult and take no index parameters. It is consulted
      // only for slots that are still empty after both method lookups.
      prop = __type.GetProperty("StartDialogAction", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.InvokeMethod, null, typeof(Behave.Runtime.BehaveResult), new System.Type[]{}, null);
      if (prop != null)
      {
        if (tick == null)
        {
          // The getter replaces a missing tick method. If the property has no public getter, tick
          // stays null and the flag set here has no effect, because registration checks tick
          // first.
          tick = prop.GetGetMethod();
          canUseProperty = true;
        }
        if (reset == null)
        {
          // The setter replaces a missing reset method. With a read-only property reset stays null
          // and nothing is registered, despite the flag.
          reset = prop.GetSetMethod();
          resetOnly = true;
        }
      }
    // Registration order does not matter between kinds, because each setter only clears sibling
    // slots of its own kind (init, tick or reset).
    if (init != null)
    {
      if (shouldTrySetShortInit)
      {
        this.SetInitForward(2, (Behave.Runtime.TickForwardShort)System.Delegate.CreateDelegate(typeof(Behave.Runtime.TickForwardShort), target, init));
      }
      else
      {
        this.SetInitForward(2, (Behave.Runtime.TickForward)System.Delegate.CreateDelegate(typeof(Behave.Runtime.TickForward), target, init));
      }
    }
    if (tick != null)
    {
      // The property form is checked before the short form. Both flags cannot be true together,
      // because the property is only used when the short lookup left tick null.
      if (canUseProperty)
      {
        this.SetTickForward(2, (Behave.Runtime.TickForwardProperty)System.Delegate.CreateDelegate(typeof(Behave.Runtime.TickForwardProperty), target, tick));
      }
      else if (shouldTrySetShortTick)
      {
        this.SetTickForward(2, (Behave.Runtime.TickForwardShort)System.Delegate.CreateDelegate(typeof(Behave.Runtime.TickForwardShort), target, tick));
      }
      else
      {
        this.SetTickForward(2, (Behave.Runtime.TickForward)System.Delegate.CreateDelegate(typeof(Behave.Runtime.TickForward), target, tick));
      }
    }
    if (reset != null)
    {
      // The property setter is bound as a ResetForwardProperty, which ResetAgent later calls with
      // BehaveResult.Success.
      if (resetOnly)
      {
        this.SetResetForward(2, (Behave.Runtime.ResetForwardProperty)System.Delegate.CreateDelegate(typeof(Behave.Runtime.ResetForwardProperty), target, reset));
      }
      else if (shouldTrySetShortReset)
      {
        this.SetResetForward(2, (Behave.Runtime.ResetForwardShort)System.Delegate.CreateDelegate(typeof(Behave.Runtime.ResetForwardShort), target, reset));
      }
      else
      {
        this.SetResetForward(2, (Behave.Runtime.ResetForward)System.Delegate.CreateDelegate(typeof(Behave.Runtime.ResetForward), target, reset));
      }
    }
      // Clears the flags so the results for StartDialog do not change the delegate types chosen
      // for LookAtTarget.
      shouldTrySetShortInit = false;
      shouldTrySetShortTick = false;
      shouldTrySetShortReset = false;
      canUseProperty = false;
      resetOnly = false;
    // Same lookup and registration steps as the block above, for the LookAtTarget names and action
    // id 3.
    init = __type.GetMethod("InitLookAtTargetAction", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.InvokeMethod, null, new System.Type[]{typeof(Behave.Runtime.Tree),typeof(string),typeof(float),typeof(Behave.Runtime.IAgent),typeof(object)}, null);
      if (init != null && init.ReturnType != typeof(Behave.Runtime.BehaveResult))
      {
        init = null;
      }
    tick = __type.GetMethod("TickLookAtTargetAction", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.InvokeMethod, null, new System.Type[]{typeof(Behave.Runtime.Tree),typeof(string),typeof(float),typeof(Behave.Runtime.IAgent),typeof(object)}, null);
      if (tick != null && tick.ReturnType != typeof(Behave.Runtime.BehaveResult))
      {
        tick = null;
      }
    reset = __type.GetMethod("ResetLookAtTargetAction", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.InvokeMethod, null, new System.Type[]{typeof(Behave.Runtime.Tree),typeof(string),typeof(float),typeof(Behave.Runtime.IAgent),typeof(object)}, null);
      if (reset != null && reset.ReturnType != typeof(void))
      {
        reset = null;
      }
    if(init == null)
    {
      init = __type.GetMethod("InitLookAtTargetAction", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.InvokeMethod, null, new System.Type[]{typeof(Behave.Runtime.Tree)}, null);
      if (init != null && init.ReturnType != typeof(Behave.Runtime.BehaveResult))
      {
        init = null;
      }
      shouldTrySetShortInit = init != null;
    }
    if(tick == null)
    {
      tick = __type.GetMethod("TickLookAtTargetAction", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.InvokeMethod, null, new System.Type[]{typeof(Behave.Runtime.Tree)}, null);
      if (tick != null && tick.ReturnType != typeof(Behave.Runtime.BehaveResult))
      {
        tick = null;
      }
      shouldTrySetShortTick = tick != null;
    }
    if(reset == null)
    {
      reset = __type.GetMethod("ResetLookAtTargetAction", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.InvokeMethod, null, new System.Type[]{typeof(Behave.Runtime.Tree)}, null);
      if (reset != null && reset.ReturnType != typeof(void))
      {
        reset = null;
      }
      shouldTrySetShortReset = reset != null;
    }
      prop = __type.GetProperty("LookAtTargetAction", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.InvokeMethod, null, typeof(Behave.Runtime.BehaveResult), new System.Type[]{}, null);
      if (prop != null)
      {
        if (tick == null)
        {
          tick = prop.GetGetMethod();
          canUseProperty = true;
        }
        if (reset == null)
        {
          reset = prop.GetSetMethod();
          resetOnly = true;
        }
      }
    if (init != null)
    {
      if (shouldTrySetShortInit)
      {
        this.SetInitForward(3, (Behave.Runtime.TickForwardShort)System.Delegate.CreateDelegate(typeof(Behave.Runtime.TickForwardShort), target, init));
      }
      else
      {
        this.SetInitForward(3, (Behave.Runtime.TickForward)System.Delegate.CreateDelegate(typeof(Behave.Runtime.TickForward), target, init));
      }
    }
    if (tick != null)
    {
      if (canUseProperty)
      {
        this.SetTickForward(3, (Behave.Runtime.TickForwardProperty)System.Delegate.CreateDelegate(typeof(Behave.Runtime.TickForwardProperty), target, tick));
      }
      else if (shouldTrySetShortTick)
      {
        this.SetTickForward(3, (Behave.Runtime.TickForwardShort)System.Delegate.CreateDelegate(typeof(Behave.Runtime.TickForwardShort), target, tick));
      }
      else
      {
        this.SetTickForward(3, (Behave.Runtime.TickForward)System.Delegate.CreateDelegate(typeof(Behave.Runtime.TickForward), target, tick));
      }
    }
    if (reset != null)
    {
      if (resetOnly)
      {
        this.SetResetForward(3, (Behave.Runtime.ResetForwardProperty)System.Delegate.CreateDelegate(typeof(Behave.Runtime.ResetForwardProperty), target, reset));
      }
      else if (shouldTrySetShortReset)
      {
        this.SetResetForward(3, (Behave.Runtime.ResetForwardShort)System.Delegate.CreateDelegate(typeof(Behave.Runtime.ResetForwardShort), target, reset));
      }
      else
      {
        this.SetResetForward(3, (Behave.Runtime.ResetForward)System.Delegate.CreateDelegate(typeof(Behave.Runtime.ResetForward), target, reset));
      }
    }
      shouldTrySetShortInit = false;
      shouldTrySetShortTick = false;
      shouldTrySetShortReset = false;
      canUseProperty = false;
      resetOnly = false;
    // Same steps for the Wait names, registered under action id 4.
    init = __type.GetMethod("InitWaitAction", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.InvokeMethod, null, new System.Type[]{typeof(Behave.Runtime.Tree),typeof(string),typeof(float),typeof(Behave.Runtime.IAgent),typeof(object)}, null);
      if (init != null && init.ReturnType != typeof(Behave.Runtime.BehaveResult))
      {
        init = null;
      }
    tick = __type.GetMethod("TickWaitAction", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.InvokeMethod, null, new System.Type[]{typeof(Behave.Runtime.Tree),typeof(string),typeof(float),typeof(Behave.Runtime.IAgent),typeof(object)}, null);
      if (tick != null && tick.ReturnType != typeof(Behave.Runtime.BehaveResult))
      {
        tick = null;
      }
    reset = __type.GetMethod("ResetWaitAction", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.InvokeMethod, null, new System.Type[]{typeof(Behave.Runtime.Tree),typeof(string),typeof(float),typeof(Behave.Runtime.IAgent),typeof(object)}, null);
      if (reset != null && reset.ReturnType != typeof(void))
      {
        reset = null;
      }
    if(init == null)
    {
      init = __type.GetMethod("InitWaitAction", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.InvokeMethod, null, new System.Type[]{typeof(Behave.Runtime.Tree)}, null);
      if (init != null && init.ReturnType != typeof(Behave.Runtime.BehaveResult))
      {
        init = null;
      }
      shouldTrySetShortInit = init != null;
    }
    if(tick == null)
    {
      tick = __type.GetMethod("TickWaitAction", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.InvokeMethod, null, new System.Type[]{typeof(Behave.Runtime.Tree)}, null);
      if (tick != null && tick.ReturnType != typeof(Behave.Runtime.BehaveResult))
      {
        tick = null;
      }
      shouldTrySetShortTick = tick != null;
    }
    if(reset == null)
    {
      reset = __type.GetMethod("ResetWaitAction", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.InvokeMethod, null, new System.Type[]{typeof(Behave.Runtime.Tree)}, null);
      if (reset != null && reset.ReturnType != typeof(void))
      {
        reset = null;
      }
      shouldTrySetShortReset = reset != null;
    }
      prop = __type.GetProperty("WaitAction", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.InvokeMethod, null, typeof(Behave.Runtime.BehaveResult), new System.Type[]{}, null);
      if (prop != null)
      {
        if (tick == null)
        {
          tick = prop.GetGetMethod();
          canUseProperty = true;
        }
        if (reset == null)
        {
          reset = prop.GetSetMethod();
          resetOnly = true;
        }
      }
    if (init != null)
    {
      if (shouldTrySetShortInit)
      {
        this.SetInitForward(4, (Behave.Runtime.TickForwardShort)System.Delegate.CreateDelegate(typeof(Behave.Runtime.TickForwardShort), target, init));
      }
      else
      {
        this.SetInitForward(4, (Behave.Runtime.TickForward)System.Delegate.CreateDelegate(typeof(Behave.Runtime.TickForward), target, init));
      }
    }
    if (tick != null)
    {
      if (canUseProperty)
      {
        this.SetTickForward(4, (Behave.Runtime.TickForwardProperty)System.Delegate.CreateDelegate(typeof(Behave.Runtime.TickForwardProperty), target, tick));
      }
      else if (shouldTrySetShortTick)
      {
        this.SetTickForward(4, (Behave.Runtime.TickForwardShort)System.Delegate.CreateDelegate(typeof(Behave.Runtime.TickForwardShort), target, tick));
      }
      else
      {
        this.SetTickForward(4, (Behave.Runtime.TickForward)System.Delegate.CreateDelegate(typeof(Behave.Runtime.TickForward), target, tick));
      }
    }
    if (reset != null)
    {
      if (resetOnly)
      {
        this.SetResetForward(4, (Behave.Runtime.ResetForwardProperty)System.Delegate.CreateDelegate(typeof(Behave.Runtime.ResetForwardProperty), target, reset));
      }
      else if (shouldTrySetShortReset)
      {
        this.SetResetForward(4, (Behave.Runtime.ResetForwardShort)System.Delegate.CreateDelegate(typeof(Behave.Runtime.ResetForwardShort), target, reset));
      }
      else
      {
        this.SetResetForward(4, (Behave.Runtime.ResetForward)System.Delegate.CreateDelegate(typeof(Behave.Runtime.ResetForward), target, reset));
      }
    }
      shouldTrySetShortInit = false;
      shouldTrySetShortTick = false;
      shouldTrySetShortReset = false;
      canUseProperty = false;
      resetOnly = false;
    // Same steps for the EndScene names, registered under action id 6.
    init = __type.GetMethod("InitEndSceneAction", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.InvokeMethod, null, new System.Type[]{typeof(Behave.Runtime.Tree),typeof(string),typeof(float),typeof(Behave.Runtime.IAgent),typeof(object)}, null);
      if (init != null && init.ReturnType != typeof(Behave.Runtime.BehaveResult))
      {
        init = null;
      }
    tick = __type.GetMethod("TickEndSceneAction", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.InvokeMethod, null, new System.Type[]{typeof(Behave.Runtime.Tree),typeof(string),typeof(float),typeof(Behave.Runtime.IAgent),typeof(object)}, null);
      if (tick != null && tick.ReturnType != typeof(Behave.Runtime.BehaveResult))
      {
        tick = null;
      }
    reset = __type.GetMethod("ResetEndSceneAction", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.InvokeMethod, null, new System.Type[]{typeof(Behave.Runtime.Tree),typeof(string),typeof(float),typeof(Behave.Runtime.IAgent),typeof(object)}, null);
      if (reset != null && reset.ReturnType != typeof(void))
      {
        reset = null;
      }
    if(init == null)
    {
      init = __type.GetMethod("InitEndSceneAction", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.InvokeMethod, null, new System.Type[]{typeof(Behave.Runtime.Tree)}, null);
      if (init != null && init.ReturnType != typeof(Behave.Runtime.BehaveResult))
      {
        init = null;
      }
      shouldTrySetShortInit = init != null;
    }
    if(tick == null)
    {
      tick = __type.GetMethod("TickEndSceneAction", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.InvokeMethod, null, new System.Type[]{typeof(Behave.Runtime.Tree)}, null);
      if (tick != null && tick.ReturnType != typeof(Behave.Runtime.BehaveResult))
      {
        tick = null;
      }
      shouldTrySetShortTick = tick != null;
    }
    if(reset == null)
    {
      reset = __type.GetMethod("ResetEndSceneAction", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.InvokeMethod, null, new System.Type[]{typeof(Behave.Runtime.Tree)}, null);
      if (reset != null && reset.ReturnType != typeof(void))
      {
        reset = null;
      }
      shouldTrySetShortReset = reset != null;
    }
      prop = __type.GetProperty("EndSceneAction", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.InvokeMethod, null, typeof(Behave.Runtime.BehaveResult), new System.Type[]{}, null);
      if (prop != null)
      {
        if (tick == null)
        {
          tick = prop.GetGetMethod();
          canUseProperty = true;
        }
        if (reset == null)
        {
          reset = prop.GetSetMethod();
          resetOnly = true;
        }
      }
    if (init != null)
    {
      if (shouldTrySetShortInit)
      {
        this.SetInitForward(6, (Behave.Runtime.TickForwardShort)System.Delegate.CreateDelegate(typeof(Behave.Runtime.TickForwardShort), target, init));
      }
      else
      {
        this.SetInitForward(6, (Behave.Runtime.TickForward)System.Delegate.CreateDelegate(typeof(Behave.Runtime.TickForward), target, init));
      }
    }
    if (tick != null)
    {
      if (canUseProperty)
      {
        this.SetTickForward(6, (Behave.Runtime.TickForwardProperty)System.Delegate.CreateDelegate(typeof(Behave.Runtime.TickForwardProperty), target, tick));
      }
      else if (shouldTrySetShortTick)
      {
        this.SetTickForward(6, (Behave.Runtime.TickForwardShort)System.Delegate.CreateDelegate(typeof(Behave.Runtime.TickForwardShort), target, tick));
      }
      else
      {
        this.SetTickForward(6, (Behave.Runtime.TickForward)System.Delegate.CreateDelegate(typeof(Behave.Runtime.TickForward), target, tick));
      }
    }
    if (reset != null)
    {
      if (resetOnly)
      {
        this.SetResetForward(6, (Behave.Runtime.ResetForwardProperty)System.Delegate.CreateDelegate(typeof(Behave.Runtime.ResetForwardProperty), target, reset));
      }
      else if (shouldTrySetShortReset)
      {
        this.SetResetForward(6, (Behave.Runtime.ResetForwardShort)System.Delegate.CreateDelegate(typeof(Behave.Runtime.ResetForwardShort), target, reset));
      }
      else
      {
        this.SetResetForward(6, (Behave.Runtime.ResetForward)System.Delegate.CreateDelegate(typeof(Behave.Runtime.ResetForward), target, reset));
      }
    }
      shouldTrySetShortInit = false;
      shouldTrySetShortTick = false;
      shouldTrySetShortReset = false;
      canUseProperty = false;
      resetOnly = false;
    // Same steps for the PlayAudio names, registered under action id 9.
    init = __type.GetMethod("InitPlayAudioAction", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.InvokeMethod, null, new System.Type[]{typeof(Behave.Runtime.Tree),typeof(string),typeof(float),typeof(Behave.Runtime.IAgent),typeof(object)}, null);
      if (init != null && init.ReturnType != typeof(Behave.Runtime.BehaveResult))
      {
        init = null;
      }
    tick = __type.GetMethod("TickPlayAudioAction", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.InvokeMethod, null, new System.Type[]{typeof(Behave.Runtime.Tree),typeof(string),typeof(float),typeof(Behave.Runtime.IAgent),typeof(object)}, null);
      if (tick != null && tick.ReturnType != typeof(Behave.Runtime.BehaveResult))
      {
        tick = null;
      }
    reset = __type.GetMethod("ResetPlayAudioAction", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.InvokeMethod, null, new System.Type[]{typeof(Behave.Runtime.Tree),typeof(string),typeof(float),typeof(Behave.Runtime.IAgent),typeof(object)}, null);
      if (reset != null && reset.ReturnType != typeof(void))
      {
        reset = null;
      }
    if(init == null)
    {
      init = __type.GetMethod("InitPlayAudioAction", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.InvokeMethod, null, new System.Type[]{typeof(Behave.Runtime.Tree)}, null);
      if (init != null && init.ReturnType != typeof(Behave.Runtime.BehaveResult))
      {
        init = null;
      }
      shouldTrySetShortInit = init != null;
    }
    if(tick == null)
    {
      tick = __type.GetMethod("TickPlayAudioAction", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.InvokeMethod, null, new System.Type[]{typeof(Behave.Runtime.Tree)}, null);
      if (tick != null && tick.ReturnType != typeof(Behave.Runtime.BehaveResult))
      {
        tick = null;
      }
      shouldTrySetShortTick = tick != null;
    }
    if(reset == null)
    {
      reset = __type.GetMethod("ResetPlayAudioAction", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.InvokeMethod, null, new System.Type[]{typeof(Behave.Runtime.Tree)}, null);
      if (reset != null && reset.ReturnType != typeof(void))
      {
        reset = null;
      }
      shouldTrySetShortReset = reset != null;
    }
      prop = __type.GetProperty("PlayAudioAction", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.InvokeMethod, null, typeof(Behave.Runtime.BehaveResult), new System.Type[]{}, null);
      if (prop != null)
      {
        if (tick == null)
        {
          tick = prop.GetGetMethod();
          canUseProperty = true;
        }
        if (reset == null)
        {
          reset = prop.GetSetMethod();
          resetOnly = true;
        }
      }
    if (init != null)
    {
      if (shouldTrySetShortInit)
      {
        this.SetInitForward(9, (Behave.Runtime.TickForwardShort)System.Delegate.CreateDelegate(typeof(Behave.Runtime.TickForwardShort), target, init));
      }
      else
      {
        this.SetInitForward(9, (Behave.Runtime.TickForward)System.Delegate.CreateDelegate(typeof(Behave.Runtime.TickForward), target, init));
      }
    }
    if (tick != null)
    {
      if (canUseProperty)
      {
        this.SetTickForward(9, (Behave.Runtime.TickForwardProperty)System.Delegate.CreateDelegate(typeof(Behave.Runtime.TickForwardProperty), target, tick));
      }
      else if (shouldTrySetShortTick)
      {
        this.SetTickForward(9, (Behave.Runtime.TickForwardShort)System.Delegate.CreateDelegate(typeof(Behave.Runtime.TickForwardShort), target, tick));
      }
      else
      {
        this.SetTickForward(9, (Behave.Runtime.TickForward)System.Delegate.CreateDelegate(typeof(Behave.Runtime.TickForward), target, tick));
      }
    }
    if (reset != null)
    {
      if (resetOnly)
      {
        this.SetResetForward(9, (Behave.Runtime.ResetForwardProperty)System.Delegate.CreateDelegate(typeof(Behave.Runtime.ResetForwardProperty), target, reset));
      }
      else if (shouldTrySetShortReset)
      {
        this.SetResetForward(9, (Behave.Runtime.ResetForwardShort)System.Delegate.CreateDelegate(typeof(Behave.Runtime.ResetForwardShort), target, reset));
      }
      else
      {
        this.SetResetForward(9, (Behave.Runtime.ResetForward)System.Delegate.CreateDelegate(typeof(Behave.Runtime.ResetForward), target, reset));
      }
    }
      shouldTrySetShortInit = false;
      shouldTrySetShortTick = false;
      shouldTrySetShortReset = false;
      canUseProperty = false;
      resetOnly = false;
    // Same steps for the SendMessageToTarget names, registered under action id 13. It is the last
    // block, so the flags are not cleared afterwards.
    init = __type.GetMethod("InitSendMessageToTargetAction", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.InvokeMethod, null, new System.Type[]{typeof(Behave.Runtime.Tree),typeof(string),typeof(float),typeof(Behave.Runtime.IAgent),typeof(object)}, null);
      if (init != null && init.ReturnType != typeof(Behave.Runtime.BehaveResult))
      {
        init = null;
      }
    tick = __type.GetMethod("TickSendMessageToTargetAction", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.InvokeMethod, null, new System.Type[]{typeof(Behave.Runtime.Tree),typeof(string),typeof(float),typeof(Behave.Runtime.IAgent),typeof(object)}, null);
      if (tick != null && tick.ReturnType != typeof(Behave.Runtime.BehaveResult))
      {
        tick = null;
      }
    reset = __type.GetMethod("ResetSendMessageToTargetAction", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.InvokeMethod, null, new System.Type[]{typeof(Behave.Runtime.Tree),typeof(string),typeof(float),typeof(Behave.Runtime.IAgent),typeof(object)}, null);
      if (reset != null && reset.ReturnType != typeof(void))
      {
        reset = null;
      }
    if(init == null)
    {
      init = __type.GetMethod("InitSendMessageToTargetAction", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.InvokeMethod, null, new System.Type[]{typeof(Behave.Runtime.Tree)}, null);
      if (init != null && init.ReturnType != typeof(Behave.Runtime.BehaveResult))
      {
        init = null;
      }
      shouldTrySetShortInit = init != null;
    }
    if(tick == null)
    {
      tick = __type.GetMethod("TickSendMessageToTargetAction", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.InvokeMethod, null, new System.Type[]{typeof(Behave.Runtime.Tree)}, null);
      if (tick != null && tick.ReturnType != typeof(Behave.Runtime.BehaveResult))
      {
        tick = null;
      }
      shouldTrySetShortTick = tick != null;
    }
    if(reset == null)
    {
      reset = __type.GetMethod("ResetSendMessageToTargetAction", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.InvokeMethod, null, new System.Type[]{typeof(Behave.Runtime.Tree)}, null);
      if (reset != null && reset.ReturnType != typeof(void))
      {
        reset = null;
      }
      shouldTrySetShortReset = reset != null;
    }
      prop = __type.GetProperty("SendMessageToTargetAction", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.InvokeMethod, null, typeof(Behave.Runtime.BehaveResult), new System.Type[]{}, null);
      if (prop != null)
      {
        if (tick == null)
        {
          tick = prop.GetGetMethod();
          canUseProperty = true;
        }
        if (reset == null)
        {
          reset = prop.GetSetMethod();
          resetOnly = true;
        }
      }
    if (init != null)
    {
      if (shouldTrySetShortInit)
      {
        this.SetInitForward(13, (Behave.Runtime.TickForwardShort)System.Delegate.CreateDelegate(typeof(Behave.Runtime.TickForwardShort), target, init));
      }
      else
      {
        this.SetInitForward(13, (Behave.Runtime.TickForward)System.Delegate.CreateDelegate(typeof(Behave.Runtime.TickForward), target, init));
      }
    }
    if (tick != null)
    {
      if (canUseProperty)
      {
        this.SetTickForward(13, (Behave.Runtime.TickForwardProperty)System.Delegate.CreateDelegate(typeof(Behave.Runtime.TickForwardProperty), target, tick));
      }
      else if (shouldTrySetShortTick)
      {
        this.SetTickForward(13, (Behave.Runtime.TickForwardShort)System.Delegate.CreateDelegate(typeof(Behave.Runtime.TickForwardShort), target, tick));
      }
      else
      {
        this.SetTickForward(13, (Behave.Runtime.TickForward)System.Delegate.CreateDelegate(typeof(Behave.Runtime.TickForward), target, tick));
      }
    }
    if (reset != null)
    {
      if (resetOnly)
      {
        this.SetResetForward(13, (Behave.Runtime.ResetForwardProperty)System.Delegate.CreateDelegate(typeof(Behave.Runtime.ResetForwardProperty), target, reset));
      }
      else if (shouldTrySetShortReset)
      {
        this.SetResetForward(13, (Behave.Runtime.ResetForwardShort)System.Delegate.CreateDelegate(typeof(Behave.Runtime.ResetForwardShort), target, reset));
      }
      else
      {
        this.SetResetForward(13, (Behave.Runtime.ResetForward)System.Delegate.CreateDelegate(typeof(Behave.Runtime.ResetForward), target, reset));
      }
    }
  }
  
  /// <summary>
  /// Nulls all 48 handler slots, eight for each of the six action ids. After this, TickAgent and
  /// ResetAgent fall back to agent.Tick and agent.Reset for every id until handlers are registered
  /// again.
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
    this.AIFPlayAudio = null;
    this.AIFSPlayAudio = null;
    this.ATFPlayAudio = null;
    this.ATFSPlayAudio = null;
    this.ATFPPlayAudio = null;
    this.ARFPlayAudio = null;
    this.ARFSPlayAudio = null;
    this.ARFPPlayAudio = null;
    this.AIFSendMessageToTarget = null;
    this.AIFSSendMessageToTarget = null;
    this.ATFSendMessageToTarget = null;
    this.ATFSSendMessageToTarget = null;
    this.ATFPSendMessageToTarget = null;
    this.ARFSendMessageToTarget = null;
    this.ARFSSendMessageToTarget = null;
    this.ARFPSendMessageToTarget = null;
  }
  
  /// <summary>
  /// Position of the next child to tick in the seven-step sequence, from 0 to 6. Reset0 puts it
  /// back to 0.
  /// </summary>
  private int idx0;
  /// <summary>
  /// Sequence node: ticks the child at idx0 and advances on Success, but returns Running instead of
  /// ticking the next child in the same call. A Failure from any child fails the whole sequence and
  /// rewinds it.
  /// </summary>
  private Behave.Runtime.BehaveResult Tick0(Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, object data)
  {
    Behave.Runtime.BehaveResult __bt__;
    // The index-to-child order is 0 Tick7 (id 9), 1 Tick4 (id 3), 2 Tick6 (id 3), 3 Tick5 (id 2),
    // 4 Tick1 (id 13), 5 Tick3 (id 4), 6 Tick2 (id 6). The child methods' numbers do not follow
    // the run order.
    switch(this.idx0)
    {
      case 0:
        __bt__ = this.Tick7(agent, sender, data);
        break;
      case 1:
        __bt__ = this.Tick4(agent, sender, data);
        break;
      case 2:
        __bt__ = this.Tick6(agent, sender, data);
        break;
      case 3:
        __bt__ = this.Tick5(agent, sender, data);
        break;
      case 4:
        __bt__ = this.Tick1(agent, sender, data);
        break;
      case 5:
        __bt__ = this.Tick3(agent, sender, data);
        break;
      case 6:
        __bt__ = this.Tick2(agent, sender, data);
        break;
      // An index outside 0 to 6 is treated as a finished sequence: it is rewound and Success is
      // returned without ticking any child.
      default:
        this.Reset0(agent, sender, data);
        return Behave.Runtime.BehaveResult.Success;
    }
    switch(__bt__)
    {
      // With every child succeeding on its first tick, idx0 goes 0 to 1 and Running is returned,
      // and so on. On the seventh call, Tick2 succeeds at idx0 = 6, idx0 becomes 7, reaching 7
      // triggers Reset0, and Success is returned. Finishing therefore takes at least seven Tick
      // calls.
      case Behave.Runtime.BehaveResult.Success:
        this.idx0 = this.idx0 + 1;
        if(this.idx0 >= 7)
        {
          this.Reset0(agent, sender, data);
          return Behave.Runtime.BehaveResult.Success;
        }
        return Behave.Runtime.BehaveResult.Running;
      // Rewinds the whole sequence so the next tick starts again from the first child, Tick7.
      case Behave.Runtime.BehaveResult.Failure:
        this.Reset0(agent, sender, data);
        return Behave.Runtime.BehaveResult.Failure;
    }
    // Reached when the child returned Running. idx0 stays put, so the same child is ticked again
    // next time.
    return Behave.Runtime.BehaveResult.Running;
  } 
  
  /// <summary>
  /// Rewinds to the first child and resets all seven children in the same order as Tick0 lists
  /// them. Each child reset calls ResetAgent, so the reset handlers for ids 9, 3, 3, 2, 13, 4 and 6
  /// all run.
  /// </summary>
  private void Reset0(Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, object data)
  {
    this.idx0 = 0;
    this.Reset7(agent, sender, data);
    this.Reset4(agent, sender, data);
    this.Reset6(agent, sender, data);
    this.Reset5(agent, sender, data);
    this.Reset1(agent, sender, data);
    this.Reset3(agent, sender, data);
    this.Reset2(agent, sender, data);
  } 
  
  /// <summary>
  /// Child at sequence index 4. It dispatches action 13 through the sender with the string
  /// parameter "2,Explode" and float 0.
  /// </summary>
  private Behave.Runtime.BehaveResult Tick1(Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, object data)
  {
    // The call goes through the sender, so when another tree drives this one, that tree's
    // TickAgent and its bound handlers serve the step.
    Behave.Runtime.BehaveResult __bt__ = sender.TickAgent(agent, 13, this.init1, sender, "2,Explode", 0.0f, data);
    // Recorded after the call, so LastTickedAction on the sender names this step even when it is
    // still Running.
    sender.LastTickedAction = 13;
    // A Running result leaves init1 false, so later ticks of this step skip the init handler.
    // Success or Failure sets it back to true, and the Reset1 call below does the same.
    this.init1 = !(__bt__ == Behave.Runtime.BehaveResult.Running);
    if(__bt__ == Behave.Runtime.BehaveResult.Success)
    {
      this.Reset1(agent, sender, data);
      return Behave.Runtime.BehaveResult.Success;
    }
    else if(__bt__ == Behave.Runtime.BehaveResult.Failure)
    {
      this.Reset1(agent, sender, data);
      return Behave.Runtime.BehaveResult.Failure;
    }
    return Behave.Runtime.BehaveResult.Running;
  } 
  
  /// <summary>
  /// Marks the step as fresh again and sends the matching ResetAgent for id 13 with the same
  /// parameters the tick used.
  /// </summary>
  private void Reset1(Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, object data)
  {
    this.init1 = true;
    sender.ResetAgent(agent, 13, sender, "2,Explode", 0.0f, data);
  }
  
  /// <summary>
  /// Last child in the sequence (index 6). It dispatches action 6 with an empty string and float 0,
  /// and its Success completes the whole sequence.
  /// </summary>
  private Behave.Runtime.BehaveResult Tick2(Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, object data)
  {
    Behave.Runtime.BehaveResult __bt__ = sender.TickAgent(agent, 6, this.init2, sender, "", 0.0f, data);
    sender.LastTickedAction = 6;
    this.init2 = !(__bt__ == Behave.Runtime.BehaveResult.Running);
    if(__bt__ == Behave.Runtime.BehaveResult.Success)
    {
      this.Reset2(agent, sender, data);
      return Behave.Runtime.BehaveResult.Success;
    }
    else if(__bt__ == Behave.Runtime.BehaveResult.Failure)
    {
      this.Reset2(agent, sender, data);
      return Behave.Runtime.BehaveResult.Failure;
    }
    return Behave.Runtime.BehaveResult.Running;
  } 
  
  private void Reset2(Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, object data)
  {
    this.init2 = true;
    sender.ResetAgent(agent, 6, sender, "", 0.0f, data);
  }
  
  /// <summary>
  /// Child at index 5. It dispatches action 4 with float parameter 5.0f. Tick0 does not advance
  /// while this step returns Running.
  /// </summary>
  private Behave.Runtime.BehaveResult Tick3(Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, object data)
  {
    Behave.Runtime.BehaveResult __bt__ = sender.TickAgent(agent, 4, this.init3, sender, "", 5.0f, data);
    sender.LastTickedAction = 4;
    this.init3 = !(__bt__ == Behave.Runtime.BehaveResult.Running);
    if(__bt__ == Behave.Runtime.BehaveResult.Success)
    {
      this.Reset3(agent, sender, data);
      return Behave.Runtime.BehaveResult.Success;
    }
    else if(__bt__ == Behave.Runtime.BehaveResult.Failure)
    {
      this.Reset3(agent, sender, data);
      return Behave.Runtime.BehaveResult.Failure;
    }
    return Behave.Runtime.BehaveResult.Running;
  } 
  
  private void Reset3(Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, object data)
  {
    this.init3 = true;
    sender.ResetAgent(agent, 4, sender, "", 5.0f, data);
  }
  
  /// <summary>
  /// Child at index 1. It dispatches action 3 with string parameter "0,1" and shares its handler
  /// slots with Tick6.
  /// </summary>
  private Behave.Runtime.BehaveResult Tick4(Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, object data)
  {
    Behave.Runtime.BehaveResult __bt__ = sender.TickAgent(agent, 3, this.init4, sender, "0,1", 0.0f, data);
    sender.LastTickedAction = 3;
    this.init4 = !(__bt__ == Behave.Runtime.BehaveResult.Running);
    if(__bt__ == Behave.Runtime.BehaveResult.Success)
    {
      this.Reset4(agent, sender, data);
      return Behave.Runtime.BehaveResult.Success;
    }
    else if(__bt__ == Behave.Runtime.BehaveResult.Failure)
    {
      this.Reset4(agent, sender, data);
      return Behave.Runtime.BehaveResult.Failure;
    }
    return Behave.Runtime.BehaveResult.Running;
  } 
  
  private void Reset4(Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, object data)
  {
    this.init4 = true;
    sender.ResetAgent(agent, 3, sender, "0,1", 0.0f, data);
  }
  
  /// <summary>
  /// Child at index 3. It dispatches action 2 with string parameter "0,UP".
  /// </summary>
  private Behave.Runtime.BehaveResult Tick5(Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, object data)
  {
    Behave.Runtime.BehaveResult __bt__ = sender.TickAgent(agent, 2, this.init5, sender, "0,UP", 0.0f, data);
    sender.LastTickedAction = 2;
    this.init5 = !(__bt__ == Behave.Runtime.BehaveResult.Running);
    if(__bt__ == Behave.Runtime.BehaveResult.Success)
    {
      this.Reset5(agent, sender, data);
      return Behave.Runtime.BehaveResult.Success;
    }
    else if(__bt__ == Behave.Runtime.BehaveResult.Failure)
    {
      this.Reset5(agent, sender, data);
      return Behave.Runtime.BehaveResult.Failure;
    }
    return Behave.Runtime.BehaveResult.Running;
  } 
  
  private void Reset5(Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, object data)
  {
    this.init5 = true;
    sender.ResetAgent(agent, 2, sender, "0,UP", 0.0f, data);
  }
  
  /// <summary>
  /// Child at index 2. It dispatches action 3 again, this time with string parameter "1,0", using
  /// the same handlers as Tick4 but its own init flag, init6.
  /// </summary>
  private Behave.Runtime.BehaveResult Tick6(Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, object data)
  {
    Behave.Runtime.BehaveResult __bt__ = sender.TickAgent(agent, 3, this.init6, sender, "1,0", 0.0f, data);
    sender.LastTickedAction = 3;
    this.init6 = !(__bt__ == Behave.Runtime.BehaveResult.Running);
    if(__bt__ == Behave.Runtime.BehaveResult.Success)
    {
      this.Reset6(agent, sender, data);
      return Behave.Runtime.BehaveResult.Success;
    }
    else if(__bt__ == Behave.Runtime.BehaveResult.Failure)
    {
      this.Reset6(agent, sender, data);
      return Behave.Runtime.BehaveResult.Failure;
    }
    return Behave.Runtime.BehaveResult.Running;
  } 
  
  private void Reset6(Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, object data)
  {
    this.init6 = true;
    sender.ResetAgent(agent, 3, sender, "1,0", 0.0f, data);
  }
  
  /// <summary>
  /// First child of the sequence (index 0). It dispatches action 9 with string parameter "0", and a
  /// Failure here fails the sequence before any other step runs.
  /// </summary>
  private Behave.Runtime.BehaveResult Tick7(Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, object data)
  {
    Behave.Runtime.BehaveResult __bt__ = sender.TickAgent(agent, 9, this.init7, sender, "0", 0.0f, data);
    sender.LastTickedAction = 9;
    this.init7 = !(__bt__ == Behave.Runtime.BehaveResult.Running);
    if(__bt__ == Behave.Runtime.BehaveResult.Success)
    {
      this.Reset7(agent, sender, data);
      return Behave.Runtime.BehaveResult.Success;
    }
    else if(__bt__ == Behave.Runtime.BehaveResult.Failure)
    {
      this.Reset7(agent, sender, data);
      return Behave.Runtime.BehaveResult.Failure;
    }
    return Behave.Runtime.BehaveResult.Running;
  } 
  
  /// <summary>
  /// Called by Reset0 on every rewind and after this step finishes. It passes the same string "0"
  /// to ResetAgent so the reset handler sees the parameters the step ran with.
  /// </summary>
  private void Reset7(Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, object data)
  {
    this.init7 = true;
    sender.ResetAgent(agent, 9, sender, "0", 0.0f, data);
  }
} 
