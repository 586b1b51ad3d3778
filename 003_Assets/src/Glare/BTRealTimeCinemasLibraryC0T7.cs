/*
 * Runs a two-step behaviour tree sequence for one agent: action ID 2 first, then action ID 6, each
 * ticked with its own fixed string and float parameters. Tick drives Tick0, which picks the
 * current step from idx0 and calls Tick1 or Tick2. Those two call back through the sender tree's
 * TickAgent and ResetAgent, so whichever tree is passed as sender decides how the actions run.
 * TickAgent and ResetAgent either invoke delegates registered for the action ID or fall back to
 * the agent's own Tick and Reset. Delegates come from the Set*Forward methods, which
 * ReflectForwards feeds by looking up members on a target object by name, and ResetForwards clears
 * them all.
 */
using System;
using Behave.Runtime;

/// <summary>
/// Only action IDs 2 and 6 have forward slots; any other ID is logged as an error when registering
/// and goes straight to the agent when ticked or reset.
/// </summary>
public class BTRealTimeCinemasLibraryC0T7 : Tree
{
	/// <summary>
	/// The field assignments here repeat the field initialisers. After base.Init, matching public
	/// members of the agent are bound as forwards when reflectAgent is true, and those forwards
	/// then take priority over the agent's plain Tick and Reset.
	/// </summary>
	internal BTRealTimeCinemasLibraryC0T7(IAgent agent, bool reflectAgent)
	{
		activeComponent = -1;
		activeID = -1;
		activeContext = BLRealTimeCinemasLibrary.ContextType.Unknown;
		lastTickedAction = BLRealTimeCinemasLibrary.ActionType.Unknown;
		lastTickedDecorator = BLRealTimeCinemasLibrary.DecoratorType.Unknown;
		init1 = true;
		init2 = true;
		Resources.Log("AngryAnt Behave version 1.3 loading FriendSheriff...");
		base.Init(agent);
		if (reflectAgent) ReflectForwards(agent);
	}
	
	/// <summary>
	/// Same as passing reflectAgent true, so the agent is always scanned for forwards.
	/// </summary>
	internal BTRealTimeCinemasLibraryC0T7(IAgent agent) : this(agent, true) {}
	
	/// <summary>
	/// Not changed anywhere in this class, so ActiveComponent keeps reporting -1.
	/// </summary>
	private int activeComponent = -1;
	
	/// <summary>
	/// Holds an action ID only while TickAgent or ResetAgent is dispatching it; every return path
	/// in both methods sets it back to -1.
	/// </summary>
	private int activeID = -1;
	
	private BLRealTimeCinemasLibrary.ContextType activeContext = BLRealTimeCinemasLibrary.ContextType.Unknown;
	
	/// <summary>
	/// Stamped from Resources.Time at the start of each Tick.
	/// </summary>
	private float lastTickTime;
	
	private BLRealTimeCinemasLibrary.ActionType lastTickedAction = BLRealTimeCinemasLibrary.ActionType.Unknown;
	
	private BLRealTimeCinemasLibrary.DecoratorType lastTickedDecorator = BLRealTimeCinemasLibrary.DecoratorType.Unknown;
	
	/// <summary>
	/// Mirrors whichever of LastTickedAction or LastTickedDecorator was assigned most recently, as
	/// an int.
	/// </summary>
	private int lastTicked;
	
	/// <summary>
	/// True when action 2 should start fresh on its next tick; Tick1 clears it while the action
	/// reports Running and Reset1 sets it again.
	/// </summary>
	private bool init1 = true;
	
	/// <summary>
	/// Same role as init1, for action 6, managed by Tick2 and Reset2.
	/// </summary>
	private bool init2 = true;
	
	/// <summary>
	/// Init flag of the most recent TickAgent call, exposed as TickInit.
	/// </summary>
	private bool m_Init;
	
	
	/// <summary>
	/// Calls neither base.Init nor ReflectForwards, so forwards for an instance built this way come
	/// only from the Set*Forward methods.
	/// </summary>
	internal BTRealTimeCinemasLibraryC0T7()
	{
		Resources.Log("AngryAnt Behave version 1.3 loading FriendSheriff...");
	}
	
	public override int ActiveContext {get { return (int) activeContext; }}
	
	public override float Frequency {get {return 5f;}}
	
	public override int ActiveID {get {return activeID;}}
	
	public override int LastTicked {get {return lastTicked;}}
	
	/// <summary>
	/// Assigning this also overwrites lastTicked, so LastTicked then reports the action; Tick1 and
	/// Tick2 assign it on the sender after each tick.
	/// </summary>
	public override int LastTickedAction {get {return (int) lastTickedAction;} set {lastTickedAction = (BLRealTimeCinemasLibrary.ActionType) value; lastTicked = (int) lastTickedAction;}}
	
	/// <summary>
	/// Assigning this also overwrites lastTicked, so LastTicked then reports the decorator rather
	/// than the last action.
	/// </summary>
	public override int LastTickedDecorator {get {return (int) lastTickedDecorator;} set {lastTickedDecorator = (BLRealTimeCinemasLibrary.DecoratorType) value; lastTicked = (int) lastTickedDecorator;}}
	
	public override float LastTickTime {get {return lastTickTime;}}
	
	public override string Name {get {return "Cinematics.FriendSheriff";}}
	
	public override string ToString()
	{
		return Name;
	}
	
	public override int ActiveComponent {get {return activeComponent;}}
	
	public override bool TickInit {get {return m_Init;}}
	
	public override bool DebugAvailable {get {return false;}}
	
	public override object AssetData {get {return null;}}
	
	public override object ActiveAssetComponent {get {return null;}}
	
	public override object ActiveReferenceTree {get {return null;}}
	
	/// <summary>
	/// Copies the sender's context, stamps the time and runs the root sequence.
	/// </summary>
	public override BehaveResult Tick(IAgent agent, Tree sender, object data)
	{
		activeContext = (BLRealTimeCinemasLibrary.ContextType) sender.ActiveContext;
		lastTickTime = Resources.Time;
		BehaveResult result = Tick0(agent, sender, data);
		// Only when this tree is its own sender does a finished result, Success or Failure,
		// trigger a full Reset here; when another tree is the sender, Reset is not called from
		// this method.
		if (result != BehaveResult.Running && (object) sender == (object) this) Reset(agent, sender, data);
		return result;
	}
	
	/// <summary>
	/// Clears the last-ticked markers and context, then rewinds the sequence and resets both
	/// actions through Reset0.
	/// </summary>
	public override void Reset(IAgent agent, Tree sender, object data)
	{
		lastTickedAction = BLRealTimeCinemasLibrary.ActionType.Unknown;
		lastTickedDecorator = BLRealTimeCinemasLibrary.DecoratorType.Unknown;
		activeContext = BLRealTimeCinemasLibrary.ContextType.Unknown;
		Reset0(agent, sender, data);
	}
	
	/// <summary>
	/// For ID 2 or 6, when init is true the init forward runs first, full form preferred over
	/// short, and a Failure from it ends the call with Failure before any tick forward runs. Then
	/// the registered tick forward supplies the result. If no tick forward is registered, or the ID
	/// is any other value, the agent's own Tick is used, even when an init forward has already run.
	/// </summary>
	public override BehaveResult TickAgent(IAgent agent, int id, bool init, Tree sender, string stringParameter, float floatParameter, object data)
	{ 
		activeID = id;
		m_Init = init;
		BehaveResult result;
		switch (id)
		{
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
				} else if (AIFSStartDialog != null) {
					if (AIFSStartDialog(sender) == BehaveResult.Failure) {
						activeID = -1;
						return BehaveResult.Failure;
					}
				}
			}
			// The setters keep at most one tick forward non-null per ID, so this chain simply
			// finds that one.
			if (ATFStartDialog != null) {
				result = ATFStartDialog(sender, stringParameter, floatParameter, agent, data);
				activeID = -1;
				return result;
			} else if (ATFSStartDialog != null) {
				result = ATFSStartDialog(sender);
				activeID = -1;
				return result;
			} else if (ATFPStartDialog != null) {
				result = ATFPStartDialog();
				activeID = -1;
				return result;
			}
			// No tick forward for ID 2: leave the switch and use the agent's Tick below.
			break;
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
				} else if (AIFSEndScene != null) {
					if (AIFSEndScene(sender) == BehaveResult.Failure) {
						activeID = -1;
						return BehaveResult.Failure;
					}
				}
			}
			if (ATFEndScene != null) {
				result = ATFEndScene(sender, stringParameter, floatParameter, agent, data);
				activeID = -1;
				return result;
			} else if (ATFSEndScene != null) {
				result = ATFSEndScene(sender);
				activeID = -1;
				return result;
			} else if (ATFPEndScene != null) {
				result = ATFPEndScene();
				activeID = -1;
				return result;
			}
			// No tick forward for ID 6: same fallback to the agent's Tick.
			break;
		}
		// Reached for unregistered IDs and for IDs 2 and 6 without a tick forward; the init flag
		// is passed through unchanged.
		result = agent.Tick(sender, init);
		activeID = -1;
		return result;
	}
	
	/// <summary>
	/// Mirrors TickAgent for resets: the registered reset forward for ID 2 or 6 runs instead of the
	/// agent's Reset. Other IDs, or 2 and 6 with no reset forward, reach agent.Reset.
	/// </summary>
	public override void ResetAgent(IAgent agent, int id, Tree sender, string stringParameter, float floatParameter, object data)
	{
		activeID = id;
		switch (id)
		{
			case 2:
			if (ARFStartDialog != null) {
				ARFStartDialog(sender, stringParameter, floatParameter, agent, data);
				activeID = -1;
				return;
			} else if (ARFSStartDialog != null) {
				ARFSStartDialog(sender);
				activeID = -1;
				return;
			} else if (ARFPStartDialog != null) {
				// The property form is a setter and needs a value, so BehaveResult.Success is
				// always passed.
				ARFPStartDialog(BehaveResult.Success);
				activeID = -1;
				return;
			}
			break;
			case 6:
			if (ARFEndScene != null) {
				ARFEndScene(sender, stringParameter, floatParameter, agent, data);
				activeID = -1;
				return;
			} else if (ARFSEndScene != null) {
				ARFSEndScene(sender);
				activeID = -1;
				return;
			} else if (ARFPEndScene != null) {
				// Same as for ID 2: the property setter always receives BehaveResult.Success.
				ARFPEndScene(BehaveResult.Success);
				activeID = -1;
				return;
			}
			break;	
		}
		// Fallback for unregistered IDs and for IDs 2 and 6 without a reset forward.
		agent.Reset(sender);
		activeID = -1;
	}
	
	/// <summary>
	/// A non-null full-signature init forward clears the short one for the same ID, so TickAgent
	/// never sees both; passing null clears only this slot. IDs other than 2 and 6 are logged as
	/// errors and ignored.
	/// </summary>
	public override void SetInitForward(int id, TickForward init)
	{
		switch (id)
		{
			case 2:
			AIFStartDialog = init;
			if (init != null) AIFSStartDialog = null;
			break;
			case 6:
			AIFEndScene = init;
			if (init != null) AIFSEndScene = null;
			break;
			default:
			Resources.LogError("Unable to register init forward for ID " + id + " - IsAction: " + BLRealTimeCinemasLibrary.IsAction(id) + ", IsDecorator: " + BLRealTimeCinemasLibrary.IsDecorator(id) + ".");
			break;
		}
	}
	
	/// <summary>
	/// Same exclusivity across the three tick forms: a non-null full form clears the short and
	/// property forms for that ID, while null clears only this slot.
	/// </summary>
	public override void SetTickForward(int id, TickForward tick)
	{
		switch (id)
		{
			case 2:
			ATFStartDialog = tick;
			if (tick != null) ATFSStartDialog = null;
			if (tick != null) ATFPStartDialog = null;
			break;
			case 6:
			ATFEndScene = tick;
			if (tick != null) ATFSEndScene = null;
			if (tick != null) ATFPEndScene = null;
			break;
			default:
			Resources.LogError("Unable to register tick forward for ID " + id + " - IsAction: " + BLRealTimeCinemasLibrary.IsAction(id) + ", IsDecorator: " + BLRealTimeCinemasLibrary.IsDecorator(id) + ".");
			break;
		}
	}
	
	/// <summary>
	/// A non-null full-signature reset forward clears the short and property forms for that ID;
	/// null clears only this slot.
	/// </summary>
	public override void SetResetForward(int id, ResetForward reset)
	{
		switch (id)
		{
			case 2:
			ARFStartDialog = reset;
			if (reset != null) ARFSStartDialog = null;
			if (reset != null) ARFPStartDialog = null;
			break;
			case 6:
			ARFEndScene = reset;
			if (reset != null) ARFSEndScene = null;
			if (reset != null) ARFPEndScene = null;
			break;
			default:
			Resources.LogError("Unable to register reset forward for ID " + id + " - IsAction: " + BLRealTimeCinemasLibrary.IsAction(id) + ", IsDecorator: " + BLRealTimeCinemasLibrary.IsDecorator(id) + ".");
			break;
		}
	}
	
	/// <summary>
	/// Short-form counterpart of the init setter above; a non-null value clears the full-signature
	/// slot.
	/// </summary>
	public override void SetInitForward(int id, TickForwardShort init)
	{
		switch (id)
		{
			case 2:
			AIFSStartDialog = init;
			if (init != null) AIFStartDialog = null;
			break;
			case 6:
			AIFSEndScene = init;
			if (init != null) AIFEndScene = null;
			break;
			default:
			Resources.LogError("Unable to register init forward for ID " + id + " - IsAction: " + BLRealTimeCinemasLibrary.IsAction(id) + ", IsDecorator: " + BLRealTimeCinemasLibrary.IsDecorator(id) + ".");
			break;
		}
	}
	
	/// <summary>
	/// Short-form tick setter; a non-null value clears the full and property forms for that ID.
	/// </summary>
	public override void SetTickForward(int id, TickForwardShort tick)
	{
		switch (id)
		{
			case 2:
			ATFSStartDialog = tick;
			if (tick != null) ATFStartDialog = null;
			if (tick != null) ATFPStartDialog = null;
			break;
			case 6:
			ATFSEndScene = tick;
			if (tick != null) ATFEndScene = null;
			if (tick != null) ATFPEndScene = null;
			break;
			default:
			Resources.LogError("Unable to register tick forward for ID " + id + " - IsAction: " + BLRealTimeCinemasLibrary.IsAction(id) + ", IsDecorator: " + BLRealTimeCinemasLibrary.IsDecorator(id) + ".");
			break;
		}
	}
	
	/// <summary>
	/// Short-form reset setter; a non-null value clears the full and property forms for that ID.
	/// </summary>
	public override void SetResetForward(int id, ResetForwardShort reset)
	{
		switch (id)
		{
			case 2:
			ARFSStartDialog = reset;
			if (reset != null) ARFStartDialog = null;
			if (reset != null) ARFPStartDialog = null;
			break;
			case 6:
			ARFSEndScene = reset;
			if (reset != null) ARFEndScene = null;
			if (reset != null) ARFPEndScene = null;
			break;
			default:
			Resources.LogError("Unable to register reset forward for ID " + id + " - IsAction: " + BLRealTimeCinemasLibrary.IsAction(id) + ", IsDecorator: " + BLRealTimeCinemasLibrary.IsDecorator(id) + ".");
			break;
		}
	}
	
	/// <summary>
	/// Property-form tick setter, bound to a property getter; a non-null value clears the full and
	/// short forms.
	/// </summary>
	public override void SetTickForward(int id, TickForwardProperty tick)
	{
		switch (id)
		{
			case 2:
			ATFPStartDialog = tick;
			if (tick != null) ATFStartDialog = null;
			if (tick != null) ATFSStartDialog = null;
			break;
			case 6:
			ATFPEndScene = tick;
			if (tick != null) ATFEndScene = null;
			if (tick != null) ATFSEndScene = null;
			break;
			default:
			Resources.LogError("Unable to register tick forward for ID " + id + " - IsAction: " + BLRealTimeCinemasLibrary.IsAction(id) + ", IsDecorator: " + BLRealTimeCinemasLibrary.IsDecorator(id) + ".");
			break;
		}
	}
	
	/// <summary>
	/// Property-form reset setter, bound to a property setter; a non-null value clears the full and
	/// short forms.
	/// </summary>
	public override void SetResetForward(int id, ResetForwardProperty reset)
	{
		switch (id)
		{
			case 2:
			ARFPStartDialog = reset;
			if (reset != null) ARFStartDialog = null;
			if (reset != null) ARFSStartDialog = null;
			break;
			case 6:
			ARFPEndScene = reset;
			if (reset != null) ARFEndScene = null;
			if (reset != null) ARFSEndScene = null;
			break;
			default:
			Resources.LogError("Unable to register reset forward for ID " + id + " - IsAction: " + BLRealTimeCinemasLibrary.IsAction(id) + ", IsDecorator: " + BLRealTimeCinemasLibrary.IsDecorator(id) + ".");
			break;
		}
	}
	
	/// <summary>
	/// For each of actions 2 and 6 in turn, looks up public instance members on the target's
	/// runtime type by name. Full-signature methods taking Tree, string, float, IAgent and object
	/// are tried first, then single-Tree ones. A public BehaveResult property named after the
	/// action fills only a tick or reset slot that is still empty. A null target does nothing.
	/// </summary>
	public override void ReflectForwards(object target)
	{
		if (target != null)
		{
			Type type = target.GetType();
			System.Reflection.MethodInfo initMethod;
			System.Reflection.MethodInfo tickMethod;
			System.Reflection.MethodInfo resetMethod;
			System.Reflection.PropertyInfo property;
			bool init = false;
			bool tick = false;
			bool reset = false;
			bool tickProperty = false;
			bool resetProperty = false;
			// Init and tick methods must return BehaveResult and reset methods must return void; a
			// match with another return type counts as not found.
			initMethod = type.GetMethod("InitStartDialogAction", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.InvokeMethod, null, new Type[] { typeof(Tree), typeof(string), typeof(float), typeof(IAgent), typeof(object) }, null);
			if (initMethod == null || initMethod.ReturnType != typeof(BehaveResult)) initMethod = null;
			tickMethod = type.GetMethod("TickStartDialogAction", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.InvokeMethod, null, new Type[] { typeof(Tree), typeof(string), typeof(float), typeof(IAgent), typeof(object) }, null);
			if (tickMethod == null || tickMethod.ReturnType != typeof(BehaveResult)) tickMethod = null;
			resetMethod = type.GetMethod("ResetStartDialogAction", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.InvokeMethod, null, new Type[] { typeof(Tree), typeof(string), typeof(float), typeof(IAgent), typeof(object) }, null);
			if (resetMethod == null || resetMethod.ReturnType != typeof(void)) resetMethod = null;
			// The init, tick and reset flags record that the single-Tree form was found, which
			// selects the delegate type used when registering below.
			if (initMethod == null)
			{
				initMethod = type.GetMethod("InitStartDialogAction", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.InvokeMethod, null, new Type[] { typeof(Tree) }, null);
				if (initMethod == null || initMethod.ReturnType != typeof(BehaveResult)) initMethod = null;
				init = initMethod != null;
			}
			if (tickMethod == null)
			{
				tickMethod = type.GetMethod("TickStartDialogAction", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.InvokeMethod, null, new Type[] { typeof(Tree) }, null);
				if (tickMethod == null || tickMethod.ReturnType != typeof(BehaveResult)) tickMethod = null;
				tick = tickMethod != null;
			}
			if (resetMethod == null)
			{
				resetMethod = type.GetMethod("ResetStartDialogAction", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.InvokeMethod, null, new Type[] { typeof(Tree) }, null);
				if (resetMethod == null || resetMethod.ReturnType != typeof(void)) resetMethod = null;
				reset = resetMethod != null;
			}
			// The property is only a fallback, since methods found above win. GetGetMethod and
			// GetSetMethod return null without a public accessor, so a read-only property supplies
			// a tick forward but no reset forward.
			property = type.GetProperty("StartDialogAction", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.InvokeMethod, null, typeof(BehaveResult), new Type[] {  }, null);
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
			// Each registration here replaces any forward of another form already held for ID 2,
			// because a created delegate is non-null and the setters clear the other slots.
			if (initMethod != null)
			{
				if (init) SetInitForward(2, (TickForwardShort) Delegate.CreateDelegate(typeof(TickForwardShort), target, initMethod));
				else SetInitForward(2, (TickForward) Delegate.CreateDelegate(typeof(TickForward), target, initMethod));
			}
			if (tickMethod != null)
			{
				if (tickProperty) SetTickForward(2, (TickForwardProperty) Delegate.CreateDelegate(typeof(TickForwardProperty), target, tickMethod));
				else if (tick) SetTickForward(2, (TickForwardShort) Delegate.CreateDelegate(typeof(TickForwardShort), target, tickMethod));
				else SetTickForward(2, (TickForward) Delegate.CreateDelegate(typeof(TickForward), target, tickMethod));
			}
			if (resetMethod != null)
			{
				if (resetProperty) SetResetForward(2, (ResetForwardProperty) Delegate.CreateDelegate(typeof(ResetForwardProperty), target, resetMethod));
				else if (reset) SetResetForward(2, (ResetForwardShort) Delegate.CreateDelegate(typeof(ResetForwardShort), target, resetMethod));
				else SetResetForward(2, (ResetForward) Delegate.CreateDelegate(typeof(ResetForward), target, resetMethod));
			}
			// Flags are cleared before action 6 so its forms are chosen independently of what was
			// found for action 2.
			init = false;
			tick = false;
			reset = false;
			tickProperty = false;
			resetProperty = false;
			initMethod = type.GetMethod("InitEndSceneAction", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.InvokeMethod, null, new Type[] { typeof(Tree), typeof(string), typeof(float), typeof(IAgent), typeof(object) }, null);
			if (initMethod == null || initMethod.ReturnType != typeof(BehaveResult)) initMethod = null;
			tickMethod = type.GetMethod("TickEndSceneAction", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.InvokeMethod, null, new Type[] { typeof(Tree), typeof(string), typeof(float), typeof(IAgent), typeof(object) }, null);
			if (tickMethod == null || tickMethod.ReturnType != typeof(BehaveResult)) tickMethod = null;
			resetMethod = type.GetMethod("ResetEndSceneAction", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.InvokeMethod, null, new Type[] { typeof(Tree), typeof(string), typeof(float), typeof(IAgent), typeof(object) }, null);
			if (resetMethod == null || resetMethod.ReturnType != typeof(void)) resetMethod = null;
			if (initMethod == null)
			{
				initMethod = type.GetMethod("InitEndSceneAction", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.InvokeMethod, null, new Type[] { typeof(Tree) }, null);
				if (initMethod == null || initMethod.ReturnType != typeof(BehaveResult)) initMethod = null;
				init = initMethod != null;
			}
			if (tickMethod == null)
			{
				tickMethod = type.GetMethod("TickEndSceneAction", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.InvokeMethod, null, new Type[] { typeof(Tree) }, null);
				if (tickMethod == null || tickMethod.ReturnType != typeof(BehaveResult)) tickMethod = null;
				tick = tickMethod != null;
			}
			if (resetMethod == null)
			{
				resetMethod = type.GetMethod("ResetEndSceneAction", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.InvokeMethod, null, new Type[] { typeof(Tree) }, null);
				if (resetMethod == null || resetMethod.ReturnType != typeof(void)) resetMethod = null;
				reset = resetMethod != null;
			}
			// Same fallback rules as for action 2: the getter fills the tick slot and the setter
			// fills the reset slot only when no method was found.
			property = type.GetProperty("EndSceneAction", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.InvokeMethod, null, typeof(BehaveResult), new Type[] {  }, null);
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
				if (init) SetInitForward(6, (TickForwardShort) Delegate.CreateDelegate(typeof(TickForwardShort), target, initMethod));
				else SetInitForward(6, (TickForward) Delegate.CreateDelegate(typeof(TickForward), target, initMethod));
			}
			if (tickMethod != null)
			{
				if (tickProperty) SetTickForward(6, (TickForwardProperty) Delegate.CreateDelegate(typeof(TickForwardProperty), target, tickMethod));
				else if (tick) SetTickForward(6, (TickForwardShort) Delegate.CreateDelegate(typeof(TickForwardShort), target, tickMethod));
				else SetTickForward(6, (TickForward) Delegate.CreateDelegate(typeof(TickForward), target, tickMethod));
			}
			if (resetMethod != null)
			{
				if (resetProperty) SetResetForward(6, (ResetForwardProperty) Delegate.CreateDelegate(typeof(ResetForwardProperty), target, resetMethod));
				else if (reset) SetResetForward(6, (ResetForwardShort) Delegate.CreateDelegate(typeof(ResetForwardShort), target, resetMethod));
				else SetResetForward(6, (ResetForward) Delegate.CreateDelegate(typeof(ResetForward), target, resetMethod));
			}
		}
	}
	
	/// <summary>
	/// Empties every forward slot, so TickAgent and ResetAgent fall back to the agent for both
	/// actions until forwards are registered again.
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
	}
	
	/// <summary>
	/// Delegate slots for action ID 2, filled by the setters: two init forms, three tick forms and
	/// three reset forms; within each group the setters keep at most one non-null.
	/// </summary>
	private Behave.Runtime.TickForward AIFStartDialog;
	
	private Behave.Runtime.TickForwardShort AIFSStartDialog;
	
	private Behave.Runtime.TickForward ATFStartDialog;
	
	private Behave.Runtime.TickForwardShort ATFSStartDialog;
	
	private Behave.Runtime.TickForwardProperty ATFPStartDialog;
	
	private Behave.Runtime.ResetForward ARFStartDialog;
	
	private Behave.Runtime.ResetForwardShort ARFSStartDialog;
	
	private Behave.Runtime.ResetForwardProperty ARFPStartDialog;
	
	/// <summary>
	/// The same eight slots for action ID 6.
	/// </summary>
	private Behave.Runtime.TickForward AIFEndScene;
	
	private Behave.Runtime.TickForwardShort AIFSEndScene;
	
	private Behave.Runtime.TickForward ATFEndScene;
	
	private Behave.Runtime.TickForwardShort ATFSEndScene;
	
	private Behave.Runtime.TickForwardProperty ATFPEndScene;
	
	private Behave.Runtime.ResetForward ARFEndScene;
	
	private Behave.Runtime.ResetForwardShort ARFSEndScene;
	
	private Behave.Runtime.ResetForwardProperty ARFPEndScene;
	
	/// <summary>
	/// Sequence over the two actions, with idx0 as the current step. A child Success advances idx0
	/// yet still returns Running, so the next action starts on the next tick. Example: ticks give
	/// Running, then Success with idx0 going 0 to 1 and Running returned, then Success with idx0
	/// reaching 2, so the sequence resets and returns Success. Any Failure resets and returns
	/// Failure.
	/// </summary>
	private Behave.Runtime.BehaveResult Tick0(Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, object data)
	{
		BehaveResult childResult;
		switch (idx0)
		{
			case 0:
			childResult = Tick1(agent, sender, data);
			break;
			case 1:
			childResult = Tick2(agent, sender, data);
			break;
			// An idx0 outside 0 and 1 is treated as already finished: reset and report Success.
			default:
			Reset0(agent, sender, data);
			return BehaveResult.Success;
		}
		switch (childResult)
		{
			case BehaveResult.Success:
			idx0++;
			if (idx0 >= 2)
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
	}
	
	/// <summary>
	/// Rewinds to the first step and resets both actions, so each action's reset forward or
	/// agent.Reset runs even if that action was never ticked.
	/// </summary>
	private void Reset0(Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, object data)
	{
		idx0 = 0;
		Reset1(agent, sender, data);
		Reset2(agent, sender, data);
	}
	
	/// <summary>
	/// Ticks action 2 through the sender with the fixed string "0,DOWN" and float 0, passing init1
	/// as the init flag. init1 becomes false only while the action is Running, so the next call
	/// continues it instead of restarting it. A finished action is reset at once, which also sets
	/// init1 back to true.
	/// </summary>
	private Behave.Runtime.BehaveResult Tick1(Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, object data)
	{
		BehaveResult result = sender.TickAgent(agent, 2, init1, sender, "0,DOWN", 0f, data);
		// Recorded on the sender, the same tree the TickAgent call went to.
		sender.LastTickedAction = 2;
		init1 = result != BehaveResult.Running;
		if (result == BehaveResult.Success)
		{
			Reset1(agent, sender, data);
			return BehaveResult.Success;
		}
		if (result == BehaveResult.Failure)
		{
			Reset1(agent, sender, data);
			return BehaveResult.Failure;
		}
		return BehaveResult.Running;
	}
	
	/// <summary>
	/// Passes the same string and float as Tick1, so a reset forward receives the same arguments as
	/// the tick forward.
	/// </summary>
	private void Reset1(Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, object data)
	{
		init1 = true;
		sender.ResetAgent(agent, 2, sender, "0,DOWN", 0f, data);
	}
	
	/// <summary>
	/// Same pattern as Tick1 for action 6, with an empty string parameter, float 0 and init2 as the
	/// init flag.
	/// </summary>
	private Behave.Runtime.BehaveResult Tick2(Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, object data)
	{
		BehaveResult result = sender.TickAgent(agent, 6, init2, sender, string.Empty, 0f, data);
		sender.LastTickedAction = 6;
		init2 = result != BehaveResult.Running;
		if (result == BehaveResult.Success)
		{
			Reset2(agent, sender, data);
			return BehaveResult.Success;
		}
		if (result == BehaveResult.Failure)
		{
			Reset2(agent, sender, data);
			return BehaveResult.Failure;
		}
		return BehaveResult.Running;
	}
	
	/// <summary>
	/// Sets init2 back to true and resets action 6 through the sender with the same parameters
	/// Tick2 uses.
	/// </summary>
	private void Reset2(Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, object data)
	{
		init2 = true;
		sender.ResetAgent(agent, 6, sender, string.Empty, 0f, data);
	}
	
	/// <summary>
	/// Current step of the sequence in Tick0: 0 runs action 2, 1 runs action 6; Reset0 sets it back
	/// to 0.
	/// </summary>
	private int idx0;
}
