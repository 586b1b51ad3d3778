/*
 * Runs a fixed fifteen-step cinematic behaviour tree as a single sequence, and each Tick call
 * advances at most one child. Every child is a leaf action, dispatched by numeric id through the
 * sender tree's TickAgent and ResetAgent. Those two methods call delegates registered for the
 * eight action ids 1, 2, 3, 4, 6, 9, 10 and 13, or fall back to the agent's own Tick and Reset
 * when no delegate is set. The delegates come from reflection on the agent at construction, or
 * from the SetInitForward, SetTickForward and SetResetForward overloads, where storing one form
 * for an id clears the other forms. Shared state is the sequence index idx0, one init flag per
 * node, and the active id, context and last-ticked values read through the overridden properties.
 */
using Behave.Runtime;

#pragma warning disable 162

public class BTRealTimeCinemasLibraryC0T8 : Tree
{
 	/// <summary>
 	/// One init flag per node, named by node number. While true, the node's next TickAgent call
 	/// passes init as true, so init forwards run. Each TickN sets its flag to false while the
 	/// action reports Running, and back to true when the action finishes or the node is reset.
 	/// </summary>
 	bool m_Node10Init = true;
 	
 	bool m_Node11Init = true;
 	
 	bool m_Node12Init = true;
 	
 	bool m_Node6Init = true;
 	
 	bool m_Node7Init = true;
 	
 	bool m_Node8Init = true;
 	
 	bool m_Node9Init = true;
 	
 	bool m_Node15Init = true;
 	
 	bool m_Node14Init = true;
 	
 	bool m_Node13Init = true;
 	
 	bool m_Node1Init = true;
 	
 	bool m_Node3Init = true;
 	
 	bool m_Node4Init = true;
 	
 	bool m_Node2Init = true;
 	
 	bool m_Node5Init = true;
 	
	/// <summary>
	/// Holds Resources.Time from the start of the latest Tick call. LastTickTime returns it, and no
	/// other code in this class reads it.
	/// </summary>
	float lastTickTime = 0.0f;
	/// <summary>
	/// Mirrors whichever of lastTickedAction or lastTickedDecorator was written most recently
	/// through the LastTickedAction or LastTickedDecorator setters. Reset writes those two fields
	/// directly, so it leaves this value as it was.
	/// </summary>
	int lastTicked;

	/// <summary>
	/// Returned by Frequency and never changed in this class, so every instance reports 5.
	/// </summary>
	float updateFrequency = 5f;
	/// <summary>
	/// Only ever assigned -1, both here and in the constructor, so ActiveComponent always reports
	/// -1.
	/// </summary>
	int activeComponent = -1;
	/// <summary>
	/// Holds the action id for the duration of a TickAgent or ResetAgent call. It is put back to -1
	/// before every return from either method, so it reads -1 between calls.
	/// </summary>
	int activeID = -1;
    /// <summary>
    /// Copied from sender.ActiveContext at the start of each Tick and set back to Unknown by Reset.
    /// ActiveContext exposes it as an int.
    /// </summary>
    BLRealTimeCinemasLibrary.ContextType activeContext = BLRealTimeCinemasLibrary.ContextType.Unknown;
    
    /// <summary>
    /// Written through the LastTickedAction setter, which each TickN calls on the sender with the
    /// action id it just ran. Reset and the constructor clear it to Unknown.
    /// </summary>
    BLRealTimeCinemasLibrary.ActionType lastTickedAction = BLRealTimeCinemasLibrary.ActionType.Unknown;
    BLRealTimeCinemasLibrary.DecoratorType lastTickedDecorator = BLRealTimeCinemasLibrary.DecoratorType.Unknown;

	/// <summary>
	/// Position in the fifteen-slot sequence run by Tick0, from 0 to 14. It advances by one on each
	/// child success and returns to 0 in Reset0.
	/// </summary>
	int idx0;

	/// <summary>
	/// Holds the init flag of the most recent TickAgent call and is exposed as TickInit. Unlike
	/// activeID, it is not cleared when the call returns.
	/// </summary>
	bool m_Init = false;
	// Forwards    
	private TickForward AIFFollowSpline;
	/// <summary>
	/// Delegate slots, eight per action. For each action id, the AIF and AIFS slots are only called
	/// when init is true. The ATF, ATFS and ATFP slots produce the tick result and are tried in
	/// that order; the ARF, ARFS and ARFP slots run on reset, in that order. The full slots receive
	/// sender, string, float, agent and data; the short slots receive only the sender; the property
	/// tick slot takes nothing and the property reset slot takes a BehaveResult. Because the
	/// setters clear sibling slots whenever a non-null delegate is stored, each group holds at most
	/// one delegate.
	/// </summary>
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
	private TickForward AIFWait;
	private TickForwardShort AIFSWait;
	private TickForward ATFWait;
	private TickForwardShort ATFSWait;
	private TickForwardProperty ATFPWait;
	private ResetForward ARFWait;
	private ResetForwardShort ARFSWait;
	private ResetForwardProperty ARFPWait;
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
	private TickForward AIFActivateCamera;
	private TickForwardShort AIFSActivateCamera;
	private TickForward ATFActivateCamera;
	private TickForwardShort ATFSActivateCamera;
	private TickForwardProperty ATFPActivateCamera;
	private ResetForward ARFActivateCamera;
	private ResetForwardShort ARFSActivateCamera;
	private ResetForwardProperty ARFPActivateCamera;
	private TickForward AIFSendMessageToTarget;
	private TickForwardShort AIFSSendMessageToTarget;
	private TickForward ATFSendMessageToTarget;
	private TickForwardShort ATFSSendMessageToTarget;
	private TickForwardProperty ATFPSendMessageToTarget;
	private ResetForward ARFSendMessageToTarget;
	private ResetForwardShort ARFSSendMessageToTarget;
	private ResetForwardProperty ARFPSendMessageToTarget;

	public override float Frequency { get { return updateFrequency; } }
	public override int ActiveContext { get { return (int)activeContext; } }
	public override int ActiveID { get { return activeID; } }
	public override int LastTicked { get { return lastTicked; } }
	
	/// <summary>
	/// Setting this stores the int as the action enum and also copies it into lastTicked, so
	/// LastTicked follows it. For example, the TickN calls that set 3 leave both LastTickedAction
	/// and LastTicked at 3. The cast does not check that the int is a defined ActionType member.
	/// </summary>
	public override int LastTickedAction { get { return (int)lastTickedAction; } 
		set { lastTickedAction = (BLRealTimeCinemasLibrary.ActionType)value; lastTicked = (int)lastTickedAction; } }
	/// <summary>
	/// Same pattern as LastTickedAction: the value also goes into lastTicked, so whichever setter
	/// ran last decides LastTicked. No code in this class calls this setter.
	/// </summary>
	public override int LastTickedDecorator { get { return (int)lastTickedDecorator; } 
		set { lastTickedDecorator = (BLRealTimeCinemasLibrary.DecoratorType)value; lastTicked = (int)lastTickedDecorator; } }
		
	public override float LastTickTime { get { return lastTickTime; } }
	/// <summary>
	/// Fixed name reported by both Name and ToString; it does not depend on the class name.
	/// </summary>
	public override string Name { get { return "Cinematics.WarEntrance"; } }
	public override string ToString() { return Name; }
	public override int ActiveComponent { get { return activeComponent; } }
	/// <summary>
	/// Reports the init flag passed to the latest TickAgent call, not whether the tree itself has
	/// been initialised.
	/// </summary>
	public override bool TickInit { get { return m_Init; } }
	/// <summary>
	/// This tree exposes no debug data or asset objects: these four members return false or null.
	/// </summary>
	public override bool DebugAvailable { get { return false; } }
	public override System.Object AssetData { get { return null; } }
	public override System.Object ActiveAssetComponent { get { return null; } }
	public override System.Object ActiveReferenceTree { get { return null; } }

	/// <summary>
	/// Builds a tree bound to an agent. It sets every per-node init flag to true, so the first tick
	/// of each node is an init tick, and clears the active and last-ticked state. It then
	/// initialises the base class with the agent. Only after that, and only when reflectAgent is
	/// true, are the agent's public methods and properties bound as forwards.
	/// </summary>
	internal BTRealTimeCinemasLibraryC0T8(IAgent agent, bool reflectAgent)
	{
		activeComponent = -1;
        activeID = -1;
        activeContext = BLRealTimeCinemasLibrary.ContextType.Unknown;
        
        lastTickedAction = BLRealTimeCinemasLibrary.ActionType.Unknown;
        lastTickedDecorator = BLRealTimeCinemasLibrary.DecoratorType.Unknown;
        m_Node1Init = true;
        m_Node2Init = true;
        m_Node3Init = true;
        m_Node4Init = true;
        m_Node5Init = true;
        m_Node6Init = true;
        m_Node7Init = true;
        m_Node8Init = true;
        m_Node9Init = true;
        m_Node10Init = true;
        m_Node11Init = true;
        m_Node12Init = true;
        m_Node13Init = true;
        m_Node14Init = true;
        m_Node15Init = true;
		Resources.Log("AngryAnt Behave version 1.3 loading WarEntrance...");
        // base.Init runs before ReflectForwards. With reflectAgent false, every forward slot stays
        // null until the Set*Forward methods fill it, so TickAgent and ResetAgent fall back to the
        // agent.
        base.Init(agent);
        if (reflectAgent)
        {
	        ReflectForwards(agent);
	    }
    }
    
    /// <summary>
    /// Convenience constructor that always reflects forwards from the agent.
    /// </summary>
    internal BTRealTimeCinemasLibraryC0T8(IAgent agent) : this(agent, true) { }

	/// <summary>
	/// Parameterless constructor that only logs. It does not call base.Init and binds no forwards,
	/// so until forwards are set, every action id falls back to agent.Tick and agent.Reset. The
	/// field initialisers still leave every node init flag true and idx0 at 0.
	/// </summary>
	internal BTRealTimeCinemasLibraryC0T8()
	{
		Resources.Log("AngryAnt Behave version " + "1.3" + " loading " + "WarEntrance" + "...");
    }

    /// <summary>
    /// Entry point for one step. It records the sender's context and the current time, then runs
    /// the root sequence Tick0, which finishes at most one child per call. A finished result,
    /// Success or Failure, triggers Reset only when this tree is its own sender. When another tree
    /// passes itself as the sender, this method returns the result without resetting.
    /// </summary>
    public override BehaveResult Tick(IAgent agent, Tree sender, System.Object data)
    {
		activeContext = (BLRealTimeCinemasLibrary.ContextType)sender.ActiveContext; 
		// The time is taken before Tick0 runs, so it marks the start of the step rather than its
		// end.
		lastTickTime = Resources.Time;
        BehaveResult result = Tick0( agent, sender, data );
        // Tick0 has already called Reset0 on Success and Failure, so for a root tree the children
        // are reset twice at the end of a run. This extra Reset also clears the last-ticked and
        // context fields.
        if ( result != BehaveResult.Running && sender == this )
        {
        	Reset( agent, sender, data );
        }
        return result;
    }
    
    /// <summary>
    /// Clears the last-ticked action, decorator and context, then rewinds the sequence with Reset0.
    /// Reset0 sets idx0 to 0, restores every node init flag and calls ResetAgent on the sender for
    /// every child.
    /// </summary>
    public override void Reset( IAgent agent, Tree sender, System.Object data )
	{
		lastTickedAction = BLRealTimeCinemasLibrary.ActionType.Unknown; 
		lastTickedDecorator = BLRealTimeCinemasLibrary.DecoratorType.Unknown;
		activeContext = BLRealTimeCinemasLibrary.ContextType.Unknown;
		Reset0( agent, sender, data );
    }
     
	/// <summary>
	/// Runs one action by id. With init true, it first calls the id's init forward, full form
	/// before short form, and returns Failure at once if that forward fails. Any other init result
	/// is ignored, and the tick forward runs in the same call. The tick forward is chosen in the
	/// order full, short, property, and its result is returned unchanged. Ids with no case, such as
	/// 5, and ids whose three tick slots are all null go to agent.Tick with the same init flag.
	/// </summary>
	public override BehaveResult TickAgent( IAgent agent, int id, bool init, Tree sender, string stringParameter, float floatParameter, System.Object data )
	{
	    activeID = id;
	    // m_Init keeps this call's init flag for the TickInit property after the call returns.
	    m_Init = init;
	    BehaveResult result;
	    switch( id )
	    {
	        // Id 1 is the FollowSpline action, ticked by Tick7 and Tick1.
	        case 1:
	        	// The init stage only runs on a node's first tick after a reset. A Success or
	        	// Running result from the init forward falls through to the tick stage below.
	        	if( init ) 
	    		{
	    			if( AIFFollowSpline != null ) 
	    			{
	        			if( AIFFollowSpline( sender, stringParameter, floatParameter, agent, data ) == BehaveResult.Failure ) 
	        			{
	        				// activeID goes back to -1 before every return, so ActiveID only names
	        				// an action while its forward is running.
	        				activeID = -1;
	        				return BehaveResult.Failure;
	        			}          	
	        		}
	        		else if( AIFSFollowSpline != null ) 
	    			{
	    				// The short init form receives only the sender and is tried only when the
	    				// full init slot is null.
	    				if( AIFSFollowSpline( sender ) == BehaveResult.Failure ) 
	        			{
	        				activeID = -1;
	        				return BehaveResult.Failure; 
	        			}          	
	        		}
	    		}
	        	// The setters clear the other two tick slots whenever a non-null delegate is
	        	// stored, so at most one of these three is set and this chain picks it.
	        	if( ATFFollowSpline != null )
	        	{
					// The full tick form receives the parameters chosen by the calling TickN, plus
					// the agent and data.
					result = ATFFollowSpline( sender, stringParameter, floatParameter, agent, data ); 
					activeID = -1;
					return result;
				}
	        	else if( ATFSFollowSpline != null )
	        	{
					// The short tick form receives only the sender, so node-specific parameters
					// such as the string are not available to it.
					result = ATFSFollowSpline( sender ); 
					activeID = -1;
					return result;
				}
	        	else if( ATFPFollowSpline != null )
	        	{
					// The property form takes no arguments, so stringParameter, floatParameter,
					// agent and data never reach it. When ReflectForwards filled this slot, the
					// result is the value read from the bound property getter.
					result = ATFPFollowSpline(); 
					activeID = -1;
					return result;
				}
				// Reached when no tick slot is set for id 1, even if an init forward ran above.
				// Control then passes to agent.Tick after the switch.
				break;
			// Id 2 is StartDialog, ticked by Tick13 and Tick2.
			case 2:
	        	if( init ) 
	    		{
	    			if( AIFStartDialog != null ) 
	    			{
	        			if( AIFStartDialog( sender, stringParameter, floatParameter, agent, data ) == BehaveResult.Failure ) 
	        			{
	        				activeID = -1;
	        				return BehaveResult.Failure;
	        			}          	
	        		}
	        		else if( AIFSStartDialog != null ) 
	    			{
	    				if( AIFSStartDialog( sender ) == BehaveResult.Failure ) 
	        			{
	        				activeID = -1;
	        				return BehaveResult.Failure; 
	        			}          	
	        		}
	    		}
	        	if( ATFStartDialog != null )
	        	{
					result = ATFStartDialog( sender, stringParameter, floatParameter, agent, data ); 
					activeID = -1;
					return result;
				}
	        	else if( ATFSStartDialog != null )
	        	{
					result = ATFSStartDialog( sender ); 
					activeID = -1;
					return result;
				}
	        	else if( ATFPStartDialog != null )
	        	{
					result = ATFPStartDialog(); 
					activeID = -1;
					return result;
				}
				break;
			// Id 3 is LookAtTarget, the most used action. Tick10, Tick14, Tick3 and Tick4 all
			// dispatch here, each with its own parameters and init flag.
			case 3:
	        	if( init ) 
	    		{
	    			if( AIFLookAtTarget != null ) 
	    			{
	        			if( AIFLookAtTarget( sender, stringParameter, floatParameter, agent, data ) == BehaveResult.Failure ) 
	        			{
	        				activeID = -1;
	        				return BehaveResult.Failure;
	        			}          	
	        		}
	        		else if( AIFSLookAtTarget != null ) 
	    			{
	    				if( AIFSLookAtTarget( sender ) == BehaveResult.Failure ) 
	        			{
	        				activeID = -1;
	        				return BehaveResult.Failure; 
	        			}          	
	        		}
	    		}
	        	if( ATFLookAtTarget != null )
	        	{
					result = ATFLookAtTarget( sender, stringParameter, floatParameter, agent, data ); 
					activeID = -1;
					return result;
				}
	        	else if( ATFSLookAtTarget != null )
	        	{
					result = ATFSLookAtTarget( sender ); 
					activeID = -1;
					return result;
				}
	        	else if( ATFPLookAtTarget != null )
	        	{
					result = ATFPLookAtTarget(); 
					activeID = -1;
					return result;
				}
				break;
			// Id 4 is Wait, ticked by Tick9 and Tick12.
			case 4:
	        	if( init ) 
	    		{
	    			if( AIFWait != null ) 
	    			{
	        			if( AIFWait( sender, stringParameter, floatParameter, agent, data ) == BehaveResult.Failure ) 
	        			{
	        				activeID = -1;
	        				return BehaveResult.Failure;
	        			}          	
	        		}
	        		else if( AIFSWait != null ) 
	    			{
	    				if( AIFSWait( sender ) == BehaveResult.Failure ) 
	        			{
	        				activeID = -1;
	        				return BehaveResult.Failure; 
	        			}          	
	        		}
	    		}
	        	if( ATFWait != null )
	        	{
					result = ATFWait( sender, stringParameter, floatParameter, agent, data ); 
					activeID = -1;
					return result;
				}
	        	else if( ATFSWait != null )
	        	{
					result = ATFSWait( sender ); 
					activeID = -1;
					return result;
				}
	        	else if( ATFPWait != null )
	        	{
					result = ATFPWait(); 
					activeID = -1;
					return result;
				}
				break;
			// Id 6 is EndScene, ticked only by Tick5, the last child of the sequence.
			case 6:
	        	if( init ) 
	    		{
	    			if( AIFEndScene != null ) 
	    			{
	        			if( AIFEndScene( sender, stringParameter, floatParameter, agent, data ) == BehaveResult.Failure ) 
	        			{
	        				activeID = -1;
	        				return BehaveResult.Failure;
	        			}          	
	        		}
	        		else if( AIFSEndScene != null ) 
	    			{
	    				if( AIFSEndScene( sender ) == BehaveResult.Failure ) 
	        			{
	        				activeID = -1;
	        				return BehaveResult.Failure; 
	        			}          	
	        		}
	    		}
	        	if( ATFEndScene != null )
	        	{
					result = ATFEndScene( sender, stringParameter, floatParameter, agent, data ); 
					activeID = -1;
					return result;
				}
	        	else if( ATFSEndScene != null )
	        	{
					result = ATFSEndScene( sender ); 
					activeID = -1;
					return result;
				}
	        	else if( ATFPEndScene != null )
	        	{
					result = ATFPEndScene(); 
					activeID = -1;
					return result;
				}
				break;
			// Id 9 is PlayAudio, ticked only by Tick6.
			case 9:
	        	if( init ) 
	    		{
	    			if( AIFPlayAudio != null ) 
	    			{
	        			if( AIFPlayAudio( sender, stringParameter, floatParameter, agent, data ) == BehaveResult.Failure ) 
	        			{
	        				activeID = -1;
	        				return BehaveResult.Failure;
	        			}          	
	        		}
	        		else if( AIFSPlayAudio != null ) 
	    			{
	    				if( AIFSPlayAudio( sender ) == BehaveResult.Failure ) 
	        			{
	        				activeID = -1;
	        				return BehaveResult.Failure; 
	        			}          	
	        		}
	    		}
	        	if( ATFPlayAudio != null )
	        	{
					result = ATFPlayAudio( sender, stringParameter, floatParameter, agent, data ); 
					activeID = -1;
					return result;
				}
	        	else if( ATFSPlayAudio != null )
	        	{
					result = ATFSPlayAudio( sender ); 
					activeID = -1;
					return result;
				}
	        	else if( ATFPPlayAudio != null )
	        	{
					result = ATFPPlayAudio(); 
					activeID = -1;
					return result;
				}
				break;
			// Id 10 is ActivateCamera, ticked by Tick11 and Tick15.
			case 10:
	        	if( init ) 
	    		{
	    			if( AIFActivateCamera != null ) 
	    			{
	        			if( AIFActivateCamera( sender, stringParameter, floatParameter, agent, data ) == BehaveResult.Failure ) 
	        			{
	        				activeID = -1;
	        				return BehaveResult.Failure;
	        			}          	
	        		}
	        		else if( AIFSActivateCamera != null ) 
	    			{
	    				if( AIFSActivateCamera( sender ) == BehaveResult.Failure ) 
	        			{
	        				activeID = -1;
	        				return BehaveResult.Failure; 
	        			}          	
	        		}
	    		}
	        	if( ATFActivateCamera != null )
	        	{
					result = ATFActivateCamera( sender, stringParameter, floatParameter, agent, data ); 
					activeID = -1;
					return result;
				}
	        	else if( ATFSActivateCamera != null )
	        	{
					result = ATFSActivateCamera( sender ); 
					activeID = -1;
					return result;
				}
	        	else if( ATFPActivateCamera != null )
	        	{
					result = ATFPActivateCamera(); 
					activeID = -1;
					return result;
				}
				break;
			// Id 13 is SendMessageToTarget, ticked only by Tick8.
			case 13:
	        	if( init ) 
	    		{
	    			if( AIFSendMessageToTarget != null ) 
	    			{
	        			if( AIFSendMessageToTarget( sender, stringParameter, floatParameter, agent, data ) == BehaveResult.Failure ) 
	        			{
	        				activeID = -1;
	        				return BehaveResult.Failure;
	        			}          	
	        		}
	        		else if( AIFSSendMessageToTarget != null ) 
	    			{
	    				if( AIFSSendMessageToTarget( sender ) == BehaveResult.Failure ) 
	        			{
	        				activeID = -1;
	        				return BehaveResult.Failure; 
	        			}          	
	        		}
	    		}
	        	if( ATFSendMessageToTarget != null )
	        	{
					result = ATFSendMessageToTarget( sender, stringParameter, floatParameter, agent, data ); 
					activeID = -1;
					return result;
				}
	        	else if( ATFSSendMessageToTarget != null )
	        	{
					result = ATFSSendMessageToTarget( sender ); 
					activeID = -1;
					return result;
				}
	        	else if( ATFPSendMessageToTarget != null )
	        	{
					result = ATFPSendMessageToTarget(); 
					activeID = -1;
					return result;
				}
				break;
		}
        // Fallback for unknown ids and for ids with no tick forward. The agent's own Tick receives
        // only the sender and the init flag, so the id and the string and float parameters are not
        // passed on.
        result = agent.Tick( sender, init ); 
        activeID = -1;
        return result;
	}
	
	/// <summary>
	/// Reset counterpart of TickAgent. For a known id, it calls the reset forward chosen in the
	/// order full, short, property, and returns; otherwise it calls agent.Reset. There is no init
	/// stage, m_Init is not touched, and reset forwards return nothing, so no result is reported
	/// back.
	/// </summary>
	public override void ResetAgent( IAgent agent, int id, Tree sender, string stringParameter, float floatParameter, System.Object data )
	{
		activeID = id;
		switch( id )
		{
	        // Id 1 is reset by Reset7 and Reset1.
	        case 1:
	        	if( ARFFollowSpline != null ) 
	    		{
	    			ARFFollowSpline( sender, stringParameter, floatParameter, agent, data );
	    			activeID = -1; 
	            	return;
	        	}
	        	else if( ARFSFollowSpline != null ) 
	    		{
	    			ARFSFollowSpline( sender );
	    			activeID = -1; 
	            	return;
	        	}
	        	else if( ARFPFollowSpline != null ) 
	    		{
	    			// The property form receives BehaveResult.Success. When ReflectForwards bound
	    			// this slot to a property setter, each reset writes Success into that
	    			// property.
	    			ARFPFollowSpline( BehaveResult.Success );
	    			activeID = -1; 
	            	return;
	        	}
				break;
			case 2:
	        	if( ARFStartDialog != null ) 
	    		{
	    			ARFStartDialog( sender, stringParameter, floatParameter, agent, data );
	    			activeID = -1; 
	            	return;
	        	}
	        	else if( ARFSStartDialog != null ) 
	    		{
	    			ARFSStartDialog( sender );
	    			activeID = -1; 
	            	return;
	        	}
	        	else if( ARFPStartDialog != null ) 
	    		{
	    			ARFPStartDialog( BehaveResult.Success );
	    			activeID = -1; 
	            	return;
	        	}
				break;
			case 3:
	        	if( ARFLookAtTarget != null ) 
	    		{
	    			ARFLookAtTarget( sender, stringParameter, floatParameter, agent, data );
	    			activeID = -1; 
	            	return;
	        	}
	        	else if( ARFSLookAtTarget != null ) 
	    		{
	    			ARFSLookAtTarget( sender );
	    			activeID = -1; 
	            	return;
	        	}
	        	else if( ARFPLookAtTarget != null ) 
	    		{
	    			ARFPLookAtTarget( BehaveResult.Success );
	    			activeID = -1; 
	            	return;
	        	}
				break;
			case 4:
	        	if( ARFWait != null ) 
	    		{
	    			ARFWait( sender, stringParameter, floatParameter, agent, data );
	    			activeID = -1; 
	            	return;
	        	}
	        	else if( ARFSWait != null ) 
	    		{
	    			ARFSWait( sender );
	    			activeID = -1; 
	            	return;
	        	}
	        	else if( ARFPWait != null ) 
	    		{
	    			ARFPWait( BehaveResult.Success );
	    			activeID = -1; 
	            	return;
	        	}
				break;
			case 6:
	        	if( ARFEndScene != null ) 
	    		{
	    			ARFEndScene( sender, stringParameter, floatParameter, agent, data );
	    			activeID = -1; 
	            	return;
	        	}
	        	else if( ARFSEndScene != null ) 
	    		{
	    			ARFSEndScene( sender );
	    			activeID = -1; 
	            	return;
	        	}
	        	else if( ARFPEndScene != null ) 
	    		{
	    			ARFPEndScene( BehaveResult.Success );
	    			activeID = -1; 
	            	return;
	        	}
				break;
			case 9:
	        	if( ARFPlayAudio != null ) 
	    		{
	    			ARFPlayAudio( sender, stringParameter, floatParameter, agent, data );
	    			activeID = -1; 
	            	return;
	        	}
	        	else if( ARFSPlayAudio != null ) 
	    		{
	    			ARFSPlayAudio( sender );
	    			activeID = -1; 
	            	return;
	        	}
	        	else if( ARFPPlayAudio != null ) 
	    		{
	    			ARFPPlayAudio( BehaveResult.Success );
	    			activeID = -1; 
	            	return;
	        	}
				break;
			case 10:
	        	if( ARFActivateCamera != null ) 
	    		{
	    			ARFActivateCamera( sender, stringParameter, floatParameter, agent, data );
	    			activeID = -1; 
	            	return;
	        	}
	        	else if( ARFSActivateCamera != null ) 
	    		{
	    			ARFSActivateCamera( sender );
	    			activeID = -1; 
	            	return;
	        	}
	        	else if( ARFPActivateCamera != null ) 
	    		{
	    			ARFPActivateCamera( BehaveResult.Success );
	    			activeID = -1; 
	            	return;
	        	}
				break;
			case 13:
	        	if( ARFSendMessageToTarget != null ) 
	    		{
	    			ARFSendMessageToTarget( sender, stringParameter, floatParameter, agent, data );
	    			activeID = -1; 
	            	return;
	        	}
	        	else if( ARFSSendMessageToTarget != null ) 
	    		{
	    			ARFSSendMessageToTarget( sender );
	    			activeID = -1; 
	            	return;
	        	}
	        	else if( ARFPSendMessageToTarget != null ) 
	    		{
	    			ARFPSendMessageToTarget( BehaveResult.Success );
	    			activeID = -1; 
	            	return;
	        	}
				break;
        } 
        // Fallback for unknown ids and for ids with no reset forward; agent.Reset receives only
        // the sender.
        agent.Reset( sender );
        activeID = -1;
	}

	/// <summary>
	/// Registers the full-signature init forward for an action id. Storing a non-null delegate
	/// clears the short init slot for that id. Storing null empties only this slot and leaves any
	/// short delegate in place. For example, SetInitForward(1, null) after a short init forward was
	/// set for id 1 keeps that short forward active.
	/// </summary>
	public override void SetInitForward(int id, TickForward init)
	{
		switch( id )
		{
	       case 1: AIFFollowSpline = init; if( init != null ) AIFSFollowSpline = null; break;
			case 2: AIFStartDialog = init; if( init != null ) AIFSStartDialog = null; break;
			case 3: AIFLookAtTarget = init; if( init != null ) AIFSLookAtTarget = null; break;
			case 4: AIFWait = init; if( init != null ) AIFSWait = null; break;
			case 6: AIFEndScene = init; if( init != null ) AIFSEndScene = null; break;
			case 9: AIFPlayAudio = init; if( init != null ) AIFSPlayAudio = null; break;
			case 10: AIFActivateCamera = init; if( init != null ) AIFSActivateCamera = null; break;
			case 13: AIFSendMessageToTarget = init; if( init != null ) AIFSSendMessageToTarget = null; break;
  			// Any id outside the eight action ids, such as 5 or 7, is not stored. It is only
  			// logged as an error, together with the IsAction and IsDecorator answers for that id.
  			default:
  				Resources.LogError("Unable to register init forward for ID " + id + " - IsAction: " + BLRealTimeCinemasLibrary.IsAction(id) + ", IsDecorator: " + BLRealTimeCinemasLibrary.IsDecorator(id) + ".");
				break;
		}
    }
    
	/// <summary>
	/// Registers the full-signature tick forward. A non-null delegate clears both the short and
	/// property tick slots for the id, so TickAgent sees only this one; null only empties this
	/// slot.
	/// </summary>
	public override void SetTickForward(int id, TickForward tick)
	{
		switch( id )
		{
			case 1: ATFFollowSpline = tick; if( tick != null ) ATFSFollowSpline = null; if( tick != null ) ATFPFollowSpline = null; break;
			case 2: ATFStartDialog = tick; if( tick != null ) ATFSStartDialog = null; if( tick != null ) ATFPStartDialog = null; break;
			case 3: ATFLookAtTarget = tick; if( tick != null ) ATFSLookAtTarget = null; if( tick != null ) ATFPLookAtTarget = null; break;
			case 4: ATFWait = tick; if( tick != null ) ATFSWait = null; if( tick != null ) ATFPWait = null; break;
			case 6: ATFEndScene = tick; if( tick != null ) ATFSEndScene = null; if( tick != null ) ATFPEndScene = null; break;
			case 9: ATFPlayAudio = tick; if( tick != null ) ATFSPlayAudio = null; if( tick != null ) ATFPPlayAudio = null; break;
			case 10: ATFActivateCamera = tick; if( tick != null ) ATFSActivateCamera = null; if( tick != null ) ATFPActivateCamera = null; break;
			case 13: ATFSendMessageToTarget = tick; if( tick != null ) ATFSSendMessageToTarget = null; if( tick != null ) ATFPSendMessageToTarget = null; break;
  			default:
  				Resources.LogError("Unable to register tick forward for ID " + id + " - IsAction: " + BLRealTimeCinemasLibrary.IsAction(id) + ", IsDecorator: " + BLRealTimeCinemasLibrary.IsDecorator(id) + ".");
				break;
		}
    }
    
    /// <summary>
    /// Registers the full-signature reset forward. A non-null delegate clears the short and
    /// property reset slots for the id.
    /// </summary>
    public override void SetResetForward(int id, ResetForward reset)
	{
		switch( id )
		{
			case 1: ARFFollowSpline = reset; if( reset != null ) ARFSFollowSpline = null; if( reset != null ) ARFPFollowSpline = null; break;
			case 2: ARFStartDialog = reset; if( reset != null ) ARFSStartDialog = null; if( reset != null ) ARFPStartDialog = null; break;
			case 3: ARFLookAtTarget = reset; if( reset != null ) ARFSLookAtTarget = null; if( reset != null ) ARFPLookAtTarget = null; break;
			case 4: ARFWait = reset; if( reset != null ) ARFSWait = null; if( reset != null ) ARFPWait = null; break;
			case 6: ARFEndScene = reset; if( reset != null ) ARFSEndScene = null; if( reset != null ) ARFPEndScene = null; break;
			case 9: ARFPlayAudio = reset; if( reset != null ) ARFSPlayAudio = null; if( reset != null ) ARFPPlayAudio = null; break;
			case 10: ARFActivateCamera = reset; if( reset != null ) ARFSActivateCamera = null; if( reset != null ) ARFPActivateCamera = null; break;
			case 13: ARFSendMessageToTarget = reset; if( reset != null ) ARFSSendMessageToTarget = null; if( reset != null ) ARFPSendMessageToTarget = null; break;
  			default:
  				Resources.LogError("Unable to register reset forward for ID " + id + " - IsAction: " + BLRealTimeCinemasLibrary.IsAction(id) + ", IsDecorator: " + BLRealTimeCinemasLibrary.IsDecorator(id) + ".");
				break;
		}
    }
    
   /// <summary>
   /// Short-form init overload, taking a delegate that is called with the sender only. It mirrors
   /// the full form: a non-null delegate clears the full init slot.
   /// </summary>
   public override void SetInitForward(int id, TickForwardShort init)
	{
		switch( id )
		{
	       case 1: AIFSFollowSpline = init; if( init != null ) AIFFollowSpline = null; break;
			case 2: AIFSStartDialog = init; if( init != null ) AIFStartDialog = null; break;
			case 3: AIFSLookAtTarget = init; if( init != null ) AIFLookAtTarget = null; break;
			case 4: AIFSWait = init; if( init != null ) AIFWait = null; break;
			case 6: AIFSEndScene = init; if( init != null ) AIFEndScene = null; break;
			case 9: AIFSPlayAudio = init; if( init != null ) AIFPlayAudio = null; break;
			case 10: AIFSActivateCamera = init; if( init != null ) AIFActivateCamera = null; break;
			case 13: AIFSSendMessageToTarget = init; if( init != null ) AIFSendMessageToTarget = null; break;
  			default:
  				Resources.LogError("Unable to register init forward for ID " + id + " - IsAction: " + BLRealTimeCinemasLibrary.IsAction(id) + ", IsDecorator: " + BLRealTimeCinemasLibrary.IsDecorator(id) + ".");
				break;
		}
    }
    
	/// <summary>
	/// Short-form tick overload. A non-null delegate clears the full and property tick slots for
	/// the id.
	/// </summary>
	public override void SetTickForward(int id, TickForwardShort tick)
	{
		switch( id )
		{
			case 1: ATFSFollowSpline = tick; if( tick != null ) ATFFollowSpline = null; if( tick != null ) ATFPFollowSpline = null; break;
			case 2: ATFSStartDialog = tick; if( tick != null ) ATFStartDialog = null; if( tick != null ) ATFPStartDialog = null; break;
			case 3: ATFSLookAtTarget = tick; if( tick != null ) ATFLookAtTarget = null; if( tick != null ) ATFPLookAtTarget = null; break;
			case 4: ATFSWait = tick; if( tick != null ) ATFWait = null; if( tick != null ) ATFPWait = null; break;
			case 6: ATFSEndScene = tick; if( tick != null ) ATFEndScene = null; if( tick != null ) ATFPEndScene = null; break;
			case 9: ATFSPlayAudio = tick; if( tick != null ) ATFPlayAudio = null; if( tick != null ) ATFPPlayAudio = null; break;
			case 10: ATFSActivateCamera = tick; if( tick != null ) ATFActivateCamera = null; if( tick != null ) ATFPActivateCamera = null; break;
			case 13: ATFSSendMessageToTarget = tick; if( tick != null ) ATFSendMessageToTarget = null; if( tick != null ) ATFPSendMessageToTarget = null; break;
  			default:
  				Resources.LogError("Unable to register tick forward for ID " + id + " - IsAction: " + BLRealTimeCinemasLibrary.IsAction(id) + ", IsDecorator: " + BLRealTimeCinemasLibrary.IsDecorator(id) + ".");
				break;
		}
    }
    
    /// <summary>
    /// Short-form reset overload. A non-null delegate clears the full and property reset slots for
    /// the id.
    /// </summary>
    public override void SetResetForward(int id, ResetForwardShort reset)
	{
		switch( id )
		{
			case 1: ARFSFollowSpline = reset; if( reset != null ) ARFFollowSpline = null; if( reset != null ) ARFPFollowSpline = null; break;
			case 2: ARFSStartDialog = reset; if( reset != null ) ARFStartDialog = null; if( reset != null ) ARFPStartDialog = null; break;
			case 3: ARFSLookAtTarget = reset; if( reset != null ) ARFLookAtTarget = null; if( reset != null ) ARFPLookAtTarget = null; break;
			case 4: ARFSWait = reset; if( reset != null ) ARFWait = null; if( reset != null ) ARFPWait = null; break;
			case 6: ARFSEndScene = reset; if( reset != null ) ARFEndScene = null; if( reset != null ) ARFPEndScene = null; break;
			case 9: ARFSPlayAudio = reset; if( reset != null ) ARFPlayAudio = null; if( reset != null ) ARFPPlayAudio = null; break;
			case 10: ARFSActivateCamera = reset; if( reset != null ) ARFActivateCamera = null; if( reset != null ) ARFPActivateCamera = null; break;
			case 13: ARFSSendMessageToTarget = reset; if( reset != null ) ARFSendMessageToTarget = null; if( reset != null ) ARFPSendMessageToTarget = null; break;
  			default:
  				Resources.LogError("Unable to register reset forward for ID " + id + " - IsAction: " + BLRealTimeCinemasLibrary.IsAction(id) + ", IsDecorator: " + BLRealTimeCinemasLibrary.IsDecorator(id) + ".");
				break;
		}
    }
    
    /// <summary>
    /// Property-form tick overload, taking a delegate with no parameters; a non-null delegate
    /// clears the full and short tick slots. There is no property form for init, so init forwards
    /// only come in the full and short forms.
    /// </summary>
    public override void SetTickForward(int id, TickForwardProperty tick)
	{
		switch( id )
		{
			case 1: ATFPFollowSpline = tick; if( tick != null ) ATFFollowSpline = null; if( tick != null ) ATFSFollowSpline = null; break;
			case 2: ATFPStartDialog = tick; if( tick != null ) ATFStartDialog = null; if( tick != null ) ATFSStartDialog = null; break;
			case 3: ATFPLookAtTarget = tick; if( tick != null ) ATFLookAtTarget = null; if( tick != null ) ATFSLookAtTarget = null; break;
			case 4: ATFPWait = tick; if( tick != null ) ATFWait = null; if( tick != null ) ATFSWait = null; break;
			case 6: ATFPEndScene = tick; if( tick != null ) ATFEndScene = null; if( tick != null ) ATFSEndScene = null; break;
			case 9: ATFPPlayAudio = tick; if( tick != null ) ATFPlayAudio = null; if( tick != null ) ATFSPlayAudio = null; break;
			case 10: ATFPActivateCamera = tick; if( tick != null ) ATFActivateCamera = null; if( tick != null ) ATFSActivateCamera = null; break;
			case 13: ATFPSendMessageToTarget = tick; if( tick != null ) ATFSendMessageToTarget = null; if( tick != null ) ATFSSendMessageToTarget = null; break;
  			default:
  				Resources.LogError("Unable to register tick forward for ID " + id + " - IsAction: " + BLRealTimeCinemasLibrary.IsAction(id) + ", IsDecorator: " + BLRealTimeCinemasLibrary.IsDecorator(id) + ".");
				break;
		}
    }
    
    /// <summary>
    /// Property-form reset overload, taking a delegate that receives a BehaveResult; ResetAgent
    /// always passes Success to it. A non-null delegate clears the full and short reset slots.
    /// </summary>
    public override void SetResetForward(int id, ResetForwardProperty reset)
	{
		switch( id )
		{
			case 1: ARFPFollowSpline = reset; if( reset != null ) ARFFollowSpline = null; if( reset != null ) ARFSFollowSpline = null; break;
			case 2: ARFPStartDialog = reset; if( reset != null ) ARFStartDialog = null; if( reset != null ) ARFSStartDialog = null; break;
			case 3: ARFPLookAtTarget = reset; if( reset != null ) ARFLookAtTarget = null; if( reset != null ) ARFSLookAtTarget = null; break;
			case 4: ARFPWait = reset; if( reset != null ) ARFWait = null; if( reset != null ) ARFSWait = null; break;
			case 6: ARFPEndScene = reset; if( reset != null ) ARFEndScene = null; if( reset != null ) ARFSEndScene = null; break;
			case 9: ARFPPlayAudio = reset; if( reset != null ) ARFPlayAudio = null; if( reset != null ) ARFSPlayAudio = null; break;
			case 10: ARFPActivateCamera = reset; if( reset != null ) ARFActivateCamera = null; if( reset != null ) ARFSActivateCamera = null; break;
			case 13: ARFPSendMessageToTarget = reset; if( reset != null ) ARFSendMessageToTarget = null; if( reset != null ) ARFSSendMessageToTarget = null; break;
  			default:
  				Resources.LogError("Unable to register reset forward for ID " + id + " - IsAction: " + BLRealTimeCinemasLibrary.IsAction(id) + ", IsDecorator: " + BLRealTimeCinemasLibrary.IsDecorator(id) + ".");
				break;
		}
    }
    
	/// <summary>
	/// Binds public instance members of target as forwards for each of the eight action ids, one
	/// block per action, in id order. For an action X, it looks for InitXAction, TickXAction and
	/// ResetXAction: first with the full parameter list (Tree, string, float, IAgent, object), then
	/// with a single Tree parameter. Init and tick must return BehaveResult, and reset must return
	/// void. If tick or reset is still missing, a public property XAction of type BehaveResult
	/// supplies its getter as the tick and its setter as the reset. A null target binds nothing.
	/// </summary>
	public override void ReflectForwards(System.Object target)
	{
		if (target != null)
		{
			// The runtime type of target is searched, so public instance members declared on the
			// agent's concrete class or inherited by it can match.
			System.Type type = target.GetType();
			System.Reflection.MethodInfo method1, method2, method3;
			System.Reflection.PropertyInfo property;
			// Per-action markers of which form was found: bask for a short init, bsk for a short
			// tick, brsk for a short reset, brpk for a tick from the property getter and bapk for
			// a reset from the property setter. They decide the delegate type used when binding.
			bool bask = false, bsk = false, brsk = false;
			bool bapk = false, brpk = false;
			
			method1 = type.GetMethod("InitFollowSplineAction", 
				System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.InvokeMethod, null, new System.Type[] { typeof(Tree),  typeof(string),  typeof(float),  typeof(IAgent),  typeof(object) }, null);
			if (method1 != null)
			{
				// A method with the right name and parameters but another return type is
				// discarded, which lets the short-form lookup below try again.
				if (method1.ReturnType != typeof(BehaveResult)) method1 = null;
			}
			method2 = type.GetMethod("TickFollowSplineAction", 
				System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.InvokeMethod, null, new System.Type[] { typeof(Tree),  typeof(string),  typeof(float),  typeof(IAgent),  typeof(object) }, null);
			if (method2 != null)
			{
				if (method2.ReturnType != typeof(BehaveResult)) method2 = null;
			}
			method3 = type.GetMethod("ResetFollowSplineAction", 
				System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.InvokeMethod, null, new System.Type[] { typeof(Tree),  typeof(string),  typeof(float),  typeof(IAgent),  typeof(object) }, null);
			if (method3 != null)
			{
				if (method3.ReturnType != typeof(void)) method3 = null;
			}
			// The short form is only tried when no full form was accepted, so a full-signature
			// method wins when both exist.
			if (method1 == null)
			{
				method1 = type.GetMethod("InitFollowSplineAction", 
					System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.InvokeMethod, null, new System.Type[] { typeof(Tree) }, null);
				if (method1 != null)
				{
					if (method1.ReturnType != typeof(BehaveResult)) method1 = null;
				}
       			// bask only becomes true when this fallback succeeds; it stays false when the full
       			// form was found above.
       			bask = method1 != null;
			}
			if (method2 == null)
			{
				method2 = type.GetMethod("TickFollowSplineAction", 
					System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.InvokeMethod, null, new System.Type[] { typeof(Tree) }, null);
				if (method2 != null)
				{
					if (method2.ReturnType != typeof(BehaveResult)) method2 = null;
				}
       			bsk = method2 != null;
			}
			if (method3 == null)
			{
				method3 = type.GetMethod("ResetFollowSplineAction", 
					System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.InvokeMethod, null, new System.Type[] { typeof(Tree) }, null);
				if (method3 != null)
				{
					if (method3.ReturnType != typeof(void)) method3 = null;
				}
       			brsk = method3 != null;
			}
			// The empty index-type array restricts the match to a non-indexed property whose type
			// is BehaveResult.
			property = type.GetProperty("FollowSplineAction", 
				System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.InvokeMethod, null, typeof(BehaveResult), new System.Type[] {}, null);
			if (property != null)
			{
				// The property only fills roles that are still empty after the method lookups, so
				// a TickFollowSplineAction method beats the getter and a ResetFollowSplineAction
				// method beats the setter. GetGetMethod and GetSetMethod return null for a missing
				// or non-public accessor. In that case the role stays unbound even though its
				// marker is set.
				if (method2 == null)
				{
					method2 = property.GetGetMethod();
					brpk = true;
				}
				if (method3 == null)
				{
					method3 = property.GetSetMethod();
					bapk = true; 
				}
			}

			// Init is bound first, then tick, then reset. The marker decides the delegate type,
			// and CreateDelegate binds each method to target, so calls run on that agent instance.
			if (method1 != null)
			{
				// These id 1 bindings drive both FollowSpline nodes, Tick7 and Tick1.
				if (bask) SetInitForward( 1, (TickForwardShort)System.Delegate.CreateDelegate(typeof(TickForwardShort), target, method1) ); 
				else SetInitForward( 1, (TickForward)System.Delegate.CreateDelegate(typeof(TickForward), target, method1) );
			}
			if (method2 != null)
			{
				// brpk and bsk cannot both be true: the getter is only used when the short lookup
				// left method2 null, which also left bsk false.
				if (brpk) SetTickForward( 1, (TickForwardProperty)System.Delegate.CreateDelegate(typeof(TickForwardProperty), target, method2) );
				else if (bsk) SetTickForward( 1, (TickForwardShort)System.Delegate.CreateDelegate(typeof(TickForwardShort), target, method2) );
				else SetTickForward( 1, (TickForward)System.Delegate.CreateDelegate(typeof(TickForward), target, method2) );
			}
						// Same pattern for reset: bapk selects the property setter, brsk the short
						// method, and otherwise the full method is used.
						if (method3 != null)
			{
				if (bapk) SetResetForward( 1, (ResetForwardProperty)System.Delegate.CreateDelegate(typeof(ResetForwardProperty), target, method3) );
				else if (brsk) SetResetForward( 1, (ResetForwardShort)System.Delegate.CreateDelegate(typeof(ResetForwardShort), target, method3) );
				else SetResetForward( 1, (ResetForward)System.Delegate.CreateDelegate(typeof(ResetForward), target, method3) );
			}
			// The markers are cleared before the next action, so a form found for FollowSpline
			// does not decide the delegate type for StartDialog.
			bask = false; bsk = false; brsk = false;
			bapk = false; brpk = false;

			// The same lookup for StartDialog, registered under id 2.
			method1 = type.GetMethod("InitStartDialogAction", 
				System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.InvokeMethod, null, new System.Type[] { typeof(Tree),  typeof(string),  typeof(float),  typeof(IAgent),  typeof(object) }, null);
			if (method1 != null)
			{
				if (method1.ReturnType != typeof(BehaveResult)) method1 = null;
			}
			method2 = type.GetMethod("TickStartDialogAction", 
				System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.InvokeMethod, null, new System.Type[] { typeof(Tree),  typeof(string),  typeof(float),  typeof(IAgent),  typeof(object) }, null);
			if (method2 != null)
			{
				if (method2.ReturnType != typeof(BehaveResult)) method2 = null;
			}
			method3 = type.GetMethod("ResetStartDialogAction", 
				System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.InvokeMethod, null, new System.Type[] { typeof(Tree),  typeof(string),  typeof(float),  typeof(IAgent),  typeof(object) }, null);
			if (method3 != null)
			{
				if (method3.ReturnType != typeof(void)) method3 = null;
			}
			if (method1 == null)
			{
				method1 = type.GetMethod("InitStartDialogAction", 
					System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.InvokeMethod, null, new System.Type[] { typeof(Tree) }, null);
				if (method1 != null)
				{
					if (method1.ReturnType != typeof(BehaveResult)) method1 = null;
				}
       			bask = method1 != null;
			}
			if (method2 == null)
			{
				method2 = type.GetMethod("TickStartDialogAction", 
					System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.InvokeMethod, null, new System.Type[] { typeof(Tree) }, null);
				if (method2 != null)
				{
					if (method2.ReturnType != typeof(BehaveResult)) method2 = null;
				}
       			bsk = method2 != null;
			}
			if (method3 == null)
			{
				method3 = type.GetMethod("ResetStartDialogAction", 
					System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.InvokeMethod, null, new System.Type[] { typeof(Tree) }, null);
				if (method3 != null)
				{
					if (method3.ReturnType != typeof(void)) method3 = null;
				}
       			brsk = method3 != null;
			}
			property = type.GetProperty("StartDialogAction", 
				System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.InvokeMethod, null, typeof(BehaveResult), new System.Type[] {}, null);
			if (property != null)
			{
				if (method2 == null)
				{
					method2 = property.GetGetMethod();
					brpk = true;
				}
				if (method3 == null)
				{
					method3 = property.GetSetMethod();
					bapk = true; 
				}
			}

			if (method1 != null)
			{
				// The id 2 bindings drive both StartDialog nodes, Tick13 and Tick2.
				if (bask) SetInitForward( 2, (TickForwardShort)System.Delegate.CreateDelegate(typeof(TickForwardShort), target, method1) ); 
				else SetInitForward( 2, (TickForward)System.Delegate.CreateDelegate(typeof(TickForward), target, method1) );
			}
			if (method2 != null)
			{
				if (brpk) SetTickForward( 2, (TickForwardProperty)System.Delegate.CreateDelegate(typeof(TickForwardProperty), target, method2) );
				else if (bsk) SetTickForward( 2, (TickForwardShort)System.Delegate.CreateDelegate(typeof(TickForwardShort), target, method2) );
				else SetTickForward( 2, (TickForward)System.Delegate.CreateDelegate(typeof(TickForward), target, method2) );
			}
						if (method3 != null)
			{
				if (bapk) SetResetForward( 2, (ResetForwardProperty)System.Delegate.CreateDelegate(typeof(ResetForwardProperty), target, method3) );
				else if (brsk) SetResetForward( 2, (ResetForwardShort)System.Delegate.CreateDelegate(typeof(ResetForwardShort), target, method3) );
				else SetResetForward( 2, (ResetForward)System.Delegate.CreateDelegate(typeof(ResetForward), target, method3) );
			}
			bask = false; bsk = false; brsk = false;
			bapk = false; brpk = false;

			// LookAtTarget, registered under id 3.
			method1 = type.GetMethod("InitLookAtTargetAction", 
				System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.InvokeMethod, null, new System.Type[] { typeof(Tree),  typeof(string),  typeof(float),  typeof(IAgent),  typeof(object) }, null);
			if (method1 != null)
			{
				if (method1.ReturnType != typeof(BehaveResult)) method1 = null;
			}
			method2 = type.GetMethod("TickLookAtTargetAction", 
				System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.InvokeMethod, null, new System.Type[] { typeof(Tree),  typeof(string),  typeof(float),  typeof(IAgent),  typeof(object) }, null);
			if (method2 != null)
			{
				if (method2.ReturnType != typeof(BehaveResult)) method2 = null;
			}
			method3 = type.GetMethod("ResetLookAtTargetAction", 
				System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.InvokeMethod, null, new System.Type[] { typeof(Tree),  typeof(string),  typeof(float),  typeof(IAgent),  typeof(object) }, null);
			if (method3 != null)
			{
				if (method3.ReturnType != typeof(void)) method3 = null;
			}
			if (method1 == null)
			{
				method1 = type.GetMethod("InitLookAtTargetAction", 
					System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.InvokeMethod, null, new System.Type[] { typeof(Tree) }, null);
				if (method1 != null)
				{
					if (method1.ReturnType != typeof(BehaveResult)) method1 = null;
				}
       			bask = method1 != null;
			}
			if (method2 == null)
			{
				method2 = type.GetMethod("TickLookAtTargetAction", 
					System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.InvokeMethod, null, new System.Type[] { typeof(Tree) }, null);
				if (method2 != null)
				{
					if (method2.ReturnType != typeof(BehaveResult)) method2 = null;
				}
       			bsk = method2 != null;
			}
			if (method3 == null)
			{
				method3 = type.GetMethod("ResetLookAtTargetAction", 
					System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.InvokeMethod, null, new System.Type[] { typeof(Tree) }, null);
				if (method3 != null)
				{
					if (method3.ReturnType != typeof(void)) method3 = null;
				}
       			brsk = method3 != null;
			}
			property = type.GetProperty("LookAtTargetAction", 
				System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.InvokeMethod, null, typeof(BehaveResult), new System.Type[] {}, null);
			if (property != null)
			{
				if (method2 == null)
				{
					method2 = property.GetGetMethod();
					brpk = true;
				}
				if (method3 == null)
				{
					method3 = property.GetSetMethod();
					bapk = true; 
				}
			}

			if (method1 != null)
			{
				// The id 3 bindings drive all four LookAtTarget nodes: Tick10, Tick14, Tick3 and
				// Tick4.
				if (bask) SetInitForward( 3, (TickForwardShort)System.Delegate.CreateDelegate(typeof(TickForwardShort), target, method1) ); 
				else SetInitForward( 3, (TickForward)System.Delegate.CreateDelegate(typeof(TickForward), target, method1) );
			}
			if (method2 != null)
			{
				if (brpk) SetTickForward( 3, (TickForwardProperty)System.Delegate.CreateDelegate(typeof(TickForwardProperty), target, method2) );
				else if (bsk) SetTickForward( 3, (TickForwardShort)System.Delegate.CreateDelegate(typeof(TickForwardShort), target, method2) );
				else SetTickForward( 3, (TickForward)System.Delegate.CreateDelegate(typeof(TickForward), target, method2) );
			}
						if (method3 != null)
			{
				if (bapk) SetResetForward( 3, (ResetForwardProperty)System.Delegate.CreateDelegate(typeof(ResetForwardProperty), target, method3) );
				else if (brsk) SetResetForward( 3, (ResetForwardShort)System.Delegate.CreateDelegate(typeof(ResetForwardShort), target, method3) );
				else SetResetForward( 3, (ResetForward)System.Delegate.CreateDelegate(typeof(ResetForward), target, method3) );
			}
			bask = false; bsk = false; brsk = false;
			bapk = false; brpk = false;

			// Wait, registered under id 4.
			method1 = type.GetMethod("InitWaitAction", 
				System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.InvokeMethod, null, new System.Type[] { typeof(Tree),  typeof(string),  typeof(float),  typeof(IAgent),  typeof(object) }, null);
			if (method1 != null)
			{
				if (method1.ReturnType != typeof(BehaveResult)) method1 = null;
			}
			method2 = type.GetMethod("TickWaitAction", 
				System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.InvokeMethod, null, new System.Type[] { typeof(Tree),  typeof(string),  typeof(float),  typeof(IAgent),  typeof(object) }, null);
			if (method2 != null)
			{
				if (method2.ReturnType != typeof(BehaveResult)) method2 = null;
			}
			method3 = type.GetMethod("ResetWaitAction", 
				System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.InvokeMethod, null, new System.Type[] { typeof(Tree),  typeof(string),  typeof(float),  typeof(IAgent),  typeof(object) }, null);
			if (method3 != null)
			{
				if (method3.ReturnType != typeof(void)) method3 = null;
			}
			if (method1 == null)
			{
				method1 = type.GetMethod("InitWaitAction", 
					System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.InvokeMethod, null, new System.Type[] { typeof(Tree) }, null);
				if (method1 != null)
				{
					if (method1.ReturnType != typeof(BehaveResult)) method1 = null;
				}
       			bask = method1 != null;
			}
			if (method2 == null)
			{
				method2 = type.GetMethod("TickWaitAction", 
					System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.InvokeMethod, null, new System.Type[] { typeof(Tree) }, null);
				if (method2 != null)
				{
					if (method2.ReturnType != typeof(BehaveResult)) method2 = null;
				}
       			bsk = method2 != null;
			}
			if (method3 == null)
			{
				method3 = type.GetMethod("ResetWaitAction", 
					System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.InvokeMethod, null, new System.Type[] { typeof(Tree) }, null);
				if (method3 != null)
				{
					if (method3.ReturnType != typeof(void)) method3 = null;
				}
       			brsk = method3 != null;
			}
			property = type.GetProperty("WaitAction", 
				System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.InvokeMethod, null, typeof(BehaveResult), new System.Type[] {}, null);
			if (property != null)
			{
				if (method2 == null)
				{
					method2 = property.GetGetMethod();
					brpk = true;
				}
				if (method3 == null)
				{
					method3 = property.GetSetMethod();
					bapk = true; 
				}
			}

			if (method1 != null)
			{
				// The id 4 bindings drive both Wait nodes, Tick9 and Tick12.
				if (bask) SetInitForward( 4, (TickForwardShort)System.Delegate.CreateDelegate(typeof(TickForwardShort), target, method1) ); 
				else SetInitForward( 4, (TickForward)System.Delegate.CreateDelegate(typeof(TickForward), target, method1) );
			}
			if (method2 != null)
			{
				if (brpk) SetTickForward( 4, (TickForwardProperty)System.Delegate.CreateDelegate(typeof(TickForwardProperty), target, method2) );
				else if (bsk) SetTickForward( 4, (TickForwardShort)System.Delegate.CreateDelegate(typeof(TickForwardShort), target, method2) );
				else SetTickForward( 4, (TickForward)System.Delegate.CreateDelegate(typeof(TickForward), target, method2) );
			}
						if (method3 != null)
			{
				if (bapk) SetResetForward( 4, (ResetForwardProperty)System.Delegate.CreateDelegate(typeof(ResetForwardProperty), target, method3) );
				else if (brsk) SetResetForward( 4, (ResetForwardShort)System.Delegate.CreateDelegate(typeof(ResetForwardShort), target, method3) );
				else SetResetForward( 4, (ResetForward)System.Delegate.CreateDelegate(typeof(ResetForward), target, method3) );
			}
			bask = false; bsk = false; brsk = false;
			bapk = false; brpk = false;

			// EndScene, registered under id 6.
			method1 = type.GetMethod("InitEndSceneAction", 
				System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.InvokeMethod, null, new System.Type[] { typeof(Tree),  typeof(string),  typeof(float),  typeof(IAgent),  typeof(object) }, null);
			if (method1 != null)
			{
				if (method1.ReturnType != typeof(BehaveResult)) method1 = null;
			}
			method2 = type.GetMethod("TickEndSceneAction", 
				System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.InvokeMethod, null, new System.Type[] { typeof(Tree),  typeof(string),  typeof(float),  typeof(IAgent),  typeof(object) }, null);
			if (method2 != null)
			{
				if (method2.ReturnType != typeof(BehaveResult)) method2 = null;
			}
			method3 = type.GetMethod("ResetEndSceneAction", 
				System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.InvokeMethod, null, new System.Type[] { typeof(Tree),  typeof(string),  typeof(float),  typeof(IAgent),  typeof(object) }, null);
			if (method3 != null)
			{
				if (method3.ReturnType != typeof(void)) method3 = null;
			}
			if (method1 == null)
			{
				method1 = type.GetMethod("InitEndSceneAction", 
					System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.InvokeMethod, null, new System.Type[] { typeof(Tree) }, null);
				if (method1 != null)
				{
					if (method1.ReturnType != typeof(BehaveResult)) method1 = null;
				}
       			bask = method1 != null;
			}
			if (method2 == null)
			{
				method2 = type.GetMethod("TickEndSceneAction", 
					System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.InvokeMethod, null, new System.Type[] { typeof(Tree) }, null);
				if (method2 != null)
				{
					if (method2.ReturnType != typeof(BehaveResult)) method2 = null;
				}
       			bsk = method2 != null;
			}
			if (method3 == null)
			{
				method3 = type.GetMethod("ResetEndSceneAction", 
					System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.InvokeMethod, null, new System.Type[] { typeof(Tree) }, null);
				if (method3 != null)
				{
					if (method3.ReturnType != typeof(void)) method3 = null;
				}
       			brsk = method3 != null;
			}
			property = type.GetProperty("EndSceneAction", 
				System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.InvokeMethod, null, typeof(BehaveResult), new System.Type[] {}, null);
			if (property != null)
			{
				if (method2 == null)
				{
					method2 = property.GetGetMethod();
					brpk = true;
				}
				if (method3 == null)
				{
					method3 = property.GetSetMethod();
					bapk = true; 
				}
			}

			if (method1 != null)
			{
				// The id 6 bindings drive Tick5, whose success ends the whole sequence.
				if (bask) SetInitForward( 6, (TickForwardShort)System.Delegate.CreateDelegate(typeof(TickForwardShort), target, method1) ); 
				else SetInitForward( 6, (TickForward)System.Delegate.CreateDelegate(typeof(TickForward), target, method1) );
			}
			if (method2 != null)
			{
				if (brpk) SetTickForward( 6, (TickForwardProperty)System.Delegate.CreateDelegate(typeof(TickForwardProperty), target, method2) );
				else if (bsk) SetTickForward( 6, (TickForwardShort)System.Delegate.CreateDelegate(typeof(TickForwardShort), target, method2) );
				else SetTickForward( 6, (TickForward)System.Delegate.CreateDelegate(typeof(TickForward), target, method2) );
			}
						if (method3 != null)
			{
				if (bapk) SetResetForward( 6, (ResetForwardProperty)System.Delegate.CreateDelegate(typeof(ResetForwardProperty), target, method3) );
				else if (brsk) SetResetForward( 6, (ResetForwardShort)System.Delegate.CreateDelegate(typeof(ResetForwardShort), target, method3) );
				else SetResetForward( 6, (ResetForward)System.Delegate.CreateDelegate(typeof(ResetForward), target, method3) );
			}
			bask = false; bsk = false; brsk = false;
			bapk = false; brpk = false;

			// PlayAudio, registered under id 9.
			method1 = type.GetMethod("InitPlayAudioAction", 
				System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.InvokeMethod, null, new System.Type[] { typeof(Tree),  typeof(string),  typeof(float),  typeof(IAgent),  typeof(object) }, null);
			if (method1 != null)
			{
				if (method1.ReturnType != typeof(BehaveResult)) method1 = null;
			}
			method2 = type.GetMethod("TickPlayAudioAction", 
				System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.InvokeMethod, null, new System.Type[] { typeof(Tree),  typeof(string),  typeof(float),  typeof(IAgent),  typeof(object) }, null);
			if (method2 != null)
			{
				if (method2.ReturnType != typeof(BehaveResult)) method2 = null;
			}
			method3 = type.GetMethod("ResetPlayAudioAction", 
				System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.InvokeMethod, null, new System.Type[] { typeof(Tree),  typeof(string),  typeof(float),  typeof(IAgent),  typeof(object) }, null);
			if (method3 != null)
			{
				if (method3.ReturnType != typeof(void)) method3 = null;
			}
			if (method1 == null)
			{
				method1 = type.GetMethod("InitPlayAudioAction", 
					System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.InvokeMethod, null, new System.Type[] { typeof(Tree) }, null);
				if (method1 != null)
				{
					if (method1.ReturnType != typeof(BehaveResult)) method1 = null;
				}
       			bask = method1 != null;
			}
			if (method2 == null)
			{
				method2 = type.GetMethod("TickPlayAudioAction", 
					System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.InvokeMethod, null, new System.Type[] { typeof(Tree) }, null);
				if (method2 != null)
				{
					if (method2.ReturnType != typeof(BehaveResult)) method2 = null;
				}
       			bsk = method2 != null;
			}
			if (method3 == null)
			{
				method3 = type.GetMethod("ResetPlayAudioAction", 
					System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.InvokeMethod, null, new System.Type[] { typeof(Tree) }, null);
				if (method3 != null)
				{
					if (method3.ReturnType != typeof(void)) method3 = null;
				}
       			brsk = method3 != null;
			}
			property = type.GetProperty("PlayAudioAction", 
				System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.InvokeMethod, null, typeof(BehaveResult), new System.Type[] {}, null);
			if (property != null)
			{
				if (method2 == null)
				{
					method2 = property.GetGetMethod();
					brpk = true;
				}
				if (method3 == null)
				{
					method3 = property.GetSetMethod();
					bapk = true; 
				}
			}

			if (method1 != null)
			{
				// The id 9 bindings drive Tick6 only.
				if (bask) SetInitForward( 9, (TickForwardShort)System.Delegate.CreateDelegate(typeof(TickForwardShort), target, method1) ); 
				else SetInitForward( 9, (TickForward)System.Delegate.CreateDelegate(typeof(TickForward), target, method1) );
			}
			if (method2 != null)
			{
				if (brpk) SetTickForward( 9, (TickForwardProperty)System.Delegate.CreateDelegate(typeof(TickForwardProperty), target, method2) );
				else if (bsk) SetTickForward( 9, (TickForwardShort)System.Delegate.CreateDelegate(typeof(TickForwardShort), target, method2) );
				else SetTickForward( 9, (TickForward)System.Delegate.CreateDelegate(typeof(TickForward), target, method2) );
			}
						if (method3 != null)
			{
				if (bapk) SetResetForward( 9, (ResetForwardProperty)System.Delegate.CreateDelegate(typeof(ResetForwardProperty), target, method3) );
				else if (brsk) SetResetForward( 9, (ResetForwardShort)System.Delegate.CreateDelegate(typeof(ResetForwardShort), target, method3) );
				else SetResetForward( 9, (ResetForward)System.Delegate.CreateDelegate(typeof(ResetForward), target, method3) );
			}
			bask = false; bsk = false; brsk = false;
			bapk = false; brpk = false;

			// ActivateCamera, registered under id 10.
			method1 = type.GetMethod("InitActivateCameraAction", 
				System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.InvokeMethod, null, new System.Type[] { typeof(Tree),  typeof(string),  typeof(float),  typeof(IAgent),  typeof(object) }, null);
			if (method1 != null)
			{
				if (method1.ReturnType != typeof(BehaveResult)) method1 = null;
			}
			method2 = type.GetMethod("TickActivateCameraAction", 
				System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.InvokeMethod, null, new System.Type[] { typeof(Tree),  typeof(string),  typeof(float),  typeof(IAgent),  typeof(object) }, null);
			if (method2 != null)
			{
				if (method2.ReturnType != typeof(BehaveResult)) method2 = null;
			}
			method3 = type.GetMethod("ResetActivateCameraAction", 
				System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.InvokeMethod, null, new System.Type[] { typeof(Tree),  typeof(string),  typeof(float),  typeof(IAgent),  typeof(object) }, null);
			if (method3 != null)
			{
				if (method3.ReturnType != typeof(void)) method3 = null;
			}
			if (method1 == null)
			{
				method1 = type.GetMethod("InitActivateCameraAction", 
					System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.InvokeMethod, null, new System.Type[] { typeof(Tree) }, null);
				if (method1 != null)
				{
					if (method1.ReturnType != typeof(BehaveResult)) method1 = null;
				}
       			bask = method1 != null;
			}
			if (method2 == null)
			{
				method2 = type.GetMethod("TickActivateCameraAction", 
					System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.InvokeMethod, null, new System.Type[] { typeof(Tree) }, null);
				if (method2 != null)
				{
					if (method2.ReturnType != typeof(BehaveResult)) method2 = null;
				}
       			bsk = method2 != null;
			}
			if (method3 == null)
			{
				method3 = type.GetMethod("ResetActivateCameraAction", 
					System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.InvokeMethod, null, new System.Type[] { typeof(Tree) }, null);
				if (method3 != null)
				{
					if (method3.ReturnType != typeof(void)) method3 = null;
				}
       			brsk = method3 != null;
			}
			property = type.GetProperty("ActivateCameraAction", 
				System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.InvokeMethod, null, typeof(BehaveResult), new System.Type[] {}, null);
			if (property != null)
			{
				if (method2 == null)
				{
					method2 = property.GetGetMethod();
					brpk = true;
				}
				if (method3 == null)
				{
					method3 = property.GetSetMethod();
					bapk = true; 
				}
			}

			if (method1 != null)
			{
				// The id 10 bindings drive Tick11 and Tick15.
				if (bask) SetInitForward( 10, (TickForwardShort)System.Delegate.CreateDelegate(typeof(TickForwardShort), target, method1) ); 
				else SetInitForward( 10, (TickForward)System.Delegate.CreateDelegate(typeof(TickForward), target, method1) );
			}
			if (method2 != null)
			{
				if (brpk) SetTickForward( 10, (TickForwardProperty)System.Delegate.CreateDelegate(typeof(TickForwardProperty), target, method2) );
				else if (bsk) SetTickForward( 10, (TickForwardShort)System.Delegate.CreateDelegate(typeof(TickForwardShort), target, method2) );
				else SetTickForward( 10, (TickForward)System.Delegate.CreateDelegate(typeof(TickForward), target, method2) );
			}
						if (method3 != null)
			{
				if (bapk) SetResetForward( 10, (ResetForwardProperty)System.Delegate.CreateDelegate(typeof(ResetForwardProperty), target, method3) );
				else if (brsk) SetResetForward( 10, (ResetForwardShort)System.Delegate.CreateDelegate(typeof(ResetForwardShort), target, method3) );
				else SetResetForward( 10, (ResetForward)System.Delegate.CreateDelegate(typeof(ResetForward), target, method3) );
			}
			bask = false; bsk = false; brsk = false;
			bapk = false; brpk = false;

			// SendMessageToTarget, registered under id 13, the last block.
			method1 = type.GetMethod("InitSendMessageToTargetAction", 
				System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.InvokeMethod, null, new System.Type[] { typeof(Tree),  typeof(string),  typeof(float),  typeof(IAgent),  typeof(object) }, null);
			if (method1 != null)
			{
				if (method1.ReturnType != typeof(BehaveResult)) method1 = null;
			}
			method2 = type.GetMethod("TickSendMessageToTargetAction", 
				System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.InvokeMethod, null, new System.Type[] { typeof(Tree),  typeof(string),  typeof(float),  typeof(IAgent),  typeof(object) }, null);
			if (method2 != null)
			{
				if (method2.ReturnType != typeof(BehaveResult)) method2 = null;
			}
			method3 = type.GetMethod("ResetSendMessageToTargetAction", 
				System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.InvokeMethod, null, new System.Type[] { typeof(Tree),  typeof(string),  typeof(float),  typeof(IAgent),  typeof(object) }, null);
			if (method3 != null)
			{
				if (method3.ReturnType != typeof(void)) method3 = null;
			}
			if (method1 == null)
			{
				method1 = type.GetMethod("InitSendMessageToTargetAction", 
					System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.InvokeMethod, null, new System.Type[] { typeof(Tree) }, null);
				if (method1 != null)
				{
					if (method1.ReturnType != typeof(BehaveResult)) method1 = null;
				}
       			bask = method1 != null;
			}
			if (method2 == null)
			{
				method2 = type.GetMethod("TickSendMessageToTargetAction", 
					System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.InvokeMethod, null, new System.Type[] { typeof(Tree) }, null);
				if (method2 != null)
				{
					if (method2.ReturnType != typeof(BehaveResult)) method2 = null;
				}
       			bsk = method2 != null;
			}
			if (method3 == null)
			{
				method3 = type.GetMethod("ResetSendMessageToTargetAction", 
					System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.InvokeMethod, null, new System.Type[] { typeof(Tree) }, null);
				if (method3 != null)
				{
					if (method3.ReturnType != typeof(void)) method3 = null;
				}
       			brsk = method3 != null;
			}
			property = type.GetProperty("SendMessageToTargetAction", 
				System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.InvokeMethod, null, typeof(BehaveResult), new System.Type[] {}, null);
			if (property != null)
			{
				if (method2 == null)
				{
					method2 = property.GetGetMethod();
					brpk = true;
				}
				if (method3 == null)
				{
					method3 = property.GetSetMethod();
					bapk = true; 
				}
			}

			if (method1 != null)
			{
				// The id 13 bindings drive Tick8, the second child of the sequence.
				if (bask) SetInitForward( 13, (TickForwardShort)System.Delegate.CreateDelegate(typeof(TickForwardShort), target, method1) ); 
				else SetInitForward( 13, (TickForward)System.Delegate.CreateDelegate(typeof(TickForward), target, method1) );
			}
			if (method2 != null)
			{
				if (brpk) SetTickForward( 13, (TickForwardProperty)System.Delegate.CreateDelegate(typeof(TickForwardProperty), target, method2) );
				else if (bsk) SetTickForward( 13, (TickForwardShort)System.Delegate.CreateDelegate(typeof(TickForwardShort), target, method2) );
				else SetTickForward( 13, (TickForward)System.Delegate.CreateDelegate(typeof(TickForward), target, method2) );
			}
						if (method3 != null)
			{
				if (bapk) SetResetForward( 13, (ResetForwardProperty)System.Delegate.CreateDelegate(typeof(ResetForwardProperty), target, method3) );
				else if (brsk) SetResetForward( 13, (ResetForwardShort)System.Delegate.CreateDelegate(typeof(ResetForwardShort), target, method3) );
				else SetResetForward( 13, (ResetForward)System.Delegate.CreateDelegate(typeof(ResetForward), target, method3) );
			}
		}
	}
	
	/// <summary>
	/// Empties all 64 delegate slots, eight for each of the eight action ids. Afterwards, every
	/// TickAgent and ResetAgent call falls back to agent.Tick and agent.Reset until forwards are
	/// registered again, for example by ReflectForwards.
	/// </summary>
	public override void ResetForwards()
	{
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
		AIFWait = null;
		AIFSWait = null;
		ATFWait = null;
		ATFSWait = null;
		ATFPWait = null;
		ARFWait = null;
		ARFSWait = null;
		ARFPWait = null;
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
		AIFActivateCamera = null;
		AIFSActivateCamera = null;
		ATFActivateCamera = null;
		ATFSActivateCamera = null;
		ATFPActivateCamera = null;
		ARFActivateCamera = null;
		ARFSActivateCamera = null;
		ARFPActivateCamera = null;
		AIFSendMessageToTarget = null;
		AIFSSendMessageToTarget = null;
		ATFSendMessageToTarget = null;
		ATFSSendMessageToTarget = null;
		ATFPSendMessageToTarget = null;
		ARFSendMessageToTarget = null;
		ARFSSendMessageToTarget = null;
		ARFPSendMessageToTarget = null;
	}
	

	/// <summary>
	/// Runs the root sequence over fifteen children, indexed by idx0. The actions run in this
	/// order: FollowSpline, SendMessageToTarget, Wait, LookAtTarget, Wait, ActivateCamera,
	/// StartDialog, PlayAudio, ActivateCamera, LookAtTarget, FollowSpline, two LookAtTarget steps,
	/// StartDialog and EndScene. A child Success advances idx0 but returns Running, so each call
	/// finishes at most one child and a full run takes at least fifteen calls. A Failure resets
	/// everything and fails the whole sequence; Running is passed through unchanged.
	/// </summary>
	BehaveResult Tick0(IAgent agent, Tree sender, System.Object data)
	{
		BehaveResult tickChildResult;
		switch( idx0 )
		{
			case 0: tickChildResult = Tick7(agent, sender, data); break;
			case 1: tickChildResult = Tick8(agent, sender, data); break;
			case 2: tickChildResult = Tick9(agent, sender, data); break;
			case 3: tickChildResult = Tick10(agent, sender, data); break;
			case 4: tickChildResult = Tick12(agent, sender, data); break;
			case 5: tickChildResult = Tick11(agent, sender, data); break;
			case 6: tickChildResult = Tick13(agent, sender, data); break;
			case 7: tickChildResult = Tick6(agent, sender, data); break;
			case 8: tickChildResult = Tick15(agent, sender, data); break;
			case 9: tickChildResult = Tick14(agent, sender, data); break;
			case 10: tickChildResult = Tick1(agent, sender, data); break;
			case 11: tickChildResult = Tick3(agent, sender, data); break;
			case 12: tickChildResult = Tick4(agent, sender, data); break;
			case 13: tickChildResult = Tick2(agent, sender, data); break;
			case 14: tickChildResult = Tick5(agent, sender, data); break;
			// An idx0 outside 0 to 14 resets the sequence and reports Success without ticking any
			// child.
			default: Reset0(agent, sender, data); return BehaveResult.Success;
		}
		switch( tickChildResult )
		{
			case BehaveResult.Success:
				// Worked example: at idx0 14, Tick5 succeeds and idx0 becomes 15, past the last
				// slot, so the sequence resets and reports Success. At idx0 3, a success only
				// moves idx0 to 4 and reports Running.
				idx0++;
				if( idx0 > 14 ) 
				{
					Reset0(agent, sender, data);
					return BehaveResult.Success;
				}
				return BehaveResult.Running;
			// Any child failure aborts the rest of the sequence. Reset0 rewinds to slot 0, so the
			// next Tick starts again with node 7.
			case BehaveResult.Failure:
				Reset0(agent, sender, data);
				return BehaveResult.Failure;
		}
		// Reached while the child is still Running. idx0 is unchanged, so the same child is ticked
		// on the next call.
		return BehaveResult.Running;
	}
	/// <summary>
	/// Rewinds the sequence and resets every child in slot order, whether or not it was reached.
	/// Every node's init flag becomes true, and ResetAgent runs for all fifteen nodes. Children
	/// that finished earlier in the run were already reset when they finished, so they are reset a
	/// second time here.
	/// </summary>
	void Reset0(IAgent agent, Tree sender, System.Object data)
	{
		idx0 = 0;
		Reset7(agent, sender, data);
		Reset8(agent, sender, data);
		Reset9(agent, sender, data);
		Reset10(agent, sender, data);
		Reset12(agent, sender, data);
		Reset11(agent, sender, data);
		Reset13(agent, sender, data);
		Reset6(agent, sender, data);
		Reset15(agent, sender, data);
		Reset14(agent, sender, data);
		Reset1(agent, sender, data);
		Reset3(agent, sender, data);
		Reset4(agent, sender, data);
		Reset2(agent, sender, data);
		Reset5(agent, sender, data);
	}
	/// <summary>
	/// Node 1, slot 10: FollowSpline (id 1) with string "1,0" and float 1. It dispatches through
	/// the sender rather than this tree, so the sender's forwards handle it. The init flag is
	/// passed in and then updated from the result. For example, a first call that returns Running
	/// turns the flag false; if the next call returns Success, Reset1 sets it back to true.
	/// </summary>
	BehaveResult Tick1(IAgent agent, Tree sender, System.Object data)
	{
		BehaveResult result = sender.TickAgent( agent,1,m_Node1Init,sender,"1,0",1f,data );
		// The sender's LastTickedAction setter also updates its LastTicked, so after this call the
		// sender reports 1 for both.
		sender.LastTickedAction = 1;
		m_Node1Init = ( result != BehaveResult.Running );
	    if( result == BehaveResult.Success ) 
	    { 
			// A finished node resets itself at once, calling ResetAgent for id 1 with the same
			// parameters as the tick.
			Reset1( agent, sender, data ); 
			return BehaveResult.Success; 
		}
	    if( result == BehaveResult.Failure ) 
	    { 
	    	Reset1( agent, sender, data ); 
	    	return BehaveResult.Failure; 
	    }
		return BehaveResult.Running;
	}
	/// <summary>
	/// The flag is restored before ResetAgent runs, so the next tick of node 1 is an init tick.
	/// </summary>
	void Reset1(IAgent agent, Tree sender, System.Object data)
	{
	   	m_Node1Init = true;
		sender.ResetAgent( agent,1,sender,"1,0",1f,data );
	}
	/// <summary>
	/// Node 2, slot 13: StartDialog (id 2) with "0,UP" and 0. It follows the same tick, flag and
	/// reset pattern as node 1.
	/// </summary>
	BehaveResult Tick2(IAgent agent, Tree sender, System.Object data)
	{
		BehaveResult result = sender.TickAgent( agent,2,m_Node2Init,sender,"0,UP",0f,data );
		sender.LastTickedAction = 2;
		m_Node2Init = ( result != BehaveResult.Running );
	    if( result == BehaveResult.Success ) 
	    { 
			Reset2( agent, sender, data ); 
			return BehaveResult.Success; 
		}
	    if( result == BehaveResult.Failure ) 
	    { 
	    	Reset2( agent, sender, data ); 
	    	return BehaveResult.Failure; 
	    }
		return BehaveResult.Running;
	}
	void Reset2(IAgent agent, Tree sender, System.Object data)
	{
	   	m_Node2Init = true;
		sender.ResetAgent( agent,2,sender,"0,UP",0f,data );
	}
	/// <summary>
	/// Node 3, slot 11: LookAtTarget (id 3) with "0,1" and 0.
	/// </summary>
	BehaveResult Tick3(IAgent agent, Tree sender, System.Object data)
	{
		BehaveResult result = sender.TickAgent( agent,3,m_Node3Init,sender,"0,1",0f,data );
		sender.LastTickedAction = 3;
		m_Node3Init = ( result != BehaveResult.Running );
	    if( result == BehaveResult.Success ) 
	    { 
			Reset3( agent, sender, data ); 
			return BehaveResult.Success; 
		}
	    if( result == BehaveResult.Failure ) 
	    { 
	    	Reset3( agent, sender, data ); 
	    	return BehaveResult.Failure; 
	    }
		return BehaveResult.Running;
	}
	void Reset3(IAgent agent, Tree sender, System.Object data)
	{
	   	m_Node3Init = true;
		sender.ResetAgent( agent,3,sender,"0,1",0f,data );
	}
	/// <summary>
	/// Node 4, slot 12: also LookAtTarget (id 3), but with "1,0". It has its own init flag, so it
	/// starts with an init call even right after node 3 finishes. LastTickedAction is 3 here too,
	/// so that value alone cannot tell nodes 3 and 4 apart.
	/// </summary>
	BehaveResult Tick4(IAgent agent, Tree sender, System.Object data)
	{
		BehaveResult result = sender.TickAgent( agent,3,m_Node4Init,sender,"1,0",0f,data );
		sender.LastTickedAction = 3;
		m_Node4Init = ( result != BehaveResult.Running );
	    if( result == BehaveResult.Success ) 
	    { 
			Reset4( agent, sender, data ); 
			return BehaveResult.Success; 
		}
	    if( result == BehaveResult.Failure ) 
	    { 
	    	Reset4( agent, sender, data ); 
	    	return BehaveResult.Failure; 
	    }
		return BehaveResult.Running;
	}
	/// <summary>
	/// Resets through id 3 with node 4's own parameters, so the LookAtTarget reset forward can only
	/// tell the nodes apart through stringParameter and floatParameter.
	/// </summary>
	void Reset4(IAgent agent, Tree sender, System.Object data)
	{
	   	m_Node4Init = true;
		sender.ResetAgent( agent,3,sender,"1,0",0f,data );
	}
	/// <summary>
	/// Node 5, slot 14, the last child: EndScene (id 6) with an empty string and 0. Its Success
	/// completes the whole sequence in Tick0.
	/// </summary>
	BehaveResult Tick5(IAgent agent, Tree sender, System.Object data)
	{
		BehaveResult result = sender.TickAgent( agent,6,m_Node5Init,sender,string.Empty,0f,data );
		sender.LastTickedAction = 6;
		m_Node5Init = ( result != BehaveResult.Running );
	    if( result == BehaveResult.Success ) 
	    { 
			Reset5( agent, sender, data ); 
			return BehaveResult.Success; 
		}
	    if( result == BehaveResult.Failure ) 
	    { 
	    	Reset5( agent, sender, data ); 
	    	return BehaveResult.Failure; 
	    }
		return BehaveResult.Running;
	}
	/// <summary>
	/// Resets through id 6 with the same empty string and 0 that the tick used.
	/// </summary>
	void Reset5(IAgent agent, Tree sender, System.Object data)
	{
	   	m_Node5Init = true;
		sender.ResetAgent( agent,6,sender,string.Empty,0f,data );
	}
	/// <summary>
	/// Node 6, slot 7: PlayAudio (id 9) with "0" and 0.
	/// </summary>
	BehaveResult Tick6(IAgent agent, Tree sender, System.Object data)
	{
		BehaveResult result = sender.TickAgent( agent,9,m_Node6Init,sender,"0",0f,data );
		sender.LastTickedAction = 9;
		m_Node6Init = ( result != BehaveResult.Running );
	    if( result == BehaveResult.Success ) 
	    { 
			Reset6( agent, sender, data ); 
			return BehaveResult.Success; 
		}
	    if( result == BehaveResult.Failure ) 
	    { 
	    	Reset6( agent, sender, data ); 
	    	return BehaveResult.Failure; 
	    }
		return BehaveResult.Running;
	}
	void Reset6(IAgent agent, Tree sender, System.Object data)
	{
	   	m_Node6Init = true;
		sender.ResetAgent( agent,9,sender,"0",0f,data );
	}
	/// <summary>
	/// Node 7, slot 0, the first child ticked after a reset: FollowSpline (id 1) with "0,1" and 0.
	/// Node 1 runs the same action later with different parameters.
	/// </summary>
	BehaveResult Tick7(IAgent agent, Tree sender, System.Object data)
	{
		BehaveResult result = sender.TickAgent( agent,1,m_Node7Init,sender,"0,1",0f,data );
		sender.LastTickedAction = 1;
		m_Node7Init = ( result != BehaveResult.Running );
	    if( result == BehaveResult.Success ) 
	    { 
			Reset7( agent, sender, data ); 
			return BehaveResult.Success; 
		}
	    if( result == BehaveResult.Failure ) 
	    { 
	    	Reset7( agent, sender, data ); 
	    	return BehaveResult.Failure; 
	    }
		return BehaveResult.Running;
	}
	void Reset7(IAgent agent, Tree sender, System.Object data)
	{
	   	m_Node7Init = true;
		sender.ResetAgent( agent,1,sender,"0,1",0f,data );
	}
	/// <summary>
	/// Node 8, slot 1: SendMessageToTarget (id 13) with "2,Explode" and 0. The string reaches a
	/// full-form forward unchanged.
	/// </summary>
	BehaveResult Tick8(IAgent agent, Tree sender, System.Object data)
	{
		BehaveResult result = sender.TickAgent( agent,13,m_Node8Init,sender,"2,Explode",0f,data );
		sender.LastTickedAction = 13;
		m_Node8Init = ( result != BehaveResult.Running );
	    if( result == BehaveResult.Success ) 
	    { 
			Reset8( agent, sender, data ); 
			return BehaveResult.Success; 
		}
	    if( result == BehaveResult.Failure ) 
	    { 
	    	Reset8( agent, sender, data ); 
	    	return BehaveResult.Failure; 
	    }
		return BehaveResult.Running;
	}
	void Reset8(IAgent agent, Tree sender, System.Object data)
	{
	   	m_Node8Init = true;
		sender.ResetAgent( agent,13,sender,"2,Explode",0f,data );
	}
	/// <summary>
	/// Node 9, slot 2: Wait (id 4) with an empty string and float 0.5. Node 12 runs Wait again
	/// later with "1" and 0.
	/// </summary>
	BehaveResult Tick9(IAgent agent, Tree sender, System.Object data)
	{
		BehaveResult result = sender.TickAgent( agent,4,m_Node9Init,sender,string.Empty,0.5f,data );
		sender.LastTickedAction = 4;
		m_Node9Init = ( result != BehaveResult.Running );
	    if( result == BehaveResult.Success ) 
	    { 
			Reset9( agent, sender, data ); 
			return BehaveResult.Success; 
		}
	    if( result == BehaveResult.Failure ) 
	    { 
	    	Reset9( agent, sender, data ); 
	    	return BehaveResult.Failure; 
	    }
		return BehaveResult.Running;
	}
	void Reset9(IAgent agent, Tree sender, System.Object data)
	{
	   	m_Node9Init = true;
		sender.ResetAgent( agent,4,sender,string.Empty,0.5f,data );
	}
	/// <summary>
	/// Node 10, slot 3: LookAtTarget (id 3) with "0,2" and float 10.
	/// </summary>
	BehaveResult Tick10(IAgent agent, Tree sender, System.Object data)
	{
		BehaveResult result = sender.TickAgent( agent,3,m_Node10Init,sender,"0,2",10f,data );
		sender.LastTickedAction = 3;
		m_Node10Init = ( result != BehaveResult.Running );
	    if( result == BehaveResult.Success ) 
	    { 
			Reset10( agent, sender, data ); 
			return BehaveResult.Success; 
		}
	    if( result == BehaveResult.Failure ) 
	    { 
	    	Reset10( agent, sender, data ); 
	    	return BehaveResult.Failure; 
	    }
		return BehaveResult.Running;
	}
	void Reset10(IAgent agent, Tree sender, System.Object data)
	{
	   	m_Node10Init = true;
		sender.ResetAgent( agent,3,sender,"0,2",10f,data );
	}
	/// <summary>
	/// Node 11, slot 5: ActivateCamera (id 10) with "1" and 1.5.
	/// </summary>
	BehaveResult Tick11(IAgent agent, Tree sender, System.Object data)
	{
		BehaveResult result = sender.TickAgent( agent,10,m_Node11Init,sender,"1",1.5f,data );
		sender.LastTickedAction = 10;
		m_Node11Init = ( result != BehaveResult.Running );
	    if( result == BehaveResult.Success ) 
	    { 
			Reset11( agent, sender, data ); 
			return BehaveResult.Success; 
		}
	    if( result == BehaveResult.Failure ) 
	    { 
	    	Reset11( agent, sender, data ); 
	    	return BehaveResult.Failure; 
	    }
		return BehaveResult.Running;
	}
	void Reset11(IAgent agent, Tree sender, System.Object data)
	{
	   	m_Node11Init = true;
		sender.ResetAgent( agent,10,sender,"1",1.5f,data );
	}
	/// <summary>
	/// Node 12 has slot 4, so it runs before node 11: Wait (id 4) with "1" and 0.
	/// </summary>
	BehaveResult Tick12(IAgent agent, Tree sender, System.Object data)
	{
		BehaveResult result = sender.TickAgent( agent,4,m_Node12Init,sender,"1",0f,data );
		sender.LastTickedAction = 4;
		m_Node12Init = ( result != BehaveResult.Running );
	    if( result == BehaveResult.Success ) 
	    { 
			Reset12( agent, sender, data ); 
			return BehaveResult.Success; 
		}
	    if( result == BehaveResult.Failure ) 
	    { 
	    	Reset12( agent, sender, data ); 
	    	return BehaveResult.Failure; 
	    }
		return BehaveResult.Running;
	}
	void Reset12(IAgent agent, Tree sender, System.Object data)
	{
	   	m_Node12Init = true;
		sender.ResetAgent( agent,4,sender,"1",0f,data );
	}
	/// <summary>
	/// Node 13, slot 6: StartDialog (id 2) with "1,UP" and 0.
	/// </summary>
	BehaveResult Tick13(IAgent agent, Tree sender, System.Object data)
	{
		BehaveResult result = sender.TickAgent( agent,2,m_Node13Init,sender,"1,UP",0f,data );
		sender.LastTickedAction = 2;
		m_Node13Init = ( result != BehaveResult.Running );
	    if( result == BehaveResult.Success ) 
	    { 
			Reset13( agent, sender, data ); 
			return BehaveResult.Success; 
		}
	    if( result == BehaveResult.Failure ) 
	    { 
	    	Reset13( agent, sender, data ); 
	    	return BehaveResult.Failure; 
	    }
		return BehaveResult.Running;
	}
	void Reset13(IAgent agent, Tree sender, System.Object data)
	{
	   	m_Node13Init = true;
		sender.ResetAgent( agent,2,sender,"1,UP",0f,data );
	}
	/// <summary>
	/// Node 14, slot 9: LookAtTarget (id 3) with "0,1" and 10. Node 3 uses the same string but a
	/// float of 0.
	/// </summary>
	BehaveResult Tick14(IAgent agent, Tree sender, System.Object data)
	{
		BehaveResult result = sender.TickAgent( agent,3,m_Node14Init,sender,"0,1",10f,data );
		sender.LastTickedAction = 3;
		m_Node14Init = ( result != BehaveResult.Running );
	    if( result == BehaveResult.Success ) 
	    { 
			Reset14( agent, sender, data ); 
			return BehaveResult.Success; 
		}
	    if( result == BehaveResult.Failure ) 
	    { 
	    	Reset14( agent, sender, data ); 
	    	return BehaveResult.Failure; 
	    }
		return BehaveResult.Running;
	}
	void Reset14(IAgent agent, Tree sender, System.Object data)
	{
	   	m_Node14Init = true;
		sender.ResetAgent( agent,3,sender,"0,1",10f,data );
	}
	/// <summary>
	/// Node 15, slot 8: ActivateCamera (id 10) with "0" and 0.
	/// </summary>
	BehaveResult Tick15(IAgent agent, Tree sender, System.Object data)
	{
		BehaveResult result = sender.TickAgent( agent,10,m_Node15Init,sender,"0",0f,data );
		sender.LastTickedAction = 10;
		m_Node15Init = ( result != BehaveResult.Running );
	    if( result == BehaveResult.Success ) 
	    { 
			Reset15( agent, sender, data ); 
			return BehaveResult.Success; 
		}
	    if( result == BehaveResult.Failure ) 
	    { 
	    	Reset15( agent, sender, data ); 
	    	return BehaveResult.Failure; 
	    }
		return BehaveResult.Running;
	}
	/// <summary>
	/// Resets node 15 through the ActivateCamera reset forward with the same parameters as its
	/// tick; Reset0 calls it ninth, matching its slot.
	/// </summary>
	void Reset15(IAgent agent, Tree sender, System.Object data)
	{
	   	m_Node15Init = true;
		sender.ResetAgent( agent,10,sender,"0",0f,data );
	}
}
