/*
 * Tests scripted actors on a free-roam level: each test wires reactions and markers, advances the
 * game with Run for set spans of seconds, then checks positions, facing, AI commands, animations
 * and enabled components. Add builds each reaction on a child of the given object. Marker gives a
 * placed transform a yaw. Level's callback receives the normal state object, which the reactions
 * hang under. Each test ends by requiring that EngineLoop recorded no exceptions.
 */
using UnityEngine;
using Xunit;

// Scripted actors.
public class ActorTests : GameTest
{
	// A reaction on its own object under `parent`, its fields set before it wakes.
	static T Add<T>(GameObject parent, string name, System.Action<T> set) where T : MonoBehaviour
	{
		GameObject go = Scene.Child(parent, name, Vector3.zero);
		// While the object is inactive, the component's awake and enable callbacks wait until set
		// has filled its fields; on an active object they would run inside AddComponent with
		// default values.
		go.SetActive(false);
		T reaction = go.AddComponent<T>();
		set(reaction);
		go.SetActive(true);
		return reaction;
	}

	static Transform Marker(GameObject parent, string name, Vector3 position, float yaw)
	{
		Transform marker = Scene.Child(parent, name, position).transform;
		// A world yaw about y: 90 degrees turns forward (0,0,1) into (1,0,0), which is why the
		// tests compare forward.x with 1 after facing a marker of yaw 90.
		marker.rotation = Quaternion.Euler(0, yaw, 0);
		return marker;
	}

	// A level in free roam with the player and the camera rig; `state` fills the level's state.
	static void Level(System.Action<GameObject> state)
	{
		Scene.Load("Town_02_Main");
		Scene.Cameras();
		PlayerPointers player = Scene.Player(new Vector3(0, 0, -8));
		Scene.CameraRig(player);
		Scene.Level(LevelState.LEVEL.JERICO, l => {
			l.normalState = Scene.State(l, "Normal", "");
			l.normalState.GetComponent<StateParams>().showMissionOnStart = false;
			// state is null in the cinema-mode test, which needs only the level, the player and
			// the camera rig.
			if (state != null) state(l.normalState);
		});
		Scene.Pointers();
	}

	[Fact]
	public void StateSetupPlacesTheActorThenWalksItToItsMark()
	{
		CowboyActor louis = null;
		Transform facing = null, destination = null;
		Level(state => {
			louis = Scene.Actor("Louis", new Vector3(-5, 0, 0));
			facing = Marker(state, "Facing", Vector3.zero, 90);
			destination = Marker(state, "Destination", new Vector3(5, 0, 6), 0);
			GameObject arrival = Add<SetActorOnDestinationReached>(state, "OnArrival", a => {
				a.actor = louis;
				a.setOrientation = true;
				a.referenceTransform = facing;
			}).gameObject;
			Add<SetActorOnEvent>(state, "OnStateSetup", e => {
				e.actor = louis;
				e.eventToCatch = SetActorOnEvent.GAME_EVENT.STATE_SETUP;
				e.setPosition = true;
				// On state setup the actor is snapped to this marker at (5,0,0); after the
				// one-second delay it walks along +z to the destination at (5,0,6).
				e.referenceTransform = Marker(state, "Start", new Vector3(5, 0, 0), 180);
				e.playAnimation = true;
				e.animationClipName = "Cowboy_idle2";
				e.moveActor = true;
				e.delay = 1f;
				e.destination = destination;
				e.destinationReachedObjectListener = arrival;
			});
		});
		Animation animation = louis.characterPointers.animationController.animation;

		// Half a second in, the delay has not run out, so the actor stands on the start marker
		// playing the idle clip.
		Run(0.5f);
		Assert.Equal(new Vector3(5, 0, 0), louis.transform.position);
		Assert.True(animation.IsPlaying("Cowboy_idle2"));
		// At 1.5 s the walk is half a second old, so the actor has left z=0 and its command is
		// Walk.
		Run(1f);
		Assert.True(louis.transform.position.z > 0.5f);
		Assert.Equal(AIFollow.AICommand.Walk, louis.characterPointers.aiFollow.command);
		// By 4 s it has covered the 6 units: the command is none, z matches 6 to one decimal
		// place, and the OnArrival reaction has turned it to face +x.
		Run(2.5f);
		Assert.Equal(AIFollow.AICommand.none, louis.characterPointers.aiFollow.command);
		Assert.Equal(destination.position.z, louis.transform.position.z, 1);
		Assert.Equal(1f, louis.transform.forward.x, 3);
		Assert.Empty(EngineLoop.Exceptions);
	}

	// Cinema mode parks an enemy (AI, health, radar, weapons off) until the reset; an actor walked
	// while inactive comes back; a look-at speed of 0 is refused.
	[Fact]
	public void CinemaModeParksAnEnemyUntilReset()
	{
		Level(null);
		GameObject bandit = (GameObject)Object.Instantiate(Scene.EnemyPrefab("Bandit", Enemy.EnemyType.Attack), new Vector3(20, 0, 20), Quaternion.identity);
		CharacterPointers character = bandit.GetComponent<EnemyPointers>().characterPointers;
		Actor actor = character.actor;
		Run(0.5f);

		actor.ActorInit();
		Run(0.1f);
		Assert.False(character.enemyAIScript.enabled);
		Assert.False(character.enemyController.enabled);
		Assert.False(character.healthScript.enabled);
		Assert.True(character.targetController.cinemaMode);
		Assert.True(character.weaponManager.WeaponsHidden());
		actor.LookAtSpeed = 0;
		Assert.Equal(1f, actor.LookAtSpeed);
		// The character is switched off first so that the next assertion shows StartAIFollow
		// activating it again.
		character.gameObject.SetActive(false);
		actor.StartAIFollow(new Vector3[] { new Vector3(20, 0, 20), new Vector3(20, 0, 30) }, 2f);
		Assert.True(character.gameObject.activeSelf);
		// Following the path from z=20 toward z=30 at speed 2 for one second puts it about 2 units
		// along, so z lies between 21.5 and 22.5.
		Run(1f);
		Assert.InRange(character.transform.position.z, 21.5f, 22.5f);

		actor.ActorReset();
		Run(0.1f);
		Assert.True(character.enemyAIScript.enabled);
		Assert.True(character.enemyController.enabled);
		Assert.True(character.healthScript.enabled);
		Assert.False(character.targetController.cinemaMode);
		Assert.False(character.weaponManager.WeaponsHidden());
		Assert.Equal(3f, character.aiFollow.speed);
		Assert.Empty(EngineLoop.Exceptions);
	}

	// The end of the waves (after a delay) and a dialog's end send the actor walking; a stop trigger
	// halts it on the way, which counts as arrival.
	[Fact]
	public void WavesEndAndDialogEndMoveTheActorUntilAStopTrigger()
	{
		CowboyActor louis = null;
		GameObject listener = null;
		Level(state => {
			louis = Scene.Actor("Louis", Vector3.zero);
			listener = Add<SetActorOnDestinationReached>(state, "OnArrival", a => {
				a.actor = louis;
				a.setOrientation = true;
				a.referenceTransform = Marker(state, "Facing", Vector3.zero, 90);
			}).gameObject;
			Add<MoveActorWaveEnd>(state, "OnWavesEnd", m => {
				m.actor = louis;
				m.delay = 0.5f;
				m.destination = Marker(state, "Far", new Vector3(0, 0, 10), 0);
				m.destinationReachedObjectListener = listener;
			});
			Add<MoveActorOnDialogEnd>(state, "OnDialogEnd", m => {
				m.actor = louis;
				m.destination = Marker(state, "Back", new Vector3(0, 0, 1), 0);
				m.destinationReachedObjectListener = listener;
			});
		});
		// This trigger box at z=5 lies on the straight walk from the origin to z=10, and it names
		// this actor as the one to stop.
		GameObject stop = new GameObject("Stop");
		stop.transform.position = new Vector3(0, 1, 5);
		stop.AddComponent<BoxCollider>().isTrigger = true;
		stop.AddComponent<StopActorMovementOnTrigger>().actorToStop = louis.gameObject;
		Run(0.5f);

		// The walk starts 0.5 s after this message. 4 s is enough to reach the stop box but not
		// z=10, so the actor must end between 3.5 and 5 with the arrival facing applied.
		GlobalPointers.Instance.levelStateController.BroadcastMessage("EnemyWavesEnd");
		Run(4f);
		Assert.Equal(AIFollow.AICommand.none, louis.characterPointers.aiFollow.command);
		Assert.InRange(louis.transform.position.z, 3.5f, 5f);
		Assert.Equal(1f, louis.transform.forward.x, 3);

		// Facing is set back to +z so the later forward.x check shows that the second arrival
		// applied the facing again.
		louis.transform.forward = Vector3.forward;
		GlobalPointers.Instance.levelStateController.BroadcastMessage("DialogOver");
		// The dialog end sends the actor back to the Back marker at z=1, where arrival again turns
		// it toward +x.
		Run(2f);
		Assert.Equal(1f, louis.transform.position.z, 1);
		Assert.Equal(1f, louis.transform.forward.x, 3);
		Assert.Empty(EngineLoop.Exceptions);
	}

	// The cowboy's cinema moves, sent as a cinema sends them: aim, laugh, die (the body is put away).
	[Fact]
	public void CowboyAimsLaughsAndDies()
	{
		CowboyActor louis = null;
		Level(state => louis = Scene.Actor("Louis", new Vector3(0, 0, -4)));
		louis.audio.clip = new AudioClip();
		louis.audio.clip.length = 2;
		Run(0.5f);
		Animation animation = louis.characterPointers.animationController.animation;
		Weapon revolver = louis.characterPointers.weaponManager.weapons[0];
		// The revolver is hidden first so that AimPistol showing it can be observed.
		revolver.HideWeapon();

		louis.SendMessage("AimPistol");
		Assert.True(revolver.IsVisible());
		Assert.Equal(320f, revolver.parentBone.localEulerAngles.y, 1);
		louis.SendMessage("Laugh");
		Assert.True(louis.audio.isPlaying);
		Assert.True(animation.IsPlaying("Enemy_RisaMalo"));
		louis.SendMessage("KillActor");
		Assert.True(louis.characterPointers.healthScript.IsDeath);
		Assert.False(louis.gameObject.activeSelf);
		Assert.Empty(EngineLoop.Exceptions);
	}
}
