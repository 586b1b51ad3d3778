/*
 * Plays a fixed cinematic as a four-step behaviour-tree sequence: an animation action (ID 7), an
 * audio action (ID 9), a dialog action (ID 2) and a scene-ending action (ID 6), one step per tick.
 * Tick enters Tick0, which uses idx0 to pick the current step; each TickN/ResetN pair forwards
 * that step to sender.TickAgent or sender.ResetAgent with a fixed ID and string parameter.
 * TickAgent and ResetAgent switch on the ID and call whichever delegate is registered for it,
 * falling back to the agent's own Tick or Reset when none is. Delegates are registered through the
 * Set*Forward overloads, either directly or by ReflectForwards scanning an object for matching
 * public methods or properties. Registration must happen before ticking for the delegates to be
 * used, and state carried between ticks lives in idx0, the four init flags and the last-ticked
 * fields.
 */
using System;
using System.Reflection;
using Behave.Runtime;
/// <summary>
/// Overrides the runtime Tree members to report this tree's state, and implements the per-ID
/// dispatch for the four action IDs it knows: 2, 6, 7 and 9.
/// </summary>
public class BTRealTimeCinemasLibraryC0T9:Behave.Runtime.Tree {
/// <summary>
/// Reported by ActiveComponent; no member here assigns it after this initializer, so it reads -1.
/// </summary>
private int activeComponent=-1;
/// <summary>
/// Copied from the sender on each Tick and cleared to Unknown by Reset; ActiveContext returns it as
/// an int.
/// </summary>
BLRealTimeCinemasLibrary.ContextType activeContext=BLRealTimeCinemasLibrary.ContextType.Unknown;
/// <summary>
/// Both setters for the last-ticked fields also copy the value into lastTicked, so LastTicked holds
/// whichever of action or decorator was set most recently.
/// </summary>
BLRealTimeCinemasLibrary.ActionType lastTickedAction=BLRealTimeCinemasLibrary.ActionType.Unknown;
BLRealTimeCinemasLibrary.DecoratorType lastTickedDecorator=BLRealTimeCinemasLibrary.DecoratorType.Unknown;
/// <summary>
/// Holds the ID being dispatched only while TickAgent or ResetAgent is running a delegate or the
/// agent fallback; every exit path from those methods puts it back to -1.
/// </summary>
int activeID=-1;
/// <summary>
/// Set from Resources.Time at the start of every Tick, before any child runs.
/// </summary>
float lastTickTime;
int lastTicked;
/// <summary>
/// Mirrors the init argument of the latest TickAgent call and is exposed through TickInit.
/// </summary>
bool m_Init;
/// <summary>
/// One flag per leaf step (init1 for ID 2, init2 for ID 6, init3 for ID 9, init4 for ID 7). True
/// means the next TickAgent call for that step is its first, so the init delegate runs; it turns
/// false while the step returns Running and goes back to true when the step finishes or is reset.
/// </summary>
private bool init1=true;
private bool init2=true;
private bool init3=true;
private bool init4=true;
/// <summary>
/// For each action there are eight delegate slots: two init slots that TickAgent tries when init is
/// true, three tick slots tried in order until one is set, and three reset slots that ResetAgent
/// tries in the same order. The setters keep at most one slot of each group non-null.
/// </summary>
Behave.Runtime.TickForward AIFStartDialog;
Behave.Runtime.TickForwardShort AIFSStartDialog;
Behave.Runtime.TickForward ATFStartDialog;
Behave.Runtime.TickForwardShort ATFSStartDialog;
Behave.Runtime.TickForwardProperty ATFPStartDialog;
Behave.Runtime.ResetForward ARFStartDialog;
Behave.Runtime.ResetForwardShort ARFSStartDialog;
Behave.Runtime.ResetForwardProperty ARFPStartDialog;
Behave.Runtime.TickForward AIFEndScene;
Behave.Runtime.TickForwardShort AIFSEndScene;
Behave.Runtime.TickForward ATFEndScene;
Behave.Runtime.TickForwardShort ATFSEndScene;
Behave.Runtime.TickForwardProperty ATFPEndScene;
Behave.Runtime.ResetForward ARFEndScene;
Behave.Runtime.ResetForwardShort ARFSEndScene;
Behave.Runtime.ResetForwardProperty ARFPEndScene;
Behave.Runtime.TickForward AIFPlayAnimation;
Behave.Runtime.TickForwardShort AIFSPlayAnimation;
Behave.Runtime.TickForward ATFPlayAnimation;
Behave.Runtime.TickForwardShort ATFSPlayAnimation;
Behave.Runtime.TickForwardProperty ATFPPlayAnimation;
Behave.Runtime.ResetForward ARFPlayAnimation;
Behave.Runtime.ResetForwardShort ARFSPlayAnimation;
Behave.Runtime.ResetForwardProperty ARFPPlayAnimation;
Behave.Runtime.TickForward AIFPlayAudio;
Behave.Runtime.TickForwardShort AIFSPlayAudio;
Behave.Runtime.TickForward ATFPlayAudio;
Behave.Runtime.TickForwardShort ATFSPlayAudio;
Behave.Runtime.TickForwardProperty ATFPPlayAudio;
Behave.Runtime.ResetForward ARFPlayAudio;
Behave.Runtime.ResetForwardShort ARFSPlayAudio;
Behave.Runtime.ResetForwardProperty ARFPPlayAudio;
/// <summary>
/// Initialises the base tree with the agent. When reflectAgent is true it also binds the agent's
/// matching methods or properties as forwards, so the agent's own Tick and Reset are only used for
/// actions it lacks handlers for.
/// </summary>
internal BTRealTimeCinemasLibraryC0T9(Behave.Runtime.IAgent agent,bool reflectAgent){
Behave.Runtime.Resources.Log("AngryAnt Behave version 1.3 loading WarDefeat...");
{
// Must run before ReflectForwards, which is below it in this constructor.
base.Init(agent);
}
if(reflectAgent){
ReflectForwards(((object)(agent)));
}
}
/// <summary>
/// Shorthand for the main constructor with reflection turned on.
/// </summary>
internal BTRealTimeCinemasLibraryC0T9(Behave.Runtime.IAgent agent):this(agent,true){
}
/// <summary>
/// Only logs; it neither calls base.Init nor registers any forwards, so the caller must do both
/// before the tree is ticked.
/// </summary>
internal BTRealTimeCinemasLibraryC0T9(){
Behave.Runtime.Resources.Log("AngryAnt Behave version 1.3 loading WarDefeat...");
}
public override int ActiveContext{
get
{
return ((int)(activeContext));
}
}
/// <summary>
/// Constant reported to the runtime; this class does not read it itself.
/// </summary>
public override float Frequency{
get
{
return 5f;
}
}
public override int ActiveID{
get
{
return activeID;
}
}
public override int LastTicked{
get
{
return lastTicked;
}
}
public override int LastTickedAction{
get
{
return ((int)(lastTickedAction));
}
// The incoming int is cast to the action enum without a range check, and lastTicked receives the
// same number back.
set
{
lastTickedAction=((BLRealTimeCinemasLibrary.ActionType)(value));
lastTicked=((int)(lastTickedAction));
}
}
public override int LastTickedDecorator{
get
{
return ((int)(lastTickedDecorator));
}
set
{
lastTickedDecorator=((BLRealTimeCinemasLibrary.DecoratorType)(value));
lastTicked=((int)(lastTickedDecorator));
}
}
public override float LastTickTime{
get
{
return lastTickTime;
}
}
/// <summary>
/// Differs from the text in the constructor log messages; ToString returns this value.
/// </summary>
public override string Name{
get
{
return "Cinematics.WarDefeat";
}
}
public override string ToString(){
return Name;
}
public override int ActiveComponent{
get
{
return activeComponent;
}
}
public override bool TickInit{
get
{
return m_Init;
}
}
/// <summary>
/// Reports that this tree offers no debug data; the three object properties below all return null
/// for the same reason.
/// </summary>
public override bool DebugAvailable{
get
{
return false;
}
}
public override object AssetData{
get
{
return null;
}
}
public override object ActiveAssetComponent{
get
{
return null;
}
}
public override object ActiveReferenceTree{
get
{
return null;
}
}
/// <summary>
/// Entry point for one tick of the whole sequence. It records context and time, runs Tick0, and if
/// the sequence has finished (Success or Failure) and this tree is its own sender, performs a full
/// Reset. When another tree is the sender, that outer tree is left to reset it, though Tick0 has
/// already reset the step state on completion.
/// </summary>
public override Behave.Runtime.BehaveResult Tick(Behave.Runtime.IAgent agent,Behave.Runtime.Tree sender,object data){
// The sender's context integer is cast straight into this library's enum, so both trees are
// expected to share the same context numbering.
activeContext=((BLRealTimeCinemasLibrary.ContextType)(sender.ActiveContext));
lastTickTime=Resources.Time;
Behave.Runtime.BehaveResult treeResult14=Tick0(agent,sender,data);
// The cast to object forces a reference comparison, so only the exact same instance counts as the
// sender.
if((treeResult14!=Behave.Runtime.BehaveResult.Running) && ((object)(sender)==((object)(this)))){
Reset(agent,sender,data);
}
return treeResult14;
}
/// <summary>
/// Clears the last-ticked and context fields, then rewinds the sequence through Reset0, which also
/// fires the reset forwards of all four steps.
/// </summary>
public override void Reset(Behave.Runtime.IAgent agent,Behave.Runtime.Tree sender,object data){
lastTickedAction=BLRealTimeCinemasLibrary.ActionType.Unknown;
lastTickedDecorator=BLRealTimeCinemasLibrary.DecoratorType.Unknown;
activeContext=BLRealTimeCinemasLibrary.ContextType.Unknown;
Reset0(agent,sender,data);
}
/// <summary>
/// Dispatches one tick of an action by ID. For a known ID, when init is true it first calls the
/// long init delegate if set, otherwise the short one, and a Failure from it ends the call with
/// Failure; any other init result is ignored. It then returns the result of the first non-null tick
/// delegate in the order long, short, property. Example: ID 7 with init true, the init delegate
/// returns Running and only the short tick delegate is set, so the result of that short delegate is
/// returned.
/// </summary>
public override Behave.Runtime.BehaveResult TickAgent(Behave.Runtime.IAgent agent,int id,bool init,Behave.Runtime.Tree sender,string stringParameter,float floatParameter,object data){
// Set before any delegate runs so that code called from the delegate can read ActiveID and
// TickInit.
activeID=id;
m_Init=init;
Behave.Runtime.BehaveResult res;
switch (id){
case 2:
// The init stage runs only on the first tick of a step; later ticks while it is Running pass
// init=false and skip it.
if(init){
if(AIFStartDialog!=null){
if(AIFStartDialog(sender,stringParameter,floatParameter,agent,data)==Behave.Runtime.BehaveResult.Failure){
activeID=-1;
return Behave.Runtime.BehaveResult.Failure;
}
}else{
if(AIFSStartDialog!=null){
if(AIFSStartDialog(sender)==Behave.Runtime.BehaveResult.Failure){
activeID=-1;
return Behave.Runtime.BehaveResult.Failure;
}
}
}
}
// If an init delegate is registered but no tick delegate is, the case falls out of the switch and
// the agent's own Tick handles the step.
if(ATFStartDialog!=null){
res=ATFStartDialog(sender,stringParameter,floatParameter,agent,data);
activeID=-1;
return res;
}
if(ATFSStartDialog!=null){
res=ATFSStartDialog(sender);
activeID=-1;
return res;
}
if(ATFPStartDialog!=null){
res=ATFPStartDialog();
activeID=-1;
return res;
}
// Break leads to the agent fallback below, as does any ID not listed in the switch.
break;
case 6:
if(init){
if(AIFEndScene!=null){
if(AIFEndScene(sender,stringParameter,floatParameter,agent,data)==Behave.Runtime.BehaveResult.Failure){
activeID=-1;
return Behave.Runtime.BehaveResult.Failure;
}
}else{
if(AIFSEndScene!=null){
if(AIFSEndScene(sender)==Behave.Runtime.BehaveResult.Failure){
activeID=-1;
return Behave.Runtime.BehaveResult.Failure;
}
}
}
}
if(ATFEndScene!=null){
res=ATFEndScene(sender,stringParameter,floatParameter,agent,data);
activeID=-1;
return res;
}
if(ATFSEndScene!=null){
res=ATFSEndScene(sender);
activeID=-1;
return res;
}
if(ATFPEndScene!=null){
res=ATFPEndScene();
activeID=-1;
return res;
}
break;
case 7:
if(init){
if(AIFPlayAnimation!=null){
if(AIFPlayAnimation(sender,stringParameter,floatParameter,agent,data)==Behave.Runtime.BehaveResult.Failure){
activeID=-1;
return Behave.Runtime.BehaveResult.Failure;
}
}else{
if(AIFSPlayAnimation!=null){
if(AIFSPlayAnimation(sender)==Behave.Runtime.BehaveResult.Failure){
activeID=-1;
return Behave.Runtime.BehaveResult.Failure;
}
}
}
}
if(ATFPlayAnimation!=null){
res=ATFPlayAnimation(sender,stringParameter,floatParameter,agent,data);
activeID=-1;
return res;
}
if(ATFSPlayAnimation!=null){
res=ATFSPlayAnimation(sender);
activeID=-1;
return res;
}
if(ATFPPlayAnimation!=null){
res=ATFPPlayAnimation();
activeID=-1;
return res;
}
break;
case 9:
if(init){
if(AIFPlayAudio!=null){
if(AIFPlayAudio(sender,stringParameter,floatParameter,agent,data)==Behave.Runtime.BehaveResult.Failure){
activeID=-1;
return Behave.Runtime.BehaveResult.Failure;
}
}else{
if(AIFSPlayAudio!=null){
if(AIFSPlayAudio(sender)==Behave.Runtime.BehaveResult.Failure){
activeID=-1;
return Behave.Runtime.BehaveResult.Failure;
}
}
}
}
if(ATFPlayAudio!=null){
res=ATFPlayAudio(sender,stringParameter,floatParameter,agent,data);
activeID=-1;
return res;
}
if(ATFSPlayAudio!=null){
res=ATFSPlayAudio(sender);
activeID=-1;
return res;
}
if(ATFPPlayAudio!=null){
res=ATFPPlayAudio();
activeID=-1;
return res;
}
break;
}
// Receives the sender and the init flag but not the string or float parameters.
res=agent.Tick(sender,init);
activeID=-1;
return res;
}
/// <summary>
/// Dispatches a reset by ID to the first non-null reset delegate in the order long, short,
/// property, and falls back to agent.Reset when none is set or the ID is unknown. The result of the
/// step being reset is not passed on.
/// </summary>
public override void ResetAgent(Behave.Runtime.IAgent agent,int id,Behave.Runtime.Tree sender,string stringParameter,float floatParameter,object data){
activeID=id;
switch (id){
case 2:
if(ARFStartDialog!=null){
ARFStartDialog(sender,stringParameter,floatParameter,agent,data);
activeID=-1;
return ;
}
else{
if(ARFSStartDialog!=null){
ARFSStartDialog(sender);
activeID=-1;
return ;
}
else{
if(ARFPStartDialog!=null){
// A property-style reset is the setter of a BehaveResult property, so it is handed Success as the
// value to assign.
ARFPStartDialog(Behave.Runtime.BehaveResult.Success);
activeID=-1;
return ;
}
}
}
break;
case 6:
if(ARFEndScene!=null){
ARFEndScene(sender,stringParameter,floatParameter,agent,data);
activeID=-1;
return ;
}
else{
if(ARFSEndScene!=null){
ARFSEndScene(sender);
activeID=-1;
return ;
}
else{
if(ARFPEndScene!=null){
ARFPEndScene(Behave.Runtime.BehaveResult.Success);
activeID=-1;
return ;
}
}
}
break;
case 7:
if(ARFPlayAnimation!=null){
ARFPlayAnimation(sender,stringParameter,floatParameter,agent,data);
activeID=-1;
return ;
}
else{
if(ARFSPlayAnimation!=null){
ARFSPlayAnimation(sender);
activeID=-1;
return ;
}
else{
if(ARFPPlayAnimation!=null){
ARFPPlayAnimation(Behave.Runtime.BehaveResult.Success);
activeID=-1;
return ;
}
}
}
break;
case 9:
if(ARFPlayAudio!=null){
ARFPlayAudio(sender,stringParameter,floatParameter,agent,data);
activeID=-1;
return ;
}
else{
if(ARFSPlayAudio!=null){
ARFSPlayAudio(sender);
activeID=-1;
return ;
}
else{
if(ARFPPlayAudio!=null){
ARFPPlayAudio(Behave.Runtime.BehaveResult.Success);
activeID=-1;
return ;
}
}
}
break;
}
// Like the tick fallback, only the sender is passed on; string and float parameters are dropped.
agent.Reset(sender);
activeID=-1;
}
/// <summary>
/// Registers the long-form init delegate for an action ID. A non-null value clears the short-form
/// init slot so TickAgent cannot call both; passing null clears only this slot and leaves any
/// short-form delegate in place.
/// </summary>
public override void SetInitForward(int id,Behave.Runtime.TickForward init){
switch (id){
case 2:
AIFStartDialog=init;
if(init!=null){
AIFSStartDialog=null;
}
break;
case 6:
AIFEndScene=init;
if(init!=null){
AIFSEndScene=null;
}
break;
case 7:
AIFPlayAnimation=init;
if(init!=null){
AIFSPlayAnimation=null;
}
break;
case 9:
AIFPlayAudio=init;
if(init!=null){
AIFSPlayAudio=null;
}
break;
default:
// Unknown IDs are only logged, with the library's action and decorator checks for that ID included
// in the message; nothing is stored.
Resources.LogError(("Unable to register init forward for ID " + (id + (" - IsAction: " + (BLRealTimeCinemasLibrary.IsAction(id) + (", IsDecorator: " + (BLRealTimeCinemasLibrary.IsDecorator(id) + ".")))))));
break;
}
}
/// <summary>
/// Registers the long-form tick delegate. A non-null value clears both the short and property tick
/// slots for that ID, since TickAgent would otherwise pick this one first anyway and the others
/// could go stale.
/// </summary>
public override void SetTickForward(int id,Behave.Runtime.TickForward tick){
switch (id){
case 2:
ATFStartDialog=tick;
if(tick!=null){
ATFSStartDialog=null;
}
if(tick!=null){
ATFPStartDialog=null;
}
break;
case 6:
ATFEndScene=tick;
if(tick!=null){
ATFSEndScene=null;
}
if(tick!=null){
ATFPEndScene=null;
}
break;
case 7:
ATFPlayAnimation=tick;
if(tick!=null){
ATFSPlayAnimation=null;
}
if(tick!=null){
ATFPPlayAnimation=null;
}
break;
case 9:
ATFPlayAudio=tick;
if(tick!=null){
ATFSPlayAudio=null;
}
if(tick!=null){
ATFPPlayAudio=null;
}
break;
default:
Resources.LogError(("Unable to register tick forward for ID " + (id + (" - IsAction: " + (BLRealTimeCinemasLibrary.IsAction(id) + (", IsDecorator: " + (BLRealTimeCinemasLibrary.IsDecorator(id) + ".")))))));
break;
}
}
/// <summary>
/// Same replacement rule as the tick setter, applied to the three reset slots of an action.
/// </summary>
public override void SetResetForward(int id,Behave.Runtime.ResetForward reset){
switch (id){
case 2:
ARFStartDialog=reset;
if(reset!=null){
ARFSStartDialog=null;
}
if(reset!=null){
ARFPStartDialog=null;
}
break;
case 6:
ARFEndScene=reset;
if(reset!=null){
ARFSEndScene=null;
}
if(reset!=null){
ARFPEndScene=null;
}
break;
case 7:
ARFPlayAnimation=reset;
if(reset!=null){
ARFSPlayAnimation=null;
}
if(reset!=null){
ARFPPlayAnimation=null;
}
break;
case 9:
ARFPlayAudio=reset;
if(reset!=null){
ARFSPlayAudio=null;
}
if(reset!=null){
ARFPPlayAudio=null;
}
break;
default:
Resources.LogError(("Unable to register reset forward for ID " + (id + (" - IsAction: " + (BLRealTimeCinemasLibrary.IsAction(id) + (", IsDecorator: " + (BLRealTimeCinemasLibrary.IsDecorator(id) + ".")))))));
break;
}
}
/// <summary>
/// Short-form init registration; a non-null value clears the long-form init slot. The property
/// group has no init variant.
/// </summary>
public override void SetInitForward(int id,Behave.Runtime.TickForwardShort init){
switch (id){
case 2:
AIFSStartDialog=init;
if(init!=null){
AIFStartDialog=null;
}
break;
case 6:
AIFSEndScene=init;
if(init!=null){
AIFEndScene=null;
}
break;
case 7:
AIFSPlayAnimation=init;
if(init!=null){
AIFPlayAnimation=null;
}
break;
case 9:
AIFSPlayAudio=init;
if(init!=null){
AIFPlayAudio=null;
}
break;
default:
Resources.LogError(("Unable to register init forward for ID " + (id + (" - IsAction: " + (BLRealTimeCinemasLibrary.IsAction(id) + (", IsDecorator: " + (BLRealTimeCinemasLibrary.IsDecorator(id) + ".")))))));
break;
}
}
/// <summary>
/// Short-form tick registration; a non-null value clears the long-form and property tick slots for
/// the same ID.
/// </summary>
public override void SetTickForward(int id,Behave.Runtime.TickForwardShort tick){
switch (id){
case 2:
ATFSStartDialog=tick;
if(tick!=null){
ATFStartDialog=null;
}
if(tick!=null){
ATFPStartDialog=null;
}
break;
case 6:
ATFSEndScene=tick;
if(tick!=null){
ATFEndScene=null;
}
if(tick!=null){
ATFPEndScene=null;
}
break;
case 7:
ATFSPlayAnimation=tick;
if(tick!=null){
ATFPlayAnimation=null;
}
if(tick!=null){
ATFPPlayAnimation=null;
}
break;
case 9:
ATFSPlayAudio=tick;
if(tick!=null){
ATFPlayAudio=null;
}
if(tick!=null){
ATFPPlayAudio=null;
}
break;
default:
Resources.LogError(("Unable to register tick forward for ID " + (id + (" - IsAction: " + (BLRealTimeCinemasLibrary.IsAction(id) + (", IsDecorator: " + (BLRealTimeCinemasLibrary.IsDecorator(id) + ".")))))));
break;
}
}
/// <summary>
/// Short-form reset registration; a non-null value clears the long-form and property reset slots.
/// </summary>
public override void SetResetForward(int id,Behave.Runtime.ResetForwardShort reset){
switch (id){
case 2:
ARFSStartDialog=reset;
if(reset!=null){
ARFStartDialog=null;
}
if(reset!=null){
ARFPStartDialog=null;
}
break;
case 6:
ARFSEndScene=reset;
if(reset!=null){
ARFEndScene=null;
}
if(reset!=null){
ARFPEndScene=null;
}
break;
case 7:
ARFSPlayAnimation=reset;
if(reset!=null){
ARFPlayAnimation=null;
}
if(reset!=null){
ARFPPlayAnimation=null;
}
break;
case 9:
ARFSPlayAudio=reset;
if(reset!=null){
ARFPlayAudio=null;
}
if(reset!=null){
ARFPPlayAudio=null;
}
break;
default:
Resources.LogError(("Unable to register reset forward for ID " + (id + (" - IsAction: " + (BLRealTimeCinemasLibrary.IsAction(id) + (", IsDecorator: " + (BLRealTimeCinemasLibrary.IsDecorator(id) + ".")))))));
break;
}
}
/// <summary>
/// Registers a property getter as the tick for an ID; a non-null value clears the long and short
/// tick slots.
/// </summary>
public override void SetTickForward(int id,Behave.Runtime.TickForwardProperty tick){
switch (id){
case 2:
ATFPStartDialog=tick;
if(tick!=null){
ATFStartDialog=null;
}
if(tick!=null){
ATFSStartDialog=null;
}
break;
case 6:
ATFPEndScene=tick;
if(tick!=null){
ATFEndScene=null;
}
if(tick!=null){
ATFSEndScene=null;
}
break;
case 7:
ATFPPlayAnimation=tick;
if(tick!=null){
ATFPlayAnimation=null;
}
if(tick!=null){
ATFSPlayAnimation=null;
}
break;
case 9:
ATFPPlayAudio=tick;
if(tick!=null){
ATFPlayAudio=null;
}
if(tick!=null){
ATFSPlayAudio=null;
}
break;
default:
Resources.LogError(("Unable to register tick forward for ID " + (id + (" - IsAction: " + (BLRealTimeCinemasLibrary.IsAction(id) + (", IsDecorator: " + (BLRealTimeCinemasLibrary.IsDecorator(id) + ".")))))));
break;
}
}
/// <summary>
/// Registers a property setter as the reset for an ID; a non-null value clears the long and short
/// reset slots.
/// </summary>
public override void SetResetForward(int id,Behave.Runtime.ResetForwardProperty reset){
switch (id){
case 2:
ARFPStartDialog=reset;
if(reset!=null){
ARFStartDialog=null;
}
if(reset!=null){
ARFSStartDialog=null;
}
break;
case 6:
ARFPEndScene=reset;
if(reset!=null){
ARFEndScene=null;
}
if(reset!=null){
ARFSEndScene=null;
}
break;
case 7:
ARFPPlayAnimation=reset;
if(reset!=null){
ARFPlayAnimation=null;
}
if(reset!=null){
ARFSPlayAnimation=null;
}
break;
case 9:
ARFPPlayAudio=reset;
if(reset!=null){
ARFPlayAudio=null;
}
if(reset!=null){
ARFSPlayAudio=null;
}
break;
default:
Resources.LogError(("Unable to register reset forward for ID " + (id + (" - IsAction: " + (BLRealTimeCinemasLibrary.IsAction(id) + (", IsDecorator: " + (BLRealTimeCinemasLibrary.IsDecorator(id) + ".")))))));
break;
}
}
/// <summary>
/// Binds forwards for the four actions by inspecting the target's public instance members. For each
/// action named X it looks for InitXAction, TickXAction and ResetXAction taking (Tree, string,
/// float, IAgent, object), then retries missing ones with a single Tree parameter, and finally uses
/// the getter and setter of a BehaveResult property named XAction to fill any tick or reset still
/// missing. Only what is found is registered; forwards already set for parts not found stay as they
/// are.
/// </summary>
public override void ReflectForwards(object target){
// A null target binds nothing and is not an error.
if(target==null){
return ;
}
Type type=target.GetType();
MethodInfo init;
MethodInfo tick;
MethodInfo reset;
PropertyInfo actionProperty;
bool hasShortInitForwards=false;
bool hasShortTickForwards=false;
bool hasShortResetForwards=false;
bool hasPropertyTickForwards=false;
bool hasPropertyResetForwards=false;
// GetMethod with an explicit parameter array matches that exact signature only, so a method with
// the right name but other parameters is not found here.
init=type.GetMethod("InitStartDialogAction",(BindingFlags.Instance|(BindingFlags.Public|BindingFlags.InvokeMethod)),null,new Type[] {
typeof(Behave.Runtime.Tree),
typeof(string),
typeof(float),
typeof(Behave.Runtime.IAgent),
typeof(object)},null);
// A method with the right name and parameters but another return type is discarded, since it could
// not be bound to a delegate returning BehaveResult.
if((init!=null) && (init.ReturnType!=typeof(Behave.Runtime.BehaveResult))){
init=null;
}
tick=type.GetMethod("TickStartDialogAction",(BindingFlags.Instance|(BindingFlags.Public|BindingFlags.InvokeMethod)),null,new Type[] {
typeof(Behave.Runtime.Tree),
typeof(string),
typeof(float),
typeof(Behave.Runtime.IAgent),
typeof(object)},null);
if((tick!=null) && (tick.ReturnType!=typeof(Behave.Runtime.BehaveResult))){
tick=null;
}
reset=type.GetMethod("ResetStartDialogAction",(BindingFlags.Instance|(BindingFlags.Public|BindingFlags.InvokeMethod)),null,new Type[] {
typeof(Behave.Runtime.Tree),
typeof(string),
typeof(float),
typeof(Behave.Runtime.IAgent),
typeof(object)},null);
// Reset handlers must return void; any other return type drops the candidate.
if((reset!=null) && (reset.ReturnType!=typeof(void))){
reset=null;
}
// The one-parameter form is only tried when the full form was not found, so the full form wins
// when both exist.
if(init==null){
init=type.GetMethod("InitStartDialogAction",(BindingFlags.Instance|(BindingFlags.Public|BindingFlags.InvokeMethod)),null,new Type[] {
typeof(Behave.Runtime.Tree)},null);
if((init!=null) && (init.ReturnType!=typeof(Behave.Runtime.BehaveResult))){
init=null;
}
// Remembers which delegate type to build, because the single-parameter method must be bound as a
// short forward.
hasShortInitForwards=(init!=null);
}
if(tick==null){
tick=type.GetMethod("TickStartDialogAction",(BindingFlags.Instance|(BindingFlags.Public|BindingFlags.InvokeMethod)),null,new Type[] {
typeof(Behave.Runtime.Tree)},null);
if((tick!=null) && (tick.ReturnType!=typeof(Behave.Runtime.BehaveResult))){
tick=null;
}
hasShortTickForwards=(tick!=null);
}
if(reset==null){
reset=type.GetMethod("ResetStartDialogAction",(BindingFlags.Instance|(BindingFlags.Public|BindingFlags.InvokeMethod)),null,new Type[] {
typeof(Behave.Runtime.Tree)},null);
if((reset!=null) && (reset.ReturnType!=typeof(void))){
reset=null;
}
hasShortResetForwards=(reset!=null);
}
// The property must be public, typed BehaveResult and have no index parameters.
actionProperty=type.GetProperty("StartDialogAction",(BindingFlags.Instance|(BindingFlags.Public|BindingFlags.InvokeMethod)),null,typeof(Behave.Runtime.BehaveResult),new Type[0],null);
// The property only fills slots still empty after the method lookups, so a TickXAction method
// takes priority over the XAction getter.
if(actionProperty!=null){
if(tick==null){
tick=actionProperty.GetGetMethod();
hasPropertyTickForwards=true;
}
if(reset==null){
// For a read-only property this yields null, and the null check below then skips reset
// registration even though the flag is set.
reset=actionProperty.GetSetMethod();
hasPropertyResetForwards=true;
}
}
// Delegate.CreateDelegate binds the method to target as an instance delegate; the flags choose
// which of the three delegate types and which Set*Forward overload receive it.
if(init!=null){
if(hasShortInitForwards){
SetInitForward(2,((Behave.Runtime.TickForwardShort)(Delegate.CreateDelegate(typeof(Behave.Runtime.TickForwardShort),target,init))));
}
else{
SetInitForward(2,((Behave.Runtime.TickForward)(Delegate.CreateDelegate(typeof(Behave.Runtime.TickForward),target,init))));
}
}
if(tick!=null){
if(hasPropertyTickForwards){
SetTickForward(2,((Behave.Runtime.TickForwardProperty)(Delegate.CreateDelegate(typeof(Behave.Runtime.TickForwardProperty),target,tick))));
}
else{
if(hasShortTickForwards){
SetTickForward(2,((Behave.Runtime.TickForwardShort)(Delegate.CreateDelegate(typeof(Behave.Runtime.TickForwardShort),target,tick))));
}
else{
SetTickForward(2,((Behave.Runtime.TickForward)(Delegate.CreateDelegate(typeof(Behave.Runtime.TickForward),target,tick))));
}
}
}
if(reset!=null){
if(hasPropertyResetForwards){
SetResetForward(2,((Behave.Runtime.ResetForwardProperty)(Delegate.CreateDelegate(typeof(Behave.Runtime.ResetForwardProperty),target,reset))));
}
else{
if(hasShortResetForwards){
SetResetForward(2,((Behave.Runtime.ResetForwardShort)(Delegate.CreateDelegate(typeof(Behave.Runtime.ResetForwardShort),target,reset))));
}
else{
SetResetForward(2,((Behave.Runtime.ResetForward)(Delegate.CreateDelegate(typeof(Behave.Runtime.ResetForward),target,reset))));
}
}
}
// The flags are per action and must be cleared here, or a short or property match found for
// StartDialog would make EndScene's full-form methods be bound with the wrong delegate type.
hasShortInitForwards=false;
hasShortTickForwards=false;
hasShortResetForwards=false;
hasPropertyTickForwards=false;
hasPropertyResetForwards=false;
// Same lookup sequence as above, for the EndScene names and ID 6.
init=type.GetMethod("InitEndSceneAction",(BindingFlags.Instance|(BindingFlags.Public|BindingFlags.InvokeMethod)),null,new Type[] {
typeof(Behave.Runtime.Tree),
typeof(string),
typeof(float),
typeof(Behave.Runtime.IAgent),
typeof(object)},null);
if((init!=null) && (init.ReturnType!=typeof(Behave.Runtime.BehaveResult))){
init=null;
}
tick=type.GetMethod("TickEndSceneAction",(BindingFlags.Instance|(BindingFlags.Public|BindingFlags.InvokeMethod)),null,new Type[] {
typeof(Behave.Runtime.Tree),
typeof(string),
typeof(float),
typeof(Behave.Runtime.IAgent),
typeof(object)},null);
if((tick!=null) && (tick.ReturnType!=typeof(Behave.Runtime.BehaveResult))){
tick=null;
}
reset=type.GetMethod("ResetEndSceneAction",(BindingFlags.Instance|(BindingFlags.Public|BindingFlags.InvokeMethod)),null,new Type[] {
typeof(Behave.Runtime.Tree),
typeof(string),
typeof(float),
typeof(Behave.Runtime.IAgent),
typeof(object)},null);
if((reset!=null) && (reset.ReturnType!=typeof(void))){
reset=null;
}
if(init==null){
init=type.GetMethod("InitEndSceneAction",(BindingFlags.Instance|(BindingFlags.Public|BindingFlags.InvokeMethod)),null,new Type[] {
typeof(Behave.Runtime.Tree)},null);
if((init!=null) && (init.ReturnType!=typeof(Behave.Runtime.BehaveResult))){
init=null;
}
hasShortInitForwards=(init!=null);
}
if(tick==null){
tick=type.GetMethod("TickEndSceneAction",(BindingFlags.Instance|(BindingFlags.Public|BindingFlags.InvokeMethod)),null,new Type[] {
typeof(Behave.Runtime.Tree)},null);
if((tick!=null) && (tick.ReturnType!=typeof(Behave.Runtime.BehaveResult))){
tick=null;
}
hasShortTickForwards=(tick!=null);
}
if(reset==null){
reset=type.GetMethod("ResetEndSceneAction",(BindingFlags.Instance|(BindingFlags.Public|BindingFlags.InvokeMethod)),null,new Type[] {
typeof(Behave.Runtime.Tree)},null);
if((reset!=null) && (reset.ReturnType!=typeof(void))){
reset=null;
}
hasShortResetForwards=(reset!=null);
}
actionProperty=type.GetProperty("EndSceneAction",(BindingFlags.Instance|(BindingFlags.Public|BindingFlags.InvokeMethod)),null,typeof(Behave.Runtime.BehaveResult),new Type[0],null);
if(actionProperty!=null){
if(tick==null){
tick=actionProperty.GetGetMethod();
hasPropertyTickForwards=true;
}
if(reset==null){
reset=actionProperty.GetSetMethod();
hasPropertyResetForwards=true;
}
}
if(init!=null){
if(hasShortInitForwards){
SetInitForward(6,((Behave.Runtime.TickForwardShort)(Delegate.CreateDelegate(typeof(Behave.Runtime.TickForwardShort),target,init))));
}
else{
SetInitForward(6,((Behave.Runtime.TickForward)(Delegate.CreateDelegate(typeof(Behave.Runtime.TickForward),target,init))));
}
}
if(tick!=null){
if(hasPropertyTickForwards){
SetTickForward(6,((Behave.Runtime.TickForwardProperty)(Delegate.CreateDelegate(typeof(Behave.Runtime.TickForwardProperty),target,tick))));
}
else{
if(hasShortTickForwards){
SetTickForward(6,((Behave.Runtime.TickForwardShort)(Delegate.CreateDelegate(typeof(Behave.Runtime.TickForwardShort),target,tick))));
}
else{
SetTickForward(6,((Behave.Runtime.TickForward)(Delegate.CreateDelegate(typeof(Behave.Runtime.TickForward),target,tick))));
}
}
}
if(reset!=null){
if(hasPropertyResetForwards){
SetResetForward(6,((Behave.Runtime.ResetForwardProperty)(Delegate.CreateDelegate(typeof(Behave.Runtime.ResetForwardProperty),target,reset))));
}
else{
if(hasShortResetForwards){
SetResetForward(6,((Behave.Runtime.ResetForwardShort)(Delegate.CreateDelegate(typeof(Behave.Runtime.ResetForwardShort),target,reset))));
}
else{
SetResetForward(6,((Behave.Runtime.ResetForward)(Delegate.CreateDelegate(typeof(Behave.Runtime.ResetForward),target,reset))));
}
}
}
hasShortInitForwards=false;
hasShortTickForwards=false;
hasShortResetForwards=false;
hasPropertyTickForwards=false;
hasPropertyResetForwards=false;
// Same lookup sequence, for the PlayAnimation names and ID 7.
init=type.GetMethod("InitPlayAnimationAction",(BindingFlags.Instance|(BindingFlags.Public|BindingFlags.InvokeMethod)),null,new Type[] {
typeof(Behave.Runtime.Tree),
typeof(string),
typeof(float),
typeof(Behave.Runtime.IAgent),
typeof(object)},null);
if((init!=null) && (init.ReturnType!=typeof(Behave.Runtime.BehaveResult))){
init=null;
}
tick=type.GetMethod("TickPlayAnimationAction",(BindingFlags.Instance|(BindingFlags.Public|BindingFlags.InvokeMethod)),null,new Type[] {
typeof(Behave.Runtime.Tree),
typeof(string),
typeof(float),
typeof(Behave.Runtime.IAgent),
typeof(object)},null);
if((tick!=null) && (tick.ReturnType!=typeof(Behave.Runtime.BehaveResult))){
tick=null;
}
reset=type.GetMethod("ResetPlayAnimationAction",(BindingFlags.Instance|(BindingFlags.Public|BindingFlags.InvokeMethod)),null,new Type[] {
typeof(Behave.Runtime.Tree),
typeof(string),
typeof(float),
typeof(Behave.Runtime.IAgent),
typeof(object)},null);
if((reset!=null) && (reset.ReturnType!=typeof(void))){
reset=null;
}
if(init==null){
init=type.GetMethod("InitPlayAnimationAction",(BindingFlags.Instance|(BindingFlags.Public|BindingFlags.InvokeMethod)),null,new Type[] {
typeof(Behave.Runtime.Tree)},null);
if((init!=null) && (init.ReturnType!=typeof(Behave.Runtime.BehaveResult))){
init=null;
}
hasShortInitForwards=(init!=null);
}
if(tick==null){
tick=type.GetMethod("TickPlayAnimationAction",(BindingFlags.Instance|(BindingFlags.Public|BindingFlags.InvokeMethod)),null,new Type[] {
typeof(Behave.Runtime.Tree)},null);
if((tick!=null) && (tick.ReturnType!=typeof(Behave.Runtime.BehaveResult))){
tick=null;
}
hasShortTickForwards=(tick!=null);
}
if(reset==null){
reset=type.GetMethod("ResetPlayAnimationAction",(BindingFlags.Instance|(BindingFlags.Public|BindingFlags.InvokeMethod)),null,new Type[] {
typeof(Behave.Runtime.Tree)},null);
if((reset!=null) && (reset.ReturnType!=typeof(void))){
reset=null;
}
hasShortResetForwards=(reset!=null);
}
actionProperty=type.GetProperty("PlayAnimationAction",(BindingFlags.Instance|(BindingFlags.Public|BindingFlags.InvokeMethod)),null,typeof(Behave.Runtime.BehaveResult),new Type[0],null);
if(actionProperty!=null){
if(tick==null){
tick=actionProperty.GetGetMethod();
hasPropertyTickForwards=true;
}
if(reset==null){
reset=actionProperty.GetSetMethod();
hasPropertyResetForwards=true;
}
}
if(init!=null){
if(hasShortInitForwards){
SetInitForward(7,((Behave.Runtime.TickForwardShort)(Delegate.CreateDelegate(typeof(Behave.Runtime.TickForwardShort),target,init))));
}
else{
SetInitForward(7,((Behave.Runtime.TickForward)(Delegate.CreateDelegate(typeof(Behave.Runtime.TickForward),target,init))));
}
}
if(tick!=null){
if(hasPropertyTickForwards){
SetTickForward(7,((Behave.Runtime.TickForwardProperty)(Delegate.CreateDelegate(typeof(Behave.Runtime.TickForwardProperty),target,tick))));
}
else{
if(hasShortTickForwards){
SetTickForward(7,((Behave.Runtime.TickForwardShort)(Delegate.CreateDelegate(typeof(Behave.Runtime.TickForwardShort),target,tick))));
}
else{
SetTickForward(7,((Behave.Runtime.TickForward)(Delegate.CreateDelegate(typeof(Behave.Runtime.TickForward),target,tick))));
}
}
}
if(reset!=null){
if(hasPropertyResetForwards){
SetResetForward(7,((Behave.Runtime.ResetForwardProperty)(Delegate.CreateDelegate(typeof(Behave.Runtime.ResetForwardProperty),target,reset))));
}
else{
if(hasShortResetForwards){
SetResetForward(7,((Behave.Runtime.ResetForwardShort)(Delegate.CreateDelegate(typeof(Behave.Runtime.ResetForwardShort),target,reset))));
}
else{
SetResetForward(7,((Behave.Runtime.ResetForward)(Delegate.CreateDelegate(typeof(Behave.Runtime.ResetForward),target,reset))));
}
}
}
hasShortInitForwards=false;
hasShortTickForwards=false;
hasShortResetForwards=false;
hasPropertyTickForwards=false;
hasPropertyResetForwards=false;
// Same lookup sequence, for the PlayAudio names and ID 9.
init=type.GetMethod("InitPlayAudioAction",(BindingFlags.Instance|(BindingFlags.Public|BindingFlags.InvokeMethod)),null,new Type[] {
typeof(Behave.Runtime.Tree),
typeof(string),
typeof(float),
typeof(Behave.Runtime.IAgent),
typeof(object)},null);
if((init!=null) && (init.ReturnType!=typeof(Behave.Runtime.BehaveResult))){
init=null;
}
tick=type.GetMethod("TickPlayAudioAction",(BindingFlags.Instance|(BindingFlags.Public|BindingFlags.InvokeMethod)),null,new Type[] {
typeof(Behave.Runtime.Tree),
typeof(string),
typeof(float),
typeof(Behave.Runtime.IAgent),
typeof(object)},null);
if((tick!=null) && (tick.ReturnType!=typeof(Behave.Runtime.BehaveResult))){
tick=null;
}
reset=type.GetMethod("ResetPlayAudioAction",(BindingFlags.Instance|(BindingFlags.Public|BindingFlags.InvokeMethod)),null,new Type[] {
typeof(Behave.Runtime.Tree),
typeof(string),
typeof(float),
typeof(Behave.Runtime.IAgent),
typeof(object)},null);
if((reset!=null) && (reset.ReturnType!=typeof(void))){
reset=null;
}
if(init==null){
init=type.GetMethod("InitPlayAudioAction",(BindingFlags.Instance|(BindingFlags.Public|BindingFlags.InvokeMethod)),null,new Type[] {
typeof(Behave.Runtime.Tree)},null);
if((init!=null) && (init.ReturnType!=typeof(Behave.Runtime.BehaveResult))){
init=null;
}
hasShortInitForwards=(init!=null);
}
if(tick==null){
tick=type.GetMethod("TickPlayAudioAction",(BindingFlags.Instance|(BindingFlags.Public|BindingFlags.InvokeMethod)),null,new Type[] {
typeof(Behave.Runtime.Tree)},null);
if((tick!=null) && (tick.ReturnType!=typeof(Behave.Runtime.BehaveResult))){
tick=null;
}
hasShortTickForwards=(tick!=null);
}
if(reset==null){
reset=type.GetMethod("ResetPlayAudioAction",(BindingFlags.Instance|(BindingFlags.Public|BindingFlags.InvokeMethod)),null,new Type[] {
typeof(Behave.Runtime.Tree)},null);
if((reset!=null) && (reset.ReturnType!=typeof(void))){
reset=null;
}
hasShortResetForwards=(reset!=null);
}
actionProperty=type.GetProperty("PlayAudioAction",(BindingFlags.Instance|(BindingFlags.Public|BindingFlags.InvokeMethod)),null,typeof(Behave.Runtime.BehaveResult),new Type[0],null);
if(actionProperty!=null){
if(tick==null){
tick=actionProperty.GetGetMethod();
hasPropertyTickForwards=true;
}
if(reset==null){
reset=actionProperty.GetSetMethod();
hasPropertyResetForwards=true;
}
}
if(init!=null){
if(hasShortInitForwards){
SetInitForward(9,((Behave.Runtime.TickForwardShort)(Delegate.CreateDelegate(typeof(Behave.Runtime.TickForwardShort),target,init))));
}
else{
SetInitForward(9,((Behave.Runtime.TickForward)(Delegate.CreateDelegate(typeof(Behave.Runtime.TickForward),target,init))));
}
}
if(tick!=null){
if(hasPropertyTickForwards){
SetTickForward(9,((Behave.Runtime.TickForwardProperty)(Delegate.CreateDelegate(typeof(Behave.Runtime.TickForwardProperty),target,tick))));
}
else{
if(hasShortTickForwards){
SetTickForward(9,((Behave.Runtime.TickForwardShort)(Delegate.CreateDelegate(typeof(Behave.Runtime.TickForwardShort),target,tick))));
}
else{
SetTickForward(9,((Behave.Runtime.TickForward)(Delegate.CreateDelegate(typeof(Behave.Runtime.TickForward),target,tick))));
}
}
}
if(reset!=null){
if(hasPropertyResetForwards){
SetResetForward(9,((Behave.Runtime.ResetForwardProperty)(Delegate.CreateDelegate(typeof(Behave.Runtime.ResetForwardProperty),target,reset))));
}
else{
if(hasShortResetForwards){
SetResetForward(9,((Behave.Runtime.ResetForwardShort)(Delegate.CreateDelegate(typeof(Behave.Runtime.ResetForwardShort),target,reset))));
}
else{
SetResetForward(9,((Behave.Runtime.ResetForward)(Delegate.CreateDelegate(typeof(Behave.Runtime.ResetForward),target,reset))));
}
}
}
}
/// <summary>
/// Clears all thirty-two delegate slots, after which every TickAgent and ResetAgent call goes to
/// the agent's own Tick and Reset until forwards are registered again.
/// </summary>
public override void ResetForwards(){
AIFStartDialog=null;
AIFSStartDialog=null;
ATFStartDialog=null;
ATFSStartDialog=null;
ATFPStartDialog=null;
ARFStartDialog=null;
ARFSStartDialog=null;
ARFPStartDialog=null;
AIFEndScene=null;
AIFSEndScene=null;
ATFEndScene=null;
ATFSEndScene=null;
ATFPEndScene=null;
ARFEndScene=null;
ARFSEndScene=null;
ARFPEndScene=null;
AIFPlayAnimation=null;
AIFSPlayAnimation=null;
ATFPlayAnimation=null;
ATFSPlayAnimation=null;
ATFPPlayAnimation=null;
ARFPlayAnimation=null;
ARFSPlayAnimation=null;
ARFPPlayAnimation=null;
AIFPlayAudio=null;
AIFSPlayAudio=null;
ATFPlayAudio=null;
ATFSPlayAudio=null;
ATFPPlayAudio=null;
ARFPlayAudio=null;
ARFSPlayAudio=null;
ARFPPlayAudio=null;
}
/// <summary>
/// Position in the four-step sequence: 0 runs the ID 7 step, 1 the ID 9 step, 2 the ID 2 step, 3
/// the ID 6 step; 4 or more means the sequence is past its end.
/// </summary>
int idx0=0;
/// <summary>
/// Runs the step selected by idx0 once per call. A successful step advances idx0 and returns
/// Running, so the next step waits for the next tick; after the fourth success the sequence resets
/// and returns Success. Example: four steps that each succeed at once give Running, Running,
/// Running, then Success on the fourth tick. Any Failure resets the sequence and returns Failure; a
/// Running step returns Running with idx0 unchanged.
/// </summary>
private Behave.Runtime.BehaveResult Tick0(Behave.Runtime.IAgent agent,Behave.Runtime.Tree sender,object data){
Behave.Runtime.BehaveResult treeResult14;
{
switch (idx0){
case 0:
treeResult14=Tick4(agent,sender,data);
break;
case 1:
treeResult14=Tick3(agent,sender,data);
break;
case 2:
treeResult14=Tick1(agent,sender,data);
break;
case 3:
treeResult14=Tick2(agent,sender,data);
break;
// Reached only if idx0 is already past the last step; the sequence is reset and treated as
// completed.
default:
{
Reset0(agent,sender,data);
return Behave.Runtime.BehaveResult.Success;
}
}
}
Behave.Runtime.BehaveResult componentResult14=treeResult14;
switch (componentResult14){
case Behave.Runtime.BehaveResult.Success:
{
idx0++;
// Example: after the ID 6 step succeeds, idx0 goes from 3 to 4, which ends the sequence.
if(idx0>=4){
Reset0(agent,sender,data);
return Behave.Runtime.BehaveResult.Success;
}
else{
return Behave.Runtime.BehaveResult.Running;
}
}
// A failing step ends the whole sequence, and later steps are not run on this tick or the next.
case Behave.Runtime.BehaveResult.Failure:
{
Reset0(agent,sender,data);
return Behave.Runtime.BehaveResult.Failure;
}
// Covers Running and any other result value, leaving idx0 where it is.
default:
{
return Behave.Runtime.BehaveResult.Running;
}
}
}
/// <summary>
/// Rewinds to the first step and resets all four steps in the same order they are ticked; each step
/// reset restores its init flag and calls the reset forward for its ID, even for steps that never
/// ran.
/// </summary>
private void Reset0(Behave.Runtime.IAgent agent,Behave.Runtime.Tree sender,object data){
idx0=0;
Reset4(agent,sender,data);
Reset3(agent,sender,data);
Reset1(agent,sender,data);
Reset2(agent,sender,data);
}
/// <summary>
/// Leaf for the dialog action, ID 2, with a fixed string parameter and float 0.
/// </summary>
private Behave.Runtime.BehaveResult Tick1(Behave.Runtime.IAgent agent,Behave.Runtime.Tree sender,object data){
// Dispatch goes through the sender rather than this tree, so when this tree is nested, the outer
// tree's registered forwards handle the action.
Behave.Runtime.BehaveResult treeResult1=sender.TickAgent(agent,2,init1,sender,"0,UP",0f,data);
// Recorded on the sender right after the dispatch, which also sets the sender's LastTicked.
sender.LastTickedAction=2;
// Example: the first call passes init1=true and gets Running, so init1 becomes false and the next
// call skips the init delegate; when that call returns Success, Reset1 sets init1 back to true for
// the next run.
init1=(treeResult1!=Behave.Runtime.BehaveResult.Running);
if(treeResult1==Behave.Runtime.BehaveResult.Success){
// The step is reset on completion as well as on abort, so its reset forward runs after every
// Success or Failure.
Reset1(agent,sender,data);
return Behave.Runtime.BehaveResult.Success;
}
else{
if(treeResult1==Behave.Runtime.BehaveResult.Failure){
Reset1(agent,sender,data);
return Behave.Runtime.BehaveResult.Failure;
}
else{
return Behave.Runtime.BehaveResult.Running;
}
}
}
/// <summary>
/// Restores the init flag first, then asks the sender to reset ID 2 with the same parameters used
/// for ticking it.
/// </summary>
private void Reset1(Behave.Runtime.IAgent agent,Behave.Runtime.Tree sender,object data){
init1=true;
sender.ResetAgent(agent,2,sender,"0,UP",0f,data);
}
/// <summary>
/// Leaf for the scene-ending action, ID 6, passing an empty string parameter; otherwise the same
/// pattern as Tick1.
/// </summary>
private Behave.Runtime.BehaveResult Tick2(Behave.Runtime.IAgent agent,Behave.Runtime.Tree sender,object data){
Behave.Runtime.BehaveResult treeResult2=sender.TickAgent(agent,6,init2,sender,string.Empty,0f,data);
sender.LastTickedAction=6;
init2=(treeResult2!=Behave.Runtime.BehaveResult.Running);
if(treeResult2==Behave.Runtime.BehaveResult.Success){
Reset2(agent,sender,data);
return Behave.Runtime.BehaveResult.Success;
}
else{
if(treeResult2==Behave.Runtime.BehaveResult.Failure){
Reset2(agent,sender,data);
return Behave.Runtime.BehaveResult.Failure;
}
else{
return Behave.Runtime.BehaveResult.Running;
}
}
}
private void Reset2(Behave.Runtime.IAgent agent,Behave.Runtime.Tree sender,object data){
init2=true;
sender.ResetAgent(agent,6,sender,string.Empty,0f,data);
}
/// <summary>
/// Leaf for the audio action, ID 9, with its own fixed string parameter; same pattern as Tick1.
/// </summary>
private Behave.Runtime.BehaveResult Tick3(Behave.Runtime.IAgent agent,Behave.Runtime.Tree sender,object data){
Behave.Runtime.BehaveResult treeResult3=sender.TickAgent(agent,9,init3,sender,"0",0f,data);
sender.LastTickedAction=9;
init3=(treeResult3!=Behave.Runtime.BehaveResult.Running);
if(treeResult3==Behave.Runtime.BehaveResult.Success){
Reset3(agent,sender,data);
return Behave.Runtime.BehaveResult.Success;
}
else{
if(treeResult3==Behave.Runtime.BehaveResult.Failure){
Reset3(agent,sender,data);
return Behave.Runtime.BehaveResult.Failure;
}
else{
return Behave.Runtime.BehaveResult.Running;
}
}
}
private void Reset3(Behave.Runtime.IAgent agent,Behave.Runtime.Tree sender,object data){
init3=true;
sender.ResetAgent(agent,9,sender,"0",0f,data);
}
/// <summary>
/// Leaf for the animation action, ID 7, which Tick0 runs first in the sequence; same pattern as
/// Tick1.
/// </summary>
private Behave.Runtime.BehaveResult Tick4(Behave.Runtime.IAgent agent,Behave.Runtime.Tree sender,object data){
Behave.Runtime.BehaveResult treeResult4=sender.TickAgent(agent,7,init4,sender,"1,4",0f,data);
sender.LastTickedAction=7;
init4=(treeResult4!=Behave.Runtime.BehaveResult.Running);
if(treeResult4==Behave.Runtime.BehaveResult.Success){
Reset4(agent,sender,data);
return Behave.Runtime.BehaveResult.Success;
}
else{
if(treeResult4==Behave.Runtime.BehaveResult.Failure){
Reset4(agent,sender,data);
return Behave.Runtime.BehaveResult.Failure;
}
else{
return Behave.Runtime.BehaveResult.Running;
}
}
}
/// <summary>
/// Restores init4 and resets ID 7 through the sender with the same parameters used for ticking it.
/// </summary>
private void Reset4(Behave.Runtime.IAgent agent,Behave.Runtime.Tree sender,object data){
init4=true;
sender.ResetAgent(agent,7,sender,"1,4",0f,data);
}
}
