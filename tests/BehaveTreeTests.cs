/*
 * Checks the generated Behave libraries without any scene. Every tree type must instantiate and
 * map back to its type, and a cinema tree must run its actions in order and then restart.
 * FallbackAgent logs the active action ID on each Tick. WaitingAgent adds a reflected Wait method
 * that logs its float argument.
 */
using System;
using System.Collections.Generic;
using Behave.Runtime;
using Xunit;

// The generated Behave libraries (002_Assets BLEnemy, 003_Assets BLRealTimeCinemasLibrary) on the runtime stand-in.
public class BehaveTreeTests
{
	// An agent with no action methods: every action falls back to IAgent.Tick.
	class FallbackAgent : IAgent
	{
		public List<int> ticked = new List<int>();
		public List<float> floats = new List<float>();
		/// <summary>
		/// Succeeds at once, so in the cinema test each tree tick reaches one more action.
		/// </summary>
		public BehaveResult Tick(Tree sender, bool init) { ticked.Add(sender.ActiveID); return BehaveResult.Success; }
		public void Reset(Tree sender) { }
		public int SelectTopPriority(Tree sender, params int[] IDs) { return IDs[0]; }
	}

	// An agent that binds the Wait action by reflection (5-parameter form).
	class WaitingAgent : FallbackAgent
	{
		public BehaveResult TickWaitAction(Tree sender, string stringParameter, float floatParameter, IAgent agent, object data)
		{
			floats.Add(floatParameter);
			return BehaveResult.Success;
		}
	}

	[Fact]
	public void EveryTreeTypeInstantiatesAndMapsBack()
	{
		foreach (BLEnemy.TreeType type in Enum.GetValues(typeof(BLEnemy.TreeType)))
		{
			Tree tree = BLEnemy.InstantiateTree(type, new FallbackAgent());
			// Unknown has no tree: InstantiateTree gives null and the round trip is skipped.
			if (type == BLEnemy.TreeType.Unknown) { Assert.Null(tree); continue; }
			Assert.Equal(type, BLEnemy.Type(tree));
		}
		foreach (BLRealTimeCinemasLibrary.TreeType type in Enum.GetValues(typeof(BLRealTimeCinemasLibrary.TreeType)))
		{
			Tree tree = BLRealTimeCinemasLibrary.InstantiateTree(type, new FallbackAgent());
			if (type == BLRealTimeCinemasLibrary.TreeType.Unknown) { Assert.Null(tree); continue; }
			Assert.Equal(type, BLRealTimeCinemasLibrary.Type(tree));
			Assert.True(tree.Frequency > 0);
		}
	}

	[Fact]
	public void CinemaTreeTicksItsActionsInOrderThenRestarts()
	{
		FallbackAgent agent = new FallbackAgent();
		Tree tree = BLRealTimeCinemasLibrary.InstantiateTree(BLRealTimeCinemasLibrary.TreeType.Cinematics_LouisGameOver, agent);
		// The first tick runs Wait and leaves the tree Running. The second runs EndScene and
		// returns Success. The third starts over at Wait.
		Assert.Equal(BehaveResult.Running, tree.Tick(agent, null));
		Assert.Equal(BehaveResult.Success, tree.Tick(agent, null));
		Assert.Equal(BehaveResult.Running, tree.Tick(agent, null));
		int wait = (int)BLRealTimeCinemasLibrary.ActionType.Wait, end = (int)BLRealTimeCinemasLibrary.ActionType.EndScene;
		Assert.Equal(new[] { wait, end, wait }, agent.ticked);
	}

	[Fact]
	public void ReflectedForwardReplacesTheAgentFallback()
	{
		WaitingAgent agent = new WaitingAgent();
		Tree tree = BLRealTimeCinemasLibrary.InstantiateTree(BLRealTimeCinemasLibrary.TreeType.Cinematics_LouisGameOver, agent);
		tree.Tick(agent, null);
		tree.Tick(agent, null);
		// Wait now goes to TickWaitAction, which logs the float the tree passes (6), so only
		// EndScene still reaches Tick.
		Assert.Equal(new[] { 6f }, agent.floats);
		Assert.Equal(new[] { (int)BLRealTimeCinemasLibrary.ActionType.EndScene }, agent.ticked);
	}
}
