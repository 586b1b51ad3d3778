/*
 * Runs a fixed nine-step cinematic sequence as a behaviour tree. Tick0 walks idx0 through leaf
 * methods, and each leaf asks the ticking tree's TickAgent to run one action with a fixed string
 * parameter. The sequence advances only when the current leaf succeeds, and it resets when a step
 * fails or the last step succeeds. TickAgent and ResetAgent route each action id to delegates held
 * in per-action fields, trying the full-signature, short and property forms in that order, and
 * fall back to the agent's own Tick or Reset when none is set. The Set*Forward overloads fill
 * those fields and clear the sibling forms, and ReflectForwards finds matching public methods and
 * properties on a target by name and registers them. Leaves call through the sender tree rather
 * than this one, so when another tree drives this one, that tree's forwards handle the actions.
 */
using Behave.Runtime;
using ActionType = BLRealTimeCinemasLibrary.ActionType;
using ContextType = BLRealTimeCinemasLibrary.ContextType;
using DecoratorType = BLRealTimeCinemasLibrary.DecoratorType;

/// <summary>
/// Holds one fixed sequence of action steps plus the forward slots for each action, and Name
/// reports it as Cinematics.IntroCinematic. The constructors that take an agent can bind forwards
/// by reflection. The parameterless one binds nothing, so forwards must be registered through the
/// setters before ticking.
/// </summary>
public class BTRealTimeCinemasLibraryC0T2 : Tree
{
	/// <summary>
	/// Time read from Resources.Time at the start of each Tick call. LastTickTime returns it, and
	/// Reset does not clear it.
	/// </summary>
	private float             lastTickTime;
	/// <summary>
	/// Shared backing value for LastTicked. Both the LastTickedAction and LastTickedDecorator
	/// setters write it, so it holds whichever of the two was assigned most recently.
	/// </summary>
	private int               lastTicked;
	/// <summary>
	/// Init flag passed to the most recent TickAgent call, exposed as TickInit. It is not cleared
	/// when TickAgent returns.
	/// </summary>
	private bool              m_Init = false;

	/// <summary>
	/// Forward slots, eight per action for six actions. AIF and AIFS are the two init forms, ATF,
	/// ATFS and ATFP the three tick forms, and ARF, ARFS and ARFP the three reset forms. Only the
	/// setters below and ResetForwards write these fields. Each setter clears the sibling forms
	/// when given a non-null delegate, so at most one slot per action and kind is ever non-null.
	/// </summary>
	private TickForward          AIFFollowSpline;
	private TickForwardShort     AIFSFollowSpline;
	private TickForward          ATFFollowSpline;
	private TickForwardShort     ATFSFollowSpline;
	private TickForwardProperty  ATFPFollowSpline;
	private ResetForward         ARFFollowSpline;
	private ResetForwardShort    ARFSFollowSpline;
	private ResetForwardProperty ARFPFollowSpline;
	private TickForward          AIFStartDialog;
	private TickForwardShort     AIFSStartDialog;
	private TickForward          ATFStartDialog;
	private TickForwardShort     ATFSStartDialog;
	private TickForwardProperty  ATFPStartDialog;
	private ResetForward         ARFStartDialog;
	private ResetForwardShort    ARFSStartDialog;
	private ResetForwardProperty ARFPStartDialog;
	private TickForward          AIFLookAtTarget;
	private TickForwardShort     AIFSLookAtTarget;
	private TickForward          ATFLookAtTarget;
	private TickForwardShort     ATFSLookAtTarget;
	private TickForwardProperty  ATFPLookAtTarget;
	private ResetForward         ARFLookAtTarget;
	private ResetForwardShort    ARFSLookAtTarget;
	private ResetForwardProperty ARFPLookAtTarget;
	private TickForward          AIFEndScene;
	private TickForwardShort     AIFSEndScene;
	private TickForward          ATFEndScene;
	private TickForwardShort     ATFSEndScene;
	private TickForwardProperty  ATFPEndScene;
	private ResetForward         ARFEndScene;
	private ResetForwardShort    ARFSEndScene;
	private ResetForwardProperty ARFPEndScene;
	private TickForward          AIFStopLookAt;
	private TickForwardShort     AIFSStopLookAt;
	private TickForward          ATFStopLookAt;
	private TickForwardShort     ATFSStopLookAt;
	private TickForwardProperty  ATFPStopLookAt;
	private ResetForward         ARFStopLookAt;
	private ResetForwardShort    ARFSStopLookAt;
	private ResetForwardProperty ARFPStopLookAt;
	private TickForward          AIFPlayAudio;
	private TickForwardShort     AIFSPlayAudio;
	private TickForward          ATFPlayAudio;
	private TickForwardShort     ATFSPlayAudio;
	private TickForwardProperty  ATFPPlayAudio;
	private ResetForward         ARFPlayAudio;
	private ResetForwardShort    ARFSPlayAudio;
	private ResetForwardProperty ARFPPlayAudio;

	private int activeComponent   = -1;
	/// <summary>
	/// Action id being dispatched by TickAgent or ResetAgent, readable through ActiveID while a
	/// forward delegate runs. Every return path of those two methods sets it back to -1.
	/// </summary>
	private int activeID          = -1;
	
	/// <summary>
	/// Copied from the sender at each Tick and set back to Unknown by Reset.
	/// </summary>
	private ContextType activeContext = ContextType.Unknown;
	/// <summary>
	/// Latest action and decorator ids recorded through the LastTicked setters. Leaves write the
	/// action on the sender after each TickAgent call, and Reset returns both to Unknown.
	/// </summary>
	private ActionType       lastTickedAction    = ActionType.Unknown;
	private DecoratorType    lastTickedDecorator = DecoratorType.Unknown;

	/// <summary>
	/// One flag per leaf, init1 for Tick1 through init9 for Tick9. True means the leaf's next
	/// TickAgent call is the first of a new run, so init forwards fire. A leaf clears its flag
	/// while its action returns Running and sets it again when the action finishes or the leaf is
	/// reset.
	/// </summary>
	private       bool init1 = true;
	private       bool init2 = true;
	private       bool init3 = true;
	private       bool init4 = true;
	private       bool init5 = true;
	private       bool init6 = true;
	private       bool init7 = true;
	private       bool init8 = true;
	private       bool init9 = true;
	/// <summary>
	/// Logs a loading message and hands the agent to the base Init. When reflectAgent is true, it
	/// also scans the agent object through ReflectForwards, so an agent exposing matching public
	/// members needs no manual registration.
	/// </summary>
	internal BTRealTimeCinemasLibraryC0T2(IAgent agent, bool reflectAgent)
	{
		Resources.Log("AngryAnt Behave version 1.3 loading IntroCinematic...");
		base.Init(agent);
		if(reflectAgent)
			ReflectForwards(agent);
	}
	/// <summary>
	/// Same as the two-argument constructor with reflection turned on.
	/// </summary>
	internal BTRealTimeCinemasLibraryC0T2(IAgent agent) : this(agent, true)
	{
	}
	        /// <summary>
	        /// Only logs a message. It neither passes an agent to the base Init nor reflects
	        /// forwards, so every action goes to the agent's own Tick and Reset until forwards are
	        /// registered through the setters or ReflectForwards.
	        /// </summary>
	        internal BTRealTimeCinemasLibraryC0T2()
	{
        Resources.Log("AngryAnt Behave version 1.3 loading IntroCinematic...");
	}
	
	/// <summary>
	/// Reports the context captured at the latest Tick as its integer enum value, or Unknown after
	/// Reset.
	/// </summary>
	public override int   ActiveContext        { get { return (int)activeContext; } }
	public override float Frequency            { get { return 5.0f;               } }
	public override int   ActiveID             { get { return activeID;             } }
	public override int   LastTicked           { get { return lastTicked;           } }
	/// <summary>
	/// Setting the action also overwrites lastTicked, which the decorator setter below shares.
	/// Getting returns only the action value.
	/// </summary>
	public override int   LastTickedAction
	{
		get
		{
			return(int)lastTickedAction;
		}
		set
		{
			lastTickedAction = (ActionType) value;
			lastTicked       = (int)        lastTickedAction;
		}
	}
	public override int LastTickedDecorator
	{
		get
		{
			return (int)lastTickedDecorator;
		}
		set
		{
			lastTickedDecorator = (DecoratorType) value;
			lastTicked         = (int)           lastTickedDecorator;
		}
	}
	public override float LastTickTime     { get { return lastTickTime;     } }
	public override string Name            { get { return "Cinematics.IntroCinematic"; } }
	public override string ToString()      { return Name;}

	public override int ActiveComponent    { get { return activeComponent;    } }
	/// <summary>
	/// True when the most recent TickAgent call was an initial call for its action.
	/// </summary>
	public override bool TickInit          { get { return m_Init;              } }
	/// <summary>
	/// No debug data is offered, and the asset and reference accessors below all return null.
	/// </summary>
	public override bool DebugAvailable    { get { return false; } }
	public override object AssetData         { get { return null;       } }
	public override object ActiveAssetComponent { get { return null; } }
	public override object ActiveReferenceTree  { get { return null; } }
	/// <summary>
	/// Entry point for one tick of the whole tree. It records context and time, advances the step
	/// sequence in Tick0 by at most one step, and returns the sequence's Running, Success or
	/// Failure.
	/// </summary>
	public override BehaveResult Tick(IAgent agent, Tree sender, object data)
	{
		// When another tree drives this one, sender is that tree, so the context comes from it
		// rather than from this instance.
		activeContext   = (ContextType) sender.ActiveContext;
		lastTickTime    = Resources.Time;
		BehaveResult res = Tick0(agent, sender, data);
		// Tick0 has already reset the steps on completion. This extra Reset also clears the
		// recorded context and last-ticked ids, and it runs only when the tree is its own sender.
		// When a parent tree is the sender, resetting is left to that parent.
		if(res != BehaveResult.Running && sender == this)
			Reset(agent, sender, data);
		return(res);
	}
	/// <summary>
	/// Clears the tracking fields first, then resets the sequence position and every leaf through
	/// Reset0. Reset0 calls ResetAgent for all nine steps, whether or not they ran.
	/// </summary>
	public override void Reset(IAgent agent, Tree sender, object data)
	{
		lastTickedAction    = ActionType.Unknown;
		lastTickedDecorator = DecoratorType.Unknown;
		activeContext       = ContextType.Unknown;
		Reset0(agent, sender, data);
	}
	/// <summary>
	/// Runs one action for a leaf. When init is true, the init forward runs first, and a Failure
	/// from it ends the call with Failure before any tick forward runs; any other init result is
	/// dropped. Next, the first non-null tick form among ATF, ATFS and ATFP decides the result. An
	/// id outside the six cases, or an action with no tick form, falls through to agent.Tick.
	/// </summary>
	public override BehaveResult TickAgent(IAgent agent, int id, bool init, Tree sender, string stringParameter, float floatParameter, object data)
	{
		// Set before any forward runs so callbacks can read ActiveID and TickInit. activeID
		// returns to -1 on every exit below, but m_Init keeps its value.
		activeID = id;
		m_Init   = init;
		// Example: id FollowSpline and init true, AIFFollowSpline returns Success and
		// ATFSFollowSpline returns Running, so the call returns Running. On the next tick the leaf
		// passes init false, and only ATFSFollowSpline runs.
		switch((ActionType) id)
		{
			case ActionType.FollowSpline:
				if(init)
				{
					// Only the full-signature form receives stringParameter, floatParameter, agent
					// and data. The short form below receives only sender.
					if(AIFFollowSpline != null && AIFFollowSpline(sender, stringParameter, floatParameter, agent, data) == BehaveResult.Failure)
					{	// Instant failure
						// An instant failure skips the tick forward entirely; the calling leaf
						// then sees Failure and resets itself.
						activeID = -1;
						return(BehaveResult.Failure);
					}
					else if(AIFSFollowSpline != null && AIFSFollowSpline(sender) == BehaveResult.Failure)
					{	// Short instant failure
						activeID = -1;
						return(BehaveResult.Failure);
					}
				}
				// Tick forms are tried in the order full, short, property. Because the setters
				// keep only one of them non-null, at most one of these branches can match.
				if(ATFFollowSpline != null)
				{
					BehaveResult res = ATFFollowSpline(sender, stringParameter, floatParameter, agent, data);
					activeID = -1;
					return res;
				}
				else if(ATFSFollowSpline != null)
				{
					BehaveResult res = ATFSFollowSpline(sender);
					activeID = -1;
					return res;
				}
				else if(ATFPFollowSpline != null)
				{
					BehaveResult res = ATFPFollowSpline();
					activeID = -1;
					return res;
				}
				// No tick forward is registered for this action, so control breaks out to the
				// generic agent.Tick at the end, after any init forward has already run.
				break;
			// Same init-then-tick dispatch as FollowSpline, using the StartDialog slots.
			case ActionType.StartDialog:
				if(init)
				{
					if(AIFStartDialog != null && AIFStartDialog(sender, stringParameter, floatParameter, agent, data) == BehaveResult.Failure)
					{	// Instant failure
						activeID = -1;
						return(BehaveResult.Failure);
					}
					else if(AIFSStartDialog != null && AIFSStartDialog(sender) == BehaveResult.Failure)
					{	// Short instant failure
						activeID = -1;
						return(BehaveResult.Failure);
					}
				}
				if(ATFStartDialog != null)
				{
					BehaveResult res = ATFStartDialog(sender, stringParameter, floatParameter, agent, data);
					activeID = -1;
					return res;
				}
				else if(ATFSStartDialog != null)
				{
					BehaveResult res = ATFSStartDialog(sender);
					activeID = -1;
					return res;
				}
				else if(ATFPStartDialog != null)
				{
					BehaveResult res = ATFPStartDialog();
					activeID = -1;
					return res;
				}
				break;
			// Same dispatch using the LookAtTarget slots. Two different steps reach this case with
			// different string parameters.
			case ActionType.LookAtTarget:
				if(init)
				{
					if(AIFLookAtTarget != null && AIFLookAtTarget(sender, stringParameter, floatParameter, agent, data) == BehaveResult.Failure)
					{	// Instant failure
						activeID = -1;
						return(BehaveResult.Failure);
					}
					else if(AIFSLookAtTarget != null && AIFSLookAtTarget(sender) == BehaveResult.Failure)
					{	// Short instant failure
						activeID = -1;
						return(BehaveResult.Failure);
					}
				}
				if(ATFLookAtTarget != null)
				{
					BehaveResult res = ATFLookAtTarget(sender, stringParameter, floatParameter, agent, data);
					activeID = -1;
					return res;
				}
				else if(ATFSLookAtTarget != null)
				{
					BehaveResult res = ATFSLookAtTarget(sender);
					activeID = -1;
					return res;
				}
				else if(ATFPLookAtTarget != null)
				{
					BehaveResult res = ATFPLookAtTarget();
					activeID = -1;
					return res;
				}
				break;
			// Same dispatch using the EndScene slots.
			case ActionType.EndScene:
				if(init)
				{
					if(AIFEndScene != null && AIFEndScene(sender, stringParameter, floatParameter, agent, data) == BehaveResult.Failure)
					{	// Instant failure
						activeID = -1;
						return(BehaveResult.Failure);
					}
					else if(AIFSEndScene != null && AIFSEndScene(sender) == BehaveResult.Failure)
					{	// Short instant failure
						activeID = -1;
						return(BehaveResult.Failure);
					}
				}
				if(ATFEndScene != null)
				{
					BehaveResult res = ATFEndScene(sender, stringParameter, floatParameter, agent, data);
					activeID = -1;
					return res;
				}
				else if(ATFSEndScene != null)
				{
					BehaveResult res = ATFSEndScene(sender);
					activeID = -1;
					return res;
				}
				else if(ATFPEndScene != null)
				{
					BehaveResult res = ATFPEndScene();
					activeID = -1;
					return res;
				}
				break;
			// Same dispatch using the StopLookAt slots.
			case ActionType.StopLookAt:
				if(init)
				{
					if(AIFStopLookAt != null && AIFStopLookAt(sender, stringParameter, floatParameter, agent, data) == BehaveResult.Failure)
					{	// Instant failure
						activeID = -1;
						return(BehaveResult.Failure);
					}
					else if(AIFSStopLookAt != null && AIFSStopLookAt(sender) == BehaveResult.Failure)
					{	// Short instant failure
						activeID = -1;
						return(BehaveResult.Failure);
					}
				}
				if(ATFStopLookAt != null)
				{
					BehaveResult res = ATFStopLookAt(sender, stringParameter, floatParameter, agent, data);
					activeID = -1;
					return res;
				}
				else if(ATFSStopLookAt != null)
				{
					BehaveResult res = ATFSStopLookAt(sender);
					activeID = -1;
					return res;
				}
				else if(ATFPStopLookAt != null)
				{
					BehaveResult res = ATFPStopLookAt();
					activeID = -1;
					return res;
				}
				break;
			// Same dispatch using the PlayAudio slots.
			case ActionType.PlayAudio:
				if(init)
				{
					if(AIFPlayAudio != null && AIFPlayAudio(sender, stringParameter, floatParameter, agent, data) == BehaveResult.Failure)
					{	// Instant failure
						activeID = -1;
						return(BehaveResult.Failure);
					}
					else if(AIFSPlayAudio != null && AIFSPlayAudio(sender) == BehaveResult.Failure)
					{	// Short instant failure
						activeID = -1;
						return(BehaveResult.Failure);
					}
				}
				if(ATFPlayAudio != null)
				{
					BehaveResult res = ATFPlayAudio(sender, stringParameter, floatParameter, agent, data);
					activeID = -1;
					return res;
				}
				else if(ATFSPlayAudio != null)
				{
					BehaveResult res = ATFSPlayAudio(sender);
					activeID = -1;
					return res;
				}
				else if(ATFPPlayAudio != null)
				{
					BehaveResult res = ATFPPlayAudio();
					activeID = -1;
					return res;
				}
				break;
		}
		// Fallback for ids not listed above and for actions without any tick form. It passes the
		// same init flag a forward would have seen.
		BehaveResult ret = agent.Tick(sender, init);
		activeID = -1;
		return ret;
	}
	/// <summary>
	/// Mirror of TickAgent for resets. The first non-null of ARF, ARFS and ARFP runs, and otherwise
	/// agent.Reset(sender) runs. There is no init stage, and activeID holds the id only for the
	/// duration of the call.
	/// </summary>
	public override void ResetAgent(IAgent agent, int id, Tree sender, string stringParameter, float floatParameter, object data)
	{
		activeID = id;
		switch((ActionType) id)
		{
			case ActionType.FollowSpline:
				if(ARFFollowSpline != null)
				{
					ARFFollowSpline(sender, stringParameter, floatParameter, agent, data);
					activeID = -1;
					return;
				}
				else if(ARFSFollowSpline != null)
				{
					ARFSFollowSpline(sender);
					activeID = -1;
					return;
				}
				else if(ARFPFollowSpline != null)
				{
					// The property form is a setter, so it is invoked with BehaveResult.Success as
					// the assigned value.
					ARFPFollowSpline(BehaveResult.Success);
					activeID = -1;
					return;
				}
				break;
			case ActionType.StartDialog:
				if(ARFStartDialog != null)
				{
					ARFStartDialog(sender, stringParameter, floatParameter, agent, data);
					activeID = -1;
					return;
				}
				else if(ARFSStartDialog != null)
				{
					ARFSStartDialog(sender);
					activeID = -1;
					return;
				}
				else if(ARFPStartDialog != null)
				{
					ARFPStartDialog(BehaveResult.Success);
					activeID = -1;
					return;
				}
				break;
			case ActionType.LookAtTarget:
				if(ARFLookAtTarget != null)
				{
					ARFLookAtTarget(sender, stringParameter, floatParameter, agent, data);
					activeID = -1;
					return;
				}
				else if(ARFSLookAtTarget != null)
				{
					ARFSLookAtTarget(sender);
					activeID = -1;
					return;
				}
				else if(ARFPLookAtTarget != null)
				{
					ARFPLookAtTarget(BehaveResult.Success);
					activeID = -1;
					return;
				}
				break;
			case ActionType.EndScene:
				if(ARFEndScene != null)
				{
					ARFEndScene(sender, stringParameter, floatParameter, agent, data);
					activeID = -1;
					return;
				}
				else if(ARFSEndScene != null)
				{
					ARFSEndScene(sender);
					activeID = -1;
					return;
				}
				else if(ARFPEndScene != null)
				{
					ARFPEndScene(BehaveResult.Success);
					activeID = -1;
					return;
				}
				break;
			case ActionType.StopLookAt:
				if(ARFStopLookAt != null)
				{
					ARFStopLookAt(sender, stringParameter, floatParameter, agent, data);
					activeID = -1;
					return;
				}
				else if(ARFSStopLookAt != null)
				{
					ARFSStopLookAt(sender);
					activeID = -1;
					return;
				}
				else if(ARFPStopLookAt != null)
				{
					ARFPStopLookAt(BehaveResult.Success);
					activeID = -1;
					return;
				}
				break;
			case ActionType.PlayAudio:
				if(ARFPlayAudio != null)
				{
					ARFPlayAudio(sender, stringParameter, floatParameter, agent, data);
					activeID = -1;
					return;
				}
				else if(ARFSPlayAudio != null)
				{
					ARFSPlayAudio(sender);
					activeID = -1;
					return;
				}
				else if(ARFPPlayAudio != null)
				{
					ARFPPlayAudio(BehaveResult.Success);
					activeID = -1;
					return;
				}
				break;
		}
		// Reached for ids outside the six actions and for actions with no reset form.
		agent.Reset(sender);
		activeID = -1;
	}

	/// <summary>
	/// Stores the full-signature init forward for one action. A non-null value clears the short
	/// init slot for the same action, so TickAgent never sees both. Passing null clears only this
	/// slot and leaves any short form in place. Example: SetInitForward(id, shortFn) followed by
	/// SetInitForward(id, fullFn) leaves only fullFn.
	/// </summary>
	public override void SetInitForward(int id, TickForward init)
	{
		switch((ActionType) id)
		{
			case ActionType.FollowSpline:
				AIFFollowSpline = init;
				if(init != null)
					AIFSFollowSpline = null;
				break;
			case ActionType.StartDialog:
				AIFStartDialog = init;
				if(init != null)
					AIFSStartDialog = null;
				break;
			case ActionType.LookAtTarget:
				AIFLookAtTarget = init;
				if(init != null)
					AIFSLookAtTarget = null;
				break;
			case ActionType.EndScene:
				AIFEndScene = init;
				if(init != null)
					AIFSEndScene = null;
				break;
			case ActionType.StopLookAt:
				AIFStopLookAt = init;
				if(init != null)
					AIFSStopLookAt = null;
				break;
			case ActionType.PlayAudio:
				AIFPlayAudio = init;
				if(init != null)
					AIFSPlayAudio = null;
				break;
			// Ids that are not one of the six actions, such as decorator ids, are not stored. The
			// logged message reports whether the library classifies the id as an action or a
			// decorator.
			default:
				Resources.LogError("Unable to register init forward for ID " + id + " - IsAction: " + BLRealTimeCinemasLibrary.IsAction(id) + ", IsDecorator: " + BLRealTimeCinemasLibrary.IsDecorator(id) + ".");
				break;
		}
	}
	/// <summary>
	/// Stores the full-signature tick forward. A non-null value clears both the short and the
	/// property tick slots, so the new delegate is the only tick form left for that action.
	/// </summary>
	public override void SetTickForward(int id, TickForward tick)
	{
		switch((ActionType) id)
		{
			case ActionType.FollowSpline:
				ATFFollowSpline = tick;
				// The two checks are separate, but both test the same argument, so they either
				// both clear or both leave the siblings alone.
				if(tick != null)
					ATFSFollowSpline = null;
				if(tick != null)
					ATFPFollowSpline = null;
				break;
			case ActionType.StartDialog:
				ATFStartDialog = tick;
				if(tick != null)
					ATFSStartDialog = null;
				if(tick != null)
					ATFPStartDialog = null;
				break;
			case ActionType.LookAtTarget:
				ATFLookAtTarget = tick;
				if(tick != null)
					ATFSLookAtTarget = null;
				if(tick != null)
					ATFPLookAtTarget = null;
				break;
			case ActionType.EndScene:
				ATFEndScene = tick;
				if(tick != null)
					ATFSEndScene = null;
				if(tick != null)
					ATFPEndScene = null;
				break;
			case ActionType.StopLookAt:
				ATFStopLookAt = tick;
				if(tick != null)
					ATFSStopLookAt = null;
				if(tick != null)
					ATFPStopLookAt = null;
				break;
			case ActionType.PlayAudio:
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
	/// Same replacement rule for reset forwards: a non-null full form clears the short and property
	/// reset slots.
	/// </summary>
	public override void SetResetForward(int id, ResetForward reset)
	{
		switch((ActionType) id)
		{
			case ActionType.FollowSpline:
				ARFFollowSpline = reset;
				if(reset != null)
					ARFSFollowSpline = null;
				if(reset != null)
					ARFPFollowSpline = null;
				break;
			case ActionType.StartDialog:
				ARFStartDialog = reset;
				if(reset != null)
					ARFSStartDialog = null;
				if(reset != null)
					ARFPStartDialog = null;
				break;
			case ActionType.LookAtTarget:
				ARFLookAtTarget = reset;
				if(reset != null)
					ARFSLookAtTarget = null;
				if(reset != null)
					ARFPLookAtTarget = null;
				break;
			case ActionType.EndScene:
				ARFEndScene = reset;
				if(reset != null)
					ARFSEndScene = null;
				if(reset != null)
					ARFPEndScene = null;
				break;
			case ActionType.StopLookAt:
				ARFStopLookAt = reset;
				if(reset != null)
					ARFSStopLookAt = null;
				if(reset != null)
					ARFPStopLookAt = null;
				break;
			case ActionType.PlayAudio:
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
	/// Short-signature init overload; a non-null value clears the full init slot. Init has no
	/// property form, so there is nothing else to clear.
	/// </summary>
	public override void SetInitForward(int id, TickForwardShort init)
	{
		switch((ActionType) id)
		{
			case ActionType.FollowSpline:
				AIFSFollowSpline = init;
				if(init != null)
					AIFFollowSpline = null;
				break;
			case ActionType.StartDialog:
				AIFSStartDialog = init;
				if(init != null)
					AIFStartDialog = null;
				break;
			case ActionType.LookAtTarget:
				AIFSLookAtTarget = init;
				if(init != null)
					AIFLookAtTarget = null;
				break;
			case ActionType.EndScene:
				AIFSEndScene = init;
				if(init != null)
					AIFEndScene = null;
				break;
			case ActionType.StopLookAt:
				AIFSStopLookAt = init;
				if(init != null)
					AIFStopLookAt = null;
				break;
			case ActionType.PlayAudio:
				AIFSPlayAudio = init;
				if(init != null)
					AIFPlayAudio = null;
				break;
			default:
				Resources.LogError("Unable to register init forward for ID " + id + " - IsAction: " + BLRealTimeCinemasLibrary.IsAction(id) + ", IsDecorator: " + BLRealTimeCinemasLibrary.IsDecorator(id) + ".");
				break;
		}
	}
	/// <summary>
	/// Short tick overload, whose delegate takes only the sender. A non-null value clears the full
	/// and property tick slots.
	/// </summary>
	public override void SetTickForward(int id, TickForwardShort tick)
	{
		switch((ActionType) id)
		{
			case ActionType.FollowSpline:
				ATFSFollowSpline = tick;
				if(tick != null)
					ATFFollowSpline = null;
				if(tick != null)
					ATFPFollowSpline = null;
				break;
			case ActionType.StartDialog:
				ATFSStartDialog = tick;
				if(tick != null)
					ATFStartDialog = null;
				if(tick != null)
					ATFPStartDialog = null;
				break;
			case ActionType.LookAtTarget:
				ATFSLookAtTarget = tick;
				if(tick != null)
					ATFLookAtTarget = null;
				if(tick != null)
					ATFPLookAtTarget = null;
				break;
			case ActionType.EndScene:
				ATFSEndScene = tick;
				if(tick != null)
					ATFEndScene = null;
				if(tick != null)
					ATFPEndScene = null;
				break;
			case ActionType.StopLookAt:
				ATFSStopLookAt = tick;
				if(tick != null)
					ATFStopLookAt = null;
				if(tick != null)
					ATFPStopLookAt = null;
				break;
			case ActionType.PlayAudio:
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
	/// Short reset overload; a non-null value clears the full and property reset slots.
	/// </summary>
	public override void SetResetForward(int id, ResetForwardShort reset)
	{
		switch((ActionType) id)
		{
			case ActionType.FollowSpline:
				ARFSFollowSpline = reset;
				if(reset != null)
					ARFFollowSpline = null;
				if(reset != null)
					ARFPFollowSpline = null;
				break;
			case ActionType.StartDialog:
				ARFSStartDialog = reset;
				if(reset != null)
					ARFStartDialog = null;
				if(reset != null)
					ARFPStartDialog = null;
				break;
			case ActionType.LookAtTarget:
				ARFSLookAtTarget = reset;
				if(reset != null)
					ARFLookAtTarget = null;
				if(reset != null)
					ARFPLookAtTarget = null;
				break;
			case ActionType.EndScene:
				ARFSEndScene = reset;
				if(reset != null)
					ARFEndScene = null;
				if(reset != null)
					ARFPEndScene = null;
				break;
			case ActionType.StopLookAt:
				ARFSStopLookAt = reset;
				if(reset != null)
					ARFStopLookAt = null;
				if(reset != null)
					ARFPStopLookAt = null;
				break;
			case ActionType.PlayAudio:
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
	/// Property tick overload, a parameterless delegate that TickAgent calls for its result. A
	/// non-null value clears the full and short tick slots.
	/// </summary>
	public override void SetTickForward(int id, TickForwardProperty tick)
	{
		switch((ActionType) id)
		{
			case ActionType.FollowSpline:
				ATFPFollowSpline = tick;
				if(tick != null)
					ATFFollowSpline = null;
				if(tick != null)
					ATFSFollowSpline = null;
				break;
			case ActionType.StartDialog:
				ATFPStartDialog = tick;
				if(tick != null)
					ATFStartDialog = null;
				if(tick != null)
					ATFSStartDialog = null;
				break;
			case ActionType.LookAtTarget:
				ATFPLookAtTarget = tick;
				if(tick != null)
					ATFLookAtTarget = null;
				if(tick != null)
					ATFSLookAtTarget = null;
				break;
			case ActionType.EndScene:
				ATFPEndScene = tick;
				if(tick != null)
					ATFEndScene = null;
				if(tick != null)
					ATFSEndScene = null;
				break;
			case ActionType.StopLookAt:
				ATFPStopLookAt = tick;
				if(tick != null)
					ATFStopLookAt = null;
				if(tick != null)
					ATFSStopLookAt = null;
				break;
			case ActionType.PlayAudio:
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
	/// Property reset overload, a delegate that ResetAgent calls with BehaveResult.Success. A
	/// non-null value clears the full and short reset slots.
	/// </summary>
	public override void SetResetForward(int id, ResetForwardProperty reset)
	{
		switch((ActionType) id)
		{
			case ActionType.FollowSpline:
				ARFPFollowSpline = reset;
				if(reset != null)
					ARFFollowSpline = null;
				if(reset != null)
					ARFSFollowSpline = null;
				break;
			case ActionType.StartDialog:
				ARFPStartDialog = reset;
				if(reset != null)
					ARFStartDialog = null;
				if(reset != null)
					ARFSStartDialog = null;
				break;
			case ActionType.LookAtTarget:
				ARFPLookAtTarget = reset;
				if(reset != null)
					ARFLookAtTarget = null;
				if(reset != null)
					ARFSLookAtTarget = null;
				break;
			case ActionType.EndScene:
				ARFPEndScene = reset;
				if(reset != null)
					ARFEndScene = null;
				if(reset != null)
					ARFSEndScene = null;
				break;
			case ActionType.StopLookAt:
				ARFPStopLookAt = reset;
				if(reset != null)
					ARFStopLookAt = null;
				if(reset != null)
					ARFSStopLookAt = null;
				break;
			case ActionType.PlayAudio:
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
	/// Binds forwards from public instance members of target, one block per action: FollowSpline,
	/// StartDialog, LookAtTarget, EndScene, StopLookAt, then PlayAudio. For each action it prefers
	/// Init, Tick and Reset methods named after the action with the full (Tree, string, float,
	/// IAgent, object) parameters, then the (Tree) short form. For tick and reset only, it then
	/// tries a BehaveResult property. Each member found becomes a delegate bound to target and goes
	/// through the matching setter, which replaces any earlier form for that action.
	/// </summary>
	public override void ReflectForwards(object target)
	{
		// A null target binds nothing and leaves existing forwards untouched.
		if(target == null)
			return;
		System.Type type = target.GetType();
		// Per-action flags that choose which delegate type to build. They are cleared before each
		// action's block so one action's findings do not carry into the next.
		bool hasInitShort; bool hasTickShort; bool hasResetShort; bool hasTickProperty; bool hasResetProperty;
		
		// Across every block, method holds the init lookup, methodInstance the tick lookup and
		// methodShort the reset lookup, whatever their names suggest.
		System.Reflection.MethodInfo method;
		System.Reflection.MethodInfo methodShort;
		System.Reflection.MethodInfo methodInstance;
		
		hasInitShort = false;
		hasTickShort = false;
		hasResetShort = false;
		hasTickProperty = false;
		hasResetProperty = false;
		// The parameter types must match exactly; an overload with other parameters is not found
		// by this lookup.
		method = type.GetMethod("InitFollowSplineAction", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.InvokeMethod | System.Reflection.BindingFlags.Instance, null, new System.Type[]{ typeof(Tree), typeof(string), typeof(float), typeof(IAgent), typeof(object) }, null);
		// A name and signature match with the wrong return type is discarded, which lets the
		// short-form lookup below run instead. Init and tick must return BehaveResult, and reset
		// must return void.
		if(method != null && method.ReturnType != typeof(BehaveResult))
			method = null;
		methodInstance = type.GetMethod("TickFollowSplineAction", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.InvokeMethod | System.Reflection.BindingFlags.Instance, null, new System.Type[]{ typeof(Tree), typeof(string), typeof(float), typeof(IAgent), typeof(object) }, null);
		if(methodInstance != null && methodInstance.ReturnType != typeof(BehaveResult))
			methodInstance = null;
		methodShort = type.GetMethod("ResetFollowSplineAction", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.InvokeMethod | System.Reflection.BindingFlags.Instance, null, new System.Type[]{ typeof(Tree), typeof(string), typeof(float), typeof(IAgent), typeof(object) }, null);
		if(methodShort != null && methodShort.ReturnType != typeof(void))
			methodShort = null;
		// Short forms are searched only when no full form survived, so when both exist the full
		// form wins and the short flag stays false.
		if(method == null)
		{
			method = type.GetMethod("InitFollowSplineAction", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.InvokeMethod | System.Reflection.BindingFlags.Instance, null, new System.Type[]{ typeof(Tree) }, null);
			if(method != null && method.ReturnType != typeof(BehaveResult))
				method = null;
			hasInitShort = method != null;
		}
		if(methodInstance == null)
		{
			methodInstance = type.GetMethod("TickFollowSplineAction", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.InvokeMethod | System.Reflection.BindingFlags.Instance, null, new System.Type[]{ typeof(Tree) }, null);
			if(methodInstance != null && methodInstance.ReturnType != typeof(BehaveResult))
				methodInstance = null;
			hasTickShort = methodInstance != null;
		}
		if(methodShort == null)
		{
			methodShort = type.GetMethod("ResetFollowSplineAction", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.InvokeMethod | System.Reflection.BindingFlags.Instance, null, new System.Type[]{ typeof(Tree) }, null);
			if(methodShort != null && methodShort.ReturnType != typeof(void))
				methodShort = null;
			hasResetShort = methodShort != null;
		}
		System.Reflection.PropertyInfo prop;
		// Property fallback: a public, non-indexed instance property of type BehaveResult named
		// after the action.
		prop = type.GetProperty("FollowSplineAction", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.InvokeMethod | System.Reflection.BindingFlags.Instance, null, typeof(BehaveResult), new System.Type[]{  }, null);
		if(prop != null)
		{
			// The getter serves as the tick forward and the setter as the reset forward, each only
			// when no method of that kind was found. A property without a public getter or setter
			// yields null here. The flag is still set, but the null member is skipped when
			// registering.
			if(methodInstance == null)
			{
				methodInstance = prop.GetGetMethod();
				hasTickProperty = true;
			}
			if(methodShort == null)
			{
				methodShort = prop.GetSetMethod();
				hasResetProperty = true;
			}
		}
		// The literal id passed in each block must equal the ActionType value the setters switch
		// on for that action. A mismatched id is either logged and dropped or written into another
		// action's slots.
		if(method != null)
		{
			// Delegate.CreateDelegate throws if the found member's signature does not fit the
			// chosen delegate type.
			if(hasInitShort)
				SetInitForward(1, (TickForwardShort)System.Delegate.CreateDelegate(typeof(TickForwardShort), target, method));
			else
				SetInitForward(1, (TickForward)System.Delegate.CreateDelegate(typeof(TickForward), target, method));
		}
		// The flag order picks the delegate type: property, then short, then full. At most one
		// flag can be true, because the property is consulted only when no method was found.
		if(methodInstance != null)
		{
			if(hasTickProperty)
				SetTickForward(1, (TickForwardProperty)System.Delegate.CreateDelegate(typeof(TickForwardProperty), target, methodInstance));
			else if(hasTickShort)
				SetTickForward(1, (TickForwardShort)System.Delegate.CreateDelegate(typeof(TickForwardShort), target, methodInstance));
			else
				SetTickForward(1, (TickForward)System.Delegate.CreateDelegate(typeof(TickForward), target, methodInstance));
		}
		if(methodShort != null)
		{
			if(hasResetProperty)
				SetResetForward(1, (ResetForwardProperty)System.Delegate.CreateDelegate(typeof(ResetForwardProperty), target, methodShort));
			else if(hasResetShort)
				SetResetForward(1, (ResetForwardShort)System.Delegate.CreateDelegate(typeof(ResetForwardShort), target, methodShort));
			else
				SetResetForward(1, (ResetForward)System.Delegate.CreateDelegate(typeof(ResetForward), target, methodShort));
		}
		// Same lookup and registration for StartDialog, registered under id 2.
		hasInitShort = false;
		hasTickShort = false;
		hasResetShort = false;
		hasTickProperty = false;
		hasResetProperty = false;
		method = type.GetMethod("InitStartDialogAction", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.InvokeMethod | System.Reflection.BindingFlags.Instance, null, new System.Type[]{ typeof(Tree), typeof(string), typeof(float), typeof(IAgent), typeof(object) }, null);
		if(method != null && method.ReturnType != typeof(BehaveResult))
			method = null;
		methodInstance = type.GetMethod("TickStartDialogAction", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.InvokeMethod | System.Reflection.BindingFlags.Instance, null, new System.Type[]{ typeof(Tree), typeof(string), typeof(float), typeof(IAgent), typeof(object) }, null);
		if(methodInstance != null && methodInstance.ReturnType != typeof(BehaveResult))
			methodInstance = null;
		methodShort = type.GetMethod("ResetStartDialogAction", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.InvokeMethod | System.Reflection.BindingFlags.Instance, null, new System.Type[]{ typeof(Tree), typeof(string), typeof(float), typeof(IAgent), typeof(object) }, null);
		if(methodShort != null && methodShort.ReturnType != typeof(void))
			methodShort = null;
		if(method == null)
		{
			method = type.GetMethod("InitStartDialogAction", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.InvokeMethod | System.Reflection.BindingFlags.Instance, null, new System.Type[]{ typeof(Tree) }, null);
			if(method != null && method.ReturnType != typeof(BehaveResult))
				method = null;
			hasInitShort = method != null;
		}
		if(methodInstance == null)
		{
			methodInstance = type.GetMethod("TickStartDialogAction", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.InvokeMethod | System.Reflection.BindingFlags.Instance, null, new System.Type[]{ typeof(Tree) }, null);
			if(methodInstance != null && methodInstance.ReturnType != typeof(BehaveResult))
				methodInstance = null;
			hasTickShort = methodInstance != null;
		}
		if(methodShort == null)
		{
			methodShort = type.GetMethod("ResetStartDialogAction", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.InvokeMethod | System.Reflection.BindingFlags.Instance, null, new System.Type[]{ typeof(Tree) }, null);
			if(methodShort != null && methodShort.ReturnType != typeof(void))
				methodShort = null;
			hasResetShort = methodShort != null;
		}
		prop = type.GetProperty("StartDialogAction", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.InvokeMethod | System.Reflection.BindingFlags.Instance, null, typeof(BehaveResult), new System.Type[]{  }, null);
		if(prop != null)
		{
			if(methodInstance == null)
			{
				methodInstance = prop.GetGetMethod();
				hasTickProperty = true;
			}
			if(methodShort == null)
			{
				methodShort = prop.GetSetMethod();
				hasResetProperty = true;
			}
		}
		if(method != null)
		{
			if(hasInitShort)
				SetInitForward(2, (TickForwardShort)System.Delegate.CreateDelegate(typeof(TickForwardShort), target, method));
			else
				SetInitForward(2, (TickForward)System.Delegate.CreateDelegate(typeof(TickForward), target, method));
		}
		if(methodInstance != null)
		{
			if(hasTickProperty)
				SetTickForward(2, (TickForwardProperty)System.Delegate.CreateDelegate(typeof(TickForwardProperty), target, methodInstance));
			else if(hasTickShort)
				SetTickForward(2, (TickForwardShort)System.Delegate.CreateDelegate(typeof(TickForwardShort), target, methodInstance));
			else
				SetTickForward(2, (TickForward)System.Delegate.CreateDelegate(typeof(TickForward), target, methodInstance));
		}
		if(methodShort != null)
		{
			if(hasResetProperty)
				SetResetForward(2, (ResetForwardProperty)System.Delegate.CreateDelegate(typeof(ResetForwardProperty), target, methodShort));
			else if(hasResetShort)
				SetResetForward(2, (ResetForwardShort)System.Delegate.CreateDelegate(typeof(ResetForwardShort), target, methodShort));
			else
				SetResetForward(2, (ResetForward)System.Delegate.CreateDelegate(typeof(ResetForward), target, methodShort));
		}
		// Same lookup and registration for LookAtTarget, registered under id 3.
		hasInitShort = false;
		hasTickShort = false;
		hasResetShort = false;
		hasTickProperty = false;
		hasResetProperty = false;
		method = type.GetMethod("InitLookAtTargetAction", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.InvokeMethod | System.Reflection.BindingFlags.Instance, null, new System.Type[]{ typeof(Tree), typeof(string), typeof(float), typeof(IAgent), typeof(object) }, null);
		if(method != null && method.ReturnType != typeof(BehaveResult))
			method = null;
		methodInstance = type.GetMethod("TickLookAtTargetAction", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.InvokeMethod | System.Reflection.BindingFlags.Instance, null, new System.Type[]{ typeof(Tree), typeof(string), typeof(float), typeof(IAgent), typeof(object) }, null);
		if(methodInstance != null && methodInstance.ReturnType != typeof(BehaveResult))
			methodInstance = null;
		methodShort = type.GetMethod("ResetLookAtTargetAction", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.InvokeMethod | System.Reflection.BindingFlags.Instance, null, new System.Type[]{ typeof(Tree), typeof(string), typeof(float), typeof(IAgent), typeof(object) }, null);
		if(methodShort != null && methodShort.ReturnType != typeof(void))
			methodShort = null;
		if(method == null)
		{
			method = type.GetMethod("InitLookAtTargetAction", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.InvokeMethod | System.Reflection.BindingFlags.Instance, null, new System.Type[]{ typeof(Tree) }, null);
			if(method != null && method.ReturnType != typeof(BehaveResult))
				method = null;
			hasInitShort = method != null;
		}
		if(methodInstance == null)
		{
			methodInstance = type.GetMethod("TickLookAtTargetAction", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.InvokeMethod | System.Reflection.BindingFlags.Instance, null, new System.Type[]{ typeof(Tree) }, null);
			if(methodInstance != null && methodInstance.ReturnType != typeof(BehaveResult))
				methodInstance = null;
			hasTickShort = methodInstance != null;
		}
		if(methodShort == null)
		{
			methodShort = type.GetMethod("ResetLookAtTargetAction", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.InvokeMethod | System.Reflection.BindingFlags.Instance, null, new System.Type[]{ typeof(Tree) }, null);
			if(methodShort != null && methodShort.ReturnType != typeof(void))
				methodShort = null;
			hasResetShort = methodShort != null;
		}
		prop = type.GetProperty("LookAtTargetAction", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.InvokeMethod | System.Reflection.BindingFlags.Instance, null, typeof(BehaveResult), new System.Type[]{  }, null);
		if(prop != null)
		{
			if(methodInstance == null)
			{
				methodInstance = prop.GetGetMethod();
				hasTickProperty = true;
			}
			if(methodShort == null)
			{
				methodShort = prop.GetSetMethod();
				hasResetProperty = true;
			}
		}
		if(method != null)
		{
			if(hasInitShort)
				SetInitForward(3, (TickForwardShort)System.Delegate.CreateDelegate(typeof(TickForwardShort), target, method));
			else
				SetInitForward(3, (TickForward)System.Delegate.CreateDelegate(typeof(TickForward), target, method));
		}
		if(methodInstance != null)
		{
			if(hasTickProperty)
				SetTickForward(3, (TickForwardProperty)System.Delegate.CreateDelegate(typeof(TickForwardProperty), target, methodInstance));
			else if(hasTickShort)
				SetTickForward(3, (TickForwardShort)System.Delegate.CreateDelegate(typeof(TickForwardShort), target, methodInstance));
			else
				SetTickForward(3, (TickForward)System.Delegate.CreateDelegate(typeof(TickForward), target, methodInstance));
		}
		if(methodShort != null)
		{
			if(hasResetProperty)
				SetResetForward(3, (ResetForwardProperty)System.Delegate.CreateDelegate(typeof(ResetForwardProperty), target, methodShort));
			else if(hasResetShort)
				SetResetForward(3, (ResetForwardShort)System.Delegate.CreateDelegate(typeof(ResetForwardShort), target, methodShort));
			else
				SetResetForward(3, (ResetForward)System.Delegate.CreateDelegate(typeof(ResetForward), target, methodShort));
		}
		// Same lookup and registration for EndScene, registered under id 6.
		hasInitShort = false;
		hasTickShort = false;
		hasResetShort = false;
		hasTickProperty = false;
		hasResetProperty = false;
		method = type.GetMethod("InitEndSceneAction", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.InvokeMethod | System.Reflection.BindingFlags.Instance, null, new System.Type[]{ typeof(Tree), typeof(string), typeof(float), typeof(IAgent), typeof(object) }, null);
		if(method != null && method.ReturnType != typeof(BehaveResult))
			method = null;
		methodInstance = type.GetMethod("TickEndSceneAction", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.InvokeMethod | System.Reflection.BindingFlags.Instance, null, new System.Type[]{ typeof(Tree), typeof(string), typeof(float), typeof(IAgent), typeof(object) }, null);
		if(methodInstance != null && methodInstance.ReturnType != typeof(BehaveResult))
			methodInstance = null;
		methodShort = type.GetMethod("ResetEndSceneAction", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.InvokeMethod | System.Reflection.BindingFlags.Instance, null, new System.Type[]{ typeof(Tree), typeof(string), typeof(float), typeof(IAgent), typeof(object) }, null);
		if(methodShort != null && methodShort.ReturnType != typeof(void))
			methodShort = null;
		if(method == null)
		{
			method = type.GetMethod("InitEndSceneAction", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.InvokeMethod | System.Reflection.BindingFlags.Instance, null, new System.Type[]{ typeof(Tree) }, null);
			if(method != null && method.ReturnType != typeof(BehaveResult))
				method = null;
			hasInitShort = method != null;
		}
		if(methodInstance == null)
		{
			methodInstance = type.GetMethod("TickEndSceneAction", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.InvokeMethod | System.Reflection.BindingFlags.Instance, null, new System.Type[]{ typeof(Tree) }, null);
			if(methodInstance != null && methodInstance.ReturnType != typeof(BehaveResult))
				methodInstance = null;
			hasTickShort = methodInstance != null;
		}
		if(methodShort == null)
		{
			methodShort = type.GetMethod("ResetEndSceneAction", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.InvokeMethod | System.Reflection.BindingFlags.Instance, null, new System.Type[]{ typeof(Tree) }, null);
			if(methodShort != null && methodShort.ReturnType != typeof(void))
				methodShort = null;
			hasResetShort = methodShort != null;
		}
		prop = type.GetProperty("EndSceneAction", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.InvokeMethod | System.Reflection.BindingFlags.Instance, null, typeof(BehaveResult), new System.Type[]{  }, null);
		if(prop != null)
		{
			if(methodInstance == null)
			{
				methodInstance = prop.GetGetMethod();
				hasTickProperty = true;
			}
			if(methodShort == null)
			{
				methodShort = prop.GetSetMethod();
				hasResetProperty = true;
			}
		}
		if(method != null)
		{
			if(hasInitShort)
				SetInitForward(6, (TickForwardShort)System.Delegate.CreateDelegate(typeof(TickForwardShort), target, method));
			else
				SetInitForward(6, (TickForward)System.Delegate.CreateDelegate(typeof(TickForward), target, method));
		}
		if(methodInstance != null)
		{
			if(hasTickProperty)
				SetTickForward(6, (TickForwardProperty)System.Delegate.CreateDelegate(typeof(TickForwardProperty), target, methodInstance));
			else if(hasTickShort)
				SetTickForward(6, (TickForwardShort)System.Delegate.CreateDelegate(typeof(TickForwardShort), target, methodInstance));
			else
				SetTickForward(6, (TickForward)System.Delegate.CreateDelegate(typeof(TickForward), target, methodInstance));
		}
		if(methodShort != null)
		{
			if(hasResetProperty)
				SetResetForward(6, (ResetForwardProperty)System.Delegate.CreateDelegate(typeof(ResetForwardProperty), target, methodShort));
			else if(hasResetShort)
				SetResetForward(6, (ResetForwardShort)System.Delegate.CreateDelegate(typeof(ResetForwardShort), target, methodShort));
			else
				SetResetForward(6, (ResetForward)System.Delegate.CreateDelegate(typeof(ResetForward), target, methodShort));
		}
		// Same lookup and registration for StopLookAt, registered under id 8.
		hasInitShort = false;
		hasTickShort = false;
		hasResetShort = false;
		hasTickProperty = false;
		hasResetProperty = false;
		method = type.GetMethod("InitStopLookAtAction", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.InvokeMethod | System.Reflection.BindingFlags.Instance, null, new System.Type[]{ typeof(Tree), typeof(string), typeof(float), typeof(IAgent), typeof(object) }, null);
		if(method != null && method.ReturnType != typeof(BehaveResult))
			method = null;
		methodInstance = type.GetMethod("TickStopLookAtAction", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.InvokeMethod | System.Reflection.BindingFlags.Instance, null, new System.Type[]{ typeof(Tree), typeof(string), typeof(float), typeof(IAgent), typeof(object) }, null);
		if(methodInstance != null && methodInstance.ReturnType != typeof(BehaveResult))
			methodInstance = null;
		methodShort = type.GetMethod("ResetStopLookAtAction", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.InvokeMethod | System.Reflection.BindingFlags.Instance, null, new System.Type[]{ typeof(Tree), typeof(string), typeof(float), typeof(IAgent), typeof(object) }, null);
		if(methodShort != null && methodShort.ReturnType != typeof(void))
			methodShort = null;
		if(method == null)
		{
			method = type.GetMethod("InitStopLookAtAction", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.InvokeMethod | System.Reflection.BindingFlags.Instance, null, new System.Type[]{ typeof(Tree) }, null);
			if(method != null && method.ReturnType != typeof(BehaveResult))
				method = null;
			hasInitShort = method != null;
		}
		if(methodInstance == null)
		{
			methodInstance = type.GetMethod("TickStopLookAtAction", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.InvokeMethod | System.Reflection.BindingFlags.Instance, null, new System.Type[]{ typeof(Tree) }, null);
			if(methodInstance != null && methodInstance.ReturnType != typeof(BehaveResult))
				methodInstance = null;
			hasTickShort = methodInstance != null;
		}
		if(methodShort == null)
		{
			methodShort = type.GetMethod("ResetStopLookAtAction", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.InvokeMethod | System.Reflection.BindingFlags.Instance, null, new System.Type[]{ typeof(Tree) }, null);
			if(methodShort != null && methodShort.ReturnType != typeof(void))
				methodShort = null;
			hasResetShort = methodShort != null;
		}
		prop = type.GetProperty("StopLookAtAction", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.InvokeMethod | System.Reflection.BindingFlags.Instance, null, typeof(BehaveResult), new System.Type[]{  }, null);
		if(prop != null)
		{
			if(methodInstance == null)
			{
				methodInstance = prop.GetGetMethod();
				hasTickProperty = true;
			}
			if(methodShort == null)
			{
				methodShort = prop.GetSetMethod();
				hasResetProperty = true;
			}
		}
		if(method != null)
		{
			if(hasInitShort)
				SetInitForward(8, (TickForwardShort)System.Delegate.CreateDelegate(typeof(TickForwardShort), target, method));
			else
				SetInitForward(8, (TickForward)System.Delegate.CreateDelegate(typeof(TickForward), target, method));
		}
		if(methodInstance != null)
		{
			if(hasTickProperty)
				SetTickForward(8, (TickForwardProperty)System.Delegate.CreateDelegate(typeof(TickForwardProperty), target, methodInstance));
			else if(hasTickShort)
				SetTickForward(8, (TickForwardShort)System.Delegate.CreateDelegate(typeof(TickForwardShort), target, methodInstance));
			else
				SetTickForward(8, (TickForward)System.Delegate.CreateDelegate(typeof(TickForward), target, methodInstance));
		}
		if(methodShort != null)
		{
			if(hasResetProperty)
				SetResetForward(8, (ResetForwardProperty)System.Delegate.CreateDelegate(typeof(ResetForwardProperty), target, methodShort));
			else if(hasResetShort)
				SetResetForward(8, (ResetForwardShort)System.Delegate.CreateDelegate(typeof(ResetForwardShort), target, methodShort));
			else
				SetResetForward(8, (ResetForward)System.Delegate.CreateDelegate(typeof(ResetForward), target, methodShort));
		}
		// Same lookup and registration for PlayAudio, registered under id 9.
		hasInitShort = false;
		hasTickShort = false;
		hasResetShort = false;
		hasTickProperty = false;
		hasResetProperty = false;
		method = type.GetMethod("InitPlayAudioAction", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.InvokeMethod | System.Reflection.BindingFlags.Instance, null, new System.Type[]{ typeof(Tree), typeof(string), typeof(float), typeof(IAgent), typeof(object) }, null);
		if(method != null && method.ReturnType != typeof(BehaveResult))
			method = null;
		methodInstance = type.GetMethod("TickPlayAudioAction", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.InvokeMethod | System.Reflection.BindingFlags.Instance, null, new System.Type[]{ typeof(Tree), typeof(string), typeof(float), typeof(IAgent), typeof(object) }, null);
		if(methodInstance != null && methodInstance.ReturnType != typeof(BehaveResult))
			methodInstance = null;
		methodShort = type.GetMethod("ResetPlayAudioAction", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.InvokeMethod | System.Reflection.BindingFlags.Instance, null, new System.Type[]{ typeof(Tree), typeof(string), typeof(float), typeof(IAgent), typeof(object) }, null);
		if(methodShort != null && methodShort.ReturnType != typeof(void))
			methodShort = null;
		if(method == null)
		{
			method = type.GetMethod("InitPlayAudioAction", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.InvokeMethod | System.Reflection.BindingFlags.Instance, null, new System.Type[]{ typeof(Tree) }, null);
			if(method != null && method.ReturnType != typeof(BehaveResult))
				method = null;
			hasInitShort = method != null;
		}
		if(methodInstance == null)
		{
			methodInstance = type.GetMethod("TickPlayAudioAction", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.InvokeMethod | System.Reflection.BindingFlags.Instance, null, new System.Type[]{ typeof(Tree) }, null);
			if(methodInstance != null && methodInstance.ReturnType != typeof(BehaveResult))
				methodInstance = null;
			hasTickShort = methodInstance != null;
		}
		if(methodShort == null)
		{
			methodShort = type.GetMethod("ResetPlayAudioAction", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.InvokeMethod | System.Reflection.BindingFlags.Instance, null, new System.Type[]{ typeof(Tree) }, null);
			if(methodShort != null && methodShort.ReturnType != typeof(void))
				methodShort = null;
			hasResetShort = methodShort != null;
		}
		prop = type.GetProperty("PlayAudioAction", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.InvokeMethod | System.Reflection.BindingFlags.Instance, null, typeof(BehaveResult), new System.Type[]{  }, null);
		if(prop != null)
		{
			if(methodInstance == null)
			{
				methodInstance = prop.GetGetMethod();
				hasTickProperty = true;
			}
			if(methodShort == null)
			{
				methodShort = prop.GetSetMethod();
				hasResetProperty = true;
			}
		}
		if(method != null)
		{
			if(hasInitShort)
				SetInitForward(9, (TickForwardShort)System.Delegate.CreateDelegate(typeof(TickForwardShort), target, method));
			else
				SetInitForward(9, (TickForward)System.Delegate.CreateDelegate(typeof(TickForward), target, method));
		}
		if(methodInstance != null)
		{
			if(hasTickProperty)
				SetTickForward(9, (TickForwardProperty)System.Delegate.CreateDelegate(typeof(TickForwardProperty), target, methodInstance));
			else if(hasTickShort)
				SetTickForward(9, (TickForwardShort)System.Delegate.CreateDelegate(typeof(TickForwardShort), target, methodInstance));
			else
				SetTickForward(9, (TickForward)System.Delegate.CreateDelegate(typeof(TickForward), target, methodInstance));
		}
		if(methodShort != null)
		{
			if(hasResetProperty)
				SetResetForward(9, (ResetForwardProperty)System.Delegate.CreateDelegate(typeof(ResetForwardProperty), target, methodShort));
			else if(hasResetShort)
				SetResetForward(9, (ResetForwardShort)System.Delegate.CreateDelegate(typeof(ResetForwardShort), target, methodShort));
			else
				SetResetForward(9, (ResetForward)System.Delegate.CreateDelegate(typeof(ResetForward), target, methodShort));
		}
	}

	/// <summary>
	/// Clears all 48 forward slots. After this, TickAgent and ResetAgent hand every action to
	/// agent.Tick and agent.Reset until forwards are registered again.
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

/// <summary>
/// Position in the nine-step sequence, 0 to 8 while running; Reset0 sets it back to 0.
/// </summary>
private int idx0;
	/// <summary>
	/// Sequence node that runs only the step at idx0 and advances on Success. A step that succeeds
	/// before the last one still yields Running, so the next step starts on the following Tick
	/// rather than in the same call. Any Failure resets the whole sequence and returns Failure.
	/// </summary>
	private BehaveResult Tick0(IAgent agent, Tree sender, object data)
	{
		BehaveResult result;
		// Step order by idx0: Tick9, Tick1, Tick4, Tick5, Tick3, Tick8, Tick6, Tick7, Tick2. The
		// leaf numbers do not follow step order, so reordering steps means editing this switch and
		// Reset0 together.
		switch(idx0)
		{
			case 0:
				result = Tick9(agent, sender, data);
				break;
			case 1:
				result = Tick1(agent, sender, data);
				break;
			case 2:
				result = Tick4(agent, sender, data);
				break;
			case 3:
				result = Tick5(agent, sender, data);
				break;
			case 4:
				result = Tick3(agent, sender, data);
				break;
			case 5:
				result = Tick8(agent, sender, data);
				break;
			case 6:
				result = Tick6(agent, sender, data);
				break;
			case 7:
				result = Tick7(agent, sender, data);
				break;
			case 8:
				result = Tick2(agent, sender, data);
				break;
			// An idx0 outside 0 to 8 resets the sequence and reports Success without ticking
			// anything.
			default:
				Reset0(agent, sender, data);
				return BehaveResult.Success;
		}
		switch(result)
		{
			case BehaveResult.Success:
				// Example: at idx0 8, Tick2 succeeds, idx0 becomes 9, and the sequence resets and
				// returns Success. At idx0 3, a success only moves idx0 to 4 and returns Running.
				++idx0;
				// 9 is the step count; adding a step means raising this bound, adding a case above
				// and adding a call in Reset0.
				if(idx0 >= 9)
				{
					Reset0(agent, sender, data);
					return BehaveResult.Success;
				}
				break;
			// Reset0 zeroes idx0, so any later Tick starts again from the first step.
			case BehaveResult.Failure:
				Reset0(agent, sender, data);
				return BehaveResult.Failure;
		}
		// Reached when the step is still Running, or when a step before the last one just
		// succeeded.
		return BehaveResult.Running;
	}
	/// <summary>
	/// Resets the position, then calls every leaf's reset in step order. This includes leaves that
	/// never ran and leaves that already reset themselves on finishing, so ResetAgent can run more
	/// than once for a step in one pass.
	/// </summary>
	private void Reset0(IAgent agent, Tree sender, object data)
	{
		idx0 = 0;
		Reset9(agent, sender, data);
		Reset1(agent, sender, data);
		Reset4(agent, sender, data);
		Reset5(agent, sender, data);
		Reset3(agent, sender, data);
		Reset8(agent, sender, data);
		Reset6(agent, sender, data);
		Reset7(agent, sender, data);
		Reset2(agent, sender, data);
	}

	/// <summary>
	/// Step at idx0 1. Like every leaf below, it runs one action through sender.TickAgent with its
	/// own fixed id and string parameter and a float parameter of 0, then resets itself when the
	/// action finishes.
	/// </summary>
	private BehaveResult Tick1(IAgent agent, Tree sender, object data)
	{
        // Called on sender rather than this, so a parent tree driving this one dispatches the
        // action through its own forwards.
        BehaveResult result1 = sender.TickAgent(agent, 1, init1, sender, "1,0", 0f, data);
        // Recorded after the call, so while the forward runs the sender still shows the previously
        // ticked action.
        sender.LastTickedAction = 1; //ActionType.FollowSpline
        // Running leaves init1 false so the next tick continues the action. Success or Failure
        // sets it true, and Reset1 sets it true again anyway.
        init1 = result1 != BehaveResult.Running ? true : false;
		// Finishing resets this leaf at once, which calls ResetAgent for the action before Tick0
		// moves on.
		if(result1 == BehaveResult.Success)
		{
			Reset1(agent, sender, data);
			return BehaveResult.Success;
		}
		if(result1 == BehaveResult.Failure)
		{
			Reset1(agent, sender, data);
			return BehaveResult.Failure;
		}
		return BehaveResult.Running;
	}
	/// <summary>
	/// Re-arms the init flag and forwards the reset with the same id and string parameter the tick
	/// used, so a full-form reset forward sees matching arguments.
	/// </summary>
	private void Reset1(IAgent agent, Tree sender, object data)
	{
		init1 = true;
        sender.ResetAgent(agent, 1, sender, "1,0", 0f, data); //ActionType.FollowSpline
	}

	/// <summary>
	/// Last step, at idx0 8, with an empty string parameter; its Success ends the whole sequence
	/// with Success.
	/// </summary>
	private BehaveResult Tick2(IAgent agent, Tree sender, object data)
	{
        BehaveResult result18 = sender.TickAgent(agent, 6, init2, sender, string.Empty, 0f, data);
        sender.LastTickedAction = 6; //ActionType.EndScene
        init2 = result18 != BehaveResult.Running ? true : false;
		if(result18 == BehaveResult.Success)
		{
			Reset2(agent, sender, data);
			return BehaveResult.Success;
		}
		if(result18 == BehaveResult.Failure)
		{
			Reset2(agent, sender, data);
			return BehaveResult.Failure;
		}
		return BehaveResult.Running;
	}
	/// <summary>
	/// Also called by Reset0 last, after every other leaf.
	/// </summary>
	private void Reset2(IAgent agent, Tree sender, object data)
	{
		init2 = true;
        sender.ResetAgent(agent, 6, sender, string.Empty, 0f, data); //ActionType.EndScene
	}

	/// <summary>
	/// Step at idx0 4. Tick7 uses the same action id with a different string, so only a full-form
	/// forward, which receives stringParameter, can tell the two steps apart.
	/// </summary>
	private BehaveResult Tick3(IAgent agent, Tree sender, object data)
	{
        BehaveResult result19 = sender.TickAgent(agent, 2, init3, sender, "0,UP", 0f, data);
        sender.LastTickedAction = 2; //ActionType.StartDialog
        init3 = result19 != BehaveResult.Running ? true : false;
		if(result19 == BehaveResult.Success)
		{
			Reset3(agent, sender, data);
			return BehaveResult.Success;
		}
		if(result19 == BehaveResult.Failure)
		{
			Reset3(agent, sender, data);
			return BehaveResult.Failure;
		}
		return BehaveResult.Running;
	}
	private void Reset3(IAgent agent, Tree sender, object data)
	{
		init3 = true;
        sender.ResetAgent(agent, 2, sender, "0,UP", 0f, data); //ActionType.StartDialog
	}

	/// <summary>
	/// Step at idx0 2. Tick5 reuses the same action id at the next step with another string
	/// parameter.
	/// </summary>
	private BehaveResult Tick4(IAgent agent, Tree sender, object data)
	{
        BehaveResult result9 = sender.TickAgent(agent, 3, init4, sender, "0,1", 0f, data);
        sender.LastTickedAction = 3; //ActionType.LookAtTarget
        init4 = result9 != BehaveResult.Running ? true : false;
		if(result9 == BehaveResult.Success)
		{
			Reset4(agent, sender, data);
			return BehaveResult.Success;
		}
		if(result9 == BehaveResult.Failure)
		{
			Reset4(agent, sender, data);
			return BehaveResult.Failure;
		}
		return BehaveResult.Running;
	}
	private void Reset4(IAgent agent, Tree sender, object data)
	{
		init4 = true;
        sender.ResetAgent(agent, 3, sender, "0,1", 0f, data); //ActionType.LookAtTarget
	}

	/// <summary>
	/// Step at idx0 3, with the same action id as Tick4 but a different string parameter. init5 is
	/// separate from init4, so this step begins with its own init call.
	/// </summary>
	private BehaveResult Tick5(IAgent agent, Tree sender, object data)
	{
        BehaveResult result13 = sender.TickAgent(agent, 3, init5, sender, "1,0", 0f, data);
        sender.LastTickedAction = 3; //ActionType.LookAtTarget
        init5 = result13 != BehaveResult.Running ? true : false;
		if(result13 == BehaveResult.Success)
		{
			Reset5(agent, sender, data);
			return BehaveResult.Success;
		}
		if(result13 == BehaveResult.Failure)
		{
			Reset5(agent, sender, data);
			return BehaveResult.Failure;
		}
		return BehaveResult.Running;
	}
	private void Reset5(IAgent agent, Tree sender, object data)
	{
		init5 = true;
        sender.ResetAgent(agent, 3, sender, "1,0", 0f, data); //ActionType.LookAtTarget
	}

	/// <summary>
	/// Step at idx0 6, using the same action id as Tick1 with a different string parameter.
	/// </summary>
	private BehaveResult Tick6(IAgent agent, Tree sender, object data)
	{
        BehaveResult result32 = sender.TickAgent(agent, 1, init6, sender, "1,1", 0f, data);
        sender.LastTickedAction = 1; //ActionType.FollowSpline
        init6 = result32 != BehaveResult.Running ? true : false;
		if(result32 == BehaveResult.Success)
		{
			Reset6(agent, sender, data);
			return BehaveResult.Success;
		}
		if(result32 == BehaveResult.Failure)
		{
			Reset6(agent, sender, data);
			return BehaveResult.Failure;
		}
		return BehaveResult.Running;
	}
	private void Reset6(IAgent agent, Tree sender, object data)
	{
		init6 = true;
        sender.ResetAgent(agent, 1, sender, "1,1", 0f, data); //ActionType.FollowSpline
	}

	/// <summary>
	/// Step at idx0 7, using the same action id as Tick3 with a different string parameter.
	/// </summary>
	private BehaveResult Tick7(IAgent agent, Tree sender, object data)
	{
        BehaveResult result33 = sender.TickAgent(agent, 2, init7, sender, "1,UP", 0f, data);
        sender.LastTickedAction = 2; //ActionType.StartDialog
        init7 = result33 != BehaveResult.Running ? true : false;
		if(result33 == BehaveResult.Success)
		{
			Reset7(agent, sender, data);
			return BehaveResult.Success;
		}
		if(result33 == BehaveResult.Failure)
		{
			Reset7(agent, sender, data);
			return BehaveResult.Failure;
		}
		return BehaveResult.Running;
	}
	private void Reset7(IAgent agent, Tree sender, object data)
	{
		init7 = true;
        sender.ResetAgent(agent, 2, sender, "1,UP", 0f, data); //ActionType.StartDialog
	}

	/// <summary>
	/// Step at idx0 5; it runs between the StartDialog step at idx0 4 and the second FollowSpline
	/// step.
	/// </summary>
	private BehaveResult Tick8(IAgent agent, Tree sender, object data)
	{
        BehaveResult result5 = sender.TickAgent(agent, 8, init8, sender, "0", 0f, data);
        sender.LastTickedAction = 8; //ActionType.StopLookAt
        init8 = result5 != BehaveResult.Running ? true : false;
		if(result5 == BehaveResult.Success)
		{
			Reset8(agent, sender, data);
			return BehaveResult.Success;
		}
		if(result5 == BehaveResult.Failure)
		{
			Reset8(agent, sender, data);
			return BehaveResult.Failure;
		}
		return BehaveResult.Running;
	}
	private void Reset8(IAgent agent, Tree sender, object data)
	{
		init8 = true;
        sender.ResetAgent(agent, 8, sender, "0", 0f, data); //ActionType.StopLookAt
	}

	/// <summary>
	/// First step, at idx0 0. If its action fails on the first call, the whole tree reports Failure
	/// in that same tick.
	/// </summary>
	private BehaveResult Tick9(IAgent agent, Tree sender, object data)
	{
        BehaveResult resultA = sender.TickAgent(agent, 9, init9, sender, "0", 0f, data);
        sender.LastTickedAction = 9; //ActionType.PlayAudio
        init9 = resultA != BehaveResult.Running ? true : false;
		if(resultA == BehaveResult.Success)
		{
			Reset9(agent, sender, data);
			return BehaveResult.Success;
		}
		if(resultA == BehaveResult.Failure)
		{
			Reset9(agent, sender, data);
			return BehaveResult.Failure;
		}
		return BehaveResult.Running;
	}
	/// <summary>
	/// Reset0 calls this first, matching the leaf's place as step 0.
	/// </summary>
	private void Reset9(IAgent agent, Tree sender, object data)
	{
		init9 = true;
        sender.ResetAgent(agent, 9, sender, "0", 0f, data); //ActionType.PlayAudio
	}
}
