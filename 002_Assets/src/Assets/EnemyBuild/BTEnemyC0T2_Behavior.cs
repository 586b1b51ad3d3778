/*
 * Runs the behaviour tree named Enemy.Attack on the Behave runtime. Tick walks a two-step root
 * sequence. The first step is guarded by the ShootDistance decorator (ID 12) and runs Shoot (ID 6)
 * and GoAwayDanger (ID 5) in parallel. The second step is guarded by NoShootDistance (ID 11) and
 * runs Warning (ID 3) then GoToShootDistance (ID 4). Every leaf and decorator reaches game code
 * through TickAgent and ResetAgent, which call the handler delegate registered for that ID and
 * otherwise fall back to the agent's own Tick and Reset. Handlers are stored by the Set overloads,
 * which ReflectForwards calls after finding public members on a target by name. Node progress
 * lives in fields (init flags, child indices, completion flags) that persist between ticks until a
 * Reset method clears them.
 */
using System;
using Behave.Runtime;

/// <summary>
/// Each of the six component IDs (3, 4, 5, 6, 11, 12) is handled in several places at once: a
/// switch case in TickAgent, ResetAgent and every Set overload, a block in ReflectForwards, and
/// eight delegate fields. An ID missing from any of those places falls through to the agent or to
/// the error log, so adding or renumbering a component means changing all of them together.
/// </summary>
public class BTEnemyC0T2 : Behave.Runtime.Tree
{
	/// <summary>
	/// Calls base.Init with the agent first. Then, when reflectAgent is true, it scans the agent's
	/// own type with ReflectForwards so that its matching public methods and properties become the
	/// handlers for each component ID.
	/// </summary>
	internal BTEnemyC0T2(Behave.Runtime.IAgent agent, System.Boolean reflectAgent) {
        Behave.Runtime.Resources.Log("AngryAnt Behave version 1.3 loading Attack...");
        base.Init(agent);
		if (reflectAgent) {
			ReflectForwards(agent);
			}
		}
	/// <summary>
	/// Chains to the two-argument constructor with reflectAgent set to true, so handlers are
	/// reflected from the agent.
	/// </summary>
	internal BTEnemyC0T2(Behave.Runtime.IAgent agent) : this(agent, true) {
		}
	/// <summary>
	/// Only writes the load message. It neither calls base.Init nor binds handlers. Until a Set
	/// method or ReflectForwards is called, every component ID in TickAgent and ResetAgent falls
	/// through to the agent passed in.
	/// </summary>
	internal BTEnemyC0T2() {
        Behave.Runtime.Resources.Log("AngryAnt Behave version 1.3 loading Attack...");
		}
	#region Behave Attributes
	
	/// <summary>
	/// Returns the context copied from the sender at the start of the last Tick, cast to int; Reset
	/// puts it back to ContextType.Unknown.
	/// </summary>
	public override int ActiveContext { get { return (int) activeContext; } }
	public override System.Single Frequency { get { return 0F; } }
	public override System.Int32 ActiveID { get { return this.activeID; } }
	public override int LastTicked { get { return this.lastTicked; } }
	/// <summary>
	/// Both setters also copy the value into lastTicked, so LastTicked reports whichever action or
	/// decorator ID was written most recently. Example: in one pass through Tick5, the decorator
	/// write of 11 is followed by Tick0's action write of 3, leaving LastTicked at 3 and
	/// LastTickedDecorator at 11.
	/// </summary>
	public override int LastTickedAction { 
		get { return (int) lastTickedAction; }
		set { lastTickedAction = (BLEnemy.ActionType) value; lastTicked = (int) lastTickedAction;  }
		}
	public override int LastTickedDecorator { 
		get { return (int) lastTickedDecorator; }
		set { lastTickedDecorator = (BLEnemy.DecoratorType) value; lastTicked = (int) lastTickedDecorator;  	}
		}
	
	public override System.Single LastTickTime { get { return this.lastTickTime; } }
	/// <summary>
	/// Constant tree name; ToString returns the same string.
	/// </summary>
	public override System.String Name { get { return "Enemy.Attack"; } }
	public override System.String ToString() { return Name; }

	/// <summary>
	/// Stamped from Resources.Time at the start of every Tick call, before any node runs.
	/// </summary>
	private float lastTickTime;
	private int lastTicked;
	/// <summary>
	/// Copied from sender.ActiveContext on each Tick and set back to Unknown by Reset.
	/// </summary>
	private BLEnemy.ContextType activeContext;
	private int activeComponent = -1;
	/// <summary>
	/// Holds a component ID only while TickAgent or ResetAgent is calling a handler or the agent,
	/// and -1 otherwise. Every exit path of both methods restores -1, so a handler that reads
	/// ActiveID during its own call sees its own ID.
	/// </summary>
	private int activeID = -1;
	/// <summary>
	/// Keeps the init flag passed to the most recent TickAgent call. Unlike activeID it is not
	/// cleared on exit, so TickInit keeps reporting that value afterwards.
	/// </summary>
	private bool m_Init;
	/// <summary>
	/// Both fields start at Unknown and are set back to Unknown by Reset. The int setters above
	/// cast to the enum without any range check.
	/// </summary>
	private BLEnemy.ActionType lastTickedAction = BLEnemy.ActionType.Unknown;
	private BLEnemy.DecoratorType lastTickedDecorator = BLEnemy.DecoratorType.Unknown;

	/// <summary>
	/// Handler slots, eight per component ID. Init uses TickForward and TickForwardShort. Tick uses
	/// TickForward, TickForwardShort and TickForwardProperty. Reset uses ResetForward,
	/// ResetForwardShort and ResetForwardProperty. After a non-null assignment the Set overloads
	/// keep at most one slot of each group non-null. TickAgent and ResetAgent try the slots in this
	/// listed order. This first group serves ID 3.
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
	/// Slots for component ID 4, filled from the GoToShootDistanceAction members in
	/// ReflectForwards.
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
	/// Slots for component ID 5, filled from the GoAwayDangerAction members.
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
	/// Slots for component ID 6, filled from the ShootAction members.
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
	/// Slots for decorator ID 11, filled from the NoShootDistanceDecorator members.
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
	/// Slots for decorator ID 12, filled from the ShootDistanceDecorator members.
	/// </summary>
	private TickForward DIFShootDistance;
	private TickForwardShort DIFSShootDistance;
	private TickForward DTFShootDistance;
	private TickForwardShort DTFSShootDistance;
	private TickForwardProperty DTFPShootDistance;
	private ResetForward DRFShootDistance;
	private ResetForwardShort DRFSShootDistance;
	private ResetForwardProperty DRFPShootDistance;

	#endregion

	#region Behave Attributes
	
	public override int ActiveComponent { get { return this.activeComponent; } }
	/// <summary>
	/// Reports the init flag of the most recent TickAgent call, as stored in m_Init.
	/// </summary>
	public override bool TickInit { get { return this.m_Init; } }
    /// <summary>
    /// No debug data or asset objects are exposed; these four members return constant false or
    /// null.
    /// </summary>
    public override bool DebugAvailable { get { return false; } }
    public override object AssetData { get { return null; } }
    public override object ActiveAssetComponent { get { return null; } }
    public override object ActiveReferenceTree { get { return null; } }
    /// <summary>
    /// Entry point for one tick of the tree. sender supplies the context, and its TickAgent and
    /// ResetAgent are the ones the nodes call. The sender may be this instance or an enclosing
    /// tree, in which case that tree's handlers serve these IDs.
    /// </summary>
    public override Behave.Runtime.BehaveResult Tick(Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, object data)
	{
		activeContext = (BLEnemy.ContextType) sender.ActiveContext;
		
		{
			// Stamped before the root node runs, so handlers called during this tick already see
			// the new LastTickTime.
			lastTickTime = (Behave.Runtime.Resources.Time);
			}
		
		// Tick8 is the root sequence; every other node is reached from it.
		Behave.Runtime.BehaveResult result = Tick8(agent, sender, data);
		
		// Tick8 has already cleared its own node state when it ends with Success or Failure. This
		// extra Reset also puts the last-ticked values and the context back to Unknown, and it
		// runs every node's reset again. It happens only when this tree is its own sender.
		if (result != Behave.Runtime.BehaveResult.Running && sender == this) {
		
			Reset(agent, sender, data);
			}
		return result;
	}
	
	/// <summary>
	/// Clears the last-ticked IDs and the context, then resets every node through Reset8. Each node
	/// reset calls sender.ResetAgent, so the reset handlers for all six IDs run on every Reset,
	/// whether or not their node was ticked.
	/// </summary>
	public override void Reset(Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, object data)
	{
		lastTickedAction = BLEnemy.ActionType.Unknown;
		lastTickedDecorator = BLEnemy.DecoratorType.Unknown;
		activeContext = BLEnemy.ContextType.Unknown;
	
		Reset8(agent, sender, data);
		
	}
	#endregion
	#region Tree Tick Forwarding
	
	/// <summary>
	/// Single dispatch point for every action and decorator node. For a known ID on an init tick,
	/// it runs the init handler first and returns Failure at once if that handler fails. It then
	/// returns the result of the first tick handler present. An ID with no tick handler goes to
	/// agent.Tick. activeID holds id during the call and is -1 on every return.
	/// </summary>
	public override BehaveResult TickAgent(IAgent agent, int id, System.Boolean init, Tree sender, string stringParameter, float floatParameter, object data)
	{
		activeID = id;
		m_Init = init;
		BehaveResult result;
		
		// Cases exist only for IDs 3, 4, 5, 6, 11 and 12; any other id matches no case and goes
		// straight to agent.Tick.
		switch (id) 
		{
		// ID 3. An init handler returning Success or Running lets the tick go on; only Failure
		// stops it here. The full-signature init delegate is checked before the short one.
		case 3:
			if (init) {
				if (AIFWarning != null) {
					if (AIFWarning(sender, stringParameter, floatParameter, agent, data) == BehaveResult.Failure) {
						activeID = -1;
						return BehaveResult.Failure;  	
						}
					} else if (AIFSWarning != null) {
					if (AIFSWarning(sender) == BehaveResult.Failure) {
						activeID = -1;
						return BehaveResult.Failure;  	
						}
					}
				}
			// Tick handlers are tried in the order full, short, property. The property getter
			// takes no arguments, so stringParameter, floatParameter and data never reach it.
			if (ATFWarning != null) {
				result = ATFWarning(sender, stringParameter, floatParameter, agent, data);
				activeID = -1;
				return result;
				} else if (ATFSWarning != null) {
				result = ATFSWarning(sender);
				activeID = -1;
				return result;
				} else if (ATFPWarning != null) {
				result = ATFPWarning();
				activeID = -1;
				return result;
				}
			// Reached when no tick handler is registered for this ID, even if an init handler ran
			// and succeeded; control then continues to agent.Tick below.
			break;
				
		// ID 4, dispatched exactly like ID 3 with its own slots.
		case 4:
			if (init) {
				if (AIFGoToShootDistance != null) {
					if (AIFGoToShootDistance(sender, stringParameter, floatParameter, agent, data) == BehaveResult.Failure) {
						activeID = -1;
						return BehaveResult.Failure;  	
						}
					} else if (AIFSGoToShootDistance != null) {
					if (AIFSGoToShootDistance(sender) == BehaveResult.Failure) {
						activeID = -1;
						return BehaveResult.Failure;  	
						}
					}
				}
			if (ATFGoToShootDistance != null) {
				result = ATFGoToShootDistance(sender, stringParameter, floatParameter, agent, data);
				activeID = -1;
				return result;
				} else if (ATFSGoToShootDistance != null) {
				result = ATFSGoToShootDistance(sender);
				activeID = -1;
				return result;
				} else if (ATFPGoToShootDistance != null) {
				result = ATFPGoToShootDistance();
				activeID = -1;
				return result;
				}
			break;
				
		// ID 5, same pattern.
		case 5:
			if (init) {
				if (AIFGoAwayDanger != null) {
					if (AIFGoAwayDanger(sender, stringParameter, floatParameter, agent, data) == BehaveResult.Failure) {
						activeID = -1;
						return BehaveResult.Failure;  	
						}
					} else if (AIFSGoAwayDanger != null) {
					if (AIFSGoAwayDanger(sender) == BehaveResult.Failure) {
						activeID = -1;
						return BehaveResult.Failure;  	
						}
					}
				}
			if (ATFGoAwayDanger != null) {
				result = ATFGoAwayDanger(sender, stringParameter, floatParameter, agent, data);
				activeID = -1;
				return result;
				} else if (ATFSGoAwayDanger != null) {
				result = ATFSGoAwayDanger(sender);
				activeID = -1;
				return result;
				} else if (ATFPGoAwayDanger != null) {
				result = ATFPGoAwayDanger();
				activeID = -1;
				return result;
				}
			break;
				
		// ID 6, same pattern.
		case 6:
			if (init) {
				if (AIFShoot != null) {
					if (AIFShoot(sender, stringParameter, floatParameter, agent, data) == BehaveResult.Failure) {
						activeID = -1;
						return BehaveResult.Failure;  	
						}
					} else if (AIFSShoot != null) {
					if (AIFSShoot(sender) == BehaveResult.Failure) {
						activeID = -1;
						return BehaveResult.Failure;  	
						}
					}
				}
			if (ATFShoot != null) {
				result = ATFShoot(sender, stringParameter, floatParameter, agent, data);
				activeID = -1;
				return result;
				} else if (ATFSShoot != null) {
				result = ATFSShoot(sender);
				activeID = -1;
				return result;
				} else if (ATFPShoot != null) {
				result = ATFPShoot();
				activeID = -1;
				return result;
				}
			break;
				
		// ID 11, a decorator ID; the dispatch is identical to the action cases.
		case 11:
			if (init) {
				if (DIFNoShootDistance != null) {
					if (DIFNoShootDistance(sender, stringParameter, floatParameter, agent, data) == BehaveResult.Failure) {
						activeID = -1;
						return BehaveResult.Failure;  	
						}
					} else if (DIFSNoShootDistance != null) {
					if (DIFSNoShootDistance(sender) == BehaveResult.Failure) {
						activeID = -1;
						return BehaveResult.Failure;  	
						}
					}
				}
			if (DTFNoShootDistance != null) {
				result = DTFNoShootDistance(sender, stringParameter, floatParameter, agent, data);
				activeID = -1;
				return result;
				} else if (DTFSNoShootDistance != null) {
				result = DTFSNoShootDistance(sender);
				activeID = -1;
				return result;
				} else if (DTFPNoShootDistance != null) {
				result = DTFPNoShootDistance();
				activeID = -1;
				return result;
				}
			break;
				
		// ID 12, the second decorator ID, same pattern.
		case 12:
			if (init) {
				if (DIFShootDistance != null) {
					if (DIFShootDistance(sender, stringParameter, floatParameter, agent, data) == BehaveResult.Failure) {
						activeID = -1;
						return BehaveResult.Failure;  	
						}
					} else if (DIFSShootDistance != null) {
					if (DIFSShootDistance(sender) == BehaveResult.Failure) {
						activeID = -1;
						return BehaveResult.Failure;  	
						}
					}
				}
			if (DTFShootDistance != null) {
				result = DTFShootDistance(sender, stringParameter, floatParameter, agent, data);
				activeID = -1;
				return result;
				} else if (DTFSShootDistance != null) {
				result = DTFSShootDistance(sender);
				activeID = -1;
				return result;
				} else if (DTFPShootDistance != null) {
				result = DTFPShootDistance();
				activeID = -1;
				return result;
				}
			break;
			}
		
		// Fallback for unknown IDs and for known IDs without a tick handler. The agent receives
		// only sender and init, not the id or the string, float and data parameters.
		result = agent.Tick(sender, init);
		activeID = -1;
		return result;
		
		}


	/// <summary>
	/// Reset counterpart of TickAgent. It calls the first reset handler present for the ID (full,
	/// short, then property) and otherwise agent.Reset(sender). No result is returned. activeID is
	/// set for the duration and is back to -1 on every exit.
	/// </summary>
	public override void ResetAgent(IAgent agent, int id, Tree sender, string stringParameter, float floatParameter, object data) 
	{
		activeID = id;
	
		switch (id) 
		{
		case 3:
			if (ARFWarning != null) {
				ARFWarning(sender, stringParameter, floatParameter, agent, data);
				activeID = -1;
				return;
				} else if (ARFSWarning != null) {
				ARFSWarning(sender);
				activeID = -1;
				return;
				} else if (ARFPWarning != null) {
				// A property-based reset is done by assigning BehaveResult.Success through the
				// property's setter delegate.
				ARFPWarning(Behave.Runtime.BehaveResult.Success);
				activeID = -1;
				return;
				}
			break;
				
		case 4:
			if (ARFGoToShootDistance != null) {
				ARFGoToShootDistance(sender, stringParameter, floatParameter, agent, data);
				activeID = -1;
				return;
				} else if (ARFSGoToShootDistance != null) {
				ARFSGoToShootDistance(sender);
				activeID = -1;
				return;
				} else if (ARFPGoToShootDistance != null) {
				ARFPGoToShootDistance(Behave.Runtime.BehaveResult.Success);
				activeID = -1;
				return;
				}
			break;
				
		case 5:
			if (ARFGoAwayDanger != null) {
				ARFGoAwayDanger(sender, stringParameter, floatParameter, agent, data);
				activeID = -1;
				return;
				} else if (ARFSGoAwayDanger != null) {
				ARFSGoAwayDanger(sender);
				activeID = -1;
				return;
				} else if (ARFPGoAwayDanger != null) {
				ARFPGoAwayDanger(Behave.Runtime.BehaveResult.Success);
				activeID = -1;
				return;
				}
			break;
				
		case 6:
			if (ARFShoot != null) {
				ARFShoot(sender, stringParameter, floatParameter, agent, data);
				activeID = -1;
				return;
				} else if (ARFSShoot != null) {
				ARFSShoot(sender);
				activeID = -1;
				return;
				} else if (ARFPShoot != null) {
				ARFPShoot(Behave.Runtime.BehaveResult.Success);
				activeID = -1;
				return;
				}
			break;
				
		case 11:
			if (DRFNoShootDistance != null) {
				DRFNoShootDistance(sender, stringParameter, floatParameter, agent, data);
				activeID = -1;
				return;
				} else if (DRFSNoShootDistance != null) {
				DRFSNoShootDistance(sender);
				activeID = -1;
				return;
				} else if (DRFPNoShootDistance != null) {
				DRFPNoShootDistance(Behave.Runtime.BehaveResult.Success);
				activeID = -1;
				return;
				}
			break;
				
		case 12:
			if (DRFShootDistance != null) {
				DRFShootDistance(sender, stringParameter, floatParameter, agent, data);
				activeID = -1;
				return;
				} else if (DRFSShootDistance != null) {
				DRFSShootDistance(sender);
				activeID = -1;
				return;
				} else if (DRFPShootDistance != null) {
				DRFPShootDistance(Behave.Runtime.BehaveResult.Success);
				activeID = -1;
				return;
				}
			break;
			}
		
		// Used for IDs without a case and for known IDs with no reset handler.
		agent.Reset(sender);
		activeID = -1;
	}
	
	/// <summary>
	/// Stores a full-signature init handler for an ID. A non-null handler clears the short init
	/// slot, so TickAgent never sees two. Passing null clears only this slot and leaves any short
	/// handler in place. Unknown IDs store nothing and are reported through LogError.
	/// </summary>
	public override void SetInitForward(int id, TickForward init)
	{
		switch (id) {
		case 3:
			AIFWarning = init;
			if (init != null) {
				AIFSWarning = null;
				}
			break;
		case 4:
			AIFGoToShootDistance = init;
			if (init != null) {
				AIFSGoToShootDistance = null;
				}
			break;
		case 5:
			AIFGoAwayDanger = init;
			if (init != null) {
				AIFSGoAwayDanger = null;
				}
			break;
		case 6:
			AIFShoot = init;
			if (init != null) {
				AIFSShoot = null;
				}
			break;
		case 11:
			DIFNoShootDistance = init;
			if (init != null) {
				DIFSNoShootDistance = null;
				}
			break;
		case 12:
			DIFShootDistance = init;
			if (init != null) {
				DIFSShootDistance = null;
				}
			break;
		// The message includes the results of BLEnemy.IsAction and BLEnemy.IsDecorator for the
		// rejected id, so the log shows how BLEnemy classifies it.
		default:
			Behave.Runtime.Resources.LogError("Unable to register init forward for ID " + id + " - IsAction: " + BLEnemy.IsAction(id) + ", IsDecorator: " + BLEnemy.IsDecorator(id) + ".");
			break;
			}
		}
	/// <summary>
	/// Stores a full-signature tick handler. A non-null value clears both the short and the
	/// property tick slots of the same ID, so TickAgent's preference order never has to choose
	/// between two. Null clears only this slot.
	/// </summary>
	public override void SetTickForward(int id, TickForward tick)
	{
		switch (id) {
		case 3:
			ATFWarning = tick;
			if (tick != null) {
				ATFSWarning = null;
				}
			if (tick != null) {
				ATFPWarning = null;
				}
			break;
		case 4:
			ATFGoToShootDistance = tick;
			if (tick != null) {
				ATFSGoToShootDistance = null;
				}
			if (tick != null) {
				ATFPGoToShootDistance = null;
				}
			break;
		case 5:
			ATFGoAwayDanger = tick;
			if (tick != null) {
				ATFSGoAwayDanger = null;
				}
			if (tick != null) {
				ATFPGoAwayDanger = null;
				}
			break;
		case 6:
			ATFShoot = tick;
			if (tick != null) {
				ATFSShoot = null;
				}
			if (tick != null) {
				ATFPShoot = null;
				}
			break;
		case 11:
			DTFNoShootDistance = tick;
			if (tick != null) {
				DTFSNoShootDistance = null;
				}
			if (tick != null) {
				DTFPNoShootDistance = null;
				}
			break;
		case 12:
			DTFShootDistance = tick;
			if (tick != null) {
				DTFSShootDistance = null;
				}
			if (tick != null) {
				DTFPShootDistance = null;
				}
			break;
		default:
			Behave.Runtime.Resources.LogError("Unable to register tick forward for ID " + id + " - IsAction: " + BLEnemy.IsAction(id) + ", IsDecorator: " + BLEnemy.IsDecorator(id) + ".");
			break;
			}
		}
	/// <summary>
	/// Same rule for full-signature reset handlers: a non-null one clears the short and property
	/// reset slots of that ID.
	/// </summary>
	public override void SetResetForward(int id, ResetForward reset)
	{
		switch (id) {
		case 3:
			ARFWarning = reset;
			if (reset != null) {
				ARFSWarning = null;
				}
			if (reset != null) {
				ARFPWarning = null;
				}
			break;
		case 4:
			ARFGoToShootDistance = reset;
			if (reset != null) {
				ARFSGoToShootDistance = null;
				}
			if (reset != null) {
				ARFPGoToShootDistance = null;
				}
			break;
		case 5:
			ARFGoAwayDanger = reset;
			if (reset != null) {
				ARFSGoAwayDanger = null;
				}
			if (reset != null) {
				ARFPGoAwayDanger = null;
				}
			break;
		case 6:
			ARFShoot = reset;
			if (reset != null) {
				ARFSShoot = null;
				}
			if (reset != null) {
				ARFPShoot = null;
				}
			break;
		case 11:
			DRFNoShootDistance = reset;
			if (reset != null) {
				DRFSNoShootDistance = null;
				}
			if (reset != null) {
				DRFPNoShootDistance = null;
				}
			break;
		case 12:
			DRFShootDistance = reset;
			if (reset != null) {
				DRFSShootDistance = null;
				}
			if (reset != null) {
				DRFPShootDistance = null;
				}
			break;
		default:
			Behave.Runtime.Resources.LogError("Unable to register reset forward for ID " + id + " - IsAction: " + BLEnemy.IsAction(id) + ", IsDecorator: " + BLEnemy.IsDecorator(id) + ".");
			break;
			}
		}
	/// <summary>
	/// Short init handlers take only the sender tree. A non-null one clears the full-signature init
	/// slot. There is no property form for init.
	/// </summary>
	public override void SetInitForward(int id, TickForwardShort init)
	{
		switch (id) {
		case 3:
			AIFSWarning = init;
			if (init != null) {
				AIFWarning = null;
				}
			break;
		case 4:
			AIFSGoToShootDistance = init;
			if (init != null) {
				AIFGoToShootDistance = null;
				}
			break;
		case 5:
			AIFSGoAwayDanger = init;
			if (init != null) {
				AIFGoAwayDanger = null;
				}
			break;
		case 6:
			AIFSShoot = init;
			if (init != null) {
				AIFShoot = null;
				}
			break;
		case 11:
			DIFSNoShootDistance = init;
			if (init != null) {
				DIFNoShootDistance = null;
				}
			break;
		case 12:
			DIFSShootDistance = init;
			if (init != null) {
				DIFShootDistance = null;
				}
			break;
		default:
			Behave.Runtime.Resources.LogError("Unable to register init forward for ID " + id + " - IsAction: " + BLEnemy.IsAction(id) + ", IsDecorator: " + BLEnemy.IsDecorator(id) + ".");
			break;
			}
		}
	/// <summary>
	/// Short tick handler; a non-null value clears the full and property tick slots of the ID.
	/// </summary>
	public override void SetTickForward(int id, TickForwardShort tick)
	{
		switch (id) {
		case 3:
			ATFSWarning = tick;
			if (tick != null) {
				ATFWarning = null;
				}
			if (tick != null) {
				ATFPWarning = null;
				}
			break;
		case 4:
			ATFSGoToShootDistance = tick;
			if (tick != null) {
				ATFGoToShootDistance = null;
				}
			if (tick != null) {
				ATFPGoToShootDistance = null;
				}
			break;
		case 5:
			ATFSGoAwayDanger = tick;
			if (tick != null) {
				ATFGoAwayDanger = null;
				}
			if (tick != null) {
				ATFPGoAwayDanger = null;
				}
			break;
		case 6:
			ATFSShoot = tick;
			if (tick != null) {
				ATFShoot = null;
				}
			if (tick != null) {
				ATFPShoot = null;
				}
			break;
		case 11:
			DTFSNoShootDistance = tick;
			if (tick != null) {
				DTFNoShootDistance = null;
				}
			if (tick != null) {
				DTFPNoShootDistance = null;
				}
			break;
		case 12:
			DTFSShootDistance = tick;
			if (tick != null) {
				DTFShootDistance = null;
				}
			if (tick != null) {
				DTFPShootDistance = null;
				}
			break;
		default:
			Behave.Runtime.Resources.LogError("Unable to register tick forward for ID " + id + " - IsAction: " + BLEnemy.IsAction(id) + ", IsDecorator: " + BLEnemy.IsDecorator(id) + ".");
			break;
			}
		}
	/// <summary>
	/// Short reset handler; a non-null value clears the full and property reset slots of the ID.
	/// </summary>
	public override void SetResetForward(int id, ResetForwardShort reset)
	{
		switch (id) {
		case 3:
			ARFSWarning = reset;
			if (reset != null) {
				ARFWarning = null;
				}
			if (reset != null) {
				ARFPWarning = null;
				}
			break;
		case 4:
			ARFSGoToShootDistance = reset;
			if (reset != null) {
				ARFGoToShootDistance = null;
				}
			if (reset != null) {
				ARFPGoToShootDistance = null;
				}
			break;
		case 5:
			ARFSGoAwayDanger = reset;
			if (reset != null) {
				ARFGoAwayDanger = null;
				}
			if (reset != null) {
				ARFPGoAwayDanger = null;
				}
			break;
		case 6:
			ARFSShoot = reset;
			if (reset != null) {
				ARFShoot = null;
				}
			if (reset != null) {
				ARFPShoot = null;
				}
			break;
		case 11:
			DRFSNoShootDistance = reset;
			if (reset != null) {
				DRFNoShootDistance = null;
				}
			if (reset != null) {
				DRFPNoShootDistance = null;
				}
			break;
		case 12:
			DRFSShootDistance = reset;
			if (reset != null) {
				DRFShootDistance = null;
				}
			if (reset != null) {
				DRFPShootDistance = null;
				}
			break;
		default:
			Behave.Runtime.Resources.LogError("Unable to register reset forward for ID " + id + " - IsAction: " + BLEnemy.IsAction(id) + ", IsDecorator: " + BLEnemy.IsDecorator(id) + ".");
			break;
			}
		}
	/// <summary>
	/// Property-backed tick handler, a parameterless delegate over a getter; a non-null value
	/// clears the full and short tick slots of the ID.
	/// </summary>
	public override void SetTickForward(int id, TickForwardProperty tick)
	{
		switch (id) {
		case 3:
			ATFPWarning = tick;
			if (tick != null) {
				ATFWarning = null;
				}
			if (tick != null) {
				ATFSWarning = null;
				}
			break;
		case 4:
			ATFPGoToShootDistance = tick;
			if (tick != null) {
				ATFGoToShootDistance = null;
				}
			if (tick != null) {
				ATFSGoToShootDistance = null;
				}
			break;
		case 5:
			ATFPGoAwayDanger = tick;
			if (tick != null) {
				ATFGoAwayDanger = null;
				}
			if (tick != null) {
				ATFSGoAwayDanger = null;
				}
			break;
		case 6:
			ATFPShoot = tick;
			if (tick != null) {
				ATFShoot = null;
				}
			if (tick != null) {
				ATFSShoot = null;
				}
			break;
		case 11:
			DTFPNoShootDistance = tick;
			if (tick != null) {
				DTFNoShootDistance = null;
				}
			if (tick != null) {
				DTFSNoShootDistance = null;
				}
			break;
		case 12:
			DTFPShootDistance = tick;
			if (tick != null) {
				DTFShootDistance = null;
				}
			if (tick != null) {
				DTFSShootDistance = null;
				}
			break;
		default:
			Behave.Runtime.Resources.LogError("Unable to register tick forward for ID " + id + " - IsAction: " + BLEnemy.IsAction(id) + ", IsDecorator: " + BLEnemy.IsDecorator(id) + ".");
			break;
			}
		}
	/// <summary>
	/// Property-backed reset handler, which ResetAgent calls with BehaveResult.Success; a non-null
	/// value clears the full and short reset slots of the ID.
	/// </summary>
	public override void SetResetForward(int id, ResetForwardProperty reset)
	{
		switch (id) {
		case 3:
			ARFPWarning = reset;
			if (reset != null) {
				ARFWarning = null;
				}
			if (reset != null) {
				ARFSWarning = null;
				}
			break;
		case 4:
			ARFPGoToShootDistance = reset;
			if (reset != null) {
				ARFGoToShootDistance = null;
				}
			if (reset != null) {
				ARFSGoToShootDistance = null;
				}
			break;
		case 5:
			ARFPGoAwayDanger = reset;
			if (reset != null) {
				ARFGoAwayDanger = null;
				}
			if (reset != null) {
				ARFSGoAwayDanger = null;
				}
			break;
		case 6:
			ARFPShoot = reset;
			if (reset != null) {
				ARFShoot = null;
				}
			if (reset != null) {
				ARFSShoot = null;
				}
			break;
		case 11:
			DRFPNoShootDistance = reset;
			if (reset != null) {
				DRFNoShootDistance = null;
				}
			if (reset != null) {
				DRFSNoShootDistance = null;
				}
			break;
		case 12:
			DRFPShootDistance = reset;
			if (reset != null) {
				DRFShootDistance = null;
				}
			if (reset != null) {
				DRFSShootDistance = null;
				}
			break;
		default:
			Behave.Runtime.Resources.LogError("Unable to register reset forward for ID " + id + " - IsAction: " + BLEnemy.IsAction(id) + ", IsDecorator: " + BLEnemy.IsDecorator(id) + ".");
			break;
			}
		}
	/// <summary>
	/// Binds handlers from target's public instance members for each of the six IDs. For a
	/// component it looks up the Init, Tick and Reset method names first with the full parameter
	/// list (Tree, string, float, IAgent, object), then with a single Tree parameter. For tick and
	/// reset it finally tries the getter and setter of a BehaveResult property with the component's
	/// name. Each match becomes a delegate bound to target and is stored through the Set methods.
	/// </summary>
	public override void ReflectForwards(object target) {
		// A null target binds nothing. Members that are not found never clear a slot, so handlers
		// set earlier for those IDs stay in place.
		if (target != null) {
			System.Type type = target.GetType();
			System.Reflection.MethodInfo initMethod;
			System.Reflection.MethodInfo tickMethod;
			System.Reflection.MethodInfo resetMethod;
			System.Reflection.PropertyInfo property;
			// These flags record which signature each found member has. They choose the delegate
			// type at the end of each block and are cleared between blocks.
			bool isShortTick = false;
			bool isShortInit = false;
			bool isShortReset = false;
			bool isPropertyTick = false;
			bool isPropertyReset = false;

			#region AIF|ATF|ARFWarning
			
			// initMethod AIF Warning
			initMethod = type.GetMethod("InitWarningAction", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.InvokeMethod, null, new System.Type[] { typeof(Tree), typeof(string), typeof(float), typeof(IAgent), typeof(object) }, null);
			// A method with the right name and parameters but another return type is discarded
			// here, which lets the single-parameter search below run instead.
			if (initMethod != null) {
				if (initMethod.ReturnType != typeof(BehaveResult)) {
					initMethod = null;
					}
				}
			
			// tickMethod for ATF Warning
			tickMethod = type.GetMethod("TickWarningAction", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.InvokeMethod, null, new System.Type[] { typeof(Tree), typeof(string), typeof(float), typeof(IAgent), typeof(object) }, null);
			if (tickMethod != null) {
				if (tickMethod.ReturnType != typeof(BehaveResult)) {
					tickMethod = null;
					}
				}
			
			// resetMethod ARF Warning
			resetMethod = type.GetMethod("ResetWarningAction", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.InvokeMethod, null, new System.Type[] { typeof(Tree), typeof(string), typeof(float), typeof(IAgent), typeof(object) }, null);
			if (resetMethod != null) {
				// Reset handlers must return void; any other return type drops the method.
				if (resetMethod.ReturnType != typeof(void)) {
					resetMethod = null;
					}
				}
			
			// Try short versions
			if (initMethod == null) {
				// Searched only when no full-signature init method qualified. isShortInit becomes
				// true only if this search succeeds, so the full form wins when both exist.
				initMethod = type.GetMethod("InitWarningAction", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.InvokeMethod, null, new System.Type[] { typeof(Tree) }, null);
				if (initMethod != null) {
					if (initMethod.ReturnType != typeof(BehaveResult)) {
						initMethod = null;
						}
					}
				isShortInit = initMethod != null;
				}
			
			if (tickMethod == null) {
					
				// Same fallback for the tick method. If this search also fails, tickMethod stays
				// null and the property getter below may fill it.
				tickMethod = type.GetMethod("TickWarningAction", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.InvokeMethod, null, new System.Type[] { typeof(Tree) }, null);
				if (tickMethod != null) {
					if (tickMethod.ReturnType != typeof(BehaveResult)) {
						tickMethod = null;
						}
					}
				isShortTick = tickMethod != null;
				}
		
			if (resetMethod == null) {
					
				resetMethod = type.GetMethod("ResetWarningAction", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.InvokeMethod, null, new System.Type[] { typeof(Tree) }, null);
				if (resetMethod != null) {
					if (resetMethod.ReturnType != typeof(void)) {
						resetMethod = null;
						}
					}
				isShortReset = resetMethod != null;
				}
			
			// Try property versions
			property = type.GetProperty("WarningAction", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.InvokeMethod, null, typeof(BehaveResult), new System.Type[0], null);
			// The property is matched by name, by return type BehaveResult and by having no index
			// parameters. Its getter is used only when no tick method was found, and its setter
			// only when no reset method was found, so a property never overrides a method.
			if (property != null) {
				
				if (tickMethod == null) {
					tickMethod = property.GetGetMethod();
					isPropertyTick = true;
				} 
				
				if (resetMethod == null) {
					// If the property has no public setter, GetSetMethod returns null and no reset
					// handler is registered, even though isPropertyReset is now true.
					resetMethod = property.GetSetMethod();
					isPropertyReset = true;
				}
			}

			// The delegate type follows the flags: a short init method becomes TickForwardShort,
			// anything else TickForward. Delegate.CreateDelegate binds the method to target and
			// throws if the method cannot be bound to that delegate type.
			if (initMethod != null) {
				if (isShortInit) {
					SetInitForward(3, (TickForwardShort) System.Delegate.CreateDelegate(typeof(TickForwardShort), target, initMethod));
				} else {
					SetInitForward(3, (TickForward) System.Delegate.CreateDelegate(typeof(TickForward), target, initMethod));
					}
				}
		
			// At most one of isPropertyTick and isShortTick is true here: isShortTick is set only
			// when the short method was found, and isPropertyTick only when no method was found at
			// all.
			if (tickMethod != null) {
				if (isPropertyTick) {
					SetTickForward(3, (TickForwardProperty) System.Delegate.CreateDelegate(typeof(TickForwardProperty),	target, tickMethod));
				} else if (isShortTick) {
					SetTickForward(3, (TickForwardShort) System.Delegate.CreateDelegate(typeof(TickForwardShort), target, tickMethod));
				} else {
					SetTickForward(3, (TickForward) System.Delegate.CreateDelegate(typeof(TickForward), target, tickMethod));
					}
				}	
		
			// The reset delegate type is chosen the same way (property setter, short method, then
			// full method), and the result is stored for ID 3.
			if (resetMethod != null) {
				if (isPropertyReset) {
					SetResetForward(3, (ResetForwardProperty) System.Delegate.CreateDelegate(typeof(ResetForwardProperty), target, resetMethod));
				} else if (isShortReset) {
					SetResetForward(3, (ResetForwardShort) System.Delegate.CreateDelegate(typeof(ResetForwardShort), target, resetMethod));
				} else {
					SetResetForward(3, (ResetForward) System.Delegate.CreateDelegate(typeof(ResetForward), target, resetMethod));
					}
				}
		
			#endregion
		
			// The flags must be cleared before the next block because each block sets a flag only
			// when it reaches the matching search. Without this, a short init found for ID 3 would
			// leave isShortInit true, and a full-signature init found for ID 4 would then be bound
			// as TickForwardShort.
			isShortTick = false;
			isShortInit = false;
			isShortReset = false;
			isPropertyTick = false;
			isPropertyReset = false;

			#region AIF|ATF|ARFGoToShootDistance
			
			// initMethod AIF GoToShootDistance
			initMethod = type.GetMethod("InitGoToShootDistanceAction", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.InvokeMethod, null, new System.Type[] { typeof(Tree), typeof(string), typeof(float), typeof(IAgent), typeof(object) }, null);
			if (initMethod != null) {
				if (initMethod.ReturnType != typeof(BehaveResult)) {
					initMethod = null;
					}
				}
			
			// tickMethod for ATF GoToShootDistance
			tickMethod = type.GetMethod("TickGoToShootDistanceAction", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.InvokeMethod, null, new System.Type[] { typeof(Tree), typeof(string), typeof(float), typeof(IAgent), typeof(object) }, null);
			if (tickMethod != null) {
				if (tickMethod.ReturnType != typeof(BehaveResult)) {
					tickMethod = null;
					}
				}
			
			// resetMethod ARF GoToShootDistance
			resetMethod = type.GetMethod("ResetGoToShootDistanceAction", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.InvokeMethod, null, new System.Type[] { typeof(Tree), typeof(string), typeof(float), typeof(IAgent), typeof(object) }, null);
			if (resetMethod != null) {
				if (resetMethod.ReturnType != typeof(void)) {
					resetMethod = null;
					}
				}
			
			// Try short versions
			if (initMethod == null) {
				initMethod = type.GetMethod("InitGoToShootDistanceAction", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.InvokeMethod, null, new System.Type[] { typeof(Tree) }, null);
				if (initMethod != null) {
					if (initMethod.ReturnType != typeof(BehaveResult)) {
						initMethod = null;
						}
					}
				isShortInit = initMethod != null;
				}
			
			if (tickMethod == null) {
					
				tickMethod = type.GetMethod("TickGoToShootDistanceAction", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.InvokeMethod, null, new System.Type[] { typeof(Tree) }, null);
				if (tickMethod != null) {
					if (tickMethod.ReturnType != typeof(BehaveResult)) {
						tickMethod = null;
						}
					}
				isShortTick = tickMethod != null;
				}
		
			if (resetMethod == null) {
					
				resetMethod = type.GetMethod("ResetGoToShootDistanceAction", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.InvokeMethod, null, new System.Type[] { typeof(Tree) }, null);
				if (resetMethod != null) {
					if (resetMethod.ReturnType != typeof(void)) {
						resetMethod = null;
						}
					}
				isShortReset = resetMethod != null;
				}
			
			// Try property versions
			property = type.GetProperty("GoToShootDistanceAction", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.InvokeMethod, null, typeof(BehaveResult), new System.Type[0], null);
			if (property != null) {
				
				if (tickMethod == null) {
					tickMethod = property.GetGetMethod();
					isPropertyTick = true;
				} 
				
				if (resetMethod == null) {
					resetMethod = property.GetSetMethod();
					isPropertyReset = true;
				}
			}

			// This block's results go to ID 4; the number here must match the TickAgent and
			// ResetAgent case that should call them.
			if (initMethod != null) {
				if (isShortInit) {
					SetInitForward(4, (TickForwardShort) System.Delegate.CreateDelegate(typeof(TickForwardShort), target, initMethod));
				} else {
					SetInitForward(4, (TickForward) System.Delegate.CreateDelegate(typeof(TickForward), target, initMethod));
					}
				}
		
			if (tickMethod != null) {
				if (isPropertyTick) {
					SetTickForward(4, (TickForwardProperty) System.Delegate.CreateDelegate(typeof(TickForwardProperty),	target, tickMethod));
				} else if (isShortTick) {
					SetTickForward(4, (TickForwardShort) System.Delegate.CreateDelegate(typeof(TickForwardShort), target, tickMethod));
				} else {
					SetTickForward(4, (TickForward) System.Delegate.CreateDelegate(typeof(TickForward), target, tickMethod));
					}
				}	
		
			if (resetMethod != null) {
				if (isPropertyReset) {
					SetResetForward(4, (ResetForwardProperty) System.Delegate.CreateDelegate(typeof(ResetForwardProperty), target, resetMethod));
				} else if (isShortReset) {
					SetResetForward(4, (ResetForwardShort) System.Delegate.CreateDelegate(typeof(ResetForwardShort), target, resetMethod));
				} else {
					SetResetForward(4, (ResetForward) System.Delegate.CreateDelegate(typeof(ResetForward), target, resetMethod));
					}
				}
		
			#endregion
		
			isShortTick = false;
			isShortInit = false;
			isShortReset = false;
			isPropertyTick = false;
			isPropertyReset = false;

			#region AIF|ATF|ARFGoAwayDanger
			
			// initMethod AIF GoAwayDanger
			initMethod = type.GetMethod("InitGoAwayDangerAction", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.InvokeMethod, null, new System.Type[] { typeof(Tree), typeof(string), typeof(float), typeof(IAgent), typeof(object) }, null);
			if (initMethod != null) {
				if (initMethod.ReturnType != typeof(BehaveResult)) {
					initMethod = null;
					}
				}
			
			// tickMethod for ATF GoAwayDanger
			tickMethod = type.GetMethod("TickGoAwayDangerAction", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.InvokeMethod, null, new System.Type[] { typeof(Tree), typeof(string), typeof(float), typeof(IAgent), typeof(object) }, null);
			if (tickMethod != null) {
				if (tickMethod.ReturnType != typeof(BehaveResult)) {
					tickMethod = null;
					}
				}
			
			// resetMethod ARF GoAwayDanger
			resetMethod = type.GetMethod("ResetGoAwayDangerAction", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.InvokeMethod, null, new System.Type[] { typeof(Tree), typeof(string), typeof(float), typeof(IAgent), typeof(object) }, null);
			if (resetMethod != null) {
				if (resetMethod.ReturnType != typeof(void)) {
					resetMethod = null;
					}
				}
			
			// Try short versions
			if (initMethod == null) {
				initMethod = type.GetMethod("InitGoAwayDangerAction", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.InvokeMethod, null, new System.Type[] { typeof(Tree) }, null);
				if (initMethod != null) {
					if (initMethod.ReturnType != typeof(BehaveResult)) {
						initMethod = null;
						}
					}
				isShortInit = initMethod != null;
				}
			
			if (tickMethod == null) {
					
				tickMethod = type.GetMethod("TickGoAwayDangerAction", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.InvokeMethod, null, new System.Type[] { typeof(Tree) }, null);
				if (tickMethod != null) {
					if (tickMethod.ReturnType != typeof(BehaveResult)) {
						tickMethod = null;
						}
					}
				isShortTick = tickMethod != null;
				}
		
			if (resetMethod == null) {
					
				resetMethod = type.GetMethod("ResetGoAwayDangerAction", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.InvokeMethod, null, new System.Type[] { typeof(Tree) }, null);
				if (resetMethod != null) {
					if (resetMethod.ReturnType != typeof(void)) {
						resetMethod = null;
						}
					}
				isShortReset = resetMethod != null;
				}
			
			// Try property versions
			property = type.GetProperty("GoAwayDangerAction", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.InvokeMethod, null, typeof(BehaveResult), new System.Type[0], null);
			if (property != null) {
				
				if (tickMethod == null) {
					tickMethod = property.GetGetMethod();
					isPropertyTick = true;
				} 
				
				if (resetMethod == null) {
					resetMethod = property.GetSetMethod();
					isPropertyReset = true;
				}
			}

			// Bound to ID 5, the GoAwayDanger node ticked by Tick3.
			if (initMethod != null) {
				if (isShortInit) {
					SetInitForward(5, (TickForwardShort) System.Delegate.CreateDelegate(typeof(TickForwardShort), target, initMethod));
				} else {
					SetInitForward(5, (TickForward) System.Delegate.CreateDelegate(typeof(TickForward), target, initMethod));
					}
				}
		
			if (tickMethod != null) {
				if (isPropertyTick) {
					SetTickForward(5, (TickForwardProperty) System.Delegate.CreateDelegate(typeof(TickForwardProperty),	target, tickMethod));
				} else if (isShortTick) {
					SetTickForward(5, (TickForwardShort) System.Delegate.CreateDelegate(typeof(TickForwardShort), target, tickMethod));
				} else {
					SetTickForward(5, (TickForward) System.Delegate.CreateDelegate(typeof(TickForward), target, tickMethod));
					}
				}	
		
			if (resetMethod != null) {
				if (isPropertyReset) {
					SetResetForward(5, (ResetForwardProperty) System.Delegate.CreateDelegate(typeof(ResetForwardProperty), target, resetMethod));
				} else if (isShortReset) {
					SetResetForward(5, (ResetForwardShort) System.Delegate.CreateDelegate(typeof(ResetForwardShort), target, resetMethod));
				} else {
					SetResetForward(5, (ResetForward) System.Delegate.CreateDelegate(typeof(ResetForward), target, resetMethod));
					}
				}
		
			#endregion
		
			isShortTick = false;
			isShortInit = false;
			isShortReset = false;
			isPropertyTick = false;
			isPropertyReset = false;

			#region AIF|ATF|ARFShoot
			
			// initMethod AIF Shoot
			initMethod = type.GetMethod("InitShootAction", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.InvokeMethod, null, new System.Type[] { typeof(Tree), typeof(string), typeof(float), typeof(IAgent), typeof(object) }, null);
			if (initMethod != null) {
				if (initMethod.ReturnType != typeof(BehaveResult)) {
					initMethod = null;
					}
				}
			
			// tickMethod for ATF Shoot
			tickMethod = type.GetMethod("TickShootAction", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.InvokeMethod, null, new System.Type[] { typeof(Tree), typeof(string), typeof(float), typeof(IAgent), typeof(object) }, null);
			if (tickMethod != null) {
				if (tickMethod.ReturnType != typeof(BehaveResult)) {
					tickMethod = null;
					}
				}
			
			// resetMethod ARF Shoot
			resetMethod = type.GetMethod("ResetShootAction", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.InvokeMethod, null, new System.Type[] { typeof(Tree), typeof(string), typeof(float), typeof(IAgent), typeof(object) }, null);
			if (resetMethod != null) {
				if (resetMethod.ReturnType != typeof(void)) {
					resetMethod = null;
					}
				}
			
			// Try short versions
			if (initMethod == null) {
				initMethod = type.GetMethod("InitShootAction", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.InvokeMethod, null, new System.Type[] { typeof(Tree) }, null);
				if (initMethod != null) {
					if (initMethod.ReturnType != typeof(BehaveResult)) {
						initMethod = null;
						}
					}
				isShortInit = initMethod != null;
				}
			
			if (tickMethod == null) {
					
				tickMethod = type.GetMethod("TickShootAction", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.InvokeMethod, null, new System.Type[] { typeof(Tree) }, null);
				if (tickMethod != null) {
					if (tickMethod.ReturnType != typeof(BehaveResult)) {
						tickMethod = null;
						}
					}
				isShortTick = tickMethod != null;
				}
		
			if (resetMethod == null) {
					
				resetMethod = type.GetMethod("ResetShootAction", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.InvokeMethod, null, new System.Type[] { typeof(Tree) }, null);
				if (resetMethod != null) {
					if (resetMethod.ReturnType != typeof(void)) {
						resetMethod = null;
						}
					}
				isShortReset = resetMethod != null;
				}
			
			// Try property versions
			property = type.GetProperty("ShootAction", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.InvokeMethod, null, typeof(BehaveResult), new System.Type[0], null);
			if (property != null) {
				
				if (tickMethod == null) {
					tickMethod = property.GetGetMethod();
					isPropertyTick = true;
				} 
				
				if (resetMethod == null) {
					resetMethod = property.GetSetMethod();
					isPropertyReset = true;
				}
			}

			// Bound to ID 6, the Shoot node ticked by Tick4.
			if (initMethod != null) {
				if (isShortInit) {
					SetInitForward(6, (TickForwardShort) System.Delegate.CreateDelegate(typeof(TickForwardShort), target, initMethod));
				} else {
					SetInitForward(6, (TickForward) System.Delegate.CreateDelegate(typeof(TickForward), target, initMethod));
					}
				}
		
			if (tickMethod != null) {
				if (isPropertyTick) {
					SetTickForward(6, (TickForwardProperty) System.Delegate.CreateDelegate(typeof(TickForwardProperty),	target, tickMethod));
				} else if (isShortTick) {
					SetTickForward(6, (TickForwardShort) System.Delegate.CreateDelegate(typeof(TickForwardShort), target, tickMethod));
				} else {
					SetTickForward(6, (TickForward) System.Delegate.CreateDelegate(typeof(TickForward), target, tickMethod));
					}
				}	
		
			if (resetMethod != null) {
				if (isPropertyReset) {
					SetResetForward(6, (ResetForwardProperty) System.Delegate.CreateDelegate(typeof(ResetForwardProperty), target, resetMethod));
				} else if (isShortReset) {
					SetResetForward(6, (ResetForwardShort) System.Delegate.CreateDelegate(typeof(ResetForwardShort), target, resetMethod));
				} else {
					SetResetForward(6, (ResetForward) System.Delegate.CreateDelegate(typeof(ResetForward), target, resetMethod));
					}
				}
		
			#endregion
		
			isShortTick = false;
			isShortInit = false;
			isShortReset = false;
			isPropertyTick = false;
			isPropertyReset = false;

			#region DIF|DTF|DRFNoShootDistance
			
			// initMethod DIF NoShootDistance
			initMethod = type.GetMethod("InitNoShootDistanceDecorator", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.InvokeMethod, null, new System.Type[] { typeof(Tree), typeof(string), typeof(float), typeof(IAgent), typeof(object) }, null);
			// For the decorator IDs the member names end in Decorator instead of Action; the
			// search order is otherwise the same.
			if (initMethod != null) {
				if (initMethod.ReturnType != typeof(BehaveResult)) {
					initMethod = null;
					}
				}
			
			// tickMethod for DTF NoShootDistance
			tickMethod = type.GetMethod("TickNoShootDistanceDecorator", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.InvokeMethod, null, new System.Type[] { typeof(Tree), typeof(string), typeof(float), typeof(IAgent), typeof(object) }, null);
			if (tickMethod != null) {
				if (tickMethod.ReturnType != typeof(BehaveResult)) {
					tickMethod = null;
					}
				}
			
			// resetMethod DRF NoShootDistance
			resetMethod = type.GetMethod("ResetNoShootDistanceDecorator", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.InvokeMethod, null, new System.Type[] { typeof(Tree), typeof(string), typeof(float), typeof(IAgent), typeof(object) }, null);
			if (resetMethod != null) {
				if (resetMethod.ReturnType != typeof(void)) {
					resetMethod = null;
					}
				}
			
			// Try short versions
			if (initMethod == null) {
				initMethod = type.GetMethod("InitNoShootDistanceDecorator", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.InvokeMethod, null, new System.Type[] { typeof(Tree) }, null);
				if (initMethod != null) {
					if (initMethod.ReturnType != typeof(BehaveResult)) {
						initMethod = null;
						}
					}
				isShortInit = initMethod != null;
				}
			
			if (tickMethod == null) {
					
				tickMethod = type.GetMethod("TickNoShootDistanceDecorator", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.InvokeMethod, null, new System.Type[] { typeof(Tree) }, null);
				if (tickMethod != null) {
					if (tickMethod.ReturnType != typeof(BehaveResult)) {
						tickMethod = null;
						}
					}
				isShortTick = tickMethod != null;
				}
		
			if (resetMethod == null) {
					
				resetMethod = type.GetMethod("ResetNoShootDistanceDecorator", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.InvokeMethod, null, new System.Type[] { typeof(Tree) }, null);
				if (resetMethod != null) {
					if (resetMethod.ReturnType != typeof(void)) {
						resetMethod = null;
						}
					}
				isShortReset = resetMethod != null;
				}
			
			// Try property versions
			property = type.GetProperty("NoShootDistanceDecorator", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.InvokeMethod, null, typeof(BehaveResult), new System.Type[0], null);
			if (property != null) {
				
				if (tickMethod == null) {
					tickMethod = property.GetGetMethod();
					isPropertyTick = true;
				} 
				
				if (resetMethod == null) {
					resetMethod = property.GetSetMethod();
					isPropertyReset = true;
				}
			}

			// Bound to ID 11, the decorator that Tick5 asks before the Warning and
			// GoToShootDistance sequence.
			if (initMethod != null) {
				if (isShortInit) {
					SetInitForward(11, (TickForwardShort) System.Delegate.CreateDelegate(typeof(TickForwardShort), target, initMethod));
				} else {
					SetInitForward(11, (TickForward) System.Delegate.CreateDelegate(typeof(TickForward), target, initMethod));
					}
				}
		
			if (tickMethod != null) {
				if (isPropertyTick) {
					SetTickForward(11, (TickForwardProperty) System.Delegate.CreateDelegate(typeof(TickForwardProperty),	target, tickMethod));
				} else if (isShortTick) {
					SetTickForward(11, (TickForwardShort) System.Delegate.CreateDelegate(typeof(TickForwardShort), target, tickMethod));
				} else {
					SetTickForward(11, (TickForward) System.Delegate.CreateDelegate(typeof(TickForward), target, tickMethod));
					}
				}	
		
			if (resetMethod != null) {
				if (isPropertyReset) {
					SetResetForward(11, (ResetForwardProperty) System.Delegate.CreateDelegate(typeof(ResetForwardProperty), target, resetMethod));
				} else if (isShortReset) {
					SetResetForward(11, (ResetForwardShort) System.Delegate.CreateDelegate(typeof(ResetForwardShort), target, resetMethod));
				} else {
					SetResetForward(11, (ResetForward) System.Delegate.CreateDelegate(typeof(ResetForward), target, resetMethod));
					}
				}
		
			#endregion
		
			isShortTick = false;
			isShortInit = false;
			isShortReset = false;
			isPropertyTick = false;
			isPropertyReset = false;

			#region DIF|DTF|DRFShootDistance
			
			// initMethod DIF ShootDistance
			initMethod = type.GetMethod("InitShootDistanceDecorator", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.InvokeMethod, null, new System.Type[] { typeof(Tree), typeof(string), typeof(float), typeof(IAgent), typeof(object) }, null);
			if (initMethod != null) {
				if (initMethod.ReturnType != typeof(BehaveResult)) {
					initMethod = null;
					}
				}
			
			// tickMethod for DTF ShootDistance
			tickMethod = type.GetMethod("TickShootDistanceDecorator", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.InvokeMethod, null, new System.Type[] { typeof(Tree), typeof(string), typeof(float), typeof(IAgent), typeof(object) }, null);
			if (tickMethod != null) {
				if (tickMethod.ReturnType != typeof(BehaveResult)) {
					tickMethod = null;
					}
				}
			
			// resetMethod DRF ShootDistance
			resetMethod = type.GetMethod("ResetShootDistanceDecorator", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.InvokeMethod, null, new System.Type[] { typeof(Tree), typeof(string), typeof(float), typeof(IAgent), typeof(object) }, null);
			if (resetMethod != null) {
				if (resetMethod.ReturnType != typeof(void)) {
					resetMethod = null;
					}
				}
			
			// Try short versions
			if (initMethod == null) {
				initMethod = type.GetMethod("InitShootDistanceDecorator", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.InvokeMethod, null, new System.Type[] { typeof(Tree) }, null);
				if (initMethod != null) {
					if (initMethod.ReturnType != typeof(BehaveResult)) {
						initMethod = null;
						}
					}
				isShortInit = initMethod != null;
				}
			
			if (tickMethod == null) {
					
				tickMethod = type.GetMethod("TickShootDistanceDecorator", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.InvokeMethod, null, new System.Type[] { typeof(Tree) }, null);
				if (tickMethod != null) {
					if (tickMethod.ReturnType != typeof(BehaveResult)) {
						tickMethod = null;
						}
					}
				isShortTick = tickMethod != null;
				}
		
			if (resetMethod == null) {
					
				resetMethod = type.GetMethod("ResetShootDistanceDecorator", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.InvokeMethod, null, new System.Type[] { typeof(Tree) }, null);
				if (resetMethod != null) {
					if (resetMethod.ReturnType != typeof(void)) {
						resetMethod = null;
						}
					}
				isShortReset = resetMethod != null;
				}
			
			// Try property versions
			property = type.GetProperty("ShootDistanceDecorator", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.InvokeMethod, null, typeof(BehaveResult), new System.Type[0], null);
			if (property != null) {
				
				if (tickMethod == null) {
					tickMethod = property.GetGetMethod();
					isPropertyTick = true;
				} 
				
				if (resetMethod == null) {
					resetMethod = property.GetSetMethod();
					isPropertyReset = true;
				}
			}

			// Bound to ID 12, the decorator that Tick7 asks before the Shoot and GoAwayDanger
			// parallel.
			if (initMethod != null) {
				if (isShortInit) {
					SetInitForward(12, (TickForwardShort) System.Delegate.CreateDelegate(typeof(TickForwardShort), target, initMethod));
				} else {
					SetInitForward(12, (TickForward) System.Delegate.CreateDelegate(typeof(TickForward), target, initMethod));
					}
				}
		
			if (tickMethod != null) {
				if (isPropertyTick) {
					SetTickForward(12, (TickForwardProperty) System.Delegate.CreateDelegate(typeof(TickForwardProperty),	target, tickMethod));
				} else if (isShortTick) {
					SetTickForward(12, (TickForwardShort) System.Delegate.CreateDelegate(typeof(TickForwardShort), target, tickMethod));
				} else {
					SetTickForward(12, (TickForward) System.Delegate.CreateDelegate(typeof(TickForward), target, tickMethod));
					}
				}	
		
			if (resetMethod != null) {
				if (isPropertyReset) {
					SetResetForward(12, (ResetForwardProperty) System.Delegate.CreateDelegate(typeof(ResetForwardProperty), target, resetMethod));
				} else if (isShortReset) {
					SetResetForward(12, (ResetForwardShort) System.Delegate.CreateDelegate(typeof(ResetForwardShort), target, resetMethod));
				} else {
					SetResetForward(12, (ResetForward) System.Delegate.CreateDelegate(typeof(ResetForward), target, resetMethod));
					}
				}
		
			#endregion
			}
		}

	/// <summary>
	/// Clears all 48 handler slots, after which every ID in TickAgent and ResetAgent falls through
	/// to the agent. Node state such as init flags and indices is not touched; Reset handles that.
	/// </summary>
	public override void ResetForwards()
	{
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
	#endregion
	#region Generated Tick/Reset
	
/// <summary>
/// True means the next call to Tick0 starts a fresh run of ID 3, so TickAgent runs that ID's init
/// handler.
/// </summary>
private bool init0 = true;
	
/// <summary>
/// Leaf node for action ID 3 (Warning). Success and Failure are passed up after resetting the leaf.
/// Running is passed up and leaves init0 false, so the next tick continues without running init
/// again.
/// </summary>
private Behave.Runtime.BehaveResult Tick0(Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, object data)
{
    Behave.Runtime.BehaveResult result = sender.TickAgent(agent, 3, init0, sender, string.Empty, 0, data);
    // Recorded on the sender, whose LastTickedAction setter also updates its LastTicked.
    sender.LastTickedAction = 3;
    // Example: a first call returning Running sets init0 to false, so the second call passes init
    // false; once a call returns Success, Reset0 sets init0 back to true.
    init0 = result != Behave.Runtime.BehaveResult.Running;
    if (result == Behave.Runtime.BehaveResult.Failure)
    {
        Reset0(agent, sender, data);
        return Behave.Runtime.BehaveResult.Failure;
    }
    else if (result == Behave.Runtime.BehaveResult.Success)
    {
        Reset0(agent, sender, data);
        return Behave.Runtime.BehaveResult.Success;
    }
    return Behave.Runtime.BehaveResult.Running;
}
/// <summary>
/// Restores the init flag and forwards the reset to ID 3's handler or the agent. Called both when
/// the leaf finishes and from Reset6 when the parent sequence resets.
/// </summary>
private void Reset0(Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, object data)
{
    init0 = true;
    sender.ResetAgent(agent, 3, sender, string.Empty, 0, data);
}

private bool init1 = true;
	
/// <summary>
/// Leaf node for action ID 4 (GoToShootDistance); same flow as Tick0, using init1.
/// </summary>
private Behave.Runtime.BehaveResult Tick1(Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, object data)
{
    Behave.Runtime.BehaveResult result = sender.TickAgent(agent, 4, init1, sender, string.Empty, 0, data);
    sender.LastTickedAction = 4;
    init1 = result != Behave.Runtime.BehaveResult.Running;
    if (result == Behave.Runtime.BehaveResult.Failure)
    {
        Reset1(agent, sender, data);
        return Behave.Runtime.BehaveResult.Failure;
    }
    else if (result == Behave.Runtime.BehaveResult.Success)
    {
        Reset1(agent, sender, data);
        return Behave.Runtime.BehaveResult.Success;
    }
    return Behave.Runtime.BehaveResult.Running;
}
private void Reset1(Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, object data)
{
    init1 = true;
    sender.ResetAgent(agent, 4, sender, string.Empty, 0, data);
}

/// <summary>
/// Completion flags for the two children of Tick2. Once a child has returned anything but Running,
/// it is not ticked again until Reset2.
/// </summary>
private bool comp2_0 = false;
private bool comp2_1 = false;
	
/// <summary>
/// Parallel node. On each call it ticks Shoot (Tick4) and then GoAwayDanger (Tick3) until both have
/// finished, and it succeeds once both are done. A child's Failure only marks that child finished,
/// so this node never returns Failure.
/// </summary>
private Behave.Runtime.BehaveResult Tick2(Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, object data)
{
    if (!comp2_0)
    {
        // Within one call Tick4 runs before Tick3, so ID 6's handler is called before ID 5's on
        // each tick.
        comp2_0 = Tick4(agent, sender, data) != Behave.Runtime.BehaveResult.Running;
    }
    if (!comp2_1)
    {
        comp2_1 = Tick3(agent, sender, data) != Behave.Runtime.BehaveResult.Running;
    }
    // Example: Shoot fails on tick one while GoAwayDanger runs until tick three. comp2_0 is true
    // after tick one, Tick4 is skipped on ticks two and three, and the node returns Success on
    // tick three.
    if (comp2_0 && comp2_1)
    {
        Reset2(agent, sender, data);
        return Behave.Runtime.BehaveResult.Success;
    }
    return Behave.Runtime.BehaveResult.Running;
}
/// <summary>
/// Clears both completion flags and resets both children. This calls the reset handlers of IDs 6
/// and 5 even for a child that already reset itself when it finished.
/// </summary>
private void Reset2(Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, object data)
{
    comp2_0 = false;
    comp2_1 = false;
    Reset4(agent, sender, data);
    Reset3(agent, sender, data);
}

private bool init3 = true;
	
/// <summary>
/// Leaf node for action ID 5 (GoAwayDanger); same flow as Tick0.
/// </summary>
private Behave.Runtime.BehaveResult Tick3(Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, object data)
{
    Behave.Runtime.BehaveResult result = sender.TickAgent(agent, 5, init3, sender, string.Empty, 0, data);
    sender.LastTickedAction = 5;
    init3 = result != Behave.Runtime.BehaveResult.Running;
    if (result == Behave.Runtime.BehaveResult.Failure)
    {
        Reset3(agent, sender, data);
        return Behave.Runtime.BehaveResult.Failure;
    }
    else if (result == Behave.Runtime.BehaveResult.Success)
    {
        Reset3(agent, sender, data);
        return Behave.Runtime.BehaveResult.Success;
    }
    return Behave.Runtime.BehaveResult.Running;
}
private void Reset3(Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, object data)
{
    init3 = true;
    sender.ResetAgent(agent, 5, sender, string.Empty, 0, data);
}

private bool init4 = true;
	
/// <summary>
/// Leaf node for action ID 6 (Shoot); same flow as Tick0.
/// </summary>
private Behave.Runtime.BehaveResult Tick4(Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, object data)
{
    Behave.Runtime.BehaveResult result = sender.TickAgent(agent, 6, init4, sender, string.Empty, 0, data);
    sender.LastTickedAction = 6;
    init4 = result != Behave.Runtime.BehaveResult.Running;
    if (result == Behave.Runtime.BehaveResult.Failure)
    {
        Reset4(agent, sender, data);
        return Behave.Runtime.BehaveResult.Failure;
    }
    else if (result == Behave.Runtime.BehaveResult.Success)
    {
        Reset4(agent, sender, data);
        return Behave.Runtime.BehaveResult.Success;
    }
    return Behave.Runtime.BehaveResult.Running;
}
private void Reset4(Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, object data)
{
    init4 = true;
    sender.ResetAgent(agent, 6, sender, string.Empty, 0, data);
}

/// <summary>
/// Init flag passed to the ID 11 decorator; it is false while the child sequence is still running
/// under a Success or Running decorator.
/// </summary>
private bool init5 = true;
	
/// <summary>
/// Index of the next child of the Tick6 sequence: 0 runs Tick0, 1 runs Tick1.
/// </summary>
private int idx6 = 0;
	
/// <summary>
/// Decorator node for ID 11 (NoShootDistance) guarding the Tick6 sequence. The decorator's handler
/// is asked on every tick, and its answer decides whether the child runs and how the child's result
/// is reported.
/// </summary>
private Behave.Runtime.BehaveResult Tick5(Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, object data)
{
    Behave.Runtime.BehaveResult result = sender.TickAgent(agent, 11, init5, sender, string.Empty, 0, data);
    sender.LastTickedDecorator = 11;
    switch (result)
    {
    // Decorator Success: the child's Success or Failure ends this node with the same result, and a
    // running child keeps the decorator in non-init mode.
    case Behave.Runtime.BehaveResult.Success:
    {
        switch (Tick6(agent, sender, data))
        {
        case Behave.Runtime.BehaveResult.Success:
        {
            Reset5(agent, sender, data);
            return Behave.Runtime.BehaveResult.Success;
        }
        case Behave.Runtime.BehaveResult.Failure:
        {
            Reset5(agent, sender, data);
            return Behave.Runtime.BehaveResult.Failure;
        }
        default:
        {
            init5 = false;
            return Behave.Runtime.BehaveResult.Running;
        }
        }
    }
    // Decorator Failure skips the child entirely and is reported upward as Success, so the root
    // sequence can still finish.
    case Behave.Runtime.BehaveResult.Failure:
    {
        Reset5(agent, sender, data);
        return Behave.Runtime.BehaveResult.Success;
    }
    // Decorator Running or any other result: the child is still ticked, but its completion is not
    // reported. A finished child is reset and this node returns Running with init5 back to true,
    // so the next tick asks the decorator again with init.
    default:
    {
        switch (Tick6(agent, sender, data))
        {
        case Behave.Runtime.BehaveResult.Success:
        case Behave.Runtime.BehaveResult.Failure:
        {
            init5 = true;
            Reset6(agent, sender, data);
            return Behave.Runtime.BehaveResult.Running;
        }
        default:
        {
            init5 = false;
            return Behave.Runtime.BehaveResult.Running;
        }
        }
    }
    }
}
/// <summary>
/// Resets the decorator flag, the ID 11 handler and the whole child sequence.
/// </summary>
private void Reset5(Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, object data)
{
    init5 = true;
    sender.ResetAgent(agent, 11, sender, string.Empty, 0, data);
    Reset6(agent, sender, data);
}

/// <summary>
/// Sequence node over Tick0 then Tick1. It advances by at most one child per call. A child's
/// Success moves idx6 on and returns Running, and only the last child's Success makes the sequence
/// succeed. Any child Failure fails the sequence.
/// </summary>
private Behave.Runtime.BehaveResult Tick6(Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, object data)
{
    Behave.Runtime.BehaveResult tickResult;
    switch (idx6)
    {
    case 0:
    {
        tickResult = Tick0(agent, sender, data);
        break;
    }
    case 1:
    {
        tickResult = Tick1(agent, sender, data);
        break;
    }
    // Reached only if idx6 is past the last child; it resets and reports Success.
    default:
    {
        Reset6(agent, sender, data);
        return Behave.Runtime.BehaveResult.Success;
    }
    }
    switch (tickResult)
    {
    case Behave.Runtime.BehaveResult.Success:
    {
        // Example: Tick0 succeeds, idx6 becomes 1 and Running is returned. On a later call Tick1
        // succeeds, idx6 becomes 2, and the sequence resets and returns Success.
        idx6++;
        if (idx6 >= 2)
        {
            Reset6(agent, sender, data);
            return Behave.Runtime.BehaveResult.Success;
        }
        return Behave.Runtime.BehaveResult.Running;
    }
    case Behave.Runtime.BehaveResult.Failure:
    {
        Reset6(agent, sender, data);
        return Behave.Runtime.BehaveResult.Failure;
    }
    default:
    {
        return Behave.Runtime.BehaveResult.Running;
    }
    }
}
/// <summary>
/// Rewinds to the first child and resets both leaves, which calls the reset handlers for IDs 3 and
/// 4.
/// </summary>
private void Reset6(Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, object data)
{
    idx6 = 0;
    Reset0(agent, sender, data);
    Reset1(agent, sender, data);
}

/// <summary>
/// Init flag passed to the ID 12 decorator.
/// </summary>
private bool init7 = true;
	
/// <summary>
/// Decorator node for ID 12 (ShootDistance) guarding the Tick2 parallel. The cases follow Tick5
/// exactly, with init7 and Reset2 in place of init5 and Reset6.
/// </summary>
private Behave.Runtime.BehaveResult Tick7(Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, object data)
{
    Behave.Runtime.BehaveResult result = sender.TickAgent(agent, 12, init7, sender, string.Empty, 0, data);
    sender.LastTickedDecorator = 12;
    switch (result)
    {
    case Behave.Runtime.BehaveResult.Success:
    {
        switch (Tick2(agent, sender, data))
        {
        case Behave.Runtime.BehaveResult.Success:
        {
            Reset7(agent, sender, data);
            return Behave.Runtime.BehaveResult.Success;
        }
        case Behave.Runtime.BehaveResult.Failure:
        {
            Reset7(agent, sender, data);
            return Behave.Runtime.BehaveResult.Failure;
        }
        default:
        {
            init7 = false;
            return Behave.Runtime.BehaveResult.Running;
        }
        }
    }
    // As in Tick5, decorator Failure returns Success without running the parallel.
    case Behave.Runtime.BehaveResult.Failure:
    {
        Reset7(agent, sender, data);
        return Behave.Runtime.BehaveResult.Success;
    }
    default:
    {
        switch (Tick2(agent, sender, data))
        {
        case Behave.Runtime.BehaveResult.Success:
        case Behave.Runtime.BehaveResult.Failure:
        {
            // The parallel finished while the decorator was still Running. It is reset so it
            // starts over on the next tick, and the decorator is asked again with init.
            init7 = true;
            Reset2(agent, sender, data);
            return Behave.Runtime.BehaveResult.Running;
        }
        default:
        {
            init7 = false;
            return Behave.Runtime.BehaveResult.Running;
        }
        }
    }
    }
}
/// <summary>
/// Resets the decorator flag, the ID 12 handler, and the parallel with both its children.
/// </summary>
private void Reset7(Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, object data)
{
    init7 = true;
    sender.ResetAgent(agent, 12, sender, string.Empty, 0, data);
    Reset2(agent, sender, data);
}

/// <summary>
/// Index of the next root child: 0 is the ID 12 branch (Tick7), 1 is the ID 11 branch (Tick5).
/// </summary>
private int idx8 = 0;
	
/// <summary>
/// Root sequence called from Tick. It uses the same step rule as Tick6: each call ticks one child,
/// and the first child's Success only moves idx8 on.
/// </summary>
private Behave.Runtime.BehaveResult Tick8(Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, object data)
{
    Behave.Runtime.BehaveResult tickResult;
    switch (idx8)
    {
    case 0:
    {
        tickResult = Tick7(agent, sender, data);
        break;
    }
    case 1:
    {
        tickResult = Tick5(agent, sender, data);
        break;
    }
    default:
    {
        Reset8(agent, sender, data);
        return Behave.Runtime.BehaveResult.Success;
    }
    }
    switch (tickResult)
    {
    case Behave.Runtime.BehaveResult.Success:
    {
        // Example: on tick one the ID 12 decorator fails, Tick7 returns Success, idx8 becomes 1
        // and the root returns Running. On tick two Tick5 runs; when it returns Success, idx8
        // reaches 2, the root resets and Tick returns Success.
        idx8++;
        if (idx8 >= 2)
        {
            Reset8(agent, sender, data);
            return Behave.Runtime.BehaveResult.Success;
        }
        return Behave.Runtime.BehaveResult.Running;
    }
    // A Failure from a branch resets the whole tree and is passed up. For Tick5 this happens when
    // the ID 11 decorator succeeds and then Warning or GoToShootDistance fails.
    case Behave.Runtime.BehaveResult.Failure:
    {
        Reset8(agent, sender, data);
        return Behave.Runtime.BehaveResult.Failure;
    }
    default:
    {
        return Behave.Runtime.BehaveResult.Running;
    }
    }
}
/// <summary>
/// Rewinds the root and resets both branches, which reaches every node and calls the reset path of
/// every handler ID.
/// </summary>
private void Reset8(Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, object data)
{
    idx8 = 0;
    Reset7(agent, sender, data);
    Reset5(agent, sender, data);
}
	#endregion
}
