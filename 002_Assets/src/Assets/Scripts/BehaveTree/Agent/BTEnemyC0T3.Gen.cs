/*
 * Runs a two-step behaviour sequence for an enemy agent: action 7 (GoToAttackTarget) is ticked
 * until it finishes, then action 8 (ShootAttackTarget), and the tree succeeds once both have
 * succeeded in turn. Tick enters through Tick0, which walks the sequence with idx0; Tick1 and
 * Tick2 call back into the sender's TickAgent and ResetAgent with the action id and an init flag.
 * TickAgent and ResetAgent send each id to delegates bound for that action, or to the agent's own
 * Tick and Reset when none are bound. Delegates are bound through the Set*Forward overloads,
 * either directly or by ReflectForwards, which finds them on the agent by name, so binding has to
 * happen before ticking for the handlers to be used.
 */
using Behave.Runtime;

/// <summary>
/// Tree for "Enemy.AttackTarget"; per action id it holds up to eight delegate slots, and each slot
/// family keeps at most one non-null form at a time.
/// </summary>
public class BTEnemyC0T3 : Tree
{
	/// <summary>
	/// Value of Resources.Time taken at the start of each Tick.
	/// </summary>
	private float lastTickTime;
	/// <summary>
	/// Id of the last ticked action or decorator, written only through the LastTickedAction and
	/// LastTickedDecorator setters.
	/// </summary>
	private int lastTicked;
	/// <summary>
	/// Context copied from the sender on every Tick and cleared to Unknown by Reset.
	/// </summary>
	private BLEnemy.ContextType activeContext;

	private int activeComponent = -1;
	/// <summary>
	/// Action id currently being dispatched by TickAgent or ResetAgent; every return path puts it
	/// back to -1.
	/// </summary>
	private int activeID = -1;
	private BLEnemy.ActionType lastTickedAction = BLEnemy.ActionType.Unknown;
	private BLEnemy.DecoratorType lastTickedDecorator = BLEnemy.DecoratorType.Unknown;
	/// <summary>
	/// Init flag passed to the latest TickAgent call, exposed as TickInit.
	/// </summary>
	private bool m_Init = false;

	/// <summary>
	/// Logs the load message and calls Init with the agent; when reflectAgent is true it also binds
	/// handlers found on the agent through ReflectForwards.
	/// </summary>
	internal BTEnemyC0T3(IAgent agent, bool reflectAgent)
	{
		Resources.Log("AngryAnt Behave version 1.3 loading AttackTarget...");
		Init(agent);
		if (reflectAgent)
		{
			ReflectForwards(agent);
		}
	}

	/// <summary>
	/// Same as the two-argument constructor with reflection turned on.
	/// </summary>
	internal BTEnemyC0T3(IAgent agent) : this(agent, true) { }

	/// <summary>
	/// Only logs; neither Init nor ReflectForwards runs, so all forwards stay null until the
	/// Set*Forward methods are called.
	/// </summary>
	internal BTEnemyC0T3()
	{
		Resources.Log("AngryAnt Behave version 1.3 loading AttackTarget...");
	}

	// Properties

	public override int ActiveContext { get { return (int)activeContext; } }
	/// <summary>
	/// A frequency of 0 is returned unconditionally.
	/// </summary>
	public override float Frequency { get { return 0; } }
	public override int ActiveID { get { return activeID; } }
	public override int LastTicked { get { return lastTicked; } }

	public override int LastTickedAction
	{
		get { return (int)lastTickedAction; }
		// The setter also copies the id into lastTicked, so LastTicked follows whichever of action
		// or decorator was set last.
		set { lastTickedAction = (BLEnemy.ActionType)value; lastTicked = (int)lastTickedAction; }
	}

	public override int LastTickedDecorator
	{
		get { return (int)lastTickedDecorator; }
		// Same pattern as LastTickedAction, using the decorator enum.
		set { lastTickedDecorator = (BLEnemy.DecoratorType)value; lastTicked = (int)lastTickedDecorator; }
	}

	public override float LastTickTime { get { return lastTickTime; } }
	public override string Name { get { return "Enemy.AttackTarget"; } }
	public override string ToString() { return Name; }

	public override int ActiveComponent { get { return activeComponent; } }
	/// <summary>
	/// True while TickAgent is handling the first tick of an action, as passed in by Tick1 or
	/// Tick2.
	/// </summary>
	public override bool TickInit { get { return m_Init; } }

	public override bool DebugAvailable { get { return false; } }
	public override object AssetData { get { return null; } }
	public override object ActiveAssetComponent { get { return null; } }
	public override object ActiveReferenceTree { get { return null; } }

	/// <summary>
	/// Entry point for one tick of the sequence; the result comes straight from Tick0.
	/// </summary>
	public override BehaveResult Tick(IAgent agent, Tree sender, object data)
	{
		// When this tree is nested, the context comes from the outer tree that is doing the
		// ticking.
		activeContext = (BLEnemy.ContextType)sender.ActiveContext;
		lastTickTime = Resources.Time;
		BehaveResult result = Tick0(agent,sender,data);
		// Only the root tree resets itself after a finished run; a nested tree leaves the reset to
		// the tree that owns it, though Tick0 has already reset the sequence index by then.
		if (result != BehaveResult.Running && sender == this) Reset(agent, sender, data);
		return result;
	}

	/// <summary>
	/// Clears the recorded action, decorator and context, then resets the sequence and both
	/// actions.
	/// </summary>
	public override void Reset(IAgent agent, Tree sender, object data)
	{
		lastTickedAction = BLEnemy.ActionType.Unknown;
		lastTickedDecorator = BLEnemy.DecoratorType.Unknown;
		activeContext = BLEnemy.ContextType.Unknown;
		// Through Reset1 and Reset2 this calls ResetAgent for ids 7 and 8, even when an action
		// never started.
		Reset0(agent,sender,data);
	}

	/// <summary>
	/// Runs one action tick. It calls the init forward first when init is true; a Failure from it
	/// ends the tick without calling the tick forward. Otherwise the first non-null tick forward
	/// gives the result.
	/// </summary>
	public override BehaveResult TickAgent(IAgent agent, int id, bool init, Tree sender, string stringParameter, float floatParameter, object data)
	{
		activeID = id;
		m_Init = init;
	    // Ids other than 7 and 8, and ids with no tick forward bound, fall through to agent.Tick.
	    switch (id)
	    {
	        case 7:
    	        // The full-signature init forward takes priority; the short form, which receives
    	        // only the sender, is checked only when the full one is null.
    	        if (init)
    	        {
                    // An init result other than Failure is thrown away and the tick goes on.
                    if (AIFGoToAttackTarget != null) { if (AIFGoToAttackTarget(sender, stringParameter, floatParameter, agent, data) == BehaveResult.Failure) { activeID = -1; return BehaveResult.Failure; } }
                    else if (AIFSGoToAttackTarget != null) { if (AIFSGoToAttackTarget(sender) == BehaveResult.Failure) { activeID = -1; return BehaveResult.Failure; } }
                }
	            BehaveResult resultATF0;
                // Priority is full signature, then short, then property getter; the Set*Forward
                // methods keep only one of these non-null per id.
                if (ATFGoToAttackTarget != null) { resultATF0 = ATFGoToAttackTarget(sender, stringParameter, floatParameter, agent, data); activeID = -1; return resultATF0; }
                     else if (ATFSGoToAttackTarget != null) { resultATF0 = ATFSGoToAttackTarget(sender); activeID = -1; return resultATF0; }
                     else if (ATFPGoToAttackTarget != null) { resultATF0 = ATFPGoToAttackTarget(); activeID = -1; return resultATF0; }
                // Reached only when no tick forward is bound; if an init forward exists it has
                // already run, and agent.Tick then receives the same init flag.
                break;
    	    case 8:
    	        if (init)
    	        {
                    if (AIFShootAttackTarget != null) { if (AIFShootAttackTarget(sender, stringParameter, floatParameter, agent, data) == BehaveResult.Failure) { activeID = -1; return BehaveResult.Failure; } }
                    else if (AIFSShootAttackTarget != null) { if (AIFSShootAttackTarget(sender) == BehaveResult.Failure) { activeID = -1; return BehaveResult.Failure; } }
                }
	            BehaveResult resultATF1;
                if (ATFShootAttackTarget != null) { resultATF1 = ATFShootAttackTarget(sender, stringParameter, floatParameter, agent, data); activeID = -1; return resultATF1; }
                     else if (ATFSShootAttackTarget != null) { resultATF1 = ATFSShootAttackTarget(sender); activeID = -1; return resultATF1; }
                     else if (ATFPShootAttackTarget != null) { resultATF1 = ATFPShootAttackTarget(); activeID = -1; return resultATF1; }
                break;
	    }
	    // Fallback for unbound ids: the agent's own Tick handles the action, and it is told
	    // whether this is the first tick.
	    BehaveResult result = agent.Tick(sender, init);
		activeID = -1;
		return result;
	}

	/// <summary>
	/// Mirrors TickAgent for resets; the first non-null reset forward for the id is called,
	/// otherwise agent.Reset.
	/// </summary>
	public override void ResetAgent(IAgent agent, int id, Tree sender, string stringParameter, float floatParameter, object data)
	{
		activeID = id;
	    switch (id)
	    {
		    case 7:
                if (ARFGoToAttackTarget != null) { ARFGoToAttackTarget(sender, stringParameter, floatParameter, agent, data); activeID = -1; return; }
                     else if (ARFSGoToAttackTarget != null) { ARFSGoToAttackTarget(sender); activeID = -1; return; }
                     else if (ARFPGoToAttackTarget != null) { ARFPGoToAttackTarget(BehaveResult.Success); activeID = -1; return; }
                break;
    	    case 8:
                if (ARFShootAttackTarget != null) { ARFShootAttackTarget(sender, stringParameter, floatParameter, agent, data); activeID = -1; return; }
                     else if (ARFSShootAttackTarget != null) { ARFSShootAttackTarget(sender); activeID = -1; return; }
                     else if (ARFPShootAttackTarget != null) { ARFPShootAttackTarget(BehaveResult.Success); activeID = -1; return; }
                break;
	    }
	    // Also reached for ids other than 7 and 8.
	    agent.Reset(sender);
		activeID = -1;
	}

	Behave.Runtime.TickForward AIFGoToAttackTarget;
	Behave.Runtime.TickForwardShort AIFSGoToAttackTarget;
	Behave.Runtime.TickForward ATFGoToAttackTarget;
	Behave.Runtime.TickForwardShort ATFSGoToAttackTarget;
	/// <summary>
	/// Property getter form: called with no arguments and returns the result.
	/// </summary>
	Behave.Runtime.TickForwardProperty ATFPGoToAttackTarget;
	Behave.Runtime.ResetForward ARFGoToAttackTarget;
	Behave.Runtime.ResetForwardShort ARFSGoToAttackTarget;
	/// <summary>
	/// Property setter form: called with the value to store.
	/// </summary>
	Behave.Runtime.ResetForwardProperty ARFPGoToAttackTarget;
	Behave.Runtime.TickForward AIFShootAttackTarget;
	Behave.Runtime.TickForwardShort AIFSShootAttackTarget;
	Behave.Runtime.TickForward ATFShootAttackTarget;
	Behave.Runtime.TickForwardShort ATFSShootAttackTarget;
	Behave.Runtime.TickForwardProperty ATFPShootAttackTarget;
	Behave.Runtime.ResetForward ARFShootAttackTarget;
	Behave.Runtime.ResetForwardShort ARFSShootAttackTarget;
	Behave.Runtime.ResetForwardProperty ARFPShootAttackTarget;

	/// <summary>
	/// Binds the full-signature init forward. A non-null value clears the short form for the same
	/// id; passing null clears only this slot.
	/// </summary>
	public override void SetInitForward(int id, Behave.Runtime.TickForward init)
	{
	    switch (id)
	    {
    	    case 7:
    	        AIFGoToAttackTarget = init;
                if (init != null) AIFSGoToAttackTarget = null;
                break;
    	    case 8:
    	        AIFShootAttackTarget = init;
                if (init != null) AIFSShootAttackTarget = null;
                break;
    	    default:
    	        // Any other id is logged as an error with its action and decorator classification,
    	        // and nothing is stored.
    	        Resources.LogError("Unable to register init forward for ID " + id + " - IsAction: " + BLEnemy.IsAction(id) + ", IsDecorator: " + BLEnemy.IsDecorator(id) + ".");
                break;
	    }
	}

	/// <summary>
	/// Binds the full-signature tick forward; a non-null value clears the short and property forms
	/// so TickAgent sees only this one.
	/// </summary>
	public override void SetTickForward(int id, Behave.Runtime.TickForward tick)
	{
	    switch (id)
	    {
    	    case 7:
    	        ATFGoToAttackTarget = tick;
                if (tick != null) ATFSGoToAttackTarget = null;
                if (tick != null) ATFPGoToAttackTarget = null;
                break;
    	    case 8:
    	        ATFShootAttackTarget = tick;
                if (tick != null) ATFSShootAttackTarget = null;
                if (tick != null) ATFPShootAttackTarget = null;
                break;
    	    default:
    	        Resources.LogError("Unable to register tick forward for ID " + id + " - IsAction: " + BLEnemy.IsAction(id) + ", IsDecorator: " + BLEnemy.IsDecorator(id) + ".");
                break;
	    }
	}

	/// <summary>
	/// Binds the full-signature reset forward and clears the other two forms when non-null.
	/// </summary>
	public override void SetResetForward(int id, Behave.Runtime.ResetForward reset)
	{
	    switch (id)
	    {
    	    case 7:
    	        ARFGoToAttackTarget = reset;
                if (reset != null) ARFSGoToAttackTarget = null;
                if (reset != null) ARFPGoToAttackTarget = null;
                break;
    	    case 8:
    	        ARFShootAttackTarget = reset;
                if (reset != null) ARFSShootAttackTarget = null;
                if (reset != null) ARFPShootAttackTarget = null;
                break;
    	    default:
    	        Resources.LogError("Unable to register reset forward for ID " + id + " - IsAction: " + BLEnemy.IsAction(id) + ", IsDecorator: " + BLEnemy.IsDecorator(id) + ".");
                break;
	    }
	}

	/// <summary>
	/// Short-form counterpart of the init binding; a non-null value clears the full-signature slot.
	/// </summary>
	public override void SetInitForward(int id, Behave.Runtime.TickForwardShort init)
	{
	    switch (id)
	    {
    	    case 7:
    	        AIFSGoToAttackTarget = init;
                if (init != null) AIFGoToAttackTarget = null;
                break;
    	    case 8:
    	        AIFSShootAttackTarget = init;
                if (init != null) AIFShootAttackTarget = null;
                break;
    	    default:
    	        Resources.LogError("Unable to register init forward for ID " + id + " - IsAction: " + BLEnemy.IsAction(id) + ", IsDecorator: " + BLEnemy.IsDecorator(id) + ".");
                break;
	    }
	}

	/// <summary>
	/// Short-form tick binding; a non-null value clears the full and property forms.
	/// </summary>
	public override void SetTickForward(int id, Behave.Runtime.TickForwardShort tick)
	{
	    switch (id)
	    {
    	    case 7:
    	        ATFSGoToAttackTarget = tick;
                if (tick != null) ATFGoToAttackTarget = null;
                if (tick != null) ATFPGoToAttackTarget = null;
                break;
    	    case 8:
    	        ATFSShootAttackTarget = tick;
                if (tick != null) ATFShootAttackTarget = null;
                if (tick != null) ATFPShootAttackTarget = null;
                break;
    	    default:
    	        Resources.LogError("Unable to register tick forward for ID " + id + " - IsAction: " + BLEnemy.IsAction(id) + ", IsDecorator: " + BLEnemy.IsDecorator(id) + ".");
                break;
	    }
	}

	/// <summary>
	/// Short-form reset binding; a non-null value clears the full and property forms.
	/// </summary>
	public override void SetResetForward(int id, Behave.Runtime.ResetForwardShort reset)
	{
	    switch (id)
	    {
    	    case 7:
    	        ARFSGoToAttackTarget = reset;
                if (reset != null) ARFGoToAttackTarget = null;
                if (reset != null) ARFPGoToAttackTarget = null;
                break;
    	    case 8:
    	        ARFSShootAttackTarget = reset;
                if (reset != null) ARFShootAttackTarget = null;
                if (reset != null) ARFPShootAttackTarget = null;
                break;
    	    default:
    	        Resources.LogError("Unable to register reset forward for ID " + id + " - IsAction: " + BLEnemy.IsAction(id) + ", IsDecorator: " + BLEnemy.IsDecorator(id) + ".");
                break;
	    }
	}

	/// <summary>
	/// Binds a property getter as the tick forward; a non-null value clears the full and short
	/// forms.
	/// </summary>
	public override void SetTickForward(int id, Behave.Runtime.TickForwardProperty tick)
	{
	    switch (id)
	    {
    	    case 7:
    	        ATFPGoToAttackTarget = tick;
                if (tick != null) ATFGoToAttackTarget = null;
                if (tick != null) ATFSGoToAttackTarget = null;
                break;
    	    case 8:
    	        ATFPShootAttackTarget = tick;
                if (tick != null) ATFShootAttackTarget = null;
                if (tick != null) ATFSShootAttackTarget = null;
                break;
    	    default:
    	        Resources.LogError("Unable to register tick forward for ID " + id + " - IsAction: " + BLEnemy.IsAction(id) + ", IsDecorator: " + BLEnemy.IsDecorator(id) + ".");
                break;
	    }
	}

	/// <summary>
	/// Binds a property setter as the reset forward, clearing the full and short forms when
	/// non-null.
	/// </summary>
	public override void SetResetForward(int id, Behave.Runtime.ResetForwardProperty reset)
	{
	    switch (id)
	    {
    	    case 7:
    	        ARFPGoToAttackTarget = reset;
                if (reset != null) ARFGoToAttackTarget = null;
                if (reset != null) ARFSGoToAttackTarget = null;
                break;
    	    case 8:
    	        ARFPShootAttackTarget = reset;
                if (reset != null) ARFShootAttackTarget = null;
                if (reset != null) ARFSShootAttackTarget = null;
                break;
    	    default:
    	        Resources.LogError("Unable to register reset forward for ID " + id + " - IsAction: " + BLEnemy.IsAction(id) + ", IsDecorator: " + BLEnemy.IsDecorator(id) + ".");
                break;
	    }
	}

	/// <summary>
	/// Looks on the target's runtime type for public instance handlers named after each action and
	/// binds what it finds. A null target binds nothing and leaves existing forwards untouched.
	/// </summary>
	public override void ReflectForwards(object target)
	{
	    if (target != null)
	    {
	        System.Type type = target.GetType();
	        System.Reflection.MethodInfo initMethod, tickMethod, resetMethod;
	        System.Reflection.PropertyInfo propertyInfo;
	        // The IReset flags mark handlers found with only a Tree parameter, so they are bound
	        // as short forms; the Prop flags mark property accessors.
	        bool initIReset = false, tickIReset = false, resetIReset = false, tickProp = false, resetProp = false;

            // Handles GoToAttackTarget IAgents.
            initMethod = type.GetMethod("InitGoToAttackTargetAction", System.Reflection.BindingFlags.InvokeMethod | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public, null, new System.Type[]{typeof(Tree),typeof(string),typeof(float),typeof(IAgent),typeof(object)}, null);
            // A method with the right name and parameters but the wrong return type is treated as
            // absent, so the lookup falls through to the next form.
            if (initMethod == null || initMethod.ReturnType != typeof(BehaveResult)) initMethod = null;
            tickMethod = type.GetMethod("TickGoToAttackTargetAction", System.Reflection.BindingFlags.InvokeMethod | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public, null, new System.Type[]{typeof(Tree),typeof(string),typeof(float),typeof(IAgent),typeof(object)}, null);
            if (tickMethod == null || tickMethod.ReturnType != typeof(BehaveResult)) tickMethod = null;
            resetMethod = type.GetMethod("ResetGoToAttackTargetAction", System.Reflection.BindingFlags.InvokeMethod | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public, null, new System.Type[]{typeof(Tree),typeof(string),typeof(float),typeof(IAgent),typeof(object)}, null);
            if (resetMethod == null || resetMethod.ReturnType != typeof(void)) resetMethod = null;

            // Second attempt with a single Tree parameter, used only when the five-parameter
            // overload is absent or has the wrong return type.
            if (initMethod == null)
            {
                initMethod = type.GetMethod("InitGoToAttackTargetAction", System.Reflection.BindingFlags.InvokeMethod | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public, null, new System.Type[]{typeof(Tree)}, null);
                if (initMethod == null || initMethod.ReturnType != typeof(BehaveResult)) initMethod = null;
                initIReset = initMethod != null;
            }
            if (tickMethod == null)
            {
                tickMethod = type.GetMethod("TickGoToAttackTargetAction", System.Reflection.BindingFlags.InvokeMethod | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public, null, new System.Type[]{typeof(Tree)}, null);
                if (tickMethod == null || tickMethod.ReturnType != typeof(BehaveResult)) tickMethod = null;
                tickIReset = tickMethod != null;
            }
            if (resetMethod == null)
            {
                resetMethod = type.GetMethod("ResetGoToAttackTargetAction", System.Reflection.BindingFlags.InvokeMethod | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public, null, new System.Type[]{typeof(Tree)}, null);
                if (resetMethod == null || resetMethod.ReturnType != typeof(void)) resetMethod = null;
                resetIReset = resetMethod != null;
            }
            // Looks for a public BehaveResult property with no index parameters, for example
            // GoToAttackTargetAction.
            propertyInfo = type.GetProperty("GoToAttackTargetAction", System.Reflection.BindingFlags.InvokeMethod | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public, null, typeof(BehaveResult), new System.Type[0], null);
            if (propertyInfo != null)
            {
                // The getter stands in for the tick handler only when no tick method was found.
                // For example, an agent with only the property gets tickProp true and the getter
                // bound as TickForwardProperty.
                if (tickMethod == null) { tickMethod = propertyInfo.GetGetMethod(); tickProp = true; }
                // If the property has no public setter, GetSetMethod gives null and no reset
                // forward is bound, even though resetProp is set.
                if (resetMethod == null) { resetMethod = propertyInfo.GetSetMethod(); resetProp = true; }
            }

            // An init handler can only be a method; the property route supplies only tick and
            // reset.
            if (initMethod != null)
            {
                if (initIReset) SetInitForward(7, (Behave.Runtime.TickForwardShort)System.Delegate.CreateDelegate(typeof(Behave.Runtime.TickForwardShort), target, initMethod));
                     else SetInitForward(7, (Behave.Runtime.TickForward)System.Delegate.CreateDelegate(typeof(Behave.Runtime.TickForward), target, initMethod));
            }
            // Order of checks matches how tickMethod was found: property, then short, then full.
            if (tickMethod != null)
            {
                if (tickProp) SetTickForward(7, (Behave.Runtime.TickForwardProperty)System.Delegate.CreateDelegate(typeof(Behave.Runtime.TickForwardProperty), target, tickMethod));
                     else if (tickIReset) SetTickForward(7, (Behave.Runtime.TickForwardShort)System.Delegate.CreateDelegate(typeof(Behave.Runtime.TickForwardShort), target, tickMethod));
                     else SetTickForward(7, (Behave.Runtime.TickForward)System.Delegate.CreateDelegate(typeof(Behave.Runtime.TickForward), target, tickMethod));
            }
            if (resetMethod != null)
            {
                // Delegate.CreateDelegate binds the handler to this target instance; it throws if
                // the method does not fit the delegate type.
                if (resetProp) SetResetForward(7, (Behave.Runtime.ResetForwardProperty)System.Delegate.CreateDelegate(typeof(Behave.Runtime.ResetForwardProperty), target, resetMethod));
                     else if (resetIReset) SetResetForward(7, (Behave.Runtime.ResetForwardShort)System.Delegate.CreateDelegate(typeof(Behave.Runtime.ResetForwardShort), target, resetMethod));
                     else SetResetForward(7, (Behave.Runtime.ResetForward)System.Delegate.CreateDelegate(typeof(Behave.Runtime.ResetForward), target, resetMethod));
            }

            // The flags must be cleared before the next action, otherwise a short or property
            // match for id 7 would make id 8's full methods be bound as the wrong delegate type.
            initIReset = false; tickIReset = false; resetIReset = false; tickProp = false; resetProp = false;

            // Handles ShootAttackTarget IAgents.
            initMethod = type.GetMethod("InitShootAttackTargetAction", System.Reflection.BindingFlags.InvokeMethod | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public, null, new System.Type[]{typeof(Tree),typeof(string),typeof(float),typeof(IAgent),typeof(object)}, null);
            if (initMethod == null || initMethod.ReturnType != typeof(BehaveResult)) initMethod = null;
            tickMethod = type.GetMethod("TickShootAttackTargetAction", System.Reflection.BindingFlags.InvokeMethod | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public, null, new System.Type[]{typeof(Tree),typeof(string),typeof(float),typeof(IAgent),typeof(object)}, null);
            if (tickMethod == null || tickMethod.ReturnType != typeof(BehaveResult)) tickMethod = null;
            resetMethod = type.GetMethod("ResetShootAttackTargetAction", System.Reflection.BindingFlags.InvokeMethod | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public, null, new System.Type[]{typeof(Tree),typeof(string),typeof(float),typeof(IAgent),typeof(object)}, null);
            if (resetMethod == null || resetMethod.ReturnType != typeof(void)) resetMethod = null;

            if (initMethod == null)
            {
                initMethod = type.GetMethod("InitShootAttackTargetAction", System.Reflection.BindingFlags.InvokeMethod | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public, null, new System.Type[]{typeof(Tree)}, null);
                if (initMethod == null || initMethod.ReturnType != typeof(BehaveResult)) initMethod = null;
                initIReset = initMethod != null;
            }
            if (tickMethod == null)
            {
                tickMethod = type.GetMethod("TickShootAttackTargetAction", System.Reflection.BindingFlags.InvokeMethod | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public, null, new System.Type[]{typeof(Tree)}, null);
                if (tickMethod == null || tickMethod.ReturnType != typeof(BehaveResult)) tickMethod = null;
                tickIReset = tickMethod != null;
            }
            if (resetMethod == null)
            {
                resetMethod = type.GetMethod("ResetShootAttackTargetAction", System.Reflection.BindingFlags.InvokeMethod | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public, null, new System.Type[]{typeof(Tree)}, null);
                if (resetMethod == null || resetMethod.ReturnType != typeof(void)) resetMethod = null;
                resetIReset = resetMethod != null;
            }
            // Property fallback for id 8, used only for the tick or reset handlers that were not
            // found as methods.
            propertyInfo = type.GetProperty("ShootAttackTargetAction", System.Reflection.BindingFlags.InvokeMethod | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public, null, typeof(BehaveResult), new System.Type[0], null);
            if (propertyInfo != null)
            {
                if (tickMethod == null) { tickMethod = propertyInfo.GetGetMethod(); tickProp = true; }
                if (resetMethod == null) { resetMethod = propertyInfo.GetSetMethod(); resetProp = true; }
            }

            // Binding goes through the same Set*Forward methods, so the other forms for id 8 are
            // cleared.
            if (initMethod != null)
            {
                if (initIReset) SetInitForward(8, (Behave.Runtime.TickForwardShort)System.Delegate.CreateDelegate(typeof(Behave.Runtime.TickForwardShort), target, initMethod));
                     else SetInitForward(8, (Behave.Runtime.TickForward)System.Delegate.CreateDelegate(typeof(Behave.Runtime.TickForward), target, initMethod));
            }
            if (tickMethod != null)
            {
                if (tickProp) SetTickForward(8, (Behave.Runtime.TickForwardProperty)System.Delegate.CreateDelegate(typeof(Behave.Runtime.TickForwardProperty), target, tickMethod));
                     else if (tickIReset) SetTickForward(8, (Behave.Runtime.TickForwardShort)System.Delegate.CreateDelegate(typeof(Behave.Runtime.TickForwardShort), target, tickMethod));
                     else SetTickForward(8, (Behave.Runtime.TickForward)System.Delegate.CreateDelegate(typeof(Behave.Runtime.TickForward), target, tickMethod));
            }
            if (resetMethod != null)
            {
                if (resetProp) SetResetForward(8, (Behave.Runtime.ResetForwardProperty)System.Delegate.CreateDelegate(typeof(Behave.Runtime.ResetForwardProperty), target, resetMethod));
                     else if (resetIReset) SetResetForward(8, (Behave.Runtime.ResetForwardShort)System.Delegate.CreateDelegate(typeof(Behave.Runtime.ResetForwardShort), target, resetMethod));
                     else SetResetForward(8, (Behave.Runtime.ResetForward)System.Delegate.CreateDelegate(typeof(Behave.Runtime.ResetForward), target, resetMethod));
            }
		}
	}

	/// <summary>
	/// Unbinds every handler for both actions, so TickAgent and ResetAgent fall back to the agent's
	/// own Tick and Reset.
	/// </summary>
	public override void ResetForwards()
	{
		AIFGoToAttackTarget = null;
		AIFSGoToAttackTarget = null;
		ATFGoToAttackTarget = null;
		ATFSGoToAttackTarget = null;
		ATFPGoToAttackTarget = null;
		ARFGoToAttackTarget = null;
		ARFSGoToAttackTarget = null;
		ARFPGoToAttackTarget = null;
		AIFShootAttackTarget = null;
		AIFSShootAttackTarget = null;
		ATFShootAttackTarget = null;
		ATFSShootAttackTarget = null;
		ATFPShootAttackTarget = null;
		ARFShootAttackTarget = null;
		ARFSShootAttackTarget = null;
		ARFPShootAttackTarget = null;
	}

	/// <summary>
	/// Index of the running child in the sequence: 0 for action 7, 1 for action 8.
	/// </summary>
	int idx0 = 0;
	/// <summary>
	/// Sequence node. A child's Success moves idx0 forward but returns Running, so the next child
	/// runs on the next tick. For example, action 7 succeeding on tick one and action 8 on tick two
	/// gives Running then Success.
	/// </summary>
	private BehaveResult Tick0(IAgent agent, Tree sender, object data)
	{
		BehaveResult result;
		switch (idx0)
		{
			case 0:
				result = Tick1(agent, sender, data);
				break;
			case 1:
				result = Tick2(agent, sender, data);
				break;
			default:
				// An index past both children is treated as a finished sequence: it is reset and
				// Success is returned without ticking anything.
				Reset0(agent, sender, data);
				return BehaveResult.Success;
		}
		switch (result)
		{
			case BehaveResult.Success:
				idx0 += 1;
				// After the second child succeeds idx0 is 2; the sequence resets to 0 before
				// returning, so the next Tick starts again from action 7.
				if (idx0 >= 2) { Reset0(agent, sender, data); return BehaveResult.Success; }
				return BehaveResult.Running;
			// Any child Failure fails the whole sequence and resets it, so a later tick starts
			// again from action 7.
			case BehaveResult.Failure:
				Reset0(agent, sender, data);
				return BehaveResult.Failure;
			default:
				return BehaveResult.Running;
		}
	}
	/// <summary>
	/// Sets the index back to the first child and resets both actions; Reset1 and Reset2 each call
	/// ResetAgent.
	/// </summary>
	private void Reset0(IAgent agent, Tree sender, object data)
	{
		idx0 = 0;
		// When a child has just finished, its own Reset already ran, so its reset handler is
		// called a second time here.
		Reset1(agent, sender, data);
		Reset2(agent, sender, data);
	}

	/// <summary>
	/// True until action 7 returns Running, so only the first tick of each run of the action is an
	/// init tick.
	/// </summary>
	bool init1 = true;
	private BehaveResult Tick1(IAgent agent, Tree sender, object data)
	{
		// The call goes through the sender, so an outer tree's bindings handle the action when
		// this tree is nested.
		BehaveResult result = sender.TickAgent(agent, 7, init1, sender, string.Empty, 0f, data);
		sender.LastTickedAction = 7;
		// Running clears the flag; Success or Failure sets it, so the next attempt starts with
		// init again.
		init1 = result == BehaveResult.Running ? false : true;
		// A finished action is reset right away, which calls ResetAgent for id 7 before the result
		// is passed up.
		if (result == BehaveResult.Success) { Reset1(agent, sender, data); return BehaveResult.Success; }
		if (result == BehaveResult.Failure) { Reset1(agent, sender, data); return BehaveResult.Failure; }
		return BehaveResult.Running;
	}
	/// <summary>
	/// Puts the init flag back and lets the sender reset action 7.
	/// </summary>
	private void Reset1(IAgent agent, Tree sender, object data)
	{
		init1 = true;
		sender.ResetAgent(agent, 7, sender, string.Empty, 0f, data);
	}

	/// <summary>
	/// Init flag for action 8, following the same rules as init1.
	/// </summary>
	bool init2 = true;
	private BehaveResult Tick2(IAgent agent, Tree sender, object data)
	{
		BehaveResult result = sender.TickAgent(agent, 8, init2, sender, string.Empty, 0f, data);
		sender.LastTickedAction = 8;
		// Same init handling as Tick1, applied to action 8.
		init2 = result == BehaveResult.Running ? false : true;
		if (result == BehaveResult.Success) { Reset2(agent, sender, data); return BehaveResult.Success; }
		if (result == BehaveResult.Failure) { Reset2(agent, sender, data); return BehaveResult.Failure; }
		return BehaveResult.Running;
	}
	/// <summary>
	/// Reset counterpart for action 8, called both when the action finishes and when the whole
	/// sequence resets.
	/// </summary>
	private void Reset2(IAgent agent, Tree sender, object data)
	{
		init2 = true;
		sender.ResetAgent(agent, 8, sender, string.Empty, 0f, data);
	}
}
