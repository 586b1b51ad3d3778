using System;
using Behave.Runtime;

public class BTRealTimeCinemasLibraryC0T13 : Tree
{
    private float lastTickTime;
    private int  lastTicked;
    private bool m_Init;
    TickForward AIFFollowSpline;
    TickForwardShort AIFSFollowSpline;
    TickForward ATFFollowSpline;
    TickForwardShort ATFSFollowSpline;
    TickForwardProperty ATFPFollowSpline;
    ResetForward ARFFollowSpline;
    ResetForwardShort ARFSFollowSpline;
    ResetForwardProperty ARFPFollowSpline;
    TickForward AIFStartDialog;
    TickForwardShort AIFSStartDialog;
    TickForward ATFStartDialog;
    TickForwardShort ATFSStartDialog;
    TickForwardProperty ATFPStartDialog;
    ResetForward ARFStartDialog;
    ResetForwardShort ARFSStartDialog;
    ResetForwardProperty ARFPStartDialog;
    TickForward AIFLookAtTarget;
    TickForwardShort AIFSLookAtTarget;
    TickForward ATFLookAtTarget;
    TickForwardShort ATFSLookAtTarget;
    TickForwardProperty ATFPLookAtTarget;
    ResetForward ARFLookAtTarget;
    ResetForwardShort ARFSLookAtTarget;
    ResetForwardProperty ARFPLookAtTarget;
    TickForward AIFEndScene;
    TickForwardShort AIFSEndScene;
    TickForward ATFEndScene;
    TickForwardShort ATFSEndScene;
    TickForwardProperty ATFPEndScene;
    ResetForward ARFEndScene;
    ResetForwardShort ARFSEndScene;
    ResetForwardProperty ARFPEndScene;
    TickForward AIFPlayAudio;
    TickForwardShort AIFSPlayAudio;
    TickForward ATFPlayAudio;
    TickForwardShort ATFSPlayAudio;
    TickForwardProperty ATFPPlayAudio;
    ResetForward ARFPlayAudio;
    ResetForwardShort ARFSPlayAudio;
    ResetForwardProperty ARFPPlayAudio;
    TickForward AIFTransitionCamera;
    TickForwardShort AIFSTransitionCamera;
    TickForward ATFTransitionCamera;
    TickForwardShort ATFSTransitionCamera;
    TickForwardProperty ATFPTransitionCamera;
    ResetForward ARFTransitionCamera;
    ResetForwardShort ARFSTransitionCamera;
    ResetForwardProperty ARFPTransitionCamera;

    internal BTRealTimeCinemasLibraryC0T13( IAgent agent, bool reflectAgent ) : base()
    {
        Resources.Log( "AngryAnt Behave version 1.3 loading FamineIntro..." );
        Init( agent );


        if( reflectAgent ) { ReflectForwards( agent ); }
    }
    
    internal BTRealTimeCinemasLibraryC0T13( IAgent agent ) : this( agent, true ) {}
    
    private int                               activeComponent   = -1;
    private int                               activeID          = -1;
    private BLRealTimeCinemasLibrary.ContextType activeContext     = BLRealTimeCinemasLibrary.ContextType.Unknown;
    private BLRealTimeCinemasLibrary.ActionType lastTickedAction    = BLRealTimeCinemasLibrary.ActionType.Unknown;
    private BLRealTimeCinemasLibrary.DecoratorType lastTickedDecorator = BLRealTimeCinemasLibrary.DecoratorType.Unknown;
    
    
    
    private bool               init1  = true;
    private bool               init2  = true;
    private bool               init3  = true;
    private bool               init4  = true;
    private bool               init5  = true;
    
    private bool               init6  = true;
    private bool               init7  = true;
    private bool               init8  = true;
    
    private bool               init9  = true;
    private bool               init10  = true;
    private bool               init11  = true;

    internal BTRealTimeCinemasLibraryC0T13() 
    {
        Resources.Log( "AngryAnt Behave version 1.3 loading FamineIntro..." );
    }
    

    
    public override int    ActiveContext   { get { return (int)activeContext; } }
    
    public override float  Frequency       { get { return 10f; } }
    
    public override int    ActiveID        { get { return activeID; } }
    public override int    LastTicked      { get { return lastTicked; } }
    
    public override int    LastTickedAction    { 
    	get { return (int)lastTickedAction; }  
    	set { lastTickedAction = (BLRealTimeCinemasLibrary.ActionType)value; lastTicked = (int)lastTickedAction; }
	}
	
	public override int    LastTickedDecorator { 
    	get { return (int)lastTickedDecorator; }  
    	set { lastTickedDecorator = (BLRealTimeCinemasLibrary.DecoratorType)value; lastTicked = (int)lastTickedDecorator; }
	}
	
    public override float  LastTickTime   { get { return lastTickTime; } }
    public override string Name           { get { return bl_name; } }
    
    private const string bl_name = "Cinematics.FamineIntro";
    public override string ToString() { return bl_name; }
    
    public override int      ActiveComponent   { get { return activeComponent; } }
    public override bool     TickInit          { get { return m_Init; } }
    public override bool     DebugAvailable    { get { return false; } }
    public override object   AssetData         { get { return null; } }
    public override object   ActiveAssetComponent    { get { return null; } }
    public override object   ActiveReferenceTree     { get { return null; } }
    
    
    
    public override BehaveResult Tick( IAgent agent, Tree sender, object data )
    {
        activeContext     = (BLRealTimeCinemasLibrary.ContextType)sender.ActiveContext;
        
        lastTickTime = Resources.Time;
        BehaveResult result = Tick0( agent, sender, data );
        
        if( result != BehaveResult.Running && sender == this ) { Reset( agent, sender, data ); }
        return result;
    }
    
    public override void Reset( IAgent agent, Tree sender, object data )
    {
        
        lastTickedAction  = BLRealTimeCinemasLibrary.ActionType.Unknown;
        lastTickedDecorator = BLRealTimeCinemasLibrary.DecoratorType.Unknown;
        activeContext     = BLRealTimeCinemasLibrary.ContextType.Unknown;
        Reset0( agent, sender, data );
    }
    
    public override BehaveResult TickAgent( IAgent agent, int id, bool init, Tree sender, string stringParameter, float floatParameter, object data )
    {
        activeID = id;
        m_Init   = init;
        
        BehaveResult result;
        switch( id )
        {
            case 1:
            if( init )
            {
                if( AIFFollowSpline != null )
                {
                    if( AIFFollowSpline( sender, stringParameter, floatParameter, agent, data ) == BehaveResult.Failure )
                    {
                        activeID = -1;
                        return BehaveResult.Failure;
                    }
                }
                else if( AIFSFollowSpline != null )
                {
                    if( AIFSFollowSpline( sender ) == BehaveResult.Failure )
                    {
                        activeID = -1;
                        return BehaveResult.Failure;
                    }
                }
            }
            if( ATFFollowSpline != null ) { result = ATFFollowSpline( sender, stringParameter, floatParameter, agent, data ); activeID = -1; return result; }
            if( ATFSFollowSpline != null ) { result = ATFSFollowSpline( sender ); activeID = -1; return result; }
            if( ATFPFollowSpline != null ) { result = ATFPFollowSpline(); activeID = -1; return result; }
            break;
            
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
            if( ATFStartDialog != null ) { result = ATFStartDialog( sender, stringParameter, floatParameter, agent, data ); activeID = -1; return result; }
            if( ATFSStartDialog != null ) { result = ATFSStartDialog( sender ); activeID = -1; return result; }
            if( ATFPStartDialog != null ) { result = ATFPStartDialog(); activeID = -1; return result; }
            break;
            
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
            if( ATFLookAtTarget != null ) { result = ATFLookAtTarget( sender, stringParameter, floatParameter, agent, data ); activeID = -1; return result; }
            if( ATFSLookAtTarget != null ) { result = ATFSLookAtTarget( sender ); activeID = -1; return result; }
            if( ATFPLookAtTarget != null ) { result = ATFPLookAtTarget(); activeID = -1; return result; }
            break;
            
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
            if( ATFEndScene != null ) { result = ATFEndScene( sender, stringParameter, floatParameter, agent, data ); activeID = -1; return result; }
            if( ATFSEndScene != null ) { result = ATFSEndScene( sender ); activeID = -1; return result; }
            if( ATFPEndScene != null ) { result = ATFPEndScene(); activeID = -1; return result; }
            break;
            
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
            if( ATFPlayAudio != null ) { result = ATFPlayAudio( sender, stringParameter, floatParameter, agent, data ); activeID = -1; return result; }
            if( ATFSPlayAudio != null ) { result = ATFSPlayAudio( sender ); activeID = -1; return result; }
            if( ATFPPlayAudio != null ) { result = ATFPPlayAudio(); activeID = -1; return result; }
            break;
            
            case 11:
            if( init )
            {
                if( AIFTransitionCamera != null )
                {
                    if( AIFTransitionCamera( sender, stringParameter, floatParameter, agent, data ) == BehaveResult.Failure )
                    {
                        activeID = -1;
                        return BehaveResult.Failure;
                    }
                }
                else if( AIFSTransitionCamera != null )
                {
                    if( AIFSTransitionCamera( sender ) == BehaveResult.Failure )
                    {
                        activeID = -1;
                        return BehaveResult.Failure;
                    }
                }
            }
            if( ATFTransitionCamera != null ) { result = ATFTransitionCamera( sender, stringParameter, floatParameter, agent, data ); activeID = -1; return result; }
            if( ATFSTransitionCamera != null ) { result = ATFSTransitionCamera( sender ); activeID = -1; return result; }
            if( ATFPTransitionCamera != null ) { result = ATFPTransitionCamera(); activeID = -1; return result; }
            break;
        }
        
        result = agent.Tick( sender, init );
        activeID = -1;
        return result;
    }
    
    public override void ResetAgent( IAgent agent, int id, Tree sender, string stringParameter, float floatParameter, object data )
    {
        activeID = id;
        
        switch( id )
        {
            case 1:
            if( ARFFollowSpline != null ) { ARFFollowSpline( sender, stringParameter, floatParameter, agent, data ); activeID = -1; return; }
            if( ARFSFollowSpline != null ) { ARFSFollowSpline( sender ); activeID = -1; return; }
            if( ARFPFollowSpline != null ) { ARFPFollowSpline( BehaveResult.Success ); activeID = -1; return; }
            break;
            
            case 2:
            if( ARFStartDialog != null ) { ARFStartDialog( sender, stringParameter, floatParameter, agent, data ); activeID = -1; return; }
            if( ARFSStartDialog != null ) { ARFSStartDialog( sender ); activeID = -1; return; }
            if( ARFPStartDialog != null ) { ARFPStartDialog( BehaveResult.Success ); activeID = -1; return; }
            break;
            
            case 3:
            if( ARFLookAtTarget != null ) { ARFLookAtTarget( sender, stringParameter, floatParameter, agent, data ); activeID = -1; return; }
            if( ARFSLookAtTarget != null ) { ARFSLookAtTarget( sender ); activeID = -1; return; }
            if( ARFPLookAtTarget != null ) { ARFPLookAtTarget( BehaveResult.Success ); activeID = -1; return; }
            break;
            
            case 6:
            if( ARFEndScene != null ) { ARFEndScene( sender, stringParameter, floatParameter, agent, data ); activeID = -1; return; }
            if( ARFSEndScene != null ) { ARFSEndScene( sender ); activeID = -1; return; }
            if( ARFPEndScene != null ) { ARFPEndScene( BehaveResult.Success ); activeID = -1; return; }
            break;
            
            case 9:
            if( ARFPlayAudio != null ) { ARFPlayAudio( sender, stringParameter, floatParameter, agent, data ); activeID = -1; return; }
            if( ARFSPlayAudio != null ) { ARFSPlayAudio( sender ); activeID = -1; return; }
            if( ARFPPlayAudio != null ) { ARFPPlayAudio( BehaveResult.Success ); activeID = -1; return; }
            break;
            
            case 11:
            if( ARFTransitionCamera != null ) { ARFTransitionCamera( sender, stringParameter, floatParameter, agent, data ); activeID = -1; return; }
            if( ARFSTransitionCamera != null ) { ARFSTransitionCamera( sender ); activeID = -1; return; }
            if( ARFPTransitionCamera != null ) { ARFPTransitionCamera( BehaveResult.Success ); activeID = -1; return; }
            break;
        }
        
        agent.Reset( sender );
        activeID = -1;
    }
    
    public override void SetInitForward( int id, TickForward init )
    {
        switch( id )
        {
            case 1: AIFFollowSpline = init; if( init != null ) AIFSFollowSpline = null; break;
            case 2: AIFStartDialog = init; if( init != null ) AIFSStartDialog = null; break;
            case 3: AIFLookAtTarget = init; if( init != null ) AIFSLookAtTarget = null; break;
            case 6: AIFEndScene = init; if( init != null ) AIFSEndScene = null; break;
            case 9: AIFPlayAudio = init; if( init != null ) AIFSPlayAudio = null; break;
            case 11: AIFTransitionCamera = init; if( init != null ) AIFSTransitionCamera = null; break;

            default:
            Resources.LogError( "Unable to register init forward for ID " + id + " - IsAction: " + BLRealTimeCinemasLibrary.IsAction( id ) + ", IsDecorator: " + BLRealTimeCinemasLibrary.IsDecorator( id ) + "." );
            break;
        }
    }
    
    public override void SetTickForward( int id, TickForward tick )
    {
        switch( id )
        {
            case 1: ATFFollowSpline = tick; if( tick != null ) ATFSFollowSpline = null; if( tick != null ) ATFPFollowSpline = null; break;
            case 2: ATFStartDialog = tick; if( tick != null ) ATFSStartDialog = null; if( tick != null ) ATFPStartDialog = null; break;
            case 3: ATFLookAtTarget = tick; if( tick != null ) ATFSLookAtTarget = null; if( tick != null ) ATFPLookAtTarget = null; break;
            case 6: ATFEndScene = tick; if( tick != null ) ATFSEndScene = null; if( tick != null ) ATFPEndScene = null; break;
            case 9: ATFPlayAudio = tick; if( tick != null ) ATFSPlayAudio = null; if( tick != null ) ATFPPlayAudio = null; break;
            case 11: ATFTransitionCamera = tick; if( tick != null ) ATFSTransitionCamera = null; if( tick != null ) ATFPTransitionCamera = null; break;

            default:
            Resources.LogError( "Unable to register tick forward for ID " + id + " - IsAction: " + BLRealTimeCinemasLibrary.IsAction( id ) + ", IsDecorator: " + BLRealTimeCinemasLibrary.IsDecorator( id ) + "." );
            break;
        }
    }
    
    public override void SetResetForward( int id, ResetForward reset )
    {
        switch( id )
        {
            case 1: ARFFollowSpline = reset; if( reset != null ) ARFSFollowSpline = null; if( reset != null ) ARFPFollowSpline = null; break;
            case 2: ARFStartDialog = reset; if( reset != null ) ARFSStartDialog = null; if( reset != null ) ARFPStartDialog = null; break;
            case 3: ARFLookAtTarget = reset; if( reset != null ) ARFSLookAtTarget = null; if( reset != null ) ARFPLookAtTarget = null; break;
            case 6: ARFEndScene = reset; if( reset != null ) ARFSEndScene = null; if( reset != null ) ARFPEndScene = null; break;
            case 9: ARFPlayAudio = reset; if( reset != null ) ARFSPlayAudio = null; if( reset != null ) ARFPPlayAudio = null; break;
            case 11: ARFTransitionCamera = reset; if( reset != null ) ARFSTransitionCamera = null; if( reset != null ) ARFPTransitionCamera = null; break;

            default:
            Resources.LogError( "Unable to register reset forward for ID " + id + " - IsAction: " + BLRealTimeCinemasLibrary.IsAction( id ) + ", IsDecorator: " + BLRealTimeCinemasLibrary.IsDecorator( id ) + "." );
            break;
        }
    }
    
    public override void SetInitForward( int id, TickForwardShort init )
    {
        switch( id )
        {
            case 1: AIFSFollowSpline = init; if( init != null ) AIFFollowSpline = null; break;
            case 2: AIFSStartDialog = init; if( init != null ) AIFStartDialog = null; break;
            case 3: AIFSLookAtTarget = init; if( init != null ) AIFLookAtTarget = null; break;
            case 6: AIFSEndScene = init; if( init != null ) AIFEndScene = null; break;
            case 9: AIFSPlayAudio = init; if( init != null ) AIFPlayAudio = null; break;
            case 11: AIFSTransitionCamera = init; if( init != null ) AIFTransitionCamera = null; break;

            default:
            Resources.LogError( "Unable to register init forward for ID " + id + " - IsAction: " + BLRealTimeCinemasLibrary.IsAction( id ) + ", IsDecorator: " + BLRealTimeCinemasLibrary.IsDecorator( id ) + "." );
            break;
        }
    }
    
    public override void SetTickForward( int id, TickForwardShort tick )
    {
        switch( id )
        {
            case 1: ATFSFollowSpline = tick; if( tick != null ) ATFFollowSpline = null; if( tick != null ) ATFPFollowSpline = null; break;
            case 2: ATFSStartDialog = tick; if( tick != null ) ATFStartDialog = null; if( tick != null ) ATFPStartDialog = null; break;
            case 3: ATFSLookAtTarget = tick; if( tick != null ) ATFLookAtTarget = null; if( tick != null ) ATFPLookAtTarget = null; break;
            case 6: ATFSEndScene = tick; if( tick != null ) ATFEndScene = null; if( tick != null ) ATFPEndScene = null; break;
            case 9: ATFSPlayAudio = tick; if( tick != null ) ATFPlayAudio = null; if( tick != null ) ATFPPlayAudio = null; break;
            case 11: ATFSTransitionCamera = tick; if( tick != null ) ATFTransitionCamera = null; if( tick != null ) ATFPTransitionCamera = null; break;

            default:
            Resources.LogError( "Unable to register tick forward for ID " + id + " - IsAction: " + BLRealTimeCinemasLibrary.IsAction( id ) + ", IsDecorator: " + BLRealTimeCinemasLibrary.IsDecorator( id ) + "." );
            break;
        }
    }
    
    public override void SetResetForward( int id, ResetForwardShort reset )
    {
        switch( id )
        {
            case 1: ARFSFollowSpline = reset; if( reset != null ) ARFFollowSpline = null; if( reset != null ) ARFPFollowSpline = null; break;
            case 2: ARFSStartDialog = reset; if( reset != null ) ARFStartDialog = null; if( reset != null ) ARFPStartDialog = null; break;
            case 3: ARFSLookAtTarget = reset; if( reset != null ) ARFLookAtTarget = null; if( reset != null ) ARFPLookAtTarget = null; break;
            case 6: ARFSEndScene = reset; if( reset != null ) ARFEndScene = null; if( reset != null ) ARFPEndScene = null; break;
            case 9: ARFSPlayAudio = reset; if( reset != null ) ARFPlayAudio = null; if( reset != null ) ARFPPlayAudio = null; break;
            case 11: ARFSTransitionCamera = reset; if( reset != null ) ARFTransitionCamera = null; if( reset != null ) ARFPTransitionCamera = null; break;

            default:
            Resources.LogError( "Unable to register reset forward for ID " + id + " - IsAction: " + BLRealTimeCinemasLibrary.IsAction( id ) + ", IsDecorator: " + BLRealTimeCinemasLibrary.IsDecorator( id ) + "." );
            break;
        }
    }
    
    public override void SetTickForward( int id, TickForwardProperty tick )
    {
        switch( id )
        {
            case 1: ATFPFollowSpline = tick; if( tick != null ) ATFFollowSpline = null; if( tick != null ) ATFSFollowSpline = null; break;
            case 2: ATFPStartDialog = tick; if( tick != null ) ATFStartDialog = null; if( tick != null ) ATFSStartDialog = null; break;
            case 3: ATFPLookAtTarget = tick; if( tick != null ) ATFLookAtTarget = null; if( tick != null ) ATFSLookAtTarget = null; break;
            case 6: ATFPEndScene = tick; if( tick != null ) ATFEndScene = null; if( tick != null ) ATFSEndScene = null; break;
            case 9: ATFPPlayAudio = tick; if( tick != null ) ATFPlayAudio = null; if( tick != null ) ATFSPlayAudio = null; break;
            case 11: ATFPTransitionCamera = tick; if( tick != null ) ATFTransitionCamera = null; if( tick != null ) ATFSTransitionCamera = null; break;

            default:
            Resources.LogError( "Unable to register tick forward for ID " + id + " - IsAction: " + BLRealTimeCinemasLibrary.IsAction( id ) + ", IsDecorator: " + BLRealTimeCinemasLibrary.IsDecorator( id ) + "." );
            break;
        }
    }
    
    public override void SetResetForward( int id, ResetForwardProperty reset )
    {
        switch( id )
        {
            case 1: ARFPFollowSpline = reset; if( reset != null ) ARFFollowSpline = null; if( reset != null ) ARFSFollowSpline = null; break;
            case 2: ARFPStartDialog = reset; if( reset != null ) ARFStartDialog = null; if( reset != null ) ARFSStartDialog = null; break;
            case 3: ARFPLookAtTarget = reset; if( reset != null ) ARFLookAtTarget = null; if( reset != null ) ARFSLookAtTarget = null; break;
            case 6: ARFPEndScene = reset; if( reset != null ) ARFEndScene = null; if( reset != null ) ARFSEndScene = null; break;
            case 9: ARFPPlayAudio = reset; if( reset != null ) ARFPlayAudio = null; if( reset != null ) ARFSPlayAudio = null; break;
            case 11: ARFPTransitionCamera = reset; if( reset != null ) ARFTransitionCamera = null; if( reset != null ) ARFSTransitionCamera = null; break;

            default:
            Resources.LogError( "Unable to register reset forward for ID " + id + " - IsAction: " + BLRealTimeCinemasLibrary.IsAction( id ) + ", IsDecorator: " + BLRealTimeCinemasLibrary.IsDecorator( id ) + "." );
            break;
        }
    }
    
    public override void ReflectForwards( object target )
    {
        if( target != null )
        {
            Type type = target.GetType();
            System.Reflection.MethodInfo initMethod;
            System.Reflection.MethodInfo tickMethod;
            System.Reflection.MethodInfo resetMethod;
            System.Reflection.PropertyInfo callProperty;
            bool isFastForwardCaller = false;
            bool isFastForwardShortCaller = false;
            bool isFastResetCaller = false;
            bool isFastTickProperty = false;
            bool isFastResetProperty = false;
            const System.Reflection.BindingFlags flags = System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.InvokeMethod;

            
            initMethod = type.GetMethod( "InitFollowSplineAction", flags, null, new Type[] { typeof(Tree), typeof(string), typeof(float), typeof(IAgent), typeof(object) }, null );
            if( initMethod != null && initMethod.ReturnType != typeof(BehaveResult) ) { initMethod = null; }
            
            tickMethod = type.GetMethod( "TickFollowSplineAction", flags, null, new Type[] { typeof(Tree), typeof(string), typeof(float), typeof(IAgent), typeof(object) }, null );
            if( tickMethod == null || tickMethod.ReturnType != typeof(BehaveResult) ) { tickMethod = null; }

            resetMethod = type.GetMethod( "ResetFollowSplineAction", flags, null, new Type[] { typeof(Tree), typeof(string), typeof(float), typeof(IAgent), typeof(object) }, null );
            if( resetMethod == null || resetMethod.ReturnType != typeof(void) ) { resetMethod = null; }
            
            if( initMethod == null ) 
            { 
                initMethod = type.GetMethod( "InitFollowSplineAction", flags, null, new Type[] { typeof(Tree) }, null );
                if( initMethod == null || initMethod.ReturnType != typeof(BehaveResult) ) { initMethod = null; }
                else { isFastForwardCaller = true; }
            }
            
            if( tickMethod == null ) 
            { 
                tickMethod = type.GetMethod( "TickFollowSplineAction", flags, null, new Type[] { typeof(Tree) }, null );
                if( tickMethod == null || tickMethod.ReturnType != typeof(BehaveResult) ) { tickMethod = null; }
                else { isFastForwardShortCaller = true; }
            }
            
            if( resetMethod == null ) 
            { 
                resetMethod = type.GetMethod( "ResetFollowSplineAction", flags, null, new Type[] { typeof(Tree) }, null );
                if( resetMethod == null || resetMethod.ReturnType != typeof(void) ) { resetMethod = null; }
                else { isFastResetCaller = true; }
            }

            callProperty = type.GetProperty( "FollowSplineAction", flags, null, typeof(BehaveResult), new Type[] {}, null );
            if( callProperty != null )
            {
                if( tickMethod == null )
                {
                    tickMethod   = callProperty.GetGetMethod();
                    isFastTickProperty = true;
                }
                
                if( resetMethod == null )
                {
                    resetMethod   = callProperty.GetSetMethod();
                    isFastResetProperty = true;
                }
            }
        
            if( initMethod != null )  
            {
                 if( isFastForwardCaller ) { SetInitForward( 1, (TickForwardShort)Delegate.CreateDelegate( typeof(TickForwardShort), target, initMethod ) ); } 
                 else { SetInitForward( 1, (TickForward)Delegate.CreateDelegate( typeof(TickForward), target, initMethod ) ); } 
            }
        
            if( tickMethod != null )  
            {
                 if( isFastTickProperty ) { SetTickForward( 1, (TickForwardProperty)Delegate.CreateDelegate( typeof(TickForwardProperty), target, tickMethod ) ); } 
                 else if( isFastForwardShortCaller ) { SetTickForward( 1, (TickForwardShort)Delegate.CreateDelegate( typeof(TickForwardShort), target, tickMethod ) ); } 
                 else { SetTickForward( 1, (TickForward)Delegate.CreateDelegate( typeof(TickForward), target, tickMethod ) ); } 
            }
        
            if( resetMethod != null )  
            {
                 if( isFastResetProperty ) { SetResetForward( 1, (ResetForwardProperty)Delegate.CreateDelegate( typeof(ResetForwardProperty), target, resetMethod ) ); } 
                 else if( isFastResetCaller ) { SetResetForward( 1, (ResetForwardShort)Delegate.CreateDelegate( typeof(ResetForwardShort), target, resetMethod ) ); } 
                 else { SetResetForward( 1, (ResetForward)Delegate.CreateDelegate( typeof(ResetForward), target, resetMethod ) ); } 
            }
        
            isFastForwardCaller = false;
            isFastForwardShortCaller = false;
            isFastResetCaller = false;
            isFastTickProperty = false;
            isFastResetProperty = false;
            
            
            
            initMethod = type.GetMethod( "InitStartDialogAction", flags, null, new Type[] { typeof(Tree), typeof(string), typeof(float), typeof(IAgent), typeof(object) }, null );
            if( initMethod != null && initMethod.ReturnType != typeof(BehaveResult) ) { initMethod = null; }
            
            tickMethod = type.GetMethod( "TickStartDialogAction", flags, null, new Type[] { typeof(Tree), typeof(string), typeof(float), typeof(IAgent), typeof(object) }, null );
            if( tickMethod == null || tickMethod.ReturnType != typeof(BehaveResult) ) { tickMethod = null; }

            resetMethod = type.GetMethod( "ResetStartDialogAction", flags, null, new Type[] { typeof(Tree), typeof(string), typeof(float), typeof(IAgent), typeof(object) }, null );
            if( resetMethod == null || resetMethod.ReturnType != typeof(void) ) { resetMethod = null; }
            
            if( initMethod == null ) 
            { 
                initMethod = type.GetMethod( "InitStartDialogAction", flags, null, new Type[] { typeof(Tree) }, null );
                if( initMethod == null || initMethod.ReturnType != typeof(BehaveResult) ) { initMethod = null; }
                else { isFastForwardCaller = true; }
            }
            
            if( tickMethod == null ) 
            { 
                tickMethod = type.GetMethod( "TickStartDialogAction", flags, null, new Type[] { typeof(Tree) }, null );
                if( tickMethod == null || tickMethod.ReturnType != typeof(BehaveResult) ) { tickMethod = null; }
                else { isFastForwardShortCaller = true; }
            }
            
            if( resetMethod == null ) 
            { 
                resetMethod = type.GetMethod( "ResetStartDialogAction", flags, null, new Type[] { typeof(Tree) }, null );
                if( resetMethod == null || resetMethod.ReturnType != typeof(void) ) { resetMethod = null; }
                else { isFastResetCaller = true; }
            }

            callProperty = type.GetProperty( "StartDialogAction", flags, null, typeof(BehaveResult), new Type[] {}, null );
            if( callProperty != null )
            {
                if( tickMethod == null )
                {
                    tickMethod   = callProperty.GetGetMethod();
                    isFastTickProperty = true;
                }
                
                if( resetMethod == null )
                {
                    resetMethod   = callProperty.GetSetMethod();
                    isFastResetProperty = true;
                }
            }
        
            if( initMethod != null )  
            {
                 if( isFastForwardCaller ) { SetInitForward( 2, (TickForwardShort)Delegate.CreateDelegate( typeof(TickForwardShort), target, initMethod ) ); } 
                 else { SetInitForward( 2, (TickForward)Delegate.CreateDelegate( typeof(TickForward), target, initMethod ) ); } 
            }
        
            if( tickMethod != null )  
            {
                 if( isFastTickProperty ) { SetTickForward( 2, (TickForwardProperty)Delegate.CreateDelegate( typeof(TickForwardProperty), target, tickMethod ) ); } 
                 else if( isFastForwardShortCaller ) { SetTickForward( 2, (TickForwardShort)Delegate.CreateDelegate( typeof(TickForwardShort), target, tickMethod ) ); } 
                 else { SetTickForward( 2, (TickForward)Delegate.CreateDelegate( typeof(TickForward), target, tickMethod ) ); } 
            }
        
            if( resetMethod != null )  
            {
                 if( isFastResetProperty ) { SetResetForward( 2, (ResetForwardProperty)Delegate.CreateDelegate( typeof(ResetForwardProperty), target, resetMethod ) ); } 
                 else if( isFastResetCaller ) { SetResetForward( 2, (ResetForwardShort)Delegate.CreateDelegate( typeof(ResetForwardShort), target, resetMethod ) ); } 
                 else { SetResetForward( 2, (ResetForward)Delegate.CreateDelegate( typeof(ResetForward), target, resetMethod ) ); } 
            }
        
            isFastForwardCaller = false;
            isFastForwardShortCaller = false;
            isFastResetCaller = false;
            isFastTickProperty = false;
            isFastResetProperty = false;
            
            
            
            initMethod = type.GetMethod( "InitLookAtTargetAction", flags, null, new Type[] { typeof(Tree), typeof(string), typeof(float), typeof(IAgent), typeof(object) }, null );
            if( initMethod != null && initMethod.ReturnType != typeof(BehaveResult) ) { initMethod = null; }
            
            tickMethod = type.GetMethod( "TickLookAtTargetAction", flags, null, new Type[] { typeof(Tree), typeof(string), typeof(float), typeof(IAgent), typeof(object) }, null );
            if( tickMethod == null || tickMethod.ReturnType != typeof(BehaveResult) ) { tickMethod = null; }

            resetMethod = type.GetMethod( "ResetLookAtTargetAction", flags, null, new Type[] { typeof(Tree), typeof(string), typeof(float), typeof(IAgent), typeof(object) }, null );
            if( resetMethod == null || resetMethod.ReturnType != typeof(void) ) { resetMethod = null; }
            
            if( initMethod == null ) 
            { 
                initMethod = type.GetMethod( "InitLookAtTargetAction", flags, null, new Type[] { typeof(Tree) }, null );
                if( initMethod == null || initMethod.ReturnType != typeof(BehaveResult) ) { initMethod = null; }
                else { isFastForwardCaller = true; }
            }
            
            if( tickMethod == null ) 
            { 
                tickMethod = type.GetMethod( "TickLookAtTargetAction", flags, null, new Type[] { typeof(Tree) }, null );
                if( tickMethod == null || tickMethod.ReturnType != typeof(BehaveResult) ) { tickMethod = null; }
                else { isFastForwardShortCaller = true; }
            }
            
            if( resetMethod == null ) 
            { 
                resetMethod = type.GetMethod( "ResetLookAtTargetAction", flags, null, new Type[] { typeof(Tree) }, null );
                if( resetMethod == null || resetMethod.ReturnType != typeof(void) ) { resetMethod = null; }
                else { isFastResetCaller = true; }
            }

            callProperty = type.GetProperty( "LookAtTargetAction", flags, null, typeof(BehaveResult), new Type[] {}, null );
            if( callProperty != null )
            {
                if( tickMethod == null )
                {
                    tickMethod   = callProperty.GetGetMethod();
                    isFastTickProperty = true;
                }
                
                if( resetMethod == null )
                {
                    resetMethod   = callProperty.GetSetMethod();
                    isFastResetProperty = true;
                }
            }
        
            if( initMethod != null )  
            {
                 if( isFastForwardCaller ) { SetInitForward( 3, (TickForwardShort)Delegate.CreateDelegate( typeof(TickForwardShort), target, initMethod ) ); } 
                 else { SetInitForward( 3, (TickForward)Delegate.CreateDelegate( typeof(TickForward), target, initMethod ) ); } 
            }
        
            if( tickMethod != null )  
            {
                 if( isFastTickProperty ) { SetTickForward( 3, (TickForwardProperty)Delegate.CreateDelegate( typeof(TickForwardProperty), target, tickMethod ) ); } 
                 else if( isFastForwardShortCaller ) { SetTickForward( 3, (TickForwardShort)Delegate.CreateDelegate( typeof(TickForwardShort), target, tickMethod ) ); } 
                 else { SetTickForward( 3, (TickForward)Delegate.CreateDelegate( typeof(TickForward), target, tickMethod ) ); } 
            }
        
            if( resetMethod != null )  
            {
                 if( isFastResetProperty ) { SetResetForward( 3, (ResetForwardProperty)Delegate.CreateDelegate( typeof(ResetForwardProperty), target, resetMethod ) ); } 
                 else if( isFastResetCaller ) { SetResetForward( 3, (ResetForwardShort)Delegate.CreateDelegate( typeof(ResetForwardShort), target, resetMethod ) ); } 
                 else { SetResetForward( 3, (ResetForward)Delegate.CreateDelegate( typeof(ResetForward), target, resetMethod ) ); } 
            }
        
            isFastForwardCaller = false;
            isFastForwardShortCaller = false;
            isFastResetCaller = false;
            isFastTickProperty = false;
            isFastResetProperty = false;
            
            
            
            initMethod = type.GetMethod( "InitEndSceneAction", flags, null, new Type[] { typeof(Tree), typeof(string), typeof(float), typeof(IAgent), typeof(object) }, null );
            if( initMethod != null && initMethod.ReturnType != typeof(BehaveResult) ) { initMethod = null; }
            
            tickMethod = type.GetMethod( "TickEndSceneAction", flags, null, new Type[] { typeof(Tree), typeof(string), typeof(float), typeof(IAgent), typeof(object) }, null );
            if( tickMethod == null || tickMethod.ReturnType != typeof(BehaveResult) ) { tickMethod = null; }

            resetMethod = type.GetMethod( "ResetEndSceneAction", flags, null, new Type[] { typeof(Tree), typeof(string), typeof(float), typeof(IAgent), typeof(object) }, null );
            if( resetMethod == null || resetMethod.ReturnType != typeof(void) ) { resetMethod = null; }
            
            if( initMethod == null ) 
            { 
                initMethod = type.GetMethod( "InitEndSceneAction", flags, null, new Type[] { typeof(Tree) }, null );
                if( initMethod == null || initMethod.ReturnType != typeof(BehaveResult) ) { initMethod = null; }
                else { isFastForwardCaller = true; }
            }
            
            if( tickMethod == null ) 
            { 
                tickMethod = type.GetMethod( "TickEndSceneAction", flags, null, new Type[] { typeof(Tree) }, null );
                if( tickMethod == null || tickMethod.ReturnType != typeof(BehaveResult) ) { tickMethod = null; }
                else { isFastForwardShortCaller = true; }
            }
            
            if( resetMethod == null ) 
            { 
                resetMethod = type.GetMethod( "ResetEndSceneAction", flags, null, new Type[] { typeof(Tree) }, null );
                if( resetMethod == null || resetMethod.ReturnType != typeof(void) ) { resetMethod = null; }
                else { isFastResetCaller = true; }
            }

            callProperty = type.GetProperty( "EndSceneAction", flags, null, typeof(BehaveResult), new Type[] {}, null );
            if( callProperty != null )
            {
                if( tickMethod == null )
                {
                    tickMethod   = callProperty.GetGetMethod();
                    isFastTickProperty = true;
                }
                
                if( resetMethod == null )
                {
                    resetMethod   = callProperty.GetSetMethod();
                    isFastResetProperty = true;
                }
            }
        
            if( initMethod != null )  
            {
                 if( isFastForwardCaller ) { SetInitForward( 6, (TickForwardShort)Delegate.CreateDelegate( typeof(TickForwardShort), target, initMethod ) ); } 
                 else { SetInitForward( 6, (TickForward)Delegate.CreateDelegate( typeof(TickForward), target, initMethod ) ); } 
            }
        
            if( tickMethod != null )  
            {
                 if( isFastTickProperty ) { SetTickForward( 6, (TickForwardProperty)Delegate.CreateDelegate( typeof(TickForwardProperty), target, tickMethod ) ); } 
                 else if( isFastForwardShortCaller ) { SetTickForward( 6, (TickForwardShort)Delegate.CreateDelegate( typeof(TickForwardShort), target, tickMethod ) ); } 
                 else { SetTickForward( 6, (TickForward)Delegate.CreateDelegate( typeof(TickForward), target, tickMethod ) ); } 
            }
        
            if( resetMethod != null )  
            {
                 if( isFastResetProperty ) { SetResetForward( 6, (ResetForwardProperty)Delegate.CreateDelegate( typeof(ResetForwardProperty), target, resetMethod ) ); } 
                 else if( isFastResetCaller ) { SetResetForward( 6, (ResetForwardShort)Delegate.CreateDelegate( typeof(ResetForwardShort), target, resetMethod ) ); } 
                 else { SetResetForward( 6, (ResetForward)Delegate.CreateDelegate( typeof(ResetForward), target, resetMethod ) ); } 
            }
        
            isFastForwardCaller = false;
            isFastForwardShortCaller = false;
            isFastResetCaller = false;
            isFastTickProperty = false;
            isFastResetProperty = false;
            
            
            
            initMethod = type.GetMethod( "InitPlayAudioAction", flags, null, new Type[] { typeof(Tree), typeof(string), typeof(float), typeof(IAgent), typeof(object) }, null );
            if( initMethod != null && initMethod.ReturnType != typeof(BehaveResult) ) { initMethod = null; }
            
            tickMethod = type.GetMethod( "TickPlayAudioAction", flags, null, new Type[] { typeof(Tree), typeof(string), typeof(float), typeof(IAgent), typeof(object) }, null );
            if( tickMethod == null || tickMethod.ReturnType != typeof(BehaveResult) ) { tickMethod = null; }

            resetMethod = type.GetMethod( "ResetPlayAudioAction", flags, null, new Type[] { typeof(Tree), typeof(string), typeof(float), typeof(IAgent), typeof(object) }, null );
            if( resetMethod == null || resetMethod.ReturnType != typeof(void) ) { resetMethod = null; }
            
            if( initMethod == null ) 
            { 
                initMethod = type.GetMethod( "InitPlayAudioAction", flags, null, new Type[] { typeof(Tree) }, null );
                if( initMethod == null || initMethod.ReturnType != typeof(BehaveResult) ) { initMethod = null; }
                else { isFastForwardCaller = true; }
            }
            
            if( tickMethod == null ) 
            { 
                tickMethod = type.GetMethod( "TickPlayAudioAction", flags, null, new Type[] { typeof(Tree) }, null );
                if( tickMethod == null || tickMethod.ReturnType != typeof(BehaveResult) ) { tickMethod = null; }
                else { isFastForwardShortCaller = true; }
            }
            
            if( resetMethod == null ) 
            { 
                resetMethod = type.GetMethod( "ResetPlayAudioAction", flags, null, new Type[] { typeof(Tree) }, null );
                if( resetMethod == null || resetMethod.ReturnType != typeof(void) ) { resetMethod = null; }
                else { isFastResetCaller = true; }
            }

            callProperty = type.GetProperty( "PlayAudioAction", flags, null, typeof(BehaveResult), new Type[] {}, null );
            if( callProperty != null )
            {
                if( tickMethod == null )
                {
                    tickMethod   = callProperty.GetGetMethod();
                    isFastTickProperty = true;
                }
                
                if( resetMethod == null )
                {
                    resetMethod   = callProperty.GetSetMethod();
                    isFastResetProperty = true;
                }
            }
        
            if( initMethod != null )  
            {
                 if( isFastForwardCaller ) { SetInitForward( 9, (TickForwardShort)Delegate.CreateDelegate( typeof(TickForwardShort), target, initMethod ) ); } 
                 else { SetInitForward( 9, (TickForward)Delegate.CreateDelegate( typeof(TickForward), target, initMethod ) ); } 
            }
        
            if( tickMethod != null )  
            {
                 if( isFastTickProperty ) { SetTickForward( 9, (TickForwardProperty)Delegate.CreateDelegate( typeof(TickForwardProperty), target, tickMethod ) ); } 
                 else if( isFastForwardShortCaller ) { SetTickForward( 9, (TickForwardShort)Delegate.CreateDelegate( typeof(TickForwardShort), target, tickMethod ) ); } 
                 else { SetTickForward( 9, (TickForward)Delegate.CreateDelegate( typeof(TickForward), target, tickMethod ) ); } 
            }
        
            if( resetMethod != null )  
            {
                 if( isFastResetProperty ) { SetResetForward( 9, (ResetForwardProperty)Delegate.CreateDelegate( typeof(ResetForwardProperty), target, resetMethod ) ); } 
                 else if( isFastResetCaller ) { SetResetForward( 9, (ResetForwardShort)Delegate.CreateDelegate( typeof(ResetForwardShort), target, resetMethod ) ); } 
                 else { SetResetForward( 9, (ResetForward)Delegate.CreateDelegate( typeof(ResetForward), target, resetMethod ) ); } 
            }
        
            isFastForwardCaller = false;
            isFastForwardShortCaller = false;
            isFastResetCaller = false;
            isFastTickProperty = false;
            isFastResetProperty = false;
            
            
            
            initMethod = type.GetMethod( "InitTransitionCameraAction", flags, null, new Type[] { typeof(Tree), typeof(string), typeof(float), typeof(IAgent), typeof(object) }, null );
            if( initMethod != null && initMethod.ReturnType != typeof(BehaveResult) ) { initMethod = null; }
            
            tickMethod = type.GetMethod( "TickTransitionCameraAction", flags, null, new Type[] { typeof(Tree), typeof(string), typeof(float), typeof(IAgent), typeof(object) }, null );
            if( tickMethod == null || tickMethod.ReturnType != typeof(BehaveResult) ) { tickMethod = null; }

            resetMethod = type.GetMethod( "ResetTransitionCameraAction", flags, null, new Type[] { typeof(Tree), typeof(string), typeof(float), typeof(IAgent), typeof(object) }, null );
            if( resetMethod == null || resetMethod.ReturnType != typeof(void) ) { resetMethod = null; }
            
            if( initMethod == null ) 
            { 
                initMethod = type.GetMethod( "InitTransitionCameraAction", flags, null, new Type[] { typeof(Tree) }, null );
                if( initMethod == null || initMethod.ReturnType != typeof(BehaveResult) ) { initMethod = null; }
                else { isFastForwardCaller = true; }
            }
            
            if( tickMethod == null ) 
            { 
                tickMethod = type.GetMethod( "TickTransitionCameraAction", flags, null, new Type[] { typeof(Tree) }, null );
                if( tickMethod == null || tickMethod.ReturnType != typeof(BehaveResult) ) { tickMethod = null; }
                else { isFastForwardShortCaller = true; }
            }
            
            if( resetMethod == null ) 
            { 
                resetMethod = type.GetMethod( "ResetTransitionCameraAction", flags, null, new Type[] { typeof(Tree) }, null );
                if( resetMethod == null || resetMethod.ReturnType != typeof(void) ) { resetMethod = null; }
                else { isFastResetCaller = true; }
            }

            callProperty = type.GetProperty( "TransitionCameraAction", flags, null, typeof(BehaveResult), new Type[] {}, null );
            if( callProperty != null )
            {
                if( tickMethod == null )
                {
                    tickMethod   = callProperty.GetGetMethod();
                    isFastTickProperty = true;
                }
                
                if( resetMethod == null )
                {
                    resetMethod   = callProperty.GetSetMethod();
                    isFastResetProperty = true;
                }
            }
        
            if( initMethod != null )  
            {
                 if( isFastForwardCaller ) { SetInitForward( 11, (TickForwardShort)Delegate.CreateDelegate( typeof(TickForwardShort), target, initMethod ) ); } 
                 else { SetInitForward( 11, (TickForward)Delegate.CreateDelegate( typeof(TickForward), target, initMethod ) ); } 
            }
        
            if( tickMethod != null )  
            {
                 if( isFastTickProperty ) { SetTickForward( 11, (TickForwardProperty)Delegate.CreateDelegate( typeof(TickForwardProperty), target, tickMethod ) ); } 
                 else if( isFastForwardShortCaller ) { SetTickForward( 11, (TickForwardShort)Delegate.CreateDelegate( typeof(TickForwardShort), target, tickMethod ) ); } 
                 else { SetTickForward( 11, (TickForward)Delegate.CreateDelegate( typeof(TickForward), target, tickMethod ) ); } 
            }
        
            if( resetMethod != null )  
            {
                 if( isFastResetProperty ) { SetResetForward( 11, (ResetForwardProperty)Delegate.CreateDelegate( typeof(ResetForwardProperty), target, resetMethod ) ); } 
                 else if( isFastResetCaller ) { SetResetForward( 11, (ResetForwardShort)Delegate.CreateDelegate( typeof(ResetForwardShort), target, resetMethod ) ); } 
                 else { SetResetForward( 11, (ResetForward)Delegate.CreateDelegate( typeof(ResetForward), target, resetMethod ) ); } 
            }
        }
    }
    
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
        AIFTransitionCamera = null;
        AIFSTransitionCamera = null;
        ATFTransitionCamera = null;
        ATFSTransitionCamera = null;
        ATFPTransitionCamera = null;
        ARFTransitionCamera = null;
        ARFSTransitionCamera = null;
        ARFPTransitionCamera = null;
    }
    
    private int idx0;
        
    private BehaveResult Tick0( IAgent agent, Tree sender, object data )
    {
        BehaveResult result;
        switch( idx0 )
        {
        case 0: result = Tick11( agent, sender, data ); break;
        case 1: result = Tick1( agent, sender, data ); break;
        case 2: result = Tick9( agent, sender, data ); break;
        case 3: result = Tick7( agent, sender, data ); break;
        case 4: result = Tick2( agent, sender, data ); break;
        case 5: result = Tick10( agent, sender, data ); break;
        case 6: result = Tick8( agent, sender, data ); break;
        case 7: result = Tick3( agent, sender, data ); break;
        case 8: result = Tick4( agent, sender, data ); break;
        case 9: result = Tick6( agent, sender, data ); break;
        case 10: result = Tick5( agent, sender, data ); break;

        default:
        Reset0( agent, sender, data );
        return BehaveResult.Success;
        }
        
        switch( result )
        {
        case BehaveResult.Success:
            idx0 += 1;
            if( idx0 >= 11 ) { Reset0( agent, sender, data ); return BehaveResult.Success; }
            else { return BehaveResult.Running; }
            
        case BehaveResult.Failure: Reset0( agent, sender, data ); return BehaveResult.Failure;
        default: return BehaveResult.Running;
        }
    }
    
    private void Reset0( IAgent agent, Tree sender, object data )
    {
        idx0 = 0;
        
        Reset11( agent, sender, data );
        Reset1( agent, sender, data );
        Reset9( agent, sender, data );
        Reset7( agent, sender, data );
        Reset2( agent, sender, data );
        Reset10( agent, sender, data );
        Reset8( agent, sender, data );
        Reset3( agent, sender, data );
        Reset4( agent, sender, data );
        Reset6( agent, sender, data );
        Reset5( agent, sender, data );
    }

    private BehaveResult Tick1( IAgent agent, Tree sender, object data )
    {
        BehaveResult result = sender.TickAgent( agent, 1, init1, sender, "0,0", 1f, data );sender.LastTickedAction = 1; 
        init1 = ( result != BehaveResult.Running );
        
        
        if( result == BehaveResult.Success ) { Reset1( agent, sender, data ); return BehaveResult.Success; }
        if( result == BehaveResult.Failure ) { Reset1( agent, sender, data ); return BehaveResult.Failure; }
        return BehaveResult.Running;
    }
    
    private void Reset1( IAgent agent, Tree sender, object data )
    {
        init1 = true;
        
        
        sender.ResetAgent( agent, 1, sender, "0,0", 1.0f, data );
    }

    private BehaveResult Tick2( IAgent agent, Tree sender, object data )
    {
        BehaveResult result = sender.TickAgent( agent, 2, init2, sender, "0,UP", 0f, data );sender.LastTickedAction = 2; 
        init2 = ( result != BehaveResult.Running );
        
        
        if( result == BehaveResult.Success ) { Reset2( agent, sender, data ); return BehaveResult.Success; }
        if( result == BehaveResult.Failure ) { Reset2( agent, sender, data ); return BehaveResult.Failure; }
        return BehaveResult.Running;
    }
    
    private void Reset2( IAgent agent, Tree sender, object data )
    {
        init2 = true;
        
        
        sender.ResetAgent( agent, 2, sender, "0,UP", 0f, data );
    }

    private BehaveResult Tick3( IAgent agent, Tree sender, object data )
    {
        BehaveResult result = sender.TickAgent( agent, 1, init3, sender, "1,1", 1f, data );sender.LastTickedAction = 1; 
        init3 = ( result != BehaveResult.Running );
        
        
        if( result == BehaveResult.Success ) { Reset3( agent, sender, data ); return BehaveResult.Success; }
        if( result == BehaveResult.Failure ) { Reset3( agent, sender, data ); return BehaveResult.Failure; }
        return BehaveResult.Running;
    }
    
    private void Reset3( IAgent agent, Tree sender, object data )
    {
        init3 = true;
        
        
        sender.ResetAgent( agent, 1, sender, "1,1", 1.0f, data );
    }

    private BehaveResult Tick4( IAgent agent, Tree sender, object data )
    {
        BehaveResult result = sender.TickAgent( agent, 2, init4, sender, "1,UP", 0f, data );sender.LastTickedAction = 2; 
        init4 = ( result != BehaveResult.Running );
        
        
        if( result == BehaveResult.Success ) { Reset4( agent, sender, data ); return BehaveResult.Success; }
        if( result == BehaveResult.Failure ) { Reset4( agent, sender, data ); return BehaveResult.Failure; }
        return BehaveResult.Running;
    }
    
    private void Reset4( IAgent agent, Tree sender, object data )
    {
        init4 = true;
        
        
        sender.ResetAgent( agent, 2, sender, "1,UP", 0f, data );
    }

    private BehaveResult Tick5( IAgent agent, Tree sender, object data )
    {
        BehaveResult result = sender.TickAgent( agent, 6, init5, sender, string.Empty, 0f, data );sender.LastTickedAction = 6; 
        init5 = ( result != BehaveResult.Running );
        
        
        if( result == BehaveResult.Success ) { Reset5( agent, sender, data ); return BehaveResult.Success; }
        if( result == BehaveResult.Failure ) { Reset5( agent, sender, data ); return BehaveResult.Failure; }
        return BehaveResult.Running;
    }
    
    private void Reset5( IAgent agent, Tree sender, object data )
    {
        init5 = true;
        
        
        sender.ResetAgent( agent, 6, sender, string.Empty, 0f, data );
    }

    private BehaveResult Tick6( IAgent agent, Tree sender, object data )
    {
        BehaveResult result = sender.TickAgent( agent, 3, init6, sender, "0,1", 0f, data );sender.LastTickedAction = 3; 
        init6 = ( result != BehaveResult.Running );
        
        
        if( result == BehaveResult.Success ) { Reset6( agent, sender, data ); return BehaveResult.Success; }
        if( result == BehaveResult.Failure ) { Reset6( agent, sender, data ); return BehaveResult.Failure; }
        return BehaveResult.Running;
    }
    
    private void Reset6( IAgent agent, Tree sender, object data )
    {
        init6 = true;
        
        
        sender.ResetAgent( agent, 3, sender, "0,1", 0f, data );
    }

    private BehaveResult Tick7( IAgent agent, Tree sender, object data )
    {
        BehaveResult result = sender.TickAgent( agent, 3, init7, sender, "0,2", 0f, data );sender.LastTickedAction = 3; 
        init7 = ( result != BehaveResult.Running );
        
        
        if( result == BehaveResult.Success ) { Reset7( agent, sender, data ); return BehaveResult.Success; }
        if( result == BehaveResult.Failure ) { Reset7( agent, sender, data ); return BehaveResult.Failure; }
        return BehaveResult.Running;
    }
    
    private void Reset7( IAgent agent, Tree sender, object data )
    {
        init7 = true;
        
        
        sender.ResetAgent( agent, 3, sender, "0,2", 0f, data );
    }

    private BehaveResult Tick8( IAgent agent, Tree sender, object data )
    {
        BehaveResult result = sender.TickAgent( agent, 11, init8, sender, "2,3", 1.5f, data );sender.LastTickedAction = 11; 
        init8 = ( result != BehaveResult.Running );
        
        
        if( result == BehaveResult.Success ) { Reset8( agent, sender, data ); return BehaveResult.Success; }
        if( result == BehaveResult.Failure ) { Reset8( agent, sender, data ); return BehaveResult.Failure; }
        return BehaveResult.Running;
    }
    
    private void Reset8( IAgent agent, Tree sender, object data )
    {
        init8 = true;
        
        
        sender.ResetAgent( agent, 11, sender, "2,3", 1.5f, data );
    }

    private BehaveResult Tick9( IAgent agent, Tree sender, object data )
    {
        BehaveResult result = sender.TickAgent( agent, 11, init9, sender, "2,4", 0f, data );sender.LastTickedAction = 11; 
        init9 = ( result != BehaveResult.Running );
        
        
        if( result == BehaveResult.Success ) { Reset9( agent, sender, data ); return BehaveResult.Success; }
        if( result == BehaveResult.Failure ) { Reset9( agent, sender, data ); return BehaveResult.Failure; }
        return BehaveResult.Running;
    }
    
    private void Reset9( IAgent agent, Tree sender, object data )
    {
        init9 = true;
        
        
        sender.ResetAgent( agent, 11, sender, "2,4", 0f, data );
    }

    private BehaveResult Tick10( IAgent agent, Tree sender, object data )
    {
        BehaveResult result = sender.TickAgent( agent, 9, init10, sender, "1", 0f, data );sender.LastTickedAction = 9; 
        init10 = ( result != BehaveResult.Running );
        
        
        if( result == BehaveResult.Success ) { Reset10( agent, sender, data ); return BehaveResult.Success; }
        if( result == BehaveResult.Failure ) { Reset10( agent, sender, data ); return BehaveResult.Failure; }
        return BehaveResult.Running;
    }
    
    private void Reset10( IAgent agent, Tree sender, object data )
    {
        init10 = true;
        
        
        sender.ResetAgent( agent, 9, sender, "1", 0f, data );
    }

    private BehaveResult Tick11( IAgent agent, Tree sender, object data )
    {
        BehaveResult result = sender.TickAgent( agent, 9, init11, sender, "0", 0f, data );sender.LastTickedAction = 9; 
        init11 = ( result != BehaveResult.Running );
        
        
        if( result == BehaveResult.Success ) { Reset11( agent, sender, data ); return BehaveResult.Success; }
        if( result == BehaveResult.Failure ) { Reset11( agent, sender, data ); return BehaveResult.Failure; }
        return BehaveResult.Running;
    }
    
    private void Reset11( IAgent agent, Tree sender, object data )
    {
        init11 = true;
        
        
        sender.ResetAgent( agent, 9, sender, "0", 0f, data );
    }

}
