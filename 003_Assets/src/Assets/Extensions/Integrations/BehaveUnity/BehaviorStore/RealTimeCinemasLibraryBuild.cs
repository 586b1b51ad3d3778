/*
 * Runs a behavior tree that is a two-step sequence: first the action with id 4, ticked with a
 * float parameter of 6, then the action with id 6, reporting Running until both have succeeded and
 * Failure as soon as either fails. Each tick enters through Tick, which records the context and
 * time, advances the sequence in Tick0 and resets the tree once it finishes, if it is itself the
 * sender. Each step dispatches through sender.TickAgent and sender.ResetAgent. Those calls run the
 * handler delegates stored for that action id, or fall back to the agent's own Tick and Reset.
 * Handlers are bound from a target object's public methods or property by ReflectForwards, or
 * registered through the Set*Forward overloads; ResetForwards clears every slot.
 */
using Behave.Runtime;

public class BTRealTimeCinemasLibraryC0T27 : Tree
{
	private float lastTickTime;
	private int lastTicked;
	private bool m_Init;
	/// <summary>
	/// Handler slots for action id 4: an init handler in full or short form, a tick handler in
	/// full, short or property form, and a reset handler in the same three forms. When changed
	/// through the Set*Forward overloads, at most one form of each kind stays non-null.
	/// </summary>
	private TickForward AIFWait;
	private TickForwardShort AIFSWait;
	private TickForward ATFWait;
	private TickForwardShort ATFSWait;
	private TickForwardProperty ATFPWait;
	private ResetForward ARFWait;
	private ResetForwardShort ARFSWait;
	private ResetForwardProperty ARFPWait;
	/// <summary>
	/// The same set of init, tick and reset handler slots, here for action id 6.
	/// </summary>
	private TickForward AIFEndScene;
	private TickForwardShort AIFSEndScene;
	private TickForward ATFEndScene;
	private TickForwardShort ATFSEndScene;
	private TickForwardProperty ATFPEndScene;
	private ResetForward ARFEndScene;
	private ResetForwardShort ARFSEndScene;
	private ResetForwardProperty ARFPEndScene;
	/// <summary>
	/// Position in the sequence: 0 runs action 4 (Tick2), 1 runs action 6 (Tick1); Reset0 sets it
	/// back to 0.
	/// </summary>
	private int idx0;

	/// <summary>
	/// Runs base initialization for the agent and, when reflectAgent is true, binds the agent's
	/// matching public members as handlers. With reflectAgent false, ids 4 and 6 fall back to
	/// agent.Tick and agent.Reset until handlers are registered some other way.
	/// </summary>
	internal BTRealTimeCinemasLibraryC0T27(IAgent agent, bool reflectAgent)
	{
		this.activeComponent = -1;
		this.activeID = -1;
		this.activeContext = BLRealTimeCinemasLibrary.ContextType.Unknown;
		this.lastTickedAction = BLRealTimeCinemasLibrary.ActionType.Unknown;
		this.lastTickedDecorator = BLRealTimeCinemasLibrary.DecoratorType.Unknown;
		this.init1 = true;
		this.init2 = true;
		Resources.Log("AngryAnt Behave version 1.3 loading LouisGameOver...");
		base.Init(agent);
		if (reflectAgent)
		{
			this.ReflectForwards(agent);
		}
	}

	/// <summary>
	/// Overload that always binds handlers from the agent by reflection.
	/// </summary>
	internal BTRealTimeCinemasLibraryC0T27(IAgent agent) : this(agent, true)
	{
	}

	private int activeComponent = -1;
	private int activeID = -1;
	private BLRealTimeCinemasLibrary.ContextType activeContext = BLRealTimeCinemasLibrary.ContextType.Unknown;
	private BLRealTimeCinemasLibrary.ActionType lastTickedAction = BLRealTimeCinemasLibrary.ActionType.Unknown;
	private BLRealTimeCinemasLibrary.DecoratorType lastTickedDecorator = BLRealTimeCinemasLibrary.DecoratorType.Unknown;
	/// <summary>
	/// Init flags passed to TickAgent for action 6 and action 4. Each is true for the first tick of
	/// a run and drops to false while the action returns Running, so init handlers run once per
	/// run.
	/// </summary>
	private bool init1 = true;
	private bool init2 = true;

	/// <summary>
	/// Only logs: it calls neither base.Init nor ReflectForwards, so every handler slot starts
	/// null.
	/// </summary>
	internal BTRealTimeCinemasLibraryC0T27()
	{
		Resources.Log("AngryAnt Behave version 1.3 loading LouisGameOver...");
	}

	public override int ActiveContext
	{
		get
		{
			return (int)(this.activeContext);
		}
	}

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
			return this.activeID;
		}
	}

	public override int LastTicked
	{
		get
		{
			return this.lastTicked;
		}
	}

	public override int LastTickedAction
	{
		get
		{
			return (int)(this.lastTickedAction);
		}
		set
		{
			// Also copies the value into lastTicked, so LastTicked reports whichever action or
			// decorator id was set most recently.
			this.lastTickedAction = (BLRealTimeCinemasLibrary.ActionType)(value);
			this.lastTicked = (int)(this.lastTickedAction);
		}
	}

	public override int LastTickedDecorator
	{
		get
		{
			return (int)(this.lastTickedDecorator);
		}
		set
		{
			// Writes the same lastTicked field as the action setter; the later of the two writes
			// wins.
			this.lastTickedDecorator = (BLRealTimeCinemasLibrary.DecoratorType)(value);
			this.lastTicked = (int)(this.lastTickedDecorator);
		}
	}

	public override float LastTickTime
	{
		get
		{
			return this.lastTickTime;
		}
	}

	public override string Name
	{
		get
		{
			return "Cinematics.LouisGameOver";
		}
	}

	public override string ToString()
	{
		return Name;
	}

	public override int ActiveComponent
	{
		get
		{
			return this.activeComponent;
		}
	}

	public override bool TickInit
	{
		get
		{
			return this.m_Init;
		}
	}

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
	/// Context comes from the sender, so when another tree is the sender this tree reports that
	/// tree's context.
	/// </summary>
	public override BehaveResult Tick(IAgent agent, Tree sender, object data)
	{
		this.activeContext = (BLRealTimeCinemasLibrary.ContextType)(sender.ActiveContext);
		this.lastTickTime = Resources.Time;
		BehaveResult result = this.Tick0(agent, sender, data);
		// The self-reset happens only when this tree is the sender; when another tree ticks it,
		// that tree is left to reset it. Running results never reset, so idx0 and the init flags
		// carry over to the next tick.
		if (result != BehaveResult.Running && object.ReferenceEquals(sender, this))
		{
			this.Reset(agent, sender, data);
		}
		return result;
	}

	/// <summary>
	/// Clears the reported action, decorator and context, then rewinds the sequence and resets both
	/// actions through Reset0.
	/// </summary>
	public override void Reset(IAgent agent, Tree sender, object data)
	{
		this.lastTickedAction = BLRealTimeCinemasLibrary.ActionType.Unknown;
		this.lastTickedDecorator = BLRealTimeCinemasLibrary.DecoratorType.Unknown;
		this.activeContext = BLRealTimeCinemasLibrary.ContextType.Unknown;
		this.Reset0(agent, sender, data);
	}

	/// <summary>
	/// Sets activeID to the id for the length of the call and back to -1 on every return path. For
	/// ids 4 and 6 it runs the init handler (only when init is true), then the first tick handler
	/// present. Any other id, or an id whose slots hold no tick handler, goes to agent.Tick.
	/// </summary>
	public override BehaveResult TickAgent(IAgent agent, int id, bool init, Tree sender, string stringParameter, float floatParameter, object data)
	{
		this.activeID = id;
		this.m_Init = init;
		BehaveResult result;
		switch (id)
		{
			case 4:
				// The full-form init handler takes precedence over the short form. Only a Failure
				// result ends the call here; Success or Running from init falls through to the
				// tick step in the same call.
				if (init)
				{
					if (this.AIFWait != null)
					{
						if (this.AIFWait(sender, stringParameter, floatParameter, agent, data) == BehaveResult.Failure)
						{
							this.activeID = -1;
							return BehaveResult.Failure;
						}
					}
					else if (this.AIFSWait != null && this.AIFSWait(sender) == BehaveResult.Failure)
					{
						this.activeID = -1;
						return BehaveResult.Failure;
					}
				}
				// Tick handlers are tried as full form, then short form, then property getter;
				// only the first non-null one runs.
				if (this.ATFWait != null)
				{
					result = this.ATFWait(sender, stringParameter, floatParameter, agent, data);
					this.activeID = -1;
					return result;
				}
				if (this.ATFSWait != null)
				{
					result = this.ATFSWait(sender);
					this.activeID = -1;
					return result;
				}
				if (this.ATFPWait != null)
				{
					result = this.ATFPWait();
					this.activeID = -1;
					return result;
				}
				break;
			case 6:
				if (init)
				{
					if (this.AIFEndScene != null)
					{
						if (this.AIFEndScene(sender, stringParameter, floatParameter, agent, data) == BehaveResult.Failure)
						{
							this.activeID = -1;
							return BehaveResult.Failure;
						}
					}
					else if (this.AIFSEndScene != null && this.AIFSEndScene(sender) == BehaveResult.Failure)
					{
						this.activeID = -1;
						return BehaveResult.Failure;
					}
				}
				if (this.ATFEndScene != null)
				{
					result = this.ATFEndScene(sender, stringParameter, floatParameter, agent, data);
					this.activeID = -1;
					return result;
				}
				if (this.ATFSEndScene != null)
				{
					result = this.ATFSEndScene(sender);
					this.activeID = -1;
					return result;
				}
				if (this.ATFPEndScene != null)
				{
					result = this.ATFPEndScene();
					this.activeID = -1;
					return result;
				}
				break;
		}
		// Fallback for unknown ids and for ids 4 or 6 with no tick handler. It passes only sender
		// and init, so the string, float and data arguments are dropped.
		result = agent.Tick(sender, init);
		this.activeID = -1;
		return result;
	}

	/// <summary>
	/// Mirrors TickAgent for resets: the first non-null reset handler runs in the order full,
	/// short, property; otherwise agent.Reset(sender) runs. activeID holds the id only during the
	/// call.
	/// </summary>
	public override void ResetAgent(IAgent agent, int id, Tree sender, string stringParameter, float floatParameter, object data)
	{
		this.activeID = id;
		switch (id)
		{
			case 4:
				if (this.ARFWait != null)
				{
					this.ARFWait(sender, stringParameter, floatParameter, agent, data);
					this.activeID = -1;
					return;
				}
				else if (this.ARFSWait != null)
				{
					this.ARFSWait(sender);
					this.activeID = -1;
					return;
				}
				else if (this.ARFPWait != null)
				{
					// A property-form reset handler is the property setter, so resetting writes
					// BehaveResult.Success into that property.
					this.ARFPWait(BehaveResult.Success);
					this.activeID = -1;
					return;
				}
				break;
			case 6:
				if (this.ARFEndScene != null)
				{
					this.ARFEndScene(sender, stringParameter, floatParameter, agent, data);
					this.activeID = -1;
					return;
				}
				else if (this.ARFSEndScene != null)
				{
					this.ARFSEndScene(sender);
					this.activeID = -1;
					return;
				}
				else if (this.ARFPEndScene != null)
				{
					this.ARFPEndScene(BehaveResult.Success);
					this.activeID = -1;
					return;
				}
				break;
		}
		// Reached for unknown ids and for ids 4 or 6 with no reset handler.
		agent.Reset(sender);
		this.activeID = -1;
	}

	/// <summary>
	/// Stores a full-form init handler for id 4 or 6. A non-null value clears the short form in the
	/// same slot; null only clears this form and leaves the short one in place.
	/// </summary>
	public override void SetInitForward(int id, TickForward init)
	{
		switch (id)
		{
			case 4:
				this.AIFWait = init;
				if (init != null)
				{
					this.AIFSWait = null;
				}
				break;
			case 6:
				this.AIFEndScene = init;
				if (init != null)
				{
					this.AIFSEndScene = null;
				}
				break;
			default:
				// Ids other than 4 and 6 are not stored; the error message includes whether the
				// library classifies the id as an action or a decorator.
				Resources.LogError("Unable to register init forward for ID " + id + " - IsAction: " + BLRealTimeCinemasLibrary.IsAction(id) + ", IsDecorator: " + BLRealTimeCinemasLibrary.IsDecorator(id) + ".");
				break;
		}
	}

	/// <summary>
	/// Stores a full-form tick handler. A non-null value clears the short and property forms of the
	/// same id, so a later registration of one form replaces the others.
	/// </summary>
	public override void SetTickForward(int id, TickForward tick)
	{
		switch (id)
		{
			case 4:
				this.ATFWait = tick;
				if (tick != null)
				{
					this.ATFSWait = null;
				}
				if (tick != null)
				{
					this.ATFPWait = null;
				}
				break;
			case 6:
				this.ATFEndScene = tick;
				if (tick != null)
				{
					this.ATFSEndScene = null;
				}
				if (tick != null)
				{
					this.ATFPEndScene = null;
				}
				break;
			default:
				Resources.LogError("Unable to register tick forward for ID " + id + " - IsAction: " + BLRealTimeCinemasLibrary.IsAction(id) + ", IsDecorator: " + BLRealTimeCinemasLibrary.IsDecorator(id) + ".");
				break;
		}
	}

	public override void SetResetForward(int id, ResetForward reset)
	{
		switch (id)
		{
			case 4:
				this.ARFWait = reset;
				if (reset != null)
				{
					this.ARFSWait = null;
				}
				if (reset != null)
				{
					this.ARFPWait = null;
				}
				break;
			case 6:
				this.ARFEndScene = reset;
				if (reset != null)
				{
					this.ARFSEndScene = null;
				}
				if (reset != null)
				{
					this.ARFPEndScene = null;
				}
				break;
			default:
				Resources.LogError("Unable to register reset forward for ID " + id + " - IsAction: " + BLRealTimeCinemasLibrary.IsAction(id) + ", IsDecorator: " + BLRealTimeCinemasLibrary.IsDecorator(id) + ".");
				break;
		}
	}

	/// <summary>
	/// Short-form counterpart of the init setter: a non-null value clears the full form.
	/// </summary>
	public override void SetInitForward(int id, TickForwardShort init)
	{
		switch (id)
		{
			case 4:
				this.AIFSWait = init;
				if (init != null)
				{
					this.AIFWait = null;
				}
				break;
			case 6:
				this.AIFSEndScene = init;
				if (init != null)
				{
					this.AIFEndScene = null;
				}
				break;
			default:
				Resources.LogError("Unable to register init forward for ID " + id + " - IsAction: " + BLRealTimeCinemasLibrary.IsAction(id) + ", IsDecorator: " + BLRealTimeCinemasLibrary.IsDecorator(id) + ".");
				break;
		}
	}

	public override void SetTickForward(int id, TickForwardShort tick)
	{
		switch (id)
		{
			case 4:
				this.ATFSWait = tick;
				if (tick != null)
				{
					this.ATFWait = null;
				}
				if (tick != null)
				{
					this.ATFPWait = null;
				}
				break;
			case 6:
				this.ATFSEndScene = tick;
				if (tick != null)
				{
					this.ATFEndScene = null;
				}
				if (tick != null)
				{
					this.ATFPEndScene = null;
				}
				break;
			default:
				Resources.LogError("Unable to register tick forward for ID " + id + " - IsAction: " + BLRealTimeCinemasLibrary.IsAction(id) + ", IsDecorator: " + BLRealTimeCinemasLibrary.IsDecorator(id) + ".");
				break;
		}
	}

	public override void SetResetForward(int id, ResetForwardShort reset)
	{
		switch (id)
		{
			case 4:
				this.ARFSWait = reset;
				if (reset != null)
				{
					this.ARFWait = null;
				}
				if (reset != null)
				{
					this.ARFPWait = null;
				}
				break;
			case 6:
				this.ARFSEndScene = reset;
				if (reset != null)
				{
					this.ARFEndScene = null;
				}
				if (reset != null)
				{
					this.ARFPEndScene = null;
				}
				break;
			default:
				Resources.LogError("Unable to register reset forward for ID " + id + " - IsAction: " + BLRealTimeCinemasLibrary.IsAction(id) + ", IsDecorator: " + BLRealTimeCinemasLibrary.IsDecorator(id) + ".");
				break;
		}
	}

	/// <summary>
	/// Property-form tick setter: a non-null value clears the full and short forms, so TickAgent
	/// will use the property getter.
	/// </summary>
	public override void SetTickForward(int id, TickForwardProperty tick)
	{
		switch (id)
		{
			case 4:
				this.ATFPWait = tick;
				if (tick != null)
				{
					this.ATFWait = null;
				}
				if (tick != null)
				{
					this.ATFSWait = null;
				}
				break;
			case 6:
				this.ATFPEndScene = tick;
				if (tick != null)
				{
					this.ATFEndScene = null;
				}
				if (tick != null)
				{
					this.ATFSEndScene = null;
				}
				break;
			default:
				Resources.LogError("Unable to register tick forward for ID " + id + " - IsAction: " + BLRealTimeCinemasLibrary.IsAction(id) + ", IsDecorator: " + BLRealTimeCinemasLibrary.IsDecorator(id) + ".");
				break;
		}
	}

	public override void SetResetForward(int id, ResetForwardProperty reset)
	{
		switch (id)
		{
			case 4:
				this.ARFPWait = reset;
				if (reset != null)
				{
					this.ARFWait = null;
				}
				if (reset != null)
				{
					this.ARFSWait = null;
				}
				break;
			case 6:
				this.ARFPEndScene = reset;
				if (reset != null)
				{
					this.ARFEndScene = null;
				}
				if (reset != null)
				{
					this.ARFSEndScene = null;
				}
				break;
			default:
				Resources.LogError("Unable to register reset forward for ID " + id + " - IsAction: " + BLRealTimeCinemasLibrary.IsAction(id) + ", IsDecorator: " + BLRealTimeCinemasLibrary.IsDecorator(id) + ".");
				break;
		}
	}

	/// <summary>
	/// Binds handlers from the target's runtime type, one action at a time (id 4, then id 6). For
	/// each action it looks for public instance Init, Tick and Reset methods with the five-argument
	/// signature, then the single Tree-argument signature, then a BehaveResult property. It then
	/// registers whatever it finds. A null target binds nothing and leaves existing slots
	/// untouched; handlers that are not found leave their slots as they were.
	/// </summary>
	public override void ReflectForwards(object target)
	{
		if (target != null)
		{
			System.Type type = target.GetType();
			// Public instance members only; static or non-public methods on the target are never
			// found.
			System.Reflection.BindingFlags flags = System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.InvokeMethod;
			System.Reflection.MethodInfo methodInfo;
			System.Reflection.MethodInfo methodInfo2;
			System.Reflection.MethodInfo methodInfo3;
			System.Reflection.PropertyInfo propertyInfo;
			bool initShort = false;
			bool tickShort = false;
			bool resetShort = false;
			bool tickProperty = false;
			bool resetProperty = false;
			// Tries the full signature (Tree, string, float, IAgent, object) first.
			methodInfo = type.GetMethod("InitWaitAction", flags, null, new System.Type[]
			{
				typeof(Tree),
				typeof(string),
				typeof(float),
				typeof(IAgent),
				typeof(object)
			}, null);
			// A method that has the right parameters but returns something other than BehaveResult
			// is discarded, so the lookup moves on to the short signature.
			if (methodInfo != null && methodInfo.ReturnType != typeof(BehaveResult))
			{
				methodInfo = null;
			}
			methodInfo2 = type.GetMethod("TickWaitAction", flags, null, new System.Type[]
			{
				typeof(Tree),
				typeof(string),
				typeof(float),
				typeof(IAgent),
				typeof(object)
			}, null);
			if (methodInfo2 != null && methodInfo2.ReturnType != typeof(BehaveResult))
			{
				methodInfo2 = null;
			}
			methodInfo3 = type.GetMethod("ResetWaitAction", flags, null, new System.Type[]
			{
				typeof(Tree),
				typeof(string),
				typeof(float),
				typeof(IAgent),
				typeof(object)
			}, null);
			// Reset methods must return void to be kept.
			if (methodInfo3 != null && methodInfo3.ReturnType != typeof(void))
			{
				methodInfo3 = null;
			}
			// The short (Tree) signature is tried only when the full form is missing, and
			// initShort records which form was found so the right delegate type is built below.
			if (methodInfo == null)
			{
				methodInfo = type.GetMethod("InitWaitAction", flags, null, new System.Type[]
				{
					typeof(Tree)
				}, null);
				if (methodInfo != null && methodInfo.ReturnType != typeof(BehaveResult))
				{
					methodInfo = null;
				}
				initShort = (methodInfo != null);
			}
			if (methodInfo2 == null)
			{
				methodInfo2 = type.GetMethod("TickWaitAction", flags, null, new System.Type[]
				{
					typeof(Tree)
				}, null);
				if (methodInfo2 != null && methodInfo2.ReturnType != typeof(BehaveResult))
				{
					methodInfo2 = null;
				}
				tickShort = (methodInfo2 != null);
			}
			if (methodInfo3 == null)
			{
				methodInfo3 = type.GetMethod("ResetWaitAction", flags, null, new System.Type[]
				{
					typeof(Tree)
				}, null);
				if (methodInfo3 != null && methodInfo3.ReturnType != typeof(void))
				{
					methodInfo3 = null;
				}
				resetShort = (methodInfo3 != null);
			}
			// Looks for a non-indexed property of type BehaveResult. It only fills tick and reset
			// when no method was found for them; init never uses the property.
			propertyInfo = type.GetProperty("WaitAction", flags, null, typeof(BehaveResult), new System.Type[]
			{

			}, null);
			if (propertyInfo != null)
			{
				if (methodInfo2 == null)
				{
					// GetGetMethod and GetSetMethod return null when the accessor is missing or
					// not public, and that slot is then left unregistered.
					methodInfo2 = propertyInfo.GetGetMethod();
					tickProperty = true;
				}
				if (methodInfo3 == null)
				{
					methodInfo3 = propertyInfo.GetSetMethod();
					resetProperty = true;
				}
			}
			// CreateDelegate binds the method to this target instance; the delegate type must
			// match the form chosen above or the call throws.
			if (methodInfo != null)
			{
				if (initShort)
				{
					this.SetInitForward(4, (TickForwardShort)System.Delegate.CreateDelegate(typeof(TickForwardShort), target, methodInfo));
				}
				else
				{
					this.SetInitForward(4, (TickForward)System.Delegate.CreateDelegate(typeof(TickForward), target, methodInfo));
				}
			}
			// The tick delegate form follows the lookup order: property getter, then short method,
			// otherwise the full method.
			if (methodInfo2 != null)
			{
				if (tickProperty)
				{
					this.SetTickForward(4, (TickForwardProperty)System.Delegate.CreateDelegate(typeof(TickForwardProperty), target, methodInfo2));
				}
				else if (tickShort)
				{
					this.SetTickForward(4, (TickForwardShort)System.Delegate.CreateDelegate(typeof(TickForwardShort), target, methodInfo2));
				}
				else
				{
					this.SetTickForward(4, (TickForward)System.Delegate.CreateDelegate(typeof(TickForward), target, methodInfo2));
				}
			}
			if (methodInfo3 != null)
			{
				if (resetProperty)
				{
					this.SetResetForward(4, (ResetForwardProperty)System.Delegate.CreateDelegate(typeof(ResetForwardProperty), target, methodInfo3));
				}
				else if (resetShort)
				{
					this.SetResetForward(4, (ResetForwardShort)System.Delegate.CreateDelegate(typeof(ResetForwardShort), target, methodInfo3));
				}
				else
				{
					this.SetResetForward(4, (ResetForward)System.Delegate.CreateDelegate(typeof(ResetForward), target, methodInfo3));
				}
			}
			// The form flags are cleared before the second action's lookup; a stale true from the
			// first action would make the wrong delegate type be built for id 6.
			initShort = false;
			tickShort = false;
			resetShort = false;
			tickProperty = false;
			resetProperty = false;
			// Repeats the same lookup for the end-scene members and registers the results under id
			// 6.
			methodInfo = type.GetMethod("InitEndSceneAction", flags, null, new System.Type[]
			{
				typeof(Tree),
				typeof(string),
				typeof(float),
				typeof(IAgent),
				typeof(object)
			}, null);
			if (methodInfo != null && methodInfo.ReturnType != typeof(BehaveResult))
			{
				methodInfo = null;
			}
			methodInfo2 = type.GetMethod("TickEndSceneAction", flags, null, new System.Type[]
			{
				typeof(Tree),
				typeof(string),
				typeof(float),
				typeof(IAgent),
				typeof(object)
			}, null);
			if (methodInfo2 != null && methodInfo2.ReturnType != typeof(BehaveResult))
			{
				methodInfo2 = null;
			}
			methodInfo3 = type.GetMethod("ResetEndSceneAction", flags, null, new System.Type[]
			{
				typeof(Tree),
				typeof(string),
				typeof(float),
				typeof(IAgent),
				typeof(object)
			}, null);
			if (methodInfo3 != null && methodInfo3.ReturnType != typeof(void))
			{
				methodInfo3 = null;
			}
			if (methodInfo == null)
			{
				methodInfo = type.GetMethod("InitEndSceneAction", flags, null, new System.Type[]
				{
					typeof(Tree)
				}, null);
				if (methodInfo != null && methodInfo.ReturnType != typeof(BehaveResult))
				{
					methodInfo = null;
				}
				initShort = (methodInfo != null);
			}
			if (methodInfo2 == null)
			{
				methodInfo2 = type.GetMethod("TickEndSceneAction", flags, null, new System.Type[]
				{
					typeof(Tree)
				}, null);
				if (methodInfo2 != null && methodInfo2.ReturnType != typeof(BehaveResult))
				{
					methodInfo2 = null;
				}
				tickShort = (methodInfo2 != null);
			}
			if (methodInfo3 == null)
			{
				methodInfo3 = type.GetMethod("ResetEndSceneAction", flags, null, new System.Type[]
				{
					typeof(Tree)
				}, null);
				if (methodInfo3 != null && methodInfo3.ReturnType != typeof(void))
				{
					methodInfo3 = null;
				}
				resetShort = (methodInfo3 != null);
			}
			propertyInfo = type.GetProperty("EndSceneAction", flags, null, typeof(BehaveResult), new System.Type[]
			{

			}, null);
			if (propertyInfo != null)
			{
				if (methodInfo2 == null)
				{
					methodInfo2 = propertyInfo.GetGetMethod();
					tickProperty = true;
				}
				if (methodInfo3 == null)
				{
					methodInfo3 = propertyInfo.GetSetMethod();
					resetProperty = true;
				}
			}
			if (methodInfo != null)
			{
				if (initShort)
				{
					this.SetInitForward(6, (TickForwardShort)System.Delegate.CreateDelegate(typeof(TickForwardShort), target, methodInfo));
				}
				else
				{
					this.SetInitForward(6, (TickForward)System.Delegate.CreateDelegate(typeof(TickForward), target, methodInfo));
				}
			}
			if (methodInfo2 != null)
			{
				if (tickProperty)
				{
					this.SetTickForward(6, (TickForwardProperty)System.Delegate.CreateDelegate(typeof(TickForwardProperty), target, methodInfo2));
				}
				else if (tickShort)
				{
					this.SetTickForward(6, (TickForwardShort)System.Delegate.CreateDelegate(typeof(TickForwardShort), target, methodInfo2));
				}
				else
				{
					this.SetTickForward(6, (TickForward)System.Delegate.CreateDelegate(typeof(TickForward), target, methodInfo2));
				}
			}
			if (methodInfo3 != null)
			{
				if (resetProperty)
				{
					this.SetResetForward(6, (ResetForwardProperty)System.Delegate.CreateDelegate(typeof(ResetForwardProperty), target, methodInfo3));
				}
				else if (resetShort)
				{
					this.SetResetForward(6, (ResetForwardShort)System.Delegate.CreateDelegate(typeof(ResetForwardShort), target, methodInfo3));
				}
				else
				{
					this.SetResetForward(6, (ResetForward)System.Delegate.CreateDelegate(typeof(ResetForward), target, methodInfo3));
				}
			}
		}
	}

	/// <summary>
	/// Clears all sixteen handler slots, after which ids 4 and 6 go to agent.Tick and agent.Reset.
	/// </summary>
	public override void ResetForwards()
	{
		this.AIFWait = null;
		this.AIFSWait = null;
		this.ATFWait = null;
		this.ATFSWait = null;
		this.ATFPWait = null;
		this.ARFWait = null;
		this.ARFSWait = null;
		this.ARFPWait = null;
		this.AIFEndScene = null;
		this.AIFSEndScene = null;
		this.ATFEndScene = null;
		this.ATFSEndScene = null;
		this.ATFPEndScene = null;
		this.ARFEndScene = null;
		this.ARFSEndScene = null;
		this.ARFPEndScene = null;
	}

	/// <summary>
	/// Steps one child per call. Trace: idx0 0, action 4 returns Success, so idx0 becomes 1 and the
	/// result is Running. On the next tick action 6 returns Success, idx0 becomes 2 and reaches the
	/// limit, so Reset0 runs and the result is Success. Action 6 therefore never starts in the same
	/// tick that action 4 finishes.
	/// </summary>
	private BehaveResult Tick0(IAgent agent, Tree sender, object data)
	{
		BehaveResult result;
		switch (this.idx0)
		{
			case 0:
				result = this.Tick2(agent, sender, data);
				break;
			case 1:
				result = this.Tick1(agent, sender, data);
				break;
			// An index outside 0..1 rewinds the sequence and reports Success without ticking any
			// child.
			default:
				this.Reset0(agent, sender, data);
				return BehaveResult.Success;
		}
		switch (result)
		{
			case BehaveResult.Success:
				this.idx0++;
				// The limit of 2 is the number of children in the sequence.
				if (this.idx0 >= 2)
				{
					this.Reset0(agent, sender, data);
					return BehaveResult.Success;
				}
				return BehaveResult.Running;
			// A failure of either child ends the whole sequence, and action 6 is skipped if action
			// 4 failed.
			case BehaveResult.Failure:
				this.Reset0(agent, sender, data);
				return BehaveResult.Failure;
		}
		return BehaveResult.Running;
	}

	/// <summary>
	/// Resets action 4, then action 6, whichever one ran. A child that has just reset itself in
	/// Tick1 or Tick2 gets its reset handler called again here, and again from Reset when this tree
	/// is the sender.
	/// </summary>
	private void Reset0(IAgent agent, Tree sender, object data)
	{
		this.idx0 = 0;
		this.Reset2(agent, sender, data);
		this.Reset1(agent, sender, data);
	}

	/// <summary>
	/// Ticks action 6 through the sender with an empty string and a float of 0. It records 6 as the
	/// sender's last ticked action and resets the child on any finished result.
	/// </summary>
	private BehaveResult Tick1(IAgent agent, Tree sender, object data)
	{
		BehaveResult result = sender.TickAgent(agent, 6, this.init1, sender, string.Empty, 0f, data);
		sender.LastTickedAction = 6;
		// After Running the next call passes init false; after Success or Failure the flag goes
		// back to true, and Reset1 also sets it.
		this.init1 = (result != BehaveResult.Running);
		if (result == BehaveResult.Success)
		{
			this.Reset1(agent, sender, data);
			return BehaveResult.Success;
		}
		else if (result == BehaveResult.Failure)
		{
			this.Reset1(agent, sender, data);
			return BehaveResult.Failure;
		}
		return BehaveResult.Running;
	}

	/// <summary>
	/// Re-arms init and forwards the reset for action 6 with the same parameters used when ticking
	/// it.
	/// </summary>
	private void Reset1(IAgent agent, Tree sender, object data)
	{
		this.init1 = true;
		sender.ResetAgent(agent, 6, sender, string.Empty, 0f, data);
	}

	/// <summary>
	/// Ticks action 4 through the sender with a float of 6 and an empty string. Like Tick1, it
	/// records the last ticked action, clears init while Running and resets the child on
	/// completion.
	/// </summary>
	private BehaveResult Tick2(IAgent agent, Tree sender, object data)
	{
		BehaveResult result = sender.TickAgent(agent, 4, this.init2, sender, string.Empty, 6f, data);
		sender.LastTickedAction = 4;
		this.init2 = (result != BehaveResult.Running);
		if (result == BehaveResult.Success)
		{
			this.Reset2(agent, sender, data);
			return BehaveResult.Success;
		}
		else if (result == BehaveResult.Failure)
		{
			this.Reset2(agent, sender, data);
			return BehaveResult.Failure;
		}
		return BehaveResult.Running;
	}

	/// <summary>
	/// Re-arms init and forwards the reset for action 4 with the same float of 6 used when ticking
	/// it.
	/// </summary>
	private void Reset2(IAgent agent, Tree sender, object data)
	{
		this.init2 = true;
		sender.ResetAgent(agent, 4, sender, string.Empty, 6f, data);
	}
}
