/*
 * Runs a fixed behaviour tree of six leaf actions in strict sequence and routes each leaf to
 * handler delegates registered per action id. Tick copies the sender's context and the current
 * time, then Tick0 steps through the children one per call using idx0: a child's Success moves on
 * to the next child, any Failure resets the whole sequence, and Running holds the current
 * position. Each leaf calls sender.TickAgent or sender.ResetAgent, which in this class picks a
 * registered init, tick or reset delegate for ids 1, 2, 3, 6 and 9, and otherwise falls back to
 * the agent's own Tick or Reset. Delegates are registered through the SetInitForward,
 * SetTickForward and SetResetForward overloads, either directly or by ReflectForwards scanning the
 * agent for matching public methods and properties.
 */
using Behave.Runtime;

/// <summary>
/// A tree named "Cinematics.PestilenceDuel" whose whole structure is one sequence node
/// (Tick0/Reset0) over six action leaves (Tick1 to Tick6). Per-tick state lives in instance fields,
/// so one instance tracks the progress of one run at a time.
/// </summary>
public class BTRealTimeCinemasLibraryC0T3 : Behave.Runtime.Tree
{
	/// <summary>
	/// Main constructor. It puts the bookkeeping fields into their idle state, logs a loading
	/// message, calls the base Init with the agent and, when reflectAgent is true, binds the
	/// agent's matching public members as forwards through ReflectForwards.
	/// </summary>
	internal BTRealTimeCinemasLibraryC0T3(Behave.Runtime.IAgent agent, bool reflectAgent)
	{
		// -1 and Unknown mean nothing is active or was ticked yet; each initN flag starts true so
		// the first tick of every leaf runs its init step.
		activeComponent = -1;
		activeID = -1;
		activeContext = BLRealTimeCinemasLibrary.ContextType.Unknown;
		lastTickedAction = BLRealTimeCinemasLibrary.ActionType.Unknown;
		lastTickedDecorator = BLRealTimeCinemasLibrary.DecoratorType.Unknown;
		init1 = true;
		init2 = true;
		init3 = true;
		init4 = true;
		init5 = true;
		init6 = true;

		Behave.Runtime.Resources.Log("AngryAnt Behave version 1.3 loading PestilenceDuel...");
		// Init runs before ReflectForwards, so the agent is handed to the base class before any
		// forward delegates are bound.
		Init(agent);
		// With reflectAgent false no forwards are bound here; until some are registered through
		// the Set*Forward methods, TickAgent and ResetAgent fall through to agent.Tick and
		// agent.Reset.
		if (reflectAgent)
			ReflectForwards(agent);
	}

	/// <summary>
	/// Shorthand constructor that always reflects the agent's forwards.
	/// </summary>
	internal BTRealTimeCinemasLibraryC0T3(Behave.Runtime.IAgent agent) : this(agent, true)
	{}

	/// <summary>
	/// Only ever assigned -1 in the code shown, so ActiveComponent always reports -1.
	/// </summary>
	private int activeComponent = -1;
	/// <summary>
	/// Holds the action id while TickAgent or ResetAgent is dispatching it and -1 at every point
	/// where those methods return.
	/// </summary>
	private int activeID = -1;
	/// <summary>
	/// Copied from the sender on every Tick and cleared to Unknown by Reset.
	/// </summary>
	private BLRealTimeCinemasLibrary.ContextType activeContext = BLRealTimeCinemasLibrary.ContextType.Unknown;
	private BLRealTimeCinemasLibrary.ActionType lastTickedAction = BLRealTimeCinemasLibrary.ActionType.Unknown;
	private BLRealTimeCinemasLibrary.DecoratorType lastTickedDecorator = BLRealTimeCinemasLibrary.DecoratorType.Unknown;
	/// <summary>
	/// Shared by both setters below: it holds the raw value of whichever of LastTickedAction or
	/// LastTickedDecorator was assigned most recently.
	/// </summary>
	private int lastTicked;
	/// <summary>
	/// Records the init flag passed to the most recent TickAgent call; exposed through TickInit.
	/// </summary>
	private bool m_Init;
	/// <summary>
	/// One flag per leaf, matching Tick1 to Tick6. True means the next tick of that leaf starts a
	/// fresh run and the leaf's init forward is called; the leaf sets it false while its action
	/// returns Running.
	/// </summary>
	private bool init1 = true;
	private bool init2 = true;
	private bool init3 = true;
	private bool init4 = true;
	private bool init5 = true;
	private bool init6 = true;

	/// <summary>
	/// Parameterless constructor; unlike the other two it only logs and neither calls Init nor
	/// reflects any forwards.
	/// </summary>
	internal BTRealTimeCinemasLibraryC0T3()
	{
		Behave.Runtime.Resources.Log("AngryAnt Behave version 1.3 loading PestilenceDuel...");
	}

	public override int ActiveContext
	{
		get
		{
			return (int)activeContext;
		}
	}

	/// <summary>
	/// Fixed tick frequency reported to the runtime; it is the same constant for every instance.
	/// </summary>
	public override float Frequency
	{
		get
		{
			return 5.0F;
		}
	}

	/// <summary>
	/// Meaningful only while TickAgent or ResetAgent is running; outside those calls it reads -1.
	/// </summary>
	public override int ActiveID
	{
		get
		{
			return activeID;
		}
	}

	/// <summary>
	/// Reports the raw value of the last action or decorator assigned, whichever came last.
	/// </summary>
	public override int LastTicked
	{
		get
		{
			return lastTicked;
		}
	}

	/// <summary>
	/// Leaves assign this on the sender after each TickAgent call with their action id, for example
	/// 9 from Tick6.
	/// </summary>
	public override int LastTickedAction
	{
		get
		{
			return (int)lastTickedAction;
		}
		set
		{
			// The int is cast to the enum without a range check, so any int value is stored as
			// given.
			lastTickedAction = (BLRealTimeCinemasLibrary.ActionType)value;
			// Mirrors the value into lastTicked so LastTicked follows the latest assignment.
			lastTicked = (int)lastTickedAction;
		}
	}

	public override int LastTickedDecorator
	{
		get
		{
			return (int)lastTickedDecorator;
		}
		// Same pattern as LastTickedAction: stores the decorator and overwrites lastTicked with
		// it. No decorator exists in this tree, so only outside callers assign it.
		set
		{
			lastTickedDecorator = (BLRealTimeCinemasLibrary.DecoratorType)value;
			lastTicked = (int)lastTickedDecorator;
		}
	}

	/// <summary>
	/// Set from Behave.Runtime.Resources.Time at the start of each Tick.
	/// </summary>
	private float lastTickTime;
	public override float LastTickTime
	{
		get
		{
			return lastTickTime;
		}
	}

	/// <summary>
	/// Constant tree name; ToString returns the same string.
	/// </summary>
	public override string Name
	{
		get
		{
			return "Cinematics.PestilenceDuel";
		}
	}

	public override string ToString()
	{
		return Name;
	}

	/// <summary>
	/// Always -1 in the code shown, because activeComponent is never reassigned.
	/// </summary>
	public override int ActiveComponent
	{
		get
		{
			return activeComponent;
		}
	}

	#region Methods Not Supported

	/// <summary>
	/// True when the most recent TickAgent call was an init tick for its leaf.
	/// </summary>
	public override bool TickInit
	{
		get
		{
			return m_Init;
		}
	}

	/// <summary>
	/// Fixed answers for the members in this region: no debug data, no asset data, and no active
	/// asset component or reference tree.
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
	/// Entry point for one tick of the whole tree. It returns Running until all six leaves have
	/// succeeded in order, then Success; Failure as soon as any leaf fails.
	/// </summary>
	public override Behave.Runtime.BehaveResult Tick(Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, object data)
	{
		// The context comes from the sender, so when another tree ticks this one it inherits that
		// tree's active context.
		activeContext = (BLRealTimeCinemasLibrary.ContextType)sender.ActiveContext;
		// Stored before any leaf runs, so LastTickTime is the start time of this tick.
		lastTickTime = Behave.Runtime.Resources.Time;

		// Tick0 advances at most one child per call; a child that succeeds only moves idx0 and the
		// next child first runs on the following Tick.
		BehaveResult __result = Tick0(agent, sender, data);
		// Self-reset happens only when this tree is ticked as its own sender; when another tree
		// passes itself as sender, the finished result is returned and resetting is left to that
		// caller.
		if (__result != BehaveResult.Running && sender == this)
		{
			Reset(agent, sender, data);
		}
		return __result;
	}

	/// <summary>
	/// Clears the last-ticked and context bookkeeping, then resets the sequence and all six leaves
	/// through Reset0. lastTicked is not cleared here.
	/// </summary>
	public override void Reset(Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, object data)
	{
		lastTickedAction = BLRealTimeCinemasLibrary.ActionType.Unknown;
		lastTickedDecorator = BLRealTimeCinemasLibrary.DecoratorType.Unknown;
		activeContext = BLRealTimeCinemasLibrary.ContextType.Unknown;

		// Reset0 sends a ResetAgent call for every leaf, including leaves that never ran in this
		// pass.
		Reset0(agent, sender, data);
	}

	/// <summary>
	/// Dispatches one action tick for a leaf. For a known id, an init tick first calls the
	/// registered init forward (five-argument form preferred, then the Tree-only form) and returns
	/// Failure at once if it fails; any other init result lets the tick go on. The tick forward is
	/// then chosen in the order five-argument, Tree-only, property getter, and its result is
	/// returned.
	/// </summary>
	public override Behave.Runtime.BehaveResult TickAgent(Behave.Runtime.IAgent agent, int id, bool init, Behave.Runtime.Tree sender, string stringParameter, float floatParameter, object data)
	{
		// Set before any forward runs so handlers can read ActiveID and TickInit during the call;
		// every return path below puts activeID back to -1.
		activeID = id;
		m_Init = init;
		BehaveResult __result;
		switch (id)
		{
			// Id 1 is the slot ReflectForwards fills from the FollowSpline members.
			case 1:
				// Init handlers run only when the leaf's init flag is true, that is on the first
				// tick after the leaf was reset or finished.
				if (init)
				{
					if (AIFFollowSpline != null)
					{
						// Only Failure from an init handler stops the tick; Success and Running
						// both continue to the tick handler in the same call.
						if (AIFFollowSpline(sender, stringParameter, floatParameter, agent, data) == BehaveResult.Failure)
						{
							activeID = -1;
							return BehaveResult.Failure;
						}
					}
					else if (AIFSFollowSpline != null)
					{
						if (AIFSFollowSpline(sender) == BehaveResult.Failure)
						{
							activeID = -1;
							return BehaveResult.Failure;
						}
					}
				}
				// If no tick forward is registered for this id, control leaves the switch through
				// break and the agent's own Tick handles the action.
				if (ATFFollowSpline != null)
				{
					__result = ATFFollowSpline(sender, stringParameter, floatParameter, agent, data);
					activeID = -1;
					return __result;
				}
				else if (ATFSFollowSpline != null)
				{
					__result = ATFSFollowSpline(sender);
					activeID = -1;
					return __result;
				}
				else if (ATFPFollowSpline != null)
				{
					__result = ATFPFollowSpline();
					activeID = -1;
					return __result;
				}
			break;
				// Id 2 is the StartDialog slot; it follows exactly the same order of init and tick
				// handlers as id 1.
				case 2:
				if (init)
				{
					if (AIFStartDialog != null)
					{
						if (AIFStartDialog(sender, stringParameter, floatParameter, agent, data) == BehaveResult.Failure)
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
					__result = ATFStartDialog(sender, stringParameter, floatParameter, agent, data);
					activeID = -1;
					return __result;
				}
				else if (ATFSStartDialog != null)
				{
					__result = ATFSStartDialog(sender);
					activeID = -1;
					return __result;
				}
				else if (ATFPStartDialog != null)
				{
					__result = ATFPStartDialog();
					activeID = -1;
					return __result;
				}
			break;
				// Id 3 is the LookAtTarget slot; Tick2 and Tick3 both use it and differ only in
				// their string parameter, so a single handler serves both leaves.
				case 3:
				if (init)
				{
					if (AIFLookAtTarget != null)
					{
						if (AIFLookAtTarget(sender, stringParameter, floatParameter, agent, data) == BehaveResult.Failure)
						{
							activeID = -1;
							return BehaveResult.Failure;
						}
					}
					else if (AIFSLookAtTarget != null)
					{
						if (AIFSLookAtTarget(sender) == BehaveResult.Failure)
						{
							activeID = -1;
							return BehaveResult.Failure;
						}
					}
				}
				if (ATFLookAtTarget != null)
				{
					__result = ATFLookAtTarget(sender, stringParameter, floatParameter, agent, data);
					activeID = -1;
					return __result;
				}
				else if (ATFSLookAtTarget != null)
				{
					__result = ATFSLookAtTarget(sender);
					activeID = -1;
					return __result;
				}
				else if (ATFPLookAtTarget != null)
				{
					__result = ATFPLookAtTarget();
					activeID = -1;
					return __result;
				}
			break;
				// Id 6 is the EndScene slot, ticked by Tick5 with an empty string parameter.
				case 6:
				if (init)
				{
					if (AIFEndScene != null)
					{
						if (AIFEndScene(sender, stringParameter, floatParameter, agent, data) == BehaveResult.Failure)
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
					__result = ATFEndScene(sender, stringParameter, floatParameter, agent, data);
					activeID = -1;
					return __result;
				}
				else if (ATFSEndScene != null)
				{
					__result = ATFSEndScene(sender);
					activeID = -1;
					return __result;
				}
				else if (ATFPEndScene != null)
				{
					__result = ATFPEndScene();
					activeID = -1;
					return __result;
				}
			break;
				// Id 9 is the PlayAudio slot, ticked by Tick6 as the first child of the sequence.
				case 9:
				if (init)
				{
					if (AIFPlayAudio != null)
					{
						if (AIFPlayAudio(sender, stringParameter, floatParameter, agent, data) == BehaveResult.Failure)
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
					__result = ATFPlayAudio(sender, stringParameter, floatParameter, agent, data);
					activeID = -1;
					return __result;
				}
				else if (ATFSPlayAudio != null)
				{
					__result = ATFSPlayAudio(sender);
					activeID = -1;
					return __result;
				}
				else if (ATFPPlayAudio != null)
				{
					__result = ATFPPlayAudio();
					activeID = -1;
					return __result;
				}
			break;
		}

		// Reached for ids without a registered tick forward and for any id outside the switch; the
		// agent's Tick receives only the sender and the init flag, not the string, float or data
		// parameters.
		__result = agent.Tick(sender, init);
		activeID = -1;
		return __result;
	}

	/// <summary>
	/// Dispatches a reset for one leaf, preferring the five-argument reset forward, then the
	/// Tree-only form, then the property setter; with none registered the agent's own Reset is
	/// called.
	/// </summary>
	public override void ResetAgent(Behave.Runtime.IAgent agent, int id, Behave.Runtime.Tree sender, string stringParameter, float floatParameter, object data)
	{
		// activeID holds the id only for the duration of the reset call and is set back to -1 on
		// every return path.
		activeID = id;
		switch (id)
		{
			case 1:
				if (ARFFollowSpline != null)
				{
					ARFFollowSpline(sender, stringParameter, floatParameter, agent, data);
					activeID = -1;
					return;
				}
				else if (ARFSFollowSpline != null)
				{
					ARFSFollowSpline(sender);
					activeID = -1;
					return;
				}
				else if (ARFPFollowSpline != null)
				{
					// The property form is a setter, so a reset writes BehaveResult.Success into
					// the agent's property.
					ARFPFollowSpline(BehaveResult.Success);
					activeID = -1;
					return;
				}
			break;
			case 2:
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
					ARFPStartDialog(BehaveResult.Success);
					activeID = -1;
					return;
				}
			break;
			case 3:
				if (ARFLookAtTarget != null)
				{
					ARFLookAtTarget(sender, stringParameter, floatParameter, agent, data);
					activeID = -1;
					return;
				}
				else if (ARFSLookAtTarget != null)
				{
					ARFSLookAtTarget(sender);
					activeID = -1;
					return;
				}
				else if (ARFPLookAtTarget != null)
				{
					ARFPLookAtTarget(BehaveResult.Success);
					activeID = -1;
					return;
				}
			break;
			case 6:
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
			case 9:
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

		// Fallback for ids without a reset forward; only the sender is passed to the agent.
		agent.Reset(sender);
		activeID = -1;
	}

	/// <summary>
	/// Registers the five-argument init handler for an action id. A non-null handler clears the
	/// Tree-only init handler for that id, so at most one of the two stays set; passing null clears
	/// only this form.
	/// </summary>
	public override void SetInitForward(int id, Behave.Runtime.TickForward init)
	{
		switch(id)
		{
	case 1:
			AIFFollowSpline = init;
			// Without this clearing, the Tree-only handler would still run whenever the
			// five-argument one is removed later, since TickAgent tests the two forms in order.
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
	case 6:
			AIFEndScene = init;
			if (init != null)
				AIFSEndScene = null;
			break;
	case 9:
			AIFPlayAudio = init;
			if (init != null)
				AIFSPlayAudio = null;
			break;
		// Ids other than 1, 2, 3, 6 and 9 have no slot; the call only logs an error that includes
		// the library's IsAction and IsDecorator answers for that id.
		default:
			Resources.LogError("Unable to register init forward for ID " + id + " - IsAction: " + BLRealTimeCinemasLibrary.IsAction(id) + ", IsDecorator: " + BLRealTimeCinemasLibrary.IsDecorator(id) + ".");
			break;
		}
	}

	/// <summary>
	/// Registers the five-argument tick handler. A non-null handler clears both the Tree-only and
	/// the property tick handlers for the id, so after registration TickAgent's preference order
	/// cannot pick a stale one.
	/// </summary>
	public override void SetTickForward(int id, Behave.Runtime.TickForward tick)
	{
		switch(id)
		{
	case 1:
			ATFFollowSpline = tick;
			if(tick != null)
				ATFSFollowSpline = null;
			if(tick != null)
				ATFPFollowSpline = null;
			break;
	case 2:
			ATFStartDialog = tick;
			if(tick != null)
				ATFSStartDialog = null;
			if(tick != null)
				ATFPStartDialog = null;
			break;
	case 3:
			ATFLookAtTarget = tick;
			if(tick != null)
				ATFSLookAtTarget = null;
			if(tick != null)
				ATFPLookAtTarget = null;
			break;
	case 6:
			ATFEndScene = tick;
			if(tick != null)
				ATFSEndScene = null;
			if(tick != null)
				ATFPEndScene = null;
			break;
	case 9:
			ATFPlayAudio = tick;
			if(tick != null)
				ATFSPlayAudio = null;
			if(tick != null)
				ATFPPlayAudio = null;
			break;
		default:
			Resources.LogError("Unable to register tick forward for ID " + id + " - IsAction: " + BLRealTimeCinemasLibrary.IsAction(id) + ", IsDecorator: " + BLRealTimeCinemasLibrary.IsDecorator(id) + ".");
			break;
		}
	}

	/// <summary>
	/// Registers the five-argument reset handler, clearing the Tree-only and property reset
	/// handlers when non-null, with the same error logging for unknown ids.
	/// </summary>
	public override void SetResetForward(int id, Behave.Runtime.ResetForward reset)
	{
		switch(id)
		{
	case 1:
			ARFFollowSpline = reset;
			if(reset != null)
				ARFSFollowSpline = null;
			if(reset != null)
				ARFPFollowSpline = null;
			break;
	case 2:
			ARFStartDialog = reset;
			if(reset != null)
				ARFSStartDialog = null;
			if(reset != null)
				ARFPStartDialog = null;
			break;
	case 3:
			ARFLookAtTarget = reset;
			if(reset != null)
				ARFSLookAtTarget = null;
			if(reset != null)
				ARFPLookAtTarget = null;
			break;
	case 6:
			ARFEndScene = reset;
			if(reset != null)
				ARFSEndScene = null;
			if(reset != null)
				ARFPEndScene = null;
			break;
	case 9:
			ARFPlayAudio = reset;
			if(reset != null)
				ARFSPlayAudio = null;
			if(reset != null)
				ARFPPlayAudio = null;
			break;
		default:
			Resources.LogError("Unable to register reset forward for ID " + id + " - IsAction: " + BLRealTimeCinemasLibrary.IsAction(id) + ", IsDecorator: " + BLRealTimeCinemasLibrary.IsDecorator(id) + ".");
			break;
		}
	}

	/// <summary>
	/// Tree-only init overload; a non-null handler clears the five-argument init handler for the
	/// same id.
	/// </summary>
	public override void SetInitForward(int id, Behave.Runtime.TickForwardShort init)
	{
		switch(id)
		{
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
	case 6:
			AIFSEndScene = init;
			if (init != null)
				AIFEndScene = null;
			break;
	case 9:
			AIFSPlayAudio = init;
			if (init != null)
				AIFPlayAudio = null;
			break;
		default:
			Resources.LogError("Unable to register init forward for ID " + id + " - IsAction: " + BLRealTimeCinemasLibrary.IsAction(id) + ", IsDecorator: " + BLRealTimeCinemasLibrary.IsDecorator(id) + ".");
			break;
		}
	}

	/// <summary>
	/// Tree-only tick overload; a non-null handler clears the five-argument and property tick
	/// handlers for the id.
	/// </summary>
	public override void SetTickForward(int id, Behave.Runtime.TickForwardShort tick)
	{
		switch(id)
		{
	case 1:
			ATFSFollowSpline = tick;
			if(tick != null)
				ATFFollowSpline = null;
			if(tick != null)
				ATFPFollowSpline = null;
			break;
	case 2:
			ATFSStartDialog = tick;
			if(tick != null)
				ATFStartDialog = null;
			if(tick != null)
				ATFPStartDialog = null;
			break;
	case 3:
			ATFSLookAtTarget = tick;
			if(tick != null)
				ATFLookAtTarget = null;
			if(tick != null)
				ATFPLookAtTarget = null;
			break;
	case 6:
			ATFSEndScene = tick;
			if(tick != null)
				ATFEndScene = null;
			if(tick != null)
				ATFPEndScene = null;
			break;
	case 9:
			ATFSPlayAudio = tick;
			if(tick != null)
				ATFPlayAudio = null;
			if(tick != null)
				ATFPPlayAudio = null;
			break;
		default:
			Resources.LogError("Unable to register tick forward for ID " + id + " - IsAction: " + BLRealTimeCinemasLibrary.IsAction(id) + ", IsDecorator: " + BLRealTimeCinemasLibrary.IsDecorator(id) + ".");
			break;
		}
	}

	/// <summary>
	/// Tree-only reset overload; a non-null handler clears the five-argument and property reset
	/// handlers for the id.
	/// </summary>
	public override void SetResetForward(int id, Behave.Runtime.ResetForwardShort reset)
	{
		switch(id)
		{
	case 1:
			ARFSFollowSpline = reset;
			if(reset != null)
				ARFFollowSpline = null;
			if(reset != null)
				ARFPFollowSpline = null;
			break;
	case 2:
			ARFSStartDialog = reset;
			if(reset != null)
				ARFStartDialog = null;
			if(reset != null)
				ARFPStartDialog = null;
			break;
	case 3:
			ARFSLookAtTarget = reset;
			if(reset != null)
				ARFLookAtTarget = null;
			if(reset != null)
				ARFPLookAtTarget = null;
			break;
	case 6:
			ARFSEndScene = reset;
			if(reset != null)
				ARFEndScene = null;
			if(reset != null)
				ARFPEndScene = null;
			break;
	case 9:
			ARFSPlayAudio = reset;
			if(reset != null)
				ARFPlayAudio = null;
			if(reset != null)
				ARFPPlayAudio = null;
			break;
		default:
			Resources.LogError("Unable to register reset forward for ID " + id + " - IsAction: " + BLRealTimeCinemasLibrary.IsAction(id) + ", IsDecorator: " + BLRealTimeCinemasLibrary.IsDecorator(id) + ".");
			break;
		}
	}

	/// <summary>
	/// Property-getter tick overload; a non-null handler clears the five-argument and Tree-only
	/// tick handlers for the id.
	/// </summary>
	public override void SetTickForward(int id, Behave.Runtime.TickForwardProperty tick)
	{
		switch(id)
		{
	case 1:
			ATFPFollowSpline = tick;
			if(tick != null)
				ATFFollowSpline = null;
			if(tick != null)
				ATFSFollowSpline = null;
			break;
	case 2:
			ATFPStartDialog = tick;
			if(tick != null)
				ATFStartDialog = null;
			if(tick != null)
				ATFSStartDialog = null;
			break;
	case 3:
			ATFPLookAtTarget = tick;
			if(tick != null)
				ATFLookAtTarget = null;
			if(tick != null)
				ATFSLookAtTarget = null;
			break;
	case 6:
			ATFPEndScene = tick;
			if(tick != null)
				ATFEndScene = null;
			if(tick != null)
				ATFSEndScene = null;
			break;
	case 9:
			ATFPPlayAudio = tick;
			if(tick != null)
				ATFPlayAudio = null;
			if(tick != null)
				ATFSPlayAudio = null;
			break;
		default:
			Resources.LogError("Unable to register tick forward for ID " + id + " - IsAction: " + BLRealTimeCinemasLibrary.IsAction(id) + ", IsDecorator: " + BLRealTimeCinemasLibrary.IsDecorator(id) + ".");
			break;
		}
	}

	/// <summary>
	/// Property-setter reset overload; a non-null handler clears the five-argument and Tree-only
	/// reset handlers, and ResetAgent later calls it with BehaveResult.Success.
	/// </summary>
	public override void SetResetForward(int id, Behave.Runtime.ResetForwardProperty reset)
	{
		switch(id)
		{
	case 1:
			ARFPFollowSpline = reset;
			if(reset != null)
				ARFFollowSpline = null;
			if(reset != null)
				ARFSFollowSpline = null;
			break;
	case 2:
			ARFPStartDialog = reset;
			if(reset != null)
				ARFStartDialog = null;
			if(reset != null)
				ARFSStartDialog = null;
			break;
	case 3:
			ARFPLookAtTarget = reset;
			if(reset != null)
				ARFLookAtTarget = null;
			if(reset != null)
				ARFSLookAtTarget = null;
			break;
	case 6:
			ARFPEndScene = reset;
			if(reset != null)
				ARFEndScene = null;
			if(reset != null)
				ARFSEndScene = null;
			break;
	case 9:
			ARFPPlayAudio = reset;
			if(reset != null)
				ARFPlayAudio = null;
			if(reset != null)
				ARFSPlayAudio = null;
			break;
		default:
			Resources.LogError("Unable to register reset forward for ID " + id + " - IsAction: " + BLRealTimeCinemasLibrary.IsAction(id) + ", IsDecorator: " + BLRealTimeCinemasLibrary.IsDecorator(id) + ".");
			break;
		}
	}

	/// <summary>
	/// Binds forwards from the target's public instance members by name, one block per action:
	/// FollowSpline as id 1, StartDialog as 2, LookAtTarget as 3, EndScene as 6 and PlayAudio as 9.
	/// Slots for which nothing matching is found keep whatever forwards they already had.
	/// </summary>
	public override void ReflectForwards(object target)
	{
		// A null target binds nothing and leaves existing forwards in place.
		if (target == null)
			return;
		// Lookups run on the target's runtime type, so members declared on derived classes are
		// found.
		System.Type behave = target.GetType();
		System.Reflection.MethodInfo initMethod, tickMethod, resetMethod;
		System.Reflection.PropertyInfo propertyMethod;
		// Per-block flags that record which delegate shape was found; they are cleared after each
		// block so one action's shape cannot carry over to the next.
		bool initShort = false, tickShort = false, resetShort = false, tickProperty = false, resetProperty = false;

		// First choice is the full signature (Tree, string, float, IAgent, object); a method with
		// that name and parameters but any return type other than BehaveResult is discarded.
		initMethod = behave.GetMethod("InitFollowSplineAction", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.InvokeMethod, null, new System.Type[]{typeof(Behave.Runtime.Tree), typeof(string), typeof(float), typeof(Behave.Runtime.IAgent), typeof(object)}, null);
		if (initMethod != null && initMethod.ReturnType != typeof(Behave.Runtime.BehaveResult))
			initMethod = null;

		tickMethod = behave.GetMethod("TickFollowSplineAction", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.InvokeMethod, null, new System.Type[]{typeof(Behave.Runtime.Tree), typeof(string), typeof(float), typeof(Behave.Runtime.IAgent), typeof(object)}, null);
		if (tickMethod != null && tickMethod.ReturnType != typeof(Behave.Runtime.BehaveResult))
			tickMethod = null;
		// Reset methods must return void; a reset method with the right parameters but another
		// return type is ignored.
		resetMethod = behave.GetMethod("ResetFollowSplineAction", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.InvokeMethod, null, new System.Type[]{typeof(Behave.Runtime.Tree), typeof(string), typeof(float), typeof(Behave.Runtime.IAgent), typeof(object)}, null);
		if (resetMethod != null && resetMethod.ReturnType != typeof(void))
			resetMethod = null;

		// Only when no full-signature method was found is the Tree-only overload tried; initShort
		// records that the short delegate type is needed.
		if (initMethod == null)
		{
			initMethod = behave.GetMethod("InitFollowSplineAction", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.InvokeMethod, null, new System.Type[]{typeof(Behave.Runtime.Tree)}, null);
			if (initMethod != null && initMethod.ReturnType != typeof(Behave.Runtime.BehaveResult))
				initMethod = null;
			// For example, if the target has only a public InitFollowSplineAction(Tree) returning
			// BehaveResult, initMethod is that method and initShort is true, so it is registered
			// as a TickForwardShort.
			initShort = initMethod != null;
		}
		if (tickMethod == null)
		{
			tickMethod = behave.GetMethod("TickFollowSplineAction", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.InvokeMethod, null, new System.Type[]{typeof(Behave.Runtime.Tree)}, null);
			if (tickMethod != null && tickMethod.ReturnType != typeof(Behave.Runtime.BehaveResult))
				tickMethod = null;
			tickShort = tickMethod != null;
		}
		if (resetMethod == null)
		{
			resetMethod = behave.GetMethod("ResetFollowSplineAction", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.InvokeMethod, null, new System.Type[]{typeof(Behave.Runtime.Tree)}, null);
			if (resetMethod != null && resetMethod.ReturnType != typeof(void))
				resetMethod = null;
			resetShort = resetMethod != null;
		}

		// A public BehaveResult property named after the action, with no index parameters, is the
		// last resort: its getter serves as the tick and its setter as the reset, each used only
		// where no method was found.
		propertyMethod = behave.GetProperty("FollowSplineAction", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.InvokeMethod, null, typeof(Behave.Runtime.BehaveResult), new System.Type[0], null);
		if (propertyMethod != null)
		{
			if (tickMethod == null)
			{
				// GetGetMethod returns null for a property without a public getter, and the null
				// check further down then skips the tick binding.
				tickMethod = propertyMethod.GetGetMethod();
				tickProperty = true;
			}
			if (resetMethod == null)
			{
				// A read-only property gives a null setter, so no reset forward is bound even
				// though resetProperty is set.
				resetMethod = propertyMethod.GetSetMethod();
				resetProperty = true;
			}
		}

			// The delegate type follows the flags: the short shape if the Tree-only overload was
			// found, otherwise the full shape. CreateDelegate throws if the method cannot bind to
			// that delegate type.
			if (initMethod != null)
			{
				if (initShort)
					SetInitForward(1, (Behave.Runtime.TickForwardShort)System.Delegate.CreateDelegate(typeof(Behave.Runtime.TickForwardShort), target, initMethod));
				else
					SetInitForward(1, (Behave.Runtime.TickForward)System.Delegate.CreateDelegate(typeof(Behave.Runtime.TickForward), target, initMethod));
			}
			// The flags are tested property first, then short, then full, so the property getter
			// is used only when both method lookups failed.
			if (tickMethod != null)
			{
				if (tickProperty)
					SetTickForward(1, (Behave.Runtime.TickForwardProperty)System.Delegate.CreateDelegate(typeof(Behave.Runtime.TickForwardProperty), target, tickMethod));
				else if (tickShort)
					SetTickForward(1, (Behave.Runtime.TickForwardShort)System.Delegate.CreateDelegate(typeof(Behave.Runtime.TickForwardShort), target, tickMethod));
				else
					SetTickForward(1, (Behave.Runtime.TickForward)System.Delegate.CreateDelegate(typeof(Behave.Runtime.TickForward), target, tickMethod));
			}
			// Registering through the setters also clears the other variants for the slot, so
			// reflecting replaces earlier forwards only for the members actually found.
			if(resetMethod != null)
			{
				if(resetProperty)
					SetResetForward(1, (Behave.Runtime.ResetForwardProperty)System.Delegate.CreateDelegate(typeof(Behave.Runtime.ResetForwardProperty), target, resetMethod));
				else if(resetShort)
					SetResetForward(1, (Behave.Runtime.ResetForwardShort)System.Delegate.CreateDelegate(typeof(Behave.Runtime.ResetForwardShort), target, resetMethod));
				else
					SetResetForward(1, (Behave.Runtime.ResetForward)System.Delegate.CreateDelegate(typeof(Behave.Runtime.ResetForward), target, resetMethod));
			}
		// Flags are cleared before the next action block.
		initShort = false;
		tickShort = false;
		resetShort = false;
		tickProperty = false;
		resetProperty = false;

	// Same lookup sequence for the StartDialog members, registered under id 2.
	initMethod = behave.GetMethod("InitStartDialogAction", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.InvokeMethod, null, new System.Type[]{typeof(Behave.Runtime.Tree), typeof(string), typeof(float), typeof(Behave.Runtime.IAgent), typeof(object)}, null);
	if (initMethod != null && initMethod.ReturnType != typeof(Behave.Runtime.BehaveResult))
		initMethod = null;

	tickMethod = behave.GetMethod("TickStartDialogAction", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.InvokeMethod, null, new System.Type[]{typeof(Behave.Runtime.Tree), typeof(string), typeof(float), typeof(Behave.Runtime.IAgent), typeof(object)}, null);
	if (tickMethod != null && tickMethod.ReturnType != typeof(Behave.Runtime.BehaveResult))
		tickMethod = null;
	resetMethod = behave.GetMethod("ResetStartDialogAction", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.InvokeMethod, null, new System.Type[]{typeof(Behave.Runtime.Tree), typeof(string), typeof(float), typeof(Behave.Runtime.IAgent), typeof(object)}, null);
	if (resetMethod != null && resetMethod.ReturnType != typeof(void))
		resetMethod = null;

	if (initMethod == null)
	{
		initMethod = behave.GetMethod("InitStartDialogAction", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.InvokeMethod, null, new System.Type[]{typeof(Behave.Runtime.Tree)}, null);
		if (initMethod != null && initMethod.ReturnType != typeof(Behave.Runtime.BehaveResult))
			initMethod = null;
		initShort = initMethod != null;
	}
	if (tickMethod == null)
	{
		tickMethod = behave.GetMethod("TickStartDialogAction", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.InvokeMethod, null, new System.Type[]{typeof(Behave.Runtime.Tree)}, null);
		if (tickMethod != null && tickMethod.ReturnType != typeof(Behave.Runtime.BehaveResult))
			tickMethod = null;
		tickShort = tickMethod != null;
	}
	if (resetMethod == null)
	{
		resetMethod = behave.GetMethod("ResetStartDialogAction", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.InvokeMethod, null, new System.Type[]{typeof(Behave.Runtime.Tree)}, null);
		if (resetMethod != null && resetMethod.ReturnType != typeof(void))
			resetMethod = null;
		resetShort = resetMethod != null;
	}

	// Property fallback for StartDialog, with the same rules as for FollowSpline.
	propertyMethod = behave.GetProperty("StartDialogAction", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.InvokeMethod, null, typeof(Behave.Runtime.BehaveResult), new System.Type[0], null);
	if (propertyMethod != null)
	{
		if (tickMethod == null)
		{
			tickMethod = propertyMethod.GetGetMethod();
			tickProperty = true;
		}
		if (resetMethod == null)
		{
			resetMethod = propertyMethod.GetSetMethod();
			resetProperty = true;
		}
	}

			if (initMethod != null)
			{
				if (initShort)
					SetInitForward(2, (Behave.Runtime.TickForwardShort)System.Delegate.CreateDelegate(typeof(Behave.Runtime.TickForwardShort), target, initMethod));
				else
					SetInitForward(2, (Behave.Runtime.TickForward)System.Delegate.CreateDelegate(typeof(Behave.Runtime.TickForward), target, initMethod));
			}
			if (tickMethod != null)
			{
				if (tickProperty)
					SetTickForward(2, (Behave.Runtime.TickForwardProperty)System.Delegate.CreateDelegate(typeof(Behave.Runtime.TickForwardProperty), target, tickMethod));
				else if (tickShort)
					SetTickForward(2, (Behave.Runtime.TickForwardShort)System.Delegate.CreateDelegate(typeof(Behave.Runtime.TickForwardShort), target, tickMethod));
				else
					SetTickForward(2, (Behave.Runtime.TickForward)System.Delegate.CreateDelegate(typeof(Behave.Runtime.TickForward), target, tickMethod));
			}
			if(resetMethod != null)
			{
				if(resetProperty)
					SetResetForward(2, (Behave.Runtime.ResetForwardProperty)System.Delegate.CreateDelegate(typeof(Behave.Runtime.ResetForwardProperty), target, resetMethod));
				else if(resetShort)
					SetResetForward(2, (Behave.Runtime.ResetForwardShort)System.Delegate.CreateDelegate(typeof(Behave.Runtime.ResetForwardShort), target, resetMethod));
				else
					SetResetForward(2, (Behave.Runtime.ResetForward)System.Delegate.CreateDelegate(typeof(Behave.Runtime.ResetForward), target, resetMethod));
			}
		initShort = false;
		tickShort = false;
		resetShort = false;
		tickProperty = false;
		resetProperty = false;

	// Same lookup sequence for the LookAtTarget members, registered under id 3; this single
	// binding is shared by Tick2 and Tick3.
	initMethod = behave.GetMethod("InitLookAtTargetAction", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.InvokeMethod, null, new System.Type[]{typeof(Behave.Runtime.Tree), typeof(string), typeof(float), typeof(Behave.Runtime.IAgent), typeof(object)}, null);
	if (initMethod != null && initMethod.ReturnType != typeof(Behave.Runtime.BehaveResult))
		initMethod = null;

	tickMethod = behave.GetMethod("TickLookAtTargetAction", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.InvokeMethod, null, new System.Type[]{typeof(Behave.Runtime.Tree), typeof(string), typeof(float), typeof(Behave.Runtime.IAgent), typeof(object)}, null);
	if (tickMethod != null && tickMethod.ReturnType != typeof(Behave.Runtime.BehaveResult))
		tickMethod = null;
	resetMethod = behave.GetMethod("ResetLookAtTargetAction", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.InvokeMethod, null, new System.Type[]{typeof(Behave.Runtime.Tree), typeof(string), typeof(float), typeof(Behave.Runtime.IAgent), typeof(object)}, null);
	if (resetMethod != null && resetMethod.ReturnType != typeof(void))
		resetMethod = null;

	if (initMethod == null)
	{
		initMethod = behave.GetMethod("InitLookAtTargetAction", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.InvokeMethod, null, new System.Type[]{typeof(Behave.Runtime.Tree)}, null);
		if (initMethod != null && initMethod.ReturnType != typeof(Behave.Runtime.BehaveResult))
			initMethod = null;
		initShort = initMethod != null;
	}
	if (tickMethod == null)
	{
		tickMethod = behave.GetMethod("TickLookAtTargetAction", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.InvokeMethod, null, new System.Type[]{typeof(Behave.Runtime.Tree)}, null);
		if (tickMethod != null && tickMethod.ReturnType != typeof(Behave.Runtime.BehaveResult))
			tickMethod = null;
		tickShort = tickMethod != null;
	}
	if (resetMethod == null)
	{
		resetMethod = behave.GetMethod("ResetLookAtTargetAction", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.InvokeMethod, null, new System.Type[]{typeof(Behave.Runtime.Tree)}, null);
		if (resetMethod != null && resetMethod.ReturnType != typeof(void))
			resetMethod = null;
		resetShort = resetMethod != null;
	}

	propertyMethod = behave.GetProperty("LookAtTargetAction", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.InvokeMethod, null, typeof(Behave.Runtime.BehaveResult), new System.Type[0], null);
	if (propertyMethod != null)
	{
		if (tickMethod == null)
		{
			tickMethod = propertyMethod.GetGetMethod();
			tickProperty = true;
		}
		if (resetMethod == null)
		{
			resetMethod = propertyMethod.GetSetMethod();
			resetProperty = true;
		}
	}

			if (initMethod != null)
			{
				if (initShort)
					SetInitForward(3, (Behave.Runtime.TickForwardShort)System.Delegate.CreateDelegate(typeof(Behave.Runtime.TickForwardShort), target, initMethod));
				else
					SetInitForward(3, (Behave.Runtime.TickForward)System.Delegate.CreateDelegate(typeof(Behave.Runtime.TickForward), target, initMethod));
			}
			if (tickMethod != null)
			{
				if (tickProperty)
					SetTickForward(3, (Behave.Runtime.TickForwardProperty)System.Delegate.CreateDelegate(typeof(Behave.Runtime.TickForwardProperty), target, tickMethod));
				else if (tickShort)
					SetTickForward(3, (Behave.Runtime.TickForwardShort)System.Delegate.CreateDelegate(typeof(Behave.Runtime.TickForwardShort), target, tickMethod));
				else
					SetTickForward(3, (Behave.Runtime.TickForward)System.Delegate.CreateDelegate(typeof(Behave.Runtime.TickForward), target, tickMethod));
			}
			if(resetMethod != null)
			{
				if(resetProperty)
					SetResetForward(3, (Behave.Runtime.ResetForwardProperty)System.Delegate.CreateDelegate(typeof(Behave.Runtime.ResetForwardProperty), target, resetMethod));
				else if(resetShort)
					SetResetForward(3, (Behave.Runtime.ResetForwardShort)System.Delegate.CreateDelegate(typeof(Behave.Runtime.ResetForwardShort), target, resetMethod));
				else
					SetResetForward(3, (Behave.Runtime.ResetForward)System.Delegate.CreateDelegate(typeof(Behave.Runtime.ResetForward), target, resetMethod));
			}
		initShort = false;
		tickShort = false;
		resetShort = false;
		tickProperty = false;
		resetProperty = false;

	// Same lookup sequence for the EndScene members, registered under id 6.
	initMethod = behave.GetMethod("InitEndSceneAction", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.InvokeMethod, null, new System.Type[]{typeof(Behave.Runtime.Tree), typeof(string), typeof(float), typeof(Behave.Runtime.IAgent), typeof(object)}, null);
	if (initMethod != null && initMethod.ReturnType != typeof(Behave.Runtime.BehaveResult))
		initMethod = null;

	tickMethod = behave.GetMethod("TickEndSceneAction", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.InvokeMethod, null, new System.Type[]{typeof(Behave.Runtime.Tree), typeof(string), typeof(float), typeof(Behave.Runtime.IAgent), typeof(object)}, null);
	if (tickMethod != null && tickMethod.ReturnType != typeof(Behave.Runtime.BehaveResult))
		tickMethod = null;
	resetMethod = behave.GetMethod("ResetEndSceneAction", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.InvokeMethod, null, new System.Type[]{typeof(Behave.Runtime.Tree), typeof(string), typeof(float), typeof(Behave.Runtime.IAgent), typeof(object)}, null);
	if (resetMethod != null && resetMethod.ReturnType != typeof(void))
		resetMethod = null;

	if (initMethod == null)
	{
		initMethod = behave.GetMethod("InitEndSceneAction", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.InvokeMethod, null, new System.Type[]{typeof(Behave.Runtime.Tree)}, null);
		if (initMethod != null && initMethod.ReturnType != typeof(Behave.Runtime.BehaveResult))
			initMethod = null;
		initShort = initMethod != null;
	}
	if (tickMethod == null)
	{
		tickMethod = behave.GetMethod("TickEndSceneAction", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.InvokeMethod, null, new System.Type[]{typeof(Behave.Runtime.Tree)}, null);
		if (tickMethod != null && tickMethod.ReturnType != typeof(Behave.Runtime.BehaveResult))
			tickMethod = null;
		tickShort = tickMethod != null;
	}
	if (resetMethod == null)
	{
		resetMethod = behave.GetMethod("ResetEndSceneAction", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.InvokeMethod, null, new System.Type[]{typeof(Behave.Runtime.Tree)}, null);
		if (resetMethod != null && resetMethod.ReturnType != typeof(void))
			resetMethod = null;
		resetShort = resetMethod != null;
	}

	propertyMethod = behave.GetProperty("EndSceneAction", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.InvokeMethod, null, typeof(Behave.Runtime.BehaveResult), new System.Type[0], null);
	if (propertyMethod != null)
	{
		if (tickMethod == null)
		{
			tickMethod = propertyMethod.GetGetMethod();
			tickProperty = true;
		}
		if (resetMethod == null)
		{
			resetMethod = propertyMethod.GetSetMethod();
			resetProperty = true;
		}
	}

			if (initMethod != null)
			{
				if (initShort)
					SetInitForward(6, (Behave.Runtime.TickForwardShort)System.Delegate.CreateDelegate(typeof(Behave.Runtime.TickForwardShort), target, initMethod));
				else
					SetInitForward(6, (Behave.Runtime.TickForward)System.Delegate.CreateDelegate(typeof(Behave.Runtime.TickForward), target, initMethod));
			}
			if (tickMethod != null)
			{
				if (tickProperty)
					SetTickForward(6, (Behave.Runtime.TickForwardProperty)System.Delegate.CreateDelegate(typeof(Behave.Runtime.TickForwardProperty), target, tickMethod));
				else if (tickShort)
					SetTickForward(6, (Behave.Runtime.TickForwardShort)System.Delegate.CreateDelegate(typeof(Behave.Runtime.TickForwardShort), target, tickMethod));
				else
					SetTickForward(6, (Behave.Runtime.TickForward)System.Delegate.CreateDelegate(typeof(Behave.Runtime.TickForward), target, tickMethod));
			}
			if(resetMethod != null)
			{
				if(resetProperty)
					SetResetForward(6, (Behave.Runtime.ResetForwardProperty)System.Delegate.CreateDelegate(typeof(Behave.Runtime.ResetForwardProperty), target, resetMethod));
				else if(resetShort)
					SetResetForward(6, (Behave.Runtime.ResetForwardShort)System.Delegate.CreateDelegate(typeof(Behave.Runtime.ResetForwardShort), target, resetMethod));
				else
					SetResetForward(6, (Behave.Runtime.ResetForward)System.Delegate.CreateDelegate(typeof(Behave.Runtime.ResetForward), target, resetMethod));
			}
		initShort = false;
		tickShort = false;
		resetShort = false;
		tickProperty = false;
		resetProperty = false;

	// Same lookup sequence for the PlayAudio members, registered under id 9; this is the last
	// block, so the flags are not cleared afterwards.
	initMethod = behave.GetMethod("InitPlayAudioAction", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.InvokeMethod, null, new System.Type[]{typeof(Behave.Runtime.Tree), typeof(string), typeof(float), typeof(Behave.Runtime.IAgent), typeof(object)}, null);
	if (initMethod != null && initMethod.ReturnType != typeof(Behave.Runtime.BehaveResult))
		initMethod = null;

	tickMethod = behave.GetMethod("TickPlayAudioAction", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.InvokeMethod, null, new System.Type[]{typeof(Behave.Runtime.Tree), typeof(string), typeof(float), typeof(Behave.Runtime.IAgent), typeof(object)}, null);
	if (tickMethod != null && tickMethod.ReturnType != typeof(Behave.Runtime.BehaveResult))
		tickMethod = null;
	resetMethod = behave.GetMethod("ResetPlayAudioAction", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.InvokeMethod, null, new System.Type[]{typeof(Behave.Runtime.Tree), typeof(string), typeof(float), typeof(Behave.Runtime.IAgent), typeof(object)}, null);
	if (resetMethod != null && resetMethod.ReturnType != typeof(void))
		resetMethod = null;

	if (initMethod == null)
	{
		initMethod = behave.GetMethod("InitPlayAudioAction", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.InvokeMethod, null, new System.Type[]{typeof(Behave.Runtime.Tree)}, null);
		if (initMethod != null && initMethod.ReturnType != typeof(Behave.Runtime.BehaveResult))
			initMethod = null;
		initShort = initMethod != null;
	}
	if (tickMethod == null)
	{
		tickMethod = behave.GetMethod("TickPlayAudioAction", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.InvokeMethod, null, new System.Type[]{typeof(Behave.Runtime.Tree)}, null);
		if (tickMethod != null && tickMethod.ReturnType != typeof(Behave.Runtime.BehaveResult))
			tickMethod = null;
		tickShort = tickMethod != null;
	}
	if (resetMethod == null)
	{
		resetMethod = behave.GetMethod("ResetPlayAudioAction", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.InvokeMethod, null, new System.Type[]{typeof(Behave.Runtime.Tree)}, null);
		if (resetMethod != null && resetMethod.ReturnType != typeof(void))
			resetMethod = null;
		resetShort = resetMethod != null;
	}

	propertyMethod = behave.GetProperty("PlayAudioAction", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.InvokeMethod, null, typeof(Behave.Runtime.BehaveResult), new System.Type[0], null);
	if (propertyMethod != null)
	{
		if (tickMethod == null)
		{
			tickMethod = propertyMethod.GetGetMethod();
			tickProperty = true;
		}
		if (resetMethod == null)
		{
			resetMethod = propertyMethod.GetSetMethod();
			resetProperty = true;
		}
	}

			if (initMethod != null)
			{
				if (initShort)
					SetInitForward(9, (Behave.Runtime.TickForwardShort)System.Delegate.CreateDelegate(typeof(Behave.Runtime.TickForwardShort), target, initMethod));
				else
					SetInitForward(9, (Behave.Runtime.TickForward)System.Delegate.CreateDelegate(typeof(Behave.Runtime.TickForward), target, initMethod));
			}
			if (tickMethod != null)
			{
				if (tickProperty)
					SetTickForward(9, (Behave.Runtime.TickForwardProperty)System.Delegate.CreateDelegate(typeof(Behave.Runtime.TickForwardProperty), target, tickMethod));
				else if (tickShort)
					SetTickForward(9, (Behave.Runtime.TickForwardShort)System.Delegate.CreateDelegate(typeof(Behave.Runtime.TickForwardShort), target, tickMethod));
				else
					SetTickForward(9, (Behave.Runtime.TickForward)System.Delegate.CreateDelegate(typeof(Behave.Runtime.TickForward), target, tickMethod));
			}
			if(resetMethod != null)
			{
				if(resetProperty)
					SetResetForward(9, (Behave.Runtime.ResetForwardProperty)System.Delegate.CreateDelegate(typeof(Behave.Runtime.ResetForwardProperty), target, resetMethod));
				else if(resetShort)
					SetResetForward(9, (Behave.Runtime.ResetForwardShort)System.Delegate.CreateDelegate(typeof(Behave.Runtime.ResetForwardShort), target, resetMethod));
				else
					SetResetForward(9, (Behave.Runtime.ResetForward)System.Delegate.CreateDelegate(typeof(Behave.Runtime.ResetForward), target, resetMethod));
			}
	}

	/// <summary>
	/// Clears all 40 forward slots (8 per action id across 5 ids), after which every TickAgent and
	/// ResetAgent call falls through to the agent's own Tick and Reset.
	/// </summary>
	public override void ResetForwards()
	{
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
	#region Component Tree PestilenceDuel
	#region Initialize Forwards

	/// <summary>
	/// Per action id there are two init slots (full and Tree-only), three tick slots (full,
	/// Tree-only, property getter) and three reset slots (full, Tree-only, property setter); the
	/// Set*Forward methods keep at most one non-null slot per kind.
	/// </summary>
	private Behave.Runtime.TickForward AIFFollowSpline;
	private Behave.Runtime.TickForwardShort AIFSFollowSpline;
	private Behave.Runtime.TickForward ATFFollowSpline;
	private Behave.Runtime.TickForwardShort ATFSFollowSpline;
	private Behave.Runtime.TickForwardProperty ATFPFollowSpline;
	private Behave.Runtime.ResetForward ARFFollowSpline;
	private Behave.Runtime.ResetForwardShort ARFSFollowSpline;
	private Behave.Runtime.ResetForwardProperty ARFPFollowSpline;
	private Behave.Runtime.TickForward AIFStartDialog;
	private Behave.Runtime.TickForwardShort AIFSStartDialog;
	private Behave.Runtime.TickForward ATFStartDialog;
	private Behave.Runtime.TickForwardShort ATFSStartDialog;
	private Behave.Runtime.TickForwardProperty ATFPStartDialog;
	private Behave.Runtime.ResetForward ARFStartDialog;
	private Behave.Runtime.ResetForwardShort ARFSStartDialog;
	private Behave.Runtime.ResetForwardProperty ARFPStartDialog;
	private Behave.Runtime.TickForward AIFLookAtTarget;
	private Behave.Runtime.TickForwardShort AIFSLookAtTarget;
	private Behave.Runtime.TickForward ATFLookAtTarget;
	private Behave.Runtime.TickForwardShort ATFSLookAtTarget;
	private Behave.Runtime.TickForwardProperty ATFPLookAtTarget;
	private Behave.Runtime.ResetForward ARFLookAtTarget;
	private Behave.Runtime.ResetForwardShort ARFSLookAtTarget;
	private Behave.Runtime.ResetForwardProperty ARFPLookAtTarget;
	private Behave.Runtime.TickForward AIFEndScene;
	private Behave.Runtime.TickForwardShort AIFSEndScene;
	private Behave.Runtime.TickForward ATFEndScene;
	private Behave.Runtime.TickForwardShort ATFSEndScene;
	private Behave.Runtime.TickForwardProperty ATFPEndScene;
	private Behave.Runtime.ResetForward ARFEndScene;
	private Behave.Runtime.ResetForwardShort ARFSEndScene;
	private Behave.Runtime.ResetForwardProperty ARFPEndScene;
	private Behave.Runtime.TickForward AIFPlayAudio;
	private Behave.Runtime.TickForwardShort AIFSPlayAudio;
	private Behave.Runtime.TickForward ATFPlayAudio;
	private Behave.Runtime.TickForwardShort ATFSPlayAudio;
	private Behave.Runtime.TickForwardProperty ATFPPlayAudio;
	private Behave.Runtime.ResetForward ARFPlayAudio;
	private Behave.Runtime.ResetForwardShort ARFSPlayAudio;
	private Behave.Runtime.ResetForwardProperty ARFPPlayAudio;
	#endregion

	/// <summary>
	/// Index of the sequence child to tick next, from 0 to 5; reset to 0 by Reset0.
	/// </summary>
	private int idx0;

	/// <summary>
	/// The sequence node. Children run in the fixed order Tick6, Tick1, Tick2, Tick3, Tick4, Tick5,
	/// one child per call. If each child succeeds on its first tick, calls one to five return
	/// Running and the sixth returns Success, so a full pass takes at least six Tick calls.
	/// </summary>
	private Behave.Runtime.BehaveResult Tick0(Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, object data)
	{
		Behave.Runtime.BehaveResult tickResult;
		switch(idx0)
		{
		// Child 0 is Tick6, the PlayAudio leaf, so the sequence starts with id 9 rather than with
		// Tick1.
		case 0:
			tickResult = Tick6(agent, sender, data);
			if (tickResult == Behave.Runtime.BehaveResult.Success)
			{
				idx0++;
				// idx0 reaches 6 only after the last child succeeds; the whole sequence is then
				// reset so the next Tick starts again from child 0.
				if(idx0 >= 6)
				{
					Reset0(agent, sender, data);
					return Behave.Runtime.BehaveResult.Success;
				}
				// Running is returned even though the child finished, because the next child waits
				// for the next call.
				return Behave.Runtime.BehaveResult.Running;
			}
			// A failing child ends the sequence: Reset0 rewinds to child 0 and resets every leaf
			// before Failure is returned.
			if (tickResult == Behave.Runtime.BehaveResult.Failure)
			{
				Reset0(agent, sender, data);
				return Behave.Runtime.BehaveResult.Failure;
			}
			// The child is still running; idx0 stays put so the same child is ticked again next
			// time.
			return Behave.Runtime.BehaveResult.Running;
		case 1:
			tickResult = Tick1(agent, sender, data);
			if (tickResult == Behave.Runtime.BehaveResult.Success)
			{
				idx0++;
				if(idx0 >= 6)
				{
					Reset0(agent, sender, data);
					return Behave.Runtime.BehaveResult.Success;
				}
				return Behave.Runtime.BehaveResult.Running;
			}
			if (tickResult == Behave.Runtime.BehaveResult.Failure)
			{
				Reset0(agent, sender, data);
				return Behave.Runtime.BehaveResult.Failure;
			}
			return Behave.Runtime.BehaveResult.Running;
		case 2:
			tickResult = Tick2(agent, sender, data);
			if (tickResult == Behave.Runtime.BehaveResult.Success)
			{
				idx0++;
				if(idx0 >= 6)
				{
					Reset0(agent, sender, data);
					return Behave.Runtime.BehaveResult.Success;
				}
				return Behave.Runtime.BehaveResult.Running;
			}
			if (tickResult == Behave.Runtime.BehaveResult.Failure)
			{
				Reset0(agent, sender, data);
				return Behave.Runtime.BehaveResult.Failure;
			}
			return Behave.Runtime.BehaveResult.Running;
		case 3:
			tickResult = Tick3(agent, sender, data);
			if (tickResult == Behave.Runtime.BehaveResult.Success)
			{
				idx0++;
				if(idx0 >= 6)
				{
					Reset0(agent, sender, data);
					return Behave.Runtime.BehaveResult.Success;
				}
				return Behave.Runtime.BehaveResult.Running;
			}
			if (tickResult == Behave.Runtime.BehaveResult.Failure)
			{
				Reset0(agent, sender, data);
				return Behave.Runtime.BehaveResult.Failure;
			}
			return Behave.Runtime.BehaveResult.Running;
		case 4:
			tickResult = Tick4(agent, sender, data);
			if (tickResult == Behave.Runtime.BehaveResult.Success)
			{
				idx0++;
				if(idx0 >= 6)
				{
					Reset0(agent, sender, data);
					return Behave.Runtime.BehaveResult.Success;
				}
				return Behave.Runtime.BehaveResult.Running;
			}
			if (tickResult == Behave.Runtime.BehaveResult.Failure)
			{
				Reset0(agent, sender, data);
				return Behave.Runtime.BehaveResult.Failure;
			}
			return Behave.Runtime.BehaveResult.Running;
		case 5:
			tickResult = Tick5(agent, sender, data);
			if (tickResult == Behave.Runtime.BehaveResult.Success)
			{
				idx0++;
				if(idx0 >= 6)
				{
					Reset0(agent, sender, data);
					return Behave.Runtime.BehaveResult.Success;
				}
				return Behave.Runtime.BehaveResult.Running;
			}
			if (tickResult == Behave.Runtime.BehaveResult.Failure)
			{
				Reset0(agent, sender, data);
				return Behave.Runtime.BehaveResult.Failure;
			}
			return Behave.Runtime.BehaveResult.Running;
		// Reached only if idx0 is outside 0 to 5; the sequence is treated as finished, reset, and
		// reported as Success.
		default:
			Reset0(agent, sender, data);
			return Behave.Runtime.BehaveResult.Success;
		}
	}

	/// <summary>
	/// Rewinds the sequence and resets all six leaves in the same order they run; each leaf reset
	/// sets its init flag back to true and sends a ResetAgent call for its action id.
	/// </summary>
	private void Reset0(Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, object data)
	{
		idx0 = 0;
		Reset6(agent, sender, data);
		Reset1(agent, sender, data);
		Reset2(agent, sender, data);
		Reset3(agent, sender, data);
		Reset4(agent, sender, data);
		Reset5(agent, sender, data);
	}

	/// <summary>
	/// Leaf for action id 1 with string parameter "1,0" and float 2.0. It is the second child of
	/// the sequence, ticked after Tick6 succeeds.
	/// </summary>
	private Behave.Runtime.BehaveResult Tick1(Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, object data)
	{
		// Dispatch goes through sender, so when this tree is run by another tree, that tree's
		// forwards handle the action.
		Behave.Runtime.BehaveResult tickResult = sender.TickAgent(agent, 1, init1, sender, "1,0", 2.0F, data);
		// Written after the tick so the sender's LastTickedAction reflects this leaf once
		// TickAgent returns.
		sender.LastTickedAction = 1;
		// The flag stays true only until the action first returns Running. For example: first tick
		// init1 true and Running, so init1 becomes false; the second tick passes false and skips
		// the init handler; a later Success sets it back to true.
		init1 = tickResult == Behave.Runtime.BehaveResult.Running ? false : true;
		// On Success or Failure the leaf resets itself, so its reset handler runs as soon as the
		// action finishes, before the sequence moves on.
		if ( tickResult == Behave.Runtime.BehaveResult.Success)
		{
			Reset1(agent, sender, data);
			return Behave.Runtime.BehaveResult.Success;
		}
		if ( tickResult == Behave.Runtime.BehaveResult.Failure)
		{
			Reset1(agent, sender, data);
			return Behave.Runtime.BehaveResult.Failure;
		}
		return Behave.Runtime.BehaveResult.Running;
	}

	/// <summary>
	/// Called both when the leaf finishes and from Reset0; resets are sent with the same string and
	/// float parameters the tick used.
	/// </summary>
	private void Reset1(Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, object data)
	{
		init1 = true;
		sender.ResetAgent(agent, 1, sender, "1,0", 2.0F, data);
	}

	/// <summary>
	/// Leaf for action id 3 with string "0,1" and float 0.0; third child of the sequence.
	/// </summary>
	private Behave.Runtime.BehaveResult Tick2(Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, object data)
	{
		Behave.Runtime.BehaveResult tickResult = sender.TickAgent(agent, 3, init2, sender, "0,1", 0.0F, data);
		sender.LastTickedAction = 3;
		init2 = tickResult == Behave.Runtime.BehaveResult.Running ? false : true;
		if ( tickResult == Behave.Runtime.BehaveResult.Success)
		{
			Reset2(agent, sender, data);
			return Behave.Runtime.BehaveResult.Success;
		}
		if ( tickResult == Behave.Runtime.BehaveResult.Failure)
		{
			Reset2(agent, sender, data);
			return Behave.Runtime.BehaveResult.Failure;
		}
		return Behave.Runtime.BehaveResult.Running;
	}

	/// <summary>
	/// Resets id 3 with the "0,1" parameters; the same handler also receives Reset3's call with
	/// "1,0".
	/// </summary>
	private void Reset2(Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, object data)
	{
		init2 = true;
		sender.ResetAgent(agent, 3, sender, "0,1", 0.0F, data);
	}

	/// <summary>
	/// Leaf for action id 3 again, with string "1,0"; fourth child, run only after Tick2 has
	/// succeeded.
	/// </summary>
	private Behave.Runtime.BehaveResult Tick3(Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, object data)
	{
		Behave.Runtime.BehaveResult tickResult = sender.TickAgent(agent, 3, init3, sender, "1,0", 0.0F, data);
		sender.LastTickedAction = 3;
		init3 = tickResult == Behave.Runtime.BehaveResult.Running ? false : true;
		if ( tickResult == Behave.Runtime.BehaveResult.Success)
		{
			Reset3(agent, sender, data);
			return Behave.Runtime.BehaveResult.Success;
		}
		if ( tickResult == Behave.Runtime.BehaveResult.Failure)
		{
			Reset3(agent, sender, data);
			return Behave.Runtime.BehaveResult.Failure;
		}
		return Behave.Runtime.BehaveResult.Running;
	}

	private void Reset3(Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, object data)
	{
		init3 = true;
		sender.ResetAgent(agent, 3, sender, "1,0", 0.0F, data);
	}

	/// <summary>
	/// Leaf for action id 2 with string "0,UP" and float 0.0; fifth child of the sequence.
	/// </summary>
	private Behave.Runtime.BehaveResult Tick4(Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, object data)
	{
		Behave.Runtime.BehaveResult tickResult = sender.TickAgent(agent, 2, init4, sender, "0,UP", 0.0F, data);
		sender.LastTickedAction = 2;
		init4 = tickResult == Behave.Runtime.BehaveResult.Running ? false : true;
		if ( tickResult == Behave.Runtime.BehaveResult.Success)
		{
			Reset4(agent, sender, data);
			return Behave.Runtime.BehaveResult.Success;
		}
		if ( tickResult == Behave.Runtime.BehaveResult.Failure)
		{
			Reset4(agent, sender, data);
			return Behave.Runtime.BehaveResult.Failure;
		}
		return Behave.Runtime.BehaveResult.Running;
	}

	private void Reset4(Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, object data)
	{
		init4 = true;
		sender.ResetAgent(agent, 2, sender, "0,UP", 0.0F, data);
	}

	/// <summary>
	/// Leaf for action id 6 with an empty string; the sixth and last child, whose Success completes
	/// the whole sequence.
	/// </summary>
	private Behave.Runtime.BehaveResult Tick5(Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, object data)
	{
		Behave.Runtime.BehaveResult tickResult = sender.TickAgent(agent, 6, init5, sender, string.Empty, 0.0F, data);
		sender.LastTickedAction = 6;
		init5 = tickResult == Behave.Runtime.BehaveResult.Running ? false : true;
		if ( tickResult == Behave.Runtime.BehaveResult.Success)
		{
			Reset5(agent, sender, data);
			return Behave.Runtime.BehaveResult.Success;
		}
		if ( tickResult == Behave.Runtime.BehaveResult.Failure)
		{
			Reset5(agent, sender, data);
			return Behave.Runtime.BehaveResult.Failure;
		}
		return Behave.Runtime.BehaveResult.Running;
	}

	private void Reset5(Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, object data)
	{
		init5 = true;
		sender.ResetAgent(agent, 6, sender, string.Empty, 0.0F, data);
	}

	/// <summary>
	/// Leaf for action id 9 with string "0"; although numbered last, it is child 0 and runs first
	/// in the sequence.
	/// </summary>
	private Behave.Runtime.BehaveResult Tick6(Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, object data)
	{
		Behave.Runtime.BehaveResult tickResult = sender.TickAgent(agent, 9, init6, sender, "0", 0.0F, data);
		sender.LastTickedAction = 9;
		init6 = tickResult == Behave.Runtime.BehaveResult.Running ? false : true;
		if ( tickResult == Behave.Runtime.BehaveResult.Success)
		{
			Reset6(agent, sender, data);
			return Behave.Runtime.BehaveResult.Success;
		}
		if ( tickResult == Behave.Runtime.BehaveResult.Failure)
		{
			Reset6(agent, sender, data);
			return Behave.Runtime.BehaveResult.Failure;
		}
		return Behave.Runtime.BehaveResult.Running;
	}

	/// <summary>
	/// Also the first leaf reset by Reset0, matching its position as the first child.
	/// </summary>
	private void Reset6(Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, object data)
	{
		init6 = true;
		sender.ResetAgent(agent, 9, sender, "0", 0.0F, data);
	}
	#endregion

}
