/*
 * Runs a fixed twelve-step sequence of agent actions as a Behave tree named Cinematics.DeathDies.
 * Each Tick call advances at most one step: Tick0 picks a private step method using the idx0
 * cursor. That step calls TickAgent on the sender tree with an action id, a string and a float.
 * TickAgent passes the id to a delegate registered for it, either through the Set*Forward methods
 * or by ReflectForwards, which finds public methods and properties of the agent by name; with no
 * delegate it falls back to the agent's own Tick or Reset. The idx0 cursor and the per-step init
 * flags carry state between calls, and the reset methods restore them.
 */
using System;
using Behave.Runtime;

// A generated tree representing a compiled Behave asset
public class BTRealTimeCinemasLibraryC0T16 : Tree
{
	// Constructor that initialises the tree structure
	internal BTRealTimeCinemasLibraryC0T16(IAgent agent, bool reflectAgent)
	{
		// Puts the dispatch state into its idle values before anything runs: -1 means no id is
		// being dispatched, and Unknown means no context, action or decorator has been recorded.
		// These values match the field initializers below.
		activeComponent = -1;
		activeID = -1;
		activeContext = BLRealTimeCinemasLibrary.ContextType.Unknown;
		lastTickedAction = BLRealTimeCinemasLibrary.ActionType.Unknown;
		lastTickedDecorator = BLRealTimeCinemasLibrary.DecoratorType.Unknown;

		// Every step starts with its init flag true, so the first TickAgent call for each of the
		// twelve steps passes init = true and lets a registered init delegate run before the tick
		// delegate.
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
		init11 = true;
		init12 = true;

		// Writes a load message through the runtime's logger; both constructors do this, so each
		// tree instance logs once when it is created.
		Behave.Runtime.Resources.Log("AngryAnt Behave version 1.3 loading DeathDies...");
		// Init is called with the agent before any reflection. When reflectAgent is true,
		// ReflectForwards then inspects the agent's own type for handlers. Each Set*Forward call
		// with a non-null delegate clears the other variants for the same id, so a reflected
		// binding replaces any differently shaped delegate registered earlier for that id.
		Init(agent);

		// The one-argument constructor passes true here. Callers that pass false must register
		// handlers themselves through SetInitForward, SetTickForward and SetResetForward, or each
		// unbound step falls back to agent.Tick and agent.Reset.
		if (reflectAgent)
		{
			ReflectForwards(agent);
		}
	}
	
	// Constructor that initialises the tree structure
	internal BTRealTimeCinemasLibraryC0T16(IAgent agent) : 
			this(agent, true)
	{
	}
	/// <summary>
	/// activeComponent is private and nothing in this class assigns it after construction, so
	/// ActiveComponent always reports -1.
	/// </summary>
	private int activeComponent = -1;
	/// <summary>
	/// activeID holds an action id only while TickAgent or ResetAgent is dispatching it; every
	/// return path of both methods sets it back to -1. A handler that reads ActiveID during its own
	/// call sees its id, and a read after the call sees -1.
	/// </summary>
	private int activeID = -1;
	/// <summary>
	/// Copied from the sender tree at the start of each Tick and put back to Unknown by Reset, so
	/// it holds the caller's context only while a run is in progress.
	/// </summary>
	private BLRealTimeCinemasLibrary.ContextType activeContext = BLRealTimeCinemasLibrary.ContextType.Unknown;
	/// <summary>
	/// Written through the LastTickedAction setter, which every step method calls on the sender.
	/// When this tree is its own sender, it holds the id of the most recent step's action, for
	/// example 9 after the first step has been ticked.
	/// </summary>
	private BLRealTimeCinemasLibrary.ActionType lastTickedAction = BLRealTimeCinemasLibrary.ActionType.Unknown;
	/// <summary>
	/// Changes only through the LastTickedDecorator setter; no step in this sequence calls that
	/// setter, and Reset returns the field to Unknown.
	/// </summary>
	private BLRealTimeCinemasLibrary.DecoratorType lastTickedDecorator = BLRealTimeCinemasLibrary.DecoratorType.Unknown;
	/// <summary>
	/// Stamped from Behave.Runtime.Resources.Time on every Tick call, before the step runs, and not
	/// cleared by Reset.
	/// </summary>
	private float lastTickTime;
	/// <summary>
	/// Shared by both setters below: whichever of LastTickedAction or LastTickedDecorator was
	/// assigned last decides its value. Reset does not clear it.
	/// </summary>
	private int lastTicked;
	/// <summary>
	/// Keeps the init argument of the most recent TickAgent call and is exposed as TickInit; unlike
	/// activeID, it is not cleared when TickAgent returns.
	/// </summary>
	private bool m_Init;
	/// <summary>
	/// Each action id handled here has eight delegate slots. Init comes in full and short form
	/// (AIF, AIFS); tick and reset each come in full, short and property form (ATF, ATFS, ATFP and
	/// ARF, ARFS, ARFP). The full form receives the sender, string, float, agent and data; the
	/// short form receives only the sender. The property tick takes nothing and the property reset
	/// takes a BehaveResult. The Set*Forward methods keep at most one non-null slot per kind, and
	/// TickAgent and ResetAgent read them.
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
	private Behave.Runtime.TickForward AIFWait;
	private Behave.Runtime.TickForwardShort AIFSWait;
	private Behave.Runtime.TickForward ATFWait;
	private Behave.Runtime.TickForwardShort ATFSWait;
	private Behave.Runtime.TickForwardProperty ATFPWait;
	private Behave.Runtime.ResetForward ARFWait;
	private Behave.Runtime.ResetForwardShort ARFSWait;
	private Behave.Runtime.ResetForwardProperty ARFPWait;
	private Behave.Runtime.TickForward AIFEndScene;
	private Behave.Runtime.TickForwardShort AIFSEndScene;
	private Behave.Runtime.TickForward ATFEndScene;
	private Behave.Runtime.TickForwardShort ATFSEndScene;
	private Behave.Runtime.TickForwardProperty ATFPEndScene;
	private Behave.Runtime.ResetForward ARFEndScene;
	private Behave.Runtime.ResetForwardShort ARFSEndScene;
	private Behave.Runtime.ResetForwardProperty ARFPEndScene;
	private Behave.Runtime.TickForward AIFPlayAnimation;
	private Behave.Runtime.TickForwardShort AIFSPlayAnimation;
	private Behave.Runtime.TickForward ATFPlayAnimation;
	private Behave.Runtime.TickForwardShort ATFSPlayAnimation;
	private Behave.Runtime.TickForwardProperty ATFPPlayAnimation;
	private Behave.Runtime.ResetForward ARFPlayAnimation;
	private Behave.Runtime.ResetForwardShort ARFSPlayAnimation;
	private Behave.Runtime.ResetForwardProperty ARFPPlayAnimation;
	private Behave.Runtime.TickForward AIFStopLookAt;
	private Behave.Runtime.TickForwardShort AIFSStopLookAt;
	private Behave.Runtime.TickForward ATFStopLookAt;
	private Behave.Runtime.TickForwardShort ATFSStopLookAt;
	private Behave.Runtime.TickForwardProperty ATFPStopLookAt;
	private Behave.Runtime.ResetForward ARFStopLookAt;
	private Behave.Runtime.ResetForwardShort ARFSStopLookAt;
	private Behave.Runtime.ResetForwardProperty ARFPStopLookAt;
	private Behave.Runtime.TickForward AIFPlayAudio;
	private Behave.Runtime.TickForwardShort AIFSPlayAudio;
	private Behave.Runtime.TickForward ATFPlayAudio;
	private Behave.Runtime.TickForwardShort ATFSPlayAudio;
	private Behave.Runtime.TickForwardProperty ATFPPlayAudio;
	private Behave.Runtime.ResetForward ARFPlayAudio;
	private Behave.Runtime.ResetForwardShort ARFSPlayAudio;
	private Behave.Runtime.ResetForwardProperty ARFPPlayAudio;
	/// <summary>
	/// Cursor into the twelve-step sequence run by Tick0: 0 selects the first step and 11 the last.
	/// It moves forward by one only after a step succeeds, and Reset0 puts it back to 0 on
	/// completion, on failure or on an explicit reset.
	/// </summary>
	private int idx0;
	/// <summary>
	/// Each initN flag belongs to the private TickN step. True means the next TickAgent call for
	/// that step is its first since the step was last reset, so an init delegate runs. A step
	/// clears its flag while its action returns Running and sets it again when the action ends.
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
	private bool init10 = true;
	private bool init11 = true;
	private bool init12 = true;
	/// <summary>
	/// Only logs. It neither calls Init nor reflects an agent, so nothing binds delegates at
	/// construction. Until Set*Forward or ReflectForwards is called, each step falls back to
	/// agent.Tick and agent.Reset.
	/// </summary>
	internal BTRealTimeCinemasLibraryC0T16()
	{
		Behave.Runtime.Resources.Log("AngryAnt Behave version 1.3 loading DeathDies...");
	}
	
	#region public properties
	
	/// <summary>
	/// Returns the context copied from the sender by the last Tick as its integer value; this is
	/// Unknown before any tick and after Reset.
	/// </summary>
	public override int ActiveContext { get { return (int)activeContext; } }
	/// <summary>
	/// A constant 5 reported to whatever schedules this tree; nothing in this class reads it.
	/// </summary>
	public override float Frequency { get { return 5f; } }
	/// <summary>
	/// Not -1 only while a TickAgent or ResetAgent dispatch is in progress.
	/// </summary>
	public override int ActiveID { get { return activeID; } }
	/// <summary>
	/// Returns the shared value written by whichever of the two setters below ran last.
	/// </summary>
	public override int LastTicked { get { return this.lastTicked; } }
	/// <summary>
	/// The setter casts the raw id to the action enum and mirrors it into lastTicked, so LastTicked
	/// follows it. Steps call this on the sender right after TickAgent returns, with ids such as 3
	/// or 7.
	/// </summary>
	public override int LastTickedAction { get { return (int)lastTickedAction; } set { lastTickedAction = (BLRealTimeCinemasLibrary.ActionType)value; lastTicked = (int)lastTickedAction; } }
	/// <summary>
	/// Same pattern for decorators; assigning here overwrites a lastTicked value that an action
	/// set.
	/// </summary>
	public override int LastTickedDecorator { get { return (int)lastTickedDecorator; } set { lastTickedDecorator = (BLRealTimeCinemasLibrary.DecoratorType)value; lastTicked = (int)lastTickedDecorator; } }
	/// <summary>
	/// Time stamped at the start of the most recent Tick; not cleared by Reset.
	/// </summary>
	public override float LastTickTime { get { return this.lastTickTime; } }
	/// <summary>
	/// Constant name of this tree, also returned by ToString.
	/// </summary>
	public override string Name { get { return "Cinematics.DeathDies"; } }
	
	#endregion
	
	#region public methods
	
	/// <summary>
	/// Returns Name, so logs and debuggers show the tree as Cinematics.DeathDies.
	/// </summary>
	public override string ToString()
	{
		return Name;
	}
	
	#endregion
	
	#region IAnimationAgentTree interface properties
	
	/// <summary>
	/// Always -1 for this tree, because activeComponent is never reassigned.
	/// </summary>
	public override int ActiveComponent { get { return this.activeComponent; } }
	/// <summary>
	/// The init argument of the most recent TickAgent call, left unchanged after that call returns.
	/// </summary>
	public override bool TickInit { get { return m_Init; } }
	/// <summary>
	/// This tree reports no debug data and no asset, component or reference tree; each of these
	/// members returns a constant false or null.
	/// </summary>
	public override bool DebugAvailable { get { return false; } }
	public override object AssetData { get { return null; } }
	public override object ActiveAssetComponent { get { return null; } }
	public override object ActiveReferenceTree { get { return null; } }
	
	#endregion
	
	#region IAnimationAgentTree interface methods
	
	/// <summary>
	/// Entry point for each tick. It records the sender's context and the current time, then
	/// advances the step sequence by at most one step through Tick0. It returns Running until the
	/// twelfth step succeeds or any step fails. When the run ends and this tree is its own sender,
	/// it also runs the full Reset, so the next Tick starts again from the first step.
	/// </summary>
	public override BehaveResult Tick(IAgent agent, Tree sender, object data)
	{
		// The sender's context is read on every call, so when a parent tree ticks this one, this
		// tree reports the parent's context.
		activeContext = (BLRealTimeCinemasLibrary.ContextType)sender.ActiveContext;
		this.lastTickTime = Behave.Runtime.Resources.Time;
		BehaveResult result = Tick0(agent, sender, data);
		// The reference comparison limits the extra Reset to the case where this tree drives
		// itself. Tick0 has already called Reset0 on Success or Failure, so here the reset
		// handlers of all twelve steps run a second time, and the last-ticked fields and context
		// go back to Unknown. Reset handlers therefore receive repeated calls.
		if ((result != BehaveResult.Running) && ((object)sender == (object)this))
		{
			Reset(agent, sender, data);
		}
		return result;
	}
	
	/// <summary>
	/// Clears the recorded action, decorator and context, then resets the sequence: idx0 returns to
	/// 0, each init flag to true, and every step's reset handler is called through the sender.
	/// lastTicked, lastTickTime, activeID and m_Init are left as they are.
	/// </summary>
	public override void Reset(IAgent agent, Tree sender, object data)
	{
		lastTickedAction = BLRealTimeCinemasLibrary.ActionType.Unknown;
		lastTickedDecorator = BLRealTimeCinemasLibrary.DecoratorType.Unknown;
		activeContext = BLRealTimeCinemasLibrary.ContextType.Unknown;
		Reset0(agent, sender, data);
	}
	
	/// <summary>
	/// Runs one action for a step. The id selects the handler set. On a step's first call (init
	/// true), an init delegate runs first, and a Failure from it ends the call with Failure. Then
	/// the first non-null tick delegate among the full, short and property forms decides the
	/// result. Unlisted ids such as 5, and listed ids with no tick delegate, fall through to
	/// agent.Tick(sender, init). activeID is set to -1 on every return.
	/// </summary>
	public override BehaveResult TickAgent(IAgent agent, int id, bool init, Tree sender, string stringParameter, float floatParameter, object data)
	{
		// Set before any delegate runs, so a handler can read ActiveID to learn which id it is
		// serving.
		activeID = id;
		// Stored before the id is checked, so TickInit changes even for ids this tree does not
		// list.
		this.m_Init = init;
		switch(id)
		{
			// Id 1 routes to the FollowSpline slots. The other cases repeat the same shape for
			// their own slots: 2 StartDialog, 3 LookAtTarget, 4 Wait, 6 EndScene, 7 PlayAnimation,
			// 8 StopLookAt and 9 PlayAudio.
			case 1:
			{
				BehaveResult resultStatus;
				// Init delegates run only when the step passes init true, which the step methods
				// do on the first call after a reset. The full form is preferred; the short form
				// is used only when no full init delegate is set.
				if (init)
				{
					if (AIFFollowSpline != null)
					{
						resultStatus = AIFFollowSpline(sender, stringParameter, floatParameter, agent, data);
						// Only Failure stops here. Success or Running from the init delegate both
						// go on to the tick delegate in the same call, so init and the first tick
						// happen together.
						if (resultStatus == BehaveResult.Failure)
						{
							activeID = -1;
							return BehaveResult.Failure;
						}
					}
					else if (AIFSFollowSpline != null)
					{
						resultStatus = AIFSFollowSpline(sender);
						if (resultStatus == BehaveResult.Failure)
						{
							activeID = -1;
							return BehaveResult.Failure;
						}
					}
				}
				// The tick delegate's result is returned unchanged. The order of preference is
				// full, short, then property; the setters keep at most one of them non-null, so
				// the order only decides which delegate type is called.
				if (ATFFollowSpline != null)
				{
					BehaveResult result = ATFFollowSpline(sender, stringParameter, floatParameter, agent, data);
					// Cleared before returning so that ActiveID reads -1 once the handler has
					// finished.
					activeID = -1;
					return result;
				}
				// The short form receives only the sender; the step's string and float parameters,
				// the agent and data are not available to it.
				if (ATFSFollowSpline != null)
				{
					BehaveResult result = ATFSFollowSpline(sender);
					activeID = -1;
					return result;
				}
				if (ATFPFollowSpline != null)
				{
					// The property form is the getter of a BehaveResult property bound by
					// ReflectForwards or registered directly; it receives none of the step's
					// parameters.
					BehaveResult result = ATFPFollowSpline();
					activeID = -1;
					return result;
				}
				// Reached when the id is listed but no tick delegate is set. Even if an init
				// delegate ran above, the result then comes from agent.Tick.
				break;
			}
			case 2:
			{
				BehaveResult resultStatus;
				if (init)
				{
					if (AIFStartDialog != null)
					{
						resultStatus = AIFStartDialog(sender, stringParameter, floatParameter, agent, data);
						if (resultStatus == BehaveResult.Failure)
						{
							activeID = -1;
							return BehaveResult.Failure;
						}
					}
					else if (AIFSStartDialog != null)
					{
						resultStatus = AIFSStartDialog(sender);
						if (resultStatus == BehaveResult.Failure)
						{
							activeID = -1;
							return BehaveResult.Failure;
						}
					}
				}
				if (ATFStartDialog != null)
				{
					BehaveResult result = ATFStartDialog(sender, stringParameter, floatParameter, agent, data);
					activeID = -1;
					return result;
				}
				if (ATFSStartDialog != null)
				{
					BehaveResult result = ATFSStartDialog(sender);
					activeID = -1;
					return result;
				}
				if (ATFPStartDialog != null)
				{
					BehaveResult result = ATFPStartDialog();
					activeID = -1;
					return result;
				}
				break;
			}
			case 3:
			{
				BehaveResult resultStatus;
				if (init)
				{
					if (AIFLookAtTarget != null)
					{
						resultStatus = AIFLookAtTarget(sender, stringParameter, floatParameter, agent, data);
						if (resultStatus == BehaveResult.Failure)
						{
							activeID = -1;
							return BehaveResult.Failure;
						}
					}
					else if (AIFSLookAtTarget != null)
					{
						resultStatus = AIFSLookAtTarget(sender);
						if (resultStatus == BehaveResult.Failure)
						{
							activeID = -1;
							return BehaveResult.Failure;
						}
					}
				}
				if (ATFLookAtTarget != null)
				{
					BehaveResult result = ATFLookAtTarget(sender, stringParameter, floatParameter, agent, data);
					activeID = -1;
					return result;
				}
				if (ATFSLookAtTarget != null)
				{
					BehaveResult result = ATFSLookAtTarget(sender);
					activeID = -1;
					return result;
				}
				if (ATFPLookAtTarget != null)
				{
					BehaveResult result = ATFPLookAtTarget();
					activeID = -1;
					return result;
				}
				break;
			}
			case 4:
			{
				BehaveResult resultStatus;
				if (init)
				{
					if (AIFWait != null)
					{
						resultStatus = AIFWait(sender, stringParameter, floatParameter, agent, data);
						if (resultStatus == BehaveResult.Failure)
						{
							activeID = -1;
							return BehaveResult.Failure;
						}
					}
					else if (AIFSWait != null)
					{
						resultStatus = AIFSWait(sender);
						if (resultStatus == BehaveResult.Failure)
						{
							activeID = -1;
							return BehaveResult.Failure;
						}
					}
				}
				if (ATFWait != null)
				{
					BehaveResult result = ATFWait(sender, stringParameter, floatParameter, agent, data);
					activeID = -1;
					return result;
				}
				if (ATFSWait != null)
				{
					BehaveResult result = ATFSWait(sender);
					activeID = -1;
					return result;
				}
				if (ATFPWait != null)
				{
					BehaveResult result = ATFPWait();
					activeID = -1;
					return result;
				}
				break;
			}
			// There is no case for id 5: it, like every other unlisted id, goes straight to
			// agent.Tick below.
			case 6:
			{
				BehaveResult resultStatus;
				if (init)
				{
					if (AIFEndScene != null)
					{
						resultStatus = AIFEndScene(sender, stringParameter, floatParameter, agent, data);
						if (resultStatus == BehaveResult.Failure)
						{
							activeID = -1;
							return BehaveResult.Failure;
						}
					}
					else if (AIFSEndScene != null)
					{
						resultStatus = AIFSEndScene(sender);
						if (resultStatus == BehaveResult.Failure)
						{
							activeID = -1;
							return BehaveResult.Failure;
						}
					}
				}
				if (ATFEndScene != null)
				{
					BehaveResult result = ATFEndScene(sender, stringParameter, floatParameter, agent, data);
					activeID = -1;
					return result;
				}
				if (ATFSEndScene != null)
				{
					BehaveResult result = ATFSEndScene(sender);
					activeID = -1;
					return result;
				}
				if (ATFPEndScene != null)
				{
					BehaveResult result = ATFPEndScene();
					activeID = -1;
					return result;
				}
				break;
			}
			case 7:
			{
				BehaveResult resultStatus;
				if (init)
				{
					if (AIFPlayAnimation != null)
					{
						resultStatus = AIFPlayAnimation(sender, stringParameter, floatParameter, agent, data);
						if (resultStatus == BehaveResult.Failure)
						{
							activeID = -1;
							return BehaveResult.Failure;
						}
					}
					else if (AIFSPlayAnimation != null)
					{
						resultStatus = AIFSPlayAnimation(sender);
						if (resultStatus == BehaveResult.Failure)
						{
							activeID = -1;
							return BehaveResult.Failure;
						}
					}
				}
				if (ATFPlayAnimation != null)
				{
					BehaveResult result = ATFPlayAnimation(sender, stringParameter, floatParameter, agent, data);
					activeID = -1;
					return result;
				}
				if (ATFSPlayAnimation != null)
				{
					BehaveResult result = ATFSPlayAnimation(sender);
					activeID = -1;
					return result;
				}
				if (ATFPPlayAnimation != null)
				{
					BehaveResult result = ATFPPlayAnimation();
					activeID = -1;
					return result;
				}
				break;
			}
			case 8:
			{
				BehaveResult resultStatus;
				if (init)
				{
					if (AIFStopLookAt != null)
					{
						resultStatus = AIFStopLookAt(sender, stringParameter, floatParameter, agent, data);
						if (resultStatus == BehaveResult.Failure)
						{
							activeID = -1;
							return BehaveResult.Failure;
						}
					}
					else if (AIFSStopLookAt != null)
					{
						resultStatus = AIFSStopLookAt(sender);
						if (resultStatus == BehaveResult.Failure)
						{
							activeID = -1;
							return BehaveResult.Failure;
						}
					}
				}
				if (ATFStopLookAt != null)
				{
					BehaveResult result = ATFStopLookAt(sender, stringParameter, floatParameter, agent, data);
					activeID = -1;
					return result;
				}
				if (ATFSStopLookAt != null)
				{
					BehaveResult result = ATFSStopLookAt(sender);
					activeID = -1;
					return result;
				}
				if (ATFPStopLookAt != null)
				{
					BehaveResult result = ATFPStopLookAt();
					activeID = -1;
					return result;
				}
				break;
			}
			case 9:
			{
				BehaveResult resultStatus;
				if (init)
				{
					if (AIFPlayAudio != null)
					{
						resultStatus = AIFPlayAudio(sender, stringParameter, floatParameter, agent, data);
						if (resultStatus == BehaveResult.Failure)
						{
							activeID = -1;
							return BehaveResult.Failure;
						}
					}
					else if (AIFSPlayAudio != null)
					{
						resultStatus = AIFSPlayAudio(sender);
						if (resultStatus == BehaveResult.Failure)
						{
							activeID = -1;
							return BehaveResult.Failure;
						}
					}
				}
				if (ATFPlayAudio != null)
				{
					BehaveResult result = ATFPlayAudio(sender, stringParameter, floatParameter, agent, data);
					activeID = -1;
					return result;
				}
				if (ATFSPlayAudio != null)
				{
					BehaveResult result = ATFSPlayAudio(sender);
					activeID = -1;
					return result;
				}
				if (ATFPPlayAudio != null)
				{
					BehaveResult result = ATFPPlayAudio();
					activeID = -1;
					return result;
				}
				break;
			}
		}
		// Fallback: the agent itself handles the tick. It receives the sender and the init flag,
		// but not the string or float parameter.
		BehaveResult finalResult = agent.Tick(sender, init);
		activeID = -1;
		return finalResult;
	}
	/// <summary>
	/// Mirror of TickAgent for resets. For a listed id it calls the first non-null reset delegate
	/// among the full, short and property forms and returns; otherwise it calls
	/// agent.Reset(sender). Nothing is returned, so a reset handler cannot report failure.
	/// </summary>
	public override void ResetAgent(IAgent agent, int id, Tree sender, string stringParameter, float floatParameter, object data)
	{
		activeID = id;
		switch(id)
		{
			case 1:
			{
				// Same preference order as the tick: full form, then short, then property.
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
					// A property reset is the setter of the bound BehaveResult property, so
					// resetting assigns Success to that property.
					ARFPFollowSpline(BehaveResult.Success);
					activeID = -1;
					return;
				}
				break;
			}
			case 2:
			{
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
			}
			case 3:
			{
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
			}
			case 4:
			{
				if (ARFWait != null)
				{
					ARFWait(sender, stringParameter, floatParameter, agent, data);
					activeID = -1;
					return;
				}
				else if (ARFSWait != null)
				{
					ARFSWait(sender);
					activeID = -1;
					return;
				}
				else if (ARFPWait != null)
				{
					ARFPWait(BehaveResult.Success);
					activeID = -1;
					return;
				}
				break;
			}
			case 6:
			{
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
			}
			case 7:
			{
				if (ARFPlayAnimation != null)
				{
					ARFPlayAnimation(sender, stringParameter, floatParameter, agent, data);
					activeID = -1;
					return;
				}
				else if (ARFSPlayAnimation != null)
				{
					ARFSPlayAnimation(sender);
					activeID = -1;
					return;
				}
				else if (ARFPPlayAnimation != null)
				{
					ARFPPlayAnimation(BehaveResult.Success);
					activeID = -1;
					return;
				}
				break;
			}
			case 8:
			{
				if (ARFStopLookAt != null)
				{
					ARFStopLookAt(sender, stringParameter, floatParameter, agent, data);
					activeID = -1;
					return;
				}
				else if (ARFSStopLookAt != null)
				{
					ARFSStopLookAt(sender);
					activeID = -1;
					return;
				}
				else if (ARFPStopLookAt != null)
				{
					ARFPStopLookAt(BehaveResult.Success);
					activeID = -1;
					return;
				}
				break;
			}
			case 9:
			{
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
		}
		// Reached for unlisted ids and for listed ids with no reset delegate; the string and float
		// parameters are not passed on.
		agent.Reset(sender);
		activeID = -1;
	}
	/// <summary>
	/// Registers the full-form init delegate for an id. A non-null delegate clears the short-form
	/// slot for the same id, so TickAgent never holds both. Passing null clears only the full slot
	/// and leaves any short one in place. Unknown ids, including 5, are only logged as errors.
	/// </summary>
	public override void SetInitForward(int id, Behave.Runtime.TickForward init)
	{
		switch(id)
		{
			case 1:
				AIFFollowSpline = init;
				if (init != null)
				{
					AIFSFollowSpline = null;
				}
				break;
			case 2:
				AIFStartDialog = init;
				if (init != null)
				{
					AIFSStartDialog = null;
				}
				break;
			case 3:
				AIFLookAtTarget = init;
				if (init != null)
				{
					AIFSLookAtTarget = null;
				}
				break;
			case 4:
				AIFWait = init;
				if (init != null)
				{
					AIFSWait = null;
				}
				break;
			case 6:
				AIFEndScene = init;
				if (init != null)
				{
					AIFSEndScene = null;
				}
				break;
			case 7:
				AIFPlayAnimation = init;
				if (init != null)
				{
					AIFSPlayAnimation = null;
				}
				break;
			case 8:
				AIFStopLookAt = init;
				if (init != null)
				{
					AIFSStopLookAt = null;
				}
				break;
			case 9:
				AIFPlayAudio = init;
				if (init != null)
				{
					AIFSPlayAudio = null;
				}
				break;
			// Nothing is stored for an id outside 1 to 4 and 6 to 9. The message includes what
			// BLRealTimeCinemasLibrary.IsAction and IsDecorator return for that id.
			default:
				Behave.Runtime.Resources.LogError("Unable to register init forward for ID " + id + " - IsAction: " + BLRealTimeCinemasLibrary.IsAction(id) + ", IsDecorator: " + BLRealTimeCinemasLibrary.IsDecorator(id) + ".");
				break;
		}
	}
	/// <summary>
	/// Registers the full-form tick delegate. A non-null value clears both the short and property
	/// slots, keeping a single tick handler per id; null clears only this slot. Example:
	/// SetTickForward(4, d) after a property tick was bound for 4 leaves d as the only tick handler
	/// for 4.
	/// </summary>
	public override void SetTickForward(int id, Behave.Runtime.TickForward tick)
	{
		switch(id)
		{
			case 1:
				ATFFollowSpline = tick;
				// Two separate checks each clear one of the other tick forms; both run only for a
				// non-null delegate.
				if (tick != null)
				{
					ATFSFollowSpline = null;
				}
				if (tick != null)
				{
					ATFPFollowSpline = null;
				}
				break;
			case 2:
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
			case 3:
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
			case 4:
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
			case 6:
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
			case 7:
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
			case 8:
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
			case 9:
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
			default:
				Behave.Runtime.Resources.LogError("Unable to register tick forward for ID " + id + " - IsAction: " + BLRealTimeCinemasLibrary.IsAction(id) + ", IsDecorator: " + BLRealTimeCinemasLibrary.IsDecorator(id) + ".");
				break;
		}
	}
	/// <summary>
	/// Registers the full-form reset delegate with the same clearing rule: a non-null value clears
	/// the short and property reset slots for the id.
	/// </summary>
	public override void SetResetForward(int id, Behave.Runtime.ResetForward reset)
	{
		switch(id)
		{
			case 1:
				ARFFollowSpline = reset;
				if (reset != null)
				{
					ARFSFollowSpline = null;
				}
				if (reset != null)
				{
					ARFPFollowSpline = null;
				}
				break;
			case 2:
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
			case 3:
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
			case 4:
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
			case 6:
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
			case 7:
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
			case 8:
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
			case 9:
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
			default:
				Behave.Runtime.Resources.LogError("Unable to register reset forward for ID " + id + " - IsAction: " + BLRealTimeCinemasLibrary.IsAction(id) + ", IsDecorator: " + BLRealTimeCinemasLibrary.IsDecorator(id) + ".");
				break;
		}
	}
	/// <summary>
	/// Short-form init overload: stores the single-argument init delegate and, when it is non-null,
	/// clears the full-form slot. TickAgent tries the full form first, so this clearing is what
	/// lets a later short registration take effect.
	/// </summary>
	public override void SetInitForward(int id, Behave.Runtime.TickForwardShort init)
	{
		switch(id)
		{
			case 1:
				AIFSFollowSpline = init;
				if (init != null)
				{
					AIFFollowSpline = null;
				}
				break;
			case 2:
				AIFSStartDialog = init;
				if (init != null)
				{
					AIFStartDialog = null;
				}
				break;
			case 3:
				AIFSLookAtTarget = init;
				if (init != null)
				{
					AIFLookAtTarget = null;
				}
				break;
			case 4:
				AIFSWait = init;
				if (init != null)
				{
					AIFWait = null;
				}
				break;
			case 6:
				AIFSEndScene = init;
				if (init != null)
				{
					AIFEndScene = null;
				}
				break;
			case 7:
				AIFSPlayAnimation = init;
				if (init != null)
				{
					AIFPlayAnimation = null;
				}
				break;
			case 8:
				AIFSStopLookAt = init;
				if (init != null)
				{
					AIFStopLookAt = null;
				}
				break;
			case 9:
				AIFSPlayAudio = init;
				if (init != null)
				{
					AIFPlayAudio = null;
				}
				break;
			default:
				Behave.Runtime.Resources.LogError("Unable to register init forward for ID " + id + " - IsAction: " + BLRealTimeCinemasLibrary.IsAction(id) + ", IsDecorator: " + BLRealTimeCinemasLibrary.IsDecorator(id) + ".");
				break;
		}
	}
	/// <summary>
	/// Short-form tick overload; a non-null delegate clears the full and property tick slots for
	/// the id.
	/// </summary>
	public override void SetTickForward(int id, Behave.Runtime.TickForwardShort tick)
	{
		switch(id)
		{
			case 1:
				ATFSFollowSpline = tick;
				if (tick != null)
				{
					ATFFollowSpline = null;
				}
				if (tick != null)
				{
					ATFPFollowSpline = null;
				}
				break;
			case 2:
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
			case 3:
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
			case 4:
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
			case 6:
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
			case 7:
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
			case 8:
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
			case 9:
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
			default:
				Behave.Runtime.Resources.LogError("Unable to register tick forward for ID " + id + " - IsAction: " + BLRealTimeCinemasLibrary.IsAction(id) + ", IsDecorator: " + BLRealTimeCinemasLibrary.IsDecorator(id) + ".");
				break;
		}
	}
	/// <summary>
	/// Short-form reset overload; a non-null delegate clears the full and property reset slots for
	/// the id.
	/// </summary>
	public override void SetResetForward(int id, Behave.Runtime.ResetForwardShort reset)
	{
		switch(id)
		{
			case 1:
				ARFSFollowSpline = reset;
				if (reset != null)
				{
					ARFFollowSpline = null;
				}
				if (reset != null)
				{
					ARFPFollowSpline = null;
				}
				break;
			case 2:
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
			case 3:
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
			case 4:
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
			case 6:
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
			case 7:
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
			case 8:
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
			case 9:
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
			default:
				Behave.Runtime.Resources.LogError("Unable to register reset forward for ID " + id + " - IsAction: " + BLRealTimeCinemasLibrary.IsAction(id) + ", IsDecorator: " + BLRealTimeCinemasLibrary.IsDecorator(id) + ".");
				break;
		}
	}
	/// <summary>
	/// Property-form tick overload, for a parameterless delegate returning BehaveResult. A non-null
	/// value clears the full and short tick slots, and TickAgent uses it only when neither of those
	/// is set.
	/// </summary>
	public override void SetTickForward(int id, Behave.Runtime.TickForwardProperty tick)
	{
		switch(id)
		{
			case 1:
				ATFPFollowSpline = tick;
				if (tick != null)
				{
					ATFFollowSpline = null;
				}
				if (tick != null)
				{
					ATFSFollowSpline = null;
				}
				break;
			case 2:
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
			case 3:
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
			case 4:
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
			case 6:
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
			case 7:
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
			case 8:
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
			case 9:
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
			default:
				Behave.Runtime.Resources.LogError("Unable to register tick forward for ID " + id + " - IsAction: " + BLRealTimeCinemasLibrary.IsAction(id) + ", IsDecorator: " + BLRealTimeCinemasLibrary.IsDecorator(id) + ".");
				break;
		}
	}
	/// <summary>
	/// Property-form reset overload, for a delegate taking a BehaveResult; ResetAgent calls it with
	/// Success. A non-null value clears the full and short reset slots.
	/// </summary>
	public override void SetResetForward(int id, Behave.Runtime.ResetForwardProperty reset)
	{
		switch(id)
		{
			case 1:
				ARFPFollowSpline = reset;
				if (reset != null)
				{
					ARFFollowSpline = null;
				}
				if (reset != null)
				{
					ARFSFollowSpline = null;
				}
				break;
			case 2:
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
			case 3:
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
			case 4:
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
			case 6:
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
			case 7:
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
			case 8:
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
			case 9:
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
			default:
				Behave.Runtime.Resources.LogError("Unable to register reset forward for ID " + id + " - IsAction: " + BLRealTimeCinemasLibrary.IsAction(id) + ", IsDecorator: " + BLRealTimeCinemasLibrary.IsDecorator(id) + ".");
				break;
		}
	}
	/// <summary>
	/// Binds handlers on target by name through reflection, one block per action id in the order 1,
	/// 2, 3, 4, 6, 7, 8, 9. For an action X it looks for public instance methods InitXAction,
	/// TickXAction and ResetXAction, first with the full parameter list and then with a single Tree
	/// parameter. Last it looks for a public BehaveResult property named XAction, whose getter can
	/// serve as the tick and whose setter as the reset. Each match becomes a delegate bound to
	/// target, passed to the matching Set*Forward overload; slots with no match keep their current
	/// delegate.
	/// </summary>
	public override void ReflectForwards(object target)
	{
		// A null target binds nothing, so every slot keeps what it had.
		if (target != null)
		{
			// Lookups use the runtime type of target, so methods declared on a subclass of the
			// agent type are found.
			System.Type targetType = target.GetType();
			System.Reflection.MethodInfo method;
			// These flags record which shape was found for the current action and choose the
			// delegate type below; they are cleared again before each later action's lookups.
			bool methodToInitFollowSplineActionIsShort = false;
			bool methodToTickFollowSplineActionIsShort = false;
			bool methodToResetFollowSplineActionIsShort = false;
			bool methodToTickFollowSplineActionIsProperty = false;
			bool methodToResetFollowSplineActionIsProperty = false;
			// The full signature is (Tree, string, float, IAgent, object). A match with the wrong
			// return type is discarded: init and tick must return BehaveResult, and reset must
			// return void.
			method = targetType.GetMethod("InitFollowSplineAction", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.InvokeMethod | System.Reflection.BindingFlags.Public, null, new System.Type[] { typeof(Behave.Runtime.Tree), typeof(string), typeof(float), typeof(Behave.Runtime.IAgent), typeof(object) }, null);
			if ((method == null) || (method.ReturnType != typeof(BehaveResult)))
			{
				method = null;
			}
			// The tick and reset variables declared here are reassigned by each later action
			// block, so each block sees only its own action's results.
			System.Reflection.MethodInfo methodToTickFollowSplineActionParamsFull = targetType.GetMethod("TickFollowSplineAction", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.InvokeMethod | System.Reflection.BindingFlags.Public, null, new System.Type[] { typeof(Behave.Runtime.Tree), typeof(string), typeof(float), typeof(Behave.Runtime.IAgent), typeof(object) }, null);
			if ((methodToTickFollowSplineActionParamsFull == null) || (methodToTickFollowSplineActionParamsFull.ReturnType != typeof(BehaveResult)))
			{
				methodToTickFollowSplineActionParamsFull = null;
			}
			System.Reflection.MethodInfo methodToResetFollowSplineActionParamsFull = targetType.GetMethod("ResetFollowSplineAction", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.InvokeMethod | System.Reflection.BindingFlags.Public, null, new System.Type[] { typeof(Behave.Runtime.Tree), typeof(string), typeof(float), typeof(Behave.Runtime.IAgent), typeof(object) }, null);
			// A reset method returning anything other than void is dropped, leaving the short
			// lookup or the property setter as the remaining options.
			if ((methodToResetFollowSplineActionParamsFull == null) || (methodToResetFollowSplineActionParamsFull.ReturnType != typeof(void)))
			{
				methodToResetFollowSplineActionParamsFull = null;
			}
			// The single-Tree form is tried only when no full-form method exists, so a type that
			// declares both keeps the full form.
			if (method == null)
			{
				method = targetType.GetMethod("InitFollowSplineAction", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.InvokeMethod | System.Reflection.BindingFlags.Public, null, new System.Type[] { typeof(Behave.Runtime.Tree) }, null);
				if ((method == null) || (method.ReturnType != typeof(BehaveResult)))
				{
					method = null;
				}
				methodToInitFollowSplineActionIsShort = (method != null);
			}
			// Starts as the full-form result and is replaced by the short-form lookup only if that
			// result was null; IsShort is set only in that second case.
			System.Reflection.MethodInfo methodToTickFollowSplineActionParamsEmpty = methodToTickFollowSplineActionParamsFull;
			if (methodToTickFollowSplineActionParamsEmpty == null)
			{
				methodToTickFollowSplineActionParamsEmpty = targetType.GetMethod("TickFollowSplineAction", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.InvokeMethod | System.Reflection.BindingFlags.Public, null, new System.Type[] { typeof(Behave.Runtime.Tree) }, null);
				if ((methodToTickFollowSplineActionParamsEmpty == null) || (methodToTickFollowSplineActionParamsEmpty.ReturnType != typeof(BehaveResult)))
				{
					methodToTickFollowSplineActionParamsEmpty = null;
				}
				methodToTickFollowSplineActionIsShort = (methodToTickFollowSplineActionParamsEmpty != null);
			}
			System.Reflection.MethodInfo methodToResetFollowSplineActionParamsEmpty = methodToResetFollowSplineActionParamsFull;
			if (methodToResetFollowSplineActionParamsEmpty == null)
			{
				methodToResetFollowSplineActionParamsEmpty = targetType.GetMethod("ResetFollowSplineAction", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.InvokeMethod | System.Reflection.BindingFlags.Public, null, new System.Type[] { typeof(Behave.Runtime.Tree) }, null);
				if ((methodToResetFollowSplineActionParamsEmpty == null) || (methodToResetFollowSplineActionParamsEmpty.ReturnType != typeof(void)))
				{
					methodToResetFollowSplineActionParamsEmpty = null;
				}
				methodToResetFollowSplineActionIsShort = (methodToResetFollowSplineActionParamsEmpty != null);
			}
			// The property is the last resort, matched by name, by BehaveResult type and by having
			// no index parameters. Its getter becomes the tick only when no tick method was found,
			// and its setter the reset only when no reset method was found. Example: a type with
			// TickFollowSplineAction(Tree) and a FollowSplineAction property gets the short tick
			// and the property setter as its reset.
			System.Reflection.PropertyInfo methodToTickFollowSplineActionPropertyParamsFull = targetType.GetProperty("FollowSplineAction", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.InvokeMethod | System.Reflection.BindingFlags.Public, null, typeof(BehaveResult), System.Type.EmptyTypes, null);
			if (methodToTickFollowSplineActionPropertyParamsFull != null)
			{
				if (methodToTickFollowSplineActionParamsEmpty == null)
				{
					// GetGetMethod returns only a public getter, so a property without one leaves
					// the tick unbound even though IsProperty is set.
					methodToTickFollowSplineActionParamsEmpty = methodToTickFollowSplineActionPropertyParamsFull.GetGetMethod();
					methodToTickFollowSplineActionIsProperty = true;
				}
				if (methodToResetFollowSplineActionParamsEmpty == null)
				{
					// Likewise, GetSetMethod yields null for a property with no public setter; the
					// reset stays unbound and the null check below skips registration.
					methodToResetFollowSplineActionParamsEmpty = methodToTickFollowSplineActionPropertyParamsFull.GetSetMethod();
					methodToResetFollowSplineActionIsProperty = true;
				}
			}
			// Registration order is init, tick, reset, each using the delegate type that matches
			// the shape found. Delegate.CreateDelegate binds each method to target, so this tree
			// keeps that object reachable for as long as it holds the delegates.
			if (method != null)
			{
				if (methodToInitFollowSplineActionIsShort)
					SetInitForward(1, (Behave.Runtime.TickForwardShort)System.Delegate.CreateDelegate(typeof(Behave.Runtime.TickForwardShort), target, method));
				else
					SetInitForward(1, (Behave.Runtime.TickForward)System.Delegate.CreateDelegate(typeof(Behave.Runtime.TickForward), target, method));
			}
			if (methodToTickFollowSplineActionParamsEmpty != null)
			{
				// Property is checked before short, and short before full. For a given action at
				// most one of IsProperty and IsShort can be true, because the property is
				// considered only after the short lookup failed.
				if (methodToTickFollowSplineActionIsProperty)
					SetTickForward(1, (Behave.Runtime.TickForwardProperty)System.Delegate.CreateDelegate(typeof(Behave.Runtime.TickForwardProperty), target, methodToTickFollowSplineActionParamsEmpty));
				else if (methodToTickFollowSplineActionIsShort)
					SetTickForward(1, (Behave.Runtime.TickForwardShort)System.Delegate.CreateDelegate(typeof(Behave.Runtime.TickForwardShort), target, methodToTickFollowSplineActionParamsEmpty));
				else
					SetTickForward(1, (Behave.Runtime.TickForward)System.Delegate.CreateDelegate(typeof(Behave.Runtime.TickForward), target, methodToTickFollowSplineActionParamsEmpty));
			}
			if (methodToResetFollowSplineActionParamsEmpty != null)
			{
				if (methodToResetFollowSplineActionIsProperty)
					SetResetForward(1, (Behave.Runtime.ResetForwardProperty)System.Delegate.CreateDelegate(typeof(Behave.Runtime.ResetForwardProperty), target, methodToResetFollowSplineActionParamsEmpty));
				else if (methodToResetFollowSplineActionIsShort)
					SetResetForward(1, (Behave.Runtime.ResetForwardShort)System.Delegate.CreateDelegate(typeof(Behave.Runtime.ResetForwardShort), target, methodToResetFollowSplineActionParamsEmpty));
				else
					SetResetForward(1, (Behave.Runtime.ResetForward)System.Delegate.CreateDelegate(typeof(Behave.Runtime.ResetForward), target, methodToResetFollowSplineActionParamsEmpty));
			}

			// Clearing the flags here keeps a shape found for FollowSpline from carrying into the
			// StartDialog block, which registers under id 2.
			methodToInitFollowSplineActionIsShort = false;
			methodToTickFollowSplineActionIsShort = false;
			methodToResetFollowSplineActionIsShort = false;
			methodToTickFollowSplineActionIsProperty = false;
			methodToResetFollowSplineActionIsProperty = false;
			// Same lookups for StartDialog, registered under id 2: InitStartDialogAction,
			// TickStartDialogAction, ResetStartDialogAction and the StartDialogAction property.
			method = targetType.GetMethod("InitStartDialogAction", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.InvokeMethod | System.Reflection.BindingFlags.Public, null, new System.Type[] { typeof(Behave.Runtime.Tree), typeof(string), typeof(float), typeof(Behave.Runtime.IAgent), typeof(object) }, null);
			if ((method == null) || (method.ReturnType != typeof(BehaveResult)))
			{
				method = null;
			}
			methodToTickFollowSplineActionParamsFull = targetType.GetMethod("TickStartDialogAction", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.InvokeMethod | System.Reflection.BindingFlags.Public, null, new System.Type[] { typeof(Behave.Runtime.Tree), typeof(string), typeof(float), typeof(Behave.Runtime.IAgent), typeof(object) }, null);
			if ((methodToTickFollowSplineActionParamsFull == null) || (methodToTickFollowSplineActionParamsFull.ReturnType != typeof(BehaveResult)))
			{
				methodToTickFollowSplineActionParamsFull = null;
			}
			methodToResetFollowSplineActionParamsFull = targetType.GetMethod("ResetStartDialogAction", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.InvokeMethod | System.Reflection.BindingFlags.Public, null, new System.Type[] { typeof(Behave.Runtime.Tree), typeof(string), typeof(float), typeof(Behave.Runtime.IAgent), typeof(object) }, null);
			if ((methodToResetFollowSplineActionParamsFull == null) || (methodToResetFollowSplineActionParamsFull.ReturnType != typeof(void)))
			{
				methodToResetFollowSplineActionParamsFull = null;
			}
			if (method == null)
			{
				method = targetType.GetMethod("InitStartDialogAction", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.InvokeMethod | System.Reflection.BindingFlags.Public, null, new System.Type[] { typeof(Behave.Runtime.Tree) }, null);
				if ((method == null) || (method.ReturnType != typeof(BehaveResult)))
				{
					method = null;
				}
				methodToInitFollowSplineActionIsShort = (method != null);
			}
			methodToTickFollowSplineActionParamsEmpty = methodToTickFollowSplineActionParamsFull;
			if (methodToTickFollowSplineActionParamsEmpty == null)
			{
				methodToTickFollowSplineActionParamsEmpty = targetType.GetMethod("TickStartDialogAction", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.InvokeMethod | System.Reflection.BindingFlags.Public, null, new System.Type[] { typeof(Behave.Runtime.Tree) }, null);
				if ((methodToTickFollowSplineActionParamsEmpty == null) || (methodToTickFollowSplineActionParamsEmpty.ReturnType != typeof(BehaveResult)))
				{
					methodToTickFollowSplineActionParamsEmpty = null;
				}
				methodToTickFollowSplineActionIsShort = (methodToTickFollowSplineActionParamsEmpty != null);
			}
			methodToResetFollowSplineActionParamsEmpty = methodToResetFollowSplineActionParamsFull;
			if (methodToResetFollowSplineActionParamsEmpty == null)
			{
				methodToResetFollowSplineActionParamsEmpty = targetType.GetMethod("ResetStartDialogAction", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.InvokeMethod | System.Reflection.BindingFlags.Public, null, new System.Type[] { typeof(Behave.Runtime.Tree) }, null);
				if ((methodToResetFollowSplineActionParamsEmpty == null) || (methodToResetFollowSplineActionParamsEmpty.ReturnType != typeof(void)))
				{
					methodToResetFollowSplineActionParamsEmpty = null;
				}
				methodToResetFollowSplineActionIsShort = (methodToResetFollowSplineActionParamsEmpty != null);
			}
			methodToTickFollowSplineActionPropertyParamsFull = targetType.GetProperty("StartDialogAction", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.InvokeMethod | System.Reflection.BindingFlags.Public, null, typeof(BehaveResult), System.Type.EmptyTypes, null);
			if (methodToTickFollowSplineActionPropertyParamsFull != null)
			{
				if (methodToTickFollowSplineActionParamsEmpty == null)
				{
					methodToTickFollowSplineActionParamsEmpty = methodToTickFollowSplineActionPropertyParamsFull.GetGetMethod();
					methodToTickFollowSplineActionIsProperty = true;
				}
				if (methodToResetFollowSplineActionParamsEmpty == null)
				{
					methodToResetFollowSplineActionParamsEmpty = methodToTickFollowSplineActionPropertyParamsFull.GetSetMethod();
					methodToResetFollowSplineActionIsProperty = true;
				}
			}
			if (method != null)
			{
				if (methodToInitFollowSplineActionIsShort)
					SetInitForward(2, (Behave.Runtime.TickForwardShort)System.Delegate.CreateDelegate(typeof(Behave.Runtime.TickForwardShort), target, method));
				else
					SetInitForward(2, (Behave.Runtime.TickForward)System.Delegate.CreateDelegate(typeof(Behave.Runtime.TickForward), target, method));
			}
			if (methodToTickFollowSplineActionParamsEmpty != null)
			{
				if (methodToTickFollowSplineActionIsProperty)
					SetTickForward(2, (Behave.Runtime.TickForwardProperty)System.Delegate.CreateDelegate(typeof(Behave.Runtime.TickForwardProperty), target, methodToTickFollowSplineActionParamsEmpty));
				else if (methodToTickFollowSplineActionIsShort)
					SetTickForward(2, (Behave.Runtime.TickForwardShort)System.Delegate.CreateDelegate(typeof(Behave.Runtime.TickForwardShort), target, methodToTickFollowSplineActionParamsEmpty));
				else
					SetTickForward(2, (Behave.Runtime.TickForward)System.Delegate.CreateDelegate(typeof(Behave.Runtime.TickForward), target, methodToTickFollowSplineActionParamsEmpty));
			}
			if (methodToResetFollowSplineActionParamsEmpty != null)
			{
				if (methodToResetFollowSplineActionIsProperty)
					SetResetForward(2, (Behave.Runtime.ResetForwardProperty)System.Delegate.CreateDelegate(typeof(Behave.Runtime.ResetForwardProperty), target, methodToResetFollowSplineActionParamsEmpty));
				else if (methodToResetFollowSplineActionIsShort)
					SetResetForward(2, (Behave.Runtime.ResetForwardShort)System.Delegate.CreateDelegate(typeof(Behave.Runtime.ResetForwardShort), target, methodToResetFollowSplineActionParamsEmpty));
				else
					SetResetForward(2, (Behave.Runtime.ResetForward)System.Delegate.CreateDelegate(typeof(Behave.Runtime.ResetForward), target, methodToResetFollowSplineActionParamsEmpty));
			}

			methodToInitFollowSplineActionIsShort = false;
			methodToTickFollowSplineActionIsShort = false;
			methodToResetFollowSplineActionIsShort = false;
			methodToTickFollowSplineActionIsProperty = false;
			methodToResetFollowSplineActionIsProperty = false;
			// Same lookups for LookAtTarget, registered under id 3, the id shared by two steps of
			// the sequence.
			method = targetType.GetMethod("InitLookAtTargetAction", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.InvokeMethod | System.Reflection.BindingFlags.Public, null, new System.Type[] { typeof(Behave.Runtime.Tree), typeof(string), typeof(float), typeof(Behave.Runtime.IAgent), typeof(object) }, null);
			if ((method == null) || (method.ReturnType != typeof(BehaveResult)))
			{
				method = null;
			}
			methodToTickFollowSplineActionParamsFull = targetType.GetMethod("TickLookAtTargetAction", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.InvokeMethod | System.Reflection.BindingFlags.Public, null, new System.Type[] { typeof(Behave.Runtime.Tree), typeof(string), typeof(float), typeof(Behave.Runtime.IAgent), typeof(object) }, null);
			if ((methodToTickFollowSplineActionParamsFull == null) || (methodToTickFollowSplineActionParamsFull.ReturnType != typeof(BehaveResult)))
			{
				methodToTickFollowSplineActionParamsFull = null;
			}
			methodToResetFollowSplineActionParamsFull = targetType.GetMethod("ResetLookAtTargetAction", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.InvokeMethod | System.Reflection.BindingFlags.Public, null, new System.Type[] { typeof(Behave.Runtime.Tree), typeof(string), typeof(float), typeof(Behave.Runtime.IAgent), typeof(object) }, null);
			if ((methodToResetFollowSplineActionParamsFull == null) || (methodToResetFollowSplineActionParamsFull.ReturnType != typeof(void)))
			{
				methodToResetFollowSplineActionParamsFull = null;
			}
			if (method == null)
			{
				method = targetType.GetMethod("InitLookAtTargetAction", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.InvokeMethod | System.Reflection.BindingFlags.Public, null, new System.Type[] { typeof(Behave.Runtime.Tree) }, null);
				if ((method == null) || (method.ReturnType != typeof(BehaveResult)))
				{
					method = null;
				}
				methodToInitFollowSplineActionIsShort = (method != null);
			}
			methodToTickFollowSplineActionParamsEmpty = methodToTickFollowSplineActionParamsFull;
			if (methodToTickFollowSplineActionParamsEmpty == null)
			{
				methodToTickFollowSplineActionParamsEmpty = targetType.GetMethod("TickLookAtTargetAction", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.InvokeMethod | System.Reflection.BindingFlags.Public, null, new System.Type[] { typeof(Behave.Runtime.Tree) }, null);
				if ((methodToTickFollowSplineActionParamsEmpty == null) || (methodToTickFollowSplineActionParamsEmpty.ReturnType != typeof(BehaveResult)))
				{
					methodToTickFollowSplineActionParamsEmpty = null;
				}
				methodToTickFollowSplineActionIsShort = (methodToTickFollowSplineActionParamsEmpty != null);
			}
			methodToResetFollowSplineActionParamsEmpty = methodToResetFollowSplineActionParamsFull;
			if (methodToResetFollowSplineActionParamsEmpty == null)
			{
				methodToResetFollowSplineActionParamsEmpty = targetType.GetMethod("ResetLookAtTargetAction", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.InvokeMethod | System.Reflection.BindingFlags.Public, null, new System.Type[] { typeof(Behave.Runtime.Tree) }, null);
				if ((methodToResetFollowSplineActionParamsEmpty == null) || (methodToResetFollowSplineActionParamsEmpty.ReturnType != typeof(void)))
				{
					methodToResetFollowSplineActionParamsEmpty = null;
				}
				methodToResetFollowSplineActionIsShort = (methodToResetFollowSplineActionParamsEmpty != null);
			}
			methodToTickFollowSplineActionPropertyParamsFull = targetType.GetProperty("LookAtTargetAction", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.InvokeMethod | System.Reflection.BindingFlags.Public, null, typeof(BehaveResult), System.Type.EmptyTypes, null);
			if (methodToTickFollowSplineActionPropertyParamsFull != null)
			{
				if (methodToTickFollowSplineActionParamsEmpty == null)
				{
					methodToTickFollowSplineActionParamsEmpty = methodToTickFollowSplineActionPropertyParamsFull.GetGetMethod();
					methodToTickFollowSplineActionIsProperty = true;
				}
				if (methodToResetFollowSplineActionParamsEmpty == null)
				{
					methodToResetFollowSplineActionParamsEmpty = methodToTickFollowSplineActionPropertyParamsFull.GetSetMethod();
					methodToResetFollowSplineActionIsProperty = true;
				}
			}
			if (method != null)
			{
				if (methodToInitFollowSplineActionIsShort)
					SetInitForward(3, (Behave.Runtime.TickForwardShort)System.Delegate.CreateDelegate(typeof(Behave.Runtime.TickForwardShort), target, method));
				else
					SetInitForward(3, (Behave.Runtime.TickForward)System.Delegate.CreateDelegate(typeof(Behave.Runtime.TickForward), target, method));
			}
			if (methodToTickFollowSplineActionParamsEmpty != null)
			{
				if (methodToTickFollowSplineActionIsProperty)
					SetTickForward(3, (Behave.Runtime.TickForwardProperty)System.Delegate.CreateDelegate(typeof(Behave.Runtime.TickForwardProperty), target, methodToTickFollowSplineActionParamsEmpty));
				else if (methodToTickFollowSplineActionIsShort)
					SetTickForward(3, (Behave.Runtime.TickForwardShort)System.Delegate.CreateDelegate(typeof(Behave.Runtime.TickForwardShort), target, methodToTickFollowSplineActionParamsEmpty));
				else
					SetTickForward(3, (Behave.Runtime.TickForward)System.Delegate.CreateDelegate(typeof(Behave.Runtime.TickForward), target, methodToTickFollowSplineActionParamsEmpty));
			}
			if (methodToResetFollowSplineActionParamsEmpty != null)
			{
				if (methodToResetFollowSplineActionIsProperty)
					SetResetForward(3, (Behave.Runtime.ResetForwardProperty)System.Delegate.CreateDelegate(typeof(Behave.Runtime.ResetForwardProperty), target, methodToResetFollowSplineActionParamsEmpty));
				else if (methodToResetFollowSplineActionIsShort)
					SetResetForward(3, (Behave.Runtime.ResetForwardShort)System.Delegate.CreateDelegate(typeof(Behave.Runtime.ResetForwardShort), target, methodToResetFollowSplineActionParamsEmpty));
				else
					SetResetForward(3, (Behave.Runtime.ResetForward)System.Delegate.CreateDelegate(typeof(Behave.Runtime.ResetForward), target, methodToResetFollowSplineActionParamsEmpty));
			}

			methodToInitFollowSplineActionIsShort = false;
			methodToTickFollowSplineActionIsShort = false;
			methodToResetFollowSplineActionIsShort = false;
			methodToTickFollowSplineActionIsProperty = false;
			methodToResetFollowSplineActionIsProperty = false;
			// Same lookups for Wait, registered under id 4, which two steps also share.
			method = targetType.GetMethod("InitWaitAction", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.InvokeMethod | System.Reflection.BindingFlags.Public, null, new System.Type[] { typeof(Behave.Runtime.Tree), typeof(string), typeof(float), typeof(Behave.Runtime.IAgent), typeof(object) }, null);
			if ((method == null) || (method.ReturnType != typeof(BehaveResult)))
			{
				method = null;
			}
			methodToTickFollowSplineActionParamsFull = targetType.GetMethod("TickWaitAction", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.InvokeMethod | System.Reflection.BindingFlags.Public, null, new System.Type[] { typeof(Behave.Runtime.Tree), typeof(string), typeof(float), typeof(Behave.Runtime.IAgent), typeof(object) }, null);
			if ((methodToTickFollowSplineActionParamsFull == null) || (methodToTickFollowSplineActionParamsFull.ReturnType != typeof(BehaveResult)))
			{
				methodToTickFollowSplineActionParamsFull = null;
			}
			methodToResetFollowSplineActionParamsFull = targetType.GetMethod("ResetWaitAction", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.InvokeMethod | System.Reflection.BindingFlags.Public, null, new System.Type[] { typeof(Behave.Runtime.Tree), typeof(string), typeof(float), typeof(Behave.Runtime.IAgent), typeof(object) }, null);
			if ((methodToResetFollowSplineActionParamsFull == null) || (methodToResetFollowSplineActionParamsFull.ReturnType != typeof(void)))
			{
				methodToResetFollowSplineActionParamsFull = null;
			}
			if (method == null)
			{
				method = targetType.GetMethod("InitWaitAction", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.InvokeMethod | System.Reflection.BindingFlags.Public, null, new System.Type[] { typeof(Behave.Runtime.Tree) }, null);
				if ((method == null) || (method.ReturnType != typeof(BehaveResult)))
				{
					method = null;
				}
				methodToInitFollowSplineActionIsShort = (method != null);
			}
			methodToTickFollowSplineActionParamsEmpty = methodToTickFollowSplineActionParamsFull;
			if (methodToTickFollowSplineActionParamsEmpty == null)
			{
				methodToTickFollowSplineActionParamsEmpty = targetType.GetMethod("TickWaitAction", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.InvokeMethod | System.Reflection.BindingFlags.Public, null, new System.Type[] { typeof(Behave.Runtime.Tree) }, null);
				if ((methodToTickFollowSplineActionParamsEmpty == null) || (methodToTickFollowSplineActionParamsEmpty.ReturnType != typeof(BehaveResult)))
				{
					methodToTickFollowSplineActionParamsEmpty = null;
				}
				methodToTickFollowSplineActionIsShort = (methodToTickFollowSplineActionParamsEmpty != null);
			}
			methodToResetFollowSplineActionParamsEmpty = methodToResetFollowSplineActionParamsFull;
			if (methodToResetFollowSplineActionParamsEmpty == null)
			{
				methodToResetFollowSplineActionParamsEmpty = targetType.GetMethod("ResetWaitAction", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.InvokeMethod | System.Reflection.BindingFlags.Public, null, new System.Type[] { typeof(Behave.Runtime.Tree) }, null);
				if ((methodToResetFollowSplineActionParamsEmpty == null) || (methodToResetFollowSplineActionParamsEmpty.ReturnType != typeof(void)))
				{
					methodToResetFollowSplineActionParamsEmpty = null;
				}
				methodToResetFollowSplineActionIsShort = (methodToResetFollowSplineActionParamsEmpty != null);
			}
			methodToTickFollowSplineActionPropertyParamsFull = targetType.GetProperty("WaitAction", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.InvokeMethod | System.Reflection.BindingFlags.Public, null, typeof(BehaveResult), System.Type.EmptyTypes, null);
			if (methodToTickFollowSplineActionPropertyParamsFull != null)
			{
				if (methodToTickFollowSplineActionParamsEmpty == null)
				{
					methodToTickFollowSplineActionParamsEmpty = methodToTickFollowSplineActionPropertyParamsFull.GetGetMethod();
					methodToTickFollowSplineActionIsProperty = true;
				}
				if (methodToResetFollowSplineActionParamsEmpty == null)
				{
					methodToResetFollowSplineActionParamsEmpty = methodToTickFollowSplineActionPropertyParamsFull.GetSetMethod();
					methodToResetFollowSplineActionIsProperty = true;
				}
			}
			if (method != null)
			{
				if (methodToInitFollowSplineActionIsShort)
					SetInitForward(4, (Behave.Runtime.TickForwardShort)System.Delegate.CreateDelegate(typeof(Behave.Runtime.TickForwardShort), target, method));
				else
					SetInitForward(4, (Behave.Runtime.TickForward)System.Delegate.CreateDelegate(typeof(Behave.Runtime.TickForward), target, method));
			}
			if (methodToTickFollowSplineActionParamsEmpty != null)
			{
				if (methodToTickFollowSplineActionIsProperty)
					SetTickForward(4, (Behave.Runtime.TickForwardProperty)System.Delegate.CreateDelegate(typeof(Behave.Runtime.TickForwardProperty), target, methodToTickFollowSplineActionParamsEmpty));
				else if (methodToTickFollowSplineActionIsShort)
					SetTickForward(4, (Behave.Runtime.TickForwardShort)System.Delegate.CreateDelegate(typeof(Behave.Runtime.TickForwardShort), target, methodToTickFollowSplineActionParamsEmpty));
				else
					SetTickForward(4, (Behave.Runtime.TickForward)System.Delegate.CreateDelegate(typeof(Behave.Runtime.TickForward), target, methodToTickFollowSplineActionParamsEmpty));
			}
			if (methodToResetFollowSplineActionParamsEmpty != null)
			{
				if (methodToResetFollowSplineActionIsProperty)
					SetResetForward(4, (Behave.Runtime.ResetForwardProperty)System.Delegate.CreateDelegate(typeof(Behave.Runtime.ResetForwardProperty), target, methodToResetFollowSplineActionParamsEmpty));
				else if (methodToResetFollowSplineActionIsShort)
					SetResetForward(4, (Behave.Runtime.ResetForwardShort)System.Delegate.CreateDelegate(typeof(Behave.Runtime.ResetForwardShort), target, methodToResetFollowSplineActionParamsEmpty));
				else
					SetResetForward(4, (Behave.Runtime.ResetForward)System.Delegate.CreateDelegate(typeof(Behave.Runtime.ResetForward), target, methodToResetFollowSplineActionParamsEmpty));
			}

			methodToInitFollowSplineActionIsShort = false;
			methodToTickFollowSplineActionIsShort = false;
			methodToResetFollowSplineActionIsShort = false;
			methodToTickFollowSplineActionIsProperty = false;
			methodToResetFollowSplineActionIsProperty = false;
			// Same lookups for EndScene, registered under id 6; there is no block for id 5.
			method = targetType.GetMethod("InitEndSceneAction", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.InvokeMethod | System.Reflection.BindingFlags.Public, null, new System.Type[] { typeof(Behave.Runtime.Tree), typeof(string), typeof(float), typeof(Behave.Runtime.IAgent), typeof(object) }, null);
			if ((method == null) || (method.ReturnType != typeof(BehaveResult)))
			{
				method = null;
			}
			methodToTickFollowSplineActionParamsFull = targetType.GetMethod("TickEndSceneAction", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.InvokeMethod | System.Reflection.BindingFlags.Public, null, new System.Type[] { typeof(Behave.Runtime.Tree), typeof(string), typeof(float), typeof(Behave.Runtime.IAgent), typeof(object) }, null);
			if ((methodToTickFollowSplineActionParamsFull == null) || (methodToTickFollowSplineActionParamsFull.ReturnType != typeof(BehaveResult)))
			{
				methodToTickFollowSplineActionParamsFull = null;
			}
			methodToResetFollowSplineActionParamsFull = targetType.GetMethod("ResetEndSceneAction", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.InvokeMethod | System.Reflection.BindingFlags.Public, null, new System.Type[] { typeof(Behave.Runtime.Tree), typeof(string), typeof(float), typeof(Behave.Runtime.IAgent), typeof(object) }, null);
			if ((methodToResetFollowSplineActionParamsFull == null) || (methodToResetFollowSplineActionParamsFull.ReturnType != typeof(void)))
			{
				methodToResetFollowSplineActionParamsFull = null;
			}
			if (method == null)
			{
				method = targetType.GetMethod("InitEndSceneAction", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.InvokeMethod | System.Reflection.BindingFlags.Public, null, new System.Type[] { typeof(Behave.Runtime.Tree) }, null);
				if ((method == null) || (method.ReturnType != typeof(BehaveResult)))
				{
					method = null;
				}
				methodToInitFollowSplineActionIsShort = (method != null);
			}
			methodToTickFollowSplineActionParamsEmpty = methodToTickFollowSplineActionParamsFull;
			if (methodToTickFollowSplineActionParamsEmpty == null)
			{
				methodToTickFollowSplineActionParamsEmpty = targetType.GetMethod("TickEndSceneAction", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.InvokeMethod | System.Reflection.BindingFlags.Public, null, new System.Type[] { typeof(Behave.Runtime.Tree) }, null);
				if ((methodToTickFollowSplineActionParamsEmpty == null) || (methodToTickFollowSplineActionParamsEmpty.ReturnType != typeof(BehaveResult)))
				{
					methodToTickFollowSplineActionParamsEmpty = null;
				}
				methodToTickFollowSplineActionIsShort = (methodToTickFollowSplineActionParamsEmpty != null);
			}
			methodToResetFollowSplineActionParamsEmpty = methodToResetFollowSplineActionParamsFull;
			if (methodToResetFollowSplineActionParamsEmpty == null)
			{
				methodToResetFollowSplineActionParamsEmpty = targetType.GetMethod("ResetEndSceneAction", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.InvokeMethod | System.Reflection.BindingFlags.Public, null, new System.Type[] { typeof(Behave.Runtime.Tree) }, null);
				if ((methodToResetFollowSplineActionParamsEmpty == null) || (methodToResetFollowSplineActionParamsEmpty.ReturnType != typeof(void)))
				{
					methodToResetFollowSplineActionParamsEmpty = null;
				}
				methodToResetFollowSplineActionIsShort = (methodToResetFollowSplineActionParamsEmpty != null);
			}
			methodToTickFollowSplineActionPropertyParamsFull = targetType.GetProperty("EndSceneAction", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.InvokeMethod | System.Reflection.BindingFlags.Public, null, typeof(BehaveResult), System.Type.EmptyTypes, null);
			if (methodToTickFollowSplineActionPropertyParamsFull != null)
			{
				if (methodToTickFollowSplineActionParamsEmpty == null)
				{
					methodToTickFollowSplineActionParamsEmpty = methodToTickFollowSplineActionPropertyParamsFull.GetGetMethod();
					methodToTickFollowSplineActionIsProperty = true;
				}
				if (methodToResetFollowSplineActionParamsEmpty == null)
				{
					methodToResetFollowSplineActionParamsEmpty = methodToTickFollowSplineActionPropertyParamsFull.GetSetMethod();
					methodToResetFollowSplineActionIsProperty = true;
				}
			}
			if (method != null)
			{
				if (methodToInitFollowSplineActionIsShort)
					SetInitForward(6, (Behave.Runtime.TickForwardShort)System.Delegate.CreateDelegate(typeof(Behave.Runtime.TickForwardShort), target, method));
				else
					SetInitForward(6, (Behave.Runtime.TickForward)System.Delegate.CreateDelegate(typeof(Behave.Runtime.TickForward), target, method));
			}
			if (methodToTickFollowSplineActionParamsEmpty != null)
			{
				if (methodToTickFollowSplineActionIsProperty)
					SetTickForward(6, (Behave.Runtime.TickForwardProperty)System.Delegate.CreateDelegate(typeof(Behave.Runtime.TickForwardProperty), target, methodToTickFollowSplineActionParamsEmpty));
				else if (methodToTickFollowSplineActionIsShort)
					SetTickForward(6, (Behave.Runtime.TickForwardShort)System.Delegate.CreateDelegate(typeof(Behave.Runtime.TickForwardShort), target, methodToTickFollowSplineActionParamsEmpty));
				else
					SetTickForward(6, (Behave.Runtime.TickForward)System.Delegate.CreateDelegate(typeof(Behave.Runtime.TickForward), target, methodToTickFollowSplineActionParamsEmpty));
			}
			if (methodToResetFollowSplineActionParamsEmpty != null)
			{
				if (methodToResetFollowSplineActionIsProperty)
					SetResetForward(6, (Behave.Runtime.ResetForwardProperty)System.Delegate.CreateDelegate(typeof(Behave.Runtime.ResetForwardProperty), target, methodToResetFollowSplineActionParamsEmpty));
				else if (methodToResetFollowSplineActionIsShort)
					SetResetForward(6, (Behave.Runtime.ResetForwardShort)System.Delegate.CreateDelegate(typeof(Behave.Runtime.ResetForwardShort), target, methodToResetFollowSplineActionParamsEmpty));
				else
					SetResetForward(6, (Behave.Runtime.ResetForward)System.Delegate.CreateDelegate(typeof(Behave.Runtime.ResetForward), target, methodToResetFollowSplineActionParamsEmpty));
			}

			methodToInitFollowSplineActionIsShort = false;
			methodToTickFollowSplineActionIsShort = false;
			methodToResetFollowSplineActionIsShort = false;
			methodToTickFollowSplineActionIsProperty = false;
			methodToResetFollowSplineActionIsProperty = false;
			// Same lookups for PlayAnimation, registered under id 7, used by two steps.
			method = targetType.GetMethod("InitPlayAnimationAction", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.InvokeMethod | System.Reflection.BindingFlags.Public, null, new System.Type[] { typeof(Behave.Runtime.Tree), typeof(string), typeof(float), typeof(Behave.Runtime.IAgent), typeof(object) }, null);
			if ((method == null) || (method.ReturnType != typeof(BehaveResult)))
			{
				method = null;
			}
			methodToTickFollowSplineActionParamsFull = targetType.GetMethod("TickPlayAnimationAction", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.InvokeMethod | System.Reflection.BindingFlags.Public, null, new System.Type[] { typeof(Behave.Runtime.Tree), typeof(string), typeof(float), typeof(Behave.Runtime.IAgent), typeof(object) }, null);
			if ((methodToTickFollowSplineActionParamsFull == null) || (methodToTickFollowSplineActionParamsFull.ReturnType != typeof(BehaveResult)))
			{
				methodToTickFollowSplineActionParamsFull = null;
			}
			methodToResetFollowSplineActionParamsFull = targetType.GetMethod("ResetPlayAnimationAction", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.InvokeMethod | System.Reflection.BindingFlags.Public, null, new System.Type[] { typeof(Behave.Runtime.Tree), typeof(string), typeof(float), typeof(Behave.Runtime.IAgent), typeof(object) }, null);
			if ((methodToResetFollowSplineActionParamsFull == null) || (methodToResetFollowSplineActionParamsFull.ReturnType != typeof(void)))
			{
				methodToResetFollowSplineActionParamsFull = null;
			}
			if (method == null)
			{
				method = targetType.GetMethod("InitPlayAnimationAction", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.InvokeMethod | System.Reflection.BindingFlags.Public, null, new System.Type[] { typeof(Behave.Runtime.Tree) }, null);
				if ((method == null) || (method.ReturnType != typeof(BehaveResult)))
				{
					method = null;
				}
				methodToInitFollowSplineActionIsShort = (method != null);
			}
			methodToTickFollowSplineActionParamsEmpty = methodToTickFollowSplineActionParamsFull;
			if (methodToTickFollowSplineActionParamsEmpty == null)
			{
				methodToTickFollowSplineActionParamsEmpty = targetType.GetMethod("TickPlayAnimationAction", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.InvokeMethod | System.Reflection.BindingFlags.Public, null, new System.Type[] { typeof(Behave.Runtime.Tree) }, null);
				if ((methodToTickFollowSplineActionParamsEmpty == null) || (methodToTickFollowSplineActionParamsEmpty.ReturnType != typeof(BehaveResult)))
				{
					methodToTickFollowSplineActionParamsEmpty = null;
				}
				methodToTickFollowSplineActionIsShort = (methodToTickFollowSplineActionParamsEmpty != null);
			}
			methodToResetFollowSplineActionParamsEmpty = methodToResetFollowSplineActionParamsFull;
			if (methodToResetFollowSplineActionParamsEmpty == null)
			{
				methodToResetFollowSplineActionParamsEmpty = targetType.GetMethod("ResetPlayAnimationAction", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.InvokeMethod | System.Reflection.BindingFlags.Public, null, new System.Type[] { typeof(Behave.Runtime.Tree) }, null);
				if ((methodToResetFollowSplineActionParamsEmpty == null) || (methodToResetFollowSplineActionParamsEmpty.ReturnType != typeof(void)))
				{
					methodToResetFollowSplineActionParamsEmpty = null;
				}
				methodToResetFollowSplineActionIsShort = (methodToResetFollowSplineActionParamsEmpty != null);
			}
			methodToTickFollowSplineActionPropertyParamsFull = targetType.GetProperty("PlayAnimationAction", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.InvokeMethod | System.Reflection.BindingFlags.Public, null, typeof(BehaveResult), System.Type.EmptyTypes, null);
			if (methodToTickFollowSplineActionPropertyParamsFull != null)
			{
				if (methodToTickFollowSplineActionParamsEmpty == null)
				{
					methodToTickFollowSplineActionParamsEmpty = methodToTickFollowSplineActionPropertyParamsFull.GetGetMethod();
					methodToTickFollowSplineActionIsProperty = true;
				}
				if (methodToResetFollowSplineActionParamsEmpty == null)
				{
					methodToResetFollowSplineActionParamsEmpty = methodToTickFollowSplineActionPropertyParamsFull.GetSetMethod();
					methodToResetFollowSplineActionIsProperty = true;
				}
			}
			if (method != null)
			{
				if (methodToInitFollowSplineActionIsShort)
					SetInitForward(7, (Behave.Runtime.TickForwardShort)System.Delegate.CreateDelegate(typeof(Behave.Runtime.TickForwardShort), target, method));
				else
					SetInitForward(7, (Behave.Runtime.TickForward)System.Delegate.CreateDelegate(typeof(Behave.Runtime.TickForward), target, method));
			}
			if (methodToTickFollowSplineActionParamsEmpty != null)
			{
				if (methodToTickFollowSplineActionIsProperty)
					SetTickForward(7, (Behave.Runtime.TickForwardProperty)System.Delegate.CreateDelegate(typeof(Behave.Runtime.TickForwardProperty), target, methodToTickFollowSplineActionParamsEmpty));
				else if (methodToTickFollowSplineActionIsShort)
					SetTickForward(7, (Behave.Runtime.TickForwardShort)System.Delegate.CreateDelegate(typeof(Behave.Runtime.TickForwardShort), target, methodToTickFollowSplineActionParamsEmpty));
				else
					SetTickForward(7, (Behave.Runtime.TickForward)System.Delegate.CreateDelegate(typeof(Behave.Runtime.TickForward), target, methodToTickFollowSplineActionParamsEmpty));
			}
			if (methodToResetFollowSplineActionParamsEmpty != null)
			{
				if (methodToResetFollowSplineActionIsProperty)
					SetResetForward(7, (Behave.Runtime.ResetForwardProperty)System.Delegate.CreateDelegate(typeof(Behave.Runtime.ResetForwardProperty), target, methodToResetFollowSplineActionParamsEmpty));
				else if (methodToResetFollowSplineActionIsShort)
					SetResetForward(7, (Behave.Runtime.ResetForwardShort)System.Delegate.CreateDelegate(typeof(Behave.Runtime.ResetForwardShort), target, methodToResetFollowSplineActionParamsEmpty));
				else
					SetResetForward(7, (Behave.Runtime.ResetForward)System.Delegate.CreateDelegate(typeof(Behave.Runtime.ResetForward), target, methodToResetFollowSplineActionParamsEmpty));
			}

			methodToInitFollowSplineActionIsShort = false;
			methodToTickFollowSplineActionIsShort = false;
			methodToResetFollowSplineActionIsShort = false;
			methodToTickFollowSplineActionIsProperty = false;
			methodToResetFollowSplineActionIsProperty = false;
			// Same lookups for StopLookAt, registered under id 8.
			method = targetType.GetMethod("InitStopLookAtAction", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.InvokeMethod | System.Reflection.BindingFlags.Public, null, new System.Type[] { typeof(Behave.Runtime.Tree), typeof(string), typeof(float), typeof(Behave.Runtime.IAgent), typeof(object) }, null);
			if ((method == null) || (method.ReturnType != typeof(BehaveResult)))
			{
				method = null;
			}
			methodToTickFollowSplineActionParamsFull = targetType.GetMethod("TickStopLookAtAction", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.InvokeMethod | System.Reflection.BindingFlags.Public, null, new System.Type[] { typeof(Behave.Runtime.Tree), typeof(string), typeof(float), typeof(Behave.Runtime.IAgent), typeof(object) }, null);
			if ((methodToTickFollowSplineActionParamsFull == null) || (methodToTickFollowSplineActionParamsFull.ReturnType != typeof(BehaveResult)))
			{
				methodToTickFollowSplineActionParamsFull = null;
			}
			methodToResetFollowSplineActionParamsFull = targetType.GetMethod("ResetStopLookAtAction", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.InvokeMethod | System.Reflection.BindingFlags.Public, null, new System.Type[] { typeof(Behave.Runtime.Tree), typeof(string), typeof(float), typeof(Behave.Runtime.IAgent), typeof(object) }, null);
			if ((methodToResetFollowSplineActionParamsFull == null) || (methodToResetFollowSplineActionParamsFull.ReturnType != typeof(void)))
			{
				methodToResetFollowSplineActionParamsFull = null;
			}
			if (method == null)
			{
				method = targetType.GetMethod("InitStopLookAtAction", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.InvokeMethod | System.Reflection.BindingFlags.Public, null, new System.Type[] { typeof(Behave.Runtime.Tree) }, null);
				if ((method == null) || (method.ReturnType != typeof(BehaveResult)))
				{
					method = null;
				}
				methodToInitFollowSplineActionIsShort = (method != null);
			}
			methodToTickFollowSplineActionParamsEmpty = methodToTickFollowSplineActionParamsFull;
			if (methodToTickFollowSplineActionParamsEmpty == null)
			{
				methodToTickFollowSplineActionParamsEmpty = targetType.GetMethod("TickStopLookAtAction", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.InvokeMethod | System.Reflection.BindingFlags.Public, null, new System.Type[] { typeof(Behave.Runtime.Tree) }, null);
				if ((methodToTickFollowSplineActionParamsEmpty == null) || (methodToTickFollowSplineActionParamsEmpty.ReturnType != typeof(BehaveResult)))
				{
					methodToTickFollowSplineActionParamsEmpty = null;
				}
				methodToTickFollowSplineActionIsShort = (methodToTickFollowSplineActionParamsEmpty != null);
			}
			methodToResetFollowSplineActionParamsEmpty = methodToResetFollowSplineActionParamsFull;
			if (methodToResetFollowSplineActionParamsEmpty == null)
			{
				methodToResetFollowSplineActionParamsEmpty = targetType.GetMethod("ResetStopLookAtAction", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.InvokeMethod | System.Reflection.BindingFlags.Public, null, new System.Type[] { typeof(Behave.Runtime.Tree) }, null);
				if ((methodToResetFollowSplineActionParamsEmpty == null) || (methodToResetFollowSplineActionParamsEmpty.ReturnType != typeof(void)))
				{
					methodToResetFollowSplineActionParamsEmpty = null;
				}
				methodToResetFollowSplineActionIsShort = (methodToResetFollowSplineActionParamsEmpty != null);
			}
			methodToTickFollowSplineActionPropertyParamsFull = targetType.GetProperty("StopLookAtAction", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.InvokeMethod | System.Reflection.BindingFlags.Public, null, typeof(BehaveResult), System.Type.EmptyTypes, null);
			if (methodToTickFollowSplineActionPropertyParamsFull != null)
			{
				if (methodToTickFollowSplineActionParamsEmpty == null)
				{
					methodToTickFollowSplineActionParamsEmpty = methodToTickFollowSplineActionPropertyParamsFull.GetGetMethod();
					methodToTickFollowSplineActionIsProperty = true;
				}
				if (methodToResetFollowSplineActionParamsEmpty == null)
				{
					methodToResetFollowSplineActionParamsEmpty = methodToTickFollowSplineActionPropertyParamsFull.GetSetMethod();
					methodToResetFollowSplineActionIsProperty = true;
				}
			}
			if (method != null)
			{
				if (methodToInitFollowSplineActionIsShort)
					SetInitForward(8, (Behave.Runtime.TickForwardShort)System.Delegate.CreateDelegate(typeof(Behave.Runtime.TickForwardShort), target, method));
				else
					SetInitForward(8, (Behave.Runtime.TickForward)System.Delegate.CreateDelegate(typeof(Behave.Runtime.TickForward), target, method));
			}
			if (methodToTickFollowSplineActionParamsEmpty != null)
			{
				if (methodToTickFollowSplineActionIsProperty)
					SetTickForward(8, (Behave.Runtime.TickForwardProperty)System.Delegate.CreateDelegate(typeof(Behave.Runtime.TickForwardProperty), target, methodToTickFollowSplineActionParamsEmpty));
				else if (methodToTickFollowSplineActionIsShort)
					SetTickForward(8, (Behave.Runtime.TickForwardShort)System.Delegate.CreateDelegate(typeof(Behave.Runtime.TickForwardShort), target, methodToTickFollowSplineActionParamsEmpty));
				else
					SetTickForward(8, (Behave.Runtime.TickForward)System.Delegate.CreateDelegate(typeof(Behave.Runtime.TickForward), target, methodToTickFollowSplineActionParamsEmpty));
			}
			if (methodToResetFollowSplineActionParamsEmpty != null)
			{
				if (methodToResetFollowSplineActionIsProperty)
					SetResetForward(8, (Behave.Runtime.ResetForwardProperty)System.Delegate.CreateDelegate(typeof(Behave.Runtime.ResetForwardProperty), target, methodToResetFollowSplineActionParamsEmpty));
				else if (methodToResetFollowSplineActionIsShort)
					SetResetForward(8, (Behave.Runtime.ResetForwardShort)System.Delegate.CreateDelegate(typeof(Behave.Runtime.ResetForwardShort), target, methodToResetFollowSplineActionParamsEmpty));
				else
					SetResetForward(8, (Behave.Runtime.ResetForward)System.Delegate.CreateDelegate(typeof(Behave.Runtime.ResetForward), target, methodToResetFollowSplineActionParamsEmpty));
			}

			methodToInitFollowSplineActionIsShort = false;
			methodToTickFollowSplineActionIsShort = false;
			methodToResetFollowSplineActionIsShort = false;
			methodToTickFollowSplineActionIsProperty = false;
			methodToResetFollowSplineActionIsProperty = false;
			// Same lookups for PlayAudio, registered under id 9, the action of the first step.
			method = targetType.GetMethod("InitPlayAudioAction", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.InvokeMethod | System.Reflection.BindingFlags.Public, null, new System.Type[] { typeof(Behave.Runtime.Tree), typeof(string), typeof(float), typeof(Behave.Runtime.IAgent), typeof(object) }, null);
			if ((method == null) || (method.ReturnType != typeof(BehaveResult)))
			{
				method = null;
			}
			methodToTickFollowSplineActionParamsFull = targetType.GetMethod("TickPlayAudioAction", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.InvokeMethod | System.Reflection.BindingFlags.Public, null, new System.Type[] { typeof(Behave.Runtime.Tree), typeof(string), typeof(float), typeof(Behave.Runtime.IAgent), typeof(object) }, null);
			if ((methodToTickFollowSplineActionParamsFull == null) || (methodToTickFollowSplineActionParamsFull.ReturnType != typeof(BehaveResult)))
			{
				methodToTickFollowSplineActionParamsFull = null;
			}
			methodToResetFollowSplineActionParamsFull = targetType.GetMethod("ResetPlayAudioAction", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.InvokeMethod | System.Reflection.BindingFlags.Public, null, new System.Type[] { typeof(Behave.Runtime.Tree), typeof(string), typeof(float), typeof(Behave.Runtime.IAgent), typeof(object) }, null);
			if ((methodToResetFollowSplineActionParamsFull == null) || (methodToResetFollowSplineActionParamsFull.ReturnType != typeof(void)))
			{
				methodToResetFollowSplineActionParamsFull = null;
			}
			if (method == null)
			{
				method = targetType.GetMethod("InitPlayAudioAction", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.InvokeMethod | System.Reflection.BindingFlags.Public, null, new System.Type[] { typeof(Behave.Runtime.Tree) }, null);
				if ((method == null) || (method.ReturnType != typeof(BehaveResult)))
				{
					method = null;
				}
				methodToInitFollowSplineActionIsShort = (method != null);
			}
			methodToTickFollowSplineActionParamsEmpty = methodToTickFollowSplineActionParamsFull;
			if (methodToTickFollowSplineActionParamsEmpty == null)
			{
				methodToTickFollowSplineActionParamsEmpty = targetType.GetMethod("TickPlayAudioAction", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.InvokeMethod | System.Reflection.BindingFlags.Public, null, new System.Type[] { typeof(Behave.Runtime.Tree) }, null);
				if ((methodToTickFollowSplineActionParamsEmpty == null) || (methodToTickFollowSplineActionParamsEmpty.ReturnType != typeof(BehaveResult)))
				{
					methodToTickFollowSplineActionParamsEmpty = null;
				}
				methodToTickFollowSplineActionIsShort = (methodToTickFollowSplineActionParamsEmpty != null);
			}
			methodToResetFollowSplineActionParamsEmpty = methodToResetFollowSplineActionParamsFull;
			if (methodToResetFollowSplineActionParamsEmpty == null)
			{
				methodToResetFollowSplineActionParamsEmpty = targetType.GetMethod("ResetPlayAudioAction", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.InvokeMethod | System.Reflection.BindingFlags.Public, null, new System.Type[] { typeof(Behave.Runtime.Tree) }, null);
				if ((methodToResetFollowSplineActionParamsEmpty == null) || (methodToResetFollowSplineActionParamsEmpty.ReturnType != typeof(void)))
				{
					methodToResetFollowSplineActionParamsEmpty = null;
				}
				methodToResetFollowSplineActionIsShort = (methodToResetFollowSplineActionParamsEmpty != null);
			}
			methodToTickFollowSplineActionPropertyParamsFull = targetType.GetProperty("PlayAudioAction", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.InvokeMethod | System.Reflection.BindingFlags.Public, null, typeof(BehaveResult), System.Type.EmptyTypes, null);
			if (methodToTickFollowSplineActionPropertyParamsFull != null)
			{
				if (methodToTickFollowSplineActionParamsEmpty == null)
				{
					methodToTickFollowSplineActionParamsEmpty = methodToTickFollowSplineActionPropertyParamsFull.GetGetMethod();
					methodToTickFollowSplineActionIsProperty = true;
				}
				if (methodToResetFollowSplineActionParamsEmpty == null)
				{
					methodToResetFollowSplineActionParamsEmpty = methodToTickFollowSplineActionPropertyParamsFull.GetSetMethod();
					methodToResetFollowSplineActionIsProperty = true;
				}
			}
			if (method != null)
			{
				if (methodToInitFollowSplineActionIsShort)
					SetInitForward(9, (Behave.Runtime.TickForwardShort)System.Delegate.CreateDelegate(typeof(Behave.Runtime.TickForwardShort), target, method));
				else
					SetInitForward(9, (Behave.Runtime.TickForward)System.Delegate.CreateDelegate(typeof(Behave.Runtime.TickForward), target, method));
			}
			if (methodToTickFollowSplineActionParamsEmpty != null)
			{
				if (methodToTickFollowSplineActionIsProperty)
					SetTickForward(9, (Behave.Runtime.TickForwardProperty)System.Delegate.CreateDelegate(typeof(Behave.Runtime.TickForwardProperty), target, methodToTickFollowSplineActionParamsEmpty));
				else if (methodToTickFollowSplineActionIsShort)
					SetTickForward(9, (Behave.Runtime.TickForwardShort)System.Delegate.CreateDelegate(typeof(Behave.Runtime.TickForwardShort), target, methodToTickFollowSplineActionParamsEmpty));
				else
					SetTickForward(9, (Behave.Runtime.TickForward)System.Delegate.CreateDelegate(typeof(Behave.Runtime.TickForward), target, methodToTickFollowSplineActionParamsEmpty));
			}
			if (methodToResetFollowSplineActionParamsEmpty != null)
			{
				if (methodToResetFollowSplineActionIsProperty)
					SetResetForward(9, (Behave.Runtime.ResetForwardProperty)System.Delegate.CreateDelegate(typeof(Behave.Runtime.ResetForwardProperty), target, methodToResetFollowSplineActionParamsEmpty));
				else if (methodToResetFollowSplineActionIsShort)
					SetResetForward(9, (Behave.Runtime.ResetForwardShort)System.Delegate.CreateDelegate(typeof(Behave.Runtime.ResetForwardShort), target, methodToResetFollowSplineActionParamsEmpty));
				else
					SetResetForward(9, (Behave.Runtime.ResetForward)System.Delegate.CreateDelegate(typeof(Behave.Runtime.ResetForward), target, methodToResetFollowSplineActionParamsEmpty));
			}
		}
	}
	/// <summary>
	/// Clears all sixty-four delegate slots, eight for each of the eight ids. Afterwards every
	/// TickAgent and ResetAgent call falls back to agent.Tick and agent.Reset until handlers are
	/// registered again. idx0 and the init flags are not touched, so a run in progress continues
	/// from its current step.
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
		AIFWait = null;
		AIFSWait = null;
		ATFWait = null;
		ATFSWait = null;
		ATFPWait = null;
		ARFWait = null;
		ARFSWait = null;
		ARFPWait = null;
		AIFEndScene = null;
		AIFSEndScene = null;
		ATFEndScene = null;
		ATFSEndScene = null;
		ATFPEndScene = null;
		ARFEndScene = null;
		ARFSEndScene = null;
		ARFPEndScene = null;
		AIFPlayAnimation = null;
		AIFSPlayAnimation = null;
		ATFPlayAnimation = null;
		ATFSPlayAnimation = null;
		ATFPPlayAnimation = null;
		ARFPlayAnimation = null;
		ARFSPlayAnimation = null;
		ARFPPlayAnimation = null;
		AIFStopLookAt = null;
		AIFSStopLookAt = null;
		ATFStopLookAt = null;
		ATFSStopLookAt = null;
		ATFPStopLookAt = null;
		ARFStopLookAt = null;
		ARFSStopLookAt = null;
		ARFPStopLookAt = null;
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
	
	#region private methods
	
	/// <summary>
	/// Runs the current step and turns its result into the tree's result. A step's Success advances
	/// idx0 and reports Running, so the next step starts only on the next Tick; the twelfth Success
	/// reports Success. Any step's Failure aborts the whole sequence with Failure. Both endings
	/// call Reset0, so the sequence restarts from the first step.
	/// </summary>
	private BehaveResult Tick0(IAgent agent, Tree sender, object data)
	{
		BehaveResult result;
		// The cursor maps to step methods out of numeric order: 0 Tick9, 1 Tick10, 2 Tick1, 3
		// Tick7, 4 Tick4, 5 Tick2, 6 Tick12, 7 Tick11, 8 Tick3, 9 Tick8, 10 Tick5, 11 Tick6. By
		// action id that is 9, 7, 3, 3, 2, 7, 4, 2, 4, 8, 1, 6.
		switch (idx0)
		{
			case 0: result = Tick9(agent, sender, data); break;
			case 1: result = Tick10(agent, sender, data); break;
			case 2: result = Tick1(agent, sender, data); break;
			case 3: result = Tick7(agent, sender, data); break;
			case 4: result = Tick4(agent, sender, data); break;
			case 5: result = Tick2(agent, sender, data); break;
			case 6: result = Tick12(agent, sender, data); break;
			case 7: result = Tick11(agent, sender, data); break;
			case 8: result = Tick3(agent, sender, data); break;
			case 9: result = Tick8(agent, sender, data); break;
			case 10: result = Tick5(agent, sender, data); break;
			case 11: result = Tick6(agent, sender, data); break;
			// An idx0 outside 0 to 11 means nothing is left to run: the sequence is reset and
			// reported as finished with Success without ticking any step.
			default: Reset0(agent, sender, data); return BehaveResult.Success;
		}
		switch (result)
		{
			case BehaveResult.Success:
			{
				// Example: with idx0 = 4, Tick4 succeeding moves idx0 to 5 and returns Running;
				// the next Tick then calls Tick2.
				idx0 += 1;
				// After the last step, Tick6 at idx0 = 11, the cursor reaches 12 and the run
				// completes with Success.
				if (idx0 >= 12) { Reset0(agent, sender, data); return BehaveResult.Success; }
				return BehaveResult.Running;
			}
			
			// A failing step resets every step, not only the one that failed, so handlers of steps
			// that already finished also receive reset calls.
			case BehaveResult.Failure: { Reset0(agent, sender, data); return BehaveResult.Failure; }
		}
		// Running, like any other result value, leaves idx0 where it is, so the same step is
		// ticked again next time.
		return BehaveResult.Running;
	}
	/// <summary>
	/// Restores the sequence to its start: the cursor goes to 0, then every step is reset in the
	/// order the steps run. Each step reset sets its init flag to true and calls ResetAgent on the
	/// sender, so all twelve reset handlers run, even for steps that never started.
	/// </summary>
	private void Reset0(IAgent agent, Tree sender, object data)
	{
		idx0 = 0;
		Reset9(agent, sender, data);
		Reset10(agent, sender, data);
		Reset1(agent, sender, data);
		Reset7(agent, sender, data);
		Reset4(agent, sender, data);
		Reset2(agent, sender, data);
		Reset12(agent, sender, data);
		Reset11(agent, sender, data);
		Reset3(agent, sender, data);
		Reset8(agent, sender, data);
		Reset5(agent, sender, data);
		Reset6(agent, sender, data);
	}
	/// <summary>
	/// Step 3 of the sequence (idx0 = 2): action id 3 with string "0,1" and float 0. Tick7 uses the
	/// same id, so one LookAtTarget handler serves both steps; only the string and the separate
	/// init flag tell them apart.
	/// </summary>
	private BehaveResult Tick1(IAgent agent, Tree sender, object data)
	{
		// The call goes to the sender's TickAgent rather than this tree's. When a parent tree
		// ticks this one, the parent's handlers serve the action; when this tree is its own
		// sender, its own TickAgent dispatches id 3 to the LookAtTarget slots.
		BehaveResult resultStatus = sender.TickAgent(agent, 3, init1, sender, "0,1", 0f, data);
		// The action id is recorded on the sender after the call, so LastTickedAction names this
		// action even while it is still Running.
		sender.LastTickedAction = 3;
		// Running means the action continues, so the next call must not run init again; any end
		// result restores true. Example: Running on the first call means the second call passes
		// init false; Success on the second call sets the flag back to true.
		init1 = resultStatus == BehaveResult.Running ? false : true;
		// On Success or Failure the step resets itself at once, so its reset handler runs before
		// Tick0 sees the result.
		switch (resultStatus)
		{
			case BehaveResult.Success: { Reset1(agent, sender, data); return BehaveResult.Success; }
			case BehaveResult.Failure: { Reset1(agent, sender, data); return BehaveResult.Failure; }
		}
		return BehaveResult.Running;
	}
	/// <summary>
	/// Sets init1 true so the next run of this step starts with init, and calls the sender's
	/// ResetAgent with the same id and parameters the tick used.
	/// </summary>
	private void Reset1(IAgent agent, Tree sender, object data)
	{
		init1 = true;
		sender.ResetAgent(agent, 3, sender, "0,1", 0f, data);
	}
	/// <summary>
	/// Step 6 (idx0 = 5): action id 7, the PlayAnimation slots when this tree dispatches, with
	/// string "1,2" and float 2. It follows the same pattern as Tick1: init2 is passed, cleared
	/// while Running, set again when the action ends, and a finished action is reset at once.
	/// </summary>
	private BehaveResult Tick2(IAgent agent, Tree sender, object data)
	{
		BehaveResult resultStatus = sender.TickAgent(agent, 7, init2, sender, "1,2", 2f, data);
		sender.LastTickedAction = 7;
		init2 = resultStatus == BehaveResult.Running ? false : true;
		switch (resultStatus)
		{
			case BehaveResult.Success: { Reset2(agent, sender, data); return BehaveResult.Success; }
			case BehaveResult.Failure: { Reset2(agent, sender, data); return BehaveResult.Failure; }
		}
		return BehaveResult.Running;
	}
	/// <summary>
	/// Called directly on completion and by Reset0. It passes the same "1,2" and 2 as Tick2, so the
	/// reset handler sees the parameters of the action it ends.
	/// </summary>
	private void Reset2(IAgent agent, Tree sender, object data)
	{
		init2 = true;
		sender.ResetAgent(agent, 7, sender, "1,2", 2f, data);
	}
	/// <summary>
	/// Step 9 (idx0 = 8): action id 4, the Wait slots, with an empty string and float 1. Tick12
	/// uses the same id with float 2, so the float is what tells the two steps apart.
	/// </summary>
	private BehaveResult Tick3(IAgent agent, Tree sender, object data)
	{
		BehaveResult resultStatus = sender.TickAgent(agent, 4, init3, sender, "", 1f, data);
		sender.LastTickedAction = 4;
		init3 = resultStatus == BehaveResult.Running ? false : true;
		switch (resultStatus)
		{
			case BehaveResult.Success: { Reset3(agent, sender, data); return BehaveResult.Success; }
			case BehaveResult.Failure: { Reset3(agent, sender, data); return BehaveResult.Failure; }
		}
		return BehaveResult.Running;
	}
	/// <summary>
	/// Restores init3 and resets id 4 with the float 1 that Tick3 used.
	/// </summary>
	private void Reset3(IAgent agent, Tree sender, object data)
	{
		init3 = true;
		sender.ResetAgent(agent, 4, sender, "", 1f, data);
	}
	/// <summary>
	/// Step 5 (idx0 = 4): action id 2, the StartDialog slots, with string "0,UP" and float 0.
	/// Tick11 shares the id and differs only in its string.
	/// </summary>
	private BehaveResult Tick4(IAgent agent, Tree sender, object data)
	{
		BehaveResult resultStatus = sender.TickAgent(agent, 2, init4, sender, "0,UP", 0f, data);
		sender.LastTickedAction = 2;
		init4 = resultStatus == BehaveResult.Running ? false : true;
		switch (resultStatus)
		{
			case BehaveResult.Success: { Reset4(agent, sender, data); return BehaveResult.Success; }
			case BehaveResult.Failure: { Reset4(agent, sender, data); return BehaveResult.Failure; }
		}
		return BehaveResult.Running;
	}
	/// <summary>
	/// Restores init4 and resets id 2 with the "0,UP" parameters of Tick4.
	/// </summary>
	private void Reset4(IAgent agent, Tree sender, object data)
	{
		init4 = true;
		sender.ResetAgent(agent, 2, sender, "0,UP", 0f, data);
	}
	/// <summary>
	/// Step 11 (idx0 = 10): action id 1, the FollowSpline slots, with string "0,0" and float 0. It
	/// is the only step that uses id 1.
	/// </summary>
	private BehaveResult Tick5(IAgent agent, Tree sender, object data)
	{
		BehaveResult resultStatus = sender.TickAgent(agent, 1, init5, sender, "0,0", 0f, data);
		sender.LastTickedAction = 1;
		init5 = resultStatus == BehaveResult.Running ? false : true;
		switch (resultStatus)
		{
			case BehaveResult.Success: { Reset5(agent, sender, data); return BehaveResult.Success; }
			case BehaveResult.Failure: { Reset5(agent, sender, data); return BehaveResult.Failure; }
		}
		return BehaveResult.Running;
	}
	/// <summary>
	/// Restores init5 and resets id 1 with the parameters of Tick5.
	/// </summary>
	private void Reset5(IAgent agent, Tree sender, object data)
	{
		init5 = true;
		sender.ResetAgent(agent, 1, sender, "0,0", 0f, data);
	}
	/// <summary>
	/// Step 12 (idx0 = 11), the last step: action id 6, the EndScene slots, with an empty string
	/// and float 0. Its Success brings idx0 to 12 in Tick0 and completes the whole sequence.
	/// </summary>
	private BehaveResult Tick6(IAgent agent, Tree sender, object data)
	{
		BehaveResult resultStatus = sender.TickAgent(agent, 6, init6, sender, "", 0f, data);
		sender.LastTickedAction = 6;
		init6 = resultStatus == BehaveResult.Running ? false : true;
		switch (resultStatus)
		{
			case BehaveResult.Success: { Reset6(agent, sender, data); return BehaveResult.Success; }
			case BehaveResult.Failure: { Reset6(agent, sender, data); return BehaveResult.Failure; }
		}
		return BehaveResult.Running;
	}
	/// <summary>
	/// Restores init6 and resets id 6. Reset0 calls this last, after the other eleven step resets.
	/// </summary>
	private void Reset6(IAgent agent, Tree sender, object data)
	{
		init6 = true;
		sender.ResetAgent(agent, 6, sender, "", 0f, data);
	}
	/// <summary>
	/// Step 4 (idx0 = 3): action id 3 again, with string "1,0" and float 0. It has its own init7
	/// flag, so its init runs even though Tick1 already used the same handler.
	/// </summary>
	private BehaveResult Tick7(IAgent agent, Tree sender, object data)
	{
		BehaveResult resultStatus = sender.TickAgent(agent, 3, init7, sender, "1,0", 0f, data);
		sender.LastTickedAction = 3;
		init7 = resultStatus == BehaveResult.Running ? false : true;
		switch (resultStatus)
		{
			case BehaveResult.Success: { Reset7(agent, sender, data); return BehaveResult.Success; }
			case BehaveResult.Failure: { Reset7(agent, sender, data); return BehaveResult.Failure; }
		}
		return BehaveResult.Running;
	}
	/// <summary>
	/// Restores init7 and resets id 3 with "1,0"; this is the second reset call the LookAtTarget
	/// handler receives in each Reset0.
	/// </summary>
	private void Reset7(IAgent agent, Tree sender, object data)
	{
		init7 = true;
		sender.ResetAgent(agent, 3, sender, "1,0", 0f, data);
	}
	/// <summary>
	/// Step 10 (idx0 = 9): action id 8, the StopLookAt slots, with string "1" and float 0.
	/// </summary>
	private BehaveResult Tick8(IAgent agent, Tree sender, object data)
	{
		BehaveResult resultStatus = sender.TickAgent(agent, 8, init8, sender, "1", 0f, data);
		sender.LastTickedAction = 8;
		init8 = resultStatus == BehaveResult.Running ? false : true;
		switch (resultStatus)
		{
			case BehaveResult.Success: { Reset8(agent, sender, data); return BehaveResult.Success; }
			case BehaveResult.Failure: { Reset8(agent, sender, data); return BehaveResult.Failure; }
		}
		return BehaveResult.Running;
	}
	/// <summary>
	/// Restores init8 and resets id 8 with the parameters of Tick8.
	/// </summary>
	private void Reset8(IAgent agent, Tree sender, object data)
	{
		init8 = true;
		sender.ResetAgent(agent, 8, sender, "1", 0f, data);
	}
	/// <summary>
	/// Step 1 (idx0 = 0), the first step after any reset: action id 9, the PlayAudio slots, with
	/// string "0" and float 0.
	/// </summary>
	private BehaveResult Tick9(IAgent agent, Tree sender, object data)
	{
		BehaveResult resultStatus = sender.TickAgent(agent, 9, init9, sender, "0", 0f, data);
		sender.LastTickedAction = 9;
		init9 = resultStatus == BehaveResult.Running ? false : true;
		switch (resultStatus)
		{
			case BehaveResult.Success: { Reset9(agent, sender, data); return BehaveResult.Success; }
			case BehaveResult.Failure: { Reset9(agent, sender, data); return BehaveResult.Failure; }
		}
		return BehaveResult.Running;
	}
	/// <summary>
	/// Restores init9 and resets id 9. Reset0 calls this first, matching the step's position in the
	/// sequence.
	/// </summary>
	private void Reset9(IAgent agent, Tree sender, object data)
	{
		init9 = true;
		sender.ResetAgent(agent, 9, sender, "0", 0f, data);
	}
	/// <summary>
	/// Step 2 (idx0 = 1): action id 7, the PlayAnimation slots, with string "1,3" and float 0.
	/// Tick2 shares the id with different parameters.
	/// </summary>
	private BehaveResult Tick10(IAgent agent, Tree sender, object data)
	{
		BehaveResult resultStatus = sender.TickAgent(agent, 7, init10, sender, "1,3", 0f, data);
		sender.LastTickedAction = 7;
		init10 = resultStatus == BehaveResult.Running ? false : true;
		switch (resultStatus)
		{
			case BehaveResult.Success: { Reset10(agent, sender, data); return BehaveResult.Success; }
			case BehaveResult.Failure: { Reset10(agent, sender, data); return BehaveResult.Failure; }
		}
		return BehaveResult.Running;
	}
	/// <summary>
	/// Restores init10 and resets id 7 with "1,3" and 0, the parameters Tick10 used.
	/// </summary>
	private void Reset10(IAgent agent, Tree sender, object data)
	{
		init10 = true;
		sender.ResetAgent(agent, 7, sender, "1,3", 0f, data);
	}
	/// <summary>
	/// Step 8 (idx0 = 7): action id 2, the StartDialog slots, with string "1,UP" and float 0.
	/// </summary>
	private BehaveResult Tick11(IAgent agent, Tree sender, object data)
	{
		BehaveResult resultStatus = sender.TickAgent(agent, 2, init11, sender, "1,UP", 0f, data);
		sender.LastTickedAction = 2;
		init11 = resultStatus == BehaveResult.Running ? false : true;
		switch (resultStatus)
		{
			case BehaveResult.Success: { Reset11(agent, sender, data); return BehaveResult.Success; }
			case BehaveResult.Failure: { Reset11(agent, sender, data); return BehaveResult.Failure; }
		}
		return BehaveResult.Running;
	}
	/// <summary>
	/// Restores init11 and resets id 2 with "1,UP", the parameters Tick11 used.
	/// </summary>
	private void Reset11(IAgent agent, Tree sender, object data)
	{
		init11 = true;
		sender.ResetAgent(agent, 2, sender, "1,UP", 0f, data);
	}
	/// <summary>
	/// Step 7 (idx0 = 6): action id 4, the Wait slots, with an empty string and float 2.
	/// </summary>
	private BehaveResult Tick12(IAgent agent, Tree sender, object data)
	{
		BehaveResult resultStatus = sender.TickAgent(agent, 4, init12, sender, "", 2f, data);
		sender.LastTickedAction = 4;
		init12 = resultStatus == BehaveResult.Running ? false : true;
		switch (resultStatus)
		{
			case BehaveResult.Success: { Reset12(agent, sender, data); return BehaveResult.Success; }
			case BehaveResult.Failure: { Reset12(agent, sender, data); return BehaveResult.Failure; }
		}
		return BehaveResult.Running;
	}
	/// <summary>
	/// Restores init12 and resets id 4 with float 2. Because Tick3 shares the id, the handler must
	/// rely on the float to know which step it is resetting.
	/// </summary>
	private void Reset12(IAgent agent, Tree sender, object data)
	{
		init12 = true;
		sender.ResetAgent(agent, 4, sender, "", 2f, data);
	}
	#endregion
}
