/*
 * Runs a fixed three-step behaviour tree named "Cinematics.WarInterogation": it plays an audio
 * action, then a dialog action, then a scene-ending action, and moves to the next step only when
 * the current one succeeds. Tick drives the private Tick0 to Tick3 and Reset0 to Reset3 node
 * methods, which hand each action to sender.TickAgent and sender.ResetAgent by integer action ID.
 * TickAgent and ResetAgent pass an ID to a registered delegate in full, short or property form, or
 * else to the agent's own Tick and Reset. The delegates come from the Set*Forward methods or from
 * ReflectForwards, which finds public members on a target object by name.
 */
using System;
using System.Reflection;
using Behave.Runtime;
using ContextType = BLRealTimeCinemasLibrary.ContextType;
using ActionType = BLRealTimeCinemasLibrary.ActionType;
using DecoratorType = BLRealTimeCinemasLibrary.DecoratorType;

public class BTRealTimeCinemasLibraryC0T10 : Tree
{
	/// <summary>
	/// Set from Resources.Time at the start of every Tick call and exposed through LastTickTime.
	/// </summary>
	private float lastTickTime;
	/// <summary>
	/// Holds the integer of whichever was assigned last, LastTickedAction or LastTickedDecorator,
	/// since both setters overwrite it.
	/// </summary>
	private int lastTicked;
	
	/// <summary>
	/// Init(agent) runs before reflection, so delegates found on the agent are registered after
	/// that setup. Pass reflectAgent false to register forwards by hand through the Set*Forward
	/// overloads instead.
	/// </summary>
	internal BTRealTimeCinemasLibraryC0T10(IAgent agent, bool reflectAgent)
	{
		Resources.Log("AngryAnt Behave version 1.3 loading WarInterogation...");
		Init(agent);
		
		if (reflectAgent)
			ReflectForwards(agent);
	}
	
	/// <summary>
	/// Same as the two-argument constructor with reflection on, so the agent's matching public
	/// methods and properties become the action forwards.
	/// </summary>
	internal BTRealTimeCinemasLibraryC0T10(IAgent agent) : this(agent, true)
	{
		
	}
	
	#region Private members
	/// <summary>
	/// The three action IDs used as switch keys in TickAgent, ResetAgent and every Set*Forward
	/// method; any other ID reaches the default branch there.
	/// </summary>
	private const int StartDialogID = 2;
	private const int EndSceneID = 6;
	private const int PlayAudioID = 9;
	
	/// <summary>
	/// Init flag from the latest TickAgent call, exposed as TickInit.
	/// </summary>
	private bool m_Init = false;
	
	/// <summary>
	/// Forward slots per action. AIF/AIFS are init forwards (full or short signature),
	/// ATF/ATFS/ATFP are tick forwards (full, short, or property getter), and ARF/ARFS/ARFP are
	/// reset forwards in the same three forms. A non-null assignment through a setter clears the
	/// other forms in that slot group, so the order of checks in TickAgent only matters after nulls
	/// are assigned.
	/// </summary>
	private TickForward AIFStartDialog = null;
	private TickForwardShort AIFSStartDialog = null;

	private TickForward ATFStartDialog = null;
	private TickForwardShort ATFSStartDialog = null;
	private TickForwardProperty ATFPStartDialog = null;

	private ResetForward ARFStartDialog = null;
	private ResetForwardShort ARFSStartDialog = null;
	private ResetForwardProperty ARFPStartDialog = null;

	private TickForward AIFEndScene = null;
	private TickForwardShort AIFSEndScene = null;

	private TickForward ATFEndScene = null;
	private TickForwardShort ATFSEndScene = null;
	private TickForwardProperty ATFPEndScene = null;

	private ResetForward ARFEndScene = null;
	private ResetForwardShort ARFSEndScene = null;
	private ResetForwardProperty ARFPEndScene = null;

	private TickForward AIFPlayAudio = null;
	private TickForwardShort AIFSPlayAudio = null;

	private TickForward ATFPlayAudio = null;
	private TickForwardShort ATFSPlayAudio = null;
	private TickForwardProperty ATFPPlayAudio = null;

	private ResetForward ARFPlayAudio = null;
	private ResetForwardShort ARFSPlayAudio = null;
	private ResetForwardProperty ARFPPlayAudio = null;
	
	/// <summary>
	/// Only read through ActiveComponent in this class.
	/// </summary>
	private int activeComponent = -1;
	/// <summary>
	/// Set to the ID being dispatched for the duration of a TickAgent or ResetAgent call, and put
	/// back to -1 on every return path, so it reads -1 between calls.
	/// </summary>
	private int activeID = -1;
	/// <summary>
	/// Copied from the sender on each Tick and cleared to Unknown by Reset.
	/// </summary>
	private ContextType activeContext = ContextType.Unknown;
	private ActionType lastTickedAction = ActionType.Unknown;
	private DecoratorType lastTickedDecorator = DecoratorType.Unknown;
	
	/// <summary>
	/// Per-action "first tick" flags for the PlayAudio (init3), StartDialog (init1) and EndScene
	/// (init2) nodes. They start true, become false while the action returns Running so its init
	/// forward runs only once per run, and go back to true in the matching ResetN.
	/// </summary>
	private bool
		init1 = true,
		init2 = true,
		init3 = true;
	#endregion
	
	#region Tree forward definitions
	/// <summary>
	/// Builds the tree without calling Init or registering any forwards; it only writes the load
	/// message.
	/// </summary>
	internal BTRealTimeCinemasLibraryC0T10()
	{
		Resources.Log("AngryAnt Behave version 1.3 loading WarInterogation...");
	}
	#endregion
	
	#region Tree interface implementation
	public override int ActiveContext { get { return (int) activeContext; } }
	/// <summary>
	/// Constant tick rate reported to the runtime; this class does not itself schedule ticks with
	/// it.
	/// </summary>
	public override float Frequency
	{
		get { return 5.0F; }
	}
	
	public override int ActiveID	
	{
		get { return activeID; }
	}
	
	public override int LastTicked
	{
		get { return lastTicked; }
	}
	
	/// <summary>
	/// The setter also copies the value into lastTicked, so LastTicked follows the latest action or
	/// decorator assignment.
	/// </summary>
	public override int LastTickedAction
	{
		get { return (int) lastTickedAction; }
		set
		{
			lastTickedAction = (ActionType) value;
			lastTicked = (int) lastTickedAction;
		}
	}

	public override int LastTickedDecorator
	{
		get { return (int) lastTickedDecorator; }
		set
		{
			// As with actions, this overwrites lastTicked, replacing any action value stored
			// there.
			lastTickedDecorator = (DecoratorType) value;
			lastTicked = (int) lastTickedDecorator;
		}
	}
	
	public override float LastTickTime { get { return lastTickTime; } }
		
	public override string Name { get { return "Cinematics.WarInterogation"; } }
	public override string ToString() { return "Cinematics.WarInterogation"; }

	public override int ActiveComponent { get { return activeComponent; } }
	/// <summary>
	/// Reports the init flag passed to the most recent TickAgent call, including during a forward's
	/// execution.
	/// </summary>
	public override bool TickInit { get { return m_Init; } }
	public override bool DebugAvailable { get { return false; } }
	public override object AssetData { get { return null; } }
	public override object ActiveAssetComponent { get { return null; } }
	public override object ActiveReferenceTree { get { return null; } }
	
	/// <summary>
	/// Entry point for one tick. It records the sender's context and the tick time, runs the root
	/// sequence, and fully resets only when the sequence has finished and this tree is its own
	/// sender. When another tree ticks this one, that tree's own Reset logic is left to handle
	/// cleanup.
	/// </summary>
	public override BehaveResult Tick(IAgent agent, Tree sender, object data)
	{
		activeContext = (ContextType) sender.ActiveContext;
		lastTickTime = Resources.Time;
		
		BehaveResult result = Tick0(agent, sender, data);
		// Tick0 already calls Reset0 on Success or Failure; Reset additionally clears the
		// last-ticked action, decorator and context that Tick0 leaves set.
		if (result != BehaveResult.Running && sender == this)
			Reset(agent, sender, data);
		
		return result;
	}
	
	/// <summary>
	/// Clears the tracking fields and then rewinds the root sequence, which also calls ResetAgent
	/// for all three actions.
	/// </summary>
	public override void Reset(IAgent agent, Tree sender, object data)
	{
		lastTickedAction = ActionType.Unknown;
		lastTickedDecorator = DecoratorType.Unknown;
		activeContext = ContextType.Unknown;
		Reset0(agent, sender, data);
	}
	
	/// <summary>
	/// Dispatches one action tick by ID. When init is true, an init forward runs first, and a
	/// Failure from it ends the call with Failure before any tick forward runs. Then the first
	/// non-null tick forward is used, in this order: full, short, property getter. Its result is
	/// returned as is. An ID with no tick forward, including an unknown ID, falls through to
	/// agent.Tick. That happens even if an init forward just ran.
	/// </summary>
	public override BehaveResult TickAgent(IAgent agent, int id, bool init, Tree sender, string stringParameter, float floatParameter, object data)
	{
		activeID = id;
		// Stored before dispatch so TickInit is correct while a forward executes.
		m_Init = init;
		
		switch (id)
		{
		case StartDialogID:
			if (init)
			{
				// The full-signature init forward takes priority over the short one. Any result
				// other than Failure, Running included, lets the tick proceed.
				if (AIFStartDialog != null)
				{
					if (AIFStartDialog(sender, stringParameter,
							floatParameter, agent, data) == BehaveResult.Failure)
					{
						activeID = -1;
						return BehaveResult.Failure;
					}
				}
				else if (AIFSStartDialog != null)
				{
					if (AIFSStartDialog(sender) == BehaveResult.Failure)
					{
						activeID = -1;
						return BehaveResult.Failure;
					}
				}
			}
			
			if (ATFStartDialog != null)
			{
				BehaveResult result = ATFStartDialog(sender, stringParameter,
					floatParameter, agent, data);
				
				activeID = -1;
				return result;
			}
			else if (ATFSStartDialog != null)
			{
				BehaveResult result = ATFSStartDialog(sender);
				
				activeID = -1;
				return result;
			}
			else if (ATFPStartDialog != null)
			{
				// Property form: this calls the getter of a BehaveResult property, so it receives
				// no parameters.
				BehaveResult result = ATFPStartDialog();
				
				activeID = -1;
				return result;
			}
			// Reached only when no tick forward is registered for StartDialog; control then goes
			// to agent.Tick below.
			break;
			
		// Same structure as StartDialog, using the EndScene slots.
		case EndSceneID:
			if (init)
			{
				if (AIFEndScene != null)
				{
					if (AIFEndScene(sender, stringParameter,
							floatParameter, agent, data) == BehaveResult.Failure)
					{
						activeID = -1;
						return BehaveResult.Failure;
					}
				}
				else if (AIFSEndScene != null)
				{
					if (AIFSEndScene(sender) == BehaveResult.Failure)
					{
						activeID = -1;
						return BehaveResult.Failure;
					}
				}
			}
			
			if (ATFEndScene != null)
			{
				BehaveResult result = ATFEndScene(sender, stringParameter,
					floatParameter, agent, data);
				
				activeID = -1;
				return result;
			}
			else if (ATFSEndScene != null)
			{
				BehaveResult result = ATFSEndScene(sender);
				
				activeID = -1;
				return result;
			}
			else if (ATFPEndScene != null)
			{
				BehaveResult result = ATFPEndScene();
				
				activeID = -1;
				return result;
			}
			break;
			
		// Same structure as StartDialog, using the PlayAudio slots.
		case PlayAudioID:
			if (init)
			{
				if (AIFPlayAudio != null)
				{
					if (AIFPlayAudio(sender, stringParameter,
							floatParameter, agent, data) == BehaveResult.Failure)
					{
						activeID = -1;
						return BehaveResult.Failure;
					}
				}
				else if (AIFSPlayAudio != null)
				{
					if (AIFSPlayAudio(sender) == BehaveResult.Failure)
					{
						activeID = -1;
						return BehaveResult.Failure;
					}
				}
			}
			
			if (ATFPlayAudio != null)
			{
				BehaveResult result = ATFPlayAudio(sender, stringParameter,
					floatParameter, agent, data);
				
				activeID = -1;
				return result;
			}
			else if (ATFSPlayAudio != null)
			{
				BehaveResult result = ATFSPlayAudio(sender);
				
				activeID = -1;
				return result;
			}
			else if (ATFPPlayAudio != null)
			{
				BehaveResult result = ATFPPlayAudio();
				
				activeID = -1;
				return result;
			}
			break;
		}
		
		// Fallback for IDs without a tick forward. The agent is told whether this is the first
		// tick of the action run.
		BehaveResult result0 = agent.Tick(sender, init);
		activeID = -1;
		
		return result0;
	}
	
	/// <summary>
	/// Resets one action by ID. It calls the first non-null reset forward in the order full, short,
	/// property setter, or agent.Reset if there is none or the ID is unknown. Reset0 calls this for
	/// every action on each rewind, so reset forwards also fire for actions that never ticked in
	/// that run.
	/// </summary>
	public override void ResetAgent(IAgent agent, int id, Tree sender, string stringParameter, float floatParameter, object data)
	{
		activeID = id;
		
		switch (id)
		{
		case StartDialogID:
			if (ARFStartDialog != null)
			{
				ARFStartDialog(sender, stringParameter, floatParameter, agent, data);
				activeID = -1;
				return;
			}
			else if (ARFSStartDialog != null)
			{
				ARFSStartDialog(sender);
				activeID = -1;
				return;
			}
			else if (ARFPStartDialog != null)
			{
				// Property form: this assigns BehaveResult.Success through the property's setter.
				ARFPStartDialog(BehaveResult.Success);
				activeID = -1;
				return;
			}
			break;
			
		case EndSceneID:
			if (ARFEndScene != null)
			{
				ARFEndScene(sender, stringParameter, floatParameter, agent, data);
				activeID = -1;
				return;
			}
			else if (ARFSEndScene != null)
			{
				ARFSEndScene(sender);
				activeID = -1;
				return;
			}
			else if (ARFPEndScene != null)
			{
				ARFPEndScene(BehaveResult.Success);
				activeID = -1;
				return;
			}
			break;
			
		case PlayAudioID:
			if (ARFPlayAudio != null)
			{
				ARFPlayAudio(sender, stringParameter, floatParameter, agent, data);
				activeID = -1;
				return;
			}
			else if (ARFSPlayAudio != null)
			{
				ARFSPlayAudio(sender);
				activeID = -1;
				return;
			}
			else if (ARFPPlayAudio != null)
			{
				ARFPPlayAudio(BehaveResult.Success);
				activeID = -1;
				return;
			}
			break;
		}
		
		// Fallback when no reset forward matched the ID.
		agent.Reset(sender);
		activeID = -1;
	}
	
	/// <summary>
	/// Registers the full-signature init forward for an action. A non-null value clears the short
	/// form; passing null clears only the full form and leaves a short one in place. Unknown IDs
	/// are logged as an error and ignored.
	/// </summary>
	public override void SetInitForward(int id, TickForward init)
	{
		switch (id)
		{
		case StartDialogID:
			AIFStartDialog = init;
			if (init != null) AIFSStartDialog = null;
			break;
			
		case EndSceneID:
			AIFEndScene = init;
			if (init != null) AIFSEndScene = null;
			break;
			
		case PlayAudioID:
			AIFPlayAudio = init;
			if (init != null) AIFSPlayAudio = null;
			break;
			
		default:
			Resources.LogError("Unable to register init forward for ID " + id +
				" - IsAction: " + BLRealTimeCinemasLibrary.IsAction(id) + ", IsDecorator: " + BLRealTimeCinemasLibrary.IsDecorator(id) + ".");
			break;
		}
	}
	
	/// <summary>
	/// Registers the full-signature tick forward. A non-null value clears the short and property
	/// forms so that TickAgent uses it; null only empties this form.
	/// </summary>
	public override void SetTickForward(int id, TickForward tick)
	{
		switch (id)
		{
		case StartDialogID:
			ATFStartDialog = tick;
			if (tick != null) ATFSStartDialog = null;
			if (tick != null) ATFPStartDialog = null;
			break;
			
		case EndSceneID:
			ATFEndScene = tick;
			if (tick != null) ATFSEndScene = null;
			if (tick != null) ATFPEndScene = null;
			break;
			
		case PlayAudioID:
			ATFPlayAudio = tick;
			if (tick != null) ATFSPlayAudio = null;
			if (tick != null) ATFPPlayAudio = null;
			break;
			
		default:
			Resources.LogError("Unable to register tick forward for ID " + id +
				" - IsAction: " + BLRealTimeCinemasLibrary.IsAction(id) + ", IsDecorator: " + BLRealTimeCinemasLibrary.IsDecorator(id) + ".");
			break;
		}
	}

	/// <summary>
	/// Registers the full-signature reset forward, clearing the short and property forms when
	/// non-null.
	/// </summary>
	public override void SetResetForward(int id, ResetForward reset)
	{
		switch (id)
		{
		case StartDialogID:
			ARFStartDialog = reset;
			if (reset != null) ARFSStartDialog = null;
			if (reset != null) ARFPStartDialog = null;
			break;
			
		case EndSceneID:
			ARFEndScene = reset;
			if (reset != null) ARFSEndScene = null;
			if (reset != null) ARFPEndScene = null;
			break;
			
		case PlayAudioID:
			ARFPlayAudio = reset;
			if (reset != null) ARFSPlayAudio = null;
			if (reset != null) ARFPPlayAudio = null;
			break;
			
		default:
			Resources.LogError("Unable to register reset forward for ID " + id +
				" - IsAction: " + BLRealTimeCinemasLibrary.IsAction(id) + ", IsDecorator: " + BLRealTimeCinemasLibrary.IsDecorator(id) + ".");
			break;
		}
	}

	/// <summary>
	/// Short-signature counterpart of the init setter above; a non-null value clears the full form.
	/// </summary>
	public override void SetInitForward(int id, TickForwardShort init)
	{
		switch (id)
		{
		case StartDialogID:
			AIFSStartDialog = init;
			if (init != null) AIFStartDialog = null;
			break;
			
		case EndSceneID:
			AIFSEndScene = init;
			if (init != null) AIFEndScene = null;
			break;
			
		case PlayAudioID:
			AIFSPlayAudio = init;
			if (init != null) AIFPlayAudio = null;
			break;
			
		default:
			Resources.LogError("Unable to register init forward for ID " + id +
				" - IsAction: " + BLRealTimeCinemasLibrary.IsAction(id) + ", IsDecorator: " + BLRealTimeCinemasLibrary.IsDecorator(id) + ".");
			break;
		}
	}
	
	/// <summary>
	/// Short-signature tick forward; a non-null value clears the full and property forms. Unknown
	/// IDs are logged as an error.
	/// </summary>
	public override void SetTickForward(int id, TickForwardShort tick)
	{
		switch (id)
		{
		case StartDialogID:
			ATFSStartDialog = tick;
			if (tick != null) ATFStartDialog = null;
			if (tick != null) ATFPStartDialog = null;
			break;
			
		case EndSceneID:
			ATFSEndScene = tick;
			if (tick != null) ATFEndScene = null;
			if (tick != null) ATFPEndScene = null;
			break;
			
		case PlayAudioID:
			ATFSPlayAudio = tick;
			if (tick != null) ATFPlayAudio = null;
			if (tick != null) ATFPPlayAudio = null;
			break;
			
		default:
			Resources.LogError("Unable to register tick forward for ID " + id +
				" - IsAction: " + BLRealTimeCinemasLibrary.IsAction(id) + ", IsDecorator: " + BLRealTimeCinemasLibrary.IsDecorator(id) + ".");
			break;
		}
	}

	/// <summary>
	/// Short-signature reset forward; a non-null value clears the full and property forms.
	/// </summary>
	public override void SetResetForward(int id, ResetForwardShort reset)
	{
		switch (id)
		{
		case StartDialogID:
			ARFSStartDialog = reset;
			if (reset != null) ARFStartDialog = null;
			if (reset != null) ARFPStartDialog = null;
			break;
			
		case EndSceneID:
			ARFSEndScene = reset;
			if (reset != null) ARFEndScene = null;
			if (reset != null) ARFPEndScene = null;
			break;
			
		case PlayAudioID:
			ARFSPlayAudio = reset;
			if (reset != null) ARFPlayAudio = null;
			if (reset != null) ARFPPlayAudio = null;
			break;
			
		default:
			Resources.LogError("Unable to register reset forward for ID " + id +
				" - IsAction: " + BLRealTimeCinemasLibrary.IsAction(id) + ", IsDecorator: " + BLRealTimeCinemasLibrary.IsDecorator(id) + ".");
			break;
		}
	}

	/// <summary>
	/// Property-getter tick forward; a non-null value clears the full and short forms, since
	/// TickAgent checks those first.
	/// </summary>
	public override void SetTickForward(int id, TickForwardProperty tick)
	{
		switch (id)
		{
		case StartDialogID:
			ATFPStartDialog = tick;
			if (tick != null) ATFStartDialog = null;
			if (tick != null) ATFSStartDialog = null;
			break;
			
		case EndSceneID:
			ATFPEndScene = tick;
			if (tick != null) ATFEndScene = null;
			if (tick != null) ATFSEndScene = null;
			break;
			
		case PlayAudioID:
			ATFPPlayAudio = tick;
			if (tick != null) ATFPlayAudio = null;
			if (tick != null) ATFSPlayAudio = null;
			break;
			
		default:
			Resources.LogError("Unable to register tick forward for ID " + id +
				" - IsAction: " + BLRealTimeCinemasLibrary.IsAction(id) + ", IsDecorator: " + BLRealTimeCinemasLibrary.IsDecorator(id) + ".");
			break;
		}
	}

	/// <summary>
	/// Property-setter reset forward; a non-null value clears the full and short forms, since
	/// ResetAgent checks those first.
	/// </summary>
	public override void SetResetForward(int id, ResetForwardProperty reset)
	{
		switch (id)
		{
		case StartDialogID:
			ARFPStartDialog = reset;
			if (reset != null) ARFStartDialog = null;
			if (reset != null) ARFSStartDialog = null;
			break;
			
		case EndSceneID:
			ARFPEndScene = reset;
			if (reset != null) ARFEndScene = null;
			if (reset != null) ARFSEndScene = null;
			break;
			
		case PlayAudioID:
			ARFPPlayAudio = reset;
			if (reset != null) ARFPlayAudio = null;
			if (reset != null) ARFSPlayAudio = null;
			break;
			
		default:
			Resources.LogError("Unable to register reset forward for ID " + id +
				" - IsAction: " + BLRealTimeCinemasLibrary.IsAction(id) + ", IsDecorator: " + BLRealTimeCinemasLibrary.IsDecorator(id) + ".");
			break;
		}
	}
	
	/// <summary>
	/// Binds forwards from the public instance members of target, one action at a time
	/// (StartDialog, EndScene, PlayAudio). For each action X it looks for InitXAction, TickXAction
	/// and ResetXAction with the full five-parameter signature, then with a single Tree parameter.
	/// If tick or reset is still missing, it falls back to a public BehaveResult property named
	/// XAction. A null target registers nothing.
	/// </summary>
	public override void ReflectForwards(object target)
	{
		if (target != null)
		{
			Type type = target.GetType();
			MethodInfo
				init = null,
				tick = null,
				reset = null;
				
			PropertyInfo property = null;
			
			bool
				initNeedsReflection = false,
				tickNeedsReflection = false,
				resetNeedsReflection = false,
				tickPropertyMode = false,
				resetPropertyMode = false;
	// Full-signature lookup; a match also has to return BehaveResult (init and tick) or void
	// (reset), otherwise it is discarded and the short form is tried.
	init = type.GetMethod("InitStartDialogAction", BindingFlags.Public | BindingFlags.Instance | BindingFlags.InvokeMethod,
	null, new Type[]{ typeof(Tree), typeof(string), typeof(float), typeof(IAgent), typeof(object) }, null);
	if (init == null || init.ReturnType != typeof(BehaveResult)) init = null;
	tick = type.GetMethod("TickStartDialogAction", BindingFlags.Public | BindingFlags.Instance | BindingFlags.InvokeMethod,
	null, new Type[]{ typeof(Tree), typeof(string), typeof(float), typeof(IAgent), typeof(object) }, null);
	if (tick == null || tick.ReturnType != typeof(BehaveResult)) tick = null;
	reset = type.GetMethod("ResetStartDialogAction", BindingFlags.Public | BindingFlags.Instance | BindingFlags.InvokeMethod,
	null, new Type[]{ typeof(Tree), typeof(string), typeof(float), typeof(IAgent), typeof(object) }, null);
	if (reset == null || reset.ReturnType != typeof(void)) reset = null;
	if (init == null)
	{
		init = type.GetMethod("InitStartDialogAction", BindingFlags.Public | BindingFlags.Instance | BindingFlags.InvokeMethod,
	null, new Type[]{ typeof(Tree) }, null);
		if (init == null || init.ReturnType != typeof(BehaveResult)) init = null;
		// The NeedsReflection flags mark that the one-parameter Tree form was found, so the method
		// is bound as a short delegate below.
		initNeedsReflection = init != null;
	}
	if (tick == null)
	{
		tick = type.GetMethod("TickStartDialogAction", BindingFlags.Public | BindingFlags.Instance | BindingFlags.InvokeMethod,
	null, new Type[]{ typeof(Tree) }, null);
		if (tick == null || tick.ReturnType != typeof(BehaveResult)) tick = null;
		tickNeedsReflection = tick != null;
	}
	if (reset == null)
	{
		reset = type.GetMethod("ResetStartDialogAction", BindingFlags.Public | BindingFlags.Instance | BindingFlags.InvokeMethod,
	null, new Type[]{ typeof(Tree) }, null);
		if (reset == null || reset.ReturnType != typeof(void)) reset = null;
		resetNeedsReflection = reset != null;
	}
	// A property is used only for slots still empty after both method lookups. Its getter becomes
	// the tick forward and its setter the reset forward.
	property = type.GetProperty("StartDialogAction", BindingFlags.Public | BindingFlags.Instance | BindingFlags.InvokeMethod,
		null, typeof(BehaveResult), new Type[0], null);
	if (property != null)
	{
		if (tick == null)
		{
			tick = property.GetGetMethod();
			tickPropertyMode = true;
		}
		if (reset == null)
		{
			// GetSetMethod returns null for a property without a public setter; reset then stays
			// null and no reset forward is registered, even though resetPropertyMode is set.
			reset = property.GetSetMethod();
			resetPropertyMode = true;
		}
	}
	if (init != null)
	{
		// Delegate.CreateDelegate binds target as the instance. The delegate type chosen must
		// match the found method's shape, and CreateDelegate throws ArgumentException if it cannot
		// bind.
		if (initNeedsReflection) SetInitForward(StartDialogID, (TickForwardShort) Delegate.CreateDelegate(typeof(TickForwardShort), target, init));
														else SetInitForward(StartDialogID, (TickForward) Delegate.CreateDelegate(typeof(TickForward), target, init));
	}
	if (tick != null)
	{
		// The property mode is checked first because a property getter can only fill a slot that
		// both method lookups left empty.
		if (tickPropertyMode) SetTickForward(StartDialogID, (TickForwardProperty) Delegate.CreateDelegate(typeof(TickForwardProperty), target, tick));
		else if (tickNeedsReflection) SetTickForward(StartDialogID, (TickForwardShort) Delegate.CreateDelegate(typeof(TickForwardShort), target, tick));
									   else SetTickForward(StartDialogID, (TickForward) Delegate.CreateDelegate(typeof(TickForward), target, tick));
	}
	if (reset != null)
	{
		if (resetPropertyMode) SetResetForward(StartDialogID, (ResetForwardProperty) Delegate.CreateDelegate(typeof(ResetForwardProperty), target, reset));
		else if (resetNeedsReflection) SetResetForward(StartDialogID, (ResetForwardShort) Delegate.CreateDelegate(typeof(ResetForwardShort), target, reset));
									   else SetResetForward(StartDialogID, (ResetForward) Delegate.CreateDelegate(typeof(ResetForward), target, reset));
	}
	// The mode flags are cleared before the next action, so one action's short or property form
	// does not carry over. init, tick and reset are reassigned by the lookups that follow.
	initNeedsReflection = false;
	tickNeedsReflection = false;
	resetNeedsReflection = false;
	tickPropertyMode = false;
	resetPropertyMode = false;
	// EndScene lookup, repeating the StartDialog steps with its own names.
	init = type.GetMethod("InitEndSceneAction", BindingFlags.Public | BindingFlags.Instance | BindingFlags.InvokeMethod,
	null, new Type[]{ typeof(Tree), typeof(string), typeof(float), typeof(IAgent), typeof(object) }, null);
	if (init == null || init.ReturnType != typeof(BehaveResult)) init = null;
	tick = type.GetMethod("TickEndSceneAction", BindingFlags.Public | BindingFlags.Instance | BindingFlags.InvokeMethod,
	null, new Type[]{ typeof(Tree), typeof(string), typeof(float), typeof(IAgent), typeof(object) }, null);
	if (tick == null || tick.ReturnType != typeof(BehaveResult)) tick = null;
	reset = type.GetMethod("ResetEndSceneAction", BindingFlags.Public | BindingFlags.Instance | BindingFlags.InvokeMethod,
	null, new Type[]{ typeof(Tree), typeof(string), typeof(float), typeof(IAgent), typeof(object) }, null);
	if (reset == null || reset.ReturnType != typeof(void)) reset = null;
	if (init == null)
	{
		init = type.GetMethod("InitEndSceneAction", BindingFlags.Public | BindingFlags.Instance | BindingFlags.InvokeMethod,
	null, new Type[]{ typeof(Tree) }, null);
		if (init == null || init.ReturnType != typeof(BehaveResult)) init = null;
		initNeedsReflection = init != null;
	}
	if (tick == null)
	{
		tick = type.GetMethod("TickEndSceneAction", BindingFlags.Public | BindingFlags.Instance | BindingFlags.InvokeMethod,
	null, new Type[]{ typeof(Tree) }, null);
		if (tick == null || tick.ReturnType != typeof(BehaveResult)) tick = null;
		tickNeedsReflection = tick != null;
	}
	if (reset == null)
	{
		reset = type.GetMethod("ResetEndSceneAction", BindingFlags.Public | BindingFlags.Instance | BindingFlags.InvokeMethod,
	null, new Type[]{ typeof(Tree) }, null);
		if (reset == null || reset.ReturnType != typeof(void)) reset = null;
		resetNeedsReflection = reset != null;
	}
	property = type.GetProperty("EndSceneAction", BindingFlags.Public | BindingFlags.Instance | BindingFlags.InvokeMethod,
		null, typeof(BehaveResult), new Type[0], null);
	if (property != null)
	{
		if (tick == null)
		{
			tick = property.GetGetMethod();
			tickPropertyMode = true;
		}
		if (reset == null)
		{
			reset = property.GetSetMethod();
			resetPropertyMode = true;
		}
	}
	if (init != null)
	{
		if (initNeedsReflection) SetInitForward(EndSceneID, (TickForwardShort) Delegate.CreateDelegate(typeof(TickForwardShort), target, init));
														else SetInitForward(EndSceneID, (TickForward) Delegate.CreateDelegate(typeof(TickForward), target, init));
	}
	if (tick != null)
	{
		if (tickPropertyMode) SetTickForward(EndSceneID, (TickForwardProperty) Delegate.CreateDelegate(typeof(TickForwardProperty), target, tick));
		else if (tickNeedsReflection) SetTickForward(EndSceneID, (TickForwardShort) Delegate.CreateDelegate(typeof(TickForwardShort), target, tick));
									   else SetTickForward(EndSceneID, (TickForward) Delegate.CreateDelegate(typeof(TickForward), target, tick));
	}
	if (reset != null)
	{
		if (resetPropertyMode) SetResetForward(EndSceneID, (ResetForwardProperty) Delegate.CreateDelegate(typeof(ResetForwardProperty), target, reset));
		else if (resetNeedsReflection) SetResetForward(EndSceneID, (ResetForwardShort) Delegate.CreateDelegate(typeof(ResetForwardShort), target, reset));
									   else SetResetForward(EndSceneID, (ResetForward) Delegate.CreateDelegate(typeof(ResetForward), target, reset));
	}
	initNeedsReflection = false;
	tickNeedsReflection = false;
	resetNeedsReflection = false;
	tickPropertyMode = false;
	resetPropertyMode = false;
	// PlayAudio lookup, repeating the same steps.
	init = type.GetMethod("InitPlayAudioAction", BindingFlags.Public | BindingFlags.Instance | BindingFlags.InvokeMethod,
	null, new Type[]{ typeof(Tree), typeof(string), typeof(float), typeof(IAgent), typeof(object) }, null);
	if (init == null || init.ReturnType != typeof(BehaveResult)) init = null;
	tick = type.GetMethod("TickPlayAudioAction", BindingFlags.Public | BindingFlags.Instance | BindingFlags.InvokeMethod,
	null, new Type[]{ typeof(Tree), typeof(string), typeof(float), typeof(IAgent), typeof(object) }, null);
	if (tick == null || tick.ReturnType != typeof(BehaveResult)) tick = null;
	reset = type.GetMethod("ResetPlayAudioAction", BindingFlags.Public | BindingFlags.Instance | BindingFlags.InvokeMethod,
	null, new Type[]{ typeof(Tree), typeof(string), typeof(float), typeof(IAgent), typeof(object) }, null);
	if (reset == null || reset.ReturnType != typeof(void)) reset = null;
	if (init == null)
	{
		init = type.GetMethod("InitPlayAudioAction", BindingFlags.Public | BindingFlags.Instance | BindingFlags.InvokeMethod,
	null, new Type[]{ typeof(Tree) }, null);
		if (init == null || init.ReturnType != typeof(BehaveResult)) init = null;
		initNeedsReflection = init != null;
	}
	if (tick == null)
	{
		tick = type.GetMethod("TickPlayAudioAction", BindingFlags.Public | BindingFlags.Instance | BindingFlags.InvokeMethod,
	null, new Type[]{ typeof(Tree) }, null);
		if (tick == null || tick.ReturnType != typeof(BehaveResult)) tick = null;
		tickNeedsReflection = tick != null;
	}
	if (reset == null)
	{
		reset = type.GetMethod("ResetPlayAudioAction", BindingFlags.Public | BindingFlags.Instance | BindingFlags.InvokeMethod,
	null, new Type[]{ typeof(Tree) }, null);
		if (reset == null || reset.ReturnType != typeof(void)) reset = null;
		resetNeedsReflection = reset != null;
	}
	property = type.GetProperty("PlayAudioAction", BindingFlags.Public | BindingFlags.Instance | BindingFlags.InvokeMethod,
		null, typeof(BehaveResult), new Type[0], null);
	if (property != null)
	{
		if (tick == null)
		{
			tick = property.GetGetMethod();
			tickPropertyMode = true;
		}
		if (reset == null)
		{
			reset = property.GetSetMethod();
			resetPropertyMode = true;
		}
	}
	if (init != null)
	{
		if (initNeedsReflection) SetInitForward(PlayAudioID, (TickForwardShort) Delegate.CreateDelegate(typeof(TickForwardShort), target, init));
														else SetInitForward(PlayAudioID, (TickForward) Delegate.CreateDelegate(typeof(TickForward), target, init));
	}
	if (tick != null)
	{
		if (tickPropertyMode) SetTickForward(PlayAudioID, (TickForwardProperty) Delegate.CreateDelegate(typeof(TickForwardProperty), target, tick));
		else if (tickNeedsReflection) SetTickForward(PlayAudioID, (TickForwardShort) Delegate.CreateDelegate(typeof(TickForwardShort), target, tick));
									   else SetTickForward(PlayAudioID, (TickForward) Delegate.CreateDelegate(typeof(TickForward), target, tick));
	}
	if (reset != null)
	{
		if (resetPropertyMode) SetResetForward(PlayAudioID, (ResetForwardProperty) Delegate.CreateDelegate(typeof(ResetForwardProperty), target, reset));
		else if (resetNeedsReflection) SetResetForward(PlayAudioID, (ResetForwardShort) Delegate.CreateDelegate(typeof(ResetForwardShort), target, reset));
									   else SetResetForward(PlayAudioID, (ResetForward) Delegate.CreateDelegate(typeof(ResetForward), target, reset));
	}
		}
	}
	
	/// <summary>
	/// Clears every forward slot, so later TickAgent and ResetAgent calls go to the agent's own
	/// Tick and Reset until new forwards are registered.
	/// </summary>
	public override void ResetForwards()
	{
		AIFStartDialog = null;
		AIFSStartDialog = null;
		ATFStartDialog = null;
		ATFSStartDialog = null;
		ATFPStartDialog = null;
		ARFStartDialog = null;
		ARFSStartDialog = null;
		ARFPStartDialog = null;
		AIFEndScene = null;
		AIFSEndScene = null;
		ATFEndScene = null;
		ATFSEndScene = null;
		ATFPEndScene = null;
		ARFEndScene = null;
		ARFSEndScene = null;
		ARFPEndScene = null;
		AIFPlayAudio = null;
		AIFSPlayAudio = null;
		ATFPlayAudio = null;
		ATFSPlayAudio = null;
		ATFPPlayAudio = null;
		ARFPlayAudio = null;
		ARFSPlayAudio = null;
		ARFPPlayAudio = null;
	}
	#endregion
	
	#region Node definitions
	/// <summary>
	/// Position in the root sequence: 0 is PlayAudio, 1 is StartDialog, 2 is EndScene. Reset0 sets
	/// it back to 0.
	/// </summary>
	private int idx0 = 0;

	#region T10
	/// <summary>
	/// Root sequence. Each call ticks only the child at idx0. A Success moves to the next child and
	/// reports Running until all three succeed. Example: idx0=0 with PlayAudio Success gives idx0=1
	/// and Running; with StartDialog Running, idx0 stays 1 and Running is returned; after EndScene
	/// Success, idx0=3, so the sequence rewinds and returns Success. A Failure from any child
	/// rewinds and fails the whole sequence.
	/// </summary>
	private BehaveResult Tick0(IAgent agent, Tree sender, object data)
	{
		switch (idx0)
		{
		case 0:
		BehaveResult result0 = Tick3(agent, sender, data);
		switch(result0)
		{
		case BehaveResult.Success:
		idx0++;
		// The 3 is the child count. Reaching it means every child succeeded in order.
		if (idx0 >= 3)
		{
		Reset0(agent, sender, data);
		return BehaveResult.Success;
		}
		return BehaveResult.Running;
		
		// Rewinding on failure resets all three children, including ones that already succeeded.
		case BehaveResult.Failure: 
		Reset0(agent, sender, data);
		return BehaveResult.Failure;
		
		default:
		return BehaveResult.Running;
		}
		
		case 1:
		BehaveResult result1 = Tick1(agent, sender, data);
		switch(result1)
		{
		case BehaveResult.Success:
		idx0++;
		if (idx0 >= 3)
		{
		Reset0(agent, sender, data);
		return BehaveResult.Success;
		}
		return BehaveResult.Running;
		
		case BehaveResult.Failure: 
		Reset0(agent, sender, data);
		return BehaveResult.Failure;
		
		default:
		return BehaveResult.Running;
		}
		
		case 2:
		BehaveResult result2 = Tick2(agent, sender, data);
		switch(result2)
		{
		case BehaveResult.Success:
		idx0++;
		if (idx0 >= 3)
		{
		Reset0(agent, sender, data);
		return BehaveResult.Success;
		}
		return BehaveResult.Running;
		
		case BehaveResult.Failure: 
		Reset0(agent, sender, data);
		return BehaveResult.Failure;
		
		default:
		return BehaveResult.Running;
		}
		
		
		// An idx0 outside 0 to 2 is treated as a finished sequence: it rewinds and returns
		// Success.
		default:
		Reset0(agent, sender, data);
		return BehaveResult.Success;
		}
	}
	
	/// <summary>
	/// Rewinds the sequence and resets every child node, which calls sender.ResetAgent for all
	/// three action IDs.
	/// </summary>
	private void Reset0(IAgent agent, Tree sender, object data)
	{
		idx0 = 0;
	Reset3(agent, sender, data);
	Reset1(agent, sender, data);
	Reset2(agent, sender, data);
	}
	#endregion
	
	#region T11
	/// <summary>
	/// Action node for StartDialog. It goes through sender rather than this, so when another tree
	/// ticks this one, that tree's TickAgent and forwards handle the action.
	/// </summary>
	private BehaveResult Tick1(IAgent agent, Tree sender, object data)
	{
		BehaveResult result0 = sender.TickAgent(agent, StartDialogID, init1, sender, @"0,UP", 0.0F, data);
		// Recorded after the tick returns, so during the forward call LastTickedAction still holds
		// the previously ticked action.
		sender.LastTickedAction = StartDialogID;
		// Running clears the flag so later ticks of the same run skip the init forward. Any
		// finished result sets it back to true.
		init1 = result0 != BehaveResult.Running;
		switch (result0)
		{
		case BehaveResult.Success:
		// A finished action is reset straight away, which calls its reset forward before the
		// sequence moves on.
		Reset1(agent, sender, data);
		return BehaveResult.Success;
		
		case BehaveResult.Failure:
		Reset1(agent, sender, data);
		return BehaveResult.Failure;
		
		default:
		return BehaveResult.Running;
		}
	}
	
	private void Reset1(IAgent agent, Tree sender, object data)
	{
		init1 = true;
		// Uses the same string and float parameters as the tick call, so a reset forward sees the
		// same arguments its tick forward saw.
		sender.ResetAgent(agent, StartDialogID, sender, @"0,UP", 0.0F, data);
	}
	#endregion
	
	#region T12
	/// <summary>
	/// Action node for EndScene, the last step of the sequence; it works like Tick1.
	/// </summary>
	private BehaveResult Tick2(IAgent agent, Tree sender, object data)
	{
		BehaveResult result0 = sender.TickAgent(agent, EndSceneID, init2, sender, @"", 0.0F, data);
		sender.LastTickedAction = EndSceneID;
		init2 = result0 != BehaveResult.Running;
		switch (result0)
		{
		case BehaveResult.Success:
		Reset2(agent, sender, data);
		return BehaveResult.Success;
		
		case BehaveResult.Failure:
		Reset2(agent, sender, data);
		return BehaveResult.Failure;
		
		default:
		return BehaveResult.Running;
		}
	}
	
	private void Reset2(IAgent agent, Tree sender, object data)
	{
		init2 = true;
		sender.ResetAgent(agent, EndSceneID, sender, @"", 0.0F, data);
	}
	#endregion
	
	#region T13
	/// <summary>
	/// Action node for PlayAudio, the first step of the sequence; it works like Tick1.
	/// </summary>
	private BehaveResult Tick3(IAgent agent, Tree sender, object data)
	{
		BehaveResult result0 = sender.TickAgent(agent, PlayAudioID, init3, sender, @"0", 0.0F, data);
		sender.LastTickedAction = PlayAudioID;
		init3 = result0 != BehaveResult.Running;
		switch (result0)
		{
		case BehaveResult.Success:
		Reset3(agent, sender, data);
		return BehaveResult.Success;
		
		case BehaveResult.Failure:
		Reset3(agent, sender, data);
		return BehaveResult.Failure;
		
		default:
		return BehaveResult.Running;
		}
	}
	
	/// <summary>
	/// Sets init3 back to true so the next PlayAudio tick runs its init forward again.
	/// </summary>
	private void Reset3(IAgent agent, Tree sender, object data)
	{
		init3 = true;
		sender.ResetAgent(agent, PlayAudioID, sender, @"0", 0.0F, data);
	}
	#endregion

	#endregion
}
