/*
 * Runs a fixed six-step behaviour-tree sequence for the Behave runtime, where each step is a leaf
 * action named by a numeric ID and given a string and a float parameter. Tick enters Tick0, which
 * moves idx0 forward one position per successful step and calls sender.TickAgent for the current
 * step. TickAgent dispatches on the ID to a delegate registered for that action, and falls back to
 * agent.Tick when none is registered. The delegates come from ReflectForwards, which finds public
 * methods and properties on a target by name and passes each match to the SetInitForward,
 * SetTickForward or SetResetForward overloads; storing a non-null form there clears the other
 * forms for that action and phase. A tree built with the one-argument constructor, or with
 * reflectAgent true, is wired to its agent's members before its first tick, and when the sequence
 * completes or fails every step is reset through ResetAgent.
 */
using System;
using Behave.Runtime;

public class BTRealTimeCinemasLibraryC0T25 : Tree {
	/// <summary>
	/// Set from Resources.Time at the start of each Tick and exposed through LastTickTime; Reset
	/// does not clear it.
	/// </summary>
	float lastTickTime = 0;
	/// <summary>
	/// Holds whichever of LastTickedAction or LastTickedDecorator was last assigned through its
	/// setter, so LastTicked can report either an action value or a decorator value.
	/// </summary>
	int lastTicked = 0;
	/// <summary>
	/// Holds the init flag of the most recent TickAgent call and is exposed as TickInit; nothing
	/// clears it between calls.
	/// </summary>
	bool m_Init = false;
	/// <summary>
	/// Forward slots, eight per action, here for FollowSpline (action ID 1): an init delegate in
	/// TickForward and TickForwardShort form, a tick delegate in TickForward, TickForwardShort and
	/// TickForwardProperty form, and a reset delegate in the three matching Reset types. TickAgent
	/// and ResetAgent try them with the full form first. The setters keep at most one non-null form
	/// per phase, because storing a non-null form nulls the others.
	/// </summary>
	TickForward AIFFollowSpline = null;
	TickForwardShort AIFSFollowSpline = null;
	TickForward ATFFollowSpline = null;
	TickForwardShort ATFSFollowSpline = null;
	TickForwardProperty ATFPFollowSpline = null;
	ResetForward ARFFollowSpline = null;
	ResetForwardShort ARFSFollowSpline = null;
	ResetForwardProperty ARFPFollowSpline = null;
	/// <summary>
	/// StartDialog slots, used for action ID 2 by TickAgent, ResetAgent and the setters.
	/// </summary>
	TickForward AIFStartDialog = null;
	TickForwardShort AIFSStartDialog = null;
	TickForward ATFStartDialog = null;
	TickForwardShort ATFSStartDialog = null;
	TickForwardProperty ATFPStartDialog = null;
	ResetForward ARFStartDialog = null;
	ResetForwardShort ARFSStartDialog = null;
	ResetForwardProperty ARFPStartDialog = null;
	/// <summary>
	/// LookAtTarget slots for action ID 3. Two sequence steps, Tick2 and Tick3, both tick this
	/// action with different string parameters.
	/// </summary>
	TickForward AIFLookAtTarget = null;
	TickForwardShort AIFSLookAtTarget = null;
	TickForward ATFLookAtTarget = null;
	TickForwardShort ATFSLookAtTarget = null;
	TickForwardProperty ATFPLookAtTarget = null;
	ResetForward ARFLookAtTarget = null;
	ResetForwardShort ARFSLookAtTarget = null;
	ResetForwardProperty ARFPLookAtTarget = null;
	/// <summary>
	/// EndScene slots for action ID 6, which the last sequence step, Tick5, reaches.
	/// </summary>
	TickForward AIFEndScene = null;
	TickForwardShort AIFSEndScene = null;
	TickForward ATFEndScene = null;
	TickForwardShort ATFSEndScene = null;
	TickForwardProperty ATFPEndScene = null;
	ResetForward ARFEndScene = null;
	ResetForwardShort ARFSEndScene = null;
	ResetForwardProperty ARFPEndScene = null;
	/// <summary>
	/// TransitionCamera slots for action ID 11, the only action ticked here with a non-zero float
	/// parameter.
	/// </summary>
	TickForward AIFTransitionCamera = null;
	TickForwardShort AIFSTransitionCamera = null;
	TickForward ATFTransitionCamera = null;
	TickForwardShort ATFSTransitionCamera = null;
	TickForwardProperty ATFPTransitionCamera = null;
	ResetForward ARFTransitionCamera = null;
	ResetForwardShort ARFSTransitionCamera = null;
	ResetForwardProperty ARFPTransitionCamera = null;
	/// <summary>
	/// Builds a tree bound to an agent. The fields are set to the same values their initializers
	/// give, a load message is logged, and base.Init receives the agent. Only after that, and only
	/// if reflectAgent is true, are the agent's own members wired in as forwards. With reflectAgent
	/// false no forwards are set, so every action falls through to agent.Tick and agent.Reset until
	/// a setter or ReflectForwards is called.
	/// </summary>
	internal BTRealTimeCinemasLibraryC0T25(IAgent agent, bool reflectAgent) {
		activeComponent = -1;
		activeID = -1;
		activeContext = BLRealTimeCinemasLibrary.ContextType.Unknown;
		lastTickedAction = BLRealTimeCinemasLibrary.ActionType.Unknown;
		lastTickedDecorator = BLRealTimeCinemasLibrary.DecoratorType.Unknown;
		
		// Each step starts with its init flag set, so the first tick of every step passes init
		// true to TickAgent and runs that action's init forward.
		init1 = true;
		init2 = true;
		init3 = true;
		init4 = true;
		init5 = true;
		init6 = true;
		
		Behave.Runtime.Resources.Log("AngryAnt Behave version 1.3 loading ProtectTheTowers...");
		
		// base.Init runs before ReflectForwards, and ReflectForwards does nothing for a null
		// agent.
		base.Init(agent);
		if (reflectAgent) ReflectForwards(agent);
	}
	
	/// <summary>
	/// Shorthand that always reflects the agent's members into forwards.
	/// </summary>
	internal BTRealTimeCinemasLibraryC0T25(IAgent agent) : this(agent, true) {}
	
	int activeComponent = -1;
	/// <summary>
	/// ID of the action currently inside TickAgent or ResetAgent. It is -1 outside those calls,
	/// because every return path of both methods sets it back.
	/// </summary>
	int activeID = -1;
	/// <summary>
	/// Copied from the sender at each Tick and set back to Unknown by Reset.
	/// </summary>
	BLRealTimeCinemasLibrary.ContextType activeContext = BLRealTimeCinemasLibrary.ContextType.Unknown;
	BLRealTimeCinemasLibrary.ActionType lastTickedAction = BLRealTimeCinemasLibrary.ActionType.Unknown;
	BLRealTimeCinemasLibrary.DecoratorType lastTickedDecorator = BLRealTimeCinemasLibrary.DecoratorType.Unknown;
	
	/// <summary>
	/// Per-step init flags, one for each of Tick1 to Tick6. Each stays true until the step's first
	/// TickAgent call returns Running, and is set true again when the step finishes or is reset.
	/// </summary>
	bool init1 = true;
	bool init2 = true;
	bool init3 = true;
	bool init4 = true;
	bool init5 = true;
	bool init6 = true;
	/// <summary>
	/// Parameterless constructor that only logs the load message. It does not call base.Init or
	/// reflect forwards, and the fields keep their initializer values.
	/// </summary>
	internal BTRealTimeCinemasLibraryC0T25() {
		Behave.Runtime.Resources.Log("AngryAnt Behave version 1.3 loading ProtectTheTowers...");
	}
	
	/// <summary>
	/// Integer form of activeContext, which Tick copies from the sender.
	/// </summary>
	public override int ActiveContext { get {
		return (int) activeContext;
	}}
	/// <summary>
	/// Fixed value handed to the runtime; nothing in this class reads it.
	/// </summary>
	public override float Frequency { get {
		return 5;
	}}
	
	public override int ActiveID { get {
		return activeID;
	}}
	public override int LastTicked { get {
		return lastTicked;
	}}
	/// <summary>
	/// Each sequence step assigns this on the sender right after its TickAgent call, and the setter
	/// also copies the value into lastTicked.
	/// </summary>
	public override int LastTickedAction {get {
		return (int) lastTickedAction;
	} set {
		lastTickedAction = (BLRealTimeCinemasLibrary.ActionType) value;
		lastTicked = (int) lastTickedAction;
	}}
	/// <summary>
	/// Assigning a decorator overwrites lastTicked too, so after that LastTicked no longer reports
	/// the last action.
	/// </summary>
	public override int LastTickedDecorator {get {
		return (int) lastTickedDecorator;
	} set {
		lastTickedDecorator = (BLRealTimeCinemasLibrary.DecoratorType) value;
		lastTicked = (int) lastTickedDecorator;
	}}
	
	public override float LastTickTime { get {
		return lastTickTime;
	}}
	
	/// <summary>
	/// Fixed tree name, also returned by ToString.
	/// </summary>
	public override string Name { get {
		return "Cinematics.ProtectTheTowers";
	}}
	public override string ToString () {
		return Name;
	}
	public override int ActiveComponent { get {
		return activeComponent;
	}}
	/// <summary>
	/// Reports the init flag passed to the latest TickAgent call; the value stays set after the
	/// call returns.
	/// </summary>
	public override bool TickInit { get {
		return m_Init;
	}}
	/// <summary>
	/// No debug support or asset data is exposed: these four properties return false or null.
	/// </summary>
	public override bool DebugAvailable { get {
		return false;
	}}
	public override object AssetData { get {
		return null;
	}}
	public override object ActiveAssetComponent { get {
		return null;
	}}
	public override object ActiveReferenceTree { get {
		return null;
	}}

	/// <summary>
	/// Called once per tick. It copies the sender's context, records the time and runs one step of
	/// the sequence through Tick0, returning a Running result as it is. On Success or Failure,
	/// Tick0 has already called Reset0. When this tree is its own sender, Reset then also clears
	/// the last ticked action, decorator and context and runs Reset0 once more, so each step's
	/// reset forward is called again. When another tree is the sender, no Reset happens here.
	/// </summary>
	public override BehaveResult Tick (IAgent agent, Tree sender, object data) {
		// Cast from the sender's integer context into this library's ContextType, so the sender
		// must use the same numbering.
		activeContext = (BLRealTimeCinemasLibrary.ContextType) sender.ActiveContext;
		
		// Recorded before the sequence runs, so LastTickTime reflects the start of this tick.
		lastTickTime = Resources.Time;
		
		BehaveResult result = Tick0(agent, sender, data);
		if (result != BehaveResult.Running) {
			if (sender == this) Reset(agent, sender, data);
		}
		return result;
	}
	
	/// <summary>
	/// Clears the recorded action, decorator and context, then restarts the sequence through
	/// Reset0. The fields are written directly rather than through the LastTickedAction and
	/// LastTickedDecorator setters, so lastTicked keeps its old value; lastTickTime is also left
	/// unchanged.
	/// </summary>
	public override void Reset (IAgent agent, Tree sender, object data) {
		lastTickedAction = BLRealTimeCinemasLibrary.ActionType.Unknown;
		lastTickedDecorator = BLRealTimeCinemasLibrary.DecoratorType.Unknown;
		activeContext = BLRealTimeCinemasLibrary.ContextType.Unknown;
		Reset0(agent, sender, data);
	}
	
	/// <summary>
	/// Runs one leaf action by ID. With init true, the action's init forward runs first, full form
	/// before short form. A Failure from it ends the call with Failure; any other init result is
	/// dropped and the tick goes ahead. The tick forward is then chosen in the order full, short,
	/// property, and its result is returned. If the ID has no case, or no tick forward is set,
	/// control reaches agent.Tick, which receives the sender and the init flag but not the string
	/// or float parameters.
	/// </summary>
	public override BehaveResult TickAgent (IAgent agent, int id, bool init, Tree sender, string stringParameter, float floatParameter, object data) {
		activeID = id;
		// Stored before dispatch, so TickInit already reports it while a forward runs.
		m_Init = init;
		
		switch (id) {
			case 1: //SetupAction_FollowSpline
				// Init forwards run only when the step's init flag is set, that is on the first
				// tick of the step after a reset. For example, with id 1 and only the short init
				// form set, that form is called with just the sender; if it returns Success,
				// dispatch moves on to the tick forwards.
				if (init) {
					if (AIFFollowSpline != null) {
						if (AIFFollowSpline(sender, stringParameter, floatParameter, agent, data) == BehaveResult.Failure) {
							activeID = -1;
							return BehaveResult.Failure;
						}
					} else if (AIFSFollowSpline != null) {
						if (AIFSFollowSpline(sender) == BehaveResult.Failure) {
							activeID = -1;
							return BehaveResult.Failure;
						}
					}
				}
				
				// Only full-form forwards receive stringParameter, floatParameter, agent and data.
				// The short form gets the sender alone and the property form gets no arguments, so
				// a tick set only in property form never sees the step's string parameter.
				if (ATFFollowSpline != null) {
					var result = ATFFollowSpline(sender, stringParameter, floatParameter, agent, data);
					// activeID is cleared after the forward returns and before the result is
					// passed back, so it names the action only while that action's code runs.
					activeID = -1;
					return result;
				} else if (ATFSFollowSpline != null) {
					var result = ATFSFollowSpline(sender);
					activeID = -1;
					return result;
				} else if (ATFPFollowSpline != null) {
					var result = ATFPFollowSpline();
					activeID = -1;
					return result;
				}
				// With no tick forward set, breaking out here leaves the action to agent.Tick
				// below, even if an init forward has just run.
				break;
			case 2: //SetupAction_StartDialog
				if (init) {
					if (AIFStartDialog != null) {
						if (AIFStartDialog(sender, stringParameter, floatParameter, agent, data) == BehaveResult.Failure) {
							activeID = -1;
							return BehaveResult.Failure;
						}
					} else if (AIFSStartDialog != null) {
						if (AIFSStartDialog(sender) == BehaveResult.Failure) {
							activeID = -1;
							return BehaveResult.Failure;
						}
					}
				}
				
				if (ATFStartDialog != null) {
					var result = ATFStartDialog(sender, stringParameter, floatParameter, agent, data);
					activeID = -1;
					return result;
				} else if (ATFSStartDialog != null) {
					var result = ATFSStartDialog(sender);
					activeID = -1;
					return result;
				} else if (ATFPStartDialog != null) {
					var result = ATFPStartDialog();
					activeID = -1;
					return result;
				}
				break;
			case 3: //SetupAction_LookAtTarget
				if (init) {
					if (AIFLookAtTarget != null) {
						if (AIFLookAtTarget(sender, stringParameter, floatParameter, agent, data) == BehaveResult.Failure) {
							activeID = -1;
							return BehaveResult.Failure;
						}
					} else if (AIFSLookAtTarget != null) {
						if (AIFSLookAtTarget(sender) == BehaveResult.Failure) {
							activeID = -1;
							return BehaveResult.Failure;
						}
					}
				}
				
				if (ATFLookAtTarget != null) {
					var result = ATFLookAtTarget(sender, stringParameter, floatParameter, agent, data);
					activeID = -1;
					return result;
				} else if (ATFSLookAtTarget != null) {
					var result = ATFSLookAtTarget(sender);
					activeID = -1;
					return result;
				} else if (ATFPLookAtTarget != null) {
					var result = ATFPLookAtTarget();
					activeID = -1;
					return result;
				}
				break;
			// The IDs jump from 3 to 6 and then to 11. Only these five IDs have cases, and any
			// other value goes straight to agent.Tick.
			case 6: //SetupAction_EndScene
				if (init) {
					if (AIFEndScene != null) {
						if (AIFEndScene(sender, stringParameter, floatParameter, agent, data) == BehaveResult.Failure) {
							activeID = -1;
							return BehaveResult.Failure;
						}
					} else if (AIFSEndScene != null) {
						if (AIFSEndScene(sender) == BehaveResult.Failure) {
							activeID = -1;
							return BehaveResult.Failure;
						}
					}
				}
				
				if (ATFEndScene != null) {
					var result = ATFEndScene(sender, stringParameter, floatParameter, agent, data);
					activeID = -1;
					return result;
				} else if (ATFSEndScene != null) {
					var result = ATFSEndScene(sender);
					activeID = -1;
					return result;
				} else if (ATFPEndScene != null) {
					var result = ATFPEndScene();
					activeID = -1;
					return result;
				}
				break;
			case 11: //SetupAction_TransitionCamera
				if (init) {
					if (AIFTransitionCamera != null) {
						if (AIFTransitionCamera(sender, stringParameter, floatParameter, agent, data) == BehaveResult.Failure) {
							activeID = -1;
							return BehaveResult.Failure;
						}
					} else if (AIFSTransitionCamera != null) {
						if (AIFSTransitionCamera(sender) == BehaveResult.Failure) {
							activeID = -1;
							return BehaveResult.Failure;
						}
					}
				}
				
				if (ATFTransitionCamera != null) {
					var result = ATFTransitionCamera(sender, stringParameter, floatParameter, agent, data);
					activeID = -1;
					return result;
				} else if (ATFSTransitionCamera != null) {
					var result = ATFSTransitionCamera(sender);
					activeID = -1;
					return result;
				} else if (ATFPTransitionCamera != null) {
					var result = ATFPTransitionCamera();
					activeID = -1;
					return result;
				}
				break;
		}
		
		// Fallback for unknown IDs and for actions without a tick forward; its result is returned
		// unchanged.
		var agentTickResult = agent.Tick(sender, init);
		activeID = -1;
		return agentTickResult;
	}
	
	/// <summary>
	/// Resets one leaf action by ID using the same order as TickAgent: full reset form, then short,
	/// then property. There is no init phase. Without a matching case or reset forward,
	/// agent.Reset(sender) is called instead, again without the string or float parameters.
	/// </summary>
	public override void ResetAgent (IAgent agent, int id, Tree sender, string stringParameter, float floatParameter, object data) {
		activeID = id;
		
		switch (id) {
			case 1: //SetupAction_FollowSpline
				if (ARFFollowSpline != null) {
					ARFFollowSpline(sender, stringParameter, floatParameter, agent, data);
					activeID = -1;
					return;
				} else if (ARFSFollowSpline != null) {
					ARFSFollowSpline(sender);
					activeID = -1;
					return;
				} else if (ARFPFollowSpline != null) {
					// A property-form reset is the property's setter, so resetting assigns
					// BehaveResult.Success to that property.
					ARFPFollowSpline(BehaveResult.Success);
					activeID = -1;
					return;
				}
				break;
			case 2: //SetupAction_StartDialog
				if (ARFStartDialog != null) {
					ARFStartDialog(sender, stringParameter, floatParameter, agent, data);
					activeID = -1;
					return;
				} else if (ARFSStartDialog != null) {
					ARFSStartDialog(sender);
					activeID = -1;
					return;
				} else if (ARFPStartDialog != null) {
					ARFPStartDialog(BehaveResult.Success);
					activeID = -1;
					return;
				}
				break;
			case 3: //SetupAction_LookAtTarget
				if (ARFLookAtTarget != null) {
					ARFLookAtTarget(sender, stringParameter, floatParameter, agent, data);
					activeID = -1;
					return;
				} else if (ARFSLookAtTarget != null) {
					ARFSLookAtTarget(sender);
					activeID = -1;
					return;
				} else if (ARFPLookAtTarget != null) {
					ARFPLookAtTarget(BehaveResult.Success);
					activeID = -1;
					return;
				}
				break;
			case 6: //SetupAction_EndScene
				if (ARFEndScene != null) {
					ARFEndScene(sender, stringParameter, floatParameter, agent, data);
					activeID = -1;
					return;
				} else if (ARFSEndScene != null) {
					ARFSEndScene(sender);
					activeID = -1;
					return;
				} else if (ARFPEndScene != null) {
					ARFPEndScene(BehaveResult.Success);
					activeID = -1;
					return;
				}
				break;
			case 11: //SetupAction_TransitionCamera
				if (ARFTransitionCamera != null) {
					ARFTransitionCamera(sender, stringParameter, floatParameter, agent, data);
					activeID = -1;
					return;
				} else if (ARFSTransitionCamera != null) {
					ARFSTransitionCamera(sender);
					activeID = -1;
					return;
				} else if (ARFPTransitionCamera != null) {
					ARFPTransitionCamera(BehaveResult.Success);
					activeID = -1;
					return;
				}
				break;
		}
		
		// Fallback when no reset forward is registered for this ID.
		agent.Reset(sender);
		activeID = -1;
	}
	
	/// <summary>
	/// Stores a full-form init forward. A non-null value clears the short form for the same action,
	/// so TickAgent has only one to choose. Passing null clears only the full form and leaves any
	/// short form in place. Init has no property form. IDs other than 1, 2, 3, 6 and 11 store
	/// nothing and log an error.
	/// </summary>
	public override void SetInitForward (int id, TickForward init) {
		switch (id) {
			case 1: //SetupAction_FollowSpline
				AIFFollowSpline = init;
				if (init != null) AIFSFollowSpline = null;
				break;
			case 2: //SetupAction_StartDialog
				AIFStartDialog = init;
				if (init != null) AIFSStartDialog = null;
				break;
			case 3: //SetupAction_LookAtTarget
				AIFLookAtTarget = init;
				if (init != null) AIFSLookAtTarget = null;
				break;
			case 6: //SetupAction_EndScene
				AIFEndScene = init;
				if (init != null) AIFSEndScene = null;
				break;
			case 11: //SetupAction_TransitionCamera
				AIFTransitionCamera = init;
				if (init != null) AIFSTransitionCamera = null;
				break;
			default:
				// The logged text includes whether the library classes the ID as an action or as a
				// decorator.
				Behave.Runtime.Resources.LogError("Unable to register init forward for ID " + id + " - IsAction: " + BLRealTimeCinemasLibrary.IsAction(id) + ", IsDecorator: " + BLRealTimeCinemasLibrary.IsDecorator(id) + ".");
				break;
		}
	}
	
	/// <summary>
	/// Full-form tick: a non-null value clears both the short and property forms of that action, so
	/// this one alone is used.
	/// </summary>
	public override void SetTickForward (int id, TickForward tick) {
		switch (id) {
			case 1: //SetupAction_FollowSpline
				ATFFollowSpline = tick;
				if (tick != null) ATFSFollowSpline = null;
				if (tick != null) ATFPFollowSpline = null;
				break;
			case 2: //SetupAction_StartDialog
				ATFStartDialog = tick;
				if (tick != null) ATFSStartDialog = null;
				if (tick != null) ATFPStartDialog = null;
				break;
			case 3: //SetupAction_LookAtTarget
				ATFLookAtTarget = tick;
				if (tick != null) ATFSLookAtTarget = null;
				if (tick != null) ATFPLookAtTarget = null;
				break;
			case 6: //SetupAction_EndScene
				ATFEndScene = tick;
				if (tick != null) ATFSEndScene = null;
				if (tick != null) ATFPEndScene = null;
				break;
			case 11: //SetupAction_TransitionCamera
				ATFTransitionCamera = tick;
				if (tick != null) ATFSTransitionCamera = null;
				if (tick != null) ATFPTransitionCamera = null;
				break;
			default:
				Behave.Runtime.Resources.LogError("Unable to register tick forward for ID " + id + " - IsAction: " + BLRealTimeCinemasLibrary.IsAction(id) + ", IsDecorator: " + BLRealTimeCinemasLibrary.IsDecorator(id) + ".");
				break;
		}
	}
	
	/// <summary>
	/// Full-form reset: a non-null value clears the short and property reset forms, and unknown IDs
	/// are logged and ignored.
	/// </summary>
	public override void SetResetForward (int id, ResetForward reset) {
		switch (id) {
			case 1: //SetupAction_FollowSpline
				ARFFollowSpline = reset;
				if (reset != null) ARFSFollowSpline = null;
				if (reset != null) ARFPFollowSpline = null;
				break;
			case 2: //SetupAction_StartDialog
				ARFStartDialog = reset;
				if (reset != null) ARFSStartDialog = null;
				if (reset != null) ARFPStartDialog = null;
				break;
			case 3: //SetupAction_LookAtTarget
				ARFLookAtTarget = reset;
				if (reset != null) ARFSLookAtTarget = null;
				if (reset != null) ARFPLookAtTarget = null;
				break;
			case 6: //SetupAction_EndScene
				ARFEndScene = reset;
				if (reset != null) ARFSEndScene = null;
				if (reset != null) ARFPEndScene = null;
				break;
			case 11: //SetupAction_TransitionCamera
				ARFTransitionCamera = reset;
				if (reset != null) ARFSTransitionCamera = null;
				if (reset != null) ARFPTransitionCamera = null;
				break;
			default:
				Behave.Runtime.Resources.LogError("Unable to register reset forward for ID " + id + " - IsAction: " + BLRealTimeCinemasLibrary.IsAction(id) + ", IsDecorator: " + BLRealTimeCinemasLibrary.IsDecorator(id) + ".");
				break;
		}
	}
	
	/// <summary>
	/// Short-form init: a non-null value clears the full form, so the most recently stored non-null
	/// form wins whichever overload stored it.
	/// </summary>
	public override void SetInitForward (int id, TickForwardShort init) {
		switch (id) {
			case 1: //SetupAction_FollowSpline
				AIFSFollowSpline = init;
				if (init != null) AIFFollowSpline = null;
				break;
			case 2: //SetupAction_StartDialog
				AIFSStartDialog = init;
				if (init != null) AIFStartDialog = null;
				break;
			case 3: //SetupAction_LookAtTarget
				AIFSLookAtTarget = init;
				if (init != null) AIFLookAtTarget = null;
				break;
			case 6: //SetupAction_EndScene
				AIFSEndScene = init;
				if (init != null) AIFEndScene = null;
				break;
			case 11: //SetupAction_TransitionCamera
				AIFSTransitionCamera = init;
				if (init != null) AIFTransitionCamera = null;
				break;
			default:
				Behave.Runtime.Resources.LogError("Unable to register init forward for ID " + id + " - IsAction: " + BLRealTimeCinemasLibrary.IsAction(id) + ", IsDecorator: " + BLRealTimeCinemasLibrary.IsDecorator(id) + ".");
				break;
		}
	}
	
	/// <summary>
	/// Short-form tick: a non-null value clears the full and property forms.
	/// </summary>
	public override void SetTickForward (int id, TickForwardShort tick) {
		switch (id) {
			case 1: //SetupAction_FollowSpline
				ATFSFollowSpline = tick;
				if (tick != null) ATFFollowSpline = null;
				if (tick != null) ATFPFollowSpline = null;
				break;
			case 2: //SetupAction_StartDialog
				ATFSStartDialog = tick;
				if (tick != null) ATFStartDialog = null;
				if (tick != null) ATFPStartDialog = null;
				break;
			case 3: //SetupAction_LookAtTarget
				ATFSLookAtTarget = tick;
				if (tick != null) ATFLookAtTarget = null;
				if (tick != null) ATFPLookAtTarget = null;
				break;
			case 6: //SetupAction_EndScene
				ATFSEndScene = tick;
				if (tick != null) ATFEndScene = null;
				if (tick != null) ATFPEndScene = null;
				break;
			case 11: //SetupAction_TransitionCamera
				ATFSTransitionCamera = tick;
				if (tick != null) ATFTransitionCamera = null;
				if (tick != null) ATFPTransitionCamera = null;
				break;
			default:
				Behave.Runtime.Resources.LogError("Unable to register tick forward for ID " + id + " - IsAction: " + BLRealTimeCinemasLibrary.IsAction(id) + ", IsDecorator: " + BLRealTimeCinemasLibrary.IsDecorator(id) + ".");
				break;
		}
	}
	
	/// <summary>
	/// Short-form reset: a non-null value clears the full and property forms.
	/// </summary>
	public override void SetResetForward (int id, ResetForwardShort reset) {
		switch (id) {
			case 1: //SetupAction_FollowSpline
				ARFSFollowSpline = reset;
				if (reset != null) ARFFollowSpline = null;
				if (reset != null) ARFPFollowSpline = null;
				break;
			case 2: //SetupAction_StartDialog
				ARFSStartDialog = reset;
				if (reset != null) ARFStartDialog = null;
				if (reset != null) ARFPStartDialog = null;
				break;
			case 3: //SetupAction_LookAtTarget
				ARFSLookAtTarget = reset;
				if (reset != null) ARFLookAtTarget = null;
				if (reset != null) ARFPLookAtTarget = null;
				break;
			case 6: //SetupAction_EndScene
				ARFSEndScene = reset;
				if (reset != null) ARFEndScene = null;
				if (reset != null) ARFPEndScene = null;
				break;
			case 11: //SetupAction_TransitionCamera
				ARFSTransitionCamera = reset;
				if (reset != null) ARFTransitionCamera = null;
				if (reset != null) ARFPTransitionCamera = null;
				break;
			default:
				Behave.Runtime.Resources.LogError("Unable to register reset forward for ID " + id + " - IsAction: " + BLRealTimeCinemasLibrary.IsAction(id) + ", IsDecorator: " + BLRealTimeCinemasLibrary.IsDecorator(id) + ".");
				break;
		}
	}
	
	/// <summary>
	/// Property-form tick, a parameterless delegate: a non-null value clears the full and short
	/// forms.
	/// </summary>
	public override void SetTickForward (int id, TickForwardProperty tick) {
		switch (id) {
			case 1: //SetupAction_FollowSpline
				ATFPFollowSpline = tick;
				if (tick != null) ATFFollowSpline = null;
				if (tick != null) ATFSFollowSpline = null;
				break;
			case 2: //SetupAction_StartDialog
				ATFPStartDialog = tick;
				if (tick != null) ATFStartDialog = null;
				if (tick != null) ATFSStartDialog = null;
				break;
			case 3: //SetupAction_LookAtTarget
				ATFPLookAtTarget = tick;
				if (tick != null) ATFLookAtTarget = null;
				if (tick != null) ATFSLookAtTarget = null;
				break;
			case 6: //SetupAction_EndScene
				ATFPEndScene = tick;
				if (tick != null) ATFEndScene = null;
				if (tick != null) ATFSEndScene = null;
				break;
			case 11: //SetupAction_TransitionCamera
				ATFPTransitionCamera = tick;
				if (tick != null) ATFTransitionCamera = null;
				if (tick != null) ATFSTransitionCamera = null;
				break;
			default:
				Behave.Runtime.Resources.LogError("Unable to register tick forward for ID " + id + " - IsAction: " + BLRealTimeCinemasLibrary.IsAction(id) + ", IsDecorator: " + BLRealTimeCinemasLibrary.IsDecorator(id) + ".");
				break;
		}
	}
	
	/// <summary>
	/// Property-form reset, which ResetAgent calls with BehaveResult.Success: a non-null value
	/// clears the full and short forms.
	/// </summary>
	public override void SetResetForward (int id, ResetForwardProperty reset) {
		switch (id) {
			case 1: //SetupAction_FollowSpline
				ARFPFollowSpline = reset;
				if (reset != null) ARFFollowSpline = null;
				if (reset != null) ARFSFollowSpline = null;
				break;
			case 2: //SetupAction_StartDialog
				ARFPStartDialog = reset;
				if (reset != null) ARFStartDialog = null;
				if (reset != null) ARFSStartDialog = null;
				break;
			case 3: //SetupAction_LookAtTarget
				ARFPLookAtTarget = reset;
				if (reset != null) ARFLookAtTarget = null;
				if (reset != null) ARFSLookAtTarget = null;
				break;
			case 6: //SetupAction_EndScene
				ARFPEndScene = reset;
				if (reset != null) ARFEndScene = null;
				if (reset != null) ARFSEndScene = null;
				break;
			case 11: //SetupAction_TransitionCamera
				ARFPTransitionCamera = reset;
				if (reset != null) ARFTransitionCamera = null;
				if (reset != null) ARFSTransitionCamera = null;
				break;
			default:
				Behave.Runtime.Resources.LogError("Unable to register reset forward for ID " + id + " - IsAction: " + BLRealTimeCinemasLibrary.IsAction(id) + ", IsDecorator: " + BLRealTimeCinemasLibrary.IsDecorator(id) + ".");
				break;
		}
	}
	
	/// <summary>
	/// Wires a target object's public instance members in as forwards, one block per action, each
	/// registering under that action's ID. For each phase the lookup prefers a method taking (Tree,
	/// string, float, IAgent, object), then one taking only a Tree. For tick and reset it finally
	/// tries the getter or setter of a BehaveResult property named after the action. A method with
	/// the wrong return type counts as absent. A null target registers nothing. A phase with no
	/// match is left untouched rather than cleared, so a forward set earlier for it remains.
	/// </summary>
	public override void ReflectForwards (object target) {
		if (target != null) {
			var type = target.GetType();
			{
				System.Reflection.MethodInfo init = null;
				System.Reflection.MethodInfo tick = null;
				System.Reflection.MethodInfo reset = null;
				bool initShort = false;
				bool tickShort = false;
				bool resetShort = false;
				bool tickProperty = false;
				bool resetProperty = false;
				// Full-signature lookups for FollowSpline. The name must match exactly, and the
				// parameters must be Tree, string, float, IAgent and object in that order.
				init = type.GetMethod("InitFollowSplineAction", System.Reflection.BindingFlags.InvokeMethod | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance, null, new System.Type[] { typeof(Tree), typeof(string), typeof(float), typeof(IAgent), typeof(object) }, null);
				// Init and tick must return BehaveResult and reset must return void. A method with
				// the right name and parameters but another return type is discarded here, which
				// lets the short-form lookup below try again.
				if (init != null && init.ReturnType != typeof(BehaveResult)) init = null;
				tick = type.GetMethod("TickFollowSplineAction", System.Reflection.BindingFlags.InvokeMethod | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance, null, new System.Type[] { typeof(Tree), typeof(string), typeof(float), typeof(IAgent), typeof(object) }, null);
				if (tick != null && tick.ReturnType != typeof(BehaveResult)) tick = null;
				reset = type.GetMethod("ResetFollowSplineAction", System.Reflection.BindingFlags.InvokeMethod | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance, null, new System.Type[] { typeof(Tree), typeof(string), typeof(float), typeof(IAgent), typeof(object) }, null);
				if (reset != null && reset.ReturnType != typeof(void)) reset = null;
				// Short-form fallback, tried only for phases still empty. initShort and its
				// sibling flags record that the method found takes just a Tree, and that decides
				// the delegate type at registration.
				if (init == null) {
					init = type.GetMethod("InitFollowSplineAction", System.Reflection.BindingFlags.InvokeMethod | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance, null, new System.Type[] { typeof(Tree) }, null);
					if (init != null && init.ReturnType != typeof(BehaveResult)) init = null;
					initShort = init != null;
				}
				if (tick == null) {
					tick = type.GetMethod("TickFollowSplineAction", System.Reflection.BindingFlags.InvokeMethod | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance, null, new System.Type[] { typeof(Tree) }, null);
					if (tick != null && tick.ReturnType != typeof(BehaveResult)) tick = null;
					tickShort = tick != null;
				}
				if (reset == null) {
					reset = type.GetMethod("ResetFollowSplineAction", System.Reflection.BindingFlags.InvokeMethod | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance, null, new System.Type[] { typeof(Tree) }, null);
					if (reset != null && reset.ReturnType != typeof(void)) reset = null;
					resetShort = reset != null;
				}
				// The property must be public, of type BehaveResult and not indexed, and it fills
				// tick or reset only when no method was found for that phase. If it has no public
				// getter or setter, GetGetMethod or GetSetMethod returns null and that phase stays
				// unregistered.
				var property = type.GetProperty("FollowSplineAction", System.Reflection.BindingFlags.InvokeMethod | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance, null, typeof(BehaveResult), new System.Type[] { }, null);
				if (property != null) {
					if (tick == null) {
						tick = property.GetGetMethod();
						tickProperty = true;
					}
					if (reset == null) {
						reset = property.GetSetMethod();
						resetProperty = true;
					}
				}
				// Registers under ID 1. For example, a target with TickFollowSplineAction(Tree)
				// and a FollowSplineAction property but no reset method gets a short tick forward;
				// the property's setter becomes the reset forward and its getter goes unused.
				if (init != null) {
					if (initShort) {
						SetInitForward(1, (TickForwardShort) System.Delegate.CreateDelegate(typeof(TickForwardShort), target, init));
					} else {
						SetInitForward(1, (TickForward) System.Delegate.CreateDelegate(typeof(TickForward), target, init));
					}
				}
				// tickProperty is set only when no method was found, so it is tested first.
				// CreateDelegate throws if the method does not fit the chosen delegate type.
				if (tick != null) {
					if (tickProperty) {
						SetTickForward(1, (TickForwardProperty) System.Delegate.CreateDelegate(typeof(TickForwardProperty), target, tick));
					} else if (tickShort) {
						SetTickForward(1, (TickForwardShort) System.Delegate.CreateDelegate(typeof(TickForwardShort), target, tick));
					} else {
						SetTickForward(1, (TickForward) System.Delegate.CreateDelegate(typeof(TickForward), target, tick));
					}
				}
				// Same order for reset: property setter, then short method, then full method.
				if (reset != null) {
					if (resetProperty) {
						SetResetForward(1, (ResetForwardProperty) System.Delegate.CreateDelegate(typeof(ResetForwardProperty), target, reset));
					} else if (resetShort) {
						SetResetForward(1, (ResetForwardShort) System.Delegate.CreateDelegate(typeof(ResetForwardShort), target, reset));
					} else {
						SetResetForward(1, (ResetForward) System.Delegate.CreateDelegate(typeof(ResetForward), target, reset));
					}
				}
			}
			
			{
				System.Reflection.MethodInfo init = null;
				System.Reflection.MethodInfo tick = null;
				System.Reflection.MethodInfo reset = null;
				bool initShort = false;
				bool tickShort = false;
				bool resetShort = false;
				bool tickProperty = false;
				bool resetProperty = false;
				// Same lookups as the FollowSpline block, for StartDialog, registering under ID 2.
				init = type.GetMethod("InitStartDialogAction", System.Reflection.BindingFlags.InvokeMethod | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance, null, new System.Type[] { typeof(Tree), typeof(string), typeof(float), typeof(IAgent), typeof(object) }, null);
				if (init != null && init.ReturnType != typeof(BehaveResult)) init = null;
				tick = type.GetMethod("TickStartDialogAction", System.Reflection.BindingFlags.InvokeMethod | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance, null, new System.Type[] { typeof(Tree), typeof(string), typeof(float), typeof(IAgent), typeof(object) }, null);
				if (tick != null && tick.ReturnType != typeof(BehaveResult)) tick = null;
				reset = type.GetMethod("ResetStartDialogAction", System.Reflection.BindingFlags.InvokeMethod | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance, null, new System.Type[] { typeof(Tree), typeof(string), typeof(float), typeof(IAgent), typeof(object) }, null);
				if (reset != null && reset.ReturnType != typeof(void)) reset = null;
				if (init == null) {
					init = type.GetMethod("InitStartDialogAction", System.Reflection.BindingFlags.InvokeMethod | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance, null, new System.Type[] { typeof(Tree) }, null);
					if (init != null && init.ReturnType != typeof(BehaveResult)) init = null;
					initShort = init != null;
				}
				if (tick == null) {
					tick = type.GetMethod("TickStartDialogAction", System.Reflection.BindingFlags.InvokeMethod | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance, null, new System.Type[] { typeof(Tree) }, null);
					if (tick != null && tick.ReturnType != typeof(BehaveResult)) tick = null;
					tickShort = tick != null;
				}
				if (reset == null) {
					reset = type.GetMethod("ResetStartDialogAction", System.Reflection.BindingFlags.InvokeMethod | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance, null, new System.Type[] { typeof(Tree) }, null);
					if (reset != null && reset.ReturnType != typeof(void)) reset = null;
					resetShort = reset != null;
				}
				var property = type.GetProperty("StartDialogAction", System.Reflection.BindingFlags.InvokeMethod | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance, null, typeof(BehaveResult), new System.Type[] { }, null);
				if (property != null) {
					if (tick == null) {
						tick = property.GetGetMethod();
						tickProperty = true;
					}
					if (reset == null) {
						reset = property.GetSetMethod();
						resetProperty = true;
					}
				}
				if (init != null) {
					if (initShort) {
						SetInitForward(2, (TickForwardShort) System.Delegate.CreateDelegate(typeof(TickForwardShort), target, init));
					} else {
						SetInitForward(2, (TickForward) System.Delegate.CreateDelegate(typeof(TickForward), target, init));
					}
				}
				if (tick != null) {
					if (tickProperty) {
						SetTickForward(2, (TickForwardProperty) System.Delegate.CreateDelegate(typeof(TickForwardProperty), target, tick));
					} else if (tickShort) {
						SetTickForward(2, (TickForwardShort) System.Delegate.CreateDelegate(typeof(TickForwardShort), target, tick));
					} else {
						SetTickForward(2, (TickForward) System.Delegate.CreateDelegate(typeof(TickForward), target, tick));
					}
				}
				if (reset != null) {
					if (resetProperty) {
						SetResetForward(2, (ResetForwardProperty) System.Delegate.CreateDelegate(typeof(ResetForwardProperty), target, reset));
					} else if (resetShort) {
						SetResetForward(2, (ResetForwardShort) System.Delegate.CreateDelegate(typeof(ResetForwardShort), target, reset));
					} else {
						SetResetForward(2, (ResetForward) System.Delegate.CreateDelegate(typeof(ResetForward), target, reset));
					}
				}
			}
			
			{
				System.Reflection.MethodInfo init = null;
				System.Reflection.MethodInfo tick = null;
				System.Reflection.MethodInfo reset = null;
				bool initShort = false;
				bool tickShort = false;
				bool resetShort = false;
				bool tickProperty = false;
				bool resetProperty = false;
				// LookAtTarget lookups, registered under ID 3. The one set of forwards found here
				// serves both sequence steps that tick this action.
				init = type.GetMethod("InitLookAtTargetAction", System.Reflection.BindingFlags.InvokeMethod | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance, null, new System.Type[] { typeof(Tree), typeof(string), typeof(float), typeof(IAgent), typeof(object) }, null);
				if (init != null && init.ReturnType != typeof(BehaveResult)) init = null;
				tick = type.GetMethod("TickLookAtTargetAction", System.Reflection.BindingFlags.InvokeMethod | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance, null, new System.Type[] { typeof(Tree), typeof(string), typeof(float), typeof(IAgent), typeof(object) }, null);
				if (tick != null && tick.ReturnType != typeof(BehaveResult)) tick = null;
				reset = type.GetMethod("ResetLookAtTargetAction", System.Reflection.BindingFlags.InvokeMethod | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance, null, new System.Type[] { typeof(Tree), typeof(string), typeof(float), typeof(IAgent), typeof(object) }, null);
				if (reset != null && reset.ReturnType != typeof(void)) reset = null;
				if (init == null) {
					init = type.GetMethod("InitLookAtTargetAction", System.Reflection.BindingFlags.InvokeMethod | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance, null, new System.Type[] { typeof(Tree) }, null);
					if (init != null && init.ReturnType != typeof(BehaveResult)) init = null;
					initShort = init != null;
				}
				if (tick == null) {
					tick = type.GetMethod("TickLookAtTargetAction", System.Reflection.BindingFlags.InvokeMethod | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance, null, new System.Type[] { typeof(Tree) }, null);
					if (tick != null && tick.ReturnType != typeof(BehaveResult)) tick = null;
					tickShort = tick != null;
				}
				if (reset == null) {
					reset = type.GetMethod("ResetLookAtTargetAction", System.Reflection.BindingFlags.InvokeMethod | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance, null, new System.Type[] { typeof(Tree) }, null);
					if (reset != null && reset.ReturnType != typeof(void)) reset = null;
					resetShort = reset != null;
				}
				var property = type.GetProperty("LookAtTargetAction", System.Reflection.BindingFlags.InvokeMethod | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance, null, typeof(BehaveResult), new System.Type[] { }, null);
				if (property != null) {
					if (tick == null) {
						tick = property.GetGetMethod();
						tickProperty = true;
					}
					if (reset == null) {
						reset = property.GetSetMethod();
						resetProperty = true;
					}
				}
				if (init != null) {
					if (initShort) {
						SetInitForward(3, (TickForwardShort) System.Delegate.CreateDelegate(typeof(TickForwardShort), target, init));
					} else {
						SetInitForward(3, (TickForward) System.Delegate.CreateDelegate(typeof(TickForward), target, init));
					}
				}
				if (tick != null) {
					if (tickProperty) {
						SetTickForward(3, (TickForwardProperty) System.Delegate.CreateDelegate(typeof(TickForwardProperty), target, tick));
					} else if (tickShort) {
						SetTickForward(3, (TickForwardShort) System.Delegate.CreateDelegate(typeof(TickForwardShort), target, tick));
					} else {
						SetTickForward(3, (TickForward) System.Delegate.CreateDelegate(typeof(TickForward), target, tick));
					}
				}
				if (reset != null) {
					if (resetProperty) {
						SetResetForward(3, (ResetForwardProperty) System.Delegate.CreateDelegate(typeof(ResetForwardProperty), target, reset));
					} else if (resetShort) {
						SetResetForward(3, (ResetForwardShort) System.Delegate.CreateDelegate(typeof(ResetForwardShort), target, reset));
					} else {
						SetResetForward(3, (ResetForward) System.Delegate.CreateDelegate(typeof(ResetForward), target, reset));
					}
				}
			}
			
			{
				System.Reflection.MethodInfo init = null;
				System.Reflection.MethodInfo tick = null;
				System.Reflection.MethodInfo reset = null;
				bool initShort = false;
				bool tickShort = false;
				bool resetShort = false;
				bool tickProperty = false;
				bool resetProperty = false;
				// EndScene lookups, registered under ID 6.
				init = type.GetMethod("InitEndSceneAction", System.Reflection.BindingFlags.InvokeMethod | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance, null, new System.Type[] { typeof(Tree), typeof(string), typeof(float), typeof(IAgent), typeof(object) }, null);
				if (init != null && init.ReturnType != typeof(BehaveResult)) init = null;
				tick = type.GetMethod("TickEndSceneAction", System.Reflection.BindingFlags.InvokeMethod | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance, null, new System.Type[] { typeof(Tree), typeof(string), typeof(float), typeof(IAgent), typeof(object) }, null);
				if (tick != null && tick.ReturnType != typeof(BehaveResult)) tick = null;
				reset = type.GetMethod("ResetEndSceneAction", System.Reflection.BindingFlags.InvokeMethod | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance, null, new System.Type[] { typeof(Tree), typeof(string), typeof(float), typeof(IAgent), typeof(object) }, null);
				if (reset != null && reset.ReturnType != typeof(void)) reset = null;
				if (init == null) {
					init = type.GetMethod("InitEndSceneAction", System.Reflection.BindingFlags.InvokeMethod | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance, null, new System.Type[] { typeof(Tree) }, null);
					if (init != null && init.ReturnType != typeof(BehaveResult)) init = null;
					initShort = init != null;
				}
				if (tick == null) {
					tick = type.GetMethod("TickEndSceneAction", System.Reflection.BindingFlags.InvokeMethod | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance, null, new System.Type[] { typeof(Tree) }, null);
					if (tick != null && tick.ReturnType != typeof(BehaveResult)) tick = null;
					tickShort = tick != null;
				}
				if (reset == null) {
					reset = type.GetMethod("ResetEndSceneAction", System.Reflection.BindingFlags.InvokeMethod | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance, null, new System.Type[] { typeof(Tree) }, null);
					if (reset != null && reset.ReturnType != typeof(void)) reset = null;
					resetShort = reset != null;
				}
				var property = type.GetProperty("EndSceneAction", System.Reflection.BindingFlags.InvokeMethod | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance, null, typeof(BehaveResult), new System.Type[] { }, null);
				if (property != null) {
					if (tick == null) {
						tick = property.GetGetMethod();
						tickProperty = true;
					}
					if (reset == null) {
						reset = property.GetSetMethod();
						resetProperty = true;
					}
				}
				if (init != null) {
					if (initShort) {
						SetInitForward(6, (TickForwardShort) System.Delegate.CreateDelegate(typeof(TickForwardShort), target, init));
					} else {
						SetInitForward(6, (TickForward) System.Delegate.CreateDelegate(typeof(TickForward), target, init));
					}
				}
				if (tick != null) {
					if (tickProperty) {
						SetTickForward(6, (TickForwardProperty) System.Delegate.CreateDelegate(typeof(TickForwardProperty), target, tick));
					} else if (tickShort) {
						SetTickForward(6, (TickForwardShort) System.Delegate.CreateDelegate(typeof(TickForwardShort), target, tick));
					} else {
						SetTickForward(6, (TickForward) System.Delegate.CreateDelegate(typeof(TickForward), target, tick));
					}
				}
				if (reset != null) {
					if (resetProperty) {
						SetResetForward(6, (ResetForwardProperty) System.Delegate.CreateDelegate(typeof(ResetForwardProperty), target, reset));
					} else if (resetShort) {
						SetResetForward(6, (ResetForwardShort) System.Delegate.CreateDelegate(typeof(ResetForwardShort), target, reset));
					} else {
						SetResetForward(6, (ResetForward) System.Delegate.CreateDelegate(typeof(ResetForward), target, reset));
					}
				}
			}
			
			{
				System.Reflection.MethodInfo init = null;
				System.Reflection.MethodInfo tick = null;
				System.Reflection.MethodInfo reset = null;
				bool initShort = false;
				bool tickShort = false;
				bool resetShort = false;
				bool tickProperty = false;
				bool resetProperty = false;
				// TransitionCamera lookups, registered under ID 11.
				init = type.GetMethod("InitTransitionCameraAction", System.Reflection.BindingFlags.InvokeMethod | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance, null, new System.Type[] { typeof(Tree), typeof(string), typeof(float), typeof(IAgent), typeof(object) }, null);
				if (init != null && init.ReturnType != typeof(BehaveResult)) init = null;
				tick = type.GetMethod("TickTransitionCameraAction", System.Reflection.BindingFlags.InvokeMethod | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance, null, new System.Type[] { typeof(Tree), typeof(string), typeof(float), typeof(IAgent), typeof(object) }, null);
				if (tick != null && tick.ReturnType != typeof(BehaveResult)) tick = null;
				reset = type.GetMethod("ResetTransitionCameraAction", System.Reflection.BindingFlags.InvokeMethod | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance, null, new System.Type[] { typeof(Tree), typeof(string), typeof(float), typeof(IAgent), typeof(object) }, null);
				if (reset != null && reset.ReturnType != typeof(void)) reset = null;
				if (init == null) {
					init = type.GetMethod("InitTransitionCameraAction", System.Reflection.BindingFlags.InvokeMethod | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance, null, new System.Type[] { typeof(Tree) }, null);
					if (init != null && init.ReturnType != typeof(BehaveResult)) init = null;
					initShort = init != null;
				}
				if (tick == null) {
					tick = type.GetMethod("TickTransitionCameraAction", System.Reflection.BindingFlags.InvokeMethod | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance, null, new System.Type[] { typeof(Tree) }, null);
					if (tick != null && tick.ReturnType != typeof(BehaveResult)) tick = null;
					tickShort = tick != null;
				}
				if (reset == null) {
					reset = type.GetMethod("ResetTransitionCameraAction", System.Reflection.BindingFlags.InvokeMethod | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance, null, new System.Type[] { typeof(Tree) }, null);
					if (reset != null && reset.ReturnType != typeof(void)) reset = null;
					resetShort = reset != null;
				}
				var property = type.GetProperty("TransitionCameraAction", System.Reflection.BindingFlags.InvokeMethod | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance, null, typeof(BehaveResult), new System.Type[] { }, null);
				if (property != null) {
					if (tick == null) {
						tick = property.GetGetMethod();
						tickProperty = true;
					}
					if (reset == null) {
						reset = property.GetSetMethod();
						resetProperty = true;
					}
				}
				if (init != null) {
					if (initShort) {
						SetInitForward(11, (TickForwardShort) System.Delegate.CreateDelegate(typeof(TickForwardShort), target, init));
					} else {
						SetInitForward(11, (TickForward) System.Delegate.CreateDelegate(typeof(TickForward), target, init));
					}
				}
				if (tick != null) {
					if (tickProperty) {
						SetTickForward(11, (TickForwardProperty) System.Delegate.CreateDelegate(typeof(TickForwardProperty), target, tick));
					} else if (tickShort) {
						SetTickForward(11, (TickForwardShort) System.Delegate.CreateDelegate(typeof(TickForwardShort), target, tick));
					} else {
						SetTickForward(11, (TickForward) System.Delegate.CreateDelegate(typeof(TickForward), target, tick));
					}
				}
				if (reset != null) {
					if (resetProperty) {
						SetResetForward(11, (ResetForwardProperty) System.Delegate.CreateDelegate(typeof(ResetForwardProperty), target, reset));
					} else if (resetShort) {
						SetResetForward(11, (ResetForwardShort) System.Delegate.CreateDelegate(typeof(ResetForwardShort), target, reset));
					} else {
						SetResetForward(11, (ResetForward) System.Delegate.CreateDelegate(typeof(ResetForward), target, reset));
					}
				}
			}
		}
	}
	
	/// <summary>
	/// Clears all forty forward slots. Until forwards are set again, every action in TickAgent and
	/// ResetAgent falls back to agent.Tick and agent.Reset.
	/// </summary>
	public override void ResetForwards () {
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
		AIFTransitionCamera = null;
		AIFSTransitionCamera = null;
		ATFTransitionCamera = null;
		ATFSTransitionCamera = null;
		ATFPTransitionCamera = null;
		ARFTransitionCamera = null;
		ARFSTransitionCamera = null;
		ARFPTransitionCamera = null;
	}
	
	/// <summary>
	/// Position of the current step in the six-step sequence, from 0 to 5. It is kept across ticks
	/// while a step is Running and set back to 0 by Reset0.
	/// </summary>
	int idx0 = 0;
	/// <summary>
	/// Sequence node that ticks only the step at idx0. A Success moves idx0 forward by one and
	/// returns Running, so the next step starts on the following tick and a full run takes at least
	/// six ticks; after the sixth Success, idx0 reaches 6, the sequence resets and reports Success.
	/// Any Failure resets the whole sequence and reports Failure. For example, if steps 0 to 2
	/// succeed on three ticks and step 3 fails on the fourth, that tick returns Failure with idx0
	/// back at 0.
	/// </summary>
	BehaveResult Tick0 (IAgent agent, Tree sender, object data) {
		BehaveResult result;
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
			// Positions 4 and 5 map to Tick6 and Tick5, so action 11 runs before action 6.
			case 4:
				result = Tick6(agent, sender, data);
				break;
			case 5:
				result = Tick5(agent, sender, data);
				break;
			// An idx0 outside 0 to 5 restarts the sequence and counts as Success.
			default:
				Reset0(agent, sender, data);
				return BehaveResult.Success;
		}
		switch (result) {
			case BehaveResult.Success:
				idx0++;
				if (idx0 >= 6) {
					Reset0(agent, sender, data);
					return BehaveResult.Success;
				}
				return BehaveResult.Running;
			case BehaveResult.Failure:
				Reset0(agent, sender, data);
				return BehaveResult.Failure;
			// Running, or any other result, keeps the current step in place for the next tick.
			default:
				return BehaveResult.Running;
		}
	}
	/// <summary>
	/// Restarts the sequence at position 0 and resets every step in sequence order, including steps
	/// that never ran. Each step restores its init flag and makes a ResetAgent call for its action.
	/// </summary>
	void Reset0 (IAgent agent, Tree sender, object data) {
		idx0 = 0;
		Reset1(agent, sender, data);
		Reset2(agent, sender, data);
		Reset3(agent, sender, data);
		Reset4(agent, sender, data);
		Reset6(agent, sender, data);
		Reset5(agent, sender, data);
	}
	/// <summary>
	/// First step: action 1 with string "0,0" and float 0. It calls TickAgent on the sender rather
	/// than on this tree, so when another tree drives this one, the sender's forwards handle the
	/// action.
	/// </summary>
	BehaveResult Tick1 (IAgent agent, Tree sender, object data) {
		var result = sender.TickAgent(agent, 1, init1, sender, "0,0", 0f, data);
		// Recorded after the call returns, through the sender's setter, which also updates the
		// sender's LastTicked.
		sender.LastTickedAction = 1;
		// init1 becomes false while the action is Running, so its init forward runs only on the
		// first tick, and it turns true again on Success or Failure. For example, results of
		// Running, Running, Success pass init values of true, false, false.
		init1 = result != BehaveResult.Running;
		// A finished step is reset straight away, calling ResetAgent with the same parameters
		// before Tick0 moves on or fails.
		if (result == BehaveResult.Success) {
			Reset1(agent, sender, data);
			return BehaveResult.Success;
		}
		if (result == BehaveResult.Failure) {
			Reset1(agent, sender, data);
			return BehaveResult.Failure;
		}
		return BehaveResult.Running;
	}
	/// <summary>
	/// The reset passes the same ID and parameters as the tick, so the reset forward sees the
	/// values the step was ticked with.
	/// </summary>
	void Reset1 (IAgent agent, Tree sender, object data) {
		init1 = true;
		sender.ResetAgent(agent, 1, sender, "0,0", 0f, data);
	}
	/// <summary>
	/// Second step: action 3 with string "0,1".
	/// </summary>
	BehaveResult Tick2 (IAgent agent, Tree sender, object data) {
		var result = sender.TickAgent(agent, 3, init2, sender, "0,1", 0f, data);
		sender.LastTickedAction = 3;
		init2 = result != BehaveResult.Running;
		if (result == BehaveResult.Success) {
			Reset2(agent, sender, data);
			return BehaveResult.Success;
		}
		if (result == BehaveResult.Failure) {
			Reset2(agent, sender, data);
			return BehaveResult.Failure;
		}
		return BehaveResult.Running;
	}
	void Reset2 (IAgent agent, Tree sender, object data) {
		init2 = true;
		sender.ResetAgent(agent, 3, sender, "0,1", 0f, data);
	}
	/// <summary>
	/// Third step: action 3 again, with string "1,0". Its init flag is separate from Tick2's, so
	/// the action's init forward runs again for this step.
	/// </summary>
	BehaveResult Tick3 (IAgent agent, Tree sender, object data) {
		var result = sender.TickAgent(agent, 3, init3, sender, "1,0", 0f, data);
		sender.LastTickedAction = 3;
		init3 = result != BehaveResult.Running;
		if (result == BehaveResult.Success) {
			Reset3(agent, sender, data);
			return BehaveResult.Success;
		}
		if (result == BehaveResult.Failure) {
			Reset3(agent, sender, data);
			return BehaveResult.Failure;
		}
		return BehaveResult.Running;
	}
	void Reset3 (IAgent agent, Tree sender, object data) {
		init3 = true;
		sender.ResetAgent(agent, 3, sender, "1,0", 0f, data);
	}
	/// <summary>
	/// Fourth step: action 2 with string "0,UP".
	/// </summary>
	BehaveResult Tick4 (IAgent agent, Tree sender, object data) {
		var result = sender.TickAgent(agent, 2, init4, sender, "0,UP", 0f, data);
		sender.LastTickedAction = 2;
		init4 = result != BehaveResult.Running;
		if (result == BehaveResult.Success) {
			Reset4(agent, sender, data);
			return BehaveResult.Success;
		}
		if (result == BehaveResult.Failure) {
			Reset4(agent, sender, data);
			return BehaveResult.Failure;
		}
		return BehaveResult.Running;
	}
	void Reset4 (IAgent agent, Tree sender, object data) {
		init4 = true;
		sender.ResetAgent(agent, 2, sender, "0,UP", 0f, data);
	}
	/// <summary>
	/// Despite its number, this is the last step in sequence order, reached at idx0 5: action 6
	/// with an empty string and float 0.
	/// </summary>
	BehaveResult Tick5 (IAgent agent, Tree sender, object data) {
		var result = sender.TickAgent(agent, 6, init5, sender, string.Empty, 0f, data);
		sender.LastTickedAction = 6;
		init5 = result != BehaveResult.Running;
		if (result == BehaveResult.Success) {
			Reset5(agent, sender, data);
			return BehaveResult.Success;
		}
		if (result == BehaveResult.Failure) {
			Reset5(agent, sender, data);
			return BehaveResult.Failure;
		}
		return BehaveResult.Running;
	}
	void Reset5 (IAgent agent, Tree sender, object data) {
		init5 = true;
		sender.ResetAgent(agent, 6, sender, string.Empty, 0f, data);
	}
	/// <summary>
	/// Fifth step, reached at idx0 4: action 11 with string "0,2" and float 2, the only step that
	/// passes a non-zero float.
	/// </summary>
	BehaveResult Tick6 (IAgent agent, Tree sender, object data) {
		var result = sender.TickAgent(agent, 11, init6, sender, "0,2", 2f, data);
		sender.LastTickedAction = 11;
		init6 = result != BehaveResult.Running;
		if (result == BehaveResult.Success) {
			Reset6(agent, sender, data);
			return BehaveResult.Success;
		}
		if (result == BehaveResult.Failure) {
			Reset6(agent, sender, data);
			return BehaveResult.Failure;
		}
		return BehaveResult.Running;
	}
	/// <summary>
	/// Resets with the same "0,2" and 2f the step was ticked with, so the reset forward receives
	/// matching parameters.
	/// </summary>
	void Reset6 (IAgent agent, Tree sender, object data) {
		init6 = true;
		sender.ResetAgent(agent, 11, sender, "0,2", 2f, data);
	}
}
