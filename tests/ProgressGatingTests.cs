using UnityEngine;
using Xunit;

// Level content shown or hidden by the story progress of the save and by the level's state.
public class ProgressGatingTests : GameTest
{
	// With the save at progress 3, content unlocked at 2 shows and content unlocked at 5 stays hidden (its root
	// on); when the level moves into the story state listed in lockForStates, that content goes away.
	[Fact]
	public void ContentFollowsStoryProgressAndTheLevelState()
	{
		PlayerPrefs.SetInt("StoryProgressPlayer0", 3);
		Scene.LevelWithPlayer(LevelState.LEVEL.JERICO, l => l.storyStates = new[] { Scene.State(l, "Story0", "") });
		LevelStateController level = GlobalPointers.Instance.levelStateController;
		MapLocationSettings story0 = new MapLocationSettings();
		story0.levelState = Mission.MISION_TYPE.Story;
		GameObject outlaw = Group("Outlaws", 2, g => g.lockForStates = new[] { story0 });
		GameObject deputy = Group("Posse", 5, null);
		GameObject change = Scene.Child(level.normalState, "NextState", Vector3.zero);
		change.SetActive(false);
		SetLevelStateOnStateSetup next = change.AddComponent<SetLevelStateOnStateSetup>();
		next.state = Mission.MISION_TYPE.Story;
		next.delay = 1;
		change.SetActive(true);
		Run(0.5f);

		Assert.True(outlaw.active);
		Assert.False(deputy.active);
		Assert.True(deputy.transform.parent.gameObject.active);
		Run(1f);
		Assert.Equal(Mission.MISION_TYPE.Story, level.currentState);
		Assert.False(outlaw.active);
		Assert.Empty(EngineLoop.Exceptions);
	}

	// States marked destroyWhenNotNeeded are destroyed when not chosen, unless the progress is one of their
	// exceptions (or, inverted, is not), of one or several; the others are only turned off.
	[Fact]
	public void UnneededStatesAreDestroyedOutsideTheirProgressLevels()
	{
		PlayerPrefs.SetInt("StoryProgressPlayer0", 3);
		GameObject[] story = new GameObject[5];
		GameObject minigame = null;
		Scene.LevelWithPlayer(LevelState.LEVEL.JERICO, l => {
			for (int i = 0; i < story.Length; i++)
				story[i] = Scene.State(l, "Story" + i, "");
			l.storyStates = (GameObject[])story.Clone();
			Unneeded(story[0], false, 3);
			Unneeded(story[1], false, 1);
			Unneeded(story[2], true, 3);
			Unneeded(story[4], false, 1, 3);
			minigame = Scene.State(l, "MiniGame0", "");
			l.minigameStates = new[] { minigame };
			Unneeded(minigame, true, 1);
		});
		LevelStateController level = GlobalPointers.Instance.levelStateController;
		Run(0.5f);

		Assert.True(level.normalState.active);
		Assert.True(story[0] && !story[0].active);
		Assert.False(story[1]);
		Assert.False(story[2]);
		Assert.True(story[3] && !story[3].active);
		Assert.True(story[4] && !story[4].active);
		Assert.True(minigame && !minigame.active);
		Assert.Empty(EngineLoop.Exceptions);
	}

	// lockAtGreaterProg shows content only at its exact progress level, lockForThisLevels hides it at the listed
	// ones; reloading the save ("Load Data") sends CheckProgress to everything, which follows the new progress.
	[Fact]
	public void ExactAndListedProgressLevelsFollowAReload()
	{
		PlayerPrefs.SetInt("StoryProgressPlayer0", 3);
		Scene.LevelWithPlayer(LevelState.LEVEL.JERICO, null);
		GameObject sheriff = Group("Sheriff", 3, g => g.lockAtGreaterProg = true);
		GameObject townsfolk = Group("Townsfolk", 0, g => g.lockForThisLevels = new[] { 4 });
		Run(0.5f);
		Assert.True(sheriff.active && townsfolk.active);

		PlayerPrefs.SetInt("StoryProgressPlayer0", 4);
		LoadSaveController.Instance.Load();
		Assert.False(sheriff.active || townsfolk.active);
		Assert.True(townsfolk.transform.parent.gameObject.active);
		Assert.Empty(EngineLoop.Exceptions);
	}

	// Without a level (its LevelStateController) the content is left as the scene holds it.
	[Fact]
	public void NothingChangesWithoutALevel()
	{
		Scene.Load("MainMenuTown");
		GameObject posse = Group("Posse", 5, null);
		Run(0.5f);
		Assert.True(posse.active);
		Assert.Empty(EngineLoop.Exceptions);
	}

	static void Unneeded(GameObject state, bool invert, params int[] exceptions)
	{
		StateParams stateParams = state.GetComponent<StateParams>();
		stateParams.destroyWhenNotNeeded = true;
		stateParams.invertLevelExceptions = invert;
		stateParams.progLevelExceptions = exceptions;
	}

	// A scene object whose children show from progress `unlockAt`, with one child.
	static GameObject Group(string name, int unlockAt, System.Action<SetChildrenActiveWithGameProgress> set)
	{
		GameObject group = new GameObject(name);
		group.SetActive(false);
		SetChildrenActiveWithGameProgress gate = group.AddComponent<SetChildrenActiveWithGameProgress>();
		gate.unlockedAtProgLevel = unlockAt;
		if (set != null) set(gate);
		GameObject child = Scene.Child(group, name + "Member", Vector3.zero);
		group.SetActive(true);
		return child;
	}
}
