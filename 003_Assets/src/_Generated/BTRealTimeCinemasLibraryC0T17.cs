/*
 * Runs a fixed fifteen-step sequence named Cinematics.Celebration. Each step asks the sending tree
 * to run one action on an agent, naming the action by an integer id and passing a string and a
 * float parameter. Tick drives Tick0, which keeps its place in idx0 and moves one step forward per
 * tick when a step succeeds. Each leaf TickN calls back into sender.TickAgent and keeps its own
 * initN flag, which is true only on that leaf's first tick of a run. TickAgent and ResetAgent
 * route the seven action ids to delegates stored in per-action fields, or fall back to the agent's
 * own Tick and Reset. The Set...Forward methods fill those fields, either when called directly or
 * through ReflectForwards, which binds public members of a target found by name; ResetForwards
 * empties them all.
 */
using System;
using Behave.Runtime;

// BEHAVE 1.3 COMPILER BUILD

public class BTRealTimeCinemasLibraryC0T17 : Behave.Runtime.Tree
{
	/// <summary>
	/// Time stamp read from Behave.Runtime.Resources.Time at the start of every Tick call and
	/// exposed through LastTickTime. Reset does not clear it, so it keeps the time of the latest
	/// tick.
	/// </summary>
	float lastTickTime = 0f;
	/// <summary>
	/// Holds whichever of the last action id or the last decorator id was written most recently,
	/// because the LastTickedAction and LastTickedDecorator setters both overwrite it. Reset clears
	/// the two typed fields below but leaves this one as it was.
	/// </summary>
	int lastTicked = 0;

	/// <summary>
	/// Reported by ActiveComponent. Nothing in this class assigns it, so that property returns -1.
	/// </summary>
	int activeComponent = -1;
	/// <summary>
	/// Id of the action that TickAgent or ResetAgent is dispatching right now, so a forward can
	/// read it through ActiveID during the call. Every exit path of those two methods sets it back
	/// to -1.
	/// </summary>
	int activeID = -1;
	/// <summary>
	/// Context copied from the sender at the start of Tick and set back to Unknown by Reset.
	/// ActiveContext exposes it as an int.
	/// </summary>
	BLRealTimeCinemasLibrary.ContextType activeContext = BLRealTimeCinemasLibrary.ContextType.Unknown;
	/// <summary>
	/// Last action written through the LastTickedAction setter. The leaves call that setter on the
	/// sender, so this field changes only when this tree is the sender. Reset returns it to
	/// Unknown.
	/// </summary>
	BLRealTimeCinemasLibrary.ActionType lastTickedAction = BLRealTimeCinemasLibrary.ActionType.Unknown;
	/// <summary>
	/// Last decorator written through the LastTickedDecorator setter. No leaf in this sequence
	/// writes a decorator, and Reset returns it to Unknown.
	/// </summary>
	BLRealTimeCinemasLibrary.DecoratorType lastTickedDecorator = BLRealTimeCinemasLibrary.DecoratorType.Unknown;
	/// <summary>
	/// Init argument of the most recent TickAgent call, exposed as TickInit. It is not cleared when
	/// TickAgent returns, so between calls it still shows the previous dispatch.
	/// </summary>
	bool m_Init = false;

	/// <summary>
	/// Position in the fifteen-step sequence run by Tick0. Steps are 0 to 14. Tick0 advances it by
	/// one for each step that succeeds, and Reset0 puts it back to 0.
	/// </summary>
	int idx0 = 0;

	/// <summary>
	/// One first-tick flag per leaf, from init1 for Tick1 up to init15 for Tick15, passed as the
	/// init argument of TickAgent. Each starts true, turns false while its leaf returns Running,
	/// and is set back to true by the matching ResetN. Only the first tick of a fresh run of that
	/// leaf passes true.
	/// </summary>
	bool init1 = true;
	bool init2 = true;
	bool init3 = true;
	bool init4 = true;
	bool init5 = true;
	bool init6 = true;
	bool init7 = true;
	bool init8 = true;
	bool init9 = true;
	bool init10 = true;
	bool init11 = true;
	bool init12 = true;
	bool init13 = true;
	bool init14 = true;
	bool init15 = true;

	/// <summary>
	/// FollowSpline (action id 1) init forward in the five-argument form. TickAgent tries it before
	/// the sender-only form below. Registering either form with a non-null delegate clears the
	/// other, so at most one of the two is non-null.
	/// </summary>
	Behave.Runtime.TickForward AIFFollowSpline = null;
	/// <summary>
	/// Sender-only init forward for FollowSpline. TickAgent consults it only when the five-argument
	/// slot is null.
	/// </summary>
	Behave.Runtime.TickForwardShort AIFSFollowSpline = null;
	 
	/// <summary>
	/// FollowSpline tick forward slots in three shapes: five arguments, sender only, and a
	/// no-argument getter. TickAgent calls the first non-null one in that order. Storing a non-null
	/// delegate in any of them clears the other two, so at most one holds a delegate.
	/// </summary>
	Behave.Runtime.TickForward ATFFollowSpline = null;
	Behave.Runtime.TickForwardShort ATFSFollowSpline = null;
	Behave.Runtime.TickForwardProperty ATFPFollowSpline = null;
	 
	/// <summary>
	/// FollowSpline reset forward slots, used by ResetAgent in the same order and kept mutually
	/// exclusive the same way. ResetAgent hands the property-shaped one BehaveResult.Success.
	/// </summary>
	Behave.Runtime.ResetForward ARFFollowSpline = null;
	Behave.Runtime.ResetForwardShort ARFSFollowSpline = null;
	Behave.Runtime.ResetForwardProperty ARFPFollowSpline = null;

	/// <summary>
	/// Init, tick and reset slots for StartDialog, action id 2, with the same precedence and mutual
	/// clearing as the FollowSpline slots.
	/// </summary>
	Behave.Runtime.TickForward AIFStartDialog = null;
	Behave.Runtime.TickForwardShort AIFSStartDialog = null;
	 
	Behave.Runtime.TickForward ATFStartDialog = null;
	Behave.Runtime.TickForwardShort ATFSStartDialog = null;
	Behave.Runtime.TickForwardProperty ATFPStartDialog = null;
	 
	Behave.Runtime.ResetForward ARFStartDialog = null;
	Behave.Runtime.ResetForwardShort ARFSStartDialog = null;
	Behave.Runtime.ResetForwardProperty ARFPStartDialog = null;

	/// <summary>
	/// Init, tick and reset slots for LookAtTarget, action id 3. Six of the fifteen sequence steps
	/// dispatch this id.
	/// </summary>
	Behave.Runtime.TickForward AIFLookAtTarget = null;
	Behave.Runtime.TickForwardShort AIFSLookAtTarget = null;
	 
	Behave.Runtime.TickForward ATFLookAtTarget = null;
	Behave.Runtime.TickForwardShort ATFSLookAtTarget = null;
	Behave.Runtime.TickForwardProperty ATFPLookAtTarget = null;
	 
	Behave.Runtime.ResetForward ARFLookAtTarget = null;
	Behave.Runtime.ResetForwardShort ARFSLookAtTarget = null;
	Behave.Runtime.ResetForwardProperty ARFPLookAtTarget = null;

	/// <summary>
	/// Init, tick and reset slots for Wait, action id 4.
	/// </summary>
	Behave.Runtime.TickForward AIFWait = null;
	Behave.Runtime.TickForwardShort AIFSWait = null;
	 
	Behave.Runtime.TickForward ATFWait = null;
	Behave.Runtime.TickForwardShort ATFSWait = null;
	Behave.Runtime.TickForwardProperty ATFPWait = null;
	 
	Behave.Runtime.ResetForward ARFWait = null;
	Behave.Runtime.ResetForwardShort ARFSWait = null;
	Behave.Runtime.ResetForwardProperty ARFPWait = null;

	/// <summary>
	/// Init, tick and reset slots for EndScene, action id 6. This is the action of the last
	/// sequence step.
	/// </summary>
	Behave.Runtime.TickForward AIFEndScene = null;
	Behave.Runtime.TickForwardShort AIFSEndScene = null;
	 
	Behave.Runtime.TickForward ATFEndScene = null;
	Behave.Runtime.TickForwardShort ATFSEndScene = null;
	Behave.Runtime.TickForwardProperty ATFPEndScene = null;
	 
	Behave.Runtime.ResetForward ARFEndScene = null;
	Behave.Runtime.ResetForwardShort ARFSEndScene = null;
	Behave.Runtime.ResetForwardProperty ARFPEndScene = null;

	/// <summary>
	/// Init, tick and reset slots for PlayAudio, action id 9. This is the action of the first
	/// sequence step.
	/// </summary>
	Behave.Runtime.TickForward AIFPlayAudio = null;
	Behave.Runtime.TickForwardShort AIFSPlayAudio = null;
	 
	Behave.Runtime.TickForward ATFPlayAudio = null;
	Behave.Runtime.TickForwardShort ATFSPlayAudio = null;
	Behave.Runtime.TickForwardProperty ATFPPlayAudio = null;
	 
	Behave.Runtime.ResetForward ARFPlayAudio = null;
	Behave.Runtime.ResetForwardShort ARFSPlayAudio = null;
	Behave.Runtime.ResetForwardProperty ARFPPlayAudio = null;

	/// <summary>
	/// Init, tick and reset slots for TransitionCamera, action id 11.
	/// </summary>
	Behave.Runtime.TickForward AIFTransitionCamera = null;
	Behave.Runtime.TickForwardShort AIFSTransitionCamera = null;
	 
	Behave.Runtime.TickForward ATFTransitionCamera = null;
	Behave.Runtime.TickForwardShort ATFSTransitionCamera = null;
	Behave.Runtime.TickForwardProperty ATFPTransitionCamera = null;
	 
	Behave.Runtime.ResetForward ARFTransitionCamera = null;
	Behave.Runtime.ResetForwardShort ARFSTransitionCamera = null;
	Behave.Runtime.ResetForwardProperty ARFPTransitionCamera = null;
	
	/// <summary>
	/// Main constructor. It logs a load message, hands the agent to base.Init, and binds forwards
	/// found on the agent object itself when reflectAgent is true.
	/// </summary>
	internal BTRealTimeCinemasLibraryC0T17(Behave.Runtime.IAgent agent, bool reflectAgent)
	{
		Behave.Runtime.Resources.Log("AngryAnt Behave version 1.3 loading Celebration...");
		// The agent is passed to the base tree before any forwards are bound.
		base.Init(agent);

		// With reflectAgent false, no forwards are bound here. Until Set...Forward calls register
		// some, TickAgent and ResetAgent fall through to agent.Tick and agent.Reset for every
		// action id.
		if (reflectAgent)
		{
			ReflectForwards(agent);
		}
	}
	
	/// <summary>
	/// Shortcut constructor that always reflects forwards from the agent.
	/// </summary>
	internal BTRealTimeCinemasLibraryC0T17(Behave.Runtime.IAgent agent) : this(agent, true)
	{
		// Nothing to do.
	}
	
	/// <summary>
	/// Parameterless constructor. It only logs and calls neither base.Init nor ReflectForwards.
	/// </summary>
	internal BTRealTimeCinemasLibraryC0T17()
	{
		Behave.Runtime.Resources.Log("AngryAnt Behave version 1.3 loading Celebration...");
	}
	#region Tree
	/// <summary>
	/// Set from the sender at every Tick and returned to Unknown by Reset, then cast to int for the
	/// runtime.
	/// </summary>
	public override int ActiveContext
	{
		get
		{
			return (int)activeContext;
		}
	}
	/// <summary>
	/// Constant 5 reported to the runtime.
	/// </summary>
	public override float Frequency
	{
		get
		{
			return 5f;
		}
	}
	/// <summary>
	/// Holds -1 except while TickAgent or ResetAgent is inside a dispatch.
	/// </summary>
	public override int ActiveID
	{
		get
		{
			return activeID;
		}
	}
	/// <summary>
	/// Shares one backing value for actions and decorators, so it returns whichever setter ran
	/// last.
	/// </summary>
	public override int LastTicked
	{
		get
		{
			return lastTicked;
		}
	}
	/// <summary>
	/// The setter casts the int to the action enum and also copies it into lastTicked. The leaf
	/// methods call it on the sender after each TickAgent call.
	/// </summary>
	public override int LastTickedAction
	{
		get
		{
			return (int)lastTickedAction;
		}
		set
		{
			lastTickedAction = (BLRealTimeCinemasLibrary.ActionType)value;
			lastTicked = (int)lastTickedAction;
		}
	}
	/// <summary>
	/// Mirrors LastTickedAction for decorators and overwrites the same lastTicked value.
	/// </summary>
	public override int LastTickedDecorator
	{
		get
		{
			return (int)lastTickedDecorator;
		}
		set
		{
			lastTickedDecorator = (BLRealTimeCinemasLibrary.DecoratorType)value;
			lastTicked = (int)lastTickedDecorator;
		}
	}
	/// <summary>
	/// Time of the latest Tick call on this tree.
	/// </summary>
	public override float LastTickTime
	{
		get
		{
			return lastTickTime;
		}
	}
	/// <summary>
	/// Fixed tree name, also returned by ToString.
	/// </summary>
	public override string Name
	{
		get
		{
			return "Cinematics.Celebration";
		}
	}
	public override string ToString()
	{
		return Name;
	}
	/// <summary>
	/// Reports activeComponent, which this class leaves at -1.
	/// </summary>
	public override int ActiveComponent
	{
		get
		{
			return activeComponent;
		}
	}
	/// <summary>
	/// Init argument of the latest TickAgent call on this tree.
	/// </summary>
	public override bool TickInit
	{
		get
		{
			return m_Init;
		}
	}
	/// <summary>
	/// This tree offers no debug or asset data. DebugAvailable is false here, and AssetData,
	/// ActiveAssetComponent and ActiveReferenceTree all return null.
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
	/// Entry point for one tick. It records context and time, advances the sequence by at most one
	/// step, and resets the tree when the sequence ends while this tree is its own sender.
	/// </summary>
	public override Behave.Runtime.BehaveResult Tick(Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, object data)
	{
		// The sender is this tree when it is ticked directly, or another tree that passed itself
		// in. The context is read from whichever it is.
		activeContext = (BLRealTimeCinemasLibrary.ContextType)sender.ActiveContext;
		lastTickTime = Behave.Runtime.Resources.Time;
		
		// Tick0 returns Running after every successful step except the last, so a full run of
		// fifteen successful steps takes at least fifteen Tick calls.
		Behave.Runtime.BehaveResult result = Tick0(agent, sender, data);
		// A finished result resets only when sender == this; with another sender the tracking
		// fields are kept. On Success and Failure Tick0 has already run Reset0, so this Reset runs
		// Reset0 again and sends every leaf reset a second time.
		if (result != Behave.Runtime.BehaveResult.Running && sender == this)
		{
			Reset(agent, sender, data);
		}
		return result;
	}
	/// <summary>
	/// Clears the three tracking fields and restarts the sequence through Reset0. Reset0 sends a
	/// reset for all fifteen leaves, not only the one that was running.
	/// </summary>
	public override void Reset(Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, object data)
	{
		lastTickedAction = BLRealTimeCinemasLibrary.ActionType.Unknown;
		lastTickedDecorator = BLRealTimeCinemasLibrary.DecoratorType.Unknown;
		activeContext = BLRealTimeCinemasLibrary.ContextType.Unknown;
		// Reset0 puts idx0 at 0 and re-arms every initN flag, so the next Tick starts again at
		// step 0 with init true.
		Reset0(agent, sender, data);
	}
	#endregion
	#region TickAgent
	/// <summary>
	/// Runs one action for a leaf. The id picks the action, init says whether this is the leaf's
	/// first tick, and the string and float parameters plus data go to forwards that accept them.
	/// An init forward can only veto with Failure. The result comes from the tick forward, or from
	/// agent.Tick when the id has no tick forward or is not one of the seven known ids.
	/// </summary>
	public override Behave.Runtime.BehaveResult TickAgent(Behave.Runtime.IAgent agent, int id, bool init, Behave.Runtime.Tree sender, string stringParameter, float floatParameter, object data)
	{
		// activeID and m_Init are set before any forward runs, so forwards can read ActiveID and
		// TickInit during the call.
		activeID = id;
		m_Init = init;
		
		Behave.Runtime.BehaveResult result;
		switch (id)
		{
			#region Activate FollowSpline
			// FollowSpline, id 1. For example, with init true and an init forward that returns
			// Success or Running, the code goes on to the tick forward in the same call. Only
			// Failure ends the call at the init stage.
			case 1:
				if (init)
				{
					// The five-argument init forward takes precedence. The sender-only form is
					// consulted only when the five-argument slot is null.
					if (AIFFollowSpline != null)
					{
						// Any result other than Failure from the init forward is discarded, and
						// the tick forward's result is what gets returned.
						if (AIFFollowSpline(sender, stringParameter, floatParameter, agent, data) == Behave.Runtime.BehaveResult.Failure)
						{
							activeID = -1;
							// Now active FAILURE - FollowSpline. Rejected by normal forward
							return Behave.Runtime.BehaveResult.Failure;
						}
					}
					else if (AIFSFollowSpline != null)
					{
						if (AIFSFollowSpline(sender) == Behave.Runtime.BehaveResult.Failure)
						{
							activeID = -1;
							// Now active FAILURE - FollowSpline. Rejected by short forward
							return Behave.Runtime.BehaveResult.Failure;
						}
					}
				}
				
				// The first non-null tick forward in the order five-argument, sender-only,
				// property produces the result. Its value, Running included, is returned
				// unchanged.
				if (ATFFollowSpline != null)
				{
					result = ATFFollowSpline(sender, stringParameter, floatParameter, agent, data);
					activeID = -1;
					return result; // Now active built-in forward - FollowSpline
				}
				else if (ATFSFollowSpline != null)
				{
					result = ATFSFollowSpline(sender);
					activeID = -1;
					return result; // Now active built-in forward - FollowSpline
				}
				else if (ATFPFollowSpline != null)
				{
					// The property form takes no arguments, so it cannot see the sender, the
					// parameters or data.
					result = ATFPFollowSpline();
					activeID = -1;
					return result; // Now active built-in forward - FollowSpline
				}
				// With no tick forward for this id, the switch is left and agent.Tick decides the
				// result, even if an init forward already ran.
				break;
			#endregion
			#region Activate StartDialog
			// StartDialog, id 2. It uses the same init-then-tick routing as FollowSpline.
			case 2:
				if (init)
				{
					if (AIFStartDialog != null)
					{
						if (AIFStartDialog(sender, stringParameter, floatParameter, agent, data) == Behave.Runtime.BehaveResult.Failure)
						{
							activeID = -1;
							// Now active FAILURE - StartDialog. Rejected by normal forward
							return Behave.Runtime.BehaveResult.Failure;
						}
					}
					else if (AIFSStartDialog != null)
					{
						if (AIFSStartDialog(sender) == Behave.Runtime.BehaveResult.Failure)
						{
							activeID = -1;
							// Now active FAILURE - StartDialog. Rejected by short forward
							return Behave.Runtime.BehaveResult.Failure;
						}
					}
				}
				
				// The StartDialog tick forward is chosen in the order five-argument, sender-only,
				// property. If all three are null, agent.Tick is used.
				if (ATFStartDialog != null)
				{
					result = ATFStartDialog(sender, stringParameter, floatParameter, agent, data);
					activeID = -1;
					return result; // Now active built-in forward - StartDialog
				}
				else if (ATFSStartDialog != null)
				{
					result = ATFSStartDialog(sender);
					activeID = -1;
					return result; // Now active built-in forward - StartDialog
				}
				else if (ATFPStartDialog != null)
				{
					result = ATFPStartDialog();
					activeID = -1;
					return result; // Now active built-in forward - StartDialog
				}
				break;
			#endregion
			#region Activate LookAtTarget
			// LookAtTarget, id 3. It uses the same routing. Six sequence steps arrive here with
			// different string and float parameters, and only the five-argument forwards receive
			// them.
			case 3:
				if (init)
				{
					if (AIFLookAtTarget != null)
					{
						if (AIFLookAtTarget(sender, stringParameter, floatParameter, agent, data) == Behave.Runtime.BehaveResult.Failure)
						{
							activeID = -1;
							// Now active FAILURE - LookAtTarget. Rejected by normal forward
							return Behave.Runtime.BehaveResult.Failure;
						}
					}
					else if (AIFSLookAtTarget != null)
					{
						if (AIFSLookAtTarget(sender) == Behave.Runtime.BehaveResult.Failure)
						{
							activeID = -1;
							// Now active FAILURE - LookAtTarget. Rejected by short forward
							return Behave.Runtime.BehaveResult.Failure;
						}
					}
				}
				
				if (ATFLookAtTarget != null)
				{
					result = ATFLookAtTarget(sender, stringParameter, floatParameter, agent, data);
					activeID = -1;
					return result; // Now active built-in forward - LookAtTarget
				}
				else if (ATFSLookAtTarget != null)
				{
					result = ATFSLookAtTarget(sender);
					activeID = -1;
					return result; // Now active built-in forward - LookAtTarget
				}
				else if (ATFPLookAtTarget != null)
				{
					result = ATFPLookAtTarget();
					activeID = -1;
					return result; // Now active built-in forward - LookAtTarget
				}
				break;
			#endregion
			#region Activate Wait
			// Wait, id 4. It uses the same routing. Step 13 dispatches it with an empty string and
			// a float of 2.
			case 4:
				if (init)
				{
					if (AIFWait != null)
					{
						if (AIFWait(sender, stringParameter, floatParameter, agent, data) == Behave.Runtime.BehaveResult.Failure)
						{
							activeID = -1;
							// Now active FAILURE - Wait. Rejected by normal forward
							return Behave.Runtime.BehaveResult.Failure;
						}
					}
					else if (AIFSWait != null)
					{
						if (AIFSWait(sender) == Behave.Runtime.BehaveResult.Failure)
						{
							activeID = -1;
							// Now active FAILURE - Wait. Rejected by short forward
							return Behave.Runtime.BehaveResult.Failure;
						}
					}
				}
				
				if (ATFWait != null)
				{
					result = ATFWait(sender, stringParameter, floatParameter, agent, data);
					activeID = -1;
					return result; // Now active built-in forward - Wait
				}
				else if (ATFSWait != null)
				{
					result = ATFSWait(sender);
					activeID = -1;
					return result; // Now active built-in forward - Wait
				}
				else if (ATFPWait != null)
				{
					result = ATFPWait();
					activeID = -1;
					return result; // Now active built-in forward - Wait
				}
				break;
			#endregion
			#region Activate EndScene
			// EndScene, id 6. It uses the same routing and is dispatched by the final sequence
			// step.
			case 6:
				if (init)
				{
					if (AIFEndScene != null)
					{
						if (AIFEndScene(sender, stringParameter, floatParameter, agent, data) == Behave.Runtime.BehaveResult.Failure)
						{
							activeID = -1;
							// Now active FAILURE - EndScene. Rejected by normal forward
							return Behave.Runtime.BehaveResult.Failure;
						}
					}
					else if (AIFSEndScene != null)
					{
						if (AIFSEndScene(sender) == Behave.Runtime.BehaveResult.Failure)
						{
							activeID = -1;
							// Now active FAILURE - EndScene. Rejected by short forward
							return Behave.Runtime.BehaveResult.Failure;
						}
					}
				}
				
				if (ATFEndScene != null)
				{
					result = ATFEndScene(sender, stringParameter, floatParameter, agent, data);
					activeID = -1;
					return result; // Now active built-in forward - EndScene
				}
				else if (ATFSEndScene != null)
				{
					result = ATFSEndScene(sender);
					activeID = -1;
					return result; // Now active built-in forward - EndScene
				}
				else if (ATFPEndScene != null)
				{
					result = ATFPEndScene();
					activeID = -1;
					return result; // Now active built-in forward - EndScene
				}
				break;
			#endregion
			#region Activate PlayAudio
			// PlayAudio, id 9. It uses the same routing and is dispatched by the first sequence
			// step.
			case 9:
				if (init)
				{
					if (AIFPlayAudio != null)
					{
						if (AIFPlayAudio(sender, stringParameter, floatParameter, agent, data) == Behave.Runtime.BehaveResult.Failure)
						{
							activeID = -1;
							// Now active FAILURE - PlayAudio. Rejected by normal forward
							return Behave.Runtime.BehaveResult.Failure;
						}
					}
					else if (AIFSPlayAudio != null)
					{
						if (AIFSPlayAudio(sender) == Behave.Runtime.BehaveResult.Failure)
						{
							activeID = -1;
							// Now active FAILURE - PlayAudio. Rejected by short forward
							return Behave.Runtime.BehaveResult.Failure;
						}
					}
				}
				
				if (ATFPlayAudio != null)
				{
					result = ATFPlayAudio(sender, stringParameter, floatParameter, agent, data);
					activeID = -1;
					return result; // Now active built-in forward - PlayAudio
				}
				else if (ATFSPlayAudio != null)
				{
					result = ATFSPlayAudio(sender);
					activeID = -1;
					return result; // Now active built-in forward - PlayAudio
				}
				else if (ATFPPlayAudio != null)
				{
					result = ATFPPlayAudio();
					activeID = -1;
					return result; // Now active built-in forward - PlayAudio
				}
				break;
			#endregion
			#region Activate TransitionCamera
			// TransitionCamera, id 11. It uses the same routing and is dispatched at steps 7 and
			// 9.
			case 11:
				if (init)
				{
					if (AIFTransitionCamera != null)
					{
						if (AIFTransitionCamera(sender, stringParameter, floatParameter, agent, data) == Behave.Runtime.BehaveResult.Failure)
						{
							activeID = -1;
							// Now active FAILURE - TransitionCamera. Rejected by normal forward
							return Behave.Runtime.BehaveResult.Failure;
						}
					}
					else if (AIFSTransitionCamera != null)
					{
						if (AIFSTransitionCamera(sender) == Behave.Runtime.BehaveResult.Failure)
						{
							activeID = -1;
							// Now active FAILURE - TransitionCamera. Rejected by short forward
							return Behave.Runtime.BehaveResult.Failure;
						}
					}
				}
				
				if (ATFTransitionCamera != null)
				{
					result = ATFTransitionCamera(sender, stringParameter, floatParameter, agent, data);
					activeID = -1;
					return result; // Now active built-in forward - TransitionCamera
				}
				else if (ATFSTransitionCamera != null)
				{
					result = ATFSTransitionCamera(sender);
					activeID = -1;
					return result; // Now active built-in forward - TransitionCamera
				}
				else if (ATFPTransitionCamera != null)
				{
					result = ATFPTransitionCamera();
					activeID = -1;
					return result; // Now active built-in forward - TransitionCamera
				}
				break;
			#endregion
		}
		
		// Fallback for ids without a case, such as 5 or 7, and for known ids with no tick forward.
		// The agent receives only the sender and the init flag, not the string or float parameter
		// or data.
		result = agent.Tick(sender, init);
		activeID = -1;
		return result;
	}
	/// <summary>
	/// Reset counterpart of TickAgent. The first non-null reset forward for the id runs, otherwise
	/// agent.Reset(sender) is called, so each request ends in exactly one of these calls. There is
	/// no init stage and nothing is returned.
	/// </summary>
	public override void ResetAgent(Behave.Runtime.IAgent agent, int id, Behave.Runtime.Tree sender, string stringParameter, float floatParameter, object data)
	{
		// The id is visible through ActiveID while the reset forward runs.
		activeID = id;
		switch (id)
		{
			#region Deactivate FollowSpline
			// FollowSpline reset. The order is five-argument, sender-only, then property.
			case 1:
				if (ARFFollowSpline != null)
				{
					ARFFollowSpline(sender, stringParameter, floatParameter, agent, data);
					activeID = -1;
					return; // Now active custom reset forward - FollowSpline
				}
				else if (ARFSFollowSpline != null)
				{
					ARFSFollowSpline(sender);
					activeID = -1;
					return; // Now active custom reset forward - FollowSpline
				}
				else if (ARFPFollowSpline != null)
				{
					// A property-style reset forward is handed BehaveResult.Success as the value
					// to set, whatever result the action last produced.
					ARFPFollowSpline(Behave.Runtime.BehaveResult.Success);
					activeID = -1;
					return; // Now active custom reset forward - FollowSpline
				}
				// With no reset forward registered, control leaves the switch and reaches
				// agent.Reset.
				break;
			#endregion
			#region Deactivate StartDialog
			// StartDialog reset, routed the same way as FollowSpline.
			case 2:
				if (ARFStartDialog != null)
				{
					ARFStartDialog(sender, stringParameter, floatParameter, agent, data);
					activeID = -1;
					return; // Now active custom reset forward - StartDialog
				}
				else if (ARFSStartDialog != null)
				{
					ARFSStartDialog(sender);
					activeID = -1;
					return; // Now active custom reset forward - StartDialog
				}
				else if (ARFPStartDialog != null)
				{
					ARFPStartDialog(Behave.Runtime.BehaveResult.Success);
					activeID = -1;
					return; // Now active custom reset forward - StartDialog
				}
				break;
			#endregion
			#region Deactivate LookAtTarget
			// LookAtTarget reset. Every one of its six leaves sends its own parameters, but only
			// the five-argument forward receives them.
			case 3:
				if (ARFLookAtTarget != null)
				{
					ARFLookAtTarget(sender, stringParameter, floatParameter, agent, data);
					activeID = -1;
					return; // Now active custom reset forward - LookAtTarget
				}
				else if (ARFSLookAtTarget != null)
				{
					ARFSLookAtTarget(sender);
					activeID = -1;
					return; // Now active custom reset forward - LookAtTarget
				}
				else if (ARFPLookAtTarget != null)
				{
					ARFPLookAtTarget(Behave.Runtime.BehaveResult.Success);
					activeID = -1;
					return; // Now active custom reset forward - LookAtTarget
				}
				break;
			#endregion
			#region Deactivate Wait
			// Wait reset, routed the same way.
			case 4:
				if (ARFWait != null)
				{
					ARFWait(sender, stringParameter, floatParameter, agent, data);
					activeID = -1;
					return; // Now active custom reset forward - Wait
				}
				else if (ARFSWait != null)
				{
					ARFSWait(sender);
					activeID = -1;
					return; // Now active custom reset forward - Wait
				}
				else if (ARFPWait != null)
				{
					ARFPWait(Behave.Runtime.BehaveResult.Success);
					activeID = -1;
					return; // Now active custom reset forward - Wait
				}
				break;
			#endregion
			#region Deactivate EndScene
			// EndScene reset, routed the same way.
			case 6:
				if (ARFEndScene != null)
				{
					ARFEndScene(sender, stringParameter, floatParameter, agent, data);
					activeID = -1;
					return; // Now active custom reset forward - EndScene
				}
				else if (ARFSEndScene != null)
				{
					ARFSEndScene(sender);
					activeID = -1;
					return; // Now active custom reset forward - EndScene
				}
				else if (ARFPEndScene != null)
				{
					ARFPEndScene(Behave.Runtime.BehaveResult.Success);
					activeID = -1;
					return; // Now active custom reset forward - EndScene
				}
				break;
			#endregion
			#region Deactivate PlayAudio
			// PlayAudio reset, routed the same way.
			case 9:
				if (ARFPlayAudio != null)
				{
					ARFPlayAudio(sender, stringParameter, floatParameter, agent, data);
					activeID = -1;
					return; // Now active custom reset forward - PlayAudio
				}
				else if (ARFSPlayAudio != null)
				{
					ARFSPlayAudio(sender);
					activeID = -1;
					return; // Now active custom reset forward - PlayAudio
				}
				else if (ARFPPlayAudio != null)
				{
					ARFPPlayAudio(Behave.Runtime.BehaveResult.Success);
					activeID = -1;
					return; // Now active custom reset forward - PlayAudio
				}
				break;
			#endregion
			#region Deactivate TransitionCamera
			// TransitionCamera reset, routed the same way.
			case 11:
				if (ARFTransitionCamera != null)
				{
					ARFTransitionCamera(sender, stringParameter, floatParameter, agent, data);
					activeID = -1;
					return; // Now active custom reset forward - TransitionCamera
				}
				else if (ARFSTransitionCamera != null)
				{
					ARFSTransitionCamera(sender);
					activeID = -1;
					return; // Now active custom reset forward - TransitionCamera
				}
				else if (ARFPTransitionCamera != null)
				{
					ARFPTransitionCamera(Behave.Runtime.BehaveResult.Success);
					activeID = -1;
					return; // Now active custom reset forward - TransitionCamera
				}
				break;
			#endregion
		}
		
		// Also reached for ids with no case, so an unknown id is reset by the agent itself.
		agent.Reset(sender);
		activeID = -1;
	}
	#endregion
	#region Registering Forwards
	// INIT
	#region Init Register
	public override void SetInitForward(int id, Behave.Runtime.TickForward init)
	{
		// Stores a five-argument init forward for one of the seven action ids. A non-null delegate
		// clears the sender-only slot for that id, so TickAgent never sees both. Passing null
		// clears only this slot and leaves any sender-only init forward in place.
		switch (id)
		{
			case 1:
				AIFFollowSpline = init;
				
				if (init != null)
				{
					AIFSFollowSpline = null;
				}
				break;
			case 2:
				AIFStartDialog = init;
				
				if (init != null)
				{
					AIFSStartDialog = null;
				}
				break;
			case 3:
				AIFLookAtTarget = init;
				
				if (init != null)
				{
					AIFSLookAtTarget = null;
				}
				break;
			case 4:
				AIFWait = init;
				
				if (init != null)
				{
					AIFSWait = null;
				}
				break;
			case 6:
				AIFEndScene = init;
				
				if (init != null)
				{
					AIFSEndScene = null;
				}
				break;
			case 9:
				AIFPlayAudio = init;
				
				if (init != null)
				{
					AIFSPlayAudio = null;
				}
				break;
			case 11:
				AIFTransitionCamera = init;
				
				if (init != null)
				{
					AIFSTransitionCamera = null;
				}
				break;
			// Any other id is only logged as an error, together with its IsAction and IsDecorator
			// results, and nothing is stored.
			default:
				Behave.Runtime.Resources.LogError("Unable to register init forward for ID " + id + " - IsAction: " + BLRealTimeCinemasLibrary.IsAction(id) + ", IsDecorator: " + BLRealTimeCinemasLibrary.IsDecorator(id) + ".");
				break;
		}
	}
	
	#endregion

	// SHORT INIT
	#region Init Register Short
	public override void SetInitForward(int id, Behave.Runtime.TickForwardShort init)
	{
		// Sender-only counterpart of the init registration above. A non-null delegate clears the
		// five-argument slot for the same id, so a later registration of either shape replaces an
		// earlier one of the other shape.
		switch (id)
		{
			case 1:
				AIFSFollowSpline = init;
				
				if (init != null)
				{
					AIFFollowSpline = null;
				}
				break;
			case 2:
				AIFSStartDialog = init;
				
				if (init != null)
				{
					AIFStartDialog = null;
				}
				break;
			case 3:
				AIFSLookAtTarget = init;
				
				if (init != null)
				{
					AIFLookAtTarget = null;
				}
				break;
			case 4:
				AIFSWait = init;
				
				if (init != null)
				{
					AIFWait = null;
				}
				break;
			case 6:
				AIFSEndScene = init;
				
				if (init != null)
				{
					AIFEndScene = null;
				}
				break;
			case 9:
				AIFSPlayAudio = init;
				
				if (init != null)
				{
					AIFPlayAudio = null;
				}
				break;
			case 11:
				AIFSTransitionCamera = init;
				
				if (init != null)
				{
					AIFTransitionCamera = null;
				}
				break;
			// Unknown ids are logged with the same message as the five-argument overload, so the
			// log does not say which shape was offered.
			default:
				Behave.Runtime.Resources.LogError("Unable to register init forward for ID " + id + " - IsAction: " + BLRealTimeCinemasLibrary.IsAction(id) + ", IsDecorator: " + BLRealTimeCinemasLibrary.IsDecorator(id) + ".");
				break;
		}
	}
	
	#endregion

	// TICK
	#region Tick Register
	public override void SetTickForward(int id, Behave.Runtime.TickForward tick)
	{
		// Stores a five-argument tick forward. Each non-null delegate clears both other tick
		// shapes for its id, which keeps at most one tick slot non-null per action. For example,
		// registering a five-argument forward for id 4 after a property forward for id 4 sets
		// ATFWait and sets ATFPWait to null.
		switch (id)
		{
			case 1:
				ATFFollowSpline = tick;
				
				// The two checks test the same value. Together they null both the sender-only and
				// the property slot whenever tick is non-null.
				if (tick != null)
				{
					ATFSFollowSpline = null;
				}

				if (tick != null)
				{
					ATFPFollowSpline = null;
				}
				break;
			case 2:
				ATFStartDialog = tick;
				
				if (tick != null)
				{
					ATFSStartDialog = null;
				}

				if (tick != null)
				{
					ATFPStartDialog = null;
				}
				break;
			case 3:
				ATFLookAtTarget = tick;
				
				if (tick != null)
				{
					ATFSLookAtTarget = null;
				}

				if (tick != null)
				{
					ATFPLookAtTarget = null;
				}
				break;
			case 4:
				ATFWait = tick;
				
				if (tick != null)
				{
					ATFSWait = null;
				}

				if (tick != null)
				{
					ATFPWait = null;
				}
				break;
			case 6:
				ATFEndScene = tick;
				
				if (tick != null)
				{
					ATFSEndScene = null;
				}

				if (tick != null)
				{
					ATFPEndScene = null;
				}
				break;
			case 9:
				ATFPlayAudio = tick;
				
				if (tick != null)
				{
					ATFSPlayAudio = null;
				}

				if (tick != null)
				{
					ATFPPlayAudio = null;
				}
				break;
			case 11:
				ATFTransitionCamera = tick;
				
				if (tick != null)
				{
					ATFSTransitionCamera = null;
				}

				if (tick != null)
				{
					ATFPTransitionCamera = null;
				}
				break;
			// Unknown ids are logged with their IsAction and IsDecorator results, and nothing is
			// stored.
			default:
				Behave.Runtime.Resources.LogError("Unable to register tick forward for ID " + id + " - IsAction: " + BLRealTimeCinemasLibrary.IsAction(id) + ", IsDecorator: " + BLRealTimeCinemasLibrary.IsDecorator(id) + ".");
				break;
		}
	}
	
	#endregion

	// RESET
	#region Reset Register
	public override void SetResetForward(int id, Behave.Runtime.ResetForward reset)
	{
		// Stores a five-argument reset forward. A non-null delegate clears the sender-only and
		// property reset slots for its id, and null clears only this slot.
		switch (id)
		{
			case 1:
				ARFFollowSpline = reset;
				
				if (reset != null)
				{
					ARFSFollowSpline = null;
				}

				if (reset != null)
				{
					ARFPFollowSpline = null;
				}
				break;
			case 2:
				ARFStartDialog = reset;
				
				if (reset != null)
				{
					ARFSStartDialog = null;
				}

				if (reset != null)
				{
					ARFPStartDialog = null;
				}
				break;
			case 3:
				ARFLookAtTarget = reset;
				
				if (reset != null)
				{
					ARFSLookAtTarget = null;
				}

				if (reset != null)
				{
					ARFPLookAtTarget = null;
				}
				break;
			case 4:
				ARFWait = reset;
				
				if (reset != null)
				{
					ARFSWait = null;
				}

				if (reset != null)
				{
					ARFPWait = null;
				}
				break;
			case 6:
				ARFEndScene = reset;
				
				if (reset != null)
				{
					ARFSEndScene = null;
				}

				if (reset != null)
				{
					ARFPEndScene = null;
				}
				break;
			case 9:
				ARFPlayAudio = reset;
				
				if (reset != null)
				{
					ARFSPlayAudio = null;
				}

				if (reset != null)
				{
					ARFPPlayAudio = null;
				}
				break;
			case 11:
				ARFTransitionCamera = reset;
				
				if (reset != null)
				{
					ARFSTransitionCamera = null;
				}

				if (reset != null)
				{
					ARFPTransitionCamera = null;
				}
				break;
			// Unknown ids are only logged.
			default:
				Behave.Runtime.Resources.LogError("Unable to register reset forward for ID " + id + " - IsAction: " + BLRealTimeCinemasLibrary.IsAction(id) + ", IsDecorator: " + BLRealTimeCinemasLibrary.IsDecorator(id) + ".");
				break;
		}
	}
	
	#endregion

	// SHORT TICK
	#region Tick Register Short
	public override void SetTickForward(int id, Behave.Runtime.TickForwardShort tick)
	{
		// Stores a sender-only tick forward. A non-null delegate clears the five-argument and
		// property tick slots for the same id, so the last non-null registration of any shape
		// wins.
		switch (id)
		{
			case 1:
				ATFSFollowSpline = tick;
				
				if (tick != null)
				{
					ATFFollowSpline = null;
				}

				if (tick != null)
				{
					ATFPFollowSpline = null;
				}
				break;
			case 2:
				ATFSStartDialog = tick;
				
				if (tick != null)
				{
					ATFStartDialog = null;
				}

				if (tick != null)
				{
					ATFPStartDialog = null;
				}
				break;
			case 3:
				ATFSLookAtTarget = tick;
				
				if (tick != null)
				{
					ATFLookAtTarget = null;
				}

				if (tick != null)
				{
					ATFPLookAtTarget = null;
				}
				break;
			case 4:
				ATFSWait = tick;
				
				if (tick != null)
				{
					ATFWait = null;
				}

				if (tick != null)
				{
					ATFPWait = null;
				}
				break;
			case 6:
				ATFSEndScene = tick;
				
				if (tick != null)
				{
					ATFEndScene = null;
				}

				if (tick != null)
				{
					ATFPEndScene = null;
				}
				break;
			case 9:
				ATFSPlayAudio = tick;
				
				if (tick != null)
				{
					ATFPlayAudio = null;
				}

				if (tick != null)
				{
					ATFPPlayAudio = null;
				}
				break;
			case 11:
				ATFSTransitionCamera = tick;
				
				if (tick != null)
				{
					ATFTransitionCamera = null;
				}

				if (tick != null)
				{
					ATFPTransitionCamera = null;
				}
				break;
			// Unknown ids are only logged.
			default:
				Behave.Runtime.Resources.LogError("Unable to register tick forward for ID " + id + " - IsAction: " + BLRealTimeCinemasLibrary.IsAction(id) + ", IsDecorator: " + BLRealTimeCinemasLibrary.IsDecorator(id) + ".");
				break;
		}
	}
	
	#endregion

	// SHORT RESET
	#region Reset Register Short
	public override void SetResetForward(int id, Behave.Runtime.ResetForwardShort reset)
	{
		// Stores a sender-only reset forward and, when it is non-null, clears the other two reset
		// shapes for the id.
		switch (id)
		{
			case 1:
				ARFSFollowSpline = reset;
				
				if (reset != null)
				{
					ARFFollowSpline = null;
				}

				if (reset != null)
				{
					ARFPFollowSpline = null;
				}
				break;
			case 2:
				ARFSStartDialog = reset;
				
				if (reset != null)
				{
					ARFStartDialog = null;
				}

				if (reset != null)
				{
					ARFPStartDialog = null;
				}
				break;
			case 3:
				ARFSLookAtTarget = reset;
				
				if (reset != null)
				{
					ARFLookAtTarget = null;
				}

				if (reset != null)
				{
					ARFPLookAtTarget = null;
				}
				break;
			case 4:
				ARFSWait = reset;
				
				if (reset != null)
				{
					ARFWait = null;
				}

				if (reset != null)
				{
					ARFPWait = null;
				}
				break;
			case 6:
				ARFSEndScene = reset;
				
				if (reset != null)
				{
					ARFEndScene = null;
				}

				if (reset != null)
				{
					ARFPEndScene = null;
				}
				break;
			case 9:
				ARFSPlayAudio = reset;
				
				if (reset != null)
				{
					ARFPlayAudio = null;
				}

				if (reset != null)
				{
					ARFPPlayAudio = null;
				}
				break;
			case 11:
				ARFSTransitionCamera = reset;
				
				if (reset != null)
				{
					ARFTransitionCamera = null;
				}

				if (reset != null)
				{
					ARFPTransitionCamera = null;
				}
				break;
			// Unknown ids are only logged.
			default:
				Behave.Runtime.Resources.LogError("Unable to register reset forward for ID " + id + " - IsAction: " + BLRealTimeCinemasLibrary.IsAction(id) + ", IsDecorator: " + BLRealTimeCinemasLibrary.IsDecorator(id) + ".");
				break;
		}
	}
	
	#endregion

	// PROPERTY TICK
	#region Tick Register Property
	public override void SetTickForward(int id, Behave.Runtime.TickForwardProperty tick)
	{
		// Stores a no-argument tick forward, as produced from a property getter by
		// ReflectForwards. When it is non-null, the five-argument and sender-only tick slots for
		// the id are cleared. TickAgent checks this shape last, but because of the clearing it is
		// the only tick slot set whenever it is set.
		switch (id)
		{
			case 1:
				ATFPFollowSpline = tick;
				
				if (tick != null)
				{
					ATFFollowSpline = null;
				}

				if (tick != null)
				{
					ATFSFollowSpline = null;
				}
				break;
			case 2:
				ATFPStartDialog = tick;
				
				if (tick != null)
				{
					ATFStartDialog = null;
				}

				if (tick != null)
				{
					ATFSStartDialog = null;
				}
				break;
			case 3:
				ATFPLookAtTarget = tick;
				
				if (tick != null)
				{
					ATFLookAtTarget = null;
				}

				if (tick != null)
				{
					ATFSLookAtTarget = null;
				}
				break;
			case 4:
				ATFPWait = tick;
				
				if (tick != null)
				{
					ATFWait = null;
				}

				if (tick != null)
				{
					ATFSWait = null;
				}
				break;
			case 6:
				ATFPEndScene = tick;
				
				if (tick != null)
				{
					ATFEndScene = null;
				}

				if (tick != null)
				{
					ATFSEndScene = null;
				}
				break;
			case 9:
				ATFPPlayAudio = tick;
				
				if (tick != null)
				{
					ATFPlayAudio = null;
				}

				if (tick != null)
				{
					ATFSPlayAudio = null;
				}
				break;
			case 11:
				ATFPTransitionCamera = tick;
				
				if (tick != null)
				{
					ATFTransitionCamera = null;
				}

				if (tick != null)
				{
					ATFSTransitionCamera = null;
				}
				break;
			// Unknown ids are only logged.
			default:
				Behave.Runtime.Resources.LogError("Unable to register tick forward for ID " + id + " - IsAction: " + BLRealTimeCinemasLibrary.IsAction(id) + ", IsDecorator: " + BLRealTimeCinemasLibrary.IsDecorator(id) + ".");
				break;
		}
	}
	
	#endregion

	// PROPERTY RESET
	#region Reset Register Property
	public override void SetResetForward(int id, Behave.Runtime.ResetForwardProperty reset)
	{
		// Stores a reset forward that takes a BehaveResult, as produced from a property setter.
		// When it is non-null, the other reset shapes for the id are cleared, and ResetAgent calls
		// it with BehaveResult.Success.
		switch (id)
		{
			case 1:
				ARFPFollowSpline = reset;
				
				if (reset != null)
				{
					ARFFollowSpline = null;
				}

				if (reset != null)
				{
					ARFSFollowSpline = null;
				}
				break;
			case 2:
				ARFPStartDialog = reset;
				
				if (reset != null)
				{
					ARFStartDialog = null;
				}

				if (reset != null)
				{
					ARFSStartDialog = null;
				}
				break;
			case 3:
				ARFPLookAtTarget = reset;
				
				if (reset != null)
				{
					ARFLookAtTarget = null;
				}

				if (reset != null)
				{
					ARFSLookAtTarget = null;
				}
				break;
			case 4:
				ARFPWait = reset;
				
				if (reset != null)
				{
					ARFWait = null;
				}

				if (reset != null)
				{
					ARFSWait = null;
				}
				break;
			case 6:
				ARFPEndScene = reset;
				
				if (reset != null)
				{
					ARFEndScene = null;
				}

				if (reset != null)
				{
					ARFSEndScene = null;
				}
				break;
			case 9:
				ARFPPlayAudio = reset;
				
				if (reset != null)
				{
					ARFPlayAudio = null;
				}

				if (reset != null)
				{
					ARFSPlayAudio = null;
				}
				break;
			case 11:
				ARFPTransitionCamera = reset;
				
				if (reset != null)
				{
					ARFTransitionCamera = null;
				}

				if (reset != null)
				{
					ARFSTransitionCamera = null;
				}
				break;
			// Unknown ids are only logged.
			default:
				Behave.Runtime.Resources.LogError("Unable to register reset forward for ID " + id + " - IsAction: " + BLRealTimeCinemasLibrary.IsAction(id) + ", IsDecorator: " + BLRealTimeCinemasLibrary.IsDecorator(id) + ".");
				break;
		}
	}
	
	#endregion

	// REFLECT FORWARDS
	#region Reflect Forwards
	public override void ReflectForwards(object target)
	{
		// With a null target nothing is bound, and any forwards registered earlier stay as they
		// are.
		if (target != null)
		{
			// Lookups use the target's runtime type. With Instance and Public flags and no
			// DeclaredOnly, inherited public instance members are candidates too.
			System.Type t = target.GetType();
			System.Reflection.MethodInfo initMethod = null;
			System.Reflection.MethodInfo tickMethod = null;
			System.Reflection.MethodInfo resetMethod = null;
			System.Reflection.PropertyInfo actionProperty = null;
			
			// initFull, tickFull and resetFull end up true only when the Tree-only fallback
			// matched, and they then choose the sender-only delegate types. propertyGet and
			// propertySet mark parts taken from the property. All five are cleared at the end of
			// each action's region.
			bool initFull = false;
			bool tickFull = false;
			bool resetFull = false;
			bool propertyGet = false;
			bool propertySet = false;
			
			#region FollowSpline
			// First choice for the FollowSpline init: InitFollowSplineAction with parameters
			// (Tree, string, float, IAgent, object). A method with that name and signature but
			// another return type is discarded rather than bound.
			initMethod = t.GetMethod("InitFollowSplineAction", System.Reflection.BindingFlags.InvokeMethod | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public, null, new System.Type[] { typeof(Behave.Runtime.Tree), typeof(string), typeof(float), typeof(Behave.Runtime.IAgent), typeof(object) }, null);
			if (initMethod == null || initMethod.ReturnType != typeof(Behave.Runtime.BehaveResult))
			{
				initMethod = null;
			}
			// Tick methods must return BehaveResult to qualify, under the same signature rule.
			tickMethod = t.GetMethod("TickFollowSplineAction", System.Reflection.BindingFlags.InvokeMethod | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public, null, new System.Type[] { typeof(Behave.Runtime.Tree), typeof(string), typeof(float), typeof(Behave.Runtime.IAgent), typeof(object) }, null);
			if (tickMethod == null || tickMethod.ReturnType != typeof(Behave.Runtime.BehaveResult))
			{
				tickMethod = null;
			}
			// Reset methods must return void, because ResetAgent ignores any result.
			resetMethod = t.GetMethod("ResetFollowSplineAction", System.Reflection.BindingFlags.InvokeMethod | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public, null, new System.Type[] { typeof(Behave.Runtime.Tree), typeof(string), typeof(float), typeof(Behave.Runtime.IAgent), typeof(object) }, null);
			if (resetMethod == null || resetMethod.ReturnType != typeof(void))
			{
				resetMethod = null;
			}
			
			// Fallback to an overload taking only a Tree, tried only for a part that the
			// five-argument lookup did not find. A match sets the matching Full flag.
			if (initMethod == null)
			{
				initMethod = t.GetMethod("InitFollowSplineAction", System.Reflection.BindingFlags.InvokeMethod | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public, null, new System.Type[] { typeof(Behave.Runtime.Tree) }, null);
				if (initMethod == null || initMethod.ReturnType != typeof(Behave.Runtime.BehaveResult))
				{
					initMethod = null;
				}
				
				initFull = (initMethod != null);
			}
			if (tickMethod == null)
			{
				tickMethod = t.GetMethod("TickFollowSplineAction", System.Reflection.BindingFlags.InvokeMethod | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public, null, new System.Type[] { typeof(Behave.Runtime.Tree) }, null);
				if (tickMethod == null || tickMethod.ReturnType != typeof(Behave.Runtime.BehaveResult))
				{
					tickMethod = null;
				}
				
				tickFull = (tickMethod != null);
			}
			if (resetMethod == null)
			{
				resetMethod = t.GetMethod("ResetFollowSplineAction", System.Reflection.BindingFlags.InvokeMethod | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public, null, new System.Type[] { typeof(Behave.Runtime.Tree) }, null);
				if (resetMethod == null || resetMethod.ReturnType != typeof(void))
				{
					resetMethod = null;
				}
				
				resetFull = (resetMethod != null);
			}
			// Last resort is a public property FollowSplineAction of type BehaveResult with no
			// index parameters. Its getter can serve as the tick forward and its setter as the
			// reset forward, each only when no method filled that part. GetGetMethod and
			// GetSetMethod return null for a missing or non-public accessor, and nothing is then
			// bound for that part even though the flag is set.
			actionProperty = t.GetProperty("FollowSplineAction", System.Reflection.BindingFlags.InvokeMethod | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public, null, typeof(Behave.Runtime.BehaveResult), new System.Type[0], null);
			if (actionProperty != null)
			{
				if (tickMethod == null)
				{
					tickMethod = actionProperty.GetGetMethod();
					propertyGet = true;
				}
				if (resetMethod == null)
				{
					resetMethod = actionProperty.GetSetMethod();
					propertySet = true;
				}
			}
			
			// Parts are bound in the order init, tick, reset. Each Set...Forward call replaces the
			// other shapes for id 1 only when something was found, so a part with no match keeps
			// whatever was registered before.
			if (initMethod != null)
			{
				if (initFull)
				{
					// initFull here means the Tree-only overload was the one found, so it is
					// wrapped as the sender-only delegate type.
					SetInitForward(1, (Behave.Runtime.TickForwardShort)System.Delegate.CreateDelegate(typeof(Behave.Runtime.TickForwardShort), target, initMethod));
				}
				else
				{
					SetInitForward(1, (Behave.Runtime.TickForward)System.Delegate.CreateDelegate(typeof(Behave.Runtime.TickForward), target, initMethod));
				}
			}
			
			// The propertyGet branch is checked first, but the getter is only taken when no method
			// was found, so at most one of the three branches applies to any found member.
			if (tickMethod != null)
			{
				if (propertyGet)
				{
					SetTickForward(1, (Behave.Runtime.TickForwardProperty)System.Delegate.CreateDelegate(typeof(Behave.Runtime.TickForwardProperty), target, tickMethod));
				}
				else if (tickFull)
				{
					SetTickForward(1, (Behave.Runtime.TickForwardShort)System.Delegate.CreateDelegate(typeof(Behave.Runtime.TickForwardShort), target, tickMethod));
				}
				else
				{
					SetTickForward(1, (Behave.Runtime.TickForward)System.Delegate.CreateDelegate(typeof(Behave.Runtime.TickForward), target, tickMethod));
				}
			}
			
			// As with tick, propertySet is true only when no reset method was found and the setter
			// took its place.
			if (resetMethod != null)
			{
				if (propertySet)
				{
					SetResetForward(1, (Behave.Runtime.ResetForwardProperty)System.Delegate.CreateDelegate(typeof(Behave.Runtime.ResetForwardProperty), target, resetMethod));
				}
				else if (resetFull)
				{
					SetResetForward(1, (Behave.Runtime.ResetForwardShort)System.Delegate.CreateDelegate(typeof(Behave.Runtime.ResetForwardShort), target, resetMethod));
				}
				else
				{
					SetResetForward(1, (Behave.Runtime.ResetForward)System.Delegate.CreateDelegate(typeof(Behave.Runtime.ResetForward), target, resetMethod));
				}
			}
			
			// Clear the flags so the next action starts from false. The MethodInfo variables are
			// overwritten by the next lookups anyway.
			initFull = false;
			tickFull = false;
			resetFull = false;
			propertyGet = false;
			propertySet = false;
			#endregion
			#region StartDialog
			// StartDialog uses the same three-stage lookup as FollowSpline: five-argument method,
			// then Tree-only overload, then the StartDialogAction property. What it finds is bound
			// to id 2.
			initMethod = t.GetMethod("InitStartDialogAction", System.Reflection.BindingFlags.InvokeMethod | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public, null, new System.Type[] { typeof(Behave.Runtime.Tree), typeof(string), typeof(float), typeof(Behave.Runtime.IAgent), typeof(object) }, null);
			if (initMethod == null || initMethod.ReturnType != typeof(Behave.Runtime.BehaveResult))
			{
				initMethod = null;
			}
			tickMethod = t.GetMethod("TickStartDialogAction", System.Reflection.BindingFlags.InvokeMethod | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public, null, new System.Type[] { typeof(Behave.Runtime.Tree), typeof(string), typeof(float), typeof(Behave.Runtime.IAgent), typeof(object) }, null);
			if (tickMethod == null || tickMethod.ReturnType != typeof(Behave.Runtime.BehaveResult))
			{
				tickMethod = null;
			}
			resetMethod = t.GetMethod("ResetStartDialogAction", System.Reflection.BindingFlags.InvokeMethod | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public, null, new System.Type[] { typeof(Behave.Runtime.Tree), typeof(string), typeof(float), typeof(Behave.Runtime.IAgent), typeof(object) }, null);
			if (resetMethod == null || resetMethod.ReturnType != typeof(void))
			{
				resetMethod = null;
			}
			
			if (initMethod == null)
			{
				initMethod = t.GetMethod("InitStartDialogAction", System.Reflection.BindingFlags.InvokeMethod | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public, null, new System.Type[] { typeof(Behave.Runtime.Tree) }, null);
				if (initMethod == null || initMethod.ReturnType != typeof(Behave.Runtime.BehaveResult))
				{
					initMethod = null;
				}
				
				initFull = (initMethod != null);
			}
			if (tickMethod == null)
			{
				tickMethod = t.GetMethod("TickStartDialogAction", System.Reflection.BindingFlags.InvokeMethod | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public, null, new System.Type[] { typeof(Behave.Runtime.Tree) }, null);
				if (tickMethod == null || tickMethod.ReturnType != typeof(Behave.Runtime.BehaveResult))
				{
					tickMethod = null;
				}
				
				tickFull = (tickMethod != null);
			}
			if (resetMethod == null)
			{
				resetMethod = t.GetMethod("ResetStartDialogAction", System.Reflection.BindingFlags.InvokeMethod | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public, null, new System.Type[] { typeof(Behave.Runtime.Tree) }, null);
				if (resetMethod == null || resetMethod.ReturnType != typeof(void))
				{
					resetMethod = null;
				}
				
				resetFull = (resetMethod != null);
			}
			// The StartDialogAction property fills only the tick or reset parts that neither
			// method lookup found.
			actionProperty = t.GetProperty("StartDialogAction", System.Reflection.BindingFlags.InvokeMethod | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public, null, typeof(Behave.Runtime.BehaveResult), new System.Type[0], null);
			if (actionProperty != null)
			{
				if (tickMethod == null)
				{
					tickMethod = actionProperty.GetGetMethod();
					propertyGet = true;
				}
				if (resetMethod == null)
				{
					resetMethod = actionProperty.GetSetMethod();
					propertySet = true;
				}
			}
			
			// Init, tick and reset binding for id 2, following the same precedence as id 1.
			if (initMethod != null)
			{
				if (initFull)
				{
					SetInitForward(2, (Behave.Runtime.TickForwardShort)System.Delegate.CreateDelegate(typeof(Behave.Runtime.TickForwardShort), target, initMethod));
				}
				else
				{
					SetInitForward(2, (Behave.Runtime.TickForward)System.Delegate.CreateDelegate(typeof(Behave.Runtime.TickForward), target, initMethod));
				}
			}
			
			if (tickMethod != null)
			{
				if (propertyGet)
				{
					SetTickForward(2, (Behave.Runtime.TickForwardProperty)System.Delegate.CreateDelegate(typeof(Behave.Runtime.TickForwardProperty), target, tickMethod));
				}
				else if (tickFull)
				{
					SetTickForward(2, (Behave.Runtime.TickForwardShort)System.Delegate.CreateDelegate(typeof(Behave.Runtime.TickForwardShort), target, tickMethod));
				}
				else
				{
					SetTickForward(2, (Behave.Runtime.TickForward)System.Delegate.CreateDelegate(typeof(Behave.Runtime.TickForward), target, tickMethod));
				}
			}
			
			if (resetMethod != null)
			{
				if (propertySet)
				{
					SetResetForward(2, (Behave.Runtime.ResetForwardProperty)System.Delegate.CreateDelegate(typeof(Behave.Runtime.ResetForwardProperty), target, resetMethod));
				}
				else if (resetFull)
				{
					SetResetForward(2, (Behave.Runtime.ResetForwardShort)System.Delegate.CreateDelegate(typeof(Behave.Runtime.ResetForwardShort), target, resetMethod));
				}
				else
				{
					SetResetForward(2, (Behave.Runtime.ResetForward)System.Delegate.CreateDelegate(typeof(Behave.Runtime.ResetForward), target, resetMethod));
				}
			}
			
			initFull = false;
			tickFull = false;
			resetFull = false;
			propertyGet = false;
			propertySet = false;
			#endregion
			#region LookAtTarget
			// LookAtTarget uses the same lookup, with names InitLookAtTargetAction,
			// TickLookAtTargetAction, ResetLookAtTargetAction and the LookAtTargetAction property,
			// bound to id 3.
			initMethod = t.GetMethod("InitLookAtTargetAction", System.Reflection.BindingFlags.InvokeMethod | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public, null, new System.Type[] { typeof(Behave.Runtime.Tree), typeof(string), typeof(float), typeof(Behave.Runtime.IAgent), typeof(object) }, null);
			if (initMethod == null || initMethod.ReturnType != typeof(Behave.Runtime.BehaveResult))
			{
				initMethod = null;
			}
			tickMethod = t.GetMethod("TickLookAtTargetAction", System.Reflection.BindingFlags.InvokeMethod | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public, null, new System.Type[] { typeof(Behave.Runtime.Tree), typeof(string), typeof(float), typeof(Behave.Runtime.IAgent), typeof(object) }, null);
			if (tickMethod == null || tickMethod.ReturnType != typeof(Behave.Runtime.BehaveResult))
			{
				tickMethod = null;
			}
			resetMethod = t.GetMethod("ResetLookAtTargetAction", System.Reflection.BindingFlags.InvokeMethod | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public, null, new System.Type[] { typeof(Behave.Runtime.Tree), typeof(string), typeof(float), typeof(Behave.Runtime.IAgent), typeof(object) }, null);
			if (resetMethod == null || resetMethod.ReturnType != typeof(void))
			{
				resetMethod = null;
			}
			
			if (initMethod == null)
			{
				initMethod = t.GetMethod("InitLookAtTargetAction", System.Reflection.BindingFlags.InvokeMethod | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public, null, new System.Type[] { typeof(Behave.Runtime.Tree) }, null);
				if (initMethod == null || initMethod.ReturnType != typeof(Behave.Runtime.BehaveResult))
				{
					initMethod = null;
				}
				
				initFull = (initMethod != null);
			}
			if (tickMethod == null)
			{
				tickMethod = t.GetMethod("TickLookAtTargetAction", System.Reflection.BindingFlags.InvokeMethod | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public, null, new System.Type[] { typeof(Behave.Runtime.Tree) }, null);
				if (tickMethod == null || tickMethod.ReturnType != typeof(Behave.Runtime.BehaveResult))
				{
					tickMethod = null;
				}
				
				tickFull = (tickMethod != null);
			}
			if (resetMethod == null)
			{
				resetMethod = t.GetMethod("ResetLookAtTargetAction", System.Reflection.BindingFlags.InvokeMethod | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public, null, new System.Type[] { typeof(Behave.Runtime.Tree) }, null);
				if (resetMethod == null || resetMethod.ReturnType != typeof(void))
				{
					resetMethod = null;
				}
				
				resetFull = (resetMethod != null);
			}
			actionProperty = t.GetProperty("LookAtTargetAction", System.Reflection.BindingFlags.InvokeMethod | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public, null, typeof(Behave.Runtime.BehaveResult), new System.Type[0], null);
			if (actionProperty != null)
			{
				if (tickMethod == null)
				{
					tickMethod = actionProperty.GetGetMethod();
					propertyGet = true;
				}
				if (resetMethod == null)
				{
					resetMethod = actionProperty.GetSetMethod();
					propertySet = true;
				}
			}
			
			// The id 3 bindings serve all six LookAtTarget leaves of the sequence at once, since
			// forwards are stored per action id and not per leaf.
			if (initMethod != null)
			{
				if (initFull)
				{
					SetInitForward(3, (Behave.Runtime.TickForwardShort)System.Delegate.CreateDelegate(typeof(Behave.Runtime.TickForwardShort), target, initMethod));
				}
				else
				{
					SetInitForward(3, (Behave.Runtime.TickForward)System.Delegate.CreateDelegate(typeof(Behave.Runtime.TickForward), target, initMethod));
				}
			}
			
			if (tickMethod != null)
			{
				if (propertyGet)
				{
					SetTickForward(3, (Behave.Runtime.TickForwardProperty)System.Delegate.CreateDelegate(typeof(Behave.Runtime.TickForwardProperty), target, tickMethod));
				}
				else if (tickFull)
				{
					SetTickForward(3, (Behave.Runtime.TickForwardShort)System.Delegate.CreateDelegate(typeof(Behave.Runtime.TickForwardShort), target, tickMethod));
				}
				else
				{
					SetTickForward(3, (Behave.Runtime.TickForward)System.Delegate.CreateDelegate(typeof(Behave.Runtime.TickForward), target, tickMethod));
				}
			}
			
			if (resetMethod != null)
			{
				if (propertySet)
				{
					SetResetForward(3, (Behave.Runtime.ResetForwardProperty)System.Delegate.CreateDelegate(typeof(Behave.Runtime.ResetForwardProperty), target, resetMethod));
				}
				else if (resetFull)
				{
					SetResetForward(3, (Behave.Runtime.ResetForwardShort)System.Delegate.CreateDelegate(typeof(Behave.Runtime.ResetForwardShort), target, resetMethod));
				}
				else
				{
					SetResetForward(3, (Behave.Runtime.ResetForward)System.Delegate.CreateDelegate(typeof(Behave.Runtime.ResetForward), target, resetMethod));
				}
			}
			
			initFull = false;
			tickFull = false;
			resetFull = false;
			propertyGet = false;
			propertySet = false;
			#endregion
			#region Wait
			// Wait uses the same lookup, with names built around Wait, bound to id 4.
			initMethod = t.GetMethod("InitWaitAction", System.Reflection.BindingFlags.InvokeMethod | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public, null, new System.Type[] { typeof(Behave.Runtime.Tree), typeof(string), typeof(float), typeof(Behave.Runtime.IAgent), typeof(object) }, null);
			if (initMethod == null || initMethod.ReturnType != typeof(Behave.Runtime.BehaveResult))
			{
				initMethod = null;
			}
			tickMethod = t.GetMethod("TickWaitAction", System.Reflection.BindingFlags.InvokeMethod | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public, null, new System.Type[] { typeof(Behave.Runtime.Tree), typeof(string), typeof(float), typeof(Behave.Runtime.IAgent), typeof(object) }, null);
			if (tickMethod == null || tickMethod.ReturnType != typeof(Behave.Runtime.BehaveResult))
			{
				tickMethod = null;
			}
			resetMethod = t.GetMethod("ResetWaitAction", System.Reflection.BindingFlags.InvokeMethod | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public, null, new System.Type[] { typeof(Behave.Runtime.Tree), typeof(string), typeof(float), typeof(Behave.Runtime.IAgent), typeof(object) }, null);
			if (resetMethod == null || resetMethod.ReturnType != typeof(void))
			{
				resetMethod = null;
			}
			
			if (initMethod == null)
			{
				initMethod = t.GetMethod("InitWaitAction", System.Reflection.BindingFlags.InvokeMethod | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public, null, new System.Type[] { typeof(Behave.Runtime.Tree) }, null);
				if (initMethod == null || initMethod.ReturnType != typeof(Behave.Runtime.BehaveResult))
				{
					initMethod = null;
				}
				
				initFull = (initMethod != null);
			}
			if (tickMethod == null)
			{
				tickMethod = t.GetMethod("TickWaitAction", System.Reflection.BindingFlags.InvokeMethod | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public, null, new System.Type[] { typeof(Behave.Runtime.Tree) }, null);
				if (tickMethod == null || tickMethod.ReturnType != typeof(Behave.Runtime.BehaveResult))
				{
					tickMethod = null;
				}
				
				tickFull = (tickMethod != null);
			}
			if (resetMethod == null)
			{
				resetMethod = t.GetMethod("ResetWaitAction", System.Reflection.BindingFlags.InvokeMethod | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public, null, new System.Type[] { typeof(Behave.Runtime.Tree) }, null);
				if (resetMethod == null || resetMethod.ReturnType != typeof(void))
				{
					resetMethod = null;
				}
				
				resetFull = (resetMethod != null);
			}
			actionProperty = t.GetProperty("WaitAction", System.Reflection.BindingFlags.InvokeMethod | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public, null, typeof(Behave.Runtime.BehaveResult), new System.Type[0], null);
			if (actionProperty != null)
			{
				if (tickMethod == null)
				{
					tickMethod = actionProperty.GetGetMethod();
					propertyGet = true;
				}
				if (resetMethod == null)
				{
					resetMethod = actionProperty.GetSetMethod();
					propertySet = true;
				}
			}
			
			// Binding for id 4 follows the same shape selection.
			if (initMethod != null)
			{
				if (initFull)
				{
					SetInitForward(4, (Behave.Runtime.TickForwardShort)System.Delegate.CreateDelegate(typeof(Behave.Runtime.TickForwardShort), target, initMethod));
				}
				else
				{
					SetInitForward(4, (Behave.Runtime.TickForward)System.Delegate.CreateDelegate(typeof(Behave.Runtime.TickForward), target, initMethod));
				}
			}
			
			if (tickMethod != null)
			{
				if (propertyGet)
				{
					SetTickForward(4, (Behave.Runtime.TickForwardProperty)System.Delegate.CreateDelegate(typeof(Behave.Runtime.TickForwardProperty), target, tickMethod));
				}
				else if (tickFull)
				{
					SetTickForward(4, (Behave.Runtime.TickForwardShort)System.Delegate.CreateDelegate(typeof(Behave.Runtime.TickForwardShort), target, tickMethod));
				}
				else
				{
					SetTickForward(4, (Behave.Runtime.TickForward)System.Delegate.CreateDelegate(typeof(Behave.Runtime.TickForward), target, tickMethod));
				}
			}
			
			if (resetMethod != null)
			{
				if (propertySet)
				{
					SetResetForward(4, (Behave.Runtime.ResetForwardProperty)System.Delegate.CreateDelegate(typeof(Behave.Runtime.ResetForwardProperty), target, resetMethod));
				}
				else if (resetFull)
				{
					SetResetForward(4, (Behave.Runtime.ResetForwardShort)System.Delegate.CreateDelegate(typeof(Behave.Runtime.ResetForwardShort), target, resetMethod));
				}
				else
				{
					SetResetForward(4, (Behave.Runtime.ResetForward)System.Delegate.CreateDelegate(typeof(Behave.Runtime.ResetForward), target, resetMethod));
				}
			}
			
			initFull = false;
			tickFull = false;
			resetFull = false;
			propertyGet = false;
			propertySet = false;
			#endregion
			#region EndScene
			// EndScene uses the same lookup, bound to id 6.
			initMethod = t.GetMethod("InitEndSceneAction", System.Reflection.BindingFlags.InvokeMethod | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public, null, new System.Type[] { typeof(Behave.Runtime.Tree), typeof(string), typeof(float), typeof(Behave.Runtime.IAgent), typeof(object) }, null);
			if (initMethod == null || initMethod.ReturnType != typeof(Behave.Runtime.BehaveResult))
			{
				initMethod = null;
			}
			tickMethod = t.GetMethod("TickEndSceneAction", System.Reflection.BindingFlags.InvokeMethod | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public, null, new System.Type[] { typeof(Behave.Runtime.Tree), typeof(string), typeof(float), typeof(Behave.Runtime.IAgent), typeof(object) }, null);
			if (tickMethod == null || tickMethod.ReturnType != typeof(Behave.Runtime.BehaveResult))
			{
				tickMethod = null;
			}
			resetMethod = t.GetMethod("ResetEndSceneAction", System.Reflection.BindingFlags.InvokeMethod | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public, null, new System.Type[] { typeof(Behave.Runtime.Tree), typeof(string), typeof(float), typeof(Behave.Runtime.IAgent), typeof(object) }, null);
			if (resetMethod == null || resetMethod.ReturnType != typeof(void))
			{
				resetMethod = null;
			}
			
			if (initMethod == null)
			{
				initMethod = t.GetMethod("InitEndSceneAction", System.Reflection.BindingFlags.InvokeMethod | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public, null, new System.Type[] { typeof(Behave.Runtime.Tree) }, null);
				if (initMethod == null || initMethod.ReturnType != typeof(Behave.Runtime.BehaveResult))
				{
					initMethod = null;
				}
				
				initFull = (initMethod != null);
			}
			if (tickMethod == null)
			{
				tickMethod = t.GetMethod("TickEndSceneAction", System.Reflection.BindingFlags.InvokeMethod | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public, null, new System.Type[] { typeof(Behave.Runtime.Tree) }, null);
				if (tickMethod == null || tickMethod.ReturnType != typeof(Behave.Runtime.BehaveResult))
				{
					tickMethod = null;
				}
				
				tickFull = (tickMethod != null);
			}
			if (resetMethod == null)
			{
				resetMethod = t.GetMethod("ResetEndSceneAction", System.Reflection.BindingFlags.InvokeMethod | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public, null, new System.Type[] { typeof(Behave.Runtime.Tree) }, null);
				if (resetMethod == null || resetMethod.ReturnType != typeof(void))
				{
					resetMethod = null;
				}
				
				resetFull = (resetMethod != null);
			}
			actionProperty = t.GetProperty("EndSceneAction", System.Reflection.BindingFlags.InvokeMethod | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public, null, typeof(Behave.Runtime.BehaveResult), new System.Type[0], null);
			if (actionProperty != null)
			{
				if (tickMethod == null)
				{
					tickMethod = actionProperty.GetGetMethod();
					propertyGet = true;
				}
				if (resetMethod == null)
				{
					resetMethod = actionProperty.GetSetMethod();
					propertySet = true;
				}
			}
			
			// Binding for id 6 follows the same shape selection.
			if (initMethod != null)
			{
				if (initFull)
				{
					SetInitForward(6, (Behave.Runtime.TickForwardShort)System.Delegate.CreateDelegate(typeof(Behave.Runtime.TickForwardShort), target, initMethod));
				}
				else
				{
					SetInitForward(6, (Behave.Runtime.TickForward)System.Delegate.CreateDelegate(typeof(Behave.Runtime.TickForward), target, initMethod));
				}
			}
			
			if (tickMethod != null)
			{
				if (propertyGet)
				{
					SetTickForward(6, (Behave.Runtime.TickForwardProperty)System.Delegate.CreateDelegate(typeof(Behave.Runtime.TickForwardProperty), target, tickMethod));
				}
				else if (tickFull)
				{
					SetTickForward(6, (Behave.Runtime.TickForwardShort)System.Delegate.CreateDelegate(typeof(Behave.Runtime.TickForwardShort), target, tickMethod));
				}
				else
				{
					SetTickForward(6, (Behave.Runtime.TickForward)System.Delegate.CreateDelegate(typeof(Behave.Runtime.TickForward), target, tickMethod));
				}
			}
			
			if (resetMethod != null)
			{
				if (propertySet)
				{
					SetResetForward(6, (Behave.Runtime.ResetForwardProperty)System.Delegate.CreateDelegate(typeof(Behave.Runtime.ResetForwardProperty), target, resetMethod));
				}
				else if (resetFull)
				{
					SetResetForward(6, (Behave.Runtime.ResetForwardShort)System.Delegate.CreateDelegate(typeof(Behave.Runtime.ResetForwardShort), target, resetMethod));
				}
				else
				{
					SetResetForward(6, (Behave.Runtime.ResetForward)System.Delegate.CreateDelegate(typeof(Behave.Runtime.ResetForward), target, resetMethod));
				}
			}
			
			initFull = false;
			tickFull = false;
			resetFull = false;
			propertyGet = false;
			propertySet = false;
			#endregion
			#region PlayAudio
			// PlayAudio uses the same lookup, bound to id 9.
			initMethod = t.GetMethod("InitPlayAudioAction", System.Reflection.BindingFlags.InvokeMethod | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public, null, new System.Type[] { typeof(Behave.Runtime.Tree), typeof(string), typeof(float), typeof(Behave.Runtime.IAgent), typeof(object) }, null);
			if (initMethod == null || initMethod.ReturnType != typeof(Behave.Runtime.BehaveResult))
			{
				initMethod = null;
			}
			tickMethod = t.GetMethod("TickPlayAudioAction", System.Reflection.BindingFlags.InvokeMethod | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public, null, new System.Type[] { typeof(Behave.Runtime.Tree), typeof(string), typeof(float), typeof(Behave.Runtime.IAgent), typeof(object) }, null);
			if (tickMethod == null || tickMethod.ReturnType != typeof(Behave.Runtime.BehaveResult))
			{
				tickMethod = null;
			}
			resetMethod = t.GetMethod("ResetPlayAudioAction", System.Reflection.BindingFlags.InvokeMethod | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public, null, new System.Type[] { typeof(Behave.Runtime.Tree), typeof(string), typeof(float), typeof(Behave.Runtime.IAgent), typeof(object) }, null);
			if (resetMethod == null || resetMethod.ReturnType != typeof(void))
			{
				resetMethod = null;
			}
			
			if (initMethod == null)
			{
				initMethod = t.GetMethod("InitPlayAudioAction", System.Reflection.BindingFlags.InvokeMethod | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public, null, new System.Type[] { typeof(Behave.Runtime.Tree) }, null);
				if (initMethod == null || initMethod.ReturnType != typeof(Behave.Runtime.BehaveResult))
				{
					initMethod = null;
				}
				
				initFull = (initMethod != null);
			}
			if (tickMethod == null)
			{
				tickMethod = t.GetMethod("TickPlayAudioAction", System.Reflection.BindingFlags.InvokeMethod | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public, null, new System.Type[] { typeof(Behave.Runtime.Tree) }, null);
				if (tickMethod == null || tickMethod.ReturnType != typeof(Behave.Runtime.BehaveResult))
				{
					tickMethod = null;
				}
				
				tickFull = (tickMethod != null);
			}
			if (resetMethod == null)
			{
				resetMethod = t.GetMethod("ResetPlayAudioAction", System.Reflection.BindingFlags.InvokeMethod | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public, null, new System.Type[] { typeof(Behave.Runtime.Tree) }, null);
				if (resetMethod == null || resetMethod.ReturnType != typeof(void))
				{
					resetMethod = null;
				}
				
				resetFull = (resetMethod != null);
			}
			actionProperty = t.GetProperty("PlayAudioAction", System.Reflection.BindingFlags.InvokeMethod | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public, null, typeof(Behave.Runtime.BehaveResult), new System.Type[0], null);
			if (actionProperty != null)
			{
				if (tickMethod == null)
				{
					tickMethod = actionProperty.GetGetMethod();
					propertyGet = true;
				}
				if (resetMethod == null)
				{
					resetMethod = actionProperty.GetSetMethod();
					propertySet = true;
				}
			}
			
			// Binding for id 9 follows the same shape selection.
			if (initMethod != null)
			{
				if (initFull)
				{
					SetInitForward(9, (Behave.Runtime.TickForwardShort)System.Delegate.CreateDelegate(typeof(Behave.Runtime.TickForwardShort), target, initMethod));
				}
				else
				{
					SetInitForward(9, (Behave.Runtime.TickForward)System.Delegate.CreateDelegate(typeof(Behave.Runtime.TickForward), target, initMethod));
				}
			}
			
			if (tickMethod != null)
			{
				if (propertyGet)
				{
					SetTickForward(9, (Behave.Runtime.TickForwardProperty)System.Delegate.CreateDelegate(typeof(Behave.Runtime.TickForwardProperty), target, tickMethod));
				}
				else if (tickFull)
				{
					SetTickForward(9, (Behave.Runtime.TickForwardShort)System.Delegate.CreateDelegate(typeof(Behave.Runtime.TickForwardShort), target, tickMethod));
				}
				else
				{
					SetTickForward(9, (Behave.Runtime.TickForward)System.Delegate.CreateDelegate(typeof(Behave.Runtime.TickForward), target, tickMethod));
				}
			}
			
			if (resetMethod != null)
			{
				if (propertySet)
				{
					SetResetForward(9, (Behave.Runtime.ResetForwardProperty)System.Delegate.CreateDelegate(typeof(Behave.Runtime.ResetForwardProperty), target, resetMethod));
				}
				else if (resetFull)
				{
					SetResetForward(9, (Behave.Runtime.ResetForwardShort)System.Delegate.CreateDelegate(typeof(Behave.Runtime.ResetForwardShort), target, resetMethod));
				}
				else
				{
					SetResetForward(9, (Behave.Runtime.ResetForward)System.Delegate.CreateDelegate(typeof(Behave.Runtime.ResetForward), target, resetMethod));
				}
			}
			
			initFull = false;
			tickFull = false;
			resetFull = false;
			propertyGet = false;
			propertySet = false;
			#endregion
			#region TransitionCamera
			// TransitionCamera uses the same lookup, bound to id 11. It is the last action
			// handled, so its flags are not cleared afterwards.
			initMethod = t.GetMethod("InitTransitionCameraAction", System.Reflection.BindingFlags.InvokeMethod | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public, null, new System.Type[] { typeof(Behave.Runtime.Tree), typeof(string), typeof(float), typeof(Behave.Runtime.IAgent), typeof(object) }, null);
			if (initMethod == null || initMethod.ReturnType != typeof(Behave.Runtime.BehaveResult))
			{
				initMethod = null;
			}
			tickMethod = t.GetMethod("TickTransitionCameraAction", System.Reflection.BindingFlags.InvokeMethod | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public, null, new System.Type[] { typeof(Behave.Runtime.Tree), typeof(string), typeof(float), typeof(Behave.Runtime.IAgent), typeof(object) }, null);
			if (tickMethod == null || tickMethod.ReturnType != typeof(Behave.Runtime.BehaveResult))
			{
				tickMethod = null;
			}
			resetMethod = t.GetMethod("ResetTransitionCameraAction", System.Reflection.BindingFlags.InvokeMethod | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public, null, new System.Type[] { typeof(Behave.Runtime.Tree), typeof(string), typeof(float), typeof(Behave.Runtime.IAgent), typeof(object) }, null);
			if (resetMethod == null || resetMethod.ReturnType != typeof(void))
			{
				resetMethod = null;
			}
			
			if (initMethod == null)
			{
				initMethod = t.GetMethod("InitTransitionCameraAction", System.Reflection.BindingFlags.InvokeMethod | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public, null, new System.Type[] { typeof(Behave.Runtime.Tree) }, null);
				if (initMethod == null || initMethod.ReturnType != typeof(Behave.Runtime.BehaveResult))
				{
					initMethod = null;
				}
				
				initFull = (initMethod != null);
			}
			if (tickMethod == null)
			{
				tickMethod = t.GetMethod("TickTransitionCameraAction", System.Reflection.BindingFlags.InvokeMethod | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public, null, new System.Type[] { typeof(Behave.Runtime.Tree) }, null);
				if (tickMethod == null || tickMethod.ReturnType != typeof(Behave.Runtime.BehaveResult))
				{
					tickMethod = null;
				}
				
				tickFull = (tickMethod != null);
			}
			if (resetMethod == null)
			{
				resetMethod = t.GetMethod("ResetTransitionCameraAction", System.Reflection.BindingFlags.InvokeMethod | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public, null, new System.Type[] { typeof(Behave.Runtime.Tree) }, null);
				if (resetMethod == null || resetMethod.ReturnType != typeof(void))
				{
					resetMethod = null;
				}
				
				resetFull = (resetMethod != null);
			}
			actionProperty = t.GetProperty("TransitionCameraAction", System.Reflection.BindingFlags.InvokeMethod | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public, null, typeof(Behave.Runtime.BehaveResult), new System.Type[0], null);
			if (actionProperty != null)
			{
				if (tickMethod == null)
				{
					tickMethod = actionProperty.GetGetMethod();
					propertyGet = true;
				}
				if (resetMethod == null)
				{
					resetMethod = actionProperty.GetSetMethod();
					propertySet = true;
				}
			}
			
			// Binding for id 11 follows the same shape selection as the other actions.
			if (initMethod != null)
			{
				if (initFull)
				{
					SetInitForward(11, (Behave.Runtime.TickForwardShort)System.Delegate.CreateDelegate(typeof(Behave.Runtime.TickForwardShort), target, initMethod));
				}
				else
				{
					SetInitForward(11, (Behave.Runtime.TickForward)System.Delegate.CreateDelegate(typeof(Behave.Runtime.TickForward), target, initMethod));
				}
			}
			
			if (tickMethod != null)
			{
				if (propertyGet)
				{
					SetTickForward(11, (Behave.Runtime.TickForwardProperty)System.Delegate.CreateDelegate(typeof(Behave.Runtime.TickForwardProperty), target, tickMethod));
				}
				else if (tickFull)
				{
					SetTickForward(11, (Behave.Runtime.TickForwardShort)System.Delegate.CreateDelegate(typeof(Behave.Runtime.TickForwardShort), target, tickMethod));
				}
				else
				{
					SetTickForward(11, (Behave.Runtime.TickForward)System.Delegate.CreateDelegate(typeof(Behave.Runtime.TickForward), target, tickMethod));
				}
			}
			
			if (resetMethod != null)
			{
				if (propertySet)
				{
					SetResetForward(11, (Behave.Runtime.ResetForwardProperty)System.Delegate.CreateDelegate(typeof(Behave.Runtime.ResetForwardProperty), target, resetMethod));
				}
				else if (resetFull)
				{
					SetResetForward(11, (Behave.Runtime.ResetForwardShort)System.Delegate.CreateDelegate(typeof(Behave.Runtime.ResetForwardShort), target, resetMethod));
				}
				else
				{
					SetResetForward(11, (Behave.Runtime.ResetForward)System.Delegate.CreateDelegate(typeof(Behave.Runtime.ResetForward), target, resetMethod));
				}
			}
			#endregion
		}
	}
	#endregion

	// RESET FORWARDS
	#region ResetForwards
	public override void ResetForwards()
	{
		// Activate FollowSpline
		AIFFollowSpline = null;
		// Together with the line above, this begins clearing every init, tick and reset slot for
		// all seven actions. Afterwards TickAgent and ResetAgent fall back to agent.Tick and
		// agent.Reset until forwards are registered again. The sequence position and the initN
		// flags are left untouched.
		AIFSFollowSpline = null;
		 
		// FollowSpline tick slots in all three shapes.
		ATFFollowSpline = null;
		ATFSFollowSpline = null;
		ATFPFollowSpline = null;
		 
		// FollowSpline reset slots in all three shapes.
		ARFFollowSpline = null;
		ARFSFollowSpline = null;
		ARFPFollowSpline = null;
		// Activate StartDialog
		AIFStartDialog = null;
		// StartDialog slots follow, in the same init, tick, reset grouping.
		AIFSStartDialog = null;
		 
		ATFStartDialog = null;
		ATFSStartDialog = null;
		ATFPStartDialog = null;
		 
		ARFStartDialog = null;
		ARFSStartDialog = null;
		ARFPStartDialog = null;
		// Activate LookAtTarget
		AIFLookAtTarget = null;
		// LookAtTarget slots.
		AIFSLookAtTarget = null;
		 
		ATFLookAtTarget = null;
		ATFSLookAtTarget = null;
		ATFPLookAtTarget = null;
		 
		ARFLookAtTarget = null;
		ARFSLookAtTarget = null;
		ARFPLookAtTarget = null;
		// Activate Wait
		AIFWait = null;
		// Wait slots.
		AIFSWait = null;
		 
		ATFWait = null;
		ATFSWait = null;
		ATFPWait = null;
		 
		ARFWait = null;
		ARFSWait = null;
		ARFPWait = null;
		// Activate EndScene
		AIFEndScene = null;
		// EndScene slots.
		AIFSEndScene = null;
		 
		ATFEndScene = null;
		ATFSEndScene = null;
		ATFPEndScene = null;
		 
		ARFEndScene = null;
		ARFSEndScene = null;
		ARFPEndScene = null;
		// Activate PlayAudio
		AIFPlayAudio = null;
		// PlayAudio slots.
		AIFSPlayAudio = null;
		 
		ATFPlayAudio = null;
		ATFSPlayAudio = null;
		ATFPPlayAudio = null;
		 
		ARFPlayAudio = null;
		ARFSPlayAudio = null;
		ARFPPlayAudio = null;
		// Activate TransitionCamera
		AIFTransitionCamera = null;
		// TransitionCamera slots, the last group.
		AIFSTransitionCamera = null;
		 
		ATFTransitionCamera = null;
		ATFSTransitionCamera = null;
		ATFPTransitionCamera = null;
		 
		ARFTransitionCamera = null;
		ARFSTransitionCamera = null;
		ARFPTransitionCamera = null;
	}
	#endregion
	#endregion
	// Ticks: Sequence (Scripted)
	private Behave.Runtime.BehaveResult Tick0(Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, object data)
	{
		// Runs one step of the sequence per call, picking the leaf from idx0. Steps do not follow
		// the TickN numbering: idx0 0 to 14 map to Tick1, 2, 3, 4, 6, 7, 8, 11, 9, 13, 15, 14, 12,
		// 10, 5. By action the steps are PlayAudio, LookAtTarget twice, StartDialog, FollowSpline,
		// LookAtTarget twice, TransitionCamera, StartDialog, TransitionCamera, LookAtTarget twice,
		// StartDialog, Wait, EndScene.
		Behave.Runtime.BehaveResult result;
		switch (idx0)
		{
			// Step 0 is the PlayAudio leaf.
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
			// Step 4 jumps to Tick6, the FollowSpline leaf; Tick5 is held back for the last step.
			case 4:
				result = Tick6(agent, sender, data);
				break;
			case 5:
				result = Tick7(agent, sender, data);
				break;
			case 6:
				result = Tick8(agent, sender, data);
				break;
			// Steps 7 and 8 run Tick11 before Tick9, so TransitionCamera comes before the second
			// StartDialog.
			case 7:
				result = Tick11(agent, sender, data);
				break;
			case 8:
				result = Tick9(agent, sender, data);
				break;
			case 9:
				result = Tick13(agent, sender, data);
				break;
			case 10:
				result = Tick15(agent, sender, data);
				break;
			case 11:
				result = Tick14(agent, sender, data);
				break;
			case 12:
				result = Tick12(agent, sender, data);
				break;
			case 13:
				result = Tick10(agent, sender, data);
				break;
			// Step 14, the EndScene leaf, is the final step.
			case 14:
				result = Tick5(agent, sender, data);
				break;
			// An idx0 outside 0 to 14 is treated as a finished sequence: everything is reset and
			// Success is reported without ticking a leaf.
			default:
				Reset0(agent, sender, data);
				return Behave.Runtime.BehaveResult.Success;
		}

		// A step's Success only advances idx0 and the next step runs on the following tick, so
		// Tick0 returns Running. For example, at idx0 3 Tick4 succeeds, idx0 becomes 4, and
		// Running is returned. At idx0 14 a Success makes idx0 15, Reset0 sets it back to 0, and
		// Success is returned.
		switch (result)
		{
			case Behave.Runtime.BehaveResult.Success:
				idx0++;
				// The bound of 15 equals the number of cases above, so extending the sequence
				// means changing this limit, the switch and Reset0 together.
				if (idx0 >= 15)
				{
					Reset0(agent, sender, data);
					return Behave.Runtime.BehaveResult.Success;
				}
				return Behave.Runtime.BehaveResult.Running;
			// Any failing step fails the whole sequence. Reset0 rewinds to step 0, so the next
			// tick starts from PlayAudio again.
			case Behave.Runtime.BehaveResult.Failure:
				Reset0(agent, sender, data);
				return Behave.Runtime.BehaveResult.Failure;
			// Running, or any other value, keeps idx0, so the same leaf is ticked again on the
			// next call with its init flag now false.
			default:
				return Behave.Runtime.BehaveResult.Running;
		}
	} // Ticks: Sequence

	/// <summary>
	/// Returns the sequence to step 0 and resets all fifteen leaves in step order, not just the
	/// current one. Each leaf reset sets its init flag back to true and sends ResetAgent for its
	/// action with the same parameters the leaf ticks with.
	/// </summary>
	private void Reset0(Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, object data)
	{
		// idx0 is cleared before the leaf resets, so a reset forward that inspects the tree
		// already sees step 0.
		idx0 = 0;
		Reset1(agent, sender, data);
		Reset2(agent, sender, data);
		Reset3(agent, sender, data);
		Reset4(agent, sender, data);
		Reset6(agent, sender, data);
		Reset7(agent, sender, data);
		Reset8(agent, sender, data);
		Reset11(agent, sender, data);
		Reset9(agent, sender, data);
		Reset13(agent, sender, data);
		Reset15(agent, sender, data);
		Reset14(agent, sender, data);
		Reset12(agent, sender, data);
		Reset10(agent, sender, data);
		Reset5(agent, sender, data);
	} // Resets: Sequence (Scripted)
	
	/// <summary>
	/// Step 0 sends PlayAudio (id 9) with string "0" and float 0 through sender.TickAgent, so the
	/// sender tree's forwards handle it.
	/// </summary>
	private Behave.Runtime.BehaveResult Tick1(Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, object data)
	{
		Behave.Runtime.BehaveResult result = sender.TickAgent(agent, 9, init1, sender, "0", 0f, data);
		// The action id is recorded on the sender after every call, whatever the result.
		sender.LastTickedAction = 9;
		// init1 becomes false only while the action keeps running, so the next tick continues the
		// action instead of starting it again.
		init1 = (result != Behave.Runtime.BehaveResult.Running);

		// Success and Failure both reset the leaf before reporting, so its init flag is true again
		// for a later run.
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

	/// <summary>
	/// Re-arms init1 and resets PlayAudio with the same string and float used for ticking.
	/// </summary>
	void Reset1(Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, object data)
	{
		init1 = true;
		sender.ResetAgent(agent, 9, sender, "0", 0f, data);
		
	} // Resets: PlayAudio (Scripted)
	/// <summary>
	/// Step 1 sends LookAtTarget (id 3) with "0,1" and float 0. Tick14 sends the same id and string
	/// at step 11.
	/// </summary>
	private Behave.Runtime.BehaveResult Tick2(Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, object data)
	{
		Behave.Runtime.BehaveResult result = sender.TickAgent(agent, 3, init2, sender, "0,1", 0f, data);
		sender.LastTickedAction = 3;
		// Running keeps init2 false. Any finished result sets it true here, and Reset2 sets it
		// true again.
		init2 = (result != Behave.Runtime.BehaveResult.Running);

		if (result == Behave.Runtime.BehaveResult.Failure)
		{
			Reset2(agent, sender, data);
			return Behave.Runtime.BehaveResult.Failure;
		}
		else if (result == Behave.Runtime.BehaveResult.Success)
		{
			Reset2(agent, sender, data);
			return Behave.Runtime.BehaveResult.Success;
		}
		return Behave.Runtime.BehaveResult.Running;
	}

	/// <summary>
	/// Re-arms init2 and resets LookAtTarget with "0,1".
	/// </summary>
	void Reset2(Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, object data)
	{
		init2 = true;
		sender.ResetAgent(agent, 3, sender, "0,1", 0f, data);
		
	} // Resets: LookAtTarget (Scripted)
	/// <summary>
	/// Step 2 sends LookAtTarget (id 3) with "1,0" and float 0, the same pair that Tick15 sends at
	/// step 10.
	/// </summary>
	private Behave.Runtime.BehaveResult Tick3(Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, object data)
	{
		Behave.Runtime.BehaveResult result = sender.TickAgent(agent, 3, init3, sender, "1,0", 0f, data);
		sender.LastTickedAction = 3;
		init3 = (result != Behave.Runtime.BehaveResult.Running);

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

	/// <summary>
	/// Re-arms init3 and resets LookAtTarget with "1,0".
	/// </summary>
	void Reset3(Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, object data)
	{
		init3 = true;
		sender.ResetAgent(agent, 3, sender, "1,0", 0f, data);
		
	} // Resets: LookAtTarget (Scripted)
	/// <summary>
	/// Step 3 sends StartDialog (id 2) with "0,UP" and float 0.
	/// </summary>
	private Behave.Runtime.BehaveResult Tick4(Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, object data)
	{
		Behave.Runtime.BehaveResult result = sender.TickAgent(agent, 2, init4, sender, "0,UP", 0f, data);
		sender.LastTickedAction = 2;
		init4 = (result != Behave.Runtime.BehaveResult.Running);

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

	/// <summary>
	/// Re-arms init4 and resets StartDialog with "0,UP".
	/// </summary>
	void Reset4(Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, object data)
	{
		init4 = true;
		sender.ResetAgent(agent, 2, sender, "0,UP", 0f, data);
		
	} // Resets: StartDialog (Scripted)
	/// <summary>
	/// Step 14, the last, sends EndScene (id 6) with an empty string and float 0. Its Success is
	/// what completes the sequence in Tick0.
	/// </summary>
	private Behave.Runtime.BehaveResult Tick5(Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, object data)
	{
		Behave.Runtime.BehaveResult result = sender.TickAgent(agent, 6, init5, sender, "", 0f, data);
		sender.LastTickedAction = 6;
		init5 = (result != Behave.Runtime.BehaveResult.Running);

		if (result == Behave.Runtime.BehaveResult.Failure)
		{
			Reset5(agent, sender, data);
			return Behave.Runtime.BehaveResult.Failure;
		}
		else if (result == Behave.Runtime.BehaveResult.Success)
		{
			Reset5(agent, sender, data);
			return Behave.Runtime.BehaveResult.Success;
		}
		return Behave.Runtime.BehaveResult.Running;
	}

	/// <summary>
	/// Re-arms init5 and resets EndScene. Reset0 calls this last, after all the other leaves.
	/// </summary>
	void Reset5(Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, object data)
	{
		init5 = true;
		sender.ResetAgent(agent, 6, sender, "", 0f, data);
		
	} // Resets: EndScene (Scripted)
	/// <summary>
	/// Step 4 sends FollowSpline (id 1) with "2,0" and float 0. Tick7 sends the same string for
	/// LookAtTarget at the next step.
	/// </summary>
	private Behave.Runtime.BehaveResult Tick6(Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, object data)
	{
		Behave.Runtime.BehaveResult result = sender.TickAgent(agent, 1, init6, sender, "2,0", 0f, data);
		sender.LastTickedAction = 1;
		init6 = (result != Behave.Runtime.BehaveResult.Running);

		if (result == Behave.Runtime.BehaveResult.Failure)
		{
			Reset6(agent, sender, data);
			return Behave.Runtime.BehaveResult.Failure;
		}
		else if (result == Behave.Runtime.BehaveResult.Success)
		{
			Reset6(agent, sender, data);
			return Behave.Runtime.BehaveResult.Success;
		}
		return Behave.Runtime.BehaveResult.Running;
	}

	/// <summary>
	/// Re-arms init6 and resets FollowSpline with "2,0".
	/// </summary>
	void Reset6(Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, object data)
	{
		init6 = true;
		sender.ResetAgent(agent, 1, sender, "2,0", 0f, data);
		
	} // Resets: FollowSpline (Scripted)
	/// <summary>
	/// Step 5 sends LookAtTarget (id 3) with "2,0" and float 0.
	/// </summary>
	private Behave.Runtime.BehaveResult Tick7(Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, object data)
	{
		Behave.Runtime.BehaveResult result = sender.TickAgent(agent, 3, init7, sender, "2,0", 0f, data);
		sender.LastTickedAction = 3;
		init7 = (result != Behave.Runtime.BehaveResult.Running);

		if (result == Behave.Runtime.BehaveResult.Failure)
		{
			Reset7(agent, sender, data);
			return Behave.Runtime.BehaveResult.Failure;
		}
		else if (result == Behave.Runtime.BehaveResult.Success)
		{
			Reset7(agent, sender, data);
			return Behave.Runtime.BehaveResult.Success;
		}
		return Behave.Runtime.BehaveResult.Running;
	}

	/// <summary>
	/// Re-arms init7 and resets LookAtTarget with "2,0".
	/// </summary>
	void Reset7(Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, object data)
	{
		init7 = true;
		sender.ResetAgent(agent, 3, sender, "2,0", 0f, data);
		
	} // Resets: LookAtTarget (Scripted)
	/// <summary>
	/// Step 6 sends LookAtTarget (id 3) with "0,2" and float 6. It is the only LookAtTarget step
	/// with a non-zero float.
	/// </summary>
	private Behave.Runtime.BehaveResult Tick8(Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, object data)
	{
		Behave.Runtime.BehaveResult result = sender.TickAgent(agent, 3, init8, sender, "0,2", 6f, data);
		sender.LastTickedAction = 3;
		init8 = (result != Behave.Runtime.BehaveResult.Running);

		if (result == Behave.Runtime.BehaveResult.Failure)
		{
			Reset8(agent, sender, data);
			return Behave.Runtime.BehaveResult.Failure;
		}
		else if (result == Behave.Runtime.BehaveResult.Success)
		{
			Reset8(agent, sender, data);
			return Behave.Runtime.BehaveResult.Success;
		}
		return Behave.Runtime.BehaveResult.Running;
	}

	/// <summary>
	/// Re-arms init8 and resets LookAtTarget with "0,2" and float 6.
	/// </summary>
	void Reset8(Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, object data)
	{
		init8 = true;
		sender.ResetAgent(agent, 3, sender, "0,2", 6f, data);
		
	} // Resets: LookAtTarget (Scripted)
	/// <summary>
	/// Step 8 sends StartDialog (id 2) with "1,UP" and float 0.
	/// </summary>
	private Behave.Runtime.BehaveResult Tick9(Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, object data)
	{
		Behave.Runtime.BehaveResult result = sender.TickAgent(agent, 2, init9, sender, "1,UP", 0f, data);
		sender.LastTickedAction = 2;
		init9 = (result != Behave.Runtime.BehaveResult.Running);

		if (result == Behave.Runtime.BehaveResult.Failure)
		{
			Reset9(agent, sender, data);
			return Behave.Runtime.BehaveResult.Failure;
		}
		else if (result == Behave.Runtime.BehaveResult.Success)
		{
			Reset9(agent, sender, data);
			return Behave.Runtime.BehaveResult.Success;
		}
		return Behave.Runtime.BehaveResult.Running;
	}

	/// <summary>
	/// Re-arms init9 and resets StartDialog with "1,UP".
	/// </summary>
	void Reset9(Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, object data)
	{
		init9 = true;
		sender.ResetAgent(agent, 2, sender, "1,UP", 0f, data);
		
	} // Resets: StartDialog (Scripted)
	/// <summary>
	/// Step 13 sends Wait (id 4) with an empty string and float 2. It runs just before EndScene.
	/// </summary>
	private Behave.Runtime.BehaveResult Tick10(Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, object data)
	{
		Behave.Runtime.BehaveResult result = sender.TickAgent(agent, 4, init10, sender, "", 2f, data);
		sender.LastTickedAction = 4;
		init10 = (result != Behave.Runtime.BehaveResult.Running);

		if (result == Behave.Runtime.BehaveResult.Failure)
		{
			Reset10(agent, sender, data);
			return Behave.Runtime.BehaveResult.Failure;
		}
		else if (result == Behave.Runtime.BehaveResult.Success)
		{
			Reset10(agent, sender, data);
			return Behave.Runtime.BehaveResult.Success;
		}
		return Behave.Runtime.BehaveResult.Running;
	}

	/// <summary>
	/// Re-arms init10 and resets Wait with the same empty string and float 2.
	/// </summary>
	void Reset10(Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, object data)
	{
		init10 = true;
		sender.ResetAgent(agent, 4, sender, "", 2f, data);
		
	} // Resets: Wait (Scripted)
	/// <summary>
	/// Step 7 sends TransitionCamera (id 11) with "0,3" and float 0.
	/// </summary>
	private Behave.Runtime.BehaveResult Tick11(Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, object data)
	{
		Behave.Runtime.BehaveResult result = sender.TickAgent(agent, 11, init11, sender, "0,3", 0f, data);
		sender.LastTickedAction = 11;
		init11 = (result != Behave.Runtime.BehaveResult.Running);

		if (result == Behave.Runtime.BehaveResult.Failure)
		{
			Reset11(agent, sender, data);
			return Behave.Runtime.BehaveResult.Failure;
		}
		else if (result == Behave.Runtime.BehaveResult.Success)
		{
			Reset11(agent, sender, data);
			return Behave.Runtime.BehaveResult.Success;
		}
		return Behave.Runtime.BehaveResult.Running;
	}

	/// <summary>
	/// Re-arms init11 and resets TransitionCamera with "0,3".
	/// </summary>
	void Reset11(Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, object data)
	{
		init11 = true;
		sender.ResetAgent(agent, 11, sender, "0,3", 0f, data);
		
	} // Resets: TransitionCamera (Scripted)
	/// <summary>
	/// Step 12 sends StartDialog (id 2) with "2,UP" and float 0, the third and last StartDialog
	/// step.
	/// </summary>
	private Behave.Runtime.BehaveResult Tick12(Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, object data)
	{
		Behave.Runtime.BehaveResult result = sender.TickAgent(agent, 2, init12, sender, "2,UP", 0f, data);
		sender.LastTickedAction = 2;
		init12 = (result != Behave.Runtime.BehaveResult.Running);

		if (result == Behave.Runtime.BehaveResult.Failure)
		{
			Reset12(agent, sender, data);
			return Behave.Runtime.BehaveResult.Failure;
		}
		else if (result == Behave.Runtime.BehaveResult.Success)
		{
			Reset12(agent, sender, data);
			return Behave.Runtime.BehaveResult.Success;
		}
		return Behave.Runtime.BehaveResult.Running;
	}

	/// <summary>
	/// Re-arms init12 and resets StartDialog with "2,UP".
	/// </summary>
	void Reset12(Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, object data)
	{
		init12 = true;
		sender.ResetAgent(agent, 2, sender, "2,UP", 0f, data);
		
	} // Resets: StartDialog (Scripted)
	/// <summary>
	/// Step 9 sends TransitionCamera (id 11) with "0,4" and float 1.
	/// </summary>
	private Behave.Runtime.BehaveResult Tick13(Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, object data)
	{
		Behave.Runtime.BehaveResult result = sender.TickAgent(agent, 11, init13, sender, "0,4", 1f, data);
		sender.LastTickedAction = 11;
		init13 = (result != Behave.Runtime.BehaveResult.Running);

		if (result == Behave.Runtime.BehaveResult.Failure)
		{
			Reset13(agent, sender, data);
			return Behave.Runtime.BehaveResult.Failure;
		}
		else if (result == Behave.Runtime.BehaveResult.Success)
		{
			Reset13(agent, sender, data);
			return Behave.Runtime.BehaveResult.Success;
		}
		return Behave.Runtime.BehaveResult.Running;
	}

	/// <summary>
	/// Re-arms init13 and resets TransitionCamera with "0,4" and float 1.
	/// </summary>
	void Reset13(Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, object data)
	{
		init13 = true;
		sender.ResetAgent(agent, 11, sender, "0,4", 1f, data);
		
	} // Resets: TransitionCamera (Scripted)
	/// <summary>
	/// Step 11 sends LookAtTarget (id 3) with "0,1" and float 0, repeating the parameters of step
	/// 1.
	/// </summary>
	private Behave.Runtime.BehaveResult Tick14(Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, object data)
	{
		Behave.Runtime.BehaveResult result = sender.TickAgent(agent, 3, init14, sender, "0,1", 0f, data);
		sender.LastTickedAction = 3;
		init14 = (result != Behave.Runtime.BehaveResult.Running);

		if (result == Behave.Runtime.BehaveResult.Failure)
		{
			Reset14(agent, sender, data);
			return Behave.Runtime.BehaveResult.Failure;
		}
		else if (result == Behave.Runtime.BehaveResult.Success)
		{
			Reset14(agent, sender, data);
			return Behave.Runtime.BehaveResult.Success;
		}
		return Behave.Runtime.BehaveResult.Running;
	}

	/// <summary>
	/// Re-arms init14 and resets LookAtTarget with "0,1".
	/// </summary>
	void Reset14(Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, object data)
	{
		init14 = true;
		sender.ResetAgent(agent, 3, sender, "0,1", 0f, data);
		
	} // Resets: LookAtTarget (Scripted)
	/// <summary>
	/// Step 10 sends LookAtTarget (id 3) with "1,0" and float 0, repeating the parameters of step
	/// 2.
	/// </summary>
	private Behave.Runtime.BehaveResult Tick15(Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, object data)
	{
		Behave.Runtime.BehaveResult result = sender.TickAgent(agent, 3, init15, sender, "1,0", 0f, data);
		sender.LastTickedAction = 3;
		init15 = (result != Behave.Runtime.BehaveResult.Running);

		if (result == Behave.Runtime.BehaveResult.Failure)
		{
			Reset15(agent, sender, data);
			return Behave.Runtime.BehaveResult.Failure;
		}
		else if (result == Behave.Runtime.BehaveResult.Success)
		{
			Reset15(agent, sender, data);
			return Behave.Runtime.BehaveResult.Success;
		}
		return Behave.Runtime.BehaveResult.Running;
	}

	/// <summary>
	/// Re-arms init15 and resets LookAtTarget with "1,0".
	/// </summary>
	void Reset15(Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, object data)
	{
		init15 = true;
		sender.ResetAgent(agent, 3, sender, "1,0", 0f, data);
		
	} // Resets: LookAtTarget (Scripted)
}
