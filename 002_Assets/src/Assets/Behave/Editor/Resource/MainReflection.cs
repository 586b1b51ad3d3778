/*
 * Runs a behaviour tree for an enemy agent whose only node is action ID 9, named GoToTarget. A
 * public Tick goes through Tick0 and Tick1 into the sender's TickAgent, which calls whichever init
 * and tick forwards are registered for ID 9, or else the agent's own Tick. Reset goes the same way
 * through Reset1 into ResetAgent, which calls a reset forward or else the agent's Reset.
 * ReflectForwards finds matching methods or a property on an object by reflection and registers
 * them through the Set*Forward methods. The Set*Forward methods keep at most one non-null forward
 * of each kind. The init1 flag carries over from one tick to the next and decides whether the next
 * action tick is an init tick.
 */
using System.Reflection;

using Behave.Runtime;

public class BTEnemyC0T4 : Behave.Runtime.Tree
{	
	/// <summary>
	/// Set from Resources.Time at the start of every public Tick, before any node runs.
	/// </summary>
	private float lastTickTime;
	/// <summary>
	/// Holds whichever of LastTickedAction or LastTickedDecorator was assigned most recently,
	/// because both setters overwrite it.
	/// </summary>
	private int lastTicked;
	private BLEnemy.ContextType activeContext;
	/// <summary>
	/// Keeps the init flag of the most recent TickAgent call and is exposed through TickInit; it is
	/// not cleared when the call returns.
	/// </summary>
	private bool m_Init;
	/// <summary>
	/// Forward delegates for action 9: AIF/AIFS are the init forms, ATF/ATFS/ATFP the tick forms
	/// and ARF/ARFS/ARFP the reset forms, taking full arguments, only the tree, or acting as a
	/// property. Assigning a non-null one through a setter nulls its siblings of the same kind.
	/// </summary>
	private Behave.Runtime.TickForward AIFGoToTarget;
	private Behave.Runtime.TickForwardShort AIFSGoToTarget;
	private Behave.Runtime.TickForward ATFGoToTarget;
	private Behave.Runtime.TickForwardShort ATFSGoToTarget;
	private Behave.Runtime.TickForwardProperty ATFPGoToTarget;
	private Behave.Runtime.ResetForward ARFGoToTarget;
	private Behave.Runtime.ResetForwardShort ARFSGoToTarget;
	private Behave.Runtime.ResetForwardProperty ARFPGoToTarget;
	private int activeComponent = -1;
	/// <summary>
	/// Holds the action ID only while TickAgent or ResetAgent is dispatching. Each return path in
	/// those methods sets it back to -1.
	/// </summary>
	private int activeID = -1;
	private BLEnemy.ActionType lastTickedAction = BLEnemy.ActionType.Unknown;
	private BLEnemy.DecoratorType lastTickedDecorator = BLEnemy.DecoratorType.Unknown;
	/// <summary>
	/// True when the next tick of action 9 must run its init step. It is cleared after a Running
	/// result and set again by Reset1.
	/// </summary>
	private bool init1 = true;
	
	/// <summary>
	/// Logs a load message and initialises the base tree with the agent. When reflectAgent is true,
	/// it also registers forwards found on the agent object itself.
	/// </summary>
	internal BTEnemyC0T4(Behave.Runtime.IAgent agent, bool reflectAgent) : base()
	{
		Behave.Runtime.Resources.Log("AngryAnt Behave version 1.3 loading GoToTarget...");
		base.Init(agent);
		
		if(reflectAgent)
		{
			ReflectForwards(agent);
		}
	}
	
	/// <summary>
	/// Same as the two-argument constructor with reflection of the agent turned on.
	/// </summary>
	internal BTEnemyC0T4(Behave.Runtime.IAgent agent) : this(agent, true)
	{
	}
	
	/// <summary>
	/// Only logs. It neither calls base.Init nor reflects any forwards.
	/// </summary>
	internal BTEnemyC0T4() : base()
	{
		Behave.Runtime.Resources.Log("AngryAnt Behave version 1.3 loading GoToTarget...");
	}
	
	#region Properties
	
	/// <summary>
	/// Returns the index of the active context if known, -1 otherwise.
	/// </summary>
	public override int ActiveContext
	{
		get
		{
			// Casts the stored enum to int. After Reset this is the value of ContextType.Unknown.
			return (int)activeContext;
		}
	}
	
	/// <summary>
	/// Currently not used. Included for compatibility with the Tree class.
	/// </summary>
	public override float Frequency
	{ 
		get 
		{ 
			return 0.0f; 
		}
	}
	
	/// <summary>
	/// Returns the ID of the currently ticking action or decorator if known, -1 otherwise.
	/// </summary>
	public override int ActiveID
	{
		get
		{
			return activeID;
		}
	}
	
	/// <summary>
	/// Returns the last ticked action or decorator.
	/// </summary>
	public override int LastTicked
	{
		get
		{
			return lastTicked;
		}
	}
	
	/// <summary>
	/// Returns the last ticked action.
	/// </summary>
	public override int LastTickedAction
	{
		get
		{
			return (int)lastTickedAction;
		}
		set
		{
			// Also updates lastTicked, so LastTicked follows this write. Tick1 stores 9 here on
			// the sender after every action tick.
			lastTickedAction = (BLEnemy.ActionType)value;
			lastTicked = (int)lastTickedAction;
		}
	}
	
	/// <summary>
	/// Returns the last ticked decorator.
	/// </summary>
	public override int LastTickedDecorator
	{
		get
		{
			return (int)lastTickedDecorator;
		}
		set
		{
			// Also updates lastTicked, so LastTicked follows whichever of the two setters ran
			// last.
			lastTickedDecorator = (BLEnemy.DecoratorType)value;
			lastTicked = (int)lastTickedDecorator;
		}
	}
	
	/// <summary>
	/// Returns the time of the tick that returned the last result.
	/// </summary>
	public override float LastTickTime
	{
		get
		{
			return lastTickTime;
		}
	}
	
	/// <summary>
	/// Returns the name of this tree.
	/// </summary>
	public override string Name
	{
		get
		{
			return "Enemy.GoToTarget";
		}
	}
	
	/// <summary>
	/// Returns the name of this tree.
	/// </summary>
	public override string ToString()
	{
		return Name;
	}
	
	/// <summary>
	/// Returns the index of the active component.
	/// </summary>
	public override int ActiveComponent
	{
		get
		{
			return activeComponent;
		}
	}
	
	/// <summary>
	/// Returns true if the main system is in the init stage of an action/decorator.
	/// </summary>
	public override bool TickInit
	{
		get
		{
			return m_Init;
		}
	}
	
	/// <summary>
	/// Returns false. Editor only.
	/// </summary>
	public override bool DebugAvailable
	{
		get
		{
			return false;
		}
	}
	
	/// <summary>
	/// Returns null. Editor only.
	/// </summary>
	public override object AssetData
	{
		get
		{
			return null;
		}
	}
	
	/// <summary>
	/// Returns null. Editor only.
	/// </summary>
	public override object ActiveAssetComponent
	{
		get
		{
			return null;
		}
	}
	
	/// <summary>
	/// Returns null. Runtime only.
	/// </summary>
	public override object ActiveReferenceTree
	{
		get
		{
			return null;
		}
	}
	
	#endregion
	
	#region Tick
	/// <summary>
	/// Starts a tick from this tree.
	/// </summary>
	public override BehaveResult Tick(IAgent agent, Tree sender, object data)
	{
		// Adopts the sender's context, so a tree ticked by another tree runs under that tree's
		// context. When sender is this tree, the value is unchanged.
		activeContext = (BLEnemy.ContextType)sender.ActiveContext;
		lastTickTime = Resources.Time;
		BehaveResult result = Tick0(agent, sender, data);
		
		// Only a tree ticking itself clears its bookkeeping here; with another sender this method
		// leaves it alone. On a top-level Success, ResetAgent for ID 9 runs three times: from
		// Tick1, from Tick0 through Reset0, and from this Reset.
		if(result != BehaveResult.Running && sender == this)
		{
			Reset(agent, sender, data);
		}
		
		return result;
	}
	
	/// <summary>
	/// Resets the tree and all dependencies if it had any.
	/// </summary>
	public override void Reset(IAgent agent, Tree sender, object data)
	{	
		lastTickedAction = BLEnemy.ActionType.Unknown;
		lastTickedDecorator = BLEnemy.DecoratorType.Unknown;
		activeContext = BLEnemy.ContextType.Unknown;
		// Clears this tree's tracking fields before resetting the node chain, which ends in the
		// sender's ResetAgent.
		Reset0(agent, sender, data);
	}
	#endregion
#region InternalTickAgent
	/// <summary>
	/// Sends a tick to the integrated action, but with an ID recognized by forwards.
	/// </summary>
	public override BehaveResult TickAgent(IAgent agent, int id, bool init, Tree sender, string stringParameter, float floatParameter, object data)
	{
		// The ID is published during the dispatch so ActiveID reports it, and is cleared on every
		// exit path below.
		activeID = id;
		m_Init = init;
		
		switch(id)
		{
			case 9: // GoToTarget
			{
				// Init forwards run only on an init tick, and the full-argument form is checked
				// first. If init returns Failure, the tick forward is skipped and Failure is
				// returned at once.
				if(init && AIFGoToTarget != null)
				{
					if(AIFGoToTarget(sender, stringParameter, floatParameter, agent, data) == BehaveResult.Failure)
					{
						activeID = -1;
						return BehaveResult.Failure;
					}
				}
				else if(init && AIFSGoToTarget != null)
				{
					if(AIFSGoToTarget(sender) == BehaveResult.Failure)
					{
						activeID = -1;
						return BehaveResult.Failure;
					}
				}
				
				// The first registered tick form wins, in the order full, short, property. Its
				// result is returned directly.
				if(ATFGoToTarget != null)
				{
					BehaveResult result = ATFGoToTarget(sender, stringParameter, floatParameter, agent, data);
					activeID = -1;
					return result;
				}
				else if(ATFSGoToTarget != null)
				{
					BehaveResult result = ATFSGoToTarget(sender);
					activeID = -1;
					return result;
				}
				else if(ATFPGoToTarget != null)
				{
					BehaveResult result = ATFPGoToTarget();
					activeID = -1;
					return result;
				}
				// With no tick forward registered, control drops to agent.Tick even if an init
				// forward has already run above.
				break;
			}		
			default:
			{
				break;
			}
		}
		
		// Handles every ID other than 9 and ID 9 without a tick forward. The agent receives the
		// same init flag.
		BehaveResult defaultResult = agent.Tick(sender, init);
		activeID = -1;
		return defaultResult;
	}

	/// <summary>
	/// Calls the Reset function for the identified action.
	/// </summary>
	public override void ResetAgent(IAgent agent, int id, Tree sender, string stringParameter, float floatParameter, object data)
	{
		// Mirrors TickAgent: it uses the registered reset form, or falls back to agent.Reset when
		// none matches.
		activeID = id;
		
		switch(id)
		{
			case 9: // GoToTarget
			{
				if(ARFGoToTarget != null)
				{
					ARFGoToTarget(sender, stringParameter, floatParameter, agent, data);
					activeID = -1;
					return;
				}
				else if(ARFSGoToTarget != null)
				{
					ARFSGoToTarget(sender);
					activeID = -1;
					return;
				}
				else if(ARFPGoToTarget != null)
				{
					// The property form is reset by assigning Success to it, whatever result the
					// action actually ended with.
					ARFPGoToTarget(BehaveResult.Success);
					activeID = -1;
					return;
				}
				break;
			}		
			default:
			{
				break;
			}
		}
		
		agent.Reset(sender);
		activeID = -1;
	}

	/// <summary>
	/// Setters accept only ID 9. Storing null clears just this slot and leaves the sibling forms
	/// untouched.
	/// </summary>
	public override void SetInitForward(int id, Behave.Runtime.TickForward init)
	{
		switch(id)
		{
			case 9:
			{
				AIFGoToTarget = init;
				if(init != null)					AIFSGoToTarget = null;
				break;
			}
			default:
			{ 
				// For any other ID nothing is stored; the error text reports whether the ID counts
				// as an action or a decorator.
				Resources.LogError("Unable to register init forward for ID "+id+" - IsAction: "+BLEnemy.IsAction(id)+", IsDecorator: "+BLEnemy.IsDecorator(id)+".");
				break;
			}
		}
	}

	public override void SetTickForward(int id, Behave.Runtime.TickForward tick)
	{
		switch(id)
		{
			case 9:
			{
				ATFGoToTarget = tick;
				if(tick != null)					ATFSGoToTarget = null;
				if(tick != null)					ATFPGoToTarget = null;
				break;
			}
			default:
			{ 
				Resources.LogError("Unable to register tick forward for ID "+id+" - IsAction: "+BLEnemy.IsAction(id)+", IsDecorator: "+BLEnemy.IsDecorator(id)+".");
				break;
			}
		}
	}

	public override void SetResetForward(int id, Behave.Runtime.ResetForward reset)
	{
		switch(id)
		{
			case 9:
			{
				ARFGoToTarget = reset;
				if(reset != null)					ARFSGoToTarget = null;
				if(reset != null)					ARFPGoToTarget = null;
				break;
			}
			default:
			{ 
				Resources.LogError("Unable to register reset forward for ID "+id+" - IsAction: "+BLEnemy.IsAction(id)+", IsDecorator: "+BLEnemy.IsDecorator(id)+".");
				break;
			}
		}
	}

	public override void SetInitForward(int id, Behave.Runtime.TickForwardShort init)
	{
		switch(id)
		{
			case 9:
			{
				AIFSGoToTarget = init;
				if(init != null)					AIFGoToTarget = null;
				break;
			}
			default:
			{ 
				Resources.LogError("Unable to register init forward for ID "+id+" - IsAction: "+BLEnemy.IsAction(id)+", IsDecorator: "+BLEnemy.IsDecorator(id)+".");
				break;
			}
		}
	}

	public override void SetTickForward(int id, Behave.Runtime.TickForwardShort tick)
	{
		switch(id)
		{
			case 9:
			{
				ATFSGoToTarget = tick;
				if(tick != null)					ATFGoToTarget = null;
				if(tick != null)					ATFPGoToTarget = null;
				break;
			}
			default:
			{ 
				Resources.LogError("Unable to register tick forward for ID "+id+" - IsAction: "+BLEnemy.IsAction(id)+", IsDecorator: "+BLEnemy.IsDecorator(id)+".");
				break;
			}
		}
	}

	public override void SetResetForward(int id, Behave.Runtime.ResetForwardShort reset)
	{
		switch(id)
		{
			case 9:
			{
				ARFSGoToTarget = reset;
				if(reset != null)					ARFGoToTarget = null;
				if(reset != null)					ARFPGoToTarget = null;
				break;
			}
			default:
			{ 
				Resources.LogError("Unable to register reset forward for ID "+id+" - IsAction: "+BLEnemy.IsAction(id)+", IsDecorator: "+BLEnemy.IsDecorator(id)+".");
				break;
			}
		}
	}
	
	public override void SetTickForward(int id, Behave.Runtime.TickForwardProperty tick)
	{
		switch(id)
		{
			case 9:
			{
				ATFPGoToTarget = tick;
				if(tick != null)					ATFGoToTarget = null;
				if(tick != null)					ATFSGoToTarget = null;
				break;
			}
			default:
			{ 
				Resources.LogError("Unable to register tick forward for ID "+id+" - IsAction: "+BLEnemy.IsAction(id)+", IsDecorator: "+BLEnemy.IsDecorator(id)+".");
				break;
			}
		}
	}

	public override void SetResetForward(int id, Behave.Runtime.ResetForwardProperty reset)
	{
		switch(id)
		{
			case 9:
			{
				ARFPGoToTarget = reset;
				if(reset != null)					ARFGoToTarget = null;
				if(reset != null)					ARFSGoToTarget = null;
				break;
			}
			default:
			{ 
				Resources.LogError("Unable to register reset forward for ID "+id+" - IsAction: "+BLEnemy.IsAction(id)+", IsDecorator: "+BLEnemy.IsDecorator(id)+".");
				break;
			}
		}
	}

	/// <summary>
	/// Look for relevant forward methods in the supplied object.
	/// </summary>
	public override void ReflectForwards(object target)
	{
		// A null target does nothing. A target lacking some member leaves the forward already
		// registered for that kind in place.
		if(target != null)
		{
			System.Type t = target.GetType();
			MethodInfo init, tick, reset;
			PropertyInfo prop;
			bool initShort = false;
			bool tickShort = false;
			bool resetShort = false;
			bool tickProp = false;
			bool resetProp = false;

			// The full signature (Tree, string, float, IAgent, object) is tried first for each
			// kind. A match with the wrong return type is discarded, which is BehaveResult for
			// init and tick and void for reset.
			init = t.GetMethod("InitGoToTargetAction", BindingFlags.InvokeMethod | BindingFlags.Public | BindingFlags.Instance, null, new System.Type[]{typeof(Tree), typeof(string), typeof(float), typeof(IAgent), typeof(object)}, null);
			if(init == null || init.ReturnType != typeof(BehaveResult))
			{	
				init = null; 
			}
			
			tick = t.GetMethod("TickGoToTargetAction", BindingFlags.InvokeMethod | BindingFlags.Public | BindingFlags.Instance, null, new System.Type[]{typeof(Tree), typeof(string), typeof(float), typeof(IAgent), typeof(object)}, null);
			if(tick == null || tick.ReturnType != typeof(BehaveResult))
			{	
				tick = null; 
			}
			
			reset = t.GetMethod("ResetGoToTargetAction", BindingFlags.InvokeMethod | BindingFlags.Public | BindingFlags.Instance, null, new System.Type[]{typeof(Tree), typeof(string), typeof(float), typeof(IAgent), typeof(object)}, null);
			if(reset == null || reset.ReturnType != typeof(void))
			{
				reset = null;
			}
			
			// Falls back to a single Tree parameter, and initShort records which delegate type
			// must be built later.
			if(init == null)
			{
				init = t.GetMethod("InitGoToTargetAction", BindingFlags.InvokeMethod | BindingFlags.Public | BindingFlags.Instance, null, new System.Type[]{typeof(Tree)}, null);
				if(init == null || init.ReturnType != typeof(BehaveResult))
				{	
					init = null; 
				}
				else
				{	
					initShort = true; 
				}
			}
			
			if(tick == null)
			{
				tick = t.GetMethod("TickGoToTargetAction", BindingFlags.InvokeMethod | BindingFlags.Public | BindingFlags.Instance, null, new System.Type[]{typeof(Tree)}, null);
				if(tick == null || tick.ReturnType != typeof(BehaveResult))
				{	
					tick = null; 
				}
				else
				{	
					tickShort = true; 
				}
			}
			
			if(reset == null)
			{
				reset = t.GetMethod("ResetGoToTargetAction", BindingFlags.InvokeMethod | BindingFlags.Public | BindingFlags.Instance, null, new System.Type[]{typeof(Tree)}, null);
				if(reset == null || reset.ReturnType != typeof(void))
				{
					reset = null;
				}
				else
				{	
					resetShort = true; 
				}
			}

			// Looks for a public BehaveResult property with no index parameters. Its getter serves
			// as the tick forward and its setter as the reset forward, but only for kinds where no
			// method was found.
			prop = t.GetProperty("GoToTargetAction", BindingFlags.InvokeMethod | BindingFlags.Public | BindingFlags.Instance, null, typeof(BehaveResult), new System.Type[]{}, null);
			if(prop != null)
			{
				if(tick == null)
				{
					tick = prop.GetGetMethod();
					tickProp = true;
				}
				
				if(reset == null)
				{
					// GetSetMethod returns null when there is no public setter, so reset stays
					// null and resetProp has no effect below.
					reset = prop.GetSetMethod();
					resetProp = true;
				}
			}
			
			// Each delegate is bound to the target instance and registered through the setters,
			// which clears the other forms of that kind. For example, a target with only
			// TickGoToTargetAction(Tree) replaces the tick forward but keeps any earlier init and
			// reset forwards.
			if(init != null)
			{
				if(initShort)
				{	
					SetInitForward(9, (TickForwardShort)System.Delegate.CreateDelegate(typeof(TickForwardShort), target, init));
				}
				else
				{			
					SetInitForward(9, (TickForward)System.Delegate.CreateDelegate(typeof(TickForward), target, init));
				}
			}
			if(tick != null)
			{
				if(tickProp)
				{
					SetTickForward(9, (TickForwardProperty)System.Delegate.CreateDelegate(typeof(TickForwardProperty), target, tick));
				}
				else if(tickShort)
				{
					SetTickForward(9, (TickForwardShort)System.Delegate.CreateDelegate(typeof(TickForwardShort), target, tick));
				}
				else
				{
					SetTickForward(9, (TickForward)System.Delegate.CreateDelegate(typeof(TickForward), target, tick));
				}
			}
			if(reset != null)
			{
				if(resetProp)
				{
					SetResetForward(9, (ResetForwardProperty)System.Delegate.CreateDelegate(typeof(ResetForwardProperty), target, reset));
				}
				else if(resetShort)
				{
					SetResetForward(9, (ResetForwardShort)System.Delegate.CreateDelegate(typeof(ResetForwardShort), target, reset));
				}
				else
				{
					SetResetForward(9, (ResetForward)System.Delegate.CreateDelegate(typeof(ResetForward), target, reset));
				}
			}
		}
	}
	
	/// <summary>
	/// Removes all forwards.
	/// </summary>
	public override void ResetForwards()
	{
		// After this, TickAgent and ResetAgent for ID 9 fall back to the agent's own Tick and
		// Reset.
		AIFGoToTarget = null;
		AIFSGoToTarget = null;
		ATFGoToTarget = null;
		ATFSGoToTarget = null;
		ATFPGoToTarget = null;
		ARFGoToTarget = null;
		ARFSGoToTarget = null;
		ARFPGoToTarget = null;
	}
	#endregion

	#region Functionality
	// GoToTarget [Enemy Logic] (Variant: Default Action)
	private BehaveResult Tick0(IAgent agent, Tree sender, object data)
	{
		// Any result other than Success or Failure from the action is reported as Running. Both
		// finished results reset the chain before returning.
		switch(Tick1(agent, sender, data))
		{
			case BehaveResult.Success:
			{
				Reset0(agent, sender, data);
				return BehaveResult.Success;
			}
			case BehaveResult.Failure:
			{
				Reset0(agent, sender, data);
				return BehaveResult.Failure;
			}
			default:
			{
				return BehaveResult.Running;
			}
		}
	}
	
	/// <summary>
	/// Resetting the root just resets its single action node.
	/// </summary>
	private void Reset0(IAgent agent, Tree sender, object data)
	{
		Reset1(agent, sender, data);
	}
	
	// => Action: GoToTarget [Enemy Logic] (Variant: Default)
	private BehaveResult Tick1(IAgent agent, Tree sender, object data)
	{
		// Dispatches through the sender, so a tree running this one as a subtree supplies the
		// forwards for ID 9. The forwards get an empty string and 0 as parameters. Example: the
		// first tick passes init true and gets Running, so init1 becomes false; the next tick
		// passes false, gets Success, and init1 is true again.
		BehaveResult result = sender.TickAgent(agent, 9, init1, sender, string.Empty, 0.0f, data);
		sender.LastTickedAction = 9;
		// Any finished result arms the init step for the next run; Reset1 below sets the same flag
		// as well.
		init1 = !(result == BehaveResult.Running);
		if(result == BehaveResult.Success)
		{
			Reset1(agent, sender, data);
			return BehaveResult.Success;
		}
		if(result == BehaveResult.Failure)
		{
			Reset1(agent, sender, data);
			return BehaveResult.Failure;
		}
		return BehaveResult.Running;
	}
	
	private void Reset1(IAgent agent, Tree sender, object data)
	{
		// Re-arms init before calling the reset forward, so the next tick of ID 9 starts with its
		// init step.
		init1 = true;
		sender.ResetAgent(agent, 9, sender, string.Empty, 0.0f, data);
	}
	#endregion
}
