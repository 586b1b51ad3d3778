/*
 * Runs an enemy behaviour tree. It asks the agent to choose one of four subtrees by priority, then
 * keeps ticking that subtree on later ticks until it succeeds or fails, and then resets all four
 * so the next choice starts fresh. It also routes action ids 1-9 and decorator ids 11 and 12 to
 * init, tick and reset delegates. These are bound by reflection on the agent or registered through
 * the Set methods, and agent.Tick or agent.Reset is used when none is set. Calls share the chosen
 * child, the reported context and activeID. A tree ticked with itself as sender resets itself
 * after each finished run.
 */
using Behave;
using Behave.Runtime;
using System;

/// <summary>
/// Each instance owns its four subtree objects and eleven groups of eight delegate slots, one group
/// per forwarded id, so separate instances share neither selection state nor bound handlers.
/// </summary>
public class BTEnemyC0T0 : Tree
{
	/// <summary>
	/// Time of the most recent Tick, read from Resources.Time before the selector runs; Reset
	/// leaves it unchanged, so LastTickTime still reports the last tick after a finished run.
	/// </summary>
	private float lastTickTime = 0f;
	/// <summary>
	/// Starts at -1 and changes only through the LastTickedAction and LastTickedDecorator setters,
	/// so it holds the numeric value of whichever of the two was assigned last; Reset does not
	/// touch it.
	/// </summary>
	private int lastTicked = -1;
	
	/// <summary>
	/// Context reported through ActiveContext: Tick first copies it from the sender, then each
	/// subtree tick replaces it with that subtree's own context, and Reset sets it to Unknown.
	/// </summary>
	private BLEnemy.ContextType activeContext;
	
	/// <summary>
	/// Last init flag handed to TickAgent, exposed through TickInit; nothing clears it afterwards,
	/// so it keeps its value until the next TickAgent call.
	/// </summary>
	private bool m_Init = false;
	
	private int activeComponent = -1;
	/// <summary>
	/// Id of the forward being run by TickAgent or ResetAgent, readable through ActiveID while that
	/// handler executes; both methods put it back to -1 on each of their return paths.
	/// </summary>
	private int activeID = -1;
	/// <summary>
	/// Both start as Unknown, are written only by the LastTickedAction and LastTickedDecorator
	/// setters, and are set back to Unknown by Reset.
	/// </summary>
	private BLEnemy.ActionType lastTickedAction = BLEnemy.ActionType.Unknown;
	private BLEnemy.DecoratorType lastTickedDecorator = BLEnemy.DecoratorType.Unknown;
	
	/// <summary>
	/// Slots for id 1: two init slots (TickForward and TickForwardShort), three tick slots (adding
	/// TickForwardProperty) and three reset slots. The Set methods clear the other slots of the
	/// same kind whenever they store a non-null delegate, so at most one slot per kind is ever
	/// filled.
	/// </summary>
	private TickForward AIFGoToPatrolTarget;
	private TickForwardShort AIFSGoToPatrolTarget;
	private TickForward ATFGoToPatrolTarget;
	private TickForwardShort ATFSGoToPatrolTarget;
	private TickForwardProperty ATFPGoToPatrolTarget;
	private ResetForward ARFGoToPatrolTarget;
	private ResetForwardShort ARFSGoToPatrolTarget;
	private ResetForwardProperty ARFPGoToPatrolTarget;
	
	/// <summary>
	/// Slots for id 2, which ReflectForwards fills from public members named InitLookAroundAction,
	/// TickLookAroundAction, ResetLookAroundAction or a LookAroundAction property.
	/// </summary>
	private TickForward AIFLookAround;
	private TickForwardShort AIFSLookAround;
	private TickForward ATFLookAround;
	private TickForwardShort ATFSLookAround;
	private TickForwardProperty ATFPLookAround;
	private ResetForward ARFLookAround;
	private ResetForwardShort ARFSLookAround;
	private ResetForwardProperty ARFPLookAround;
	
	/// <summary>
	/// Slots for id 3; with none of them filled, id 3 behaves in TickAgent and ResetAgent exactly
	/// like an id without slots and goes to the agent.
	/// </summary>
	private TickForward AIFWarning;
	private TickForwardShort AIFSWarning;
	private TickForward ATFWarning;
	private TickForwardShort ATFSWarning;
	private TickForwardProperty ATFPWarning;
	private ResetForward ARFWarning;
	private ResetForwardShort ARFSWarning;
	private ResetForwardProperty ARFPWarning;
	
	/// <summary>
	/// Slots for id 4; the property tick slot takes no arguments, so a handler bound there never
	/// sees the sender, the string or float parameter, or the data object.
	/// </summary>
	private TickForward AIFGoToShootDistance;
	private TickForwardShort AIFSGoToShootDistance;
	private TickForward ATFGoToShootDistance;
	private TickForwardShort ATFSGoToShootDistance;
	private TickForwardProperty ATFPGoToShootDistance;
	private ResetForward ARFGoToShootDistance;
	private ResetForwardShort ARFSGoToShootDistance;
	private ResetForwardProperty ARFPGoToShootDistance;
	
	/// <summary>
	/// Slots for id 5; the reset property slot is invoked with BehaveResult.Success by ResetAgent,
	/// so a setter bound there receives Success on every reset.
	/// </summary>
	private TickForward AIFGoAwayDanger;
	private TickForwardShort AIFSGoAwayDanger;
	private TickForward ATFGoAwayDanger;
	private TickForwardShort ATFSGoAwayDanger;
	private TickForwardProperty ATFPGoAwayDanger;
	private ResetForward ARFGoAwayDanger;
	private ResetForwardShort ARFSGoAwayDanger;
	private ResetForwardProperty ARFPGoAwayDanger;
	
	/// <summary>
	/// Slots for id 6; only ResetForwards empties all eight at once, while each Set method touches
	/// one kind (init, tick or reset) of a single id.
	/// </summary>
	private TickForward AIFShoot;
	private TickForwardShort AIFSShoot;
	private TickForward ATFShoot;
	private TickForwardShort ATFSShoot;
	private TickForwardProperty ATFPShoot;
	private ResetForward ARFShoot;
	private ResetForwardShort ARFSShoot;
	private ResetForwardProperty ARFPShoot;
	
	/// <summary>
	/// Slots for id 7, bound from members whose names end in GoToAttackTargetAction;
	/// ReflectForwards looks only at public instance members, so static or non-public methods on
	/// the agent are not bound.
	/// </summary>
	private TickForward AIFGoToAttackTarget;
	private TickForwardShort AIFSGoToAttackTarget;
	private TickForward ATFGoToAttackTarget;
	private TickForwardShort ATFSGoToAttackTarget;
	private TickForwardProperty ATFPGoToAttackTarget;
	private ResetForward ARFGoToAttackTarget;
	private ResetForwardShort ARFSGoToAttackTarget;
	private ResetForwardProperty ARFPGoToAttackTarget;
	
	/// <summary>
	/// Slots for id 8; as with every id, an init delegate runs only when TickAgent receives init as
	/// true, and its result matters only when it is Failure.
	/// </summary>
	private TickForward AIFShootAttackTarget;
	private TickForwardShort AIFSShootAttackTarget;
	private TickForward ATFShootAttackTarget;
	private TickForwardShort ATFSShootAttackTarget;
	private TickForwardProperty ATFPShootAttackTarget;
	private ResetForward ARFShootAttackTarget;
	private ResetForwardShort ARFSShootAttackTarget;
	private ResetForwardProperty ARFPShootAttackTarget;
	
	/// <summary>
	/// Slots for id 9, the last action id; id 10, and ids below 1 or above 12, have no slots, and
	/// the Set methods log an error for them instead of storing anything.
	/// </summary>
	private TickForward AIFGoToTarget;
	private TickForwardShort AIFSGoToTarget;
	private TickForward ATFGoToTarget;
	private TickForwardShort ATFSGoToTarget;
	private TickForwardProperty ATFPGoToTarget;
	private ResetForward ARFGoToTarget;
	private ResetForwardShort ARFSGoToTarget;
	private ResetForwardProperty ARFPGoToTarget;
	
	/// <summary>
	/// Slots for decorator id 11; decorators use the same three delegate shapes and the same
	/// TickAgent and ResetAgent paths as actions, differing only in the member names
	/// ReflectForwards searches for, which end in Decorator.
	/// </summary>
	private TickForward DIFNoShootDistance;
	private TickForwardShort DIFSNoShootDistance;
	private TickForward DTFNoShootDistance;
	private TickForwardShort DTFSNoShootDistance;
	private TickForwardProperty DTFPNoShootDistance;
	private ResetForward DRFNoShootDistance;
	private ResetForwardShort DRFSNoShootDistance;
	private ResetForwardProperty DRFPNoShootDistance;
	
	/// <summary>
	/// Slots for decorator id 12, the highest id this tree handles.
	/// </summary>
	private TickForward DIFShootDistance;
	private TickForwardShort DIFSShootDistance;
	private TickForward DTFShootDistance;
	private TickForwardShort DTFSShootDistance;
	private TickForwardProperty DTFPShootDistance;
	private ResetForward DRFShootDistance;
	private ResetForwardShort DRFSShootDistance;
	private ResetForwardProperty DRFPShootDistance;
	
	/// <summary>
	/// Builds the tree for a given agent: logs a load message, calls the base Init with the agent,
	/// then, if reflectAgent is true, binds every forward it can find on the agent's public
	/// instance members.
	/// </summary>
	internal BTEnemyC0T0(IAgent agent, bool reflectAgent)
		: base()
	{
		Resources.Log("AngryAnt Behave version 1.3 loading Default...");
		
		Init(agent);
		// With reflectAgent false every slot stays null unless a caller registers delegates, so
		// TickAgent and ResetAgent pass each id straight to agent.Tick and agent.Reset.
		if(reflectAgent)
		{
			ReflectForwards(agent);
		}
	}
	
	/// <summary>
	/// Shorthand for the two-argument constructor with reflection turned on.
	/// </summary>
	internal BTEnemyC0T0(IAgent agent)
		: this(agent, true)
	{
	}
	
	/// <summary>
	/// Builds the tree without an agent: only the load message is logged, Init is not called and no
	/// forwards are bound, so until ReflectForwards or the Set methods are used every id goes to
	/// the agent fallbacks.
	/// </summary>
	internal BTEnemyC0T0()
		: base()
	{
		Resources.Log("AngryAnt Behave version 1.3 loading Default...");
		
	}
	
	/// <summary>
	/// Reports the stored context as its integer value; see activeContext for when it changes.
	/// </summary>
	public override int ActiveContext { get { return (int)activeContext; } }
	
	/// <summary>
	/// Fixed value 2 for every instance; nothing in this class changes it.
	/// </summary>
	public override float Frequency { get { return 2f; } }
	
	/// <summary>
	/// Returns the id passed to the running TickAgent or ResetAgent call, including while the agent
	/// fallback runs, and -1 otherwise.
	/// </summary>
	public override int ActiveID { get { return activeID; } }
	
	public override int LastTicked { get { return lastTicked; } }
	
	/// <summary>
	/// Setting this also overwrites lastTicked with the same number, as does the decorator setter
	/// below; for example, assigning an action value and then a decorator value leaves LastTicked
	/// equal to the decorator value while LastTickedAction still returns the action.
	/// </summary>
	public override int LastTickedAction { get { return (int)lastTickedAction; } set { lastTickedAction = (BLEnemy.ActionType)value; lastTicked = (int)lastTickedAction; } }
	
	/// <summary>
	/// Mirror of the action setter: casts to DecoratorType for storage and copies the integer into
	/// lastTicked.
	/// </summary>
	public override int LastTickedDecorator { get { return (int)lastTickedDecorator; } set { lastTickedDecorator = (BLEnemy.DecoratorType)value; lastTicked = (int)lastTickedDecorator; } }
	
	public override float LastTickTime { get { return lastTickTime; } }
	
	/// <summary>
	/// Fixed tree name, also returned by ToString.
	/// </summary>
	public override string Name { get { return "Enemy.Default"; } }
	
	public override string ToString()
	{
		return Name;
	}
	
	#region Private members
	
	/// <summary>
	/// Subtree ticked by Tick0; each BTEnemyC0T0 creates its own instance when constructed, so this
	/// running state belongs to this tree alone.
	/// </summary>
	private Tree ref0 = new BTEnemyC0T1();
	
	/// <summary>
	/// Ticks subtree ref0 with the caller's agent, sender and data, and returns Success or Failure
	/// after resetting ref0, or Running for any other result.
	/// </summary>
	private Behave.Runtime.BehaveResult Tick0(Behave.Runtime.IAgent agent, Tree sender, object data)
	{
		Behave.Runtime.BehaveResult tmp;
		
		tmp = ref0.Tick (agent, sender, data);
		// Copied right after the tick so that ActiveContext on this tree reports the context of
		// the subtree that just ran rather than the sender's.
		activeContext = (BLEnemy.ContextType)ref0.ActiveContext;
		
		// A finished subtree is reset before returning, so that the next time this child is chosen
		// it starts from its beginning rather than resuming.
		switch(tmp)
		{
		case Behave.Runtime.BehaveResult.Success:
			Reset0(agent, sender, data);
			return Behave.Runtime.BehaveResult.Success;
		case Behave.Runtime.BehaveResult.Failure:
			Reset0(agent, sender, data);
			return Behave.Runtime.BehaveResult.Failure;
		}
		
		// Any result other than Success or Failure is passed up as Running, which keeps Tick4 on
		// this child for the next tick.
		return Behave.Runtime.BehaveResult.Running;
	}
	
	/// <summary>
	/// Resets ref0 only; Reset4 calls this for every child whether or not ref0 was the one chosen.
	/// </summary>
	private void Reset0(Behave.Runtime.IAgent agent, Tree sender, object data)
	{
		ref0.Reset (agent, sender, data);
	}
	
	/// <summary>
	/// Subtree for child index 1, which Tick4 runs when the agent's selection returns
	/// PriorityOutput1.
	/// </summary>
	private Tree ref1 = new BTEnemyC0T2();
	
	/// <summary>
	/// Same steps as Tick0 for ref1: tick, copy the subtree's context, reset on a finished result.
	/// </summary>
	private Behave.Runtime.BehaveResult Tick1(Behave.Runtime.IAgent agent, Tree sender, object data)
	{
		Behave.Runtime.BehaveResult tmp;
		
		tmp = ref1.Tick (agent, sender, data);
		activeContext = (BLEnemy.ContextType)ref1.ActiveContext;
		
		switch(tmp)
		{
		case Behave.Runtime.BehaveResult.Success:
			Reset1(agent, sender, data);
			return Behave.Runtime.BehaveResult.Success;
		case Behave.Runtime.BehaveResult.Failure:
			Reset1(agent, sender, data);
			return Behave.Runtime.BehaveResult.Failure;
		}
		
		// Running, or any value the switch did not handle, leaves ref1 without a reset so it can
		// continue on the next call.
		return Behave.Runtime.BehaveResult.Running;
	}
	
	/// <summary>
	/// Resets ref1; reached from Tick1 on a finished run and from Reset4.
	/// </summary>
	private void Reset1(Behave.Runtime.IAgent agent, Tree sender, object data)
	{
		ref1.Reset (agent, sender, data);
	}
	
	/// <summary>
	/// Subtree for child index 2, chosen when the selection returns PriorityOutput3.
	/// </summary>
	private Tree ref2 = new BTEnemyC0T3();
	
	/// <summary>
	/// Ticks ref2 and mirrors its context; Success and Failure both trigger Reset2 before being
	/// returned unchanged.
	/// </summary>
	private Behave.Runtime.BehaveResult Tick2(Behave.Runtime.IAgent agent, Tree sender, object data)
	{
		Behave.Runtime.BehaveResult tmp;
		
		tmp = ref2.Tick (agent, sender, data);
		activeContext = (BLEnemy.ContextType)ref2.ActiveContext;
		
		switch(tmp)
		{
		case Behave.Runtime.BehaveResult.Success:
			Reset2(agent, sender, data);
			return Behave.Runtime.BehaveResult.Success;
		case Behave.Runtime.BehaveResult.Failure:
			Reset2(agent, sender, data);
			return Behave.Runtime.BehaveResult.Failure;
		}
		
		return Behave.Runtime.BehaveResult.Running;
	}
	
	/// <summary>
	/// Resets ref2 alone.
	/// </summary>
	private void Reset2(Behave.Runtime.IAgent agent, Tree sender, object data)
	{
		ref2.Reset (agent, sender, data);
	}
	
	/// <summary>
	/// Subtree for child index 3, chosen when the selection returns PriorityOutput4.
	/// </summary>
	private Tree ref3 = new BTEnemyC0T4();
	
	/// <summary>
	/// Ticks ref3; a Running result leaves ref3 untouched so the next Tick3 call continues where it
	/// stopped.
	/// </summary>
	private Behave.Runtime.BehaveResult Tick3(Behave.Runtime.IAgent agent, Tree sender, object data)
	{
		Behave.Runtime.BehaveResult tmp;
		
		tmp = ref3.Tick (agent, sender, data);
		activeContext = (BLEnemy.ContextType)ref3.ActiveContext;
		
		switch(tmp)
		{
		case Behave.Runtime.BehaveResult.Success:
			Reset3(agent, sender, data);
			return Behave.Runtime.BehaveResult.Success;
		case Behave.Runtime.BehaveResult.Failure:
			Reset3(agent, sender, data);
			return Behave.Runtime.BehaveResult.Failure;
		}
		
		return Behave.Runtime.BehaveResult.Running;
	}
	
	/// <summary>
	/// Resets ref3; Reset4 calls it last.
	/// </summary>
	private void Reset3(Behave.Runtime.IAgent agent, Tree sender, object data)
	{
		ref3.Reset (agent, sender, data);
	}
	
	/// <summary>
	/// Index of the chosen child, 0 to 3; it is set from the agent's selection only while init4 is
	/// true and is put back to 0 by Reset4.
	/// </summary>
	private int idx4;
	
	/// <summary>
	/// True when no child is in progress, so the next Tick4 must ask the agent for a new priority;
	/// it becomes false only after a child returns Running.
	/// </summary>
	private bool init4 = true;
	
	/// <summary>
	/// Priority selector over the four subtrees: on a fresh start it asks the agent which output
	/// ranks highest and maps that to a child index. It ticks that child, then keeps the choice on
	/// Running or resets everything on Success or Failure.
	/// </summary>
	private Behave.Runtime.BehaveResult Tick4(Behave.Runtime.IAgent agent, Tree sender, object data)
	{
		if (init4)
		{
			// The agent is handed the indices 0 to 3 and its answer is read as a PriorityType. The
			// mapping is not in index order: PriorityOutput1 selects index 1, PriorityOutput2
			// index 0, PriorityOutput3 index 2 and PriorityOutput4 index 3; for example an answer
			// of PriorityOutput2 ticks ref0.
			switch ((BLEnemy.PriorityType)agent.SelectTopPriority(sender, 0, 1, 2, 3))
			{
			case BLEnemy.PriorityType.PriorityOutput1:
				idx4 = 1;
				break;
			case BLEnemy.PriorityType.PriorityOutput2:
				idx4 = 0;
				break;
			case BLEnemy.PriorityType.PriorityOutput3:
				idx4 = 2;
				break;
			case BLEnemy.PriorityType.PriorityOutput4:
				idx4 = 3;
				break;
			// An Unknown or unlisted answer fails at once without ticking or resetting anything,
			// so init4 stays true and the agent is asked again on the next tick.
			case BLEnemy.PriorityType.Unknown:
				return Behave.Runtime.BehaveResult.Failure;
			default:
				return Behave.Runtime.BehaveResult.Failure;
			}
		}
		
		// Starts as Failure; idx4 only ever holds 0 to 3, all handled below, so this is always
		// replaced by the child's result.
		Behave.Runtime.BehaveResult tmp = Behave.Runtime.BehaveResult.Failure;
		
		// Dispatches to the chosen child. While a child is Running, init4 is false and this runs
		// with the same idx4, so the agent is not consulted again until the child finishes.
		switch(idx4)
		{
		case 1:
			tmp = Tick1(agent, sender, data);
			break;
		case 0:
			tmp = Tick0(agent, sender, data);
			break;
		case 2:
			tmp = Tick2(agent, sender, data);
			break;
		case 3:
			tmp = Tick3(agent, sender, data);
			break;
		}
		

		// A finished child ends the whole selector: Reset4 clears the choice and resets all four
		// subtrees so the next tick starts with a fresh selection.
		switch(tmp)
		{
		case Behave.Runtime.BehaveResult.Success:
			Reset4(agent, sender, data);
			return Behave.Runtime.BehaveResult.Success;
		case Behave.Runtime.BehaveResult.Failure:
			Reset4(agent, sender, data);
			return Behave.Runtime.BehaveResult.Failure;
		// Running keeps the current choice by turning init4 off; the selection made when init4 was
		// last true stays in force.
		case Behave.Runtime.BehaveResult.Running:
			init4 = false;
			return Behave.Runtime.BehaveResult.Running;
		}
		
		return Behave.Runtime.BehaveResult.Failure;
	}
	
	/// <summary>
	/// Returns the selector to its start: init4 true, idx4 0, and all four subtrees reset in the
	/// order 1, 0, 2, 3, matching the order of the dispatch cases above.
	/// </summary>
	private void Reset4(Behave.Runtime.IAgent agent, Tree sender, object data)
	{
		init4 = true;
		
		idx4 = 0;
		
		Reset1(agent, sender, data);
		Reset0(agent, sender, data);
		Reset2(agent, sender, data);
		Reset3(agent, sender, data);
	}
	#endregion

	
	public override int ActiveComponent
	{
		get
		{
			return activeComponent;
		}
	}
	
	/// <summary>
	/// Last init flag passed to TickAgent; see m_Init.
	/// </summary>
	public override bool TickInit
	{
		get
		{
			return m_Init;
		}
	}
	
	/// <summary>
	/// This tree offers no debug data, and its asset accessors below all return null.
	/// </summary>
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
	/// Entry point for one tick: records the sender's context and the current time, runs the
	/// priority selector, and resets itself when it is its own sender and the run has finished.
	/// </summary>
	public override Behave.Runtime.BehaveResult Tick(IAgent agent, Tree sender, object data)
	{
		// Taken from the sender first; if the selector reaches a subtree, that subtree's context
		// replaces it within the same call.
		activeContext = (BLEnemy.ContextType)sender.ActiveContext;
		
		// Stored before the selector runs, so LastTickTime marks when this tick began.
		lastTickTime = Resources.Time;
		Behave.Runtime.BehaveResult ret = Tick4(agent, sender, data);
		
		// Only a tree that ticks itself resets here. With another tree as sender, Tick does not
		// reset this tree, so its action, decorator and context fields keep their values until
		// Reset is called. For a finished run the children were already reset through Reset4, and
		// this call also clears those fields.
		if(ret != BehaveResult.Running && sender == this)
			Reset(agent, sender, data);
		
		return ret;
	}
	
	/// <summary>
	/// Clears the last ticked action, decorator and context to Unknown, then resets the selector
	/// and all four subtrees; lastTicked and lastTickTime keep their values.
	/// </summary>
	public override void Reset(Behave.Runtime.IAgent agent, Tree sender, object data)
	{
		lastTickedAction = BLEnemy.ActionType.Unknown;
		lastTickedDecorator = BLEnemy.DecoratorType.Unknown;
		activeContext = BLEnemy.ContextType.Unknown;
		
		Reset4(agent, sender, data);
	}
	
	/// <summary>
	/// Runs the handler bound for an action or decorator id. With init true, an init delegate runs
	/// first and a Failure from it ends the call. Then the first filled tick slot, in the order
	/// full, short, property, produces the result. With no tick delegate, or for an id without
	/// slots, the call goes to agent.Tick with the sender and init flag.
	/// </summary>
	public override Behave.Runtime.BehaveResult TickAgent(IAgent agent, int id, bool init, Tree sender, string stringParameter, float floatParameter, object data)
	{
		// Both are set before any handler runs, so a handler can read ActiveID and TickInit on
		// this tree to learn which id and phase it is serving.
		activeID = id;
		m_Init = init;
		
		switch(id)
		{
		// Id 1. The full init delegate is preferred to the short one; only a Failure from it is
		// acted on, while Success or Running let the tick step follow in the same call.
		case 1:
			if(init)
			{
				if(AIFGoToPatrolTarget != null)
				{
					// A failed init returns Failure at once; neither a tick delegate nor the agent
					// fallback runs.
					if(AIFGoToPatrolTarget(sender, stringParameter, floatParameter, agent, data) == BehaveResult.Failure)
					{
						activeID = -1;
						return BehaveResult.Failure;
					}
				}
				else if(AIFSGoToPatrolTarget != null)
				{
					if(AIFSGoToPatrolTarget(sender) == BehaveResult.Failure)
					{
						activeID = -1;
						return BehaveResult.Failure;
					}
				}
			}
			// The first filled tick slot supplies the result. Full delegates get sender, both
			// parameters, agent and data; short ones get only the sender.
			if(ATFGoToPatrolTarget != null)
			{
				Behave.Runtime.BehaveResult ret = ATFGoToPatrolTarget(sender, stringParameter, floatParameter, agent, data);
				activeID = -1;
				return ret;
			}
			else if(ATFSGoToPatrolTarget != null)
			{
				Behave.Runtime.BehaveResult ret = ATFSGoToPatrolTarget(sender);
				activeID = -1;
				return ret;
			}
			else if(ATFPGoToPatrolTarget != null)
			{
				// The property getter takes no arguments, so the parameters and data passed to
				// TickAgent are not forwarded.
				Behave.Runtime.BehaveResult ret = ATFPGoToPatrolTarget();
				activeID = -1;
				return ret;
			}
			// No tick slot filled: leave the switch and use the agent fallback. This happens even
			// after an init delegate ran; for example, with only an init delegate bound for id 1
			// and init true, the init runs, returns Success, and agent.Tick(sender, true) supplies
			// the result.
			break;
		// Id 2 repeats the id 1 steps with the LookAround slots.
		case 2:
			if(init)
			{
				if(AIFLookAround != null)
				{
					// The short init slot is consulted only when the full one is empty, which
					// matches how SetInitForward keeps at most one of them filled.
					if(AIFLookAround(sender, stringParameter, floatParameter, agent, data) == BehaveResult.Failure)
					{
						activeID = -1;
						return BehaveResult.Failure;
					}
				}
				else if(AIFSLookAround != null)
				{
					if(AIFSLookAround(sender) == BehaveResult.Failure)
					{
						activeID = -1;
						return BehaveResult.Failure;
					}
				}
			}
			if(ATFLookAround != null)
			{
				Behave.Runtime.BehaveResult ret = ATFLookAround(sender, stringParameter, floatParameter, agent, data);
				activeID = -1;
				return ret;
			}
			else if(ATFSLookAround != null)
			{
				Behave.Runtime.BehaveResult ret = ATFSLookAround(sender);
				activeID = -1;
				return ret;
			}
			else if(ATFPLookAround != null)
			{
				// A property-bound tick returns the getter's current value as the result.
				Behave.Runtime.BehaveResult ret = ATFPLookAround();
				activeID = -1;
				return ret;
			}
			break;
		// Id 3 uses the Warning slots; the result of a tick delegate is returned unchanged,
		// Running included.
		case 3:
			if(init)
			{
				if(AIFWarning != null)
				{
					if(AIFWarning(sender, stringParameter, floatParameter, agent, data) == BehaveResult.Failure)
					{
						activeID = -1;
						return BehaveResult.Failure;
					}
				}
				else if(AIFSWarning != null)
				{
					if(AIFSWarning(sender) == BehaveResult.Failure)
					{
						activeID = -1;
						return BehaveResult.Failure;
					}
				}
			}
			if(ATFWarning != null)
			{
				Behave.Runtime.BehaveResult ret = ATFWarning(sender, stringParameter, floatParameter, agent, data);
				activeID = -1;
				return ret;
			}
			else if(ATFSWarning != null)
			{
				Behave.Runtime.BehaveResult ret = ATFSWarning(sender);
				activeID = -1;
				return ret;
			}
			else if(ATFPWarning != null)
			{
				Behave.Runtime.BehaveResult ret = ATFPWarning();
				activeID = -1;
				return ret;
			}
			break;
		// Id 4 uses the GoToShootDistance slots.
		case 4:
			if(init)
			{
				if(AIFGoToShootDistance != null)
				{
					if(AIFGoToShootDistance(sender, stringParameter, floatParameter, agent, data) == BehaveResult.Failure)
					{
						activeID = -1;
						return BehaveResult.Failure;
					}
				}
				else if(AIFSGoToShootDistance != null)
				{
					if(AIFSGoToShootDistance(sender) == BehaveResult.Failure)
					{
						activeID = -1;
						return BehaveResult.Failure;
					}
				}
			}
			if(ATFGoToShootDistance != null)
			{
				Behave.Runtime.BehaveResult ret = ATFGoToShootDistance(sender, stringParameter, floatParameter, agent, data);
				activeID = -1;
				return ret;
			}
			else if(ATFSGoToShootDistance != null)
			{
				Behave.Runtime.BehaveResult ret = ATFSGoToShootDistance(sender);
				activeID = -1;
				return ret;
			}
			else if(ATFPGoToShootDistance != null)
			{
				Behave.Runtime.BehaveResult ret = ATFPGoToShootDistance();
				activeID = -1;
				return ret;
			}
			break;
		// Id 5 uses the GoAwayDanger slots; with init false the init slots are skipped entirely,
		// even if filled.
		case 5:
			if(init)
			{
				if(AIFGoAwayDanger != null)
				{
					if(AIFGoAwayDanger(sender, stringParameter, floatParameter, agent, data) == BehaveResult.Failure)
					{
						activeID = -1;
						return BehaveResult.Failure;
					}
				}
				else if(AIFSGoAwayDanger != null)
				{
					if(AIFSGoAwayDanger(sender) == BehaveResult.Failure)
					{
						activeID = -1;
						return BehaveResult.Failure;
					}
				}
			}
			if(ATFGoAwayDanger != null)
			{
				Behave.Runtime.BehaveResult ret = ATFGoAwayDanger(sender, stringParameter, floatParameter, agent, data);
				activeID = -1;
				return ret;
			}
			else if(ATFSGoAwayDanger != null)
			{
				Behave.Runtime.BehaveResult ret = ATFSGoAwayDanger(sender);
				activeID = -1;
				return ret;
			}
			else if(ATFPGoAwayDanger != null)
			{
				Behave.Runtime.BehaveResult ret = ATFPGoAwayDanger();
				activeID = -1;
				return ret;
			}
			break;
		// Id 6 uses the Shoot slots.
		case 6:
			if(init)
			{
				if(AIFShoot != null)
				{
					if(AIFShoot(sender, stringParameter, floatParameter, agent, data) == BehaveResult.Failure)
					{
						activeID = -1;
						return BehaveResult.Failure;
					}
				}
				else if(AIFSShoot != null)
				{
					if(AIFSShoot(sender) == BehaveResult.Failure)
					{
						activeID = -1;
						return BehaveResult.Failure;
					}
				}
			}
			if(ATFShoot != null)
			{
				Behave.Runtime.BehaveResult ret = ATFShoot(sender, stringParameter, floatParameter, agent, data);
				activeID = -1;
				return ret;
			}
			else if(ATFSShoot != null)
			{
				Behave.Runtime.BehaveResult ret = ATFSShoot(sender);
				activeID = -1;
				return ret;
			}
			else if(ATFPShoot != null)
			{
				Behave.Runtime.BehaveResult ret = ATFPShoot();
				activeID = -1;
				return ret;
			}
			break;
		// Id 7 uses the GoToAttackTarget slots.
		case 7:
			if(init)
			{
				if(AIFGoToAttackTarget != null)
				{
					if(AIFGoToAttackTarget(sender, stringParameter, floatParameter, agent, data) == BehaveResult.Failure)
					{
						activeID = -1;
						return BehaveResult.Failure;
					}
				}
				else if(AIFSGoToAttackTarget != null)
				{
					if(AIFSGoToAttackTarget(sender) == BehaveResult.Failure)
					{
						activeID = -1;
						return BehaveResult.Failure;
					}
				}
			}
			if(ATFGoToAttackTarget != null)
			{
				Behave.Runtime.BehaveResult ret = ATFGoToAttackTarget(sender, stringParameter, floatParameter, agent, data);
				activeID = -1;
				return ret;
			}
			else if(ATFSGoToAttackTarget != null)
			{
				Behave.Runtime.BehaveResult ret = ATFSGoToAttackTarget(sender);
				activeID = -1;
				return ret;
			}
			else if(ATFPGoToAttackTarget != null)
			{
				Behave.Runtime.BehaveResult ret = ATFPGoToAttackTarget();
				activeID = -1;
				return ret;
			}
			break;
		// Id 8 uses the ShootAttackTarget slots.
		case 8:
			if(init)
			{
				if(AIFShootAttackTarget != null)
				{
					if(AIFShootAttackTarget(sender, stringParameter, floatParameter, agent, data) == BehaveResult.Failure)
					{
						activeID = -1;
						return BehaveResult.Failure;
					}
				}
				else if(AIFSShootAttackTarget != null)
				{
					if(AIFSShootAttackTarget(sender) == BehaveResult.Failure)
					{
						activeID = -1;
						return BehaveResult.Failure;
					}
				}
			}
			if(ATFShootAttackTarget != null)
			{
				Behave.Runtime.BehaveResult ret = ATFShootAttackTarget(sender, stringParameter, floatParameter, agent, data);
				activeID = -1;
				return ret;
			}
			else if(ATFSShootAttackTarget != null)
			{
				Behave.Runtime.BehaveResult ret = ATFSShootAttackTarget(sender);
				activeID = -1;
				return ret;
			}
			else if(ATFPShootAttackTarget != null)
			{
				Behave.Runtime.BehaveResult ret = ATFPShootAttackTarget();
				activeID = -1;
				return ret;
			}
			break;
		// Id 9 uses the GoToTarget slots, the last action id.
		case 9:
			if(init)
			{
				if(AIFGoToTarget != null)
				{
					if(AIFGoToTarget(sender, stringParameter, floatParameter, agent, data) == BehaveResult.Failure)
					{
						activeID = -1;
						return BehaveResult.Failure;
					}
				}
				else if(AIFSGoToTarget != null)
				{
					if(AIFSGoToTarget(sender) == BehaveResult.Failure)
					{
						activeID = -1;
						return BehaveResult.Failure;
					}
				}
			}
			if(ATFGoToTarget != null)
			{
				Behave.Runtime.BehaveResult ret = ATFGoToTarget(sender, stringParameter, floatParameter, agent, data);
				activeID = -1;
				return ret;
			}
			else if(ATFSGoToTarget != null)
			{
				Behave.Runtime.BehaveResult ret = ATFSGoToTarget(sender);
				activeID = -1;
				return ret;
			}
			else if(ATFPGoToTarget != null)
			{
				Behave.Runtime.BehaveResult ret = ATFPGoToTarget();
				activeID = -1;
				return ret;
			}
			break;
		// Id 11 is the first decorator; there is no case 10, so id 10 skips the switch and is
		// handled by agent.Tick like any other id without slots.
		case 11:
			if(init)
			{
				if(DIFNoShootDistance != null)
				{
					if(DIFNoShootDistance(sender, stringParameter, floatParameter, agent, data) == BehaveResult.Failure)
					{
						activeID = -1;
						return BehaveResult.Failure;
					}
				}
				else if(DIFSNoShootDistance != null)
				{
					if(DIFSNoShootDistance(sender) == BehaveResult.Failure)
					{
						activeID = -1;
						return BehaveResult.Failure;
					}
				}
			}
			if(DTFNoShootDistance != null)
			{
				Behave.Runtime.BehaveResult ret = DTFNoShootDistance(sender, stringParameter, floatParameter, agent, data);
				activeID = -1;
				return ret;
			}
			else if(DTFSNoShootDistance != null)
			{
				Behave.Runtime.BehaveResult ret = DTFSNoShootDistance(sender);
				activeID = -1;
				return ret;
			}
			else if(DTFPNoShootDistance != null)
			{
				Behave.Runtime.BehaveResult ret = DTFPNoShootDistance();
				activeID = -1;
				return ret;
			}
			break;
		// Id 12, the ShootDistance decorator, is the last handled id.
		case 12:
			if(init)
			{
				if(DIFShootDistance != null)
				{
					if(DIFShootDistance(sender, stringParameter, floatParameter, agent, data) == BehaveResult.Failure)
					{
						activeID = -1;
						return BehaveResult.Failure;
					}
				}
				else if(DIFSShootDistance != null)
				{
					if(DIFSShootDistance(sender) == BehaveResult.Failure)
					{
						activeID = -1;
						return BehaveResult.Failure;
					}
				}
			}
			if(DTFShootDistance != null)
			{
				Behave.Runtime.BehaveResult ret = DTFShootDistance(sender, stringParameter, floatParameter, agent, data);
				activeID = -1;
				return ret;
			}
			else if(DTFSShootDistance != null)
			{
				Behave.Runtime.BehaveResult ret = DTFSShootDistance(sender);
				activeID = -1;
				return ret;
			}
			else if(DTFPShootDistance != null)
			{
				Behave.Runtime.BehaveResult ret = DTFPShootDistance();
				activeID = -1;
				return ret;
			}
			break;
		}
		
		// Fallback for ids without slots and for known ids with no tick delegate; activeID still
		// holds the id while the agent runs, then returns to -1.
		Behave.Runtime.BehaveResult r = agent.Tick(sender, init);
		activeID = -1;
		return r;
	}
	
	/// <summary>
	/// Resets the handler for an id: the first filled reset slot, in the order full, short,
	/// property, is called and the method returns; otherwise agent.Reset(sender) runs. activeID
	/// holds the id for the duration, and the init flag is not changed.
	/// </summary>
	public override void ResetAgent(Behave.Runtime.IAgent agent, int id, Tree sender, string stringParameter, float floatParameter, object data)
	{
		activeID = id;
		
		switch(id)
		{
		case 1:
			if(ARFGoToPatrolTarget != null)
			{
				// A full reset delegate returns nothing, so there is no outcome to check.
				ARFGoToPatrolTarget(sender, stringParameter, floatParameter, agent, data);
				activeID = -1;
				return;
			}
			else if(ARFSGoToPatrolTarget != null)
			{
				ARFSGoToPatrolTarget(sender);
				activeID = -1;
				return;
			}
			else if(ARFPGoToPatrolTarget != null)
			{
				// The property setter is given BehaveResult.Success on every reset.
				ARFPGoToPatrolTarget(BehaveResult.Success);
				activeID = -1;
				return;
			}
			// No reset slot for id 1: fall through to agent.Reset.
			break;
		case 2:
			if(ARFLookAround != null)
			{
				ARFLookAround(sender, stringParameter, floatParameter, agent, data);
				activeID = -1;
				return;
			}
			else if(ARFSLookAround != null)
			{
				ARFSLookAround(sender);
				activeID = -1;
				return;
			}
			else if(ARFPLookAround != null)
			{
				ARFPLookAround(BehaveResult.Success);
				activeID = -1;
				return;
			}
			break;
		// Id 3 resets through the Warning slots; only the first filled one runs.
		case 3:
			if(ARFWarning != null)
			{
				ARFWarning(sender, stringParameter, floatParameter, agent, data);
				activeID = -1;
				return;
			}
			else if(ARFSWarning != null)
			{
				ARFSWarning(sender);
				activeID = -1;
				return;
			}
			else if(ARFPWarning != null)
			{
				ARFPWarning(BehaveResult.Success);
				activeID = -1;
				return;
			}
			break;
		// Id 4 resets through the GoToShootDistance slots.
		case 4:
			if(ARFGoToShootDistance != null)
			{
				ARFGoToShootDistance(sender, stringParameter, floatParameter, agent, data);
				activeID = -1;
				return;
			}
			else if(ARFSGoToShootDistance != null)
			{
				ARFSGoToShootDistance(sender);
				activeID = -1;
				return;
			}
			else if(ARFPGoToShootDistance != null)
			{
				ARFPGoToShootDistance(BehaveResult.Success);
				activeID = -1;
				return;
			}
			break;
		// Id 5 resets through the GoAwayDanger slots.
		case 5:
			if(ARFGoAwayDanger != null)
			{
				ARFGoAwayDanger(sender, stringParameter, floatParameter, agent, data);
				activeID = -1;
				return;
			}
			else if(ARFSGoAwayDanger != null)
			{
				ARFSGoAwayDanger(sender);
				activeID = -1;
				return;
			}
			else if(ARFPGoAwayDanger != null)
			{
				ARFPGoAwayDanger(BehaveResult.Success);
				activeID = -1;
				return;
			}
			break;
		case 6:
			if(ARFShoot != null)
			{
				ARFShoot(sender, stringParameter, floatParameter, agent, data);
				activeID = -1;
				return;
			}
			else if(ARFSShoot != null)
			{
				ARFSShoot(sender);
				activeID = -1;
				return;
			}
			else if(ARFPShoot != null)
			{
				ARFPShoot(BehaveResult.Success);
				activeID = -1;
				return;
			}
			break;
		case 7:
			if(ARFGoToAttackTarget != null)
			{
				ARFGoToAttackTarget(sender, stringParameter, floatParameter, agent, data);
				activeID = -1;
				return;
			}
			else if(ARFSGoToAttackTarget != null)
			{
				ARFSGoToAttackTarget(sender);
				activeID = -1;
				return;
			}
			else if(ARFPGoToAttackTarget != null)
			{
				ARFPGoToAttackTarget(BehaveResult.Success);
				activeID = -1;
				return;
			}
			break;
		case 8:
			if(ARFShootAttackTarget != null)
			{
				ARFShootAttackTarget(sender, stringParameter, floatParameter, agent, data);
				activeID = -1;
				return;
			}
			else if(ARFSShootAttackTarget != null)
			{
				ARFSShootAttackTarget(sender);
				activeID = -1;
				return;
			}
			else if(ARFPShootAttackTarget != null)
			{
				ARFPShootAttackTarget(BehaveResult.Success);
				activeID = -1;
				return;
			}
			break;
		// Id 9 resets through the GoToTarget slots.
		case 9:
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
				ARFPGoToTarget(BehaveResult.Success);
				activeID = -1;
				return;
			}
			break;
		// Decorator id 11 resets with the same precedence as the actions.
		case 11:
			if(DRFNoShootDistance != null)
			{
				DRFNoShootDistance(sender, stringParameter, floatParameter, agent, data);
				activeID = -1;
				return;
			}
			else if(DRFSNoShootDistance != null)
			{
				DRFSNoShootDistance(sender);
				activeID = -1;
				return;
			}
			else if(DRFPNoShootDistance != null)
			{
				DRFPNoShootDistance(BehaveResult.Success);
				activeID = -1;
				return;
			}
			break;
		case 12:
			if(DRFShootDistance != null)
			{
				DRFShootDistance(sender, stringParameter, floatParameter, agent, data);
				activeID = -1;
				return;
			}
			else if(DRFSShootDistance != null)
			{
				DRFSShootDistance(sender);
				activeID = -1;
				return;
			}
			else if(DRFPShootDistance != null)
			{
				DRFPShootDistance(BehaveResult.Success);
				activeID = -1;
				return;
			}
			break;
		}
		
		// Reached for ids without slots, including 10, and for known ids whose reset slots are all
		// empty.
		agent.Reset(sender);
		activeID = -1;
	}
	
	/// <summary>
	/// Stores a full init delegate for an id. A non-null value clears the short init slot for that
	/// id; a null value clears only the full slot and leaves any short one in place.
	/// </summary>
	public override void SetInitForward(int id, TickForward init)
	{
		switch(id)
		{
		case 1:
			AIFGoToPatrolTarget = init;
			// Without this clearing, a short init registered earlier would come back into use once
			// the full one is set to null. Example: register short, then full, then
			// SetInitForward(1, (TickForward)null): both slots end empty and TickAgent skips init
			// for id 1.
			if(init != null) AIFSGoToPatrolTarget = null;
			break;
		case 2:
			AIFLookAround = init;
			if(init != null) AIFSLookAround = null;
			break;
		case 3:
			AIFWarning = init;
			if(init != null) AIFSWarning = null;
			break;
		case 4:
			AIFGoToShootDistance = init;
			if(init != null) AIFSGoToShootDistance = null;
			break;
		case 5:
			AIFGoAwayDanger = init;
			if(init != null) AIFSGoAwayDanger = null;
			break;
		case 6:
			AIFShoot = init;
			if(init != null) AIFSShoot = null;
			break;
		case 7:
			AIFGoToAttackTarget = init;
			if(init != null) AIFSGoToAttackTarget = null;
			break;
		case 8:
			AIFShootAttackTarget = init;
			if(init != null) AIFSShootAttackTarget = null;
			break;
		case 9:
			AIFGoToTarget = init;
			if(init != null) AIFSGoToTarget = null;
			break;
		case 11:
			DIFNoShootDistance = init;
			if(init != null) DIFSNoShootDistance = null;
			break;
		case 12:
			DIFShootDistance = init;
			if(init != null) DIFSShootDistance = null;
			break;
		// Ids without slots (below 1, 10, above 12) store nothing; the error message includes
		// BLEnemy's IsAction and IsDecorator answers for the id.
		default:
			Resources.LogError("Unable to register init forward for ID " + id + " - IsAction: " + BLEnemy.IsAction(id) + ", IsDecorator: " + BLEnemy.IsDecorator(id) + ".");
			break;
		}
	}
	
	/// <summary>
	/// Stores a full tick delegate; a non-null value empties the short and property tick slots for
	/// the same id, so the new delegate is the only tick handler.
	/// </summary>
	public override void SetTickForward(int id, TickForward tick)
	{
		switch(id)
		{
		case 1:
			ATFGoToPatrolTarget = tick;
			if(tick != null) ATFSGoToPatrolTarget = null;
			// Clearing the property slot too keeps TickAgent from falling back to it if this full
			// delegate is later set to null.
			if(tick != null) ATFPGoToPatrolTarget = null;
			break;
		case 2:
			ATFLookAround = tick;
			if(tick != null) ATFSLookAround = null;
			if(tick != null) ATFPLookAround = null;
			break;
		case 3:
			ATFWarning = tick;
			if(tick != null) ATFSWarning = null;
			if(tick != null) ATFPWarning = null;
			break;
		case 4:
			ATFGoToShootDistance = tick;
			if(tick != null) ATFSGoToShootDistance = null;
			if(tick != null) ATFPGoToShootDistance = null;
			break;
		case 5:
			ATFGoAwayDanger = tick;
			if(tick != null) ATFSGoAwayDanger = null;
			if(tick != null) ATFPGoAwayDanger = null;
			break;
		case 6:
			ATFShoot = tick;
			if(tick != null) ATFSShoot = null;
			if(tick != null) ATFPShoot = null;
			break;
		case 7:
			ATFGoToAttackTarget = tick;
			if(tick != null) ATFSGoToAttackTarget = null;
			if(tick != null) ATFPGoToAttackTarget = null;
			break;
		case 8:
			ATFShootAttackTarget = tick;
			if(tick != null) ATFSShootAttackTarget = null;
			if(tick != null) ATFPShootAttackTarget = null;
			break;
		case 9:
			ATFGoToTarget = tick;
			if(tick != null) ATFSGoToTarget = null;
			if(tick != null) ATFPGoToTarget = null;
			break;
		case 11:
			// Decorator slots follow the same clearing rule as action slots.
			DTFNoShootDistance = tick;
			if(tick != null) DTFSNoShootDistance = null;
			if(tick != null) DTFPNoShootDistance = null;
			break;
		case 12:
			DTFShootDistance = tick;
			if(tick != null) DTFSShootDistance = null;
			if(tick != null) DTFPShootDistance = null;
			break;
		// Ids without slots are logged and ignored, as in SetInitForward.
		default:
			Resources.LogError("Unable to register tick forward for ID " + id + " - IsAction: " + BLEnemy.IsAction(id) + ", IsDecorator: " + BLEnemy.IsDecorator(id) + ".");
			break;
		}
	}
	
	/// <summary>
	/// Stores a full reset delegate, clearing the short and property reset slots for that id when
	/// the value is non-null.
	/// </summary>
	public override void SetResetForward(int id, ResetForward reset)
	{
		switch(id)
		{
		case 1:
			ARFGoToPatrolTarget = reset;
			if(reset != null) ARFSGoToPatrolTarget = null;
			if(reset != null) ARFPGoToPatrolTarget = null;
			break;
		case 2:
			ARFLookAround = reset;
			if(reset != null) ARFSLookAround = null;
			if(reset != null) ARFPLookAround = null;
			break;
		case 3:
			ARFWarning = reset;
			if(reset != null) ARFSWarning = null;
			if(reset != null) ARFPWarning = null;
			break;
		case 4:
			ARFGoToShootDistance = reset;
			if(reset != null) ARFSGoToShootDistance = null;
			if(reset != null) ARFPGoToShootDistance = null;
			break;
		case 5:
			ARFGoAwayDanger = reset;
			if(reset != null) ARFSGoAwayDanger = null;
			if(reset != null) ARFPGoAwayDanger = null;
			break;
		case 6:
			ARFShoot = reset;
			if(reset != null) ARFSShoot = null;
			if(reset != null) ARFPShoot = null;
			break;
		case 7:
			ARFGoToAttackTarget = reset;
			if(reset != null) ARFSGoToAttackTarget = null;
			if(reset != null) ARFPGoToAttackTarget = null;
			break;
		case 8:
			ARFShootAttackTarget = reset;
			if(reset != null) ARFSShootAttackTarget = null;
			if(reset != null) ARFPShootAttackTarget = null;
			break;
		case 9:
			ARFGoToTarget = reset;
			if(reset != null) ARFSGoToTarget = null;
			if(reset != null) ARFPGoToTarget = null;
			break;
		case 11:
			DRFNoShootDistance = reset;
			if(reset != null) DRFSNoShootDistance = null;
			if(reset != null) DRFPNoShootDistance = null;
			break;
		case 12:
			DRFShootDistance = reset;
			if(reset != null) DRFSShootDistance = null;
			if(reset != null) DRFPShootDistance = null;
			break;
		default:
			Resources.LogError("Unable to register reset forward for ID " + id + " - IsAction: " + BLEnemy.IsAction(id) + ", IsDecorator: " + BLEnemy.IsDecorator(id) + ".");
			break;
		}
	}
	
	/// <summary>
	/// Short-form counterpart of the full SetInitForward: stores the sender-only init delegate and,
	/// if it is non-null, empties the full init slot.
	/// </summary>
	public override void SetInitForward(int id, TickForwardShort init)
	{
		switch(id)
		{
		case 1:
			AIFSGoToPatrolTarget = init;
			// TickAgent checks the full slot first, so without this line a previously stored full
			// delegate would keep running instead of the new short one.
			if(init != null) AIFGoToPatrolTarget = null;
			break;
		case 2:
			AIFSLookAround = init;
			if(init != null) AIFLookAround = null;
			break;
		case 3:
			AIFSWarning = init;
			if(init != null) AIFWarning = null;
			break;
		case 4:
			AIFSGoToShootDistance = init;
			if(init != null) AIFGoToShootDistance = null;
			break;
		case 5:
			AIFSGoAwayDanger = init;
			if(init != null) AIFGoAwayDanger = null;
			break;
		case 6:
			AIFSShoot = init;
			if(init != null) AIFShoot = null;
			break;
		case 7:
			AIFSGoToAttackTarget = init;
			if(init != null) AIFGoToAttackTarget = null;
			break;
		case 8:
			AIFSShootAttackTarget = init;
			if(init != null) AIFShootAttackTarget = null;
			break;
		case 9:
			AIFSGoToTarget = init;
			if(init != null) AIFGoToTarget = null;
			break;
		case 11:
			DIFSNoShootDistance = init;
			if(init != null) DIFNoShootDistance = null;
			break;
		case 12:
			DIFSShootDistance = init;
			if(init != null) DIFShootDistance = null;
			break;
		default:
			Resources.LogError("Unable to register init forward for ID " + id + " - IsAction: " + BLEnemy.IsAction(id) + ", IsDecorator: " + BLEnemy.IsDecorator(id) + ".");
			break;
		}
	}
	
	/// <summary>
	/// Stores a sender-only tick delegate and, when it is non-null, clears both the full and the
	/// property tick slots of the id.
	/// </summary>
	public override void SetTickForward(int id, TickForwardShort tick)
	{
		switch(id)
		{
		case 1:
			ATFSGoToPatrolTarget = tick;
			// Clearing the full slot is what lets the new delegate run, because TickAgent tries
			// the full slot before the short one.
			if(tick != null) ATFGoToPatrolTarget = null;
			if(tick != null) ATFPGoToPatrolTarget = null;
			break;
		case 2:
			ATFSLookAround = tick;
			if(tick != null) ATFLookAround = null;
			if(tick != null) ATFPLookAround = null;
			break;
		case 3:
			ATFSWarning = tick;
			if(tick != null) ATFWarning = null;
			if(tick != null) ATFPWarning = null;
			break;
		case 4:
			ATFSGoToShootDistance = tick;
			if(tick != null) ATFGoToShootDistance = null;
			if(tick != null) ATFPGoToShootDistance = null;
			break;
		case 5:
			ATFSGoAwayDanger = tick;
			if(tick != null) ATFGoAwayDanger = null;
			if(tick != null) ATFPGoAwayDanger = null;
			break;
		case 6:
			ATFSShoot = tick;
			if(tick != null) ATFShoot = null;
			if(tick != null) ATFPShoot = null;
			break;
		case 7:
			ATFSGoToAttackTarget = tick;
			if(tick != null) ATFGoToAttackTarget = null;
			if(tick != null) ATFPGoToAttackTarget = null;
			break;
		case 8:
			ATFSShootAttackTarget = tick;
			if(tick != null) ATFShootAttackTarget = null;
			if(tick != null) ATFPShootAttackTarget = null;
			break;
		case 9:
			ATFSGoToTarget = tick;
			if(tick != null) ATFGoToTarget = null;
			if(tick != null) ATFPGoToTarget = null;
			break;
		case 11:
			DTFSNoShootDistance = tick;
			if(tick != null) DTFNoShootDistance = null;
			if(tick != null) DTFPNoShootDistance = null;
			break;
		case 12:
			DTFSShootDistance = tick;
			if(tick != null) DTFShootDistance = null;
			if(tick != null) DTFPShootDistance = null;
			break;
		default:
			Resources.LogError("Unable to register tick forward for ID " + id + " - IsAction: " + BLEnemy.IsAction(id) + ", IsDecorator: " + BLEnemy.IsDecorator(id) + ".");
			break;
		}
	}
	
	/// <summary>
	/// Stores a sender-only reset delegate; a non-null value empties the other two reset slots.
	/// </summary>
	public override void SetResetForward(int id, ResetForwardShort reset)
	{
		switch(id)
		{
		case 1:
			ARFSGoToPatrolTarget = reset;
			if(reset != null) ARFGoToPatrolTarget = null;
			if(reset != null) ARFPGoToPatrolTarget = null;
			break;
		case 2:
			ARFSLookAround = reset;
			if(reset != null) ARFLookAround = null;
			if(reset != null) ARFPLookAround = null;
			break;
		case 3:
			ARFSWarning = reset;
			if(reset != null) ARFWarning = null;
			if(reset != null) ARFPWarning = null;
			break;
		case 4:
			ARFSGoToShootDistance = reset;
			if(reset != null) ARFGoToShootDistance = null;
			if(reset != null) ARFPGoToShootDistance = null;
			break;
		case 5:
			ARFSGoAwayDanger = reset;
			if(reset != null) ARFGoAwayDanger = null;
			if(reset != null) ARFPGoAwayDanger = null;
			break;
		case 6:
			ARFSShoot = reset;
			if(reset != null) ARFShoot = null;
			if(reset != null) ARFPShoot = null;
			break;
		case 7:
			ARFSGoToAttackTarget = reset;
			if(reset != null) ARFGoToAttackTarget = null;
			if(reset != null) ARFPGoToAttackTarget = null;
			break;
		case 8:
			ARFSShootAttackTarget = reset;
			if(reset != null) ARFShootAttackTarget = null;
			if(reset != null) ARFPShootAttackTarget = null;
			break;
		case 9:
			ARFSGoToTarget = reset;
			if(reset != null) ARFGoToTarget = null;
			if(reset != null) ARFPGoToTarget = null;
			break;
		case 11:
			DRFSNoShootDistance = reset;
			if(reset != null) DRFNoShootDistance = null;
			if(reset != null) DRFPNoShootDistance = null;
			break;
		case 12:
			DRFSShootDistance = reset;
			if(reset != null) DRFShootDistance = null;
			if(reset != null) DRFPShootDistance = null;
			break;
		default:
			Resources.LogError("Unable to register reset forward for ID " + id + " - IsAction: " + BLEnemy.IsAction(id) + ", IsDecorator: " + BLEnemy.IsDecorator(id) + ".");
			break;
		}
	}
	
	/// <summary>
	/// Stores a property getter as the tick handler. TickAgent tries this slot last, so the two
	/// clearings below are what let it take effect when a full or short tick delegate was set
	/// before.
	/// </summary>
	public override void SetTickForward(int id, TickForwardProperty tick)
	{
		switch(id)
		{
		case 1:
			ATFPGoToPatrolTarget = tick;
			if(tick != null) ATFGoToPatrolTarget = null;
			if(tick != null) ATFSGoToPatrolTarget = null;
			break;
		case 2:
			ATFPLookAround = tick;
			if(tick != null) ATFLookAround = null;
			if(tick != null) ATFSLookAround = null;
			break;
		case 3:
			ATFPWarning = tick;
			if(tick != null) ATFWarning = null;
			if(tick != null) ATFSWarning = null;
			break;
		case 4:
			ATFPGoToShootDistance = tick;
			if(tick != null) ATFGoToShootDistance = null;
			if(tick != null) ATFSGoToShootDistance = null;
			break;
		case 5:
			ATFPGoAwayDanger = tick;
			if(tick != null) ATFGoAwayDanger = null;
			if(tick != null) ATFSGoAwayDanger = null;
			break;
		case 6:
			ATFPShoot = tick;
			if(tick != null) ATFShoot = null;
			if(tick != null) ATFSShoot = null;
			break;
		case 7:
			ATFPGoToAttackTarget = tick;
			if(tick != null) ATFGoToAttackTarget = null;
			if(tick != null) ATFSGoToAttackTarget = null;
			break;
		case 8:
			ATFPShootAttackTarget = tick;
			if(tick != null) ATFShootAttackTarget = null;
			if(tick != null) ATFSShootAttackTarget = null;
			break;
		case 9:
			ATFPGoToTarget = tick;
			if(tick != null) ATFGoToTarget = null;
			if(tick != null) ATFSGoToTarget = null;
			break;
		case 11:
			DTFPNoShootDistance = tick;
			if(tick != null) DTFNoShootDistance = null;
			if(tick != null) DTFSNoShootDistance = null;
			break;
		case 12:
			DTFPShootDistance = tick;
			if(tick != null) DTFShootDistance = null;
			if(tick != null) DTFSShootDistance = null;
			break;
		default:
			Resources.LogError("Unable to register tick forward for ID " + id + " - IsAction: " + BLEnemy.IsAction(id) + ", IsDecorator: " + BLEnemy.IsDecorator(id) + ".");
			break;
		}
	}
	
	/// <summary>
	/// Stores a property setter as the reset handler, which ResetAgent calls with
	/// BehaveResult.Success; init has no property form.
	/// </summary>
	public override void SetResetForward(int id, ResetForwardProperty reset)
	{
		switch(id)
		{
		case 1:
			ARFPGoToPatrolTarget = reset;
			if(reset != null) ARFGoToPatrolTarget = null;
			if(reset != null) ARFSGoToPatrolTarget = null;
			break;
		case 2:
			ARFPLookAround = reset;
			if(reset != null) ARFLookAround = null;
			if(reset != null) ARFSLookAround = null;
			break;
		case 3:
			ARFPWarning = reset;
			if(reset != null) ARFWarning = null;
			if(reset != null) ARFSWarning = null;
			break;
		case 4:
			ARFPGoToShootDistance = reset;
			if(reset != null) ARFGoToShootDistance = null;
			if(reset != null) ARFSGoToShootDistance = null;
			break;
		case 5:
			ARFPGoAwayDanger = reset;
			if(reset != null) ARFGoAwayDanger = null;
			if(reset != null) ARFSGoAwayDanger = null;
			break;
		case 6:
			ARFPShoot = reset;
			if(reset != null) ARFShoot = null;
			if(reset != null) ARFSShoot = null;
			break;
		case 7:
			ARFPGoToAttackTarget = reset;
			if(reset != null) ARFGoToAttackTarget = null;
			if(reset != null) ARFSGoToAttackTarget = null;
			break;
		case 8:
			ARFPShootAttackTarget = reset;
			if(reset != null) ARFShootAttackTarget = null;
			if(reset != null) ARFSShootAttackTarget = null;
			break;
		case 9:
			ARFPGoToTarget = reset;
			if(reset != null) ARFGoToTarget = null;
			if(reset != null) ARFSGoToTarget = null;
			break;
		case 11:
			DRFPNoShootDistance = reset;
			if(reset != null) DRFNoShootDistance = null;
			if(reset != null) DRFSNoShootDistance = null;
			break;
		case 12:
			DRFPShootDistance = reset;
			if(reset != null) DRFShootDistance = null;
			if(reset != null) DRFSShootDistance = null;
			break;
		default:
			Resources.LogError("Unable to register reset forward for ID " + id + " - IsAction: " + BLEnemy.IsAction(id) + ", IsDecorator: " + BLEnemy.IsDecorator(id) + ".");
			break;
		}
	}
	
	/// <summary>
	/// Binds forwards from an object's public instance members, one id at a time. For each id it
	/// looks for Init, Tick and Reset methods taking (Tree, string, float, IAgent, object), then
	/// Tree-only versions. A BehaveResult property then fills any tick or reset still missing. Each
	/// find becomes a delegate on the target, registered through the matching Set method. Kinds not
	/// found leave earlier registrations for that id untouched.
	/// </summary>
	public override void ReflectForwards(object target)
	{
		// A null target binds nothing and leaves every slot as it was.
		if(target != null)
		{
			System.Type type = target.GetType();
			// These locals are reused for every id; the five flags record which form each handler
			// was found in and are cleared after each id.
			System.Reflection.MethodInfo init = null, tick = null, reset = null;
			System.Reflection.PropertyInfo property;
			
			bool initShort = false, tickShort = false, resetShort = false, tickProp = false, resetProp = false;
			
			// Full-signature lookup for id 1. GetMethod searches public instance methods,
			// inherited ones included, and needs these exact parameter types in this order.
			init = type.GetMethod("InitGoToPatrolTargetAction", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.InvokeMethod, null, new System.Type[] {typeof(Tree), typeof(string), typeof(float), typeof(IAgent), typeof(object)}, null);
			// A method with the right name and parameters but another return type is discarded, so
			// it is not bound as an init handler.
			if(init == null || init.ReturnType != typeof(BehaveResult))
				init = null;
			tick = type.GetMethod("TickGoToPatrolTargetAction", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.InvokeMethod, null, new System.Type[] {typeof(Tree), typeof(string), typeof(float), typeof(IAgent), typeof(object)}, null);
			if(tick == null || tick.ReturnType != typeof(BehaveResult))
				tick = null;
			reset = type.GetMethod("ResetGoToPatrolTargetAction", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.InvokeMethod, null, new System.Type[] {typeof(Tree), typeof(string), typeof(float), typeof(IAgent), typeof(object)}, null);
			// Reset handlers must return void; a reset method that returns a value is not bound.
			if(reset == null || reset.ReturnType != typeof(void))
				reset = null;
			
			// The Tree-only init form is tried only when no full-signature init exists; initShort
			// records that the found method needs the short delegate type.
			if(init == null)
			{
				init = type.GetMethod("InitGoToPatrolTargetAction", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.InvokeMethod, null, new System.Type[] {typeof(Tree)}, null);
				if(init == null || init.ReturnType != typeof(BehaveResult))
					init = null;
				initShort = init != null;
			}

			if(tick == null)
			{
				// Likewise the Tree-only tick is a fallback, so a type with both overloads gets
				// the full one bound.
				tick = type.GetMethod("TickGoToPatrolTargetAction", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.InvokeMethod, null, new System.Type[] {typeof(Tree)}, null);
				if(tick == null || tick.ReturnType != typeof(BehaveResult))
					tick = null;
				tickShort = tick != null;
			}

			if(reset == null)
			{
				// Same fallback for reset: the Tree-only form, still required to return void,
				// noted in resetShort.
				reset = type.GetMethod("ResetGoToPatrolTargetAction", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.InvokeMethod, null, new System.Type[] {typeof(Tree)}, null);
				if(reset == null || reset.ReturnType != typeof(void))
					reset = null;
				resetShort = reset != null;
			}

			// Property lookup: a public, non-indexed property of type BehaveResult named after the
			// action. It is used only for tick or reset handlers still missing after both method
			// searches, and never for init.
			property = type.GetProperty("GoToPatrolTargetAction", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.InvokeMethod, null, typeof(BehaveResult), new System.Type[] {}, null);
			if(property != null)
			{
				if(tick == null)
				{
					// GetGetMethod returns null when the property has no public getter; tick then
					// stays null and no tick delegate is registered, even though tickProp is set.
					tick = property.GetGetMethod();
					tickProp = true;
				}
				if(reset == null)
				{
					// Likewise a read-only property yields a tick handler but no reset handler,
					// since GetSetMethod returns null for it.
					reset = property.GetSetMethod();
					resetProp = true;
				}
			}
			
			// The delegate type must match the form recorded in the flags; Delegate.CreateDelegate
			// throws if the method's signature does not fit the requested type.
			if(init != null)
			{
				if(initShort)
				{
					SetInitForward(1, (TickForwardShort)System.Delegate.CreateDelegate(typeof(TickForwardShort), target, init));
				}
				else
				{
					SetInitForward(1, (TickForward)System.Delegate.CreateDelegate(typeof(TickForward), target, init));
				}
			}
			// The flags are exclusive: tickShort is set only when the full search failed, and
			// tickProp only when both method searches failed.
			if(tick != null)
			{
				if(tickProp)
				{
					// A property getter is bound as a TickForwardProperty, which TickAgent calls
					// with no arguments.
					SetTickForward(1, (TickForwardProperty)System.Delegate.CreateDelegate(typeof(TickForwardProperty), target, tick));
				}
				else if(tickShort)
				{
					SetTickForward(1, (TickForwardShort)System.Delegate.CreateDelegate(typeof(TickForwardShort), target, tick));
				}
				else
				{
					SetTickForward(1, (TickForward)System.Delegate.CreateDelegate(typeof(TickForward), target, tick));
				}
			}
			if(reset != null)
			{
				if(resetProp)
				{
					// A property setter becomes a ResetForwardProperty delegate, invoked with
					// Success on every reset of id 1.
					SetResetForward(1, (ResetForwardProperty)System.Delegate.CreateDelegate(typeof(ResetForwardProperty), target, reset));
				}
				else if(resetShort)
				{
					SetResetForward(1, (ResetForwardShort)System.Delegate.CreateDelegate(typeof(ResetForwardShort), target, reset));
				}
				else
				{
					SetResetForward(1, (ResetForward)System.Delegate.CreateDelegate(typeof(ResetForward), target, reset));
				}
			}
			// Clearing the flags is required before the next id: a stale tickShort from id 1 would
			// make a full-signature tick for id 2 be bound as TickForwardShort, and CreateDelegate
			// would throw.
			initShort = tickShort = resetShort = tickProp = resetProp = false;
			
			// Id 2: members named InitLookAroundAction, TickLookAroundAction,
			// ResetLookAroundAction and a LookAroundAction property, searched with the same
			// precedence as id 1.
			init = type.GetMethod("InitLookAroundAction", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.InvokeMethod, null, new System.Type[] {typeof(Tree), typeof(string), typeof(float), typeof(IAgent), typeof(object)}, null);
			if(init == null || init.ReturnType != typeof(BehaveResult))
				init = null;
			tick = type.GetMethod("TickLookAroundAction", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.InvokeMethod, null, new System.Type[] {typeof(Tree), typeof(string), typeof(float), typeof(IAgent), typeof(object)}, null);
			if(tick == null || tick.ReturnType != typeof(BehaveResult))
				tick = null;
			reset = type.GetMethod("ResetLookAroundAction", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.InvokeMethod, null, new System.Type[] {typeof(Tree), typeof(string), typeof(float), typeof(IAgent), typeof(object)}, null);
			if(reset == null || reset.ReturnType != typeof(void))
				reset = null;
			
			if(init == null)
			{
				init = type.GetMethod("InitLookAroundAction", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.InvokeMethod, null, new System.Type[] {typeof(Tree)}, null);
				if(init == null || init.ReturnType != typeof(BehaveResult))
					init = null;
				initShort = init != null;
			}

			if(tick == null)
			{
				tick = type.GetMethod("TickLookAroundAction", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.InvokeMethod, null, new System.Type[] {typeof(Tree)}, null);
				if(tick == null || tick.ReturnType != typeof(BehaveResult))
					tick = null;
				tickShort = tick != null;
			}

			if(reset == null)
			{
				reset = type.GetMethod("ResetLookAroundAction", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.InvokeMethod, null, new System.Type[] {typeof(Tree)}, null);
				if(reset == null || reset.ReturnType != typeof(void))
					reset = null;
				resetShort = reset != null;
			}

			// As for id 1, the property only fills what the method searches left empty; a
			// LookAroundAction property next to a TickLookAroundAction method supplies only the
			// reset handler.
			property = type.GetProperty("LookAroundAction", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.InvokeMethod, null, typeof(BehaveResult), new System.Type[] {}, null);
			if(property != null)
			{
				if(tick == null)
				{
					tick = property.GetGetMethod();
					tickProp = true;
				}
				if(reset == null)
				{
					reset = property.GetSetMethod();
					resetProp = true;
				}
			}
			
			if(init != null)
			{
				if(initShort)
				{
					SetInitForward(2, (TickForwardShort)System.Delegate.CreateDelegate(typeof(TickForwardShort), target, init));
				}
				else
				{
					SetInitForward(2, (TickForward)System.Delegate.CreateDelegate(typeof(TickForward), target, init));
				}
			}
			if(tick != null)
			{
				if(tickProp)
				{
					SetTickForward(2, (TickForwardProperty)System.Delegate.CreateDelegate(typeof(TickForwardProperty), target, tick));
				}
				else if(tickShort)
				{
					SetTickForward(2, (TickForwardShort)System.Delegate.CreateDelegate(typeof(TickForwardShort), target, tick));
				}
				else
				{
					SetTickForward(2, (TickForward)System.Delegate.CreateDelegate(typeof(TickForward), target, tick));
				}
			}
			if(reset != null)
			{
				if(resetProp)
				{
					SetResetForward(2, (ResetForwardProperty)System.Delegate.CreateDelegate(typeof(ResetForwardProperty), target, reset));
				}
				else if(resetShort)
				{
					SetResetForward(2, (ResetForwardShort)System.Delegate.CreateDelegate(typeof(ResetForwardShort), target, reset));
				}
				else
				{
					SetResetForward(2, (ResetForward)System.Delegate.CreateDelegate(typeof(ResetForward), target, reset));
				}
			}
			// Flags cleared again before the Warning lookups.
			initShort = tickShort = resetShort = tickProp = resetProp = false;
			
			// Id 3 binds members named after WarningAction and registers them under id 3.
			init = type.GetMethod("InitWarningAction", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.InvokeMethod, null, new System.Type[] {typeof(Tree), typeof(string), typeof(float), typeof(IAgent), typeof(object)}, null);
			if(init == null || init.ReturnType != typeof(BehaveResult))
				init = null;
			tick = type.GetMethod("TickWarningAction", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.InvokeMethod, null, new System.Type[] {typeof(Tree), typeof(string), typeof(float), typeof(IAgent), typeof(object)}, null);
			if(tick == null || tick.ReturnType != typeof(BehaveResult))
				tick = null;
			reset = type.GetMethod("ResetWarningAction", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.InvokeMethod, null, new System.Type[] {typeof(Tree), typeof(string), typeof(float), typeof(IAgent), typeof(object)}, null);
			if(reset == null || reset.ReturnType != typeof(void))
				reset = null;
			
			if(init == null)
			{
				init = type.GetMethod("InitWarningAction", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.InvokeMethod, null, new System.Type[] {typeof(Tree)}, null);
				if(init == null || init.ReturnType != typeof(BehaveResult))
					init = null;
				initShort = init != null;
			}

			if(tick == null)
			{
				tick = type.GetMethod("TickWarningAction", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.InvokeMethod, null, new System.Type[] {typeof(Tree)}, null);
				if(tick == null || tick.ReturnType != typeof(BehaveResult))
					tick = null;
				tickShort = tick != null;
			}

			if(reset == null)
			{
				reset = type.GetMethod("ResetWarningAction", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.InvokeMethod, null, new System.Type[] {typeof(Tree)}, null);
				if(reset == null || reset.ReturnType != typeof(void))
					reset = null;
				resetShort = reset != null;
			}

			// A WarningAction property with both accessors and no Warning methods gives id 3 a
			// property tick and a property reset at once.
			property = type.GetProperty("WarningAction", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.InvokeMethod, null, typeof(BehaveResult), new System.Type[] {}, null);
			if(property != null)
			{
				if(tick == null)
				{
					tick = property.GetGetMethod();
					tickProp = true;
				}
				if(reset == null)
				{
					reset = property.GetSetMethod();
					resetProp = true;
				}
			}
			
			if(init != null)
			{
				if(initShort)
				{
					SetInitForward(3, (TickForwardShort)System.Delegate.CreateDelegate(typeof(TickForwardShort), target, init));
				}
				else
				{
					SetInitForward(3, (TickForward)System.Delegate.CreateDelegate(typeof(TickForward), target, init));
				}
			}
			if(tick != null)
			{
				if(tickProp)
				{
					SetTickForward(3, (TickForwardProperty)System.Delegate.CreateDelegate(typeof(TickForwardProperty), target, tick));
				}
				else if(tickShort)
				{
					SetTickForward(3, (TickForwardShort)System.Delegate.CreateDelegate(typeof(TickForwardShort), target, tick));
				}
				else
				{
					SetTickForward(3, (TickForward)System.Delegate.CreateDelegate(typeof(TickForward), target, tick));
				}
			}
			if(reset != null)
			{
				if(resetProp)
				{
					SetResetForward(3, (ResetForwardProperty)System.Delegate.CreateDelegate(typeof(ResetForwardProperty), target, reset));
				}
				else if(resetShort)
				{
					SetResetForward(3, (ResetForwardShort)System.Delegate.CreateDelegate(typeof(ResetForwardShort), target, reset));
				}
				else
				{
					SetResetForward(3, (ResetForward)System.Delegate.CreateDelegate(typeof(ResetForward), target, reset));
				}
			}
			initShort = tickShort = resetShort = tickProp = resetProp = false;
			
			// Id 4: GoToShootDistanceAction members. Example: a public
			// TickGoToShootDistanceAction(Tree) returning BehaveResult fails the five-parameter
			// search, is found by the Tree-only search, and is registered through the
			// TickForwardShort overload.
			init = type.GetMethod("InitGoToShootDistanceAction", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.InvokeMethod, null, new System.Type[] {typeof(Tree), typeof(string), typeof(float), typeof(IAgent), typeof(object)}, null);
			if(init == null || init.ReturnType != typeof(BehaveResult))
				init = null;
			tick = type.GetMethod("TickGoToShootDistanceAction", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.InvokeMethod, null, new System.Type[] {typeof(Tree), typeof(string), typeof(float), typeof(IAgent), typeof(object)}, null);
			if(tick == null || tick.ReturnType != typeof(BehaveResult))
				tick = null;
			reset = type.GetMethod("ResetGoToShootDistanceAction", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.InvokeMethod, null, new System.Type[] {typeof(Tree), typeof(string), typeof(float), typeof(IAgent), typeof(object)}, null);
			if(reset == null || reset.ReturnType != typeof(void))
				reset = null;
			
			if(init == null)
			{
				init = type.GetMethod("InitGoToShootDistanceAction", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.InvokeMethod, null, new System.Type[] {typeof(Tree)}, null);
				if(init == null || init.ReturnType != typeof(BehaveResult))
					init = null;
				initShort = init != null;
			}

			if(tick == null)
			{
				tick = type.GetMethod("TickGoToShootDistanceAction", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.InvokeMethod, null, new System.Type[] {typeof(Tree)}, null);
				if(tick == null || tick.ReturnType != typeof(BehaveResult))
					tick = null;
				tickShort = tick != null;
			}

			if(reset == null)
			{
				reset = type.GetMethod("ResetGoToShootDistanceAction", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.InvokeMethod, null, new System.Type[] {typeof(Tree)}, null);
				if(reset == null || reset.ReturnType != typeof(void))
					reset = null;
				resetShort = reset != null;
			}

			property = type.GetProperty("GoToShootDistanceAction", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.InvokeMethod, null, typeof(BehaveResult), new System.Type[] {}, null);
			if(property != null)
			{
				if(tick == null)
				{
					tick = property.GetGetMethod();
					tickProp = true;
				}
				if(reset == null)
				{
					reset = property.GetSetMethod();
					resetProp = true;
				}
			}
			
			if(init != null)
			{
				if(initShort)
				{
					SetInitForward(4, (TickForwardShort)System.Delegate.CreateDelegate(typeof(TickForwardShort), target, init));
				}
				else
				{
					SetInitForward(4, (TickForward)System.Delegate.CreateDelegate(typeof(TickForward), target, init));
				}
			}
			if(tick != null)
			{
				if(tickProp)
				{
					SetTickForward(4, (TickForwardProperty)System.Delegate.CreateDelegate(typeof(TickForwardProperty), target, tick));
				}
				else if(tickShort)
				{
					SetTickForward(4, (TickForwardShort)System.Delegate.CreateDelegate(typeof(TickForwardShort), target, tick));
				}
				else
				{
					SetTickForward(4, (TickForward)System.Delegate.CreateDelegate(typeof(TickForward), target, tick));
				}
			}
			if(reset != null)
			{
				if(resetProp)
				{
					SetResetForward(4, (ResetForwardProperty)System.Delegate.CreateDelegate(typeof(ResetForwardProperty), target, reset));
				}
				else if(resetShort)
				{
					SetResetForward(4, (ResetForwardShort)System.Delegate.CreateDelegate(typeof(ResetForwardShort), target, reset));
				}
				else
				{
					SetResetForward(4, (ResetForward)System.Delegate.CreateDelegate(typeof(ResetForward), target, reset));
				}
			}
			initShort = tickShort = resetShort = tickProp = resetProp = false;
			
			// Id 5: GoAwayDangerAction members; an init found in either form is registered through
			// the matching SetInitForward overload, which also clears the other init slot.
			init = type.GetMethod("InitGoAwayDangerAction", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.InvokeMethod, null, new System.Type[] {typeof(Tree), typeof(string), typeof(float), typeof(IAgent), typeof(object)}, null);
			if(init == null || init.ReturnType != typeof(BehaveResult))
				init = null;
			tick = type.GetMethod("TickGoAwayDangerAction", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.InvokeMethod, null, new System.Type[] {typeof(Tree), typeof(string), typeof(float), typeof(IAgent), typeof(object)}, null);
			if(tick == null || tick.ReturnType != typeof(BehaveResult))
				tick = null;
			reset = type.GetMethod("ResetGoAwayDangerAction", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.InvokeMethod, null, new System.Type[] {typeof(Tree), typeof(string), typeof(float), typeof(IAgent), typeof(object)}, null);
			if(reset == null || reset.ReturnType != typeof(void))
				reset = null;
			
			if(init == null)
			{
				init = type.GetMethod("InitGoAwayDangerAction", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.InvokeMethod, null, new System.Type[] {typeof(Tree)}, null);
				if(init == null || init.ReturnType != typeof(BehaveResult))
					init = null;
				initShort = init != null;
			}

			if(tick == null)
			{
				tick = type.GetMethod("TickGoAwayDangerAction", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.InvokeMethod, null, new System.Type[] {typeof(Tree)}, null);
				if(tick == null || tick.ReturnType != typeof(BehaveResult))
					tick = null;
				tickShort = tick != null;
			}

			if(reset == null)
			{
				reset = type.GetMethod("ResetGoAwayDangerAction", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.InvokeMethod, null, new System.Type[] {typeof(Tree)}, null);
				if(reset == null || reset.ReturnType != typeof(void))
					reset = null;
				resetShort = reset != null;
			}

			property = type.GetProperty("GoAwayDangerAction", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.InvokeMethod, null, typeof(BehaveResult), new System.Type[] {}, null);
			if(property != null)
			{
				if(tick == null)
				{
					tick = property.GetGetMethod();
					tickProp = true;
				}
				if(reset == null)
				{
					reset = property.GetSetMethod();
					resetProp = true;
				}
			}
			
			if(init != null)
			{
				if(initShort)
				{
					SetInitForward(5, (TickForwardShort)System.Delegate.CreateDelegate(typeof(TickForwardShort), target, init));
				}
				else
				{
					SetInitForward(5, (TickForward)System.Delegate.CreateDelegate(typeof(TickForward), target, init));
				}
			}
			if(tick != null)
			{
				if(tickProp)
				{
					SetTickForward(5, (TickForwardProperty)System.Delegate.CreateDelegate(typeof(TickForwardProperty), target, tick));
				}
				else if(tickShort)
				{
					SetTickForward(5, (TickForwardShort)System.Delegate.CreateDelegate(typeof(TickForwardShort), target, tick));
				}
				else
				{
					SetTickForward(5, (TickForward)System.Delegate.CreateDelegate(typeof(TickForward), target, tick));
				}
			}
			if(reset != null)
			{
				if(resetProp)
				{
					SetResetForward(5, (ResetForwardProperty)System.Delegate.CreateDelegate(typeof(ResetForwardProperty), target, reset));
				}
				else if(resetShort)
				{
					SetResetForward(5, (ResetForwardShort)System.Delegate.CreateDelegate(typeof(ResetForwardShort), target, reset));
				}
				else
				{
					SetResetForward(5, (ResetForward)System.Delegate.CreateDelegate(typeof(ResetForward), target, reset));
				}
			}
			initShort = tickShort = resetShort = tickProp = resetProp = false;
			
			// Id 6: ShootAction members.
			init = type.GetMethod("InitShootAction", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.InvokeMethod, null, new System.Type[] {typeof(Tree), typeof(string), typeof(float), typeof(IAgent), typeof(object)}, null);
			if(init == null || init.ReturnType != typeof(BehaveResult))
				init = null;
			tick = type.GetMethod("TickShootAction", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.InvokeMethod, null, new System.Type[] {typeof(Tree), typeof(string), typeof(float), typeof(IAgent), typeof(object)}, null);
			if(tick == null || tick.ReturnType != typeof(BehaveResult))
				tick = null;
			reset = type.GetMethod("ResetShootAction", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.InvokeMethod, null, new System.Type[] {typeof(Tree), typeof(string), typeof(float), typeof(IAgent), typeof(object)}, null);
			if(reset == null || reset.ReturnType != typeof(void))
				reset = null;
			
			if(init == null)
			{
				init = type.GetMethod("InitShootAction", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.InvokeMethod, null, new System.Type[] {typeof(Tree)}, null);
				if(init == null || init.ReturnType != typeof(BehaveResult))
					init = null;
				initShort = init != null;
			}

			if(tick == null)
			{
				tick = type.GetMethod("TickShootAction", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.InvokeMethod, null, new System.Type[] {typeof(Tree)}, null);
				if(tick == null || tick.ReturnType != typeof(BehaveResult))
					tick = null;
				tickShort = tick != null;
			}

			if(reset == null)
			{
				reset = type.GetMethod("ResetShootAction", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.InvokeMethod, null, new System.Type[] {typeof(Tree)}, null);
				if(reset == null || reset.ReturnType != typeof(void))
					reset = null;
				resetShort = reset != null;
			}

			// GetProperty matches the exact name, so only a property called ShootAction is
			// considered here, not ShootAttackTargetAction, which belongs to id 8.
			property = type.GetProperty("ShootAction", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.InvokeMethod, null, typeof(BehaveResult), new System.Type[] {}, null);
			if(property != null)
			{
				if(tick == null)
				{
					tick = property.GetGetMethod();
					tickProp = true;
				}
				if(reset == null)
				{
					reset = property.GetSetMethod();
					resetProp = true;
				}
			}
			
			if(init != null)
			{
				if(initShort)
				{
					SetInitForward(6, (TickForwardShort)System.Delegate.CreateDelegate(typeof(TickForwardShort), target, init));
				}
				else
				{
					SetInitForward(6, (TickForward)System.Delegate.CreateDelegate(typeof(TickForward), target, init));
				}
			}
			if(tick != null)
			{
				if(tickProp)
				{
					SetTickForward(6, (TickForwardProperty)System.Delegate.CreateDelegate(typeof(TickForwardProperty), target, tick));
				}
				else if(tickShort)
				{
					SetTickForward(6, (TickForwardShort)System.Delegate.CreateDelegate(typeof(TickForwardShort), target, tick));
				}
				else
				{
					SetTickForward(6, (TickForward)System.Delegate.CreateDelegate(typeof(TickForward), target, tick));
				}
			}
			if(reset != null)
			{
				if(resetProp)
				{
					SetResetForward(6, (ResetForwardProperty)System.Delegate.CreateDelegate(typeof(ResetForwardProperty), target, reset));
				}
				else if(resetShort)
				{
					SetResetForward(6, (ResetForwardShort)System.Delegate.CreateDelegate(typeof(ResetForwardShort), target, reset));
				}
				else
				{
					SetResetForward(6, (ResetForward)System.Delegate.CreateDelegate(typeof(ResetForward), target, reset));
				}
			}
			initShort = tickShort = resetShort = tickProp = resetProp = false;
			
			// Id 7: GoToAttackTargetAction members.
			init = type.GetMethod("InitGoToAttackTargetAction", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.InvokeMethod, null, new System.Type[] {typeof(Tree), typeof(string), typeof(float), typeof(IAgent), typeof(object)}, null);
			if(init == null || init.ReturnType != typeof(BehaveResult))
				init = null;
			tick = type.GetMethod("TickGoToAttackTargetAction", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.InvokeMethod, null, new System.Type[] {typeof(Tree), typeof(string), typeof(float), typeof(IAgent), typeof(object)}, null);
			if(tick == null || tick.ReturnType != typeof(BehaveResult))
				tick = null;
			reset = type.GetMethod("ResetGoToAttackTargetAction", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.InvokeMethod, null, new System.Type[] {typeof(Tree), typeof(string), typeof(float), typeof(IAgent), typeof(object)}, null);
			if(reset == null || reset.ReturnType != typeof(void))
				reset = null;
			
			if(init == null)
			{
				init = type.GetMethod("InitGoToAttackTargetAction", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.InvokeMethod, null, new System.Type[] {typeof(Tree)}, null);
				if(init == null || init.ReturnType != typeof(BehaveResult))
					init = null;
				initShort = init != null;
			}

			if(tick == null)
			{
				tick = type.GetMethod("TickGoToAttackTargetAction", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.InvokeMethod, null, new System.Type[] {typeof(Tree)}, null);
				if(tick == null || tick.ReturnType != typeof(BehaveResult))
					tick = null;
				tickShort = tick != null;
			}

			if(reset == null)
			{
				reset = type.GetMethod("ResetGoToAttackTargetAction", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.InvokeMethod, null, new System.Type[] {typeof(Tree)}, null);
				if(reset == null || reset.ReturnType != typeof(void))
					reset = null;
				resetShort = reset != null;
			}

			property = type.GetProperty("GoToAttackTargetAction", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.InvokeMethod, null, typeof(BehaveResult), new System.Type[] {}, null);
			if(property != null)
			{
				if(tick == null)
				{
					tick = property.GetGetMethod();
					tickProp = true;
				}
				if(reset == null)
				{
					reset = property.GetSetMethod();
					resetProp = true;
				}
			}
			
			if(init != null)
			{
				if(initShort)
				{
					SetInitForward(7, (TickForwardShort)System.Delegate.CreateDelegate(typeof(TickForwardShort), target, init));
				}
				else
				{
					SetInitForward(7, (TickForward)System.Delegate.CreateDelegate(typeof(TickForward), target, init));
				}
			}
			if(tick != null)
			{
				if(tickProp)
				{
					SetTickForward(7, (TickForwardProperty)System.Delegate.CreateDelegate(typeof(TickForwardProperty), target, tick));
				}
				else if(tickShort)
				{
					SetTickForward(7, (TickForwardShort)System.Delegate.CreateDelegate(typeof(TickForwardShort), target, tick));
				}
				else
				{
					SetTickForward(7, (TickForward)System.Delegate.CreateDelegate(typeof(TickForward), target, tick));
				}
			}
			if(reset != null)
			{
				if(resetProp)
				{
					SetResetForward(7, (ResetForwardProperty)System.Delegate.CreateDelegate(typeof(ResetForwardProperty), target, reset));
				}
				else if(resetShort)
				{
					SetResetForward(7, (ResetForwardShort)System.Delegate.CreateDelegate(typeof(ResetForwardShort), target, reset));
				}
				else
				{
					SetResetForward(7, (ResetForward)System.Delegate.CreateDelegate(typeof(ResetForward), target, reset));
				}
			}
			initShort = tickShort = resetShort = tickProp = resetProp = false;
			
			// Id 8: ShootAttackTargetAction members.
			init = type.GetMethod("InitShootAttackTargetAction", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.InvokeMethod, null, new System.Type[] {typeof(Tree), typeof(string), typeof(float), typeof(IAgent), typeof(object)}, null);
			if(init == null || init.ReturnType != typeof(BehaveResult))
				init = null;
			tick = type.GetMethod("TickShootAttackTargetAction", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.InvokeMethod, null, new System.Type[] {typeof(Tree), typeof(string), typeof(float), typeof(IAgent), typeof(object)}, null);
			if(tick == null || tick.ReturnType != typeof(BehaveResult))
				tick = null;
			reset = type.GetMethod("ResetShootAttackTargetAction", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.InvokeMethod, null, new System.Type[] {typeof(Tree), typeof(string), typeof(float), typeof(IAgent), typeof(object)}, null);
			if(reset == null || reset.ReturnType != typeof(void))
				reset = null;
			
			if(init == null)
			{
				init = type.GetMethod("InitShootAttackTargetAction", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.InvokeMethod, null, new System.Type[] {typeof(Tree)}, null);
				if(init == null || init.ReturnType != typeof(BehaveResult))
					init = null;
				initShort = init != null;
			}

			if(tick == null)
			{
				tick = type.GetMethod("TickShootAttackTargetAction", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.InvokeMethod, null, new System.Type[] {typeof(Tree)}, null);
				if(tick == null || tick.ReturnType != typeof(BehaveResult))
					tick = null;
				tickShort = tick != null;
			}

			if(reset == null)
			{
				reset = type.GetMethod("ResetShootAttackTargetAction", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.InvokeMethod, null, new System.Type[] {typeof(Tree)}, null);
				if(reset == null || reset.ReturnType != typeof(void))
					reset = null;
				resetShort = reset != null;
			}

			property = type.GetProperty("ShootAttackTargetAction", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.InvokeMethod, null, typeof(BehaveResult), new System.Type[] {}, null);
			if(property != null)
			{
				if(tick == null)
				{
					tick = property.GetGetMethod();
					tickProp = true;
				}
				if(reset == null)
				{
					reset = property.GetSetMethod();
					resetProp = true;
				}
			}
			
			if(init != null)
			{
				if(initShort)
				{
					SetInitForward(8, (TickForwardShort)System.Delegate.CreateDelegate(typeof(TickForwardShort), target, init));
				}
				else
				{
					SetInitForward(8, (TickForward)System.Delegate.CreateDelegate(typeof(TickForward), target, init));
				}
			}
			if(tick != null)
			{
				if(tickProp)
				{
					SetTickForward(8, (TickForwardProperty)System.Delegate.CreateDelegate(typeof(TickForwardProperty), target, tick));
				}
				else if(tickShort)
				{
					SetTickForward(8, (TickForwardShort)System.Delegate.CreateDelegate(typeof(TickForwardShort), target, tick));
				}
				else
				{
					SetTickForward(8, (TickForward)System.Delegate.CreateDelegate(typeof(TickForward), target, tick));
				}
			}
			if(reset != null)
			{
				if(resetProp)
				{
					SetResetForward(8, (ResetForwardProperty)System.Delegate.CreateDelegate(typeof(ResetForwardProperty), target, reset));
				}
				else if(resetShort)
				{
					SetResetForward(8, (ResetForwardShort)System.Delegate.CreateDelegate(typeof(ResetForwardShort), target, reset));
				}
				else
				{
					SetResetForward(8, (ResetForward)System.Delegate.CreateDelegate(typeof(ResetForward), target, reset));
				}
			}
			initShort = tickShort = resetShort = tickProp = resetProp = false;
			
			// Id 9: GoToTargetAction members, the last action.
			init = type.GetMethod("InitGoToTargetAction", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.InvokeMethod, null, new System.Type[] {typeof(Tree), typeof(string), typeof(float), typeof(IAgent), typeof(object)}, null);
			if(init == null || init.ReturnType != typeof(BehaveResult))
				init = null;
			tick = type.GetMethod("TickGoToTargetAction", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.InvokeMethod, null, new System.Type[] {typeof(Tree), typeof(string), typeof(float), typeof(IAgent), typeof(object)}, null);
			if(tick == null || tick.ReturnType != typeof(BehaveResult))
				tick = null;
			reset = type.GetMethod("ResetGoToTargetAction", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.InvokeMethod, null, new System.Type[] {typeof(Tree), typeof(string), typeof(float), typeof(IAgent), typeof(object)}, null);
			if(reset == null || reset.ReturnType != typeof(void))
				reset = null;
			
			if(init == null)
			{
				init = type.GetMethod("InitGoToTargetAction", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.InvokeMethod, null, new System.Type[] {typeof(Tree)}, null);
				if(init == null || init.ReturnType != typeof(BehaveResult))
					init = null;
				initShort = init != null;
			}

			if(tick == null)
			{
				tick = type.GetMethod("TickGoToTargetAction", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.InvokeMethod, null, new System.Type[] {typeof(Tree)}, null);
				if(tick == null || tick.ReturnType != typeof(BehaveResult))
					tick = null;
				tickShort = tick != null;
			}

			if(reset == null)
			{
				reset = type.GetMethod("ResetGoToTargetAction", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.InvokeMethod, null, new System.Type[] {typeof(Tree)}, null);
				if(reset == null || reset.ReturnType != typeof(void))
					reset = null;
				resetShort = reset != null;
			}

			property = type.GetProperty("GoToTargetAction", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.InvokeMethod, null, typeof(BehaveResult), new System.Type[] {}, null);
			if(property != null)
			{
				if(tick == null)
				{
					tick = property.GetGetMethod();
					tickProp = true;
				}
				if(reset == null)
				{
					reset = property.GetSetMethod();
					resetProp = true;
				}
			}
			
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
			// Flags cleared before the decorator ids.
			initShort = tickShort = resetShort = tickProp = resetProp = false;
			
			// Id 11 is a decorator: its members are named with a Decorator suffix, such as
			// InitNoShootDistanceDecorator, but are found and bound exactly as the actions are.
			init = type.GetMethod("InitNoShootDistanceDecorator", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.InvokeMethod, null, new System.Type[] {typeof(Tree), typeof(string), typeof(float), typeof(IAgent), typeof(object)}, null);
			if(init == null || init.ReturnType != typeof(BehaveResult))
				init = null;
			tick = type.GetMethod("TickNoShootDistanceDecorator", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.InvokeMethod, null, new System.Type[] {typeof(Tree), typeof(string), typeof(float), typeof(IAgent), typeof(object)}, null);
			if(tick == null || tick.ReturnType != typeof(BehaveResult))
				tick = null;
			reset = type.GetMethod("ResetNoShootDistanceDecorator", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.InvokeMethod, null, new System.Type[] {typeof(Tree), typeof(string), typeof(float), typeof(IAgent), typeof(object)}, null);
			if(reset == null || reset.ReturnType != typeof(void))
				reset = null;
			
			if(init == null)
			{
				init = type.GetMethod("InitNoShootDistanceDecorator", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.InvokeMethod, null, new System.Type[] {typeof(Tree)}, null);
				if(init == null || init.ReturnType != typeof(BehaveResult))
					init = null;
				initShort = init != null;
			}

			if(tick == null)
			{
				tick = type.GetMethod("TickNoShootDistanceDecorator", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.InvokeMethod, null, new System.Type[] {typeof(Tree)}, null);
				if(tick == null || tick.ReturnType != typeof(BehaveResult))
					tick = null;
				tickShort = tick != null;
			}

			if(reset == null)
			{
				reset = type.GetMethod("ResetNoShootDistanceDecorator", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.InvokeMethod, null, new System.Type[] {typeof(Tree)}, null);
				if(reset == null || reset.ReturnType != typeof(void))
					reset = null;
				resetShort = reset != null;
			}

			property = type.GetProperty("NoShootDistanceDecorator", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.InvokeMethod, null, typeof(BehaveResult), new System.Type[] {}, null);
			if(property != null)
			{
				if(tick == null)
				{
					tick = property.GetGetMethod();
					tickProp = true;
				}
				if(reset == null)
				{
					reset = property.GetSetMethod();
					resetProp = true;
				}
			}
			
			if(init != null)
			{
				if(initShort)
				{
					SetInitForward(11, (TickForwardShort)System.Delegate.CreateDelegate(typeof(TickForwardShort), target, init));
				}
				else
				{
					SetInitForward(11, (TickForward)System.Delegate.CreateDelegate(typeof(TickForward), target, init));
				}
			}
			if(tick != null)
			{
				if(tickProp)
				{
					SetTickForward(11, (TickForwardProperty)System.Delegate.CreateDelegate(typeof(TickForwardProperty), target, tick));
				}
				else if(tickShort)
				{
					SetTickForward(11, (TickForwardShort)System.Delegate.CreateDelegate(typeof(TickForwardShort), target, tick));
				}
				else
				{
					SetTickForward(11, (TickForward)System.Delegate.CreateDelegate(typeof(TickForward), target, tick));
				}
			}
			if(reset != null)
			{
				if(resetProp)
				{
					SetResetForward(11, (ResetForwardProperty)System.Delegate.CreateDelegate(typeof(ResetForwardProperty), target, reset));
				}
				else if(resetShort)
				{
					SetResetForward(11, (ResetForwardShort)System.Delegate.CreateDelegate(typeof(ResetForwardShort), target, reset));
				}
				else
				{
					SetResetForward(11, (ResetForward)System.Delegate.CreateDelegate(typeof(ResetForward), target, reset));
				}
			}
			initShort = tickShort = resetShort = tickProp = resetProp = false;
			
			// Id 12: ShootDistanceDecorator members; no flag reset follows because this is the
			// last id.
			init = type.GetMethod("InitShootDistanceDecorator", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.InvokeMethod, null, new System.Type[] {typeof(Tree), typeof(string), typeof(float), typeof(IAgent), typeof(object)}, null);
			if(init == null || init.ReturnType != typeof(BehaveResult))
				init = null;
			tick = type.GetMethod("TickShootDistanceDecorator", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.InvokeMethod, null, new System.Type[] {typeof(Tree), typeof(string), typeof(float), typeof(IAgent), typeof(object)}, null);
			if(tick == null || tick.ReturnType != typeof(BehaveResult))
				tick = null;
			reset = type.GetMethod("ResetShootDistanceDecorator", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.InvokeMethod, null, new System.Type[] {typeof(Tree), typeof(string), typeof(float), typeof(IAgent), typeof(object)}, null);
			if(reset == null || reset.ReturnType != typeof(void))
				reset = null;
			
			if(init == null)
			{
				init = type.GetMethod("InitShootDistanceDecorator", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.InvokeMethod, null, new System.Type[] {typeof(Tree)}, null);
				if(init == null || init.ReturnType != typeof(BehaveResult))
					init = null;
				initShort = init != null;
			}

			if(tick == null)
			{
				tick = type.GetMethod("TickShootDistanceDecorator", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.InvokeMethod, null, new System.Type[] {typeof(Tree)}, null);
				if(tick == null || tick.ReturnType != typeof(BehaveResult))
					tick = null;
				tickShort = tick != null;
			}

			if(reset == null)
			{
				reset = type.GetMethod("ResetShootDistanceDecorator", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.InvokeMethod, null, new System.Type[] {typeof(Tree)}, null);
				if(reset == null || reset.ReturnType != typeof(void))
					reset = null;
				resetShort = reset != null;
			}

			property = type.GetProperty("ShootDistanceDecorator", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.InvokeMethod, null, typeof(BehaveResult), new System.Type[] {}, null);
			if(property != null)
			{
				if(tick == null)
				{
					tick = property.GetGetMethod();
					tickProp = true;
				}
				if(reset == null)
				{
					reset = property.GetSetMethod();
					resetProp = true;
				}
			}
			
			if(init != null)
			{
				if(initShort)
				{
					SetInitForward(12, (TickForwardShort)System.Delegate.CreateDelegate(typeof(TickForwardShort), target, init));
				}
				else
				{
					SetInitForward(12, (TickForward)System.Delegate.CreateDelegate(typeof(TickForward), target, init));
				}
			}
			if(tick != null)
			{
				if(tickProp)
				{
					SetTickForward(12, (TickForwardProperty)System.Delegate.CreateDelegate(typeof(TickForwardProperty), target, tick));
				}
				else if(tickShort)
				{
					SetTickForward(12, (TickForwardShort)System.Delegate.CreateDelegate(typeof(TickForwardShort), target, tick));
				}
				else
				{
					SetTickForward(12, (TickForward)System.Delegate.CreateDelegate(typeof(TickForward), target, tick));
				}
			}
			if(reset != null)
			{
				if(resetProp)
				{
					SetResetForward(12, (ResetForwardProperty)System.Delegate.CreateDelegate(typeof(ResetForwardProperty), target, reset));
				}
				else if(resetShort)
				{
					SetResetForward(12, (ResetForwardShort)System.Delegate.CreateDelegate(typeof(ResetForwardShort), target, reset));
				}
				else
				{
					SetResetForward(12, (ResetForward)System.Delegate.CreateDelegate(typeof(ResetForward), target, reset));
				}
			}
		}
	}
	
	/// <summary>
	/// Empties all 88 delegate slots, eight for each of the eleven ids. Afterwards TickAgent and
	/// ResetAgent send every id to agent.Tick and agent.Reset until forwards are bound again
	/// through ReflectForwards or the Set methods.
	/// </summary>
	public override void ResetForwards()
	{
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
		AIFWarning = null;
		AIFSWarning = null;
		ATFWarning = null;
		ATFSWarning = null;
		ATFPWarning = null;
		ARFWarning = null;
		ARFSWarning = null;
		ARFPWarning = null;
		AIFGoToShootDistance = null;
		AIFSGoToShootDistance = null;
		ATFGoToShootDistance = null;
		ATFSGoToShootDistance = null;
		ATFPGoToShootDistance = null;
		ARFGoToShootDistance = null;
		ARFSGoToShootDistance = null;
		ARFPGoToShootDistance = null;
		AIFGoAwayDanger = null;
		AIFSGoAwayDanger = null;
		ATFGoAwayDanger = null;
		ATFSGoAwayDanger = null;
		ATFPGoAwayDanger = null;
		ARFGoAwayDanger = null;
		ARFSGoAwayDanger = null;
		ARFPGoAwayDanger = null;
		AIFShoot = null;
		AIFSShoot = null;
		ATFShoot = null;
		ATFSShoot = null;
		ATFPShoot = null;
		ARFShoot = null;
		ARFSShoot = null;
		ARFPShoot = null;
		AIFGoToAttackTarget = null;
		AIFSGoToAttackTarget = null;
		ATFGoToAttackTarget = null;
		ATFSGoToAttackTarget = null;
		ATFPGoToAttackTarget = null;
		ARFGoToAttackTarget = null;
		ARFSGoToAttackTarget = null;
		ARFPGoToAttackTarget = null;
		AIFShootAttackTarget = null;
		AIFSShootAttackTarget = null;
		ATFShootAttackTarget = null;
		ATFSShootAttackTarget = null;
		ATFPShootAttackTarget = null;
		ARFShootAttackTarget = null;
		ARFSShootAttackTarget = null;
		ARFPShootAttackTarget = null;
		AIFGoToTarget = null;
		AIFSGoToTarget = null;
		ATFGoToTarget = null;
		ATFSGoToTarget = null;
		ATFPGoToTarget = null;
		ARFGoToTarget = null;
		ARFSGoToTarget = null;
		ARFPGoToTarget = null;
		DIFNoShootDistance = null;
		DIFSNoShootDistance = null;
		DTFNoShootDistance = null;
		DTFSNoShootDistance = null;
		DTFPNoShootDistance = null;
		DRFNoShootDistance = null;
		DRFSNoShootDistance = null;
		DRFPNoShootDistance = null;
		DIFShootDistance = null;
		DIFSShootDistance = null;
		DTFShootDistance = null;
		DTFSShootDistance = null;
		DTFPShootDistance = null;
		DRFShootDistance = null;
		DRFSShootDistance = null;
		DRFPShootDistance = null;
	}
}
