/*
 * Runs a fixed five-step cinematic sequence as a Behave behaviour tree and sends each step to
 * handlers on an agent object. Tick drives Tick0, which moves through Follow Spline, two Look at
 * Target steps, Start Dialog and End Scene, starting at most one new child per call. Each child
 * calls back into the sender tree's TickAgent and ResetAgent with a numeric action ID. Those two
 * methods dispatch the ID to delegates stored by the Set*Forward methods, which ReflectForwards
 * fills by finding methods or properties on the agent by name. When no delegate is bound, they
 * fall back to the agent's own Tick and Reset.
 */
using System;
using System.Reflection;
using Behave.Runtime;

/// <summary>
/// Overrides the Tree members of the Behave runtime. Only action IDs 1, 2, 3 and 6 have delegate
/// slots; every other ID is passed straight to the agent in TickAgent and ResetAgent.
/// </summary>
public class BTRealTimeCinemasLibraryC0T12 : Tree {
	
	/// <summary>
	/// Set from Resources.Time at the start of each Tick and exposed through LastTickTime. It is
	/// not cleared by Reset.
	/// </summary>
	private float lastTickTime = 0;
	/// <summary>
	/// Holds whichever of LastTickedAction or LastTickedDecorator was assigned most recently, as a
	/// plain int.
	/// </summary>
	private int lastTicked = 0;
	
	/// <summary>
	/// Init flag of the most recent TickAgent call, exposed as TickInit. It keeps its value after
	/// the call returns.
	/// </summary>
	private bool m_Init;
	
	/*Forwards*/
	/* Actions */
	private TickForward AIFFollowSpline;
	/// <summary>
	/// The AIF and AIFS fields hold the init handler per action in its full-signature or Tree-only
	/// form. The ATF, ATFS and ATFP fields hold the tick handler as full, Tree-only or
	/// property-getter delegates, and the ARF, ARFS and ARFP fields hold the reset handler in the
	/// same three forms. Because each setter clears the other forms when given a non-null value, at
	/// most one form per slot is non-null.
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
	private TickForward AIFEndScene;
	private TickForwardShort AIFSEndScene;
	private TickForward ATFEndScene; 
	private TickForwardShort ATFSEndScene; 
	private TickForwardProperty ATFPEndScene; 
	private ResetForward ARFEndScene; 
	private ResetForwardShort ARFSEndScene; 
	private ResetForwardProperty ARFPEndScene; 
	/* End Actions */

	/*End Forwards*/
	
	private int activeComponent = -1;
	/// <summary>
	/// ID of the action being dispatched inside TickAgent or ResetAgent. Every exit path of those
	/// methods puts it back to -1.
	/// </summary>
	private int activeID = -1;
	/// <summary>
	/// Copied from the sender on each Tick and set back to Unknown by Reset.
	/// </summary>
	private BLRealTimeCinemasLibrary.ContextType activeContext = BLRealTimeCinemasLibrary.ContextType.Unknown;
	/// <summary>
	/// Written through the LastTickedAction setter after each child tick, and cleared to Unknown by
	/// Reset.
	/// </summary>
	private BLRealTimeCinemasLibrary.ActionType lastTickedAction = BLRealTimeCinemasLibrary.ActionType.Unknown;
	/// <summary>
	/// Only changed through the LastTickedDecorator setter and by Reset.
	/// </summary>
	private BLRealTimeCinemasLibrary.DecoratorType lastTickedDecorator = BLRealTimeCinemasLibrary.DecoratorType.Unknown;
	
	/// <summary>
	/// With reflectAgent false, no handlers are bound here, and the caller must use the Set*Forward
	/// methods or every action falls back to agent.Tick.
	/// </summary>
	internal BTRealTimeCinemasLibraryC0T12 (Behave.Runtime.IAgent agent, bool reflectAgent)
        {
        	// Logs the same load message as the parameterless constructor.
        	Resources.Log("AngryAnt Behave version 1.3 loading SheriffCaptureNews...");
            // Init runs before ReflectForwards, so it sees no delegates bound from this agent yet.
            Init(agent);

            if (reflectAgent)
            {
                // Searches the agent's public instance members for handler methods and properties
                // and stores what it finds as delegates.
                ReflectForwards(agent);
            }
        }

    /// <summary>
    /// Chains to the main constructor with reflectAgent true, so the agent's handlers are always
    /// looked up.
    /// </summary>
    internal BTRealTimeCinemasLibraryC0T12(Behave.Runtime.IAgent agent) : this(agent, true)
    {
			}

	/// <summary>
	/// Skips both Init and reflection. Until a Set*Forward method is called, TickAgent hands every
	/// action to agent.Tick and ResetAgent to agent.Reset.
	/// </summary>
	internal BTRealTimeCinemasLibraryC0T12()
	{
		Resources.Log("AngryAnt Behave version 1.3 loading SheriffCaptureNews...");
	}

	/// <summary>
	/// The context enum as an int. It reflects the sender's value at the last Tick and reads as
	/// Unknown after Reset.
	/// </summary>
	public override int ActiveContext
	{
		get
		{
			return (int)activeContext;
		}
	}

	/// <summary>
	/// A fixed value that does not depend on any state of the tree.
	/// </summary>
	public override float Frequency
	{
		get
		{
			return 5f;
		}
	}

	/// <summary>
	/// Outside a TickAgent or ResetAgent call this reads -1.
	/// </summary>
	public override int ActiveID
	{
		get
		{
			return activeID;
		}
	}
	
	public override int LastTicked {
		get {
			return lastTicked;
		}
	}
	
	/// <summary>
	/// The setter casts the int to ActionType without a range check and also copies it into
	/// lastTicked. Tick1 to Tick5 call it after each child tick with 1, 3, 3, 2 and 6.
	/// </summary>
	public override int LastTickedAction {
		get {
			return (int)lastTickedAction;
		}
		set {			
			lastTickedAction = (BLRealTimeCinemasLibrary.ActionType)value;
			lastTicked = (int)lastTickedAction;
		}
	}
	
	/// <summary>
	/// Works like LastTickedAction but for decorators. Nothing in this class calls the setter.
	/// </summary>
	public override int LastTickedDecorator {
		get {
			return (int)lastTickedDecorator;
		}
		set {
			lastTickedDecorator = (BLRealTimeCinemasLibrary.DecoratorType)value;
			lastTicked = (int)lastTickedDecorator;
		}
	}
	
	public override float LastTickTime {
		get {
			return lastTickTime;
		}
	}
	
	/// <summary>
	/// A fixed name, also returned by ToString.
	/// </summary>
	public override string Name {
		get {
			return "Cinematics.SheriffCaptureNews";
		}
	}
	
	public override string ToString ()
    {
		return Name;
    }
	
	public override int ActiveComponent
	{
		get
		{
			return activeComponent;
		}
	}

	/// <summary>
	/// Reports the init flag passed to the last TickAgent call, so a handler can read it while
	/// running.
	/// </summary>
	public override bool TickInit
	{
		get { return m_Init; }
	}

	/// <summary>
	/// This tree exposes no debug or asset data: this returns false and the next three properties
	/// return null.
	/// </summary>
	public override bool DebugAvailable
	{
		get { return false; }
	}

	public override object AssetData
	{
		get { return null; }
	}

	public override object ActiveAssetComponent
	{
		get { return null; }
	}

	public override object ActiveReferenceTree
	{
		get { return null; }
	}
	

	/// <summary>
	/// Entry point for one tick of the whole sequence. It records context and time, runs the
	/// sequence, and rewinds it when finished.
	/// </summary>
	public override BehaveResult Tick(IAgent agent, Tree sender, object data)
	{
		// When this tree is its own sender, this re-reads its own field, so the value is whatever
		// was there before.
		activeContext = (BLRealTimeCinemasLibrary.ContextType)sender.ActiveContext;
		lastTickTime = Resources.Time;
		BehaveResult result = Tick0(agent, sender, data);
		

		// The cast to Object makes this a reference comparison. The tree resets itself only when
		// it finished (Success or Failure) and was ticked as the root. When another tree is the
		// sender, this tree's state is left as it is.
		if (result != BehaveResult.Running && (Object)sender == this) Reset(agent, sender, data);
		return result;
	}
	
	
	/// <summary>
	/// Clears the last-ticked markers and the context, then rewinds the sequence. Reset0 calls
	/// every child's reset, so the ResetAgent handler runs for all five steps, including ones never
	/// started.
	/// </summary>
	public override void Reset(IAgent agent, Tree sender, object data)
	{
		lastTickedAction = BLRealTimeCinemasLibrary.ActionType.Unknown;
		lastTickedDecorator = BLRealTimeCinemasLibrary.DecoratorType.Unknown;
		activeContext = BLRealTimeCinemasLibrary.ContextType.Unknown;
		Reset0(agent, sender, data);
	}	
	
	/// <summary>
	/// Dispatches one action tick for the given ID. It runs the init handler first when init is
	/// true, then the first bound tick handler, and falls back to agent.Tick. activeID and m_Init
	/// are visible to handlers during the call.
	/// </summary>
	public override BehaveResult TickAgent(IAgent agent, int id, bool init, Tree sender, string stringParameter, float floatParameter, object data)
	{
		activeID = id;
		m_Init = init;
		BehaveResult result;
		// Each case repeats the same pattern for one action ID: 1 is FollowSpline, 2 is
		// StartDialog, 3 is LookAtTarget and 6 is EndScene.
		switch (id)
		{
			case 1 : 
				// The full-signature init handler wins over the Tree-only one. Only a Failure from
				// init stops the tick; Running or Success from init goes on to the tick handler in
				// the same call.
				if (init) {
					if (AIFFollowSpline != null)
					{
						if (AIFFollowSpline(sender, stringParameter, floatParameter, agent, data) == BehaveResult.Failure)
						{
							activeID = -1;
							return BehaveResult.Failure;
						}
					}
					else if (AIFSFollowSpline != null)
					{
						if (AIFSFollowSpline(sender) == BehaveResult.Failure)
						{
							activeID = -1;
							return BehaveResult.Failure;
						}
					}
				}
				// The tick handlers are tried in order: full signature, then Tree-only, then
				// property getter. The first non-null one decides the result, and it is returned
				// unchanged.
				if (ATFFollowSpline != null)
				{
					result = ATFFollowSpline(sender, stringParameter, floatParameter, agent, data);
					
					activeID = -1;
					return result;
				}
				if (ATFSFollowSpline != null)
				{
					result = ATFSFollowSpline(sender);
					
					activeID = -1;
					return result;
				}
				if (ATFPFollowSpline != null)
				{
					// A property getter takes no arguments, so the current property value is the
					// result.
					result = ATFPFollowSpline();
					
					activeID = -1;
					return result;
				}	
				
				// Reached when no tick handler is bound for ID 1. Any init handler above has
				// already run, and agent.Tick below produces the result.
				break;  
			case 2 : 
				if (init) {
					if (AIFStartDialog != null)
					{
						if (AIFStartDialog(sender, stringParameter, floatParameter, agent, data) == BehaveResult.Failure)
						{
							activeID = -1;
							return BehaveResult.Failure;
						}
					}
					else if (AIFSStartDialog != null)
					{
						if (AIFSStartDialog(sender) == BehaveResult.Failure)
						{
							activeID = -1;
							return BehaveResult.Failure;
						}
					}
				}
				if (ATFStartDialog != null)
				{
					result = ATFStartDialog(sender, stringParameter, floatParameter, agent, data);
					
					activeID = -1;
					return result;
				}
				if (ATFSStartDialog != null)
				{
					result = ATFSStartDialog(sender);
					
					activeID = -1;
					return result;
				}
				if (ATFPStartDialog != null)
				{
					result = ATFPStartDialog();
					
					activeID = -1;
					return result;
				}	
				
				break;  
			case 3 : 
				if (init) {
					if (AIFLookAtTarget != null)
					{
						if (AIFLookAtTarget(sender, stringParameter, floatParameter, agent, data) == BehaveResult.Failure)
						{
							activeID = -1;
							return BehaveResult.Failure;
						}
					}
					else if (AIFSLookAtTarget != null)
					{
						if (AIFSLookAtTarget(sender) == BehaveResult.Failure)
						{
							activeID = -1;
							return BehaveResult.Failure;
						}
					}
				}
				if (ATFLookAtTarget != null)
				{
					result = ATFLookAtTarget(sender, stringParameter, floatParameter, agent, data);
					
					activeID = -1;
					return result;
				}
				if (ATFSLookAtTarget != null)
				{
					result = ATFSLookAtTarget(sender);
					
					activeID = -1;
					return result;
				}
				if (ATFPLookAtTarget != null)
				{
					result = ATFPLookAtTarget();
					
					activeID = -1;
					return result;
				}	
				
				break;  
			case 6 : 
				if (init) {
					if (AIFEndScene != null)
					{
						if (AIFEndScene(sender, stringParameter, floatParameter, agent, data) == BehaveResult.Failure)
						{
							activeID = -1;
							return BehaveResult.Failure;
						}
					}
					else if (AIFSEndScene != null)
					{
						if (AIFSEndScene(sender) == BehaveResult.Failure)
						{
							activeID = -1;
							return BehaveResult.Failure;
						}
					}
				}
				if (ATFEndScene != null)
				{
					result = ATFEndScene(sender, stringParameter, floatParameter, agent, data);
					
					activeID = -1;
					return result;
				}
				if (ATFSEndScene != null)
				{
					result = ATFSEndScene(sender);
					
					activeID = -1;
					return result;
				}
				if (ATFPEndScene != null)
				{
					result = ATFPEndScene();
					
					activeID = -1;
					return result;
				}	
				
				break; 
			// IDs without delegate slots skip the init step and go straight to the agent.
			default : 
				result = agent.Tick(sender, init);
				activeID = -1;
				return result;
		}
		
		// Fallback for the four known IDs when none of their tick delegates is bound.
		result = agent.Tick(sender, init);
		activeID = -1;
		return result;
	}

	/// <summary>
	/// Dispatches an action reset for the given ID to the first bound reset handler: full, then
	/// Tree-only, then property setter. It falls back to agent.Reset. Because children reset both
	/// on completion and again through Reset0, a handler can run more than once per pass through
	/// the sequence.
	/// </summary>
	public override void ResetAgent(IAgent agent, int id, Tree sender, string stringParameter, float floatParameter, object data)
	{
		activeID = id;
		switch (id)
		{
			case 1 : 
				if (ARFFollowSpline != null)
				{
					ARFFollowSpline(sender, stringParameter, floatParameter, agent, data);
					
					activeID = -1;
					return;
				}
				if (ARFSFollowSpline != null)
				{
					ARFSFollowSpline(sender);
					
					activeID = -1;
					return;
				}
				if (ARFPFollowSpline != null)
				{
					// A property-style reset is done by assigning Success to the property through
					// its setter.
					ARFPFollowSpline(BehaveResult.Success);
					
					activeID = -1;
					return;
				}	
				
				// No reset delegate is bound for ID 1, so agent.Reset handles it below.
				break;  
			case 2 : 
				if (ARFStartDialog != null)
				{
					ARFStartDialog(sender, stringParameter, floatParameter, agent, data);
					
					activeID = -1;
					return;
				}
				if (ARFSStartDialog != null)
				{
					ARFSStartDialog(sender);
					
					activeID = -1;
					return;
				}
				if (ARFPStartDialog != null)
				{
					ARFPStartDialog(BehaveResult.Success);
					
					activeID = -1;
					return;
				}	
				
				break;  
			case 3 : 
				if (ARFLookAtTarget != null)
				{
					ARFLookAtTarget(sender, stringParameter, floatParameter, agent, data);
					
					activeID = -1;
					return;
				}
				if (ARFSLookAtTarget != null)
				{
					ARFSLookAtTarget(sender);
					
					activeID = -1;
					return;
				}
				if (ARFPLookAtTarget != null)
				{
					ARFPLookAtTarget(BehaveResult.Success);
					
					activeID = -1;
					return;
				}	
				
				break;  
			case 6 : 
				if (ARFEndScene != null)
				{
					ARFEndScene(sender, stringParameter, floatParameter, agent, data);
					
					activeID = -1;
					return;
				}
				if (ARFSEndScene != null)
				{
					ARFSEndScene(sender);
					
					activeID = -1;
					return;
				}
				if (ARFPEndScene != null)
				{
					ARFPEndScene(BehaveResult.Success);
					
					activeID = -1;
					return;
				}	
				
				break; 
			// Unknown IDs are reset directly on the agent.
			default : 
				agent.Reset(sender);
				activeID = -1;
				return;
		}
		
		// Fallback for the four known IDs when none of their reset delegates is bound.
		agent.Reset(sender);
		activeID = -1;
	}

	/// <summary>
	/// Binds a full-signature init handler to an action ID. Passing null clears only this form and
	/// leaves any Tree-only init handler in place.
	/// </summary>
	public override void SetInitForward(int id, TickForward init) {
		switch (id)
		{			
			case 1 : 
				AIFFollowSpline = init;
				// A non-null full handler removes the Tree-only one, so TickAgent never has both
				// forms to choose between.
				if (init != null) AIFSFollowSpline = null;
				break;			
			case 2 : 
				AIFStartDialog = init;
				if (init != null) AIFSStartDialog = null;
				break;			
			case 3 : 
				AIFLookAtTarget = init;
				if (init != null) AIFSLookAtTarget = null;
				break;			
			case 6 : 
				AIFEndScene = init;
				if (init != null) AIFSEndScene = null;
				break; 
			// Any ID other than 1, 2, 3 or 6 is logged as an error with its IsAction and
			// IsDecorator status, and nothing is stored.
			default : 				
				Behave.Runtime.Resources.LogError("Unable to register init forward for ID " + id + " - IsAction: " + BLRealTimeCinemasLibrary.IsAction(id) + ", IsDecorator: " + BLRealTimeCinemasLibrary.IsDecorator(id) + ".");
				break;
		}
		
		
	}

	/// <summary>
	/// Binds a full-signature tick handler. A non-null value clears the Tree-only and property
	/// forms for the same ID; null only clears this form.
	/// </summary>
	public override void SetTickForward(int id, TickForward tick) {
		switch (id)
		{			
			case 1 : 
				ATFFollowSpline = tick;
				if (tick != null) ATFSFollowSpline = null;
				if (tick != null) ATFPFollowSpline = null;
				break;			
			case 2 : 
				ATFStartDialog = tick;
				if (tick != null) ATFSStartDialog = null;
				if (tick != null) ATFPStartDialog = null;
				break;			
			case 3 : 
				ATFLookAtTarget = tick;
				if (tick != null) ATFSLookAtTarget = null;
				if (tick != null) ATFPLookAtTarget = null;
				break;			
			case 6 : 
				ATFEndScene = tick;
				if (tick != null) ATFSEndScene = null;
				if (tick != null) ATFPEndScene = null;
				break; 
			default : 				
				Behave.Runtime.Resources.LogError("Unable to register tick forward for ID " + id + " - IsAction: " + BLRealTimeCinemasLibrary.IsAction(id) + ", IsDecorator: " + BLRealTimeCinemasLibrary.IsDecorator(id) + ".");
				break;
		}
		
	}

	/// <summary>
	/// Binds a full-signature reset handler. A non-null value clears the Tree-only and property
	/// forms for the same ID.
	/// </summary>
	public override void SetResetForward(int id, ResetForward reset) {
		switch (id)
		{			
			case 1 : 
				ARFFollowSpline = reset;
				if (reset != null) ARFSFollowSpline = null;
				if (reset != null) ARFPFollowSpline = null;
				break;			
			case 2 : 
				ARFStartDialog = reset;
				if (reset != null) ARFSStartDialog = null;
				if (reset != null) ARFPStartDialog = null;
				break;			
			case 3 : 
				ARFLookAtTarget = reset;
				if (reset != null) ARFSLookAtTarget = null;
				if (reset != null) ARFPLookAtTarget = null;
				break;			
			case 6 : 
				ARFEndScene = reset;
				if (reset != null) ARFSEndScene = null;
				if (reset != null) ARFPEndScene = null;
				break; 
			default : 				
				Behave.Runtime.Resources.LogError("Unable to register reset forward for ID " + id + " - IsAction: " + BLRealTimeCinemasLibrary.IsAction(id) + ", IsDecorator: " + BLRealTimeCinemasLibrary.IsDecorator(id) + ".");
				break;
		}
		
	}

	/// <summary>
	/// Tree-only counterpart of the init setter above. A non-null value removes the full-signature
	/// init handler.
	/// </summary>
	public override void SetInitForward(int id, TickForwardShort init) {
		switch (id)
		{			
			case 1 : 
				AIFSFollowSpline = init;
				if (init != null) AIFFollowSpline = null;
				break;			
			case 2 : 
				AIFSStartDialog = init;
				if (init != null) AIFStartDialog = null;
				break;			
			case 3 : 
				AIFSLookAtTarget = init;
				if (init != null) AIFLookAtTarget = null;
				break;			
			case 6 : 
				AIFSEndScene = init;
				if (init != null) AIFEndScene = null;
				break; 
			default : 				
				Behave.Runtime.Resources.LogError("Unable to register init forward for ID " + id + " - IsAction: " + BLRealTimeCinemasLibrary.IsAction(id) + ", IsDecorator: " + BLRealTimeCinemasLibrary.IsDecorator(id) + ".");
				break;
		}
		
		
	}

	/// <summary>
	/// Tree-only tick setter. A non-null value removes the full and property forms for the same ID.
	/// </summary>
	public override void SetTickForward(int id, TickForwardShort tick) {
		switch (id)
		{			
			case 1 : 
				ATFSFollowSpline = tick;
				if (tick != null) ATFFollowSpline = null;
				if (tick != null) ATFPFollowSpline = null;
				break;			
			case 2 : 
				ATFSStartDialog = tick;
				if (tick != null) ATFStartDialog = null;
				if (tick != null) ATFPStartDialog = null;
				break;			
			case 3 : 
				ATFSLookAtTarget = tick;
				if (tick != null) ATFLookAtTarget = null;
				if (tick != null) ATFPLookAtTarget = null;
				break;			
			case 6 : 
				ATFSEndScene = tick;
				if (tick != null) ATFEndScene = null;
				if (tick != null) ATFPEndScene = null;
				break; 
			default : 				
				Behave.Runtime.Resources.LogError("Unable to register tick forward for ID " + id + " - IsAction: " + BLRealTimeCinemasLibrary.IsAction(id) + ", IsDecorator: " + BLRealTimeCinemasLibrary.IsDecorator(id) + ".");
				break;
		}
		
	}

	/// <summary>
	/// Tree-only reset setter. A non-null value removes the full and property forms for the same
	/// ID.
	/// </summary>
	public override void SetResetForward(int id, ResetForwardShort reset) {
		switch (id)
		{			
			case 1 : 
				ARFSFollowSpline = reset;
				if (reset != null) ARFFollowSpline = null;
				if (reset != null) ARFPFollowSpline = null;
				break;			
			case 2 : 
				ARFSStartDialog = reset;
				if (reset != null) ARFStartDialog = null;
				if (reset != null) ARFPStartDialog = null;
				break;			
			case 3 : 
				ARFSLookAtTarget = reset;
				if (reset != null) ARFLookAtTarget = null;
				if (reset != null) ARFPLookAtTarget = null;
				break;			
			case 6 : 
				ARFSEndScene = reset;
				if (reset != null) ARFEndScene = null;
				if (reset != null) ARFPEndScene = null;
				break; 
			default : 				
				Behave.Runtime.Resources.LogError("Unable to register reset forward for ID " + id + " - IsAction: " + BLRealTimeCinemasLibrary.IsAction(id) + ", IsDecorator: " + BLRealTimeCinemasLibrary.IsDecorator(id) + ".");
				break;
		}
		
	}

	/// <summary>
	/// Binds a property getter as the tick handler. A non-null value removes both method forms for
	/// the same ID.
	/// </summary>
	public override void SetTickForward(int id, TickForwardProperty tick) {
		switch (id)
		{			
			case 1 : 
				ATFPFollowSpline = tick;
				if (tick != null) ATFFollowSpline = null;
				if (tick != null) ATFSFollowSpline = null;
				break;			
			case 2 : 
				ATFPStartDialog = tick;
				if (tick != null) ATFStartDialog = null;
				if (tick != null) ATFSStartDialog = null;
				break;			
			case 3 : 
				ATFPLookAtTarget = tick;
				if (tick != null) ATFLookAtTarget = null;
				if (tick != null) ATFSLookAtTarget = null;
				break;			
			case 6 : 
				ATFPEndScene = tick;
				if (tick != null) ATFEndScene = null;
				if (tick != null) ATFSEndScene = null;
				break; 
			default : 				
				Behave.Runtime.Resources.LogError("Unable to register tick forward for ID " + id + " - IsAction: " + BLRealTimeCinemasLibrary.IsAction(id) + ", IsDecorator: " + BLRealTimeCinemasLibrary.IsDecorator(id) + ".");
				break;
		}
		
	}

	/// <summary>
	/// Binds a property setter as the reset handler. It is called with Success in ResetAgent, and a
	/// non-null value removes both method forms.
	/// </summary>
	public override void SetResetForward(int id, ResetForwardProperty reset) {
		switch (id)
		{			
			case 1 : 
				ARFPFollowSpline = reset;
				if (reset != null) ARFFollowSpline = null;
				if (reset != null) ARFSFollowSpline = null;
				break;			
			case 2 : 
				ARFPStartDialog = reset;
				if (reset != null) ARFStartDialog = null;
				if (reset != null) ARFSStartDialog = null;
				break;			
			case 3 : 
				ARFPLookAtTarget = reset;
				if (reset != null) ARFLookAtTarget = null;
				if (reset != null) ARFSLookAtTarget = null;
				break;			
			case 6 : 
				ARFPEndScene = reset;
				if (reset != null) ARFEndScene = null;
				if (reset != null) ARFSEndScene = null;
				break; 
			default : 				
				Behave.Runtime.Resources.LogError("Unable to register reset forward for ID " + id + " - IsAction: " + BLRealTimeCinemasLibrary.IsAction(id) + ", IsDecorator: " + BLRealTimeCinemasLibrary.IsDecorator(id) + ".");
				break;
		}
		
	}


	
    /// <summary>
    /// For each of the four actions in turn, this looks up init, tick and reset handlers on the
    /// target's runtime type and registers them through the Set*Forward methods. It tries the full
    /// signature first, then the Tree-only signature, then a BehaveResult property.
    /// </summary>
    public override void ReflectForwards (object target) {
        // A null target registers nothing and leaves any previously bound forwards untouched.
        if (target != null) {
            Type targetType = target.GetType();
            
            MethodInfo initMethod, tickMethod, resetMethod;
            
            // These flags record which form was found for the current action, so the matching
            // delegate type is created below.
            bool useShortInit = false;
            bool useShortTick = false;
            bool useShortReset = false;
            bool useProperyTick = false;
            bool useProperyReset = false;

        	// The method must be a public instance method with exactly the five parameters (Tree,
        	// string, float, IAgent, object). A match with the wrong return type is discarded.
        	initMethod = targetType.GetMethod("InitFollowSplineAction", BindingFlags.Instance | BindingFlags.Public | BindingFlags.InvokeMethod, null, new System.Type[]{typeof(Tree), typeof(string), typeof(float), typeof(IAgent), typeof(object)}, null);

        	if (initMethod == null || initMethod.ReturnType != typeof(BehaveResult))
        	{
        		initMethod = null;
        	}

        	tickMethod = targetType.GetMethod("TickFollowSplineAction", BindingFlags.Instance | BindingFlags.Public | BindingFlags.InvokeMethod, null, new System.Type[]{typeof(Tree), typeof(string), typeof(float), typeof(IAgent), typeof(object)}, null);

        	if (tickMethod == null || tickMethod.ReturnType != typeof(BehaveResult))
        	{
        		tickMethod = null;
        	}

        	resetMethod = targetType.GetMethod("ResetFollowSplineAction", BindingFlags.Instance | BindingFlags.Public | BindingFlags.InvokeMethod, null, new System.Type[]{typeof(Tree), typeof(string), typeof(float), typeof(IAgent), typeof(object)}, null);

        	// Reset handlers must return void; any other return type drops the match.
        	if (resetMethod == null || resetMethod.ReturnType != typeof(void))
        	{
        		resetMethod = null;
        	}

        	// The Tree-only overload is tried only when the full one was missing. useShortInit is
        	// true only if this second lookup succeeds.
        	if (initMethod == null)
        	{
				initMethod = targetType.GetMethod("InitFollowSplineAction", BindingFlags.Instance | BindingFlags.Public | BindingFlags.InvokeMethod, null, new System.Type[]{typeof(Tree)}, null);
				
				if (initMethod == null || initMethod.ReturnType != typeof(BehaveResult))
				{
					initMethod = null;
				}

				useShortInit = initMethod != null;
			}

			if (tickMethod == null)
        	{
				tickMethod = targetType.GetMethod("TickFollowSplineAction", BindingFlags.Instance | BindingFlags.Public | BindingFlags.InvokeMethod, null, new System.Type[]{typeof(Tree)}, null);
				
				if (tickMethod == null || tickMethod.ReturnType != typeof(BehaveResult))
				{
					tickMethod = null;
				}

				useShortTick = tickMethod != null;
			}

			if (resetMethod == null)
        	{
				resetMethod = targetType.GetMethod("ResetFollowSplineAction", BindingFlags.Instance | BindingFlags.Public | BindingFlags.InvokeMethod, null, new System.Type[]{typeof(Tree)}, null);
				
				if (resetMethod == null || resetMethod.ReturnType != typeof(void))
				{
					resetMethod = null;
				}

				useShortReset = resetMethod != null;
				
			}

			// Property fallback: a public instance property of type BehaveResult with no index
			// parameters, named after the action. There is no property form for init.
			PropertyInfo property = targetType.GetProperty("FollowSplineAction", BindingFlags.Instance | BindingFlags.Public | BindingFlags.InvokeMethod, null, typeof(BehaveResult), new System.Type[]{}, null);

			if (property != null)
			{
				// The getter becomes the tick handler only when neither tick method overload was
				// found.
				if (tickMethod == null)
        		{
					tickMethod = property.GetGetMethod();

					useProperyTick = true;
				}
				if (resetMethod == null)
        		{
					// If the property has no public setter, GetSetMethod returns null, so no reset
					// is registered even though the flag is set.
					resetMethod = property.GetSetMethod();

					useProperyReset = true;
				}
			}

			// Registration happens after all lookups, so a later form never replaces an earlier
			// one for the same action in this pass.
			if (initMethod != null)
			{
				if (useShortInit)
				{
					SetInitForward(1, (TickForwardShort)System.Delegate.CreateDelegate(typeof(TickForwardShort), target, initMethod));
				}
				else
				{
					SetInitForward(1, (TickForward)System.Delegate.CreateDelegate(typeof(TickForward), target, initMethod));
				}
			}
			
			if (tickMethod != null)
			{
				// The property flag is checked first because it is set only when both method
				// lookups failed.
				if (useProperyTick)
				{
					SetTickForward(1, (TickForwardProperty)System.Delegate.CreateDelegate(typeof(TickForwardProperty), target, tickMethod));
				}
				else if (useShortTick)
				{
					SetTickForward(1, (TickForwardShort)System.Delegate.CreateDelegate(typeof(TickForwardShort), target, tickMethod));
				}
				else
				{
					SetTickForward(1, (TickForward)System.Delegate.CreateDelegate(typeof(TickForward), target, tickMethod));
				}
			}
			
			if (resetMethod != null)
			{
				if (useProperyReset)
				{
					SetResetForward(1, (ResetForwardProperty)System.Delegate.CreateDelegate(typeof(ResetForwardProperty), target, resetMethod));
				}
				else if (useShortReset)
				{
					SetResetForward(1, (ResetForwardShort)System.Delegate.CreateDelegate(typeof(ResetForwardShort), target, resetMethod));
				}
				else
				{
					SetResetForward(1, (ResetForward)System.Delegate.CreateDelegate(typeof(ResetForward), target, resetMethod));
				}
			}
			// The flags are cleared so the next action's choice of delegate type does not inherit
			// this action's results.
			useShortInit = false;
            useShortTick = false;
            useShortReset = false;
            useProperyTick = false;
            useProperyReset = false;

        	// Same lookup steps for StartDialog, registered under action ID 2.
        	initMethod = targetType.GetMethod("InitStartDialogAction", BindingFlags.Instance | BindingFlags.Public | BindingFlags.InvokeMethod, null, new System.Type[]{typeof(Tree), typeof(string), typeof(float), typeof(IAgent), typeof(object)}, null);

        	if (initMethod == null || initMethod.ReturnType != typeof(BehaveResult))
        	{
        		initMethod = null;
        	}

        	tickMethod = targetType.GetMethod("TickStartDialogAction", BindingFlags.Instance | BindingFlags.Public | BindingFlags.InvokeMethod, null, new System.Type[]{typeof(Tree), typeof(string), typeof(float), typeof(IAgent), typeof(object)}, null);

        	if (tickMethod == null || tickMethod.ReturnType != typeof(BehaveResult))
        	{
        		tickMethod = null;
        	}

        	resetMethod = targetType.GetMethod("ResetStartDialogAction", BindingFlags.Instance | BindingFlags.Public | BindingFlags.InvokeMethod, null, new System.Type[]{typeof(Tree), typeof(string), typeof(float), typeof(IAgent), typeof(object)}, null);

        	if (resetMethod == null || resetMethod.ReturnType != typeof(void))
        	{
        		resetMethod = null;
        	}

        	if (initMethod == null)
        	{
				initMethod = targetType.GetMethod("InitStartDialogAction", BindingFlags.Instance | BindingFlags.Public | BindingFlags.InvokeMethod, null, new System.Type[]{typeof(Tree)}, null);
				
				if (initMethod == null || initMethod.ReturnType != typeof(BehaveResult))
				{
					initMethod = null;
				}

				useShortInit = initMethod != null;
			}

			if (tickMethod == null)
        	{
				tickMethod = targetType.GetMethod("TickStartDialogAction", BindingFlags.Instance | BindingFlags.Public | BindingFlags.InvokeMethod, null, new System.Type[]{typeof(Tree)}, null);
				
				if (tickMethod == null || tickMethod.ReturnType != typeof(BehaveResult))
				{
					tickMethod = null;
				}

				useShortTick = tickMethod != null;
			}

			if (resetMethod == null)
        	{
				resetMethod = targetType.GetMethod("ResetStartDialogAction", BindingFlags.Instance | BindingFlags.Public | BindingFlags.InvokeMethod, null, new System.Type[]{typeof(Tree)}, null);
				
				if (resetMethod == null || resetMethod.ReturnType != typeof(void))
				{
					resetMethod = null;
				}

				useShortReset = resetMethod != null;
				
			}

			property = targetType.GetProperty("StartDialogAction", BindingFlags.Instance | BindingFlags.Public | BindingFlags.InvokeMethod, null, typeof(BehaveResult), new System.Type[]{}, null);

			if (property != null)
			{
				if (tickMethod == null)
        		{
					tickMethod = property.GetGetMethod();

					useProperyTick = true;
				}
				if (resetMethod == null)
        		{
					resetMethod = property.GetSetMethod();

					useProperyReset = true;
				}
			}

			if (initMethod != null)
			{
				if (useShortInit)
				{
					SetInitForward(2, (TickForwardShort)System.Delegate.CreateDelegate(typeof(TickForwardShort), target, initMethod));
				}
				else
				{
					SetInitForward(2, (TickForward)System.Delegate.CreateDelegate(typeof(TickForward), target, initMethod));
				}
			}
			
			if (tickMethod != null)
			{
				if (useProperyTick)
				{
					SetTickForward(2, (TickForwardProperty)System.Delegate.CreateDelegate(typeof(TickForwardProperty), target, tickMethod));
				}
				else if (useShortTick)
				{
					SetTickForward(2, (TickForwardShort)System.Delegate.CreateDelegate(typeof(TickForwardShort), target, tickMethod));
				}
				else
				{
					SetTickForward(2, (TickForward)System.Delegate.CreateDelegate(typeof(TickForward), target, tickMethod));
				}
			}
			
			if (resetMethod != null)
			{
				if (useProperyReset)
				{
					SetResetForward(2, (ResetForwardProperty)System.Delegate.CreateDelegate(typeof(ResetForwardProperty), target, resetMethod));
				}
				else if (useShortReset)
				{
					SetResetForward(2, (ResetForwardShort)System.Delegate.CreateDelegate(typeof(ResetForwardShort), target, resetMethod));
				}
				else
				{
					SetResetForward(2, (ResetForward)System.Delegate.CreateDelegate(typeof(ResetForward), target, resetMethod));
				}
			}
			// Cleared before the LookAtTarget lookups.
			useShortInit = false;
            useShortTick = false;
            useShortReset = false;
            useProperyTick = false;
            useProperyReset = false;

        	// Same lookup steps for LookAtTarget, registered under action ID 3.
        	initMethod = targetType.GetMethod("InitLookAtTargetAction", BindingFlags.Instance | BindingFlags.Public | BindingFlags.InvokeMethod, null, new System.Type[]{typeof(Tree), typeof(string), typeof(float), typeof(IAgent), typeof(object)}, null);

        	if (initMethod == null || initMethod.ReturnType != typeof(BehaveResult))
        	{
        		initMethod = null;
        	}

        	tickMethod = targetType.GetMethod("TickLookAtTargetAction", BindingFlags.Instance | BindingFlags.Public | BindingFlags.InvokeMethod, null, new System.Type[]{typeof(Tree), typeof(string), typeof(float), typeof(IAgent), typeof(object)}, null);

        	if (tickMethod == null || tickMethod.ReturnType != typeof(BehaveResult))
        	{
        		tickMethod = null;
        	}

        	resetMethod = targetType.GetMethod("ResetLookAtTargetAction", BindingFlags.Instance | BindingFlags.Public | BindingFlags.InvokeMethod, null, new System.Type[]{typeof(Tree), typeof(string), typeof(float), typeof(IAgent), typeof(object)}, null);

        	if (resetMethod == null || resetMethod.ReturnType != typeof(void))
        	{
        		resetMethod = null;
        	}

        	if (initMethod == null)
        	{
				initMethod = targetType.GetMethod("InitLookAtTargetAction", BindingFlags.Instance | BindingFlags.Public | BindingFlags.InvokeMethod, null, new System.Type[]{typeof(Tree)}, null);
				
				if (initMethod == null || initMethod.ReturnType != typeof(BehaveResult))
				{
					initMethod = null;
				}

				useShortInit = initMethod != null;
			}

			if (tickMethod == null)
        	{
				tickMethod = targetType.GetMethod("TickLookAtTargetAction", BindingFlags.Instance | BindingFlags.Public | BindingFlags.InvokeMethod, null, new System.Type[]{typeof(Tree)}, null);
				
				if (tickMethod == null || tickMethod.ReturnType != typeof(BehaveResult))
				{
					tickMethod = null;
				}

				useShortTick = tickMethod != null;
			}

			if (resetMethod == null)
        	{
				resetMethod = targetType.GetMethod("ResetLookAtTargetAction", BindingFlags.Instance | BindingFlags.Public | BindingFlags.InvokeMethod, null, new System.Type[]{typeof(Tree)}, null);
				
				if (resetMethod == null || resetMethod.ReturnType != typeof(void))
				{
					resetMethod = null;
				}

				useShortReset = resetMethod != null;
				
			}

			property = targetType.GetProperty("LookAtTargetAction", BindingFlags.Instance | BindingFlags.Public | BindingFlags.InvokeMethod, null, typeof(BehaveResult), new System.Type[]{}, null);

			if (property != null)
			{
				if (tickMethod == null)
        		{
					tickMethod = property.GetGetMethod();

					useProperyTick = true;
				}
				if (resetMethod == null)
        		{
					resetMethod = property.GetSetMethod();

					useProperyReset = true;
				}
			}

			if (initMethod != null)
			{
				if (useShortInit)
				{
					SetInitForward(3, (TickForwardShort)System.Delegate.CreateDelegate(typeof(TickForwardShort), target, initMethod));
				}
				else
				{
					SetInitForward(3, (TickForward)System.Delegate.CreateDelegate(typeof(TickForward), target, initMethod));
				}
			}
			
			if (tickMethod != null)
			{
				if (useProperyTick)
				{
					SetTickForward(3, (TickForwardProperty)System.Delegate.CreateDelegate(typeof(TickForwardProperty), target, tickMethod));
				}
				else if (useShortTick)
				{
					SetTickForward(3, (TickForwardShort)System.Delegate.CreateDelegate(typeof(TickForwardShort), target, tickMethod));
				}
				else
				{
					SetTickForward(3, (TickForward)System.Delegate.CreateDelegate(typeof(TickForward), target, tickMethod));
				}
			}
			
			if (resetMethod != null)
			{
				if (useProperyReset)
				{
					SetResetForward(3, (ResetForwardProperty)System.Delegate.CreateDelegate(typeof(ResetForwardProperty), target, resetMethod));
				}
				else if (useShortReset)
				{
					SetResetForward(3, (ResetForwardShort)System.Delegate.CreateDelegate(typeof(ResetForwardShort), target, resetMethod));
				}
				else
				{
					SetResetForward(3, (ResetForward)System.Delegate.CreateDelegate(typeof(ResetForward), target, resetMethod));
				}
			}
			// Cleared before the EndScene lookups.
			useShortInit = false;
            useShortTick = false;
            useShortReset = false;
            useProperyTick = false;
            useProperyReset = false;

        	// Same lookup steps for EndScene, registered under action ID 6.
        	initMethod = targetType.GetMethod("InitEndSceneAction", BindingFlags.Instance | BindingFlags.Public | BindingFlags.InvokeMethod, null, new System.Type[]{typeof(Tree), typeof(string), typeof(float), typeof(IAgent), typeof(object)}, null);

        	if (initMethod == null || initMethod.ReturnType != typeof(BehaveResult))
        	{
        		initMethod = null;
        	}

        	tickMethod = targetType.GetMethod("TickEndSceneAction", BindingFlags.Instance | BindingFlags.Public | BindingFlags.InvokeMethod, null, new System.Type[]{typeof(Tree), typeof(string), typeof(float), typeof(IAgent), typeof(object)}, null);

        	if (tickMethod == null || tickMethod.ReturnType != typeof(BehaveResult))
        	{
        		tickMethod = null;
        	}

        	resetMethod = targetType.GetMethod("ResetEndSceneAction", BindingFlags.Instance | BindingFlags.Public | BindingFlags.InvokeMethod, null, new System.Type[]{typeof(Tree), typeof(string), typeof(float), typeof(IAgent), typeof(object)}, null);

        	if (resetMethod == null || resetMethod.ReturnType != typeof(void))
        	{
        		resetMethod = null;
        	}

        	if (initMethod == null)
        	{
				initMethod = targetType.GetMethod("InitEndSceneAction", BindingFlags.Instance | BindingFlags.Public | BindingFlags.InvokeMethod, null, new System.Type[]{typeof(Tree)}, null);
				
				if (initMethod == null || initMethod.ReturnType != typeof(BehaveResult))
				{
					initMethod = null;
				}

				useShortInit = initMethod != null;
			}

			if (tickMethod == null)
        	{
				tickMethod = targetType.GetMethod("TickEndSceneAction", BindingFlags.Instance | BindingFlags.Public | BindingFlags.InvokeMethod, null, new System.Type[]{typeof(Tree)}, null);
				
				if (tickMethod == null || tickMethod.ReturnType != typeof(BehaveResult))
				{
					tickMethod = null;
				}

				useShortTick = tickMethod != null;
			}

			if (resetMethod == null)
        	{
				resetMethod = targetType.GetMethod("ResetEndSceneAction", BindingFlags.Instance | BindingFlags.Public | BindingFlags.InvokeMethod, null, new System.Type[]{typeof(Tree)}, null);
				
				if (resetMethod == null || resetMethod.ReturnType != typeof(void))
				{
					resetMethod = null;
				}

				useShortReset = resetMethod != null;
				
			}

			// The property fallback for EndScene follows the same rules as for the other actions.
			property = targetType.GetProperty("EndSceneAction", BindingFlags.Instance | BindingFlags.Public | BindingFlags.InvokeMethod, null, typeof(BehaveResult), new System.Type[]{}, null);

			if (property != null)
			{
				if (tickMethod == null)
        		{
					tickMethod = property.GetGetMethod();

					useProperyTick = true;
				}
				if (resetMethod == null)
        		{
					resetMethod = property.GetSetMethod();

					useProperyReset = true;
				}
			}

			if (initMethod != null)
			{
				if (useShortInit)
				{
					SetInitForward(6, (TickForwardShort)System.Delegate.CreateDelegate(typeof(TickForwardShort), target, initMethod));
				}
				else
				{
					SetInitForward(6, (TickForward)System.Delegate.CreateDelegate(typeof(TickForward), target, initMethod));
				}
			}
			
			if (tickMethod != null)
			{
				if (useProperyTick)
				{
					SetTickForward(6, (TickForwardProperty)System.Delegate.CreateDelegate(typeof(TickForwardProperty), target, tickMethod));
				}
				else if (useShortTick)
				{
					SetTickForward(6, (TickForwardShort)System.Delegate.CreateDelegate(typeof(TickForwardShort), target, tickMethod));
				}
				else
				{
					SetTickForward(6, (TickForward)System.Delegate.CreateDelegate(typeof(TickForward), target, tickMethod));
				}
			}
			
			if (resetMethod != null)
			{
				if (useProperyReset)
				{
					SetResetForward(6, (ResetForwardProperty)System.Delegate.CreateDelegate(typeof(ResetForwardProperty), target, resetMethod));
				}
				else if (useShortReset)
				{
					SetResetForward(6, (ResetForwardShort)System.Delegate.CreateDelegate(typeof(ResetForwardShort), target, resetMethod));
				}
				else
				{
					SetResetForward(6, (ResetForward)System.Delegate.CreateDelegate(typeof(ResetForward), target, resetMethod));
				}
			}

        }
    }

    /// <summary>
    /// Drops every bound handler, all 32 slots across the four actions. Afterwards TickAgent and
    /// ResetAgent send every ID to the agent until forwards are bound again.
    /// </summary>
    public override void ResetForwards ()
    {
    	/*Actions*/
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
    } /* End ResetForwards */
	


//--Sequence.Sequence (ID:0-0) Start
	private int idx0 = 0;

	/// <summary>
	/// Sequence node. idx0 is the index of the current child, from 0 to 4. One child is ticked per
	/// call, a Failure ends the sequence at once, and all five Successes end it with Success.
	/// </summary>
	private BehaveResult Tick0(IAgent agent, Tree sender, object data)
	{
		BehaveResult result;
		// Each index maps to one child, in the order Follow Spline, Look at Target, Look at
		// Target, Start Dialog, End Scene.
		switch (idx0)
		{
			case 0: result = Tick1(agent, sender, data); break;
			case 1: result = Tick2(agent, sender, data); break;
			case 2: result = Tick3(agent, sender, data); break;
			case 3: result = Tick4(agent, sender, data); break;
			case 4: result = Tick5(agent, sender, data); break;
			// An idx0 outside 0 to 4 is treated as an already finished sequence: it is rewound and
			// reported as Success.
			default : 
		Reset0(agent, sender, data);
		return BehaveResult.Success;
		}
		switch (result)
		{
			case BehaveResult.Success:
				// For example, with idx0 at 4 and End Scene succeeding, idx0 becomes 5, which
				// reaches the limit, so the sequence rewinds and returns Success. With idx0 at 1,
				// it becomes 2 and the call returns Running.
				idx0++;
				if (idx0 >= 5)
				{
					Reset0(agent, sender, data);
					return BehaveResult.Success;
				}
				// Returns Running even after a child succeeds, so the next child starts only on
				// the following Tick.
				return BehaveResult.Running;
			case BehaveResult.Failure:
		Reset0(agent, sender, data);
		return BehaveResult.Failure;
		}
		// A Running child, or any other result value, keeps idx0 where it is so the same child is
		// ticked again next time.
		return BehaveResult.Running;
	}

	/// <summary>
	/// Puts idx0 back to 0 and resets all five children in order. Each child reset sets its init
	/// flag back to true and calls sender.ResetAgent.
	/// </summary>
	private void Reset0(IAgent agent, Tree sender, object data)
	{
		idx0 = 0;
		Reset1(agent, sender, data);
		Reset2(agent, sender, data);
		Reset3(agent, sender, data);
		Reset4(agent, sender, data);
		Reset5(agent, sender, data);
	}
//--Sequence.Sequence (ID:0-0) End




//--TreeCall.Follow Spline (ID:0-0-0) Start
	private bool init1 = true;

	/// <summary>
	/// First child. init1 starts true, so the first TickAgent call runs the action's init handler.
	/// It stays false while the action keeps returning Running.
	/// </summary>
	private BehaveResult Tick1(IAgent agent, Tree sender, object data)
	{
		// The call goes through sender rather than this, so when a parent tree ticks this one,
		// that tree's forwards and agent handle action 1. The string and float are passed through
		// as the action's parameters.
		BehaveResult result = sender.TickAgent(agent, 1, init1, sender, "1,0", 0, data);
		sender.LastTickedAction = 1;
		// After a Running result the next call passes init false, so the init handler runs only
		// once per attempt.
		init1 = result != BehaveResult.Running;
		if (result == BehaveResult.Success)
		{
			// On completion the child resets itself, which calls ResetAgent for action 1 before
			// the sequence moves on.
			Reset1(agent, sender, data);
			return BehaveResult.Success;
		}
		else if (result == BehaveResult.Failure)
		{
			Reset1(agent, sender, data);
			return BehaveResult.Failure;
		}
		return BehaveResult.Running;
	}

	/// <summary>
	/// Sets init1 back to true so the next attempt runs the init handler again, and forwards the
	/// reset with the same parameters used for ticking.
	/// </summary>
	private void Reset1(IAgent agent, Tree sender, object data)
	{
		init1 = true;
		sender.ResetAgent(agent, 1, sender, "1,0", 0, data);
	}
//--TreeCall.Follow Spline (ID:0-0-0) End




//--TreeCall.Look at Target (ID:0-0-1) Start
	private bool init2 = true;

	/// <summary>
	/// Second child: action 3 with its own parameter string. Its own init2 flag keeps its state
	/// apart from the third child, which uses the same action ID.
	/// </summary>
	private BehaveResult Tick2(IAgent agent, Tree sender, object data)
	{
		BehaveResult result = sender.TickAgent(agent, 3, init2, sender, "0,1", 0, data);
		sender.LastTickedAction = 3;
		init2 = result != BehaveResult.Running;
		if (result == BehaveResult.Success)
		{
			Reset2(agent, sender, data);
			return BehaveResult.Success;
		}
		else if (result == BehaveResult.Failure)
		{
			Reset2(agent, sender, data);
			return BehaveResult.Failure;
		}
		return BehaveResult.Running;
	}

	/// <summary>
	/// Resets action 3 with the parameters of the second child.
	/// </summary>
	private void Reset2(IAgent agent, Tree sender, object data)
	{
		init2 = true;
		sender.ResetAgent(agent, 3, sender, "0,1", 0, data);
	}
//--TreeCall.Look at Target (ID:0-0-1) End




//--TreeCall.Look at Target (ID:0-0-2) Start
	private bool init3 = true;

	/// <summary>
	/// Third child: action 3 again, with a different parameter string from the second child.
	/// </summary>
	private BehaveResult Tick3(IAgent agent, Tree sender, object data)
	{
		BehaveResult result = sender.TickAgent(agent, 3, init3, sender, "1,0", 0, data);
		sender.LastTickedAction = 3;
		init3 = result != BehaveResult.Running;
		if (result == BehaveResult.Success)
		{
			Reset3(agent, sender, data);
			return BehaveResult.Success;
		}
		else if (result == BehaveResult.Failure)
		{
			Reset3(agent, sender, data);
			return BehaveResult.Failure;
		}
		return BehaveResult.Running;
	}

	/// <summary>
	/// Resets action 3 with the parameters of the third child, so the ResetAgent handler for ID 3
	/// is reached from both look-at steps.
	/// </summary>
	private void Reset3(IAgent agent, Tree sender, object data)
	{
		init3 = true;
		sender.ResetAgent(agent, 3, sender, "1,0", 0, data);
	}
//--TreeCall.Look at Target (ID:0-0-2) End




//--TreeCall.Start Dialog (ID:0-0-3) Start
	private bool init4 = true;

	/// <summary>
	/// Fourth child: action 2, passed the parameter string shown.
	/// </summary>
	private BehaveResult Tick4(IAgent agent, Tree sender, object data)
	{
		BehaveResult result = sender.TickAgent(agent, 2, init4, sender, "0,UP", 0, data);
		sender.LastTickedAction = 2;
		init4 = result != BehaveResult.Running;
		if (result == BehaveResult.Success)
		{
			Reset4(agent, sender, data);
			return BehaveResult.Success;
		}
		else if (result == BehaveResult.Failure)
		{
			Reset4(agent, sender, data);
			return BehaveResult.Failure;
		}
		return BehaveResult.Running;
	}

	/// <summary>
	/// Resets action 2 with the same parameter string as the tick.
	/// </summary>
	private void Reset4(IAgent agent, Tree sender, object data)
	{
		init4 = true;
		sender.ResetAgent(agent, 2, sender, "0,UP", 0, data);
	}
//--TreeCall.Start Dialog (ID:0-0-3) End




//--TreeCall.End Scene (ID:0-0-4) Start
	private bool init5 = true;

	/// <summary>
	/// Last child: action 6 with an empty parameter string. Its Success is what lets Tick0 reach
	/// index 5 and finish the sequence.
	/// </summary>
	private BehaveResult Tick5(IAgent agent, Tree sender, object data)
	{
		BehaveResult result = sender.TickAgent(agent, 6, init5, sender, "", 0, data);
		sender.LastTickedAction = 6;
		init5 = result != BehaveResult.Running;
		if (result == BehaveResult.Success)
		{
			Reset5(agent, sender, data);
			return BehaveResult.Success;
		}
		else if (result == BehaveResult.Failure)
		{
			Reset5(agent, sender, data);
			return BehaveResult.Failure;
		}
		return BehaveResult.Running;
	}

	/// <summary>
	/// Resets action 6. It runs on completion and again whenever Reset0 rewinds the sequence.
	/// </summary>
	private void Reset5(IAgent agent, Tree sender, object data)
	{
		init5 = true;
		sender.ResetAgent(agent, 6, sender, "", 0, data);
	}
//--TreeCall.End Scene (ID:0-0-4) End



}
