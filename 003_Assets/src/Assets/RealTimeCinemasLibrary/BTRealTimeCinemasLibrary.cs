/*
 * Runs a fixed six-step cinematic sequence as a behaviour tree and forwards each step to handler
 * methods on an agent object. Tick drives Tick0, which advances one child per call in the order
 * Tick6, Tick2, Tick3, Tick4, Tick1, Tick5, and each child calls the sender's TickAgent with an
 * action ID and fixed parameters. TickAgent sends that ID to whichever init, tick or reset
 * delegate is registered for it, and falls back to the agent's own Tick or Reset when none is.
 * Delegates come from the Set*Forward methods, which ReflectForwards calls after finding matching
 * methods or properties on the target by name.
 */
using System;
using System.Reflection;
using Behave.Runtime;

/// <summary>
/// Handles action IDs 1, 2, 3, 6 and 9; any other ID reaching the Set*Forward methods is logged as
/// a registration error rather than stored.
/// </summary>
public class BTRealTimeCinemasLibraryC0T19 : Tree {
	/// <summary>
	/// Reflection only sees public instance members, so static or non-public handler methods on the
	/// agent are never picked up.
	/// </summary>
	private const BindingFlags ForwardBindingFlags = BindingFlags.Instance | BindingFlags.Public | BindingFlags.InvokeMethod;
	/// <summary>
	/// Parameter list a full-form handler must match exactly: sender tree, string parameter, float
	/// parameter, agent and data.
	/// </summary>
	private static readonly Type[] FullForwardParameters = new Type[] { typeof(Tree), typeof(string), typeof(float), typeof(IAgent), typeof(object) };
	/// <summary>
	/// Parameter list of the short form, which receives only the sender tree.
	/// </summary>
	private static readonly Type[] ShortForwardParameters = new Type[] { typeof(Tree) };

	/// <summary>
	/// Set from Behave.Runtime.Resources.Time at the start of each Tick call.
	/// </summary>
	private float lastTickTime;
	/// <summary>
	/// Holds whichever of LastTickedAction or LastTickedDecorator was assigned most recently.
	/// </summary>
	private int lastTicked;
	/// <summary>
	/// Last init flag passed to TickAgent; it keeps that value after the call returns.
	/// </summary>
	private bool m_Init;

	/// <summary>
	/// Each action has eight delegate slots: two for init, three for tick and three for reset. A
	/// non-null Set*Forward call clears the other slots in its group, so at most one per group is
	/// live.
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
	/// Index of the sequence child to tick next, 0 to 5; Reset0 puts it back to 0.
	/// </summary>
	private int idx0;

	/// <summary>
	/// Stays -1 throughout the shown code.
	/// </summary>
	private int activeComponent = -1;
	private int activeID = -1;
	private BLRealTimeCinemasLibrary.ContextType activeContext = BLRealTimeCinemasLibrary.ContextType.Unknown;
	private BLRealTimeCinemasLibrary.ActionType lastTickedAction = BLRealTimeCinemasLibrary.ActionType.Unknown;
	private BLRealTimeCinemasLibrary.DecoratorType lastTickedDecorator = BLRealTimeCinemasLibrary.DecoratorType.Unknown;
	/// <summary>
	/// One flag per sequence child. True means that child's next tick is its first, so TickAgent
	/// receives init = true and runs an init forward.
	/// </summary>
	private bool init1 = true;
	private bool init2 = true;
	private bool init3 = true;
	private bool init4 = true;
	private bool init5 = true;
	private bool init6 = true;

	/// <summary>
	/// Calls base.Init with the agent and, when reflectAgent is true, scans the agent for handlers.
	/// If reflectAgent is false, forwards must be registered through the Set*Forward methods, or
	/// every action falls through to the agent's Tick and Reset.
	/// </summary>
	internal BTRealTimeCinemasLibraryC0T19(Behave.Runtime.IAgent agent, bool reflectAgent) {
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
		
		Behave.Runtime.Resources.Log("AngryAnt Behave version 1.3 loading DeathEscapes...");
		base.Init(agent);
		if (reflectAgent) {
			ReflectForwards(agent);
		}
	}
	
	/// <summary>
	/// Same as the two-argument constructor with reflection turned on.
	/// </summary>
	internal BTRealTimeCinemasLibraryC0T19(Behave.Runtime.IAgent agent):this(agent, true) {}

	/// <summary>
	/// Does not call base.Init or register any forwards, so both must be done separately before
	/// ticking.
	/// </summary>
	internal BTRealTimeCinemasLibraryC0T19() {
		Behave.Runtime.Resources.Log("AngryAnt Behave version 1.3 loading DeathEscapes...");
	}

	public override int ActiveContext {
		get { return (int)activeContext; }
	}

	/// <summary>
	/// Fixed tick frequency of 5 reported to the runtime.
	/// </summary>
	public override float Frequency {
		get { return 5f; }
	}

	/// <summary>
	/// Only non-negative while TickAgent or ResetAgent is running a forward; both put it back to -1
	/// afterwards.
	/// </summary>
	public override int ActiveID {
		get { return activeID; }
	}

	public override int LastTicked {
		get { return lastTicked; }
	}

	public override int LastTickedAction {
		get { return (int)lastTickedAction; }
		// Also overwrites lastTicked, which this setter shares with LastTickedDecorator.
		set {
			lastTickedAction = (BLRealTimeCinemasLibrary.ActionType)value;
			lastTicked = (int)lastTickedAction;
		}
	}

	public override int LastTickedDecorator {
		get { return (int)lastTickedDecorator; }
		// Also overwrites lastTicked, so LastTicked reports whichever setter ran last.
		set {
			lastTickedDecorator = (BLRealTimeCinemasLibrary.DecoratorType)value;
			lastTicked = (int)lastTickedDecorator;
		}
	}

	public override float LastTickTime {
		get { return lastTickTime; }
	}

	public override string Name {
		get { return "Cinematics.DeathEscapes"; }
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

	public override object ActiveReferenceTree {
		get { return null; }
	}

	/// <summary>
	/// Copies the sender's context and records the tick time, then runs one step of the sequence. A
	/// finished result (anything but Running) triggers a full Reset only when this tree is its own
	/// sender, so a tree ticked on behalf of another leaves resetting to that caller.
	/// </summary>
	public override BehaveResult Tick(IAgent agent, Tree sender, object data) {
		activeContext = (BLRealTimeCinemasLibrary.ContextType)sender.ActiveContext;
		lastTickTime = Behave.Runtime.Resources.Time;
		BehaveResult result = Tick0(agent, sender, data);
		if (result != BehaveResult.Running && ReferenceEquals(sender, this)) {
			Reset(agent, sender, data);
		}
		return result;
	}

	/// <summary>
	/// Clears the reported action, decorator and context, then resets the sequence index and every
	/// child action through Reset0.
	/// </summary>
	public override void Reset(IAgent agent, Tree sender, object data) {
		lastTickedAction = BLRealTimeCinemasLibrary.ActionType.Unknown;
		lastTickedDecorator = BLRealTimeCinemasLibrary.DecoratorType.Unknown;
		activeContext = BLRealTimeCinemasLibrary.ContextType.Unknown;
		Reset0(agent, sender, data);
	}

	/// <summary>
	/// Publishes id and init through ActiveID and TickInit while a forward runs. For example, id 3
	/// with init true first calls the init forward for LookAtTarget and then its tick forward; an
	/// unknown id such as 4 goes straight to agent.Tick.
	/// </summary>
	public override BehaveResult TickAgent(IAgent agent, int id, bool init, Tree sender, string stringParameter, float floatParameter, object data) {
		activeID = id;
		m_Init = init;
		BehaveResult result;
		bool handled;
		switch (id) {
		case 1:
			handled = TickForwarded(AIFFollowSpline, AIFSFollowSpline, ATFFollowSpline, ATFSFollowSpline, ATFPFollowSpline, agent, init, sender, stringParameter, floatParameter, data, out result);
			break;
		case 2:
			handled = TickForwarded(AIFStartDialog, AIFSStartDialog, ATFStartDialog, ATFSStartDialog, ATFPStartDialog, agent, init, sender, stringParameter, floatParameter, data, out result);
			break;
		case 3:
			handled = TickForwarded(AIFLookAtTarget, AIFSLookAtTarget, ATFLookAtTarget, ATFSLookAtTarget, ATFPLookAtTarget, agent, init, sender, stringParameter, floatParameter, data, out result);
			break;
		case 6:
			handled = TickForwarded(AIFEndScene, AIFSEndScene, ATFEndScene, ATFSEndScene, ATFPEndScene, agent, init, sender, stringParameter, floatParameter, data, out result);
			break;
		case 9:
			handled = TickForwarded(AIFPlayAudio, AIFSPlayAudio, ATFPlayAudio, ATFSPlayAudio, ATFPPlayAudio, agent, init, sender, stringParameter, floatParameter, data, out result);
			break;
		default:
			handled = false;
			result = BehaveResult.Running;
			break;
		}
		// No forward was registered, or the id is unknown, so the agent's general Tick handles it
		// with the same sender and init flag.
		if (!handled) {
			result = agent.Tick(sender, init);
		}
		activeID = -1;
		return result;
	}

	/// <summary>
	/// Returns true when a tick-stage delegate produced the result, false when the caller must fall
	/// back. An init failure also returns true with Failure.
	/// </summary>
	private static bool TickForwarded(TickForward initForward, TickForwardShort initForwardShort, TickForward tickForward, TickForwardShort tickForwardShort, TickForwardProperty tickForwardProperty, IAgent agent, bool init, Tree sender, string stringParameter, float floatParameter, object data, out BehaveResult result) {
		// The full init form wins over the short one. Only a Failure from init stops the tick; any
		// other init result carries on to the tick delegate in the same call.
		if (init) {
			if (initForward != null) {
				if (initForward(sender, stringParameter, floatParameter, agent, data) == BehaveResult.Failure) {
					result = BehaveResult.Failure;
					return true;
				}
			} else if (initForwardShort != null && initForwardShort(sender) == BehaveResult.Failure) {
				result = BehaveResult.Failure;
				return true;
			}
		}
		// Tick delegates are tried in the order full, short, then property getter. The Set methods
		// normally leave only one of them set.
		if (tickForward != null) {
			result = tickForward(sender, stringParameter, floatParameter, agent, data);
			return true;
		}
		if (tickForwardShort != null) {
			result = tickForwardShort(sender);
			return true;
		}
		if (tickForwardProperty != null) {
			result = tickForwardProperty();
			return true;
		}
		result = BehaveResult.Running;
		return false;
	}

	/// <summary>
	/// Mirrors TickAgent for resets. It publishes the id while a forward runs and calls agent.Reset
	/// when no reset delegate exists for the id.
	/// </summary>
	public override void ResetAgent(IAgent agent, int id, Tree sender, string stringParameter, float floatParameter, object data) {
		activeID = id;
		bool handled;
		switch (id) {
		case 1:
			handled = ResetForwarded(ARFFollowSpline, ARFSFollowSpline, ARFPFollowSpline, agent, sender, stringParameter, floatParameter, data);
			break;
		case 2:
			handled = ResetForwarded(ARFStartDialog, ARFSStartDialog, ARFPStartDialog, agent, sender, stringParameter, floatParameter, data);
			break;
		case 3:
			handled = ResetForwarded(ARFLookAtTarget, ARFSLookAtTarget, ARFPLookAtTarget, agent, sender, stringParameter, floatParameter, data);
			break;
		case 6:
			handled = ResetForwarded(ARFEndScene, ARFSEndScene, ARFPEndScene, agent, sender, stringParameter, floatParameter, data);
			break;
		case 9:
			handled = ResetForwarded(ARFPlayAudio, ARFSPlayAudio, ARFPPlayAudio, agent, sender, stringParameter, floatParameter, data);
			break;
		default:
			handled = false;
			break;
		}
		if (!handled) {
			agent.Reset(sender);
		}
		activeID = -1;
	}

	/// <summary>
	/// Returns true if one reset delegate ran, tried in the order full, short, then property
	/// setter.
	/// </summary>
	private static bool ResetForwarded(ResetForward resetForward, ResetForwardShort resetForwardShort, ResetForwardProperty resetForwardProperty, IAgent agent, Tree sender, string stringParameter, float floatParameter, object data) {
		if (resetForward != null) {
			resetForward(sender, stringParameter, floatParameter, agent, data);
			return true;
		}
		if (resetForwardShort != null) {
			resetForwardShort(sender);
			return true;
		}
		if (resetForwardProperty != null) {
			// A property-based reset is run by assigning Success through the property's setter.
			resetForwardProperty(BehaveResult.Success);
			return true;
		}
		return false;
	}

	/// <summary>
	/// The log message also shows whether the library classes the id as an action or a decorator,
	/// to explain why no slot matched.
	/// </summary>
	private static void LogRegisterError(string kind, int id) {
		Behave.Runtime.Resources.LogError("Unable to register " + kind + " forward for ID " + id + " - IsAction: " + BLRealTimeCinemasLibrary.IsAction(id) + ", IsDecorator: " + BLRealTimeCinemasLibrary.IsDecorator(id) + ".");
	}

	/// <summary>
	/// Stores the full init delegate. A non-null value removes the short one; passing null clears
	/// only this slot and leaves a short init in place.
	/// </summary>
	public override void SetInitForward(int id, TickForward init) {
		switch (id) {
		case 1:
			AIFFollowSpline = init;
			if (init != null) { AIFSFollowSpline = null; }
			break;
		case 2:
			AIFStartDialog = init;
			if (init != null) { AIFSStartDialog = null; }
			break;
		case 3:
			AIFLookAtTarget = init;
			if (init != null) { AIFSLookAtTarget = null; }
			break;
		case 6:
			AIFEndScene = init;
			if (init != null) { AIFSEndScene = null; }
			break;
		case 9:
			AIFPlayAudio = init;
			if (init != null) { AIFSPlayAudio = null; }
			break;
		default:
			LogRegisterError("init", id);
			break;
		}
	}

	/// <summary>
	/// Stores the full tick delegate. A non-null value removes the short and property tick slots
	/// for the same action.
	/// </summary>
	public override void SetTickForward(int id, TickForward tick) {
		switch (id) {
		case 1:
			ATFFollowSpline = tick;
			if (tick != null) { ATFSFollowSpline = null; ATFPFollowSpline = null; }
			break;
		case 2:
			ATFStartDialog = tick;
			if (tick != null) { ATFSStartDialog = null; ATFPStartDialog = null; }
			break;
		case 3:
			ATFLookAtTarget = tick;
			if (tick != null) { ATFSLookAtTarget = null; ATFPLookAtTarget = null; }
			break;
		case 6:
			ATFEndScene = tick;
			if (tick != null) { ATFSEndScene = null; ATFPEndScene = null; }
			break;
		case 9:
			ATFPlayAudio = tick;
			if (tick != null) { ATFSPlayAudio = null; ATFPPlayAudio = null; }
			break;
		default:
			LogRegisterError("tick", id);
			break;
		}
	}

	/// <summary>
	/// Stores the full reset delegate. A non-null value removes the short and property reset slots
	/// for the same action.
	/// </summary>
	public override void SetResetForward(int id, ResetForward reset) {
		switch (id) {
		case 1:
			ARFFollowSpline = reset;
			if (reset != null) { ARFSFollowSpline = null; ARFPFollowSpline = null; }
			break;
		case 2:
			ARFStartDialog = reset;
			if (reset != null) { ARFSStartDialog = null; ARFPStartDialog = null; }
			break;
		case 3:
			ARFLookAtTarget = reset;
			if (reset != null) { ARFSLookAtTarget = null; ARFPLookAtTarget = null; }
			break;
		case 6:
			ARFEndScene = reset;
			if (reset != null) { ARFSEndScene = null; ARFPEndScene = null; }
			break;
		case 9:
			ARFPlayAudio = reset;
			if (reset != null) { ARFSPlayAudio = null; ARFPPlayAudio = null; }
			break;
		default:
			LogRegisterError("reset", id);
			break;
		}
	}

	/// <summary>
	/// Short-form counterpart of the full init setter. A non-null value removes the full init
	/// delegate.
	/// </summary>
	public override void SetInitForward(int id, TickForwardShort init) {
		switch (id) {
		case 1:
			AIFSFollowSpline = init;
			if (init != null) { AIFFollowSpline = null; }
			break;
		case 2:
			AIFSStartDialog = init;
			if (init != null) { AIFStartDialog = null; }
			break;
		case 3:
			AIFSLookAtTarget = init;
			if (init != null) { AIFLookAtTarget = null; }
			break;
		case 6:
			AIFSEndScene = init;
			if (init != null) { AIFEndScene = null; }
			break;
		case 9:
			AIFSPlayAudio = init;
			if (init != null) { AIFPlayAudio = null; }
			break;
		default:
			LogRegisterError("init", id);
			break;
		}
	}

	/// <summary>
	/// Stores the short tick delegate. A non-null value removes the full and property tick slots.
	/// </summary>
	public override void SetTickForward(int id, TickForwardShort tick) {
		switch (id) {
		case 1:
			ATFSFollowSpline = tick;
			if (tick != null) { ATFFollowSpline = null; ATFPFollowSpline = null; }
			break;
		case 2:
			ATFSStartDialog = tick;
			if (tick != null) { ATFStartDialog = null; ATFPStartDialog = null; }
			break;
		case 3:
			ATFSLookAtTarget = tick;
			if (tick != null) { ATFLookAtTarget = null; ATFPLookAtTarget = null; }
			break;
		case 6:
			ATFSEndScene = tick;
			if (tick != null) { ATFEndScene = null; ATFPEndScene = null; }
			break;
		case 9:
			ATFSPlayAudio = tick;
			if (tick != null) { ATFPlayAudio = null; ATFPPlayAudio = null; }
			break;
		default:
			LogRegisterError("tick", id);
			break;
		}
	}

	/// <summary>
	/// Stores the short reset delegate. A non-null value removes the full and property reset slots.
	/// </summary>
	public override void SetResetForward(int id, ResetForwardShort reset) {
		switch (id) {
		case 1:
			ARFSFollowSpline = reset;
			if (reset != null) { ARFFollowSpline = null; ARFPFollowSpline = null; }
			break;
		case 2:
			ARFSStartDialog = reset;
			if (reset != null) { ARFStartDialog = null; ARFPStartDialog = null; }
			break;
		case 3:
			ARFSLookAtTarget = reset;
			if (reset != null) { ARFLookAtTarget = null; ARFPLookAtTarget = null; }
			break;
		case 6:
			ARFSEndScene = reset;
			if (reset != null) { ARFEndScene = null; ARFPEndScene = null; }
			break;
		case 9:
			ARFSPlayAudio = reset;
			if (reset != null) { ARFPlayAudio = null; ARFPPlayAudio = null; }
			break;
		default:
			LogRegisterError("reset", id);
			break;
		}
	}

	/// <summary>
	/// Stores a property-getter tick. A non-null value removes the full and short tick slots.
	/// </summary>
	public override void SetTickForward(int id, TickForwardProperty tick) {
		switch (id) {
		case 1:
			ATFPFollowSpline = tick;
			if (tick != null) { ATFFollowSpline = null; ATFSFollowSpline = null; }
			break;
		case 2:
			ATFPStartDialog = tick;
			if (tick != null) { ATFStartDialog = null; ATFSStartDialog = null; }
			break;
		case 3:
			ATFPLookAtTarget = tick;
			if (tick != null) { ATFLookAtTarget = null; ATFSLookAtTarget = null; }
			break;
		case 6:
			ATFPEndScene = tick;
			if (tick != null) { ATFEndScene = null; ATFSEndScene = null; }
			break;
		case 9:
			ATFPPlayAudio = tick;
			if (tick != null) { ATFPlayAudio = null; ATFSPlayAudio = null; }
			break;
		default:
			LogRegisterError("tick", id);
			break;
		}
	}

	/// <summary>
	/// Stores a property-setter reset. A non-null value removes the full and short reset slots.
	/// </summary>
	public override void SetResetForward(int id, ResetForwardProperty reset) {
		switch (id) {
		case 1:
			ARFPFollowSpline = reset;
			if (reset != null) { ARFFollowSpline = null; ARFSFollowSpline = null; }
			break;
		case 2:
			ARFPStartDialog = reset;
			if (reset != null) { ARFStartDialog = null; ARFSStartDialog = null; }
			break;
		case 3:
			ARFPLookAtTarget = reset;
			if (reset != null) { ARFLookAtTarget = null; ARFSLookAtTarget = null; }
			break;
		case 6:
			ARFPEndScene = reset;
			if (reset != null) { ARFEndScene = null; ARFSEndScene = null; }
			break;
		case 9:
			ARFPPlayAudio = reset;
			if (reset != null) { ARFPlayAudio = null; ARFSPlayAudio = null; }
			break;
		default:
			LogRegisterError("reset", id);
			break;
		}
	}

	/// <summary>
	/// A null target does nothing. Otherwise each of the five actions is scanned on the target's
	/// runtime type, and only handlers that are found get registered, so existing slots for missing
	/// handlers are left alone.
	/// </summary>
	public override void ReflectForwards(object target) {
		if (target != null) {
			Type type = target.GetType();
			ReflectAction(target, type, 1, "FollowSpline");
			ReflectAction(target, type, 2, "StartDialog");
			ReflectAction(target, type, 3, "LookAtTarget");
			ReflectAction(target, type, 6, "EndScene");
			ReflectAction(target, type, 9, "PlayAudio");
		}
	}

	/// <summary>
	/// The parameter list must match exactly and the return type must equal returnType. A method
	/// with the right name but a different return type counts as not found.
	/// </summary>
	private static MethodInfo FindForwardMethod(Type type, string name, Type[] parameters, Type returnType) {
		MethodInfo method = type.GetMethod(name, ForwardBindingFlags, null, parameters, null);
		if (method == null || method.ReturnType != returnType) {
			return null;
		}
		return method;
	}

	/// <summary>
	/// Looks for Init/Tick/Reset + actionName + "Action" in full form, then in short form, then a
	/// BehaveResult property named actionName + "Action". For example, with actionName "EndScene"
	/// and only a public instance property EndSceneAction present, its getter becomes the tick
	/// forward and its setter the reset forward. Init is never taken from a property.
	/// </summary>
	private void ReflectAction(object target, Type type, int id, string actionName) {
		bool initShort = false;
		bool tickShort = false;
		bool resetShort = false;
		bool tickProperty = false;
		bool resetProperty = false;

		MethodInfo initMethod = FindForwardMethod(type, "Init" + actionName + "Action", FullForwardParameters, typeof(BehaveResult));
		MethodInfo tickMethod = FindForwardMethod(type, "Tick" + actionName + "Action", FullForwardParameters, typeof(BehaveResult));
		MethodInfo resetMethod = FindForwardMethod(type, "Reset" + actionName + "Action", FullForwardParameters, typeof(void));

		// Falls back to the short form only when no full-form method matched; the flag records
		// which delegate type to build.
		if (initMethod == null) {
			initMethod = FindForwardMethod(type, "Init" + actionName + "Action", ShortForwardParameters, typeof(BehaveResult));
			initShort = initMethod != null;
		}
		if (tickMethod == null) {
			tickMethod = FindForwardMethod(type, "Tick" + actionName + "Action", ShortForwardParameters, typeof(BehaveResult));
			tickShort = tickMethod != null;
		}
		if (resetMethod == null) {
			resetMethod = FindForwardMethod(type, "Reset" + actionName + "Action", ShortForwardParameters, typeof(void));
			resetShort = resetMethod != null;
		}

		// The property must be of type BehaveResult and have no index parameters. It is consulted
		// only for slots that no method filled.
		PropertyInfo property = type.GetProperty(actionName + "Action", ForwardBindingFlags, null, typeof(BehaveResult), new Type[0], null);
		if (property != null) {
			if (tickMethod == null) {
				// GetGetMethod returns only a public accessor. When there is none, tickMethod
				// stays null and nothing is registered for tick even though tickProperty is set.
				tickMethod = property.GetGetMethod();
				tickProperty = true;
			}
			if (resetMethod == null) {
				resetMethod = property.GetSetMethod();
				resetProperty = true;
			}
		}

		// Delegates are bound to the target instance, so the handlers run on that object. The
		// flags set above pick which Set*Forward overload receives each one.
		if (initMethod != null) {
			if (initShort) {
				SetInitForward(id, (TickForwardShort)Delegate.CreateDelegate(typeof(TickForwardShort), target, initMethod));
			} else {
				SetInitForward(id, (TickForward)Delegate.CreateDelegate(typeof(TickForward), target, initMethod));
			}
		}
		if (tickMethod != null) {
			if (tickProperty) {
				SetTickForward(id, (TickForwardProperty)Delegate.CreateDelegate(typeof(TickForwardProperty), target, tickMethod));
			} else if (tickShort) {
				SetTickForward(id, (TickForwardShort)Delegate.CreateDelegate(typeof(TickForwardShort), target, tickMethod));
			} else {
				SetTickForward(id, (TickForward)Delegate.CreateDelegate(typeof(TickForward), target, tickMethod));
			}
		}
		if (resetMethod != null) {
			if (resetProperty) {
				SetResetForward(id, (ResetForwardProperty)Delegate.CreateDelegate(typeof(ResetForwardProperty), target, resetMethod));
			} else if (resetShort) {
				SetResetForward(id, (ResetForwardShort)Delegate.CreateDelegate(typeof(ResetForwardShort), target, resetMethod));
			} else {
				SetResetForward(id, (ResetForward)Delegate.CreateDelegate(typeof(ResetForward), target, resetMethod));
			}
		}
	}

	/// <summary>
	/// Clears all 40 delegate slots (eight for each of the five actions), after which every action
	/// falls back to the agent's Tick and Reset.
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
	/// Runs a sequence that ticks exactly one child per call. A child's Success moves to the next
	/// child but still returns Running, so the six children finish on six or more separate ticks.
	/// </summary>
	private BehaveResult Tick0(IAgent agent, Tree sender, object data) {
		BehaveResult childResult;
		switch (idx0) {
		case 0:
			childResult = Tick6(agent, sender, data);
			break;
		case 1:
			childResult = Tick2(agent, sender, data);
			break;
		case 2:
			childResult = Tick3(agent, sender, data);
			break;
		case 3:
			childResult = Tick4(agent, sender, data);
			break;
		case 4:
			childResult = Tick1(agent, sender, data);
			break;
		case 5:
			childResult = Tick5(agent, sender, data);
			break;
		// An index outside 0 to 5 is treated as a finished sequence: everything is reset and
		// Success is returned.
		default:
			Reset0(agent, sender, data);
			return BehaveResult.Success;
		}
		switch (childResult) {
		// For example, when the child at index 5 (Tick5) succeeds, idx0 becomes 6, so the sequence
		// resets and reports Success. Success from earlier children only moves the index along.
		case BehaveResult.Success:
			idx0++;
			if (idx0 >= 6) {
				Reset0(agent, sender, data);
				return BehaveResult.Success;
			}
			return BehaveResult.Running;
		case BehaveResult.Failure:
			// Any child failure resets the whole sequence, so the next tick starts again from
			// Tick6.
			Reset0(agent, sender, data);
			return BehaveResult.Failure;
		default:
			return BehaveResult.Running;
		}
	}

	/// <summary>
	/// Resets every child in sequence order, including children that never ran, so each action's
	/// reset forward or agent.Reset is called once per child.
	/// </summary>
	private void Reset0(IAgent agent, Tree sender, object data) {
		idx0 = 0;
		Reset6(agent, sender, data);
		Reset2(agent, sender, data);
		Reset3(agent, sender, data);
		Reset4(agent, sender, data);
		Reset1(agent, sender, data);
		Reset5(agent, sender, data);
	}

	/// <summary>
	/// Dispatches through the sender's TickAgent rather than this tree's, so a parent tree that
	/// owns the forwards can handle the call. The init flag is updated in place for the child's
	/// next tick.
	/// </summary>
	private BehaveResult TickAction(IAgent agent, Tree sender, object data, int actionId, ref bool init, string stringParameter, float floatParameter) {
		BehaveResult result = sender.TickAgent(agent, actionId, init, sender, stringParameter, floatParameter, data);
		sender.LastTickedAction = actionId;
		// After Running the flag becomes false, so later ticks skip init. After Success or Failure
		// it is left true, and ResetAction sets it true as well.
		init = result != BehaveResult.Running;
		// A finished action is reset straight away, before its result goes back to Tick0.
		if (result == BehaveResult.Success || result == BehaveResult.Failure) {
			ResetAction(agent, sender, data, actionId, ref init, stringParameter, floatParameter);
			return result;
		}
		return BehaveResult.Running;
	}

	/// <summary>
	/// Sets the child's init flag back to true so its next tick runs init again, then resets the
	/// action through the sender.
	/// </summary>
	private void ResetAction(IAgent agent, Tree sender, object data, int actionId, ref bool init, string stringParameter, float floatParameter) {
		init = true;
		sender.ResetAgent(agent, actionId, sender, stringParameter, floatParameter, data);
	}

	/// <summary>
	/// Fifth step of the sequence: action 1 with string "1,1" and float 4.
	/// </summary>
	private BehaveResult Tick1(IAgent agent, Tree sender, object data) {
		return TickAction(agent, sender, data, 1, ref init1, "1,1", 4f);
	}

	private void Reset1(IAgent agent, Tree sender, object data) {
		ResetAction(agent, sender, data, 1, ref init1, "1,1", 4f);
	}

	/// <summary>
	/// Second step: action 3 with string "0,1". It keeps its own init flag apart from Tick3, which
	/// uses the same action.
	/// </summary>
	private BehaveResult Tick2(IAgent agent, Tree sender, object data) {
		return TickAction(agent, sender, data, 3, ref init2, "0,1", 0f);
	}

	private void Reset2(IAgent agent, Tree sender, object data) {
		ResetAction(agent, sender, data, 3, ref init2, "0,1", 0f);
	}

	/// <summary>
	/// Third step: action 3 again, with string "1,0" and its own init flag.
	/// </summary>
	private BehaveResult Tick3(IAgent agent, Tree sender, object data) {
		return TickAction(agent, sender, data, 3, ref init3, "1,0", 0f);
	}

	private void Reset3(IAgent agent, Tree sender, object data) {
		ResetAction(agent, sender, data, 3, ref init3, "1,0", 0f);
	}

	/// <summary>
	/// Fourth step: action 2 with string "0,UP".
	/// </summary>
	private BehaveResult Tick4(IAgent agent, Tree sender, object data) {
		return TickAction(agent, sender, data, 2, ref init4, "0,UP", 0f);
	}

	private void Reset4(IAgent agent, Tree sender, object data) {
		ResetAction(agent, sender, data, 2, ref init4, "0,UP", 0f);
	}

	/// <summary>
	/// Last step: action 6 with an empty string and float 0.
	/// </summary>
	private BehaveResult Tick5(IAgent agent, Tree sender, object data) {
		return TickAction(agent, sender, data, 6, ref init5, string.Empty, 0f);
	}

	private void Reset5(IAgent agent, Tree sender, object data) {
		ResetAction(agent, sender, data, 6, ref init5, string.Empty, 0f);
	}

	/// <summary>
	/// First step of the sequence: action 9 with string "0".
	/// </summary>
	private BehaveResult Tick6(IAgent agent, Tree sender, object data) {
		return TickAction(agent, sender, data, 9, ref init6, "0", 0f);
	}

	private void Reset6(IAgent agent, Tree sender, object data) {
		ResetAction(agent, sender, data, 9, ref init6, "0", 0f);
	}
}
