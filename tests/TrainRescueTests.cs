/*
 * Builds the PrisonBreak level with a "Save Louis" mission state worth 300 money, and gives that
 * state either the train chase or a game-over component. The tests then run time and check the HUD
 * countdown, the hint, the train starting and hitting what is on the line, the game-over menu and
 * the money paid. Level passes the inactive state to a callback. The components that callback adds
 * are therefore in place when the state is switched back on.
 */
using UnityEngine;
using Xunit;

// Save Louis before the train: a countdown on the HUD, hints, the train that arrives 20 s early, game over at 0.
public class TrainRescueTests : GameTest
{
	// What the train runs into: a hit of its power.
	class Victim : MonoBehaviour { public float hit; void HitWithProjectile(ProjectileHitInfo info) { hit = info.power; } }

	static void Level(System.Action<GameObject> state)
	{
		Scene.Load("PrisonBreak");
		Scene.Cameras();
		PlayerPointers player = Scene.Player(new Vector3(10, 0, 0));
		Scene.CameraRig(player);
		Scene.Level(LevelState.LEVEL.JERICO, l =>
		{
			l.normalState = Scene.State(l, "SaveLouis", "Save Louis");
			l.normalState.GetComponent<Mission>().rewardMoney = 300;
			// The state stays inactive while the callback adds components, so none of them starts
			// before the others exist.
			l.normalState.SetActive(false);
			state(l.normalState);
			l.normalState.SetActive(true);
		});
		Scene.Pointers();
	}

	// The chase on the state: a 30 s timer, the train (with its deadly front) 150 m down the line.
	static TrainLouis Chase(GameObject state)
	{
		GameObject train = new GameObject("Train");
		train.transform.position = new Vector3(0, 0, -150);
		TrainMove move = train.AddComponent<TrainMove>();
		// The train starts disabled, and the test expects TrainLouis to enable it later.
		move.enabled = false;
		GameObject front = Scene.Child(train, "Front", new Vector3(0, 1, 0));
		front.AddComponent<BoxCollider>().size = new Vector3(4, 2, 2);
		// The front is a 4×2×2 trigger, so the train detects what it runs into without a physical
		// collision.
		front.GetComponent<BoxCollider>().isTrigger = true;
		front.AddComponent<TrainMoveCollision>();
		TrainLouis louis = state.AddComponent<TrainLouis>();
		louis.rescueTimer = 30;
		louis.train = move;
		louis.chimenea = Scene.Child(train, "Chimney", Vector3.zero).AddComponent<ParticleEmitter>();
		louis.chimenea.emit = false;
		louis.trainSoundFX = train.AddComponent<AudioSource>();
		louis.trainSoundFX.clip = new AudioClip();
		louis.trainSoundFX.loop = true;
		Scene.Child(state, "Complete", Vector3.zero).AddComponent<TrainLouisComplete>().trainLouis = louis;
		return louis;
	}

	[Fact]
	public void CountdownHintsTrainAndGameOverWhenTimeRunsOut()
	{
		TrainLouis louis = null;
		Level(state => louis = Chase(state));
		GameObject bandit = new GameObject("Bandit");
		bandit.tag = "Enemy";
		// The bandit stands on the line at z = -30, between the train at -150 and the origin, so
		// the moving train reaches it.
		bandit.transform.position = new Vector3(0, 1, -30);
		bandit.AddComponent<CapsuleCollider>();
		bandit.AddComponent<Rigidbody>().isKinematic = true;
		Victim victim = bandit.AddComponent<Victim>();
		Run(1f);
		Scene.Tap(GlobalPointers.Instance.gameUI.missionMenu.startMissionButton);
		HUDTimer timer = GlobalPointers.Instance.playerHUD.hudTimer;
		HUDMessage hint = GlobalPointers.Instance.gameUI.hudMessage;
		// Eight seconds into the 30 s timer, the HUD is expected to read 00:21.
		Run(8f);
		Assert.False(timer.secText.IsHidden());
		Assert.Equal("00:21", timer.minText.Text + ":" + timer.secText.Text);
		Assert.Equal("Quickly! get to Louis, time is running short", hint.messageText.Text);
		Assert.True(hint.messageText.renderer.enabled);

		// After 12 s, with 18 s left, the train, its smoke and its looping sound are all expected
		// to be running.
		Run(4f);
		Assert.True(louis.train.enabled && louis.chimenea.emit && louis.trainSoundFX.isPlaying);
		Run(6f);
		Assert.Equal(10000f, victim.hit);

		// The total reaches 33 s, past the 30 s timer. Game over is expected, with no reward paid
		// and the minutes shown in red.
		Run(15f);
		Assert.True(GlobalPointers.Instance.gameUI.gameOverMenu.IsVisible);
		Assert.Equal(0, LoadSaveController.Instance.gameData.money);
		Assert.Equal(Color.red, timer.minText.Color);
		Assert.Empty(EngineLoop.Exceptions);
	}

	// Louis saved in time (his dialog ends): the reward is paid once and the time-out shows no game over.
	[Fact]
	public void RescueInTimeIsRewardedOnceWithoutAGameOver()
	{
		RescueHostages rescue = null;
		Level(state =>
		{
			Chase(state);
			rescue = state.AddComponent<RescueHostages>();
			// With a single hostage, one Rescue call completes the rescue.
			rescue.numHostages = 1;
		});
		Run(1f);
		Scene.Tap(GlobalPointers.Instance.gameUI.missionMenu.startMissionButton);
		Run(5f);
		rescue.Rescue();
		Run(3f);
		Assert.Equal("MISSION COMPLETE!", GlobalPointers.Instance.gameUI.missionMenu.missionNameLabel.Text);
		Scene.Tap(GlobalPointers.Instance.gameUI.missionMenu.startMissionButton);
		// Runs 30 s past the rest of the timer. The money must still be the single reward of 300,
		// and no game over may appear.
		Run(30f);
		Assert.Equal(300, LoadSaveController.Instance.gameData.money);
		Assert.False(GlobalPointers.Instance.gameUI.gameOverMenu.IsVisible);
	}

	// The game-over state of the chase writes its own text on the game-over menu and rewinds the story.
	[Fact]
	public void GameOverStateShowsItsText()
	{
		Level(state =>
		{
			state.GetComponent<StateParams>().showMissionOnStart = false;
			TrainLouisGameOver gameOver = state.AddComponent<TrainLouisGameOver>();
			// The state's parent is the level object that carries the LevelStateController.
			gameOver.levelStateController = state.transform.parent.GetComponent<LevelStateController>();
			gameOver.gameOverMessage = "The train got Louis";
		});
		// The story index is set to 2 so the test can show the game-over state rewinding it to 0.
		GlobalPointers.Instance.levelStateController.storyStateIndex = 2;
		Run(4f);
		GameOverMenu menu = GlobalPointers.Instance.gameUI.gameOverMenu;
		Assert.True(menu.IsVisible);
		Assert.Equal("The train got Louis", menu.gameOverText.Text);
		Assert.Equal(0, GlobalPointers.Instance.levelStateController.storyStateIndex);
	}
}
