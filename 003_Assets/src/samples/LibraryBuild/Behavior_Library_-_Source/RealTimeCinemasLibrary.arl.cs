/***************************************************
* Auto-generated, do not edit, your changes will be overwritten.
***************************************************/
#pragma warning disable 162
#pragma warning disable 219
#pragma warning disable 414
using System;
using System.Reflection;
using Behave.Runtime;


public class BTRealTimeCinemasLibraryC0T26 : Behave.Runtime.Tree {
	//Tick Control
	private float lastTickTime;
	private int lastTicked;
	private bool m_Init;
		//Init Forwards
		private Behave.Runtime.TickForward AIFFollowSpline;
		private Behave.Runtime.TickForwardShort AIFSFollowSpline;
		private Behave.Runtime.TickForward AIFStartDialog;
		private Behave.Runtime.TickForwardShort AIFSStartDialog;
		private Behave.Runtime.TickForward AIFLookAtTarget;
		private Behave.Runtime.TickForwardShort AIFSLookAtTarget;
		private Behave.Runtime.TickForward AIFEndScene;
		private Behave.Runtime.TickForwardShort AIFSEndScene;
		
		//Tick Forwards
		private Behave.Runtime.TickForward ATFFollowSpline;
		private Behave.Runtime.TickForwardShort ATFSFollowSpline;
		private Behave.Runtime.TickForwardProperty ATFPFollowSpline;
		private Behave.Runtime.TickForward ATFStartDialog;
		private Behave.Runtime.TickForwardShort ATFSStartDialog;
		private Behave.Runtime.TickForwardProperty ATFPStartDialog;
		private Behave.Runtime.TickForward ATFLookAtTarget;
		private Behave.Runtime.TickForwardShort ATFSLookAtTarget;
		private Behave.Runtime.TickForwardProperty ATFPLookAtTarget;
		private Behave.Runtime.TickForward ATFEndScene;
		private Behave.Runtime.TickForwardShort ATFSEndScene;
		private Behave.Runtime.TickForwardProperty ATFPEndScene;
		
		//Reset Forwards
		private Behave.Runtime.ResetForward ARFFollowSpline;
		private Behave.Runtime.ResetForwardShort ARFSFollowSpline;
		private Behave.Runtime.ResetForwardProperty ARFPFollowSpline;
		private Behave.Runtime.ResetForward ARFStartDialog;
		private Behave.Runtime.ResetForwardShort ARFSStartDialog;
		private Behave.Runtime.ResetForwardProperty ARFPStartDialog;
		private Behave.Runtime.ResetForward ARFLookAtTarget;
		private Behave.Runtime.ResetForwardShort ARFSLookAtTarget;
		private Behave.Runtime.ResetForwardProperty ARFPLookAtTarget;
		private Behave.Runtime.ResetForward ARFEndScene;
		private Behave.Runtime.ResetForwardShort ARFSEndScene;
		private Behave.Runtime.ResetForwardProperty ARFPEndScene;
		
	//Action state storage.
	private int activeComponent = -1;
	private int activeID = -1;
	private BLRealTimeCinemasLibrary.ContextType activeContext = BLRealTimeCinemasLibrary.ContextType.Unknown;
	private BLRealTimeCinemasLibrary.ActionType lastTickedAction = BLRealTimeCinemasLibrary.ActionType.Unknown;
	private BLRealTimeCinemasLibrary.DecoratorType lastTickedDecorator = BLRealTimeCinemasLibrary.DecoratorType.Unknown;
		
	internal BTRealTimeCinemasLibraryC0T26(Behave.Runtime.IAgent agent, bool reflectAgent) {
		Behave.Runtime.Resources.Log(
			"AngryAnt Behave" +
			" version " + "1.3" +
			" loading " + "LouisThanks" + "..."
		);
		Init(agent);
			if (reflectAgent) {
			ReflectForwards (agent);
			}
	}
	
	internal BTRealTimeCinemasLibraryC0T26(Behave.Runtime.IAgent agent) : this(agent, true) {}
	
	internal BTRealTimeCinemasLibraryC0T26() {
		Behave.Runtime.Resources.Log(
			"AngryAnt Behave" +
			" version " + "1.3" +
			" loading " + "LouisThanks" + "..."
		);
	}
	
	public override int ActiveContext { get { return (int) activeContext; } }
	
	public override float Frequency { get { return 5f; } }
	public override int ActiveID { get { return activeID; } }
	public override int LastTicked { get { return lastTicked; } }
	public override int LastTickedAction {
		get { return (int) lastTickedAction; }
		set { lastTickedAction = (BLRealTimeCinemasLibrary.ActionType) value; lastTicked = (int) lastTickedAction; }
		}			
	public override int LastTickedDecorator {
		get { return (int) lastTickedDecorator; }
		set { lastTickedDecorator = (BLRealTimeCinemasLibrary.DecoratorType) value; lastTicked = (int) lastTickedDecorator; }
		}
	public override float LastTickTime { get { return lastTickTime; } }
	public override string  Name { get { return "Cinematics.LouisThanks"; } }
	public override string ToString() { return Name; }
	public override int ActiveComponent { get { return activeComponent; } }
	public override bool TickInit { get { return m_Init; } }
	public override bool DebugAvailable { get { return false; } }
	public override object AssetData { get { return null; } }
	public override object ActiveAssetComponent { get { return null; } }
	public override object ActiveReferenceTree { get { return null; } }
public override Behave.Runtime.BehaveResult Tick(Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, object data) {
	activeContext = (BLRealTimeCinemasLibrary.ContextType) sender.ActiveContext;
	lastTickTime = Behave.Runtime.Resources.Time;
	BehaveResult result = Tick0(agent, sender, data);
	if (result != BehaveResult.Running && this == sender) {
		Reset(agent, sender, data);
	}
	return result;
}

public override void Reset(Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, object data) {
	//Reset Last Ticked
	lastTickedAction = BLRealTimeCinemasLibrary.ActionType.Unknown;
	lastTickedDecorator = BLRealTimeCinemasLibrary.DecoratorType.Unknown;
	activeContext = BLRealTimeCinemasLibrary.ContextType.Unknown;
	Reset0(agent, sender, data);
}

public override BehaveResult TickAgent(Behave.Runtime.IAgent agent, int id, bool init, Behave.Runtime.Tree sender, string stringParameter, float floatParameter, object data) {
	activeID = id;
	m_Init = init;
	BehaveResult result;
	switch (id) {
		case 1:
			if (init) {
				if (AIFFollowSpline != null) {
				if (AIFFollowSpline(sender, stringParameter, floatParameter, agent, data) == BehaveResult.Failure) {
					activeID = -1;
					return BehaveResult.Failure;
				}
				}
				else if (AIFSFollowSpline != null) {
				if (AIFSFollowSpline(sender) == BehaveResult.Failure) {
					activeID = -1;
					return BehaveResult.Failure;
				}
				}
			}
			if (ATFFollowSpline != null) {
				result = ATFFollowSpline(sender, stringParameter, floatParameter, agent, data);
				activeID = -1;
				return result;
			}
			else if (ATFSFollowSpline != null) {
				result = ATFSFollowSpline(sender);
				activeID = -1;
				return result;
			}
			else if (ATFPFollowSpline != null) {
				result = ATFPFollowSpline();
				activeID = -1;
				return result;
			}
			break;
		case 2:
			if (init) {
				if (AIFStartDialog != null) {
				if (AIFStartDialog(sender, stringParameter, floatParameter, agent, data) == BehaveResult.Failure) {
					activeID = -1;
					return BehaveResult.Failure;
				}
				}
				else if (AIFSStartDialog != null) {
				if (AIFSStartDialog(sender) == BehaveResult.Failure) {
					activeID = -1;
					return BehaveResult.Failure;
				}
				}
			}
			if (ATFStartDialog != null) {
				result = ATFStartDialog(sender, stringParameter, floatParameter, agent, data);
				activeID = -1;
				return result;
			}
			else if (ATFSStartDialog != null) {
				result = ATFSStartDialog(sender);
				activeID = -1;
				return result;
			}
			else if (ATFPStartDialog != null) {
				result = ATFPStartDialog();
				activeID = -1;
				return result;
			}
			break;
		case 3:
			if (init) {
				if (AIFLookAtTarget != null) {
				if (AIFLookAtTarget(sender, stringParameter, floatParameter, agent, data) == BehaveResult.Failure) {
					activeID = -1;
					return BehaveResult.Failure;
				}
				}
				else if (AIFSLookAtTarget != null) {
				if (AIFSLookAtTarget(sender) == BehaveResult.Failure) {
					activeID = -1;
					return BehaveResult.Failure;
				}
				}
			}
			if (ATFLookAtTarget != null) {
				result = ATFLookAtTarget(sender, stringParameter, floatParameter, agent, data);
				activeID = -1;
				return result;
			}
			else if (ATFSLookAtTarget != null) {
				result = ATFSLookAtTarget(sender);
				activeID = -1;
				return result;
			}
			else if (ATFPLookAtTarget != null) {
				result = ATFPLookAtTarget();
				activeID = -1;
				return result;
			}
			break;
		case 6:
			if (init) {
				if (AIFEndScene != null) {
				if (AIFEndScene(sender, stringParameter, floatParameter, agent, data) == BehaveResult.Failure) {
					activeID = -1;
					return BehaveResult.Failure;
				}
				}
				else if (AIFSEndScene != null) {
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
			}
			else if (ATFSEndScene != null) {
				result = ATFSEndScene(sender);
				activeID = -1;
				return result;
			}
			else if (ATFPEndScene != null) {
				result = ATFPEndScene();
				activeID = -1;
				return result;
			}
			break;
		default: {
			result = agent.Tick(sender, init);
			activeID = -1;
			return result;
			}
		}
	result = agent.Tick(sender, init);
	activeID = -1;
	return result;
}

public override void ResetAgent(Behave.Runtime.IAgent agent, int id, Behave.Runtime.Tree sender, string stringParameter, float floatParameter, object data) {
	activeID = id;
	switch (id) {
		case 1:
			if (ARFFollowSpline != null) {
				ARFFollowSpline(sender, stringParameter, floatParameter, agent, data);
				activeID = -1;
				return;
			}
			else if (ARFSFollowSpline != null) {
				ARFSFollowSpline(sender);
				activeID = -1;
				return;
			}
			else if (ARFPFollowSpline != null) {
				ARFPFollowSpline(BehaveResult.Success);
				activeID = -1;
				return;
			}
			break;
		case 2:
			if (ARFStartDialog != null) {
				ARFStartDialog(sender, stringParameter, floatParameter, agent, data);
				activeID = -1;
				return;
			}
			else if (ARFSStartDialog != null) {
				ARFSStartDialog(sender);
				activeID = -1;
				return;
			}
			else if (ARFPStartDialog != null) {
				ARFPStartDialog(BehaveResult.Success);
				activeID = -1;
				return;
			}
			break;
		case 3:
			if (ARFLookAtTarget != null) {
				ARFLookAtTarget(sender, stringParameter, floatParameter, agent, data);
				activeID = -1;
				return;
			}
			else if (ARFSLookAtTarget != null) {
				ARFSLookAtTarget(sender);
				activeID = -1;
				return;
			}
			else if (ARFPLookAtTarget != null) {
				ARFPLookAtTarget(BehaveResult.Success);
				activeID = -1;
				return;
			}
			break;
		case 6:
			if (ARFEndScene != null) {
				ARFEndScene(sender, stringParameter, floatParameter, agent, data);
				activeID = -1;
				return;
			}
			else if (ARFSEndScene != null) {
				ARFSEndScene(sender);
				activeID = -1;
				return;
			}
			else if (ARFPEndScene != null) {
				ARFPEndScene(BehaveResult.Success);
				activeID = -1;
				return;
			}
			break;
		default: {
			agent.Reset(sender);
			activeID = -1;
			return;
			}
		}
	agent.Reset(sender);
	activeID = -1;
}
		
public override void SetInitForward(int id, TickForward init) {
	switch (id) {
		case 1:
			AIFFollowSpline = init;
			if (init != null) AIFSFollowSpline = null;
			break;
		case 2:
			AIFStartDialog = init;
			if (init != null) AIFSStartDialog = null;
			break;
		case 3:
			AIFLookAtTarget = init;
			if (init != null) AIFSLookAtTarget = null;
			break;
		case 6:
			AIFEndScene = init;
			if (init != null) AIFSEndScene = null;
			break;
		default: {
			Resources.LogError("Unable to register init forward for ID " + id + " - IsAction: " + BLRealTimeCinemasLibrary.IsAction(id) + ", IsDecorator: " + BLRealTimeCinemasLibrary.IsDecorator(id) + ".");
			}
			break;
	}
}
public override void SetTickForward(int id, TickForward tick) {
	switch (id) {
		case 1:
			ATFFollowSpline = tick;
			if (tick != null) ATFSFollowSpline = null;
			if (tick != null) ATFPFollowSpline = null;
			break;
		case 2:
			ATFStartDialog = tick;
			if (tick != null) ATFSStartDialog = null;
			if (tick != null) ATFPStartDialog = null;
			break;
		case 3:
			ATFLookAtTarget = tick;
			if (tick != null) ATFSLookAtTarget = null;
			if (tick != null) ATFPLookAtTarget = null;
			break;
		case 6:
			ATFEndScene = tick;
			if (tick != null) ATFSEndScene = null;
			if (tick != null) ATFPEndScene = null;
			break;
		default: {
			Resources.LogError("Unable to register tick forward for ID " + id + " - IsAction: " + BLRealTimeCinemasLibrary.IsAction(id) + ", IsDecorator: " + BLRealTimeCinemasLibrary.IsDecorator(id) + ".");
			}
			break;
	}
}
public override void SetResetForward(int id, ResetForward reset) {
	switch (id) {
		case 1:
			ARFFollowSpline = reset;
			if (reset != null) ARFSFollowSpline = null;
			if (reset != null) ARFPFollowSpline = null;
			break;
		case 2:
			ARFStartDialog = reset;
			if (reset != null) ARFSStartDialog = null;
			if (reset != null) ARFPStartDialog = null;
			break;
		case 3:
			ARFLookAtTarget = reset;
			if (reset != null) ARFSLookAtTarget = null;
			if (reset != null) ARFPLookAtTarget = null;
			break;
		case 6:
			ARFEndScene = reset;
			if (reset != null) ARFSEndScene = null;
			if (reset != null) ARFPEndScene = null;
			break;
		default: {
			Resources.LogError("Unable to register reset forward for ID " + id + " - IsAction: " + BLRealTimeCinemasLibrary.IsAction(id) + ", IsDecorator: " + BLRealTimeCinemasLibrary.IsDecorator(id) + ".");
			}
			break;
	}
}
public override void SetInitForward(int id, TickForwardShort init) {
	switch (id) {
		case 1:
			AIFSFollowSpline = init;
			if (init != null) AIFFollowSpline = null;
			break;
		case 2:
			AIFSStartDialog = init;
			if (init != null) AIFStartDialog = null;
			break;
		case 3:
			AIFSLookAtTarget = init;
			if (init != null) AIFLookAtTarget = null;
			break;
		case 6:
			AIFSEndScene = init;
			if (init != null) AIFEndScene = null;
			break;
		default: {
			Resources.LogError("Unable to register init forward for ID " + id + " - IsAction: " + BLRealTimeCinemasLibrary.IsAction(id) + ", IsDecorator: " + BLRealTimeCinemasLibrary.IsDecorator(id) + ".");
			}
			break;
	}
}
public override void SetTickForward(int id, TickForwardShort tick) {
	switch (id) {
		case 1:
			ATFSFollowSpline = tick;
			if (tick != null) ATFFollowSpline = null;
			if (tick != null) ATFPFollowSpline = null;
			break;
		case 2:
			ATFSStartDialog = tick;
			if (tick != null) ATFStartDialog = null;
			if (tick != null) ATFPStartDialog = null;
			break;
		case 3:
			ATFSLookAtTarget = tick;
			if (tick != null) ATFLookAtTarget = null;
			if (tick != null) ATFPLookAtTarget = null;
			break;
		case 6:
			ATFSEndScene = tick;
			if (tick != null) ATFEndScene = null;
			if (tick != null) ATFPEndScene = null;
			break;
		default: {
			Resources.LogError("Unable to register tick forward for ID " + id + " - IsAction: " + BLRealTimeCinemasLibrary.IsAction(id) + ", IsDecorator: " + BLRealTimeCinemasLibrary.IsDecorator(id) + ".");
			}
			break;
	}
}
public override void SetResetForward(int id, ResetForwardShort reset) {
	switch (id) {
		case 1:
			ARFSFollowSpline = reset;
			if (reset != null) ARFFollowSpline = null;
			if (reset != null) ARFPFollowSpline = null;
			break;
		case 2:
			ARFSStartDialog = reset;
			if (reset != null) ARFStartDialog = null;
			if (reset != null) ARFPStartDialog = null;
			break;
		case 3:
			ARFSLookAtTarget = reset;
			if (reset != null) ARFLookAtTarget = null;
			if (reset != null) ARFPLookAtTarget = null;
			break;
		case 6:
			ARFSEndScene = reset;
			if (reset != null) ARFEndScene = null;
			if (reset != null) ARFPEndScene = null;
			break;
		default: {
			Resources.LogError("Unable to register reset forward for ID " + id + " - IsAction: " + BLRealTimeCinemasLibrary.IsAction(id) + ", IsDecorator: " + BLRealTimeCinemasLibrary.IsDecorator(id) + ".");
			}
			break;
	}
}
public override void SetTickForward(int id, TickForwardProperty tick) {
	switch (id) {
		case 1:
			ATFPFollowSpline = tick;
			if (tick != null) ATFFollowSpline = null;
			if (tick != null) ATFSFollowSpline = null;
			break;
		case 2:
			ATFPStartDialog = tick;
			if (tick != null) ATFStartDialog = null;
			if (tick != null) ATFSStartDialog = null;
			break;
		case 3:
			ATFPLookAtTarget = tick;
			if (tick != null) ATFLookAtTarget = null;
			if (tick != null) ATFSLookAtTarget = null;
			break;
		case 6:
			ATFPEndScene = tick;
			if (tick != null) ATFEndScene = null;
			if (tick != null) ATFSEndScene = null;
			break;
		default: {
			Resources.LogError("Unable to register tick forward for ID " + id + " - IsAction: " + BLRealTimeCinemasLibrary.IsAction(id) + ", IsDecorator: " + BLRealTimeCinemasLibrary.IsDecorator(id) + ".");
			}
			break;
	}
}
public override void SetResetForward(int id, ResetForwardProperty reset) {
	switch (id) {
		case 1:
			ARFPFollowSpline = reset;
			if (reset != null) ARFFollowSpline = null;
			if (reset != null) ARFSFollowSpline = null;
			break;
		case 2:
			ARFPStartDialog = reset;
			if (reset != null) ARFStartDialog = null;
			if (reset != null) ARFSStartDialog = null;
			break;
		case 3:
			ARFPLookAtTarget = reset;
			if (reset != null) ARFLookAtTarget = null;
			if (reset != null) ARFSLookAtTarget = null;
			break;
		case 6:
			ARFPEndScene = reset;
			if (reset != null) ARFEndScene = null;
			if (reset != null) ARFSEndScene = null;
			break;
		default: {
			Resources.LogError("Unable to register reset forward for ID " + id + " - IsAction: " + BLRealTimeCinemasLibrary.IsAction(id) + ", IsDecorator: " + BLRealTimeCinemasLibrary.IsDecorator(id) + ".");
			}
			break;
	}
}
public override void ReflectForwards(object target) {
	if (target == null) return;
	System.Type type = target.GetType();
	MethodInfo targetMethodInit;
	MethodInfo targetMethodTick;
	MethodInfo targetMethodReset;
	PropertyInfo targetPropertyTick;
	bool useShortInit = false;
	bool useShortTick = false;
	bool useShortReset = false;
	bool usePropTick = false;
	bool usePropReset = false;
		targetMethodInit = type.GetMethod("InitFollowSplineAction", 
		BindingFlags.Public | BindingFlags.Instance | BindingFlags.InvokeMethod,
		null, new Type[] { 
		typeof(Tree), 
		typeof(string), 
		typeof(float), 
		typeof(IAgent), 
		typeof(object) }, null);
		if (targetMethodInit != null && targetMethodInit.ReturnType != typeof(BehaveResult)) {
			targetMethodInit = null;
		}
		targetMethodTick = type.GetMethod("TickFollowSplineAction", 
		BindingFlags.Public | BindingFlags.Instance | BindingFlags.InvokeMethod,
		null, new Type[] { 
		typeof(Tree), 
		typeof(string), 
		typeof(float), 
		typeof(IAgent), 
		typeof(object) }, null);
		if (targetMethodTick != null && targetMethodTick.ReturnType != typeof(BehaveResult)) {
			targetMethodTick = null;
		}
		targetMethodReset = type.GetMethod("ResetFollowSplineAction", 
		BindingFlags.Public | BindingFlags.Instance | BindingFlags.InvokeMethod,
		null, new Type[] { 
		typeof(Tree), 
		typeof(string), 
		typeof(float), 
		typeof(IAgent), 
		typeof(object) }, null);
		if (targetMethodReset != null && targetMethodReset.ReturnType != typeof(void)) {
			targetMethodReset = null;
		}
		//Try to snag the general methods.
		if (targetMethodInit == null) {
		targetMethodInit = type.GetMethod("InitFollowSplineAction", 
		BindingFlags.Public | BindingFlags.Instance | BindingFlags.InvokeMethod,
		null, new Type[] { 
		typeof(Tree) }, null);
		if (targetMethodInit != null && targetMethodInit.ReturnType != typeof(BehaveResult)) {
			targetMethodInit = null;
		}
		useShortInit = (targetMethodInit != null);
		}
		if (targetMethodTick == null) {
		targetMethodTick = type.GetMethod("TickFollowSplineAction", 
		BindingFlags.Public | BindingFlags.Instance | BindingFlags.InvokeMethod,
		null, new Type[] { 
		typeof(Tree) }, null);
		if (targetMethodTick != null && targetMethodTick.ReturnType != typeof(BehaveResult)) {
			targetMethodTick = null;
		}
		useShortTick = (targetMethodTick != null);
		}
		if (targetMethodReset == null) {
		targetMethodReset = type.GetMethod("ResetFollowSplineAction", 
		BindingFlags.Public | BindingFlags.Instance | BindingFlags.InvokeMethod,
		null, new Type[] { 
		typeof(Tree) }, null);
		if (targetMethodReset != null && targetMethodReset.ReturnType != typeof(void)) {
			targetMethodReset = null;
		}
		useShortReset = (targetMethodReset != null);
		}
		//Try to snag the properties.
		targetPropertyTick = type.GetProperty("FollowSplineAction",
		BindingFlags.Public | BindingFlags.Instance | BindingFlags.InvokeMethod,
		null, typeof(BehaveResult), new Type[] { }, null);
		if (targetPropertyTick != null) {
			if (targetMethodTick == null) {
			targetMethodTick = targetPropertyTick.GetGetMethod();
			usePropTick = true;
			}
			if (targetMethodReset == null) {
			targetMethodReset = targetPropertyTick.GetSetMethod();
			usePropReset = true;
			}
		}
		//Set the actual forwards.
		if (targetMethodInit != null) {
			if (useShortInit) {
			SetInitForward(1, (TickForwardShort) Delegate.CreateDelegate(typeof(TickForwardShort), target, targetMethodInit));
			}
			else {
			SetInitForward(1, (TickForward) Delegate.CreateDelegate(typeof(TickForward), target, targetMethodInit));
			}
		}
		if (targetMethodTick != null) {
			if (usePropTick) {
			SetTickForward(1, (TickForwardProperty) Delegate.CreateDelegate(typeof(TickForwardProperty), target, targetMethodTick));
			}
			else if (useShortTick) {
			SetTickForward(1, (TickForwardShort) Delegate.CreateDelegate(typeof(TickForwardShort), target, targetMethodTick));
			}
			else {
			SetTickForward(1, (TickForward) Delegate.CreateDelegate(typeof(TickForward), target, targetMethodTick));
			}
		}
		if (targetMethodReset != null) {
			if (usePropReset) {
			SetResetForward(1, (ResetForwardProperty) Delegate.CreateDelegate(typeof(ResetForwardProperty), target, targetMethodReset));
			}
			else if (useShortReset) {
			SetResetForward(1, (ResetForwardShort) Delegate.CreateDelegate(typeof(ResetForwardShort), target, targetMethodReset));
			}
			else {
			SetResetForward(1, (ResetForward) Delegate.CreateDelegate(typeof(ResetForward), target, targetMethodReset));
			}
		}
		useShortInit = false;
		useShortTick = false;
		useShortReset = false;
		usePropTick = false;
		usePropReset = false;
		targetMethodInit = type.GetMethod("InitStartDialogAction", 
		BindingFlags.Public | BindingFlags.Instance | BindingFlags.InvokeMethod,
		null, new Type[] { 
		typeof(Tree), 
		typeof(string), 
		typeof(float), 
		typeof(IAgent), 
		typeof(object) }, null);
		if (targetMethodInit != null && targetMethodInit.ReturnType != typeof(BehaveResult)) {
			targetMethodInit = null;
		}
		targetMethodTick = type.GetMethod("TickStartDialogAction", 
		BindingFlags.Public | BindingFlags.Instance | BindingFlags.InvokeMethod,
		null, new Type[] { 
		typeof(Tree), 
		typeof(string), 
		typeof(float), 
		typeof(IAgent), 
		typeof(object) }, null);
		if (targetMethodTick != null && targetMethodTick.ReturnType != typeof(BehaveResult)) {
			targetMethodTick = null;
		}
		targetMethodReset = type.GetMethod("ResetStartDialogAction", 
		BindingFlags.Public | BindingFlags.Instance | BindingFlags.InvokeMethod,
		null, new Type[] { 
		typeof(Tree), 
		typeof(string), 
		typeof(float), 
		typeof(IAgent), 
		typeof(object) }, null);
		if (targetMethodReset != null && targetMethodReset.ReturnType != typeof(void)) {
			targetMethodReset = null;
		}
		//Try to snag the general methods.
		if (targetMethodInit == null) {
		targetMethodInit = type.GetMethod("InitStartDialogAction", 
		BindingFlags.Public | BindingFlags.Instance | BindingFlags.InvokeMethod,
		null, new Type[] { 
		typeof(Tree) }, null);
		if (targetMethodInit != null && targetMethodInit.ReturnType != typeof(BehaveResult)) {
			targetMethodInit = null;
		}
		useShortInit = (targetMethodInit != null);
		}
		if (targetMethodTick == null) {
		targetMethodTick = type.GetMethod("TickStartDialogAction", 
		BindingFlags.Public | BindingFlags.Instance | BindingFlags.InvokeMethod,
		null, new Type[] { 
		typeof(Tree) }, null);
		if (targetMethodTick != null && targetMethodTick.ReturnType != typeof(BehaveResult)) {
			targetMethodTick = null;
		}
		useShortTick = (targetMethodTick != null);
		}
		if (targetMethodReset == null) {
		targetMethodReset = type.GetMethod("ResetStartDialogAction", 
		BindingFlags.Public | BindingFlags.Instance | BindingFlags.InvokeMethod,
		null, new Type[] { 
		typeof(Tree) }, null);
		if (targetMethodReset != null && targetMethodReset.ReturnType != typeof(void)) {
			targetMethodReset = null;
		}
		useShortReset = (targetMethodReset != null);
		}
		//Try to snag the properties.
		targetPropertyTick = type.GetProperty("StartDialogAction",
		BindingFlags.Public | BindingFlags.Instance | BindingFlags.InvokeMethod,
		null, typeof(BehaveResult), new Type[] { }, null);
		if (targetPropertyTick != null) {
			if (targetMethodTick == null) {
			targetMethodTick = targetPropertyTick.GetGetMethod();
			usePropTick = true;
			}
			if (targetMethodReset == null) {
			targetMethodReset = targetPropertyTick.GetSetMethod();
			usePropReset = true;
			}
		}
		//Set the actual forwards.
		if (targetMethodInit != null) {
			if (useShortInit) {
			SetInitForward(2, (TickForwardShort) Delegate.CreateDelegate(typeof(TickForwardShort), target, targetMethodInit));
			}
			else {
			SetInitForward(2, (TickForward) Delegate.CreateDelegate(typeof(TickForward), target, targetMethodInit));
			}
		}
		if (targetMethodTick != null) {
			if (usePropTick) {
			SetTickForward(2, (TickForwardProperty) Delegate.CreateDelegate(typeof(TickForwardProperty), target, targetMethodTick));
			}
			else if (useShortTick) {
			SetTickForward(2, (TickForwardShort) Delegate.CreateDelegate(typeof(TickForwardShort), target, targetMethodTick));
			}
			else {
			SetTickForward(2, (TickForward) Delegate.CreateDelegate(typeof(TickForward), target, targetMethodTick));
			}
		}
		if (targetMethodReset != null) {
			if (usePropReset) {
			SetResetForward(2, (ResetForwardProperty) Delegate.CreateDelegate(typeof(ResetForwardProperty), target, targetMethodReset));
			}
			else if (useShortReset) {
			SetResetForward(2, (ResetForwardShort) Delegate.CreateDelegate(typeof(ResetForwardShort), target, targetMethodReset));
			}
			else {
			SetResetForward(2, (ResetForward) Delegate.CreateDelegate(typeof(ResetForward), target, targetMethodReset));
			}
		}
		useShortInit = false;
		useShortTick = false;
		useShortReset = false;
		usePropTick = false;
		usePropReset = false;
		targetMethodInit = type.GetMethod("InitLookAtTargetAction", 
		BindingFlags.Public | BindingFlags.Instance | BindingFlags.InvokeMethod,
		null, new Type[] { 
		typeof(Tree), 
		typeof(string), 
		typeof(float), 
		typeof(IAgent), 
		typeof(object) }, null);
		if (targetMethodInit != null && targetMethodInit.ReturnType != typeof(BehaveResult)) {
			targetMethodInit = null;
		}
		targetMethodTick = type.GetMethod("TickLookAtTargetAction", 
		BindingFlags.Public | BindingFlags.Instance | BindingFlags.InvokeMethod,
		null, new Type[] { 
		typeof(Tree), 
		typeof(string), 
		typeof(float), 
		typeof(IAgent), 
		typeof(object) }, null);
		if (targetMethodTick != null && targetMethodTick.ReturnType != typeof(BehaveResult)) {
			targetMethodTick = null;
		}
		targetMethodReset = type.GetMethod("ResetLookAtTargetAction", 
		BindingFlags.Public | BindingFlags.Instance | BindingFlags.InvokeMethod,
		null, new Type[] { 
		typeof(Tree), 
		typeof(string), 
		typeof(float), 
		typeof(IAgent), 
		typeof(object) }, null);
		if (targetMethodReset != null && targetMethodReset.ReturnType != typeof(void)) {
			targetMethodReset = null;
		}
		//Try to snag the general methods.
		if (targetMethodInit == null) {
		targetMethodInit = type.GetMethod("InitLookAtTargetAction", 
		BindingFlags.Public | BindingFlags.Instance | BindingFlags.InvokeMethod,
		null, new Type[] { 
		typeof(Tree) }, null);
		if (targetMethodInit != null && targetMethodInit.ReturnType != typeof(BehaveResult)) {
			targetMethodInit = null;
		}
		useShortInit = (targetMethodInit != null);
		}
		if (targetMethodTick == null) {
		targetMethodTick = type.GetMethod("TickLookAtTargetAction", 
		BindingFlags.Public | BindingFlags.Instance | BindingFlags.InvokeMethod,
		null, new Type[] { 
		typeof(Tree) }, null);
		if (targetMethodTick != null && targetMethodTick.ReturnType != typeof(BehaveResult)) {
			targetMethodTick = null;
		}
		useShortTick = (targetMethodTick != null);
		}
		if (targetMethodReset == null) {
		targetMethodReset = type.GetMethod("ResetLookAtTargetAction", 
		BindingFlags.Public | BindingFlags.Instance | BindingFlags.InvokeMethod,
		null, new Type[] { 
		typeof(Tree) }, null);
		if (targetMethodReset != null && targetMethodReset.ReturnType != typeof(void)) {
			targetMethodReset = null;
		}
		useShortReset = (targetMethodReset != null);
		}
		//Try to snag the properties.
		targetPropertyTick = type.GetProperty("LookAtTargetAction",
		BindingFlags.Public | BindingFlags.Instance | BindingFlags.InvokeMethod,
		null, typeof(BehaveResult), new Type[] { }, null);
		if (targetPropertyTick != null) {
			if (targetMethodTick == null) {
			targetMethodTick = targetPropertyTick.GetGetMethod();
			usePropTick = true;
			}
			if (targetMethodReset == null) {
			targetMethodReset = targetPropertyTick.GetSetMethod();
			usePropReset = true;
			}
		}
		//Set the actual forwards.
		if (targetMethodInit != null) {
			if (useShortInit) {
			SetInitForward(3, (TickForwardShort) Delegate.CreateDelegate(typeof(TickForwardShort), target, targetMethodInit));
			}
			else {
			SetInitForward(3, (TickForward) Delegate.CreateDelegate(typeof(TickForward), target, targetMethodInit));
			}
		}
		if (targetMethodTick != null) {
			if (usePropTick) {
			SetTickForward(3, (TickForwardProperty) Delegate.CreateDelegate(typeof(TickForwardProperty), target, targetMethodTick));
			}
			else if (useShortTick) {
			SetTickForward(3, (TickForwardShort) Delegate.CreateDelegate(typeof(TickForwardShort), target, targetMethodTick));
			}
			else {
			SetTickForward(3, (TickForward) Delegate.CreateDelegate(typeof(TickForward), target, targetMethodTick));
			}
		}
		if (targetMethodReset != null) {
			if (usePropReset) {
			SetResetForward(3, (ResetForwardProperty) Delegate.CreateDelegate(typeof(ResetForwardProperty), target, targetMethodReset));
			}
			else if (useShortReset) {
			SetResetForward(3, (ResetForwardShort) Delegate.CreateDelegate(typeof(ResetForwardShort), target, targetMethodReset));
			}
			else {
			SetResetForward(3, (ResetForward) Delegate.CreateDelegate(typeof(ResetForward), target, targetMethodReset));
			}
		}
		useShortInit = false;
		useShortTick = false;
		useShortReset = false;
		usePropTick = false;
		usePropReset = false;
		targetMethodInit = type.GetMethod("InitEndSceneAction", 
		BindingFlags.Public | BindingFlags.Instance | BindingFlags.InvokeMethod,
		null, new Type[] { 
		typeof(Tree), 
		typeof(string), 
		typeof(float), 
		typeof(IAgent), 
		typeof(object) }, null);
		if (targetMethodInit != null && targetMethodInit.ReturnType != typeof(BehaveResult)) {
			targetMethodInit = null;
		}
		targetMethodTick = type.GetMethod("TickEndSceneAction", 
		BindingFlags.Public | BindingFlags.Instance | BindingFlags.InvokeMethod,
		null, new Type[] { 
		typeof(Tree), 
		typeof(string), 
		typeof(float), 
		typeof(IAgent), 
		typeof(object) }, null);
		if (targetMethodTick != null && targetMethodTick.ReturnType != typeof(BehaveResult)) {
			targetMethodTick = null;
		}
		targetMethodReset = type.GetMethod("ResetEndSceneAction", 
		BindingFlags.Public | BindingFlags.Instance | BindingFlags.InvokeMethod,
		null, new Type[] { 
		typeof(Tree), 
		typeof(string), 
		typeof(float), 
		typeof(IAgent), 
		typeof(object) }, null);
		if (targetMethodReset != null && targetMethodReset.ReturnType != typeof(void)) {
			targetMethodReset = null;
		}
		//Try to snag the general methods.
		if (targetMethodInit == null) {
		targetMethodInit = type.GetMethod("InitEndSceneAction", 
		BindingFlags.Public | BindingFlags.Instance | BindingFlags.InvokeMethod,
		null, new Type[] { 
		typeof(Tree) }, null);
		if (targetMethodInit != null && targetMethodInit.ReturnType != typeof(BehaveResult)) {
			targetMethodInit = null;
		}
		useShortInit = (targetMethodInit != null);
		}
		if (targetMethodTick == null) {
		targetMethodTick = type.GetMethod("TickEndSceneAction", 
		BindingFlags.Public | BindingFlags.Instance | BindingFlags.InvokeMethod,
		null, new Type[] { 
		typeof(Tree) }, null);
		if (targetMethodTick != null && targetMethodTick.ReturnType != typeof(BehaveResult)) {
			targetMethodTick = null;
		}
		useShortTick = (targetMethodTick != null);
		}
		if (targetMethodReset == null) {
		targetMethodReset = type.GetMethod("ResetEndSceneAction", 
		BindingFlags.Public | BindingFlags.Instance | BindingFlags.InvokeMethod,
		null, new Type[] { 
		typeof(Tree) }, null);
		if (targetMethodReset != null && targetMethodReset.ReturnType != typeof(void)) {
			targetMethodReset = null;
		}
		useShortReset = (targetMethodReset != null);
		}
		//Try to snag the properties.
		targetPropertyTick = type.GetProperty("EndSceneAction",
		BindingFlags.Public | BindingFlags.Instance | BindingFlags.InvokeMethod,
		null, typeof(BehaveResult), new Type[] { }, null);
		if (targetPropertyTick != null) {
			if (targetMethodTick == null) {
			targetMethodTick = targetPropertyTick.GetGetMethod();
			usePropTick = true;
			}
			if (targetMethodReset == null) {
			targetMethodReset = targetPropertyTick.GetSetMethod();
			usePropReset = true;
			}
		}
		//Set the actual forwards.
		if (targetMethodInit != null) {
			if (useShortInit) {
			SetInitForward(6, (TickForwardShort) Delegate.CreateDelegate(typeof(TickForwardShort), target, targetMethodInit));
			}
			else {
			SetInitForward(6, (TickForward) Delegate.CreateDelegate(typeof(TickForward), target, targetMethodInit));
			}
		}
		if (targetMethodTick != null) {
			if (usePropTick) {
			SetTickForward(6, (TickForwardProperty) Delegate.CreateDelegate(typeof(TickForwardProperty), target, targetMethodTick));
			}
			else if (useShortTick) {
			SetTickForward(6, (TickForwardShort) Delegate.CreateDelegate(typeof(TickForwardShort), target, targetMethodTick));
			}
			else {
			SetTickForward(6, (TickForward) Delegate.CreateDelegate(typeof(TickForward), target, targetMethodTick));
			}
		}
		if (targetMethodReset != null) {
			if (usePropReset) {
			SetResetForward(6, (ResetForwardProperty) Delegate.CreateDelegate(typeof(ResetForwardProperty), target, targetMethodReset));
			}
			else if (useShortReset) {
			SetResetForward(6, (ResetForwardShort) Delegate.CreateDelegate(typeof(ResetForwardShort), target, targetMethodReset));
			}
			else {
			SetResetForward(6, (ResetForward) Delegate.CreateDelegate(typeof(ResetForward), target, targetMethodReset));
			}
		}
	}		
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
}
	
//Selector - id(0)
//	Sequence - id(4)
//		FollowSplineAction - id(1) Players(0,0) - LeafCount: 1
//		LookAtTargetAction - id(3) Players(0,1) - LeafCount: 1
//	Sequence - id(4)
//		LookAtTargetAction - id(3) Players(1,0) - LeafCount: 1
//		StartDialogAction - id(2) Players(0,UP) - LeafCount: 1
//	Sequence - id(4)
//		EndSceneAction - id(6)  - LeafCount: 1
private int idx0;
private BehaveResult Tick0(Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, object data) {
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
		case 4:
			result = Tick5(agent, sender, data);
			break;
		default:
			Reset0(agent, sender, data);
			return BehaveResult.Success;
	}
	switch (result) {
	case BehaveResult.Success:
		idx0++;
		if (idx0 >= 5) {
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
private void Reset0(Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, object data) {
	idx0 = 0;
	Reset1(agent, sender, data);
	Reset2(agent, sender, data);
	Reset3(agent, sender, data);
	Reset4(agent, sender, data);
	Reset5(agent, sender, data);
}
private bool init1 = true;
private BehaveResult Tick1(Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, object data) {
	BehaveResult result = sender.TickAgent(agent, (int) BLRealTimeCinemasLibrary.ActionType.FollowSpline, init1, sender, "0,0", 0f, data);
	//Save the last ticked state.
	sender.LastTickedAction = (int) BLRealTimeCinemasLibrary.ActionType.FollowSpline;
	init1 = !(result == BehaveResult.Running);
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
private void Reset1(Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, object data) {
	init1 = true;
	sender.ResetAgent(agent, (int) BLRealTimeCinemasLibrary.ActionType.FollowSpline, sender, "0,0", 0f, data);
}
private bool init2 = true;
private BehaveResult Tick2(Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, object data) {
	BehaveResult result = sender.TickAgent(agent, (int) BLRealTimeCinemasLibrary.ActionType.LookAtTarget, init2, sender, "0,1", 0f, data);
	//Save the last ticked state.
	sender.LastTickedAction = (int) BLRealTimeCinemasLibrary.ActionType.LookAtTarget;
	init2 = !(result == BehaveResult.Running);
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
private void Reset2(Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, object data) {
	init2 = true;
	sender.ResetAgent(agent, (int) BLRealTimeCinemasLibrary.ActionType.LookAtTarget, sender, "0,1", 0f, data);
}
private bool init3 = true;
private BehaveResult Tick3(Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, object data) {
	BehaveResult result = sender.TickAgent(agent, (int) BLRealTimeCinemasLibrary.ActionType.LookAtTarget, init3, sender, "1,0", 0f, data);
	//Save the last ticked state.
	sender.LastTickedAction = (int) BLRealTimeCinemasLibrary.ActionType.LookAtTarget;
	init3 = !(result == BehaveResult.Running);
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
private void Reset3(Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, object data) {
	init3 = true;
	sender.ResetAgent(agent, (int) BLRealTimeCinemasLibrary.ActionType.LookAtTarget, sender, "1,0", 0f, data);
}
private bool init4 = true;
private BehaveResult Tick4(Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, object data) {
	BehaveResult result = sender.TickAgent(agent, (int) BLRealTimeCinemasLibrary.ActionType.StartDialog, init4, sender, "0,UP", 0f, data);
	//Save the last ticked state.
	sender.LastTickedAction = (int) BLRealTimeCinemasLibrary.ActionType.StartDialog;
	init4 = !(result == BehaveResult.Running);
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
private void Reset4(Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, object data) {
	init4 = true;
	sender.ResetAgent(agent, (int) BLRealTimeCinemasLibrary.ActionType.StartDialog, sender, "0,UP", 0f, data);
}
private bool init5 = true;
private BehaveResult Tick5(Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, object data) {
	BehaveResult result = sender.TickAgent(agent, (int) BLRealTimeCinemasLibrary.ActionType.EndScene, init5, sender, string.Empty, 0f, data);
	//Save the last ticked state.
	sender.LastTickedAction = (int) BLRealTimeCinemasLibrary.ActionType.EndScene;
	init5 = !(result == BehaveResult.Running);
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
private void Reset5(Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, object data) {
	init5 = true;
	sender.ResetAgent(agent, (int) BLRealTimeCinemasLibrary.ActionType.EndScene, sender, string.Empty, 0f, data);
}
}
#pragma warning restore 162
#pragma warning restore 219
#pragma warning restore 414
