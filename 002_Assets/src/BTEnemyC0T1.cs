/*
 * Runs a behaviour tree named "Enemy.Patrol" as a two-step sequence: action 1 must succeed before
 * action 2 is ticked, and the whole sequence succeeds once both have succeeded. Tick records the
 * context and time, then Tick0 picks the current step by idx0 and calls Tick1 or Tick2. Those
 * route through the sender tree's TickAgent, which calls delegates (forwards) bound to the agent,
 * or falls back to agent.Tick when none is bound. ReflectForwards fills those delegate slots by
 * looking up methods and properties on the agent by name. The Set*Forward methods keep at most one
 * variant per slot active once a non-null delegate is given.
 */
using System;
using Behave.Runtime;

public class BTEnemyC0T1 : Tree {
	float lastTickTime;
	/// <summary>
	/// Holds the action ID currently being dispatched by TickAgent or ResetAgent, and -1 between
	/// dispatches.
	/// </summary>
	int activeComponent = -1;
	int activeID = -1;
	/// <summary>
	/// Shared by the LastTickedAction and LastTickedDecorator setters, so it holds whichever of the
	/// two was set most recently.
	/// </summary>
	int lastTicked;
	BLEnemy.ActionType lastTickedAction = BLEnemy.ActionType.Unknown;
	BLEnemy.DecoratorType lastTickedDecorator = BLEnemy.DecoratorType.Unknown;
	BLEnemy.ContextType activeContext;
	/// <summary>
	/// Each action has init, tick and reset slots in up to three delegate shapes: a full form
	/// taking sender, string, float, agent and data, a short form taking only the sender, and a
	/// property form. Init has no property form.
	/// </summary>
	TickForward AIFGoToPatrolTarget;
	TickForwardShort AIFSGoToPatrolTarget;
	TickForward ATFGoToPatrolTarget;
	TickForwardShort ATFSGoToPatrolTarget;
	TickForwardProperty ATFPGoToPatrolTarget;
	ResetForward ARFGoToPatrolTarget;
	ResetForwardShort ARFSGoToPatrolTarget;
	ResetForwardProperty ARFPGoToPatrolTarget;
	TickForward AIFLookAround;
	TickForwardShort AIFSLookAround;
	TickForward ATFLookAround;
	TickForwardShort ATFSLookAround;
	TickForwardProperty ATFPLookAround;
	ResetForward ARFLookAround;
	ResetForwardShort ARFSLookAround;
	ResetForwardProperty ARFPLookAround;
	/// <summary>
	/// Index of the sequence step to tick next: 0 for action 1, 1 for action 2. Reaching 2 ends the
	/// sequence.
	/// </summary>
	int idx0;
	/// <summary>
	/// True when the next tick of that action should first run its init forward. Cleared while the
	/// action reports Running.
	/// </summary>
	bool init1 = true;
	bool init2 = true;

	/// <summary>
	/// this() runs first and logs, then Init(agent); reflection binding of forwards is optional.
	/// </summary>
	internal BTEnemyC0T1(IAgent agent, bool reflectAgent): this() {
		Init(agent);
		if (reflectAgent) {
			ReflectForwards(agent);
		}
	}
	/// <summary>
	/// Binds forwards from the agent by default.
	/// </summary>
	internal BTEnemyC0T1(IAgent agent): this(agent, true) {}
	internal BTEnemyC0T1() {
		Resources.Log("AngryAnt Behave version 1.3 loading Patrol...");
	}
	public override int ActiveContext {
		get { return (int) activeContext; }
	}
	public override float Frequency {
		get { return 0; }
	}
	public override int ActiveID {
		get { return activeID; }
	}
	public override int LastTicked {
		get { return lastTicked; }
	}
	/// <summary>
	/// Converts between the int used by the base Tree and the enum, and mirrors the value into
	/// lastTicked.
	/// </summary>
	public override int LastTickedAction {
		get { return (int) lastTickedAction; }
		set {
			lastTickedAction = (BLEnemy.ActionType) value;
			lastTicked = (int) lastTickedAction;
		}
	}
	public override int LastTickedDecorator {
		get { return (int) lastTickedDecorator; }
		set {
			lastTickedDecorator = (BLEnemy.DecoratorType) value;
			lastTicked = (int) lastTickedDecorator;
		}
	}
	public override float LastTickTime {
		get { return lastTickTime; }
	}
	public override string Name {
		get { return "Enemy.Patrol"; }
	}
	public override string ToString() {
		return Name;
	}
	public override int ActiveComponent {
		get { return activeComponent; }
	}
	bool m_Init;
	/// <summary>
	/// Holds the init flag passed to the most recent TickAgent call.
	/// </summary>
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
	/// Entry point for one tick. The context is read from the sender, so a tree ticked by another
	/// tree takes on that tree's context.
	/// </summary>
	public override BehaveResult Tick(IAgent agent, Tree sender, object data) {
		var context = (BLEnemy.ContextType) sender.ActiveContext;
		activeContext = context;
		lastTickTime = Resources.Time;
		var result = Tick0(agent, sender, data);
		// Reference comparison through object, so only the tree that owns the tick resets itself
		// once the result is no longer Running. A sub-tree ticked by another sender leaves
		// resetting to that sender.
		if (result != BehaveResult.Running && (object) sender == (object) this) {
			Reset(agent, sender, data);
		}
		return result;
	}
	/// <summary>
	/// Clears the last-ticked markers and context, then resets the sequence and both actions.
	/// </summary>
	public override void Reset(IAgent agent, Tree sender, object data) {
		lastTickedAction = BLEnemy.ActionType.Unknown;
		lastTickedDecorator = BLEnemy.DecoratorType.Unknown;
		activeContext = BLEnemy.ContextType.Unknown;
		Reset0(agent, sender, data);
	}
	/// <summary>
	/// Dispatches one action by ID. For IDs 1 and 2 it runs the init forward if asked, then the
	/// first bound tick forward in order full, short, property. Any other ID, or an ID with no tick
	/// forward, goes to agent.Tick. activeID returns to -1 on every exit.
	/// </summary>
	public override BehaveResult TickAgent(IAgent agent, int id, bool init, Tree sender, string stringParameter, float floatParameter, object data) {
		activeID = id;
		m_Init = init;
		switch(id) {
		case 1:
			// Only a Failure from the init forward stops the action. Success or Running from init
			// is ignored, and the tick forward still runs in the same call.
			if (init) {
				if (AIFGoToPatrolTarget != null) {
					if (AIFGoToPatrolTarget(sender, stringParameter, floatParameter, agent, data) == BehaveResult.Failure) {
						activeID = -1;
						return BehaveResult.Failure;
					}
				} else if (AIFSGoToPatrolTarget != null) {
					if (AIFSGoToPatrolTarget(sender) == BehaveResult.Failure) {
						activeID = -1;
						return BehaveResult.Failure;
					}
				}
			}
			if (ATFGoToPatrolTarget != null) {
				BehaveResult btr = ATFGoToPatrolTarget(sender, stringParameter, floatParameter, agent, data);
				activeID = -1;
				return btr;
			} else if (ATFSGoToPatrolTarget != null) {
				BehaveResult btr = ATFSGoToPatrolTarget(sender);
				activeID = -1;
				return btr;
			} else if (ATFPGoToPatrolTarget != null) {
				BehaveResult btr = ATFPGoToPatrolTarget();
				activeID = -1;
				return btr;
			}
			break;
		case 2:
			if (init) {
				if (AIFLookAround != null) {
					if (AIFLookAround(sender, stringParameter, floatParameter, agent, data) == BehaveResult.Failure) {
						activeID = -1;
						return BehaveResult.Failure;
					}
				} else if (AIFSLookAround != null) {
					if (AIFSLookAround(sender) == BehaveResult.Failure) {
						activeID = -1;
						return BehaveResult.Failure;
					}
				}
			}
			if (ATFLookAround != null) {
				BehaveResult btr = ATFLookAround(sender, stringParameter, floatParameter, agent, data);
				activeID = -1;
				return btr;
			} else if (ATFSLookAround != null) {
				BehaveResult btr = ATFSLookAround(sender);
				activeID = -1;
				return btr;
			} else if (ATFPLookAround != null) {
				BehaveResult btr = ATFPLookAround();
				activeID = -1;
				return btr;
			}
			break;
		}
		// Reached for unknown IDs and when no tick forward is bound. Any init forward has already
		// run by then.
		BehaveResult d = agent.Tick(sender, init);
		activeID = -1;
		return d;
	}
	/// <summary>
	/// Mirrors TickAgent for resets, choosing the full, short or property reset forward in that
	/// order, and otherwise calling agent.Reset.
	/// </summary>
	public override void ResetAgent(IAgent agent, int id, Tree sender, string stringParameter, float floatParameter, object data) {
		activeID = id;
		switch(id) {
		case 1:
			if (ARFGoToPatrolTarget != null) {
				ARFGoToPatrolTarget(sender, stringParameter, floatParameter, agent, data);
				activeID = -1;
				return;
			} else if (ARFSGoToPatrolTarget != null) {
				ARFSGoToPatrolTarget(sender);
				activeID = -1;
				return;
			} else if (ARFPGoToPatrolTarget != null) {
				// A property-form reset is done by assigning BehaveResult.Success through the
				// property setter.
				ARFPGoToPatrolTarget(BehaveResult.Success);
				activeID = -1;
				return;
			}
			break;
		case 2:
			if (ARFLookAround != null) {
				ARFLookAround(sender, stringParameter, floatParameter, agent, data);
				activeID = -1;
				return;
			} else if (ARFSLookAround != null) {
				ARFSLookAround(sender);
				activeID = -1;
				return;
			} else if (ARFPLookAround != null) {
				ARFPLookAround(BehaveResult.Success);
				activeID = -1;
				return;
			}
			break;
		}
		agent.Reset(sender);
		activeID = -1;
	}
	/// <summary>
	/// Storing a non-null delegate clears the other init shape for the same action, so dispatch
	/// sees one. Storing null clears only this shape. Unknown IDs are logged and ignored.
	/// </summary>
	public override void SetInitForward(int id, TickForward init) {
		switch(id) {
		case 1:
			AIFGoToPatrolTarget = init;
			if (init != null) {
				AIFSGoToPatrolTarget = null;
			}
			break;
		case 2:
			AIFLookAround = init;
			if (init != null) {
				AIFSLookAround = null;
			}
			break;
		default:
			Resources.LogError("Unable to register init forward for ID " + id + " - IsAction: " + BLEnemy.IsAction(id) + ", IsDecorator: " + BLEnemy.IsDecorator(id) + ".");
			break;
		}
	}
	/// <summary>
	/// A non-null full tick delegate clears both the short and property tick delegates for that
	/// action.
	/// </summary>
	public override void SetTickForward(int id, TickForward tick) {
		switch(id) {
		case 1:
			ATFGoToPatrolTarget = tick;
			if (tick != null) {
				ATFSGoToPatrolTarget = null;
			}
			if (tick != null) {
				ATFPGoToPatrolTarget = null;
			}
			break;
		case 2:
			ATFLookAround = tick;
			if (tick != null) {
				ATFSLookAround = null;
			}
			if (tick != null) {
				ATFPLookAround = null;
			}
			break;
		default:
			Resources.LogError("Unable to register tick forward for ID " + id + " - IsAction: " + BLEnemy.IsAction(id) + ", IsDecorator: " + BLEnemy.IsDecorator(id) + ".");
			break;
		}
	}
	public override void SetResetForward(int id, ResetForward reset) {
		switch(id) {
		case 1:
			ARFGoToPatrolTarget = reset;
			if (reset != null) {
				ARFSGoToPatrolTarget = null;
			}
			if (reset != null) {
				ARFPGoToPatrolTarget = null;
			}
			break;
		case 2:
			ARFLookAround = reset;
			if (reset != null) {
				ARFSLookAround = null;
			}
			if (reset != null) {
				ARFPLookAround = null;
			}
			break;
		default:
			Resources.LogError("Unable to register reset forward for ID " + id + " - IsAction: " + BLEnemy.IsAction(id) + ", IsDecorator: " + BLEnemy.IsDecorator(id) + ".");
			break;
		}
	}
	/// <summary>
	/// Short-form counterpart of the init setter; a non-null value clears the full form.
	/// </summary>
	public override void SetInitForward(int id, TickForwardShort init) {
		switch(id) {
		case 1:
			AIFSGoToPatrolTarget = init;
			if (init != null) {
				AIFGoToPatrolTarget = null;
			}
			break;
		case 2:
			AIFSLookAround = init;
			if (init != null) {
				AIFLookAround = null;
			}
			break;
		default:
			Resources.LogError("Unable to register init forward for ID " + id + " - IsAction: " + BLEnemy.IsAction(id) + ", IsDecorator: " + BLEnemy.IsDecorator(id) + ".");
			break;
		}
	}
	/// <summary>
	/// A non-null short tick delegate clears the full and property forms for the same action.
	/// </summary>
	public override void SetTickForward(int id, TickForwardShort tick) {
		switch(id) {
		case 1:
			ATFSGoToPatrolTarget = tick;
			if (tick != null) {
				ATFGoToPatrolTarget = null;
			}
			if (tick != null) {
				ATFPGoToPatrolTarget = null;
			}
			break;
		case 2:
			ATFSLookAround = tick;
			if (tick != null) {
				ATFLookAround = null;
			}
			if (tick != null) {
				ATFPLookAround = null;
			}
			break;
		default:
			Resources.LogError("Unable to register tick forward for ID " + id + " - IsAction: " + BLEnemy.IsAction(id) + ", IsDecorator: " + BLEnemy.IsDecorator(id) + ".");
			break;
		}
	}
	public override void SetResetForward(int id, ResetForwardShort reset) {
		switch(id) {
		case 1:
			ARFSGoToPatrolTarget = reset;
			if (reset != null) {
				ARFGoToPatrolTarget = null;
			}
			if (reset != null) {
				ARFPGoToPatrolTarget = null;
			}
			break;
		case 2:
			ARFSLookAround = reset;
			if (reset != null) {
				ARFLookAround = null;
			}
			if (reset != null) {
				ARFPLookAround = null;
			}
			break;
		default:
			Resources.LogError("Unable to register reset forward for ID " + id + " - IsAction: " + BLEnemy.IsAction(id) + ", IsDecorator: " + BLEnemy.IsDecorator(id) + ".");
			break;
		}
	}
	/// <summary>
	/// A non-null property tick delegate clears the full and short forms, so the property getter
	/// becomes the only tick path.
	/// </summary>
	public override void SetTickForward(int id, TickForwardProperty tick) {
		switch(id) {
		case 1:
			ATFPGoToPatrolTarget = tick;
			if (tick != null) {
				ATFGoToPatrolTarget = null;
			}
			if (tick != null) {
				ATFSGoToPatrolTarget = null;
			}
			break;
		case 2:
			ATFPLookAround = tick;
			if (tick != null) {
				ATFLookAround = null;
			}
			if (tick != null) {
				ATFSLookAround = null;
			}
			break;
		default:
			Resources.LogError("Unable to register tick forward for ID " + id + " - IsAction: " + BLEnemy.IsAction(id) + ", IsDecorator: " + BLEnemy.IsDecorator(id) + ".");
			break;
		}
	}
	/// <summary>
	/// A non-null property reset clears the full and short reset forms for the same action.
	/// </summary>
	public override void SetResetForward(int id, ResetForwardProperty reset) {
		switch(id) {
		case 1:
			ARFPGoToPatrolTarget = reset;
			if (reset != null) {
				ARFGoToPatrolTarget = null;
			}
			if (reset != null) {
				ARFSGoToPatrolTarget = null;
			}
			break;
		case 2:
			ARFPLookAround = reset;
			if (reset != null) {
				ARFLookAround = null;
			}
			if (reset != null) {
				ARFSLookAround = null;
			}
			break;
		default:
			Resources.LogError("Unable to register reset forward for ID " + id + " - IsAction: " + BLEnemy.IsAction(id) + ", IsDecorator: " + BLEnemy.IsDecorator(id) + ".");
			break;
		}
	}
	/// <summary>
	/// For each action name, looks for public instance methods Init&lt;Name&gt;Action,
	/// Tick&lt;Name&gt;Action and Reset&lt;Name&gt;Action on the target's type. It tries the full
	/// signature first, then the one-parameter Tree signature, and finally a BehaveResult property
	/// &lt;Name&gt;Action for tick and reset. Slots for which nothing is found are not touched, so
	/// earlier bindings remain unless ResetForwards is called.
	/// </summary>
	public override void ReflectForwards(object target) {
		if (target != null) {
			var t = target.GetType();
			System.Reflection.MethodInfo mInit;
			System.Reflection.MethodInfo mTick;
			System.Reflection.MethodInfo mReset;
			bool isShort = false, isShortTick = false, isShortReset = false, canPropertyTick = false, canPropertyReset = false;
			System.Reflection.PropertyInfo pTick;
			mInit = t.GetMethod("InitGoToPatrolTargetAction", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.InvokeMethod, (System.Reflection.Binder) null, new Type[] {typeof(Tree), typeof(string), typeof(float), typeof(IAgent), typeof(object)}, (System.Reflection.ParameterModifier[]) null);
			// A method with matching parameters but the wrong return type is treated as absent, so
			// it cannot be bound to a delegate type it does not fit.
			if (mInit != null && mInit.ReturnType != typeof(BehaveResult)) {
				mInit = null;
			}
			mTick = t.GetMethod("TickGoToPatrolTargetAction", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.InvokeMethod, (System.Reflection.Binder) null, new Type[] {typeof(Tree), typeof(string), typeof(float), typeof(IAgent), typeof(object)}, (System.Reflection.ParameterModifier[]) null);
			if (mTick != null && mTick.ReturnType != typeof(BehaveResult)) {
				mTick = null;
			}
			mReset = t.GetMethod("ResetGoToPatrolTargetAction", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.InvokeMethod, (System.Reflection.Binder) null, new Type[] {typeof(Tree), typeof(string), typeof(float), typeof(IAgent), typeof(object)}, (System.Reflection.ParameterModifier[]) null);
			if (mReset != null && mReset.ReturnType != typeof(void)) {
				mReset = null;
			}
			// Short form is only tried when no full-signature method was found, so a full method
			// takes precedence over a short one.
			if (mInit == null) {
				mInit = t.GetMethod("InitGoToPatrolTargetAction", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.InvokeMethod, (System.Reflection.Binder) null, new Type[] {typeof(Tree)}, (System.Reflection.ParameterModifier[]) null);
				if (mInit != null && mInit.ReturnType != typeof(BehaveResult)) {
					mInit = null;
				}
				isShort = (mInit != null);
			}
			if (mTick == null) {
				mTick = t.GetMethod("TickGoToPatrolTargetAction", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.InvokeMethod, (System.Reflection.Binder) null, new Type[] {typeof(Tree)}, (System.Reflection.ParameterModifier[]) null);
				if (mTick != null && mTick.ReturnType != typeof(BehaveResult)) {
					mTick = null;
				}
				isShortTick = (mTick != null);
			}
			if (mReset == null) {
				mReset = t.GetMethod("ResetGoToPatrolTargetAction", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.InvokeMethod, (System.Reflection.Binder) null, new Type[] {typeof(Tree)}, (System.Reflection.ParameterModifier[]) null);
				if (mReset != null && mReset.ReturnType != typeof(void)) {
					mReset = null;
				}
				isShortReset = (mReset != null);
			}
			// The property is looked up by name and type, with no index parameters. It only fills
			// tick or reset where no method was found.
			pTick = t.GetProperty("GoToPatrolTargetAction", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.InvokeMethod, (System.Reflection.Binder) null, typeof(BehaveResult), new Type[0], (System.Reflection.ParameterModifier[]) null);
			if (pTick != null) {
				if (mTick == null) {
					mTick = pTick.GetGetMethod();
					canPropertyTick = true;
				}
				if (mReset == null) {
					// GetSetMethod returns null for a property without a public setter, leaving
					// mReset null and no reset forward bound.
					mReset = pTick.GetSetMethod();
					canPropertyReset = true;
				}
			}
			if (mInit != null) {
				if (isShort) {
					SetInitForward(1, (TickForwardShort) Delegate.CreateDelegate(typeof(TickForwardShort), target, mInit));
				} else {
					SetInitForward(1, (TickForward) Delegate.CreateDelegate(typeof(TickForward), target, mInit));
				}
			}
			// The shape flags decide which delegate type CreateDelegate builds. The matching
			// setter overload then clears the other shapes for action 1.
			if (mTick != null) {
				if (canPropertyTick) {
					SetTickForward(1, (TickForwardProperty) Delegate.CreateDelegate(typeof(TickForwardProperty), target, mTick));
				} else if (isShortTick) {
					SetTickForward(1, (TickForwardShort) Delegate.CreateDelegate(typeof(TickForwardShort), target, mTick));
				} else {
					SetTickForward(1, (TickForward) Delegate.CreateDelegate(typeof(TickForward), target, mTick));
				}
			}
			if (mReset != null) {
				if (canPropertyReset) {
					SetResetForward(1, (ResetForwardProperty) Delegate.CreateDelegate(typeof(ResetForwardProperty), target, mReset));
				} else if (isShortReset) {
					SetResetForward(1, (ResetForwardShort) Delegate.CreateDelegate(typeof(ResetForwardShort), target, mReset));
				} else {
					SetResetForward(1, (ResetForward) Delegate.CreateDelegate(typeof(ResetForward), target, mReset));
				}
			}
			// Clears the flags before action 2. isShort, isShortTick and isShortReset are only
			// assigned when the full lookup fails, so values left from action 1 would otherwise
			// pick the wrong delegate shape.
			isShort = isShortTick = isShortReset = canPropertyTick = canPropertyReset = false;
			mInit = t.GetMethod("InitLookAroundAction", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.InvokeMethod, (System.Reflection.Binder) null, new Type[] {typeof(Tree), typeof(string), typeof(float), typeof(IAgent), typeof(object)}, (System.Reflection.ParameterModifier[]) null);
			if (mInit != null && mInit.ReturnType != typeof(BehaveResult)) {
				mInit = null;
			}
			mTick = t.GetMethod("TickLookAroundAction", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.InvokeMethod, (System.Reflection.Binder) null, new Type[] {typeof(Tree), typeof(string), typeof(float), typeof(IAgent), typeof(object)}, (System.Reflection.ParameterModifier[]) null);
			if (mTick != null && mTick.ReturnType != typeof(BehaveResult)) {
				mTick = null;
			}
			mReset = t.GetMethod("ResetLookAroundAction", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.InvokeMethod, (System.Reflection.Binder) null, new Type[] {typeof(Tree), typeof(string), typeof(float), typeof(IAgent), typeof(object)}, (System.Reflection.ParameterModifier[]) null);
			if (mReset != null && mReset.ReturnType != typeof(void)) {
				mReset = null;
			}
			if (mInit == null) {
				mInit = t.GetMethod("InitLookAroundAction", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.InvokeMethod, (System.Reflection.Binder) null, new Type[] {typeof(Tree)}, (System.Reflection.ParameterModifier[]) null);
				if (mInit != null && mInit.ReturnType != typeof(BehaveResult)) {
					mInit = null;
				}
				isShort = (mInit != null);
			}
			if (mTick == null) {
				mTick = t.GetMethod("TickLookAroundAction", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.InvokeMethod, (System.Reflection.Binder) null, new Type[] {typeof(Tree)}, (System.Reflection.ParameterModifier[]) null);
				if (mTick != null && mTick.ReturnType != typeof(BehaveResult)) {
					mTick = null;
				}
				isShortTick = (mTick != null);
			}
			if (mReset == null) {
				mReset = t.GetMethod("ResetLookAroundAction", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.InvokeMethod, (System.Reflection.Binder) null, new Type[] {typeof(Tree)}, (System.Reflection.ParameterModifier[]) null);
				if (mReset != null && mReset.ReturnType != typeof(void)) {
					mReset = null;
				}
				isShortReset = (mReset != null);
			}
			pTick = t.GetProperty("LookAroundAction", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.InvokeMethod, (System.Reflection.Binder) null, typeof(BehaveResult), new Type[0], (System.Reflection.ParameterModifier[]) null);
			if (pTick != null) {
				if (mTick == null) {
					mTick = pTick.GetGetMethod();
					canPropertyTick = true;
				}
				if (mReset == null) {
					mReset = pTick.GetSetMethod();
					canPropertyReset = true;
				}
			}
			if (mInit != null) {
				if (isShort) {
					SetInitForward(2, (TickForwardShort) Delegate.CreateDelegate(typeof(TickForwardShort), target, mInit));
				} else {
					SetInitForward(2, (TickForward) Delegate.CreateDelegate(typeof(TickForward), target, mInit));
				}
			}
			if (mTick != null) {
				if (canPropertyTick) {
					SetTickForward(2, (TickForwardProperty) Delegate.CreateDelegate(typeof(TickForwardProperty), target, mTick));
				} else if (isShortTick) {
					SetTickForward(2, (TickForwardShort) Delegate.CreateDelegate(typeof(TickForwardShort), target, mTick));
				} else {
					SetTickForward(2, (TickForward) Delegate.CreateDelegate(typeof(TickForward), target, mTick));
				}
			}
			if (mReset != null) {
				if (canPropertyReset) {
					SetResetForward(2, (ResetForwardProperty) Delegate.CreateDelegate(typeof(ResetForwardProperty), target, mReset));
				} else if (isShortReset) {
					SetResetForward(2, (ResetForwardShort) Delegate.CreateDelegate(typeof(ResetForwardShort), target, mReset));
				} else {
					SetResetForward(2, (ResetForward) Delegate.CreateDelegate(typeof(ResetForward), target, mReset));
				}
			}
		}
	}
	/// <summary>
	/// Drops all sixteen forward delegates, sending every later dispatch to agent.Tick and
	/// agent.Reset.
	/// </summary>
	public override void ResetForwards() {
		AIFGoToPatrolTarget = null;
		AIFSGoToPatrolTarget = null;
		ATFGoToPatrolTarget = null;
		ATFSGoToPatrolTarget = null;
		ATFPGoToPatrolTarget = null;
		ARFGoToPatrolTarget = null;
		ARFSGoToPatrolTarget = null;
		ARFPGoToPatrolTarget = null;
		AIFLookAround = null;
		AIFSLookAround = null;
		ATFLookAround = null;
		ATFSLookAround = null;
		ATFPLookAround = null;
		ARFLookAround = null;
		ARFSLookAround = null;
		ARFPLookAround = null;
	}
	/// <summary>
	/// Sequence step: returns Running while the current action runs and after action 1 succeeds.
	/// For example, idx0 0 with Success makes idx0 1 and returns Running; the next call ticks
	/// action 2, and its Success makes idx0 2, which resets and returns Success. Any Failure resets
	/// to step 0.
	/// </summary>
	private BehaveResult Tick0(IAgent agent, Tree sender, object data) {
		BehaveResult result = BehaveResult.Failure;
		switch (idx0) {
		case 0:
			result = Tick1(agent, sender, data);
			break;
		case 1:
			result = Tick2(agent, sender, data);
			break;
		// An idx0 outside 0 and 1 is treated as a finished sequence.
		default:
			Reset0(agent, sender, data);
			return BehaveResult.Success;
		}
		// Running from a child falls through to the final Running.
		switch (result) {
		case BehaveResult.Success:
			++idx0;
			if (idx0 >= 2) {
				Reset0(agent, sender, data);
				return BehaveResult.Success;
			}
			return BehaveResult.Running;
		case BehaveResult.Failure:
			Reset0(agent, sender, data);
			return BehaveResult.Failure;
		}
		return BehaveResult.Running;
	}
	/// <summary>
	/// Resets both actions even if action 2 never ran. Together with Reset1/Reset2 inside
	/// Tick1/Tick2 and the Reset in Tick, a reset forward can run several times at the end of one
	/// pass.
	/// </summary>
	private void Reset0(IAgent agent, Tree sender, object data) {
		idx0 = 0;
		Reset1(agent, sender, data);
		Reset2(agent, sender, data);
	}
	/// <summary>
	/// Dispatches through sender.TickAgent rather than this tree's own, so the sender's bound
	/// forwards handle the action. This also records action 1 as last ticked.
	/// </summary>
	private BehaveResult Tick1(IAgent agent, Tree sender, object data) {
		BehaveResult result = sender.TickAgent(agent, 1, init1, sender, string.Empty, 0, data);
		sender.LastTickedAction = 1;
		// The next call starts a fresh run (init true) unless this one is still Running. For
		// example, Running then Success gives init true, false, then true again.
		init1 = (result == BehaveResult.Running) ? false : true;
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
	/// Marks the next tick as a fresh start and asks the sender to reset action 1.
	/// </summary>
	private void Reset1(IAgent agent, Tree sender, object data) {
		init1 = true;
		sender.ResetAgent(agent, 1, sender, string.Empty, 0, data);
	}
	/// <summary>
	/// Same as Tick1 for action 2: it dispatches through the sender, records the action and keeps
	/// init2 false only while it is Running.
	/// </summary>
	private BehaveResult Tick2(IAgent agent, Tree sender, object data) {
		BehaveResult result = sender.TickAgent(agent, 2, init2, sender, string.Empty, 0, data);
		sender.LastTickedAction = 2;
		init2 = (result == BehaveResult.Running) ? false : true;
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
	/// <summary>
	/// Marks action 2 for a fresh init on its next tick and resets it through the sender.
	/// </summary>
	private void Reset2(IAgent agent, Tree sender, object data) {
		init2 = true;
		sender.ResetAgent(agent, 2, sender, string.Empty, 0, data);
	}
}
