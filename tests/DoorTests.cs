using UnityEngine;
using Xunit;

// Doors that open for the Kid (and those with him), locked ones with a key he picks up.
public class DoorTests : GameTest
{
	// A door as the designer sets one up: a trigger box in the doorway for the Kid and the townsfolk (layers
	// Player and Default), the leaf on a hinge whose spring swings it to 90 degrees once used, and its sound.
	static DoorController Door(Vector3 position, bool locked)
	{
		GameObject go = new GameObject("Door");
		// The door is built inactive so DoorController wakes only once the joint, mask and key are
		// set.
		go.SetActive(false);
		go.transform.position = position;
		BoxCollider doorway = go.AddComponent<BoxCollider>();
		doorway.isTrigger = true;
		doorway.size = new Vector3(3, 3, 3);
		AudioSource sound = go.AddComponent<AudioSource>();
		sound.playOnAwake = false;
		sound.clip = new AudioClip();
		sound.clip.length = 1f;
		GameObject leaf = Scene.Child(go, "Leaf", new Vector3(1, 0, 0));
		leaf.AddComponent<Rigidbody>().useGravity = false;
		HingeJoint hinge = leaf.AddComponent<HingeJoint>();
		JointSpring spring = hinge.spring;
		spring.targetPosition = 90;
		hinge.spring = spring;
		DoorController door = go.AddComponent<DoorController>();
		door.joint = hinge;
		// One bit each for the Player and Default layers, so both the Kid and the townsfolk set it
		// off.
		door.triggerMask = (1 << LayerMask.NameToLayer("Player")) | (1 << LayerMask.NameToLayer("Default"));
		door.requireKey = locked;
		// Key 7 matches the KeyPickup in the locked-door test.
		door.keyID = 7;
		door.useKey = true;
		go.SetActive(true);
		return door;
	}

	// The prison level with the Kid at the origin and what `build` adds; the level's GlobalPointers object wakes once
	// the scene's objects exist.
	static PlayerPointers Prison(System.Action<LevelStateController> build)
	{
		PlayerPointers player = Scene.LevelWithPlayer(LevelState.LEVEL.PRISON, build);
		// Two seconds lets the level's state set up, and with it anything `build` hooked to that
		// setup.
		Run(2f);
		return player;
	}

	static void WalkTo(PlayerPointers player, Vector3 position)
	{
		player.transform.position = position;
		Run(0.5f);
	}

	static bool Opened(DoorController door)
	{
		// A door counts as open when its spring is on, aimed at 90 degrees, and the leaf is left
		// to physics.
		return door.joint.useSpring && door.joint.spring.targetPosition == 90 && !door.joint.rigidbody.isKinematic;
	}

	static bool Shown(Renderer renderer)
	{
		return renderer.enabled;
	}

	[Fact]
	public void LockedDoorOpensOnlyOnceTheKidHasPickedUpItsKey()
	{
		PlayerPointers player = Prison(null);
		DoorController door = Door(new Vector3(10, 0, 0), true);
		GameObject key = new GameObject("Key");
		key.transform.position = new Vector3(-10, 0, 0);
		key.AddComponent<SphereCollider>().isTrigger = true;
		key.AddComponent<KeyPickup>().keyID = 7;
		HUDMessage message = GlobalPointers.Instance.gameUI.hudMessage;
		PlayerHUDManager hud = GlobalPointers.Instance.playerHUD;
		Run(0.5f);

		WalkTo(player, new Vector3(10, 0, 0));
		Assert.False(Opened(door));
		// Without the key, the door stays shut and shows this message.
		Assert.Equal("You need a key to open this door", message.messageText.Text);
		Assert.True(Shown(message.messageText.renderer));
		WalkTo(player, Vector3.zero);
		// Walking away hides the message again.
		Assert.False(Shown(message.messageText.renderer));

		WalkTo(player, new Vector3(-10, 0, 0));
		// The key object is switched off once picked up. The first key also shows tutorial 10 and
		// records firstKeyPickedUp = 1.
		Assert.False(key.activeSelf);
		Assert.True(Shown(hud.keySprite.renderer));
		Assert.True(GlobalPointers.Instance.gameUI.transform.Find("Tutorials/Tutorial10/Text").renderer.enabled);
		Assert.Equal(1, LoadSaveController.Instance.gameData.firstKeyPickedUp);

		WalkTo(player, new Vector3(10, 0, 0));
		Assert.True(Opened(door));
		Assert.True(door.soundFX.isPlaying);
		// With useKey set, opening the door uses the key up, so the HUD key sprite goes too.
		Assert.False(player.inventory.PlayerHaskey(7));
		Assert.False(Shown(hud.keySprite.renderer));
		Assert.Empty(EngineLoop.Exceptions);
	}

	[Fact]
	public void CellsTheLevelOpensTellThoseInsideAndStayOpenForAnyone()
	{
		// The prison's state opens both (locked) cells when it is set up; a hostage waits in the first one
		// and steps out when it opens
		MultiDoorController cells = null;
		CowboyActor hostage = null;
		PlayerPointers player = Prison(level =>
		{
			GameObject state = level.normalState;
			cells = state.AddComponent<MultiDoorController>();
			cells.doors = new DoorController[] { Door(new Vector3(10, 0, 0), true), Door(new Vector3(-10, 0, 0), true) };
			SendMessageOnStateSetup opener = state.AddComponent<SendMessageOnStateSetup>();
			// The misspelt field name is as the component declares it.
			opener.reciever = state;
			opener.message = "OpenDoors";
			hostage = Scene.Actor("Hostage", new Vector3(10, 0, 0));
			SetActorOnEvent walkOut = hostage.gameObject.AddComponent<SetActorOnEvent>();
			walkOut.actor = hostage;
			walkOut.eventToCatch = SetActorOnEvent.GAME_EVENT.DOOR_OPENED;
			walkOut.setPosition = true;
			walkOut.referenceTransform = Scene.Child(state, "OutsideTheCell", new Vector3(10, 0, 5)).transform;
		});
		// By the time Prison returns, the state's setup has already opened both locked cells.
		Assert.True(Opened(cells.doors[0]));
		Assert.True(Opened(cells.doors[1]));
		// The DOOR_OPENED event moved the hostage to OutsideTheCell.
		Assert.Equal(new Vector3(10, 0, 5), hostage.transform.position);

		// The Kid has no key, but the cell is open already
		WalkTo(player, new Vector3(-10, 0, 0));
		// An already opened cell never shows the locked-door message, key or not.
		Assert.Equal("", GlobalPointers.Instance.gameUI.hudMessage.messageText.Text);
		Assert.True(Opened(cells.doors[1]));
		Assert.Empty(EngineLoop.Exceptions);
	}
}
