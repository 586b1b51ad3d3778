/*
 * Runs a fixed sequence of seven leaf actions for a Behave behaviour tree and advances at most one
 * leaf per Tick call, routing each leaf to code on the agent. Tick hands control to Tick0, which
 * uses idx0 to pick one of Tick1 to Tick7. Each of those calls sender.TickAgent with an action ID
 * and fixed string and float arguments. TickAgent and ResetAgent look up the delegates stored for
 * that ID (FollowSpline for 1, StartDialog for 2, LookAtTarget for 3, EndScene for 6, PlayAudio
 * for 9) and fall back to agent.Tick or agent.Reset when none is set. ReflectForwards runs by
 * default from the main constructor and fills those delegates from public members of the agent's
 * type, while the Set*Forward methods keep at most one non-null variant per kind and ID.
 */
using UnityEngine;
using System;
using System.Reflection;
using Behave.Runtime;
using Behave.Asset;



/// <summary>
/// All constructors are internal. The sequence position, the init flags and activeID are instance
/// fields, so an instance shared between agents would also share where each one is in the sequence.
/// </summary>
public class BTRealTimeCinemasLibraryC0T15:Behave.Runtime.Tree {
#region Constructors
/// <summary>
/// Logs the load message and attaches the agent to the base tree through Init. When reflectAgent is
/// true it then binds forwards from the agent's public members. With reflectAgent false every
/// forward stays null until a Set*Forward call, so each leaf falls through to agent.Tick and
/// agent.Reset.
/// </summary>
internal BTRealTimeCinemasLibraryC0T15(Behave.Runtime.IAgent agent, bool reflectAgent):base()
{
	Behave.Runtime.Resources.Log("AngryAnt Behave version 1.3 loading DeathFaceOff...");
	
	base.Init(agent);
	
	if (reflectAgent)
		ReflectForwards(agent);
}
/// <summary>
/// Same as passing reflectAgent true, so the agent's type is scanned for forwards at construction.
/// </summary>
internal BTRealTimeCinemasLibraryC0T15(Behave.Runtime.IAgent agent):this(agent, true)
{
}
/// <summary>
/// Only logs the message. Neither base.Init nor ReflectForwards runs here, so no agent is attached
/// and every forward slot starts null.
/// </summary>
internal BTRealTimeCinemasLibraryC0T15()
{
	Behave.Runtime.Resources.Log("AngryAnt Behave version 1.3 loading DeathFaceOff...");
}
#endregion
#region Fields
private int activeComponent = -1;
/// <summary>
/// Holds the ID being dispatched while TickAgent or ResetAgent runs, and goes back to -1 on each of
/// their return paths. A value of -1 therefore means no dispatch is in progress, and ActiveID read
/// from inside a forward returns the current ID.
/// </summary>
private int activeID = -1;
/// <summary>
/// Copied from sender.ActiveContext on each Tick and set back to Unknown by Reset.
/// </summary>
private BLRealTimeCinemasLibrary.ContextType activeContext = BLRealTimeCinemasLibrary.ContextType.Unknown;
/// <summary>
/// Both last-ticked fields are written through the LastTicked* setters, which Tick1 to Tick7 call
/// on sender after each dispatch; Reset returns both to Unknown.
/// </summary>
private BLRealTimeCinemasLibrary.ActionType lastTickedAction = BLRealTimeCinemasLibrary.ActionType.Unknown;
private BLRealTimeCinemasLibrary.DecoratorType lastTickedDecorator = BLRealTimeCinemasLibrary.DecoratorType.Unknown;
/// <summary>
/// Resources.Time sampled at the start of each Tick, before any leaf runs.
/// </summary>
private float lastTickTime;
/// <summary>
/// Shared by the action and decorator setters, so it holds whichever of the two was written last.
/// </summary>
private int lastTicked;
/// <summary>
/// The init argument of the most recent TickAgent call, kept after that call returns and read
/// through TickInit.
/// </summary>
private bool m_Init;
/// <summary>
/// One flag per leaf, numbered like Tick1 to Tick7; true means the next dispatch of that leaf runs
/// its init forward. A leaf clears its flag only while it reports Running, and its reset method
/// sets it back, so a leaf that is restarted runs init again.
/// </summary>
private bool init1 = true;
private bool init2 = true;
private bool init3 = true;
private bool init4 = true;
private bool init5 = true;
private bool init6 = true;
private bool init7 = true;
#endregion
#region Properties
public override int ActiveContext
{
	get
	{
		return (int)activeContext;
	}
}

/// <summary>
/// Constant; it does not depend on any state of this tree.
/// </summary>
public override float Frequency
{
	get
	{
		return 5f;
	}
}

public override int ActiveID
{
	get
	{
		return activeID;
	}
}

public override int LastTicked
{
	get
	{
		return lastTicked;
	}
}

public override int LastTickedAction
{
	get
	{
		return (int)lastTickedAction;
	}
	// Also overwrites lastTicked, so LastTicked reports this action until a decorator is set.
	// Tick1 to Tick7 write this property on sender right after each dispatch.
	set
	{
		lastTickedAction = (BLRealTimeCinemasLibrary.ActionType)value;
		lastTicked = (int)lastTickedAction;
	}
}

public override int LastTickedDecorator
{
	get
	{
		return (int)lastTickedDecorator;
	}
	// Works like the action setter: the write also replaces lastTicked.
	set
	{
		lastTickedDecorator = (BLRealTimeCinemasLibrary.DecoratorType)value;
		lastTicked = (int)lastTickedDecorator;
	}
}

public override float LastTickTime
{
	get
	{
		return lastTickTime;
	}
}

/// <summary>
/// ToString returns this same string, so logging the tree prints it.
/// </summary>
public override string Name
{
	get
	{
		return "Cinematics.DeathFaceOff";
	}
}
#endregion
#region ToString
public override string ToString()
{
	return this.Name;
}
#endregion
#region Internal API properties
public override int ActiveComponent
{
	get
	{
		return this.activeComponent;
	}
}

/// <summary>
/// Reports the init argument of the latest TickAgent call.
/// </summary>
public override bool TickInit
{
	get
	{
		return m_Init;
	}
}

/// <summary>
/// These overrides return fixed values: no debug data is available and no asset, component or
/// reference tree objects are attached to this tree.
/// </summary>
public override bool DebugAvailable
{
	get
	{
		return false;
	}
}

public override System.Object AssetData
{
	get
	{
		return null;
	}
}

public override System.Object ActiveAssetComponent
{
	get
	{
		return null;
	}
}

public override System.Object ActiveReferenceTree
{
	get
	{
		return null;
	}
}
#endregion
#region Tick
/// <summary>
/// Records the sender's context and the current time, then advances the sequence by at most one
/// leaf through Tick0. A final result triggers a full Reset only when this tree ticked itself. When
/// another tree is the sender, activeContext and the last-ticked fields are left as they are,
/// although Tick0 has already rewound the sequence on Success or Failure.
/// </summary>
public override BehaveResult Tick(Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, object data)
{
	// Cast from the sender's int context; an int that names no ContextType member is stored as is.
	activeContext = (BLRealTimeCinemasLibrary.ContextType)sender.ActiveContext;
	// Sampled before the leaf runs, so LastTickTime marks the start of this tick.
	lastTickTime = Behave.Runtime.Resources.Time;
	Behave.Runtime.BehaveResult result = Tick0(agent, sender, data);
	
	// The casts to object force a reference comparison. Running skips the reset, so the next Tick
	// resumes the same leaf with its init flag still cleared.
	if (result != Behave.Runtime.BehaveResult.Running && ((object)sender == (object)this))
		Reset(agent, sender, data);
		
	return result;
}

/// <summary>
/// Clears the last-ticked and context fields, then Reset0 sets idx0 to 0 and calls ResetAgent for
/// all seven leaves, whether or not they ran.
/// </summary>
public override void Reset(Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, object data)
{
	lastTickedAction = BLRealTimeCinemasLibrary.ActionType.Unknown;
	lastTickedDecorator = BLRealTimeCinemasLibrary.DecoratorType.Unknown;
	activeContext = BLRealTimeCinemasLibrary.ContextType.Unknown;
	
	Reset0(agent, sender, data);
}

/// <summary>
/// Dispatches one action tick for ID 1, 2, 3, 6 or 9. When init is true the init forward runs
/// first, with the long TickForward form ahead of the short one. Failure from init ends the call
/// with Failure and skips the tick; Success or Running from init is ignored. The tick then goes to
/// the first non-null long, short or property forward, and its result is returned. An unknown ID,
/// or a known ID with no tick forward, reaches agent.Tick even if an init forward already ran.
/// </summary>
public override Behave.Runtime.BehaveResult TickAgent(Behave.Runtime.IAgent agent, int id, bool init, Behave.Runtime.Tree sender, string stringParameter, float floatParameter, object data)
{
	activeID = id;
	// Kept for TickInit after this call returns.
	m_Init = init;
	
	switch(id)
	{
	case 1:
		// Init runs only on the first dispatch of a leaf; Tick1 to Tick7 pass false while their
		// leaf keeps returning Running.
		if (init)
		{
			if (this.AIFFollowSpline != null)
			{
				if (this.AIFFollowSpline(sender, stringParameter, floatParameter, agent, data) == BehaveResult.Failure)
				{
					// activeID is cleared before every return so no dispatch appears active
					// afterwards.
					activeID = -1;
					return BehaveResult.Failure;
				}
			}
			else if (this.AIFSFollowSpline != null)
			{
				if (this.AIFSFollowSpline(sender) == BehaveResult.Failure)
				{
					activeID = -1;
					return BehaveResult.Failure;
				}
			}
		}

		// The order of these checks sets precedence, but the Set*Forward methods leave at most one
		// tick form non-null per ID, so only one can match.
		if (this.ATFFollowSpline != null)
		{
			BehaveResult result = this.ATFFollowSpline(sender, stringParameter, floatParameter, agent, data);
			activeID = -1;
			return result;
		}
		if (this.ATFSFollowSpline != null)
		{
			BehaveResult result = this.ATFSFollowSpline(sender);
			activeID = -1;
			return result;
		}
		if (this.ATFPFollowSpline != null)
		{
			// The property form takes no arguments, so sender, the string, the float, the agent
			// and data are not passed to it.
			BehaveResult result = this.ATFPFollowSpline();
			activeID = -1;
			return result;
		}
		// Reached only when no tick forward is set for ID 1; agent.Tick below handles the leaf.
		break;
	// Same pattern as ID 1, using the StartDialog slots.
	case 2:
		if (init)
		{
			if (this.AIFStartDialog != null)
			{
				if (this.AIFStartDialog(sender, stringParameter, floatParameter, agent, data) == BehaveResult.Failure)
				{
					activeID = -1;
					return BehaveResult.Failure;
				}
			}
			else if (this.AIFSStartDialog != null)
			{
				if (this.AIFSStartDialog(sender) == BehaveResult.Failure)
				{
					activeID = -1;
					return BehaveResult.Failure;
				}
			}
		}

		if (this.ATFStartDialog != null)
		{
			BehaveResult result = this.ATFStartDialog(sender, stringParameter, floatParameter, agent, data);
			activeID = -1;
			return result;
		}
		if (this.ATFSStartDialog != null)
		{
			BehaveResult result = this.ATFSStartDialog(sender);
			activeID = -1;
			return result;
		}
		if (this.ATFPStartDialog != null)
		{
			BehaveResult result = this.ATFPStartDialog();
			activeID = -1;
			return result;
		}
		break;
	// Same pattern, using the LookAtTarget slots; Tick3 and Tick4 both dispatch here with
	// different string arguments.
	case 3:
		if (init)
		{
			if (this.AIFLookAtTarget != null)
			{
				if (this.AIFLookAtTarget(sender, stringParameter, floatParameter, agent, data) == BehaveResult.Failure)
				{
					activeID = -1;
					return BehaveResult.Failure;
				}
			}
			else if (this.AIFSLookAtTarget != null)
			{
				if (this.AIFSLookAtTarget(sender) == BehaveResult.Failure)
				{
					activeID = -1;
					return BehaveResult.Failure;
				}
			}
		}

		if (this.ATFLookAtTarget != null)
		{
			BehaveResult result = this.ATFLookAtTarget(sender, stringParameter, floatParameter, agent, data);
			activeID = -1;
			return result;
		}
		if (this.ATFSLookAtTarget != null)
		{
			BehaveResult result = this.ATFSLookAtTarget(sender);
			activeID = -1;
			return result;
		}
		if (this.ATFPLookAtTarget != null)
		{
			BehaveResult result = this.ATFPLookAtTarget();
			activeID = -1;
			return result;
		}
		break;
	// Same pattern, using the EndScene slots.
	case 6:
		if (init)
		{
			if (this.AIFEndScene != null)
			{
				if (this.AIFEndScene(sender, stringParameter, floatParameter, agent, data) == BehaveResult.Failure)
				{
					activeID = -1;
					return BehaveResult.Failure;
				}
			}
			else if (this.AIFSEndScene != null)
			{
				if (this.AIFSEndScene(sender) == BehaveResult.Failure)
				{
					activeID = -1;
					return BehaveResult.Failure;
				}
			}
		}

		if (this.ATFEndScene != null)
		{
			BehaveResult result = this.ATFEndScene(sender, stringParameter, floatParameter, agent, data);
			activeID = -1;
			return result;
		}
		if (this.ATFSEndScene != null)
		{
			BehaveResult result = this.ATFSEndScene(sender);
			activeID = -1;
			return result;
		}
		if (this.ATFPEndScene != null)
		{
			BehaveResult result = this.ATFPEndScene();
			activeID = -1;
			return result;
		}
		break;
	// Same pattern, using the PlayAudio slots.
	case 9:
		if (init)
		{
			if (this.AIFPlayAudio != null)
			{
				if (this.AIFPlayAudio(sender, stringParameter, floatParameter, agent, data) == BehaveResult.Failure)
				{
					activeID = -1;
					return BehaveResult.Failure;
				}
			}
			else if (this.AIFSPlayAudio != null)
			{
				if (this.AIFSPlayAudio(sender) == BehaveResult.Failure)
				{
					activeID = -1;
					return BehaveResult.Failure;
				}
			}
		}

		if (this.ATFPlayAudio != null)
		{
			BehaveResult result = this.ATFPlayAudio(sender, stringParameter, floatParameter, agent, data);
			activeID = -1;
			return result;
		}
		if (this.ATFSPlayAudio != null)
		{
			BehaveResult result = this.ATFSPlayAudio(sender);
			activeID = -1;
			return result;
		}
		if (this.ATFPPlayAudio != null)
		{
			BehaveResult result = this.ATFPPlayAudio();
			activeID = -1;
			return result;
		}
		break;
	}
	// Fallback for unknown IDs and for IDs without a tick forward; sender and init are passed
	// through unchanged.
	BehaveResult _result = agent.Tick(sender, init);
	activeID = -1;
	return _result;
}

/// <summary>
/// Calls the first non-null reset forward for the ID, in the order long, short, property, or else
/// agent.Reset(sender). There is no init step and no result. activeID holds the ID during the call
/// and returns to -1 afterwards.
/// </summary>
public override void ResetAgent(Behave.Runtime.IAgent agent, int id, Behave.Runtime.Tree sender, string stringParameter, float floatParameter, object data)
{
	activeID = id;
	switch(id)
	{
	case 1:
		if (this.ARFFollowSpline != null)
		{
			this.ARFFollowSpline(sender, stringParameter, floatParameter, agent, data);
			activeID = -1;
			return;
		}
		if (this.ARFSFollowSpline != null)
		{
			this.ARFSFollowSpline(sender);
			activeID = -1;
			return;
		}
		if (this.ARFPFollowSpline != null)
		{
			// The property form is a setter, so it receives BehaveResult.Success as the assigned
			// value, whatever the leaf's last tick returned.
			this.ARFPFollowSpline(BehaveResult.Success);
			activeID = -1;
			return;
		}
		break;
	// Same order of checks for the StartDialog reset slots.
	case 2:
		if (this.ARFStartDialog != null)
		{
			this.ARFStartDialog(sender, stringParameter, floatParameter, agent, data);
			activeID = -1;
			return;
		}
		if (this.ARFSStartDialog != null)
		{
			this.ARFSStartDialog(sender);
			activeID = -1;
			return;
		}
		if (this.ARFPStartDialog != null)
		{
			this.ARFPStartDialog(BehaveResult.Success);
			activeID = -1;
			return;
		}
		break;
	// Same order of checks for the LookAtTarget reset slots; Reset3 and Reset4 both arrive here.
	case 3:
		if (this.ARFLookAtTarget != null)
		{
			this.ARFLookAtTarget(sender, stringParameter, floatParameter, agent, data);
			activeID = -1;
			return;
		}
		if (this.ARFSLookAtTarget != null)
		{
			this.ARFSLookAtTarget(sender);
			activeID = -1;
			return;
		}
		if (this.ARFPLookAtTarget != null)
		{
			this.ARFPLookAtTarget(BehaveResult.Success);
			activeID = -1;
			return;
		}
		break;
	// Same order of checks for the EndScene reset slots.
	case 6:
		if (this.ARFEndScene != null)
		{
			this.ARFEndScene(sender, stringParameter, floatParameter, agent, data);
			activeID = -1;
			return;
		}
		if (this.ARFSEndScene != null)
		{
			this.ARFSEndScene(sender);
			activeID = -1;
			return;
		}
		if (this.ARFPEndScene != null)
		{
			this.ARFPEndScene(BehaveResult.Success);
			activeID = -1;
			return;
		}
		break;
	// Same order of checks for the PlayAudio reset slots.
	case 9:
		if (this.ARFPlayAudio != null)
		{
			this.ARFPlayAudio(sender, stringParameter, floatParameter, agent, data);
			activeID = -1;
			return;
		}
		if (this.ARFSPlayAudio != null)
		{
			this.ARFSPlayAudio(sender);
			activeID = -1;
			return;
		}
		if (this.ARFPPlayAudio != null)
		{
			this.ARFPPlayAudio(BehaveResult.Success);
			activeID = -1;
			return;
		}
		break;
	}
	// Fallback when the ID is unknown or has no reset forward.
	agent.Reset(sender);
	activeID = -1;
}
#endregion
#region Set forwards
/// <summary>
/// Stores the long init delegate for an ID. A non-null value clears the short slot so TickAgent
/// sees a single init path, while null empties only this slot and keeps any short delegate. For
/// example, setting a long delegate for ID 2, then a short one, leaves only the short one; setting
/// the long one to null afterwards still keeps the short one.
/// </summary>
public override void SetInitForward(int id, TickForward init)
{
	switch(id)
	{
	case 1:
		this.AIFFollowSpline = init;
		if (init != null)
			this.AIFSFollowSpline = null;
		break;
	case 2:
		this.AIFStartDialog = init;
		if (init != null)
			this.AIFSStartDialog = null;
		break;
	case 3:
		this.AIFLookAtTarget = init;
		if (init != null)
			this.AIFSLookAtTarget = null;
		break;
	case 6:
		this.AIFEndScene = init;
		if (init != null)
			this.AIFSEndScene = null;
		break;
	case 9:
		this.AIFPlayAudio = init;
		if (init != null)
			this.AIFSPlayAudio = null;
		break;
	default:
		// Any other ID is logged with its IsAction and IsDecorator results and nothing is stored;
		// the method returns normally.
		Behave.Runtime.Resources.LogError("Unable to register init forward for ID " + id + " - IsAction: " + BLRealTimeCinemasLibrary.IsAction(id) + ", IsDecorator: " + BLRealTimeCinemasLibrary.IsDecorator(id) + ".");
		break;
	}
}

/// <summary>
/// There are three tick forms per ID. A non-null long delegate clears both the short and the
/// property slot, so TickAgent's order of checks never has to pick between two forms.
/// </summary>
public override void SetTickForward(int id, TickForward tick)
{
	switch(id)
	{
	case 1:
		this.ATFFollowSpline = tick;
		if (tick != null)
			this.ATFSFollowSpline = null;
		if (tick != null)
			this.ATFPFollowSpline = null;
		break;
	case 2:
		this.ATFStartDialog = tick;
		if (tick != null)
			this.ATFSStartDialog = null;
		if (tick != null)
			this.ATFPStartDialog = null;
		break;
	case 3:
		this.ATFLookAtTarget = tick;
		if (tick != null)
			this.ATFSLookAtTarget = null;
		if (tick != null)
			this.ATFPLookAtTarget = null;
		break;
	case 6:
		this.ATFEndScene = tick;
		if (tick != null)
			this.ATFSEndScene = null;
		if (tick != null)
			this.ATFPEndScene = null;
		break;
	case 9:
		this.ATFPlayAudio = tick;
		if (tick != null)
			this.ATFSPlayAudio = null;
		if (tick != null)
			this.ATFPPlayAudio = null;
		break;
	default:
		Behave.Runtime.Resources.LogError("Unable to register tick forward for ID " + id + " - IsAction: " + BLRealTimeCinemasLibrary.IsAction(id) + ", IsDecorator: " + BLRealTimeCinemasLibrary.IsDecorator(id) + ".");
		break;
	}
}

/// <summary>
/// The reset counterpart of the long tick setter: a non-null value clears the short and property
/// reset slots for the ID.
/// </summary>
public override void SetResetForward(int id, ResetForward reset)
{
	switch(id)
	{
	case 1:
		this.ARFFollowSpline = reset;
		if (reset != null)
			this.ARFSFollowSpline = null;
		if (reset != null)
			this.ARFPFollowSpline = null;
		break;
	case 2:
		this.ARFStartDialog = reset;
		if (reset != null)
			this.ARFSStartDialog = null;
		if (reset != null)
			this.ARFPStartDialog = null;
		break;
	case 3:
		this.ARFLookAtTarget = reset;
		if (reset != null)
			this.ARFSLookAtTarget = null;
		if (reset != null)
			this.ARFPLookAtTarget = null;
		break;
	case 6:
		this.ARFEndScene = reset;
		if (reset != null)
			this.ARFSEndScene = null;
		if (reset != null)
			this.ARFPEndScene = null;
		break;
	case 9:
		this.ARFPlayAudio = reset;
		if (reset != null)
			this.ARFSPlayAudio = null;
		if (reset != null)
			this.ARFPPlayAudio = null;
		break;
	default:
		Behave.Runtime.Resources.LogError("Unable to register reset forward for ID " + id + " - IsAction: " + BLRealTimeCinemasLibrary.IsAction(id) + ", IsDecorator: " + BLRealTimeCinemasLibrary.IsDecorator(id) + ".");
		break;
	}
}

/// <summary>
/// Short init form. A non-null value clears the long init slot for the same ID; null leaves the
/// long slot untouched.
/// </summary>
public override void SetInitForward(int id, TickForwardShort init)
{
	switch(id)
	{
	case 1:
		this.AIFSFollowSpline = init;
		if (init != null)
			this.AIFFollowSpline = null;
		break;
	case 2:
		this.AIFSStartDialog = init;
		if (init != null)
			this.AIFStartDialog = null;
		break;
	case 3:
		this.AIFSLookAtTarget = init;
		if (init != null)
			this.AIFLookAtTarget = null;
		break;
	case 6:
		this.AIFSEndScene = init;
		if (init != null)
			this.AIFEndScene = null;
		break;
	case 9:
		this.AIFSPlayAudio = init;
		if (init != null)
			this.AIFPlayAudio = null;
		break;
	default:
		Behave.Runtime.Resources.LogError("Unable to register init forward for ID " + id + " - IsAction: " + BLRealTimeCinemasLibrary.IsAction(id) + ", IsDecorator: " + BLRealTimeCinemasLibrary.IsDecorator(id) + ".");
		break;
	}
}

/// <summary>
/// Short tick form. A non-null value clears the long and property tick slots.
/// </summary>
public override void SetTickForward(int id, TickForwardShort tick)
{
	switch(id)
	{
	case 1:
		this.ATFSFollowSpline = tick;
		if (tick != null)
			this.ATFFollowSpline = null;
		if (tick != null)
			this.ATFPFollowSpline = null;
		break;
	case 2:
		this.ATFSStartDialog = tick;
		if (tick != null)
			this.ATFStartDialog = null;
		if (tick != null)
			this.ATFPStartDialog = null;
		break;
	case 3:
		this.ATFSLookAtTarget = tick;
		if (tick != null)
			this.ATFLookAtTarget = null;
		if (tick != null)
			this.ATFPLookAtTarget = null;
		break;
	case 6:
		this.ATFSEndScene = tick;
		if (tick != null)
			this.ATFEndScene = null;
		if (tick != null)
			this.ATFPEndScene = null;
		break;
	case 9:
		this.ATFSPlayAudio = tick;
		if (tick != null)
			this.ATFPlayAudio = null;
		if (tick != null)
			this.ATFPPlayAudio = null;
		break;
	default:
		Behave.Runtime.Resources.LogError("Unable to register tick forward for ID " + id + " - IsAction: " + BLRealTimeCinemasLibrary.IsAction(id) + ", IsDecorator: " + BLRealTimeCinemasLibrary.IsDecorator(id) + ".");
		break;
	}
}

/// <summary>
/// Short reset form. A non-null value clears the long and property reset slots.
/// </summary>
public override void SetResetForward(int id, ResetForwardShort reset)
{
	switch(id)
	{
	case 1:
		this.ARFSFollowSpline = reset;
		if (reset != null)
			this.ARFFollowSpline = null;
		if (reset != null)
			this.ARFPFollowSpline = null;
		break;
	case 2:
		this.ARFSStartDialog = reset;
		if (reset != null)
			this.ARFStartDialog = null;
		if (reset != null)
			this.ARFPStartDialog = null;
		break;
	case 3:
		this.ARFSLookAtTarget = reset;
		if (reset != null)
			this.ARFLookAtTarget = null;
		if (reset != null)
			this.ARFPLookAtTarget = null;
		break;
	case 6:
		this.ARFSEndScene = reset;
		if (reset != null)
			this.ARFEndScene = null;
		if (reset != null)
			this.ARFPEndScene = null;
		break;
	case 9:
		this.ARFSPlayAudio = reset;
		if (reset != null)
			this.ARFPlayAudio = null;
		if (reset != null)
			this.ARFPPlayAudio = null;
		break;
	default:
		Behave.Runtime.Resources.LogError("Unable to register reset forward for ID " + id + " - IsAction: " + BLRealTimeCinemasLibrary.IsAction(id) + ", IsDecorator: " + BLRealTimeCinemasLibrary.IsDecorator(id) + ".");
		break;
	}
}

/// <summary>
/// Property tick form, taking no arguments. A non-null value clears the long and short tick slots;
/// ReflectForwards binds a property getter through here.
/// </summary>
public override void SetTickForward(int id, TickForwardProperty tick)
{
	switch(id)
	{
	case 1:
		this.ATFPFollowSpline = tick;
		if (tick != null)
			this.ATFFollowSpline = null;
		if (tick != null)
			this.ATFSFollowSpline = null;
		break;
	case 2:
		this.ATFPStartDialog = tick;
		if (tick != null)
			this.ATFStartDialog = null;
		if (tick != null)
			this.ATFSStartDialog = null;
		break;
	case 3:
		this.ATFPLookAtTarget = tick;
		if (tick != null)
			this.ATFLookAtTarget = null;
		if (tick != null)
			this.ATFSLookAtTarget = null;
		break;
	case 6:
		this.ATFPEndScene = tick;
		if (tick != null)
			this.ATFEndScene = null;
		if (tick != null)
			this.ATFSEndScene = null;
		break;
	case 9:
		this.ATFPPlayAudio = tick;
		if (tick != null)
			this.ATFPlayAudio = null;
		if (tick != null)
			this.ATFSPlayAudio = null;
		break;
	default:
		Behave.Runtime.Resources.LogError("Unable to register tick forward for ID " + id + " - IsAction: " + BLRealTimeCinemasLibrary.IsAction(id) + ", IsDecorator: " + BLRealTimeCinemasLibrary.IsDecorator(id) + ".");
		break;
	}
}

/// <summary>
/// Property reset form, taking the assigned BehaveResult. A non-null value clears the long and
/// short reset slots; ReflectForwards binds a property setter through here.
/// </summary>
public override void SetResetForward(int id, ResetForwardProperty reset)
{
	switch(id)
	{
	case 1:
		this.ARFPFollowSpline = reset;
		if (reset != null)
			this.ARFFollowSpline = null;
		if (reset != null)
			this.ARFSFollowSpline = null;
		break;
	case 2:
		this.ARFPStartDialog = reset;
		if (reset != null)
			this.ARFStartDialog = null;
		if (reset != null)
			this.ARFSStartDialog = null;
		break;
	case 3:
		this.ARFPLookAtTarget = reset;
		if (reset != null)
			this.ARFLookAtTarget = null;
		if (reset != null)
			this.ARFSLookAtTarget = null;
		break;
	case 6:
		this.ARFPEndScene = reset;
		if (reset != null)
			this.ARFEndScene = null;
		if (reset != null)
			this.ARFSEndScene = null;
		break;
	case 9:
		this.ARFPPlayAudio = reset;
		if (reset != null)
			this.ARFPlayAudio = null;
		if (reset != null)
			this.ARFSPlayAudio = null;
		break;
	default:
		Behave.Runtime.Resources.LogError("Unable to register reset forward for ID " + id + " - IsAction: " + BLRealTimeCinemasLibrary.IsAction(id) + ", IsDecorator: " + BLRealTimeCinemasLibrary.IsDecorator(id) + ".");
		break;
	}
}
#endregion
#region Reflected forwards
/// <summary>
/// For each of the five action names, looks up public instance members on the target's runtime type
/// and binds them under that action's ID through the Set*Forward methods. For each kind, the long
/// signature (Tree, string, float, IAgent, object) wins over the single-Tree one. For tick and
/// reset, a public BehaveResult property named after the action fills any kind still missing, its
/// getter as the tick and its setter as the reset. If nothing is found for a kind, no Set call is
/// made, so a delegate bound earlier for that ID stays.
/// </summary>
public override void ReflectForwards(object target)
{
	// A null target binds nothing and leaves every forward as it was.
	if (target != null)
	{
		Type type = target.GetType();
		MethodInfo initMethod, tickMethod, resetMethod;
		PropertyInfo property;
		// Record which form each found member has, so the matching delegate type is built below;
		// they are cleared before each next action's lookup.
		bool initShort = false, tickShort = false, resetShort = false, tickProperty = false, resetProperty = false;
		
		// GetMethod with an explicit type array matches the parameter list exactly, so an overload
		// with other parameters is not picked up here.
		initMethod = type.GetMethod("InitFollowSplineAction", BindingFlags.Public | BindingFlags.InvokeMethod | BindingFlags.Instance, null, new System.Type[] { typeof(Behave.Runtime.Tree), typeof(string), typeof(float), typeof(Behave.Runtime.IAgent), typeof(System.Object) }, null);
		// Init and tick members must return BehaveResult and reset members must return void; a
		// member with the right name and parameters but another return type is dropped.
		if (initMethod != null && initMethod.ReturnType != typeof(Behave.Runtime.BehaveResult))
			initMethod = null;

		tickMethod = type.GetMethod("TickFollowSplineAction", BindingFlags.Public | BindingFlags.InvokeMethod | BindingFlags.Instance, null, new System.Type[] { typeof(Behave.Runtime.Tree), typeof(string), typeof(float), typeof(Behave.Runtime.IAgent), typeof(System.Object) }, null);
		if (tickMethod != null && tickMethod.ReturnType != typeof(Behave.Runtime.BehaveResult))
			tickMethod = null;

		resetMethod = type.GetMethod("ResetFollowSplineAction", BindingFlags.Public | BindingFlags.InvokeMethod | BindingFlags.Instance, null, new System.Type[] { typeof(Behave.Runtime.Tree), typeof(string), typeof(float), typeof(Behave.Runtime.IAgent), typeof(System.Object) }, null);
		if (resetMethod != null && resetMethod.ReturnType != typeof(void))
			resetMethod = null;

		// The single-Tree form is tried only when no long form was found, so a type with both
		// binds the long one.
		if (initMethod == null)
		{
			initMethod = type.GetMethod("InitFollowSplineAction", BindingFlags.Public | BindingFlags.InvokeMethod | BindingFlags.Instance, null, new System.Type[] { typeof(Behave.Runtime.Tree) }, null);
			if (initMethod != null && initMethod.ReturnType != typeof(Behave.Runtime.BehaveResult))
				initMethod = null;
			initShort = initMethod != null;
		}

		if (tickMethod == null)
		{
			tickMethod = type.GetMethod("TickFollowSplineAction", BindingFlags.Public | BindingFlags.InvokeMethod | BindingFlags.Instance, null, new System.Type[] { typeof(Behave.Runtime.Tree) }, null);
			if (tickMethod != null && tickMethod.ReturnType != typeof(Behave.Runtime.BehaveResult))
				tickMethod = null;
			tickShort = tickMethod != null;
		}

		if (resetMethod == null)
		{
			resetMethod = type.GetMethod("ResetFollowSplineAction", BindingFlags.Public | BindingFlags.InvokeMethod | BindingFlags.Instance, null, new System.Type[] { typeof(Behave.Runtime.Tree) }, null);
			if (resetMethod != null && resetMethod.ReturnType != typeof(void))
				resetMethod = null;
			resetShort = resetMethod != null;
		}

		// The return type and the empty index array limit the match to a non-indexed property of
		// type BehaveResult.
		property = type.GetProperty("FollowSplineAction", BindingFlags.Public | BindingFlags.InvokeMethod | BindingFlags.Instance, null, typeof(Behave.Runtime.BehaveResult), new System.Type[]{}, null);
		// Example: a type with only TickFollowSplineAction(Tree) and a public read-write
		// FollowSplineAction property gets a short tick forward and a property reset forward,
		// because the getter is skipped once tickMethod is set.
		if (property != null)
		{
			if (tickMethod == null)
			{
				// Used only when neither tick method was found.
				tickMethod = property.GetGetMethod();
				tickProperty = true;
			}
			if (resetMethod == null)
			{
				// GetSetMethod returns null when the property has no public setter; resetMethod
				// then stays null and no reset is bound, even though resetProperty is now true.
				resetMethod = property.GetSetMethod();
				resetProperty = true;
			}
		}

		// CreateDelegate binds each method to target, so the forwards call that instance.
		if (initMethod != null)
		{
			if (initShort)
				SetInitForward(1, (Behave.Runtime.TickForwardShort)Delegate.CreateDelegate(typeof(Behave.Runtime.TickForwardShort), target, initMethod));
			else
				SetInitForward(1, (Behave.Runtime.TickForward)Delegate.CreateDelegate(typeof(Behave.Runtime.TickForward), target, initMethod));
		}

		if (tickMethod != null)
		{
			if (tickProperty)
				SetTickForward(1, (Behave.Runtime.TickForwardProperty)Delegate.CreateDelegate(typeof(Behave.Runtime.TickForwardProperty), target, tickMethod));
			else if (tickShort)
				SetTickForward(1, (Behave.Runtime.TickForwardShort)Delegate.CreateDelegate(typeof(Behave.Runtime.TickForwardShort), target, tickMethod));
			else
				SetTickForward(1, (Behave.Runtime.TickForward)Delegate.CreateDelegate(typeof(Behave.Runtime.TickForward), target, tickMethod));
		}

		if (resetMethod != null)
		{
			if (resetProperty)
				SetResetForward(1, (Behave.Runtime.ResetForwardProperty)Delegate.CreateDelegate(typeof(Behave.Runtime.ResetForwardProperty), target, resetMethod));
			else if (resetShort)
				SetResetForward(1, (Behave.Runtime.ResetForwardShort)Delegate.CreateDelegate(typeof(Behave.Runtime.ResetForwardShort), target, resetMethod));
			else
				SetResetForward(1, (Behave.Runtime.ResetForward)Delegate.CreateDelegate(typeof(Behave.Runtime.ResetForward), target, resetMethod));
		}

		// A stale true here would make the next action build the wrong delegate type for its
		// member, and CreateDelegate would throw.
		initShort = false;
		tickShort = false;
		resetShort = false;
		tickProperty = false;
		resetProperty = false;
		
		// The same lookup for StartDialog, bound under ID 2.
		initMethod = type.GetMethod("InitStartDialogAction", BindingFlags.Public | BindingFlags.InvokeMethod | BindingFlags.Instance, null, new System.Type[] { typeof(Behave.Runtime.Tree), typeof(string), typeof(float), typeof(Behave.Runtime.IAgent), typeof(System.Object) }, null);
		if (initMethod != null && initMethod.ReturnType != typeof(Behave.Runtime.BehaveResult))
			initMethod = null;

		tickMethod = type.GetMethod("TickStartDialogAction", BindingFlags.Public | BindingFlags.InvokeMethod | BindingFlags.Instance, null, new System.Type[] { typeof(Behave.Runtime.Tree), typeof(string), typeof(float), typeof(Behave.Runtime.IAgent), typeof(System.Object) }, null);
		if (tickMethod != null && tickMethod.ReturnType != typeof(Behave.Runtime.BehaveResult))
			tickMethod = null;

		resetMethod = type.GetMethod("ResetStartDialogAction", BindingFlags.Public | BindingFlags.InvokeMethod | BindingFlags.Instance, null, new System.Type[] { typeof(Behave.Runtime.Tree), typeof(string), typeof(float), typeof(Behave.Runtime.IAgent), typeof(System.Object) }, null);
		if (resetMethod != null && resetMethod.ReturnType != typeof(void))
			resetMethod = null;

		if (initMethod == null)
		{
			initMethod = type.GetMethod("InitStartDialogAction", BindingFlags.Public | BindingFlags.InvokeMethod | BindingFlags.Instance, null, new System.Type[] { typeof(Behave.Runtime.Tree) }, null);
			if (initMethod != null && initMethod.ReturnType != typeof(Behave.Runtime.BehaveResult))
				initMethod = null;
			initShort = initMethod != null;
		}

		if (tickMethod == null)
		{
			tickMethod = type.GetMethod("TickStartDialogAction", BindingFlags.Public | BindingFlags.InvokeMethod | BindingFlags.Instance, null, new System.Type[] { typeof(Behave.Runtime.Tree) }, null);
			if (tickMethod != null && tickMethod.ReturnType != typeof(Behave.Runtime.BehaveResult))
				tickMethod = null;
			tickShort = tickMethod != null;
		}

		if (resetMethod == null)
		{
			resetMethod = type.GetMethod("ResetStartDialogAction", BindingFlags.Public | BindingFlags.InvokeMethod | BindingFlags.Instance, null, new System.Type[] { typeof(Behave.Runtime.Tree) }, null);
			if (resetMethod != null && resetMethod.ReturnType != typeof(void))
				resetMethod = null;
			resetShort = resetMethod != null;
		}

		property = type.GetProperty("StartDialogAction", BindingFlags.Public | BindingFlags.InvokeMethod | BindingFlags.Instance, null, typeof(Behave.Runtime.BehaveResult), new System.Type[]{}, null);
		if (property != null)
		{
			if (tickMethod == null)
			{
				tickMethod = property.GetGetMethod();
				tickProperty = true;
			}
			if (resetMethod == null)
			{
				resetMethod = property.GetSetMethod();
				resetProperty = true;
			}
		}

		if (initMethod != null)
		{
			if (initShort)
				SetInitForward(2, (Behave.Runtime.TickForwardShort)Delegate.CreateDelegate(typeof(Behave.Runtime.TickForwardShort), target, initMethod));
			else
				SetInitForward(2, (Behave.Runtime.TickForward)Delegate.CreateDelegate(typeof(Behave.Runtime.TickForward), target, initMethod));
		}

		if (tickMethod != null)
		{
			if (tickProperty)
				SetTickForward(2, (Behave.Runtime.TickForwardProperty)Delegate.CreateDelegate(typeof(Behave.Runtime.TickForwardProperty), target, tickMethod));
			else if (tickShort)
				SetTickForward(2, (Behave.Runtime.TickForwardShort)Delegate.CreateDelegate(typeof(Behave.Runtime.TickForwardShort), target, tickMethod));
			else
				SetTickForward(2, (Behave.Runtime.TickForward)Delegate.CreateDelegate(typeof(Behave.Runtime.TickForward), target, tickMethod));
		}

		if (resetMethod != null)
		{
			if (resetProperty)
				SetResetForward(2, (Behave.Runtime.ResetForwardProperty)Delegate.CreateDelegate(typeof(Behave.Runtime.ResetForwardProperty), target, resetMethod));
			else if (resetShort)
				SetResetForward(2, (Behave.Runtime.ResetForwardShort)Delegate.CreateDelegate(typeof(Behave.Runtime.ResetForwardShort), target, resetMethod));
			else
				SetResetForward(2, (Behave.Runtime.ResetForward)Delegate.CreateDelegate(typeof(Behave.Runtime.ResetForward), target, resetMethod));
		}

		initShort = false;
		tickShort = false;
		resetShort = false;
		tickProperty = false;
		resetProperty = false;
		
		// The same lookup for LookAtTarget, bound under ID 3.
		initMethod = type.GetMethod("InitLookAtTargetAction", BindingFlags.Public | BindingFlags.InvokeMethod | BindingFlags.Instance, null, new System.Type[] { typeof(Behave.Runtime.Tree), typeof(string), typeof(float), typeof(Behave.Runtime.IAgent), typeof(System.Object) }, null);
		if (initMethod != null && initMethod.ReturnType != typeof(Behave.Runtime.BehaveResult))
			initMethod = null;

		tickMethod = type.GetMethod("TickLookAtTargetAction", BindingFlags.Public | BindingFlags.InvokeMethod | BindingFlags.Instance, null, new System.Type[] { typeof(Behave.Runtime.Tree), typeof(string), typeof(float), typeof(Behave.Runtime.IAgent), typeof(System.Object) }, null);
		if (tickMethod != null && tickMethod.ReturnType != typeof(Behave.Runtime.BehaveResult))
			tickMethod = null;

		resetMethod = type.GetMethod("ResetLookAtTargetAction", BindingFlags.Public | BindingFlags.InvokeMethod | BindingFlags.Instance, null, new System.Type[] { typeof(Behave.Runtime.Tree), typeof(string), typeof(float), typeof(Behave.Runtime.IAgent), typeof(System.Object) }, null);
		if (resetMethod != null && resetMethod.ReturnType != typeof(void))
			resetMethod = null;

		if (initMethod == null)
		{
			initMethod = type.GetMethod("InitLookAtTargetAction", BindingFlags.Public | BindingFlags.InvokeMethod | BindingFlags.Instance, null, new System.Type[] { typeof(Behave.Runtime.Tree) }, null);
			if (initMethod != null && initMethod.ReturnType != typeof(Behave.Runtime.BehaveResult))
				initMethod = null;
			initShort = initMethod != null;
		}

		if (tickMethod == null)
		{
			tickMethod = type.GetMethod("TickLookAtTargetAction", BindingFlags.Public | BindingFlags.InvokeMethod | BindingFlags.Instance, null, new System.Type[] { typeof(Behave.Runtime.Tree) }, null);
			if (tickMethod != null && tickMethod.ReturnType != typeof(Behave.Runtime.BehaveResult))
				tickMethod = null;
			tickShort = tickMethod != null;
		}

		if (resetMethod == null)
		{
			resetMethod = type.GetMethod("ResetLookAtTargetAction", BindingFlags.Public | BindingFlags.InvokeMethod | BindingFlags.Instance, null, new System.Type[] { typeof(Behave.Runtime.Tree) }, null);
			if (resetMethod != null && resetMethod.ReturnType != typeof(void))
				resetMethod = null;
			resetShort = resetMethod != null;
		}

		property = type.GetProperty("LookAtTargetAction", BindingFlags.Public | BindingFlags.InvokeMethod | BindingFlags.Instance, null, typeof(Behave.Runtime.BehaveResult), new System.Type[]{}, null);
		if (property != null)
		{
			if (tickMethod == null)
			{
				tickMethod = property.GetGetMethod();
				tickProperty = true;
			}
			if (resetMethod == null)
			{
				resetMethod = property.GetSetMethod();
				resetProperty = true;
			}
		}

		if (initMethod != null)
		{
			if (initShort)
				SetInitForward(3, (Behave.Runtime.TickForwardShort)Delegate.CreateDelegate(typeof(Behave.Runtime.TickForwardShort), target, initMethod));
			else
				SetInitForward(3, (Behave.Runtime.TickForward)Delegate.CreateDelegate(typeof(Behave.Runtime.TickForward), target, initMethod));
		}

		if (tickMethod != null)
		{
			if (tickProperty)
				SetTickForward(3, (Behave.Runtime.TickForwardProperty)Delegate.CreateDelegate(typeof(Behave.Runtime.TickForwardProperty), target, tickMethod));
			else if (tickShort)
				SetTickForward(3, (Behave.Runtime.TickForwardShort)Delegate.CreateDelegate(typeof(Behave.Runtime.TickForwardShort), target, tickMethod));
			else
				SetTickForward(3, (Behave.Runtime.TickForward)Delegate.CreateDelegate(typeof(Behave.Runtime.TickForward), target, tickMethod));
		}

		if (resetMethod != null)
		{
			if (resetProperty)
				SetResetForward(3, (Behave.Runtime.ResetForwardProperty)Delegate.CreateDelegate(typeof(Behave.Runtime.ResetForwardProperty), target, resetMethod));
			else if (resetShort)
				SetResetForward(3, (Behave.Runtime.ResetForwardShort)Delegate.CreateDelegate(typeof(Behave.Runtime.ResetForwardShort), target, resetMethod));
			else
				SetResetForward(3, (Behave.Runtime.ResetForward)Delegate.CreateDelegate(typeof(Behave.Runtime.ResetForward), target, resetMethod));
		}

		initShort = false;
		tickShort = false;
		resetShort = false;
		tickProperty = false;
		resetProperty = false;
		
		// The same lookup for EndScene, bound under ID 6.
		initMethod = type.GetMethod("InitEndSceneAction", BindingFlags.Public | BindingFlags.InvokeMethod | BindingFlags.Instance, null, new System.Type[] { typeof(Behave.Runtime.Tree), typeof(string), typeof(float), typeof(Behave.Runtime.IAgent), typeof(System.Object) }, null);
		if (initMethod != null && initMethod.ReturnType != typeof(Behave.Runtime.BehaveResult))
			initMethod = null;

		tickMethod = type.GetMethod("TickEndSceneAction", BindingFlags.Public | BindingFlags.InvokeMethod | BindingFlags.Instance, null, new System.Type[] { typeof(Behave.Runtime.Tree), typeof(string), typeof(float), typeof(Behave.Runtime.IAgent), typeof(System.Object) }, null);
		if (tickMethod != null && tickMethod.ReturnType != typeof(Behave.Runtime.BehaveResult))
			tickMethod = null;

		resetMethod = type.GetMethod("ResetEndSceneAction", BindingFlags.Public | BindingFlags.InvokeMethod | BindingFlags.Instance, null, new System.Type[] { typeof(Behave.Runtime.Tree), typeof(string), typeof(float), typeof(Behave.Runtime.IAgent), typeof(System.Object) }, null);
		if (resetMethod != null && resetMethod.ReturnType != typeof(void))
			resetMethod = null;

		if (initMethod == null)
		{
			initMethod = type.GetMethod("InitEndSceneAction", BindingFlags.Public | BindingFlags.InvokeMethod | BindingFlags.Instance, null, new System.Type[] { typeof(Behave.Runtime.Tree) }, null);
			if (initMethod != null && initMethod.ReturnType != typeof(Behave.Runtime.BehaveResult))
				initMethod = null;
			initShort = initMethod != null;
		}

		if (tickMethod == null)
		{
			tickMethod = type.GetMethod("TickEndSceneAction", BindingFlags.Public | BindingFlags.InvokeMethod | BindingFlags.Instance, null, new System.Type[] { typeof(Behave.Runtime.Tree) }, null);
			if (tickMethod != null && tickMethod.ReturnType != typeof(Behave.Runtime.BehaveResult))
				tickMethod = null;
			tickShort = tickMethod != null;
		}

		if (resetMethod == null)
		{
			resetMethod = type.GetMethod("ResetEndSceneAction", BindingFlags.Public | BindingFlags.InvokeMethod | BindingFlags.Instance, null, new System.Type[] { typeof(Behave.Runtime.Tree) }, null);
			if (resetMethod != null && resetMethod.ReturnType != typeof(void))
				resetMethod = null;
			resetShort = resetMethod != null;
		}

		property = type.GetProperty("EndSceneAction", BindingFlags.Public | BindingFlags.InvokeMethod | BindingFlags.Instance, null, typeof(Behave.Runtime.BehaveResult), new System.Type[]{}, null);
		if (property != null)
		{
			if (tickMethod == null)
			{
				tickMethod = property.GetGetMethod();
				tickProperty = true;
			}
			if (resetMethod == null)
			{
				resetMethod = property.GetSetMethod();
				resetProperty = true;
			}
		}

		if (initMethod != null)
		{
			if (initShort)
				SetInitForward(6, (Behave.Runtime.TickForwardShort)Delegate.CreateDelegate(typeof(Behave.Runtime.TickForwardShort), target, initMethod));
			else
				SetInitForward(6, (Behave.Runtime.TickForward)Delegate.CreateDelegate(typeof(Behave.Runtime.TickForward), target, initMethod));
		}

		if (tickMethod != null)
		{
			if (tickProperty)
				SetTickForward(6, (Behave.Runtime.TickForwardProperty)Delegate.CreateDelegate(typeof(Behave.Runtime.TickForwardProperty), target, tickMethod));
			else if (tickShort)
				SetTickForward(6, (Behave.Runtime.TickForwardShort)Delegate.CreateDelegate(typeof(Behave.Runtime.TickForwardShort), target, tickMethod));
			else
				SetTickForward(6, (Behave.Runtime.TickForward)Delegate.CreateDelegate(typeof(Behave.Runtime.TickForward), target, tickMethod));
		}

		if (resetMethod != null)
		{
			if (resetProperty)
				SetResetForward(6, (Behave.Runtime.ResetForwardProperty)Delegate.CreateDelegate(typeof(Behave.Runtime.ResetForwardProperty), target, resetMethod));
			else if (resetShort)
				SetResetForward(6, (Behave.Runtime.ResetForwardShort)Delegate.CreateDelegate(typeof(Behave.Runtime.ResetForwardShort), target, resetMethod));
			else
				SetResetForward(6, (Behave.Runtime.ResetForward)Delegate.CreateDelegate(typeof(Behave.Runtime.ResetForward), target, resetMethod));
		}

		initShort = false;
		tickShort = false;
		resetShort = false;
		tickProperty = false;
		resetProperty = false;
		
		// The same lookup for PlayAudio, bound under ID 9.
		initMethod = type.GetMethod("InitPlayAudioAction", BindingFlags.Public | BindingFlags.InvokeMethod | BindingFlags.Instance, null, new System.Type[] { typeof(Behave.Runtime.Tree), typeof(string), typeof(float), typeof(Behave.Runtime.IAgent), typeof(System.Object) }, null);
		if (initMethod != null && initMethod.ReturnType != typeof(Behave.Runtime.BehaveResult))
			initMethod = null;

		tickMethod = type.GetMethod("TickPlayAudioAction", BindingFlags.Public | BindingFlags.InvokeMethod | BindingFlags.Instance, null, new System.Type[] { typeof(Behave.Runtime.Tree), typeof(string), typeof(float), typeof(Behave.Runtime.IAgent), typeof(System.Object) }, null);
		if (tickMethod != null && tickMethod.ReturnType != typeof(Behave.Runtime.BehaveResult))
			tickMethod = null;

		resetMethod = type.GetMethod("ResetPlayAudioAction", BindingFlags.Public | BindingFlags.InvokeMethod | BindingFlags.Instance, null, new System.Type[] { typeof(Behave.Runtime.Tree), typeof(string), typeof(float), typeof(Behave.Runtime.IAgent), typeof(System.Object) }, null);
		if (resetMethod != null && resetMethod.ReturnType != typeof(void))
			resetMethod = null;

		if (initMethod == null)
		{
			initMethod = type.GetMethod("InitPlayAudioAction", BindingFlags.Public | BindingFlags.InvokeMethod | BindingFlags.Instance, null, new System.Type[] { typeof(Behave.Runtime.Tree) }, null);
			if (initMethod != null && initMethod.ReturnType != typeof(Behave.Runtime.BehaveResult))
				initMethod = null;
			initShort = initMethod != null;
		}

		if (tickMethod == null)
		{
			tickMethod = type.GetMethod("TickPlayAudioAction", BindingFlags.Public | BindingFlags.InvokeMethod | BindingFlags.Instance, null, new System.Type[] { typeof(Behave.Runtime.Tree) }, null);
			if (tickMethod != null && tickMethod.ReturnType != typeof(Behave.Runtime.BehaveResult))
				tickMethod = null;
			tickShort = tickMethod != null;
		}

		if (resetMethod == null)
		{
			resetMethod = type.GetMethod("ResetPlayAudioAction", BindingFlags.Public | BindingFlags.InvokeMethod | BindingFlags.Instance, null, new System.Type[] { typeof(Behave.Runtime.Tree) }, null);
			if (resetMethod != null && resetMethod.ReturnType != typeof(void))
				resetMethod = null;
			resetShort = resetMethod != null;
		}

		property = type.GetProperty("PlayAudioAction", BindingFlags.Public | BindingFlags.InvokeMethod | BindingFlags.Instance, null, typeof(Behave.Runtime.BehaveResult), new System.Type[]{}, null);
		if (property != null)
		{
			if (tickMethod == null)
			{
				tickMethod = property.GetGetMethod();
				tickProperty = true;
			}
			if (resetMethod == null)
			{
				resetMethod = property.GetSetMethod();
				resetProperty = true;
			}
		}

		if (initMethod != null)
		{
			if (initShort)
				SetInitForward(9, (Behave.Runtime.TickForwardShort)Delegate.CreateDelegate(typeof(Behave.Runtime.TickForwardShort), target, initMethod));
			else
				SetInitForward(9, (Behave.Runtime.TickForward)Delegate.CreateDelegate(typeof(Behave.Runtime.TickForward), target, initMethod));
		}

		if (tickMethod != null)
		{
			if (tickProperty)
				SetTickForward(9, (Behave.Runtime.TickForwardProperty)Delegate.CreateDelegate(typeof(Behave.Runtime.TickForwardProperty), target, tickMethod));
			else if (tickShort)
				SetTickForward(9, (Behave.Runtime.TickForwardShort)Delegate.CreateDelegate(typeof(Behave.Runtime.TickForwardShort), target, tickMethod));
			else
				SetTickForward(9, (Behave.Runtime.TickForward)Delegate.CreateDelegate(typeof(Behave.Runtime.TickForward), target, tickMethod));
		}

		if (resetMethod != null)
		{
			if (resetProperty)
				SetResetForward(9, (Behave.Runtime.ResetForwardProperty)Delegate.CreateDelegate(typeof(Behave.Runtime.ResetForwardProperty), target, resetMethod));
			else if (resetShort)
				SetResetForward(9, (Behave.Runtime.ResetForwardShort)Delegate.CreateDelegate(typeof(Behave.Runtime.ResetForwardShort), target, resetMethod));
			else
				SetResetForward(9, (Behave.Runtime.ResetForward)Delegate.CreateDelegate(typeof(Behave.Runtime.ResetForward), target, resetMethod));
		}
	}
}

/// <summary>
/// Nulls all forty delegate slots, so every ID falls back to agent.Tick and agent.Reset until
/// forwards are set or reflected again.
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
}
#endregion
/// <summary>
/// Delegate slots, eight per action ID: two init forms, three tick forms and three reset forms.
/// TickAgent and ResetAgent read them, and only the Set*Forward methods and ResetForwards write
/// them.
/// </summary>
private TickForward AIFFollowSpline;
private TickForwardShort AIFSFollowSpline;
private TickForward ATFFollowSpline;
private TickForwardShort ATFSFollowSpline;
private TickForwardProperty ATFPFollowSpline;
private ResetForward ARFFollowSpline;
private ResetForwardShort ARFSFollowSpline;
private ResetForwardProperty ARFPFollowSpline;
private TickForward AIFStartDialog;
private TickForwardShort AIFSStartDialog;
private TickForward ATFStartDialog;
private TickForwardShort ATFSStartDialog;
private TickForwardProperty ATFPStartDialog;
private ResetForward ARFStartDialog;
private ResetForwardShort ARFSStartDialog;
private ResetForwardProperty ARFPStartDialog;
private TickForward AIFLookAtTarget;
private TickForwardShort AIFSLookAtTarget;
private TickForward ATFLookAtTarget;
private TickForwardShort ATFSLookAtTarget;
private TickForwardProperty ATFPLookAtTarget;
private ResetForward ARFLookAtTarget;
private ResetForwardShort ARFSLookAtTarget;
private ResetForwardProperty ARFPLookAtTarget;
private TickForward AIFEndScene;
private TickForwardShort AIFSEndScene;
private TickForward ATFEndScene;
private TickForwardShort ATFSEndScene;
private TickForwardProperty ATFPEndScene;
private ResetForward ARFEndScene;
private ResetForwardShort ARFSEndScene;
private ResetForwardProperty ARFPEndScene;
private TickForward AIFPlayAudio;
private TickForwardShort AIFSPlayAudio;
private TickForward ATFPlayAudio;
private TickForwardShort ATFSPlayAudio;
private TickForwardProperty ATFPPlayAudio;
private ResetForward ARFPlayAudio;
private ResetForwardShort ARFSPlayAudio;
private ResetForwardProperty ARFPPlayAudio;
/// <summary>
/// Position in the sequence: 0 to 6 select the child that Tick0 runs next, and Reset0 puts it back
/// to 0.
/// </summary>
private int idx0 = 0;
/// <summary>
/// Runs the child at idx0, in the order Tick1, Tick2, Tick7, Tick3, Tick4, Tick5, Tick6. A child's
/// Success advances idx0 but still returns Running, so only one child runs per call and a full pass
/// needs at least seven calls. Failure from any child resets the whole sequence and fails it.
/// </summary>
private Behave.Runtime.BehaveResult Tick0(Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, object data)
{
	Behave.Runtime.BehaveResult result;
	switch(idx0)
	{
	case 0:
		result = Tick1(agent, sender, data);
		break;
	case 1:
		result = Tick2(agent, sender, data);
		break;
	case 2:
		result = Tick7(agent, sender, data);
		break;
	case 3:
		result = Tick3(agent, sender, data);
		break;
	case 4:
		result = Tick4(agent, sender, data);
		break;
	case 5:
		result = Tick5(agent, sender, data);
		break;
	case 6:
		result = Tick6(agent, sender, data);
		break;
	// An index outside 0 to 6 is handled as a finished sequence: it resets and reports Success.
	default:
		Reset0(agent, sender, data);
		return Behave.Runtime.BehaveResult.Success;
	}

	switch(result)
	{
	case Behave.Runtime.BehaveResult.Success:
		// Example: with idx0 at 6 and Tick6 succeeding, idx0 becomes 7, the sequence resets to 0
		// and Success is returned; with idx0 at 2 it becomes 3 and the caller sees Running.
		idx0++;
		if (idx0 >= 7)
		{
			Reset0(agent, sender, data);
			return Behave.Runtime.BehaveResult.Success;
		}
		return Behave.Runtime.BehaveResult.Running;
	// Failure rewinds every child, so the next Tick starts again at Tick1 with all init flags set.
	case Behave.Runtime.BehaveResult.Failure:
		Reset0(agent, sender, data);
		return Behave.Runtime.BehaveResult.Failure;
	// Running leaves idx0 unchanged, so the same child resumes on the next call.
	default:
		return Behave.Runtime.BehaveResult.Running;
	}
}

/// <summary>
/// Resets the children in the same order Tick0 runs them. Every leaf gets a ResetAgent call,
/// including leaves that never started and leaves that already reset themselves on completion.
/// </summary>
private void Reset0(Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, object data)
{
	idx0 = 0;
	Reset1(agent, sender, data);
	Reset2(agent, sender, data);
	Reset7(agent, sender, data);
	Reset3(agent, sender, data);
	Reset4(agent, sender, data);
	Reset5(agent, sender, data);
	Reset6(agent, sender, data);
}

/// <summary>
/// First leaf in run order: dispatches action 9 with "0" and 0 through sender.TickAgent, then
/// records 9 as the last ticked action on sender. init1 is true on the first call and after any
/// final result, so the init forward runs again whenever the leaf restarts.
/// </summary>
private Behave.Runtime.BehaveResult Tick1(Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, object data)
{
	// The call goes through sender rather than this, so when another tree drives this one, that
	// tree's TickAgent override receives the dispatch.
	Behave.Runtime.BehaveResult result = sender.TickAgent(agent, 9, init1, sender, "0", 0f, data);
	// Written after the call, so while the forward runs, LastTickedAction still names the previous
	// leaf.
	sender.LastTickedAction = 9;
	
	// Running clears the flag so later calls skip init; any other result sets it to true, which
	// the reset below repeats.
	init1 = result != Behave.Runtime.BehaveResult.Running;

	switch(result)
	{
	case Behave.Runtime.BehaveResult.Success:
		// The leaf resets itself on a final result, so its reset forward runs as soon as it ends,
		// before Tick0 moves to the next child.
		Reset1(agent, sender, data);
		return Behave.Runtime.BehaveResult.Success;

	case Behave.Runtime.BehaveResult.Failure:
		Reset1(agent, sender, data);
		return Behave.Runtime.BehaveResult.Failure;

	default:
		return Behave.Runtime.BehaveResult.Running;
	}
}


/// <summary>
/// Restores the init flag and passes ResetAgent the same ID, string and float that Tick1 passes to
/// TickAgent, so the reset forward sees the same arguments as the tick.
/// </summary>
private void Reset1(Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, object data)
{
	init1 = true;
	sender.ResetAgent(agent, 9, sender, "0", 0f, data);
}

/// <summary>
/// Second leaf in run order: action 1 with "0,0" and 1. Tick7 dispatches the same ID with other
/// arguments and runs right after this one.
/// </summary>
private Behave.Runtime.BehaveResult Tick2(Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, object data)
{
	Behave.Runtime.BehaveResult result = sender.TickAgent(agent, 1, init2, sender, "0,0", 1f, data);
	sender.LastTickedAction = 1;
	
	init2 = result != Behave.Runtime.BehaveResult.Running;

	switch(result)
	{
	case Behave.Runtime.BehaveResult.Success:
		Reset2(agent, sender, data);
		return Behave.Runtime.BehaveResult.Success;

	case Behave.Runtime.BehaveResult.Failure:
		Reset2(agent, sender, data);
		return Behave.Runtime.BehaveResult.Failure;

	default:
		return Behave.Runtime.BehaveResult.Running;
	}
}


/// <summary>
/// Matches Tick2's arguments so ID 1's reset forward sees the same values as its tick.
/// </summary>
private void Reset2(Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, object data)
{
	init2 = true;
	sender.ResetAgent(agent, 1, sender, "0,0", 1f, data);
}

/// <summary>
/// Fourth leaf in run order: action 3 with "0,1" and 6. Tick4, which runs next, repeats action 3
/// with "1,0".
/// </summary>
private Behave.Runtime.BehaveResult Tick3(Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, object data)
{
	Behave.Runtime.BehaveResult result = sender.TickAgent(agent, 3, init3, sender, "0,1", 6f, data);
	sender.LastTickedAction = 3;
	
	init3 = result != Behave.Runtime.BehaveResult.Running;

	switch(result)
	{
	case Behave.Runtime.BehaveResult.Success:
		Reset3(agent, sender, data);
		return Behave.Runtime.BehaveResult.Success;

	case Behave.Runtime.BehaveResult.Failure:
		Reset3(agent, sender, data);
		return Behave.Runtime.BehaveResult.Failure;

	default:
		return Behave.Runtime.BehaveResult.Running;
	}
}


/// <summary>
/// Matches Tick3's arguments, including "0,1", so its call differs from Reset4's only in that
/// string.
/// </summary>
private void Reset3(Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, object data)
{
	init3 = true;
	sender.ResetAgent(agent, 3, sender, "0,1", 6f, data);
}

/// <summary>
/// Fifth leaf in run order. It shares ID 3, and so the same forwards, with Tick3; only the string
/// argument differs.
/// </summary>
private Behave.Runtime.BehaveResult Tick4(Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, object data)
{
	Behave.Runtime.BehaveResult result = sender.TickAgent(agent, 3, init4, sender, "1,0", 6f, data);
	sender.LastTickedAction = 3;
	
	init4 = result != Behave.Runtime.BehaveResult.Running;

	switch(result)
	{
	case Behave.Runtime.BehaveResult.Success:
		Reset4(agent, sender, data);
		return Behave.Runtime.BehaveResult.Success;

	case Behave.Runtime.BehaveResult.Failure:
		Reset4(agent, sender, data);
		return Behave.Runtime.BehaveResult.Failure;

	default:
		return Behave.Runtime.BehaveResult.Running;
	}
}


/// <summary>
/// Matches Tick4's arguments.
/// </summary>
private void Reset4(Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, object data)
{
	init4 = true;
	sender.ResetAgent(agent, 3, sender, "1,0", 6f, data);
}

/// <summary>
/// Sixth leaf in run order: action 2 with "0,UP" and 0.
/// </summary>
private Behave.Runtime.BehaveResult Tick5(Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, object data)
{
	Behave.Runtime.BehaveResult result = sender.TickAgent(agent, 2, init5, sender, "0,UP", 0f, data);
	sender.LastTickedAction = 2;
	
	init5 = result != Behave.Runtime.BehaveResult.Running;

	switch(result)
	{
	case Behave.Runtime.BehaveResult.Success:
		Reset5(agent, sender, data);
		return Behave.Runtime.BehaveResult.Success;

	case Behave.Runtime.BehaveResult.Failure:
		Reset5(agent, sender, data);
		return Behave.Runtime.BehaveResult.Failure;

	default:
		return Behave.Runtime.BehaveResult.Running;
	}
}


/// <summary>
/// Matches Tick5's arguments.
/// </summary>
private void Reset5(Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, object data)
{
	init5 = true;
	sender.ResetAgent(agent, 2, sender, "0,UP", 0f, data);
}

/// <summary>
/// Last leaf in run order: action 6 with an empty string and 0. Its Success is the one that moves
/// idx0 to 7 and completes the sequence in Tick0.
/// </summary>
private Behave.Runtime.BehaveResult Tick6(Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, object data)
{
	Behave.Runtime.BehaveResult result = sender.TickAgent(agent, 6, init6, sender, string.Empty, 0f, data);
	sender.LastTickedAction = 6;
	
	init6 = result != Behave.Runtime.BehaveResult.Running;

	switch(result)
	{
	case Behave.Runtime.BehaveResult.Success:
		Reset6(agent, sender, data);
		return Behave.Runtime.BehaveResult.Success;

	case Behave.Runtime.BehaveResult.Failure:
		Reset6(agent, sender, data);
		return Behave.Runtime.BehaveResult.Failure;

	default:
		return Behave.Runtime.BehaveResult.Running;
	}
}


/// <summary>
/// Matches Tick6's arguments, including the empty string.
/// </summary>
private void Reset6(Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, object data)
{
	init6 = true;
	sender.ResetAgent(agent, 6, sender, string.Empty, 0f, data);
}

/// <summary>
/// Third leaf in run order despite its number, because Tick0 calls it at idx0 2. Action 1 again,
/// this time with "1,1" and 1.
/// </summary>
private Behave.Runtime.BehaveResult Tick7(Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, object data)
{
	Behave.Runtime.BehaveResult result = sender.TickAgent(agent, 1, init7, sender, "1,1", 1f, data);
	sender.LastTickedAction = 1;
	
	init7 = result != Behave.Runtime.BehaveResult.Running;

	switch(result)
	{
	case Behave.Runtime.BehaveResult.Success:
		Reset7(agent, sender, data);
		return Behave.Runtime.BehaveResult.Success;

	case Behave.Runtime.BehaveResult.Failure:
		Reset7(agent, sender, data);
		return Behave.Runtime.BehaveResult.Failure;

	default:
		return Behave.Runtime.BehaveResult.Running;
	}
}


/// <summary>
/// Matches Tick7's arguments; Reset0 calls it third, in run order.
/// </summary>
private void Reset7(Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, object data)
{
	init7 = true;
	sender.ResetAgent(agent, 1, sender, "1,1", 1f, data);
}

}
