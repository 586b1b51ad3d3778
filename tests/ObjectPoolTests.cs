using System.Linq;
using UnityEngine;
using Xunit;

// Pools of pre-made copies, handed out, recycled and recalled when a level state is set up.
public class ObjectPoolTests : GameTest
{
	// What a pooled copy hears when handed out (InitObjectState and ResetObjectState come while it is inactive).
	class Probe : MonoBehaviour { public int resets; void ResetObject() { resets++; } }

	/// <summary>
	/// Only a pooled crate carries PreAllocatedObject; the bare one shows what the manager does
	/// with a prefab that has none.
	/// </summary>
	static GameObject Crate(bool pooled)
	{
		return Prefab.Create("Crate", go =>
		{
			if (pooled) go.AddComponent<PreAllocatedObject>();
			go.AddComponent<Probe>();
		});
	}

	static LevelStateController Level(out PreAllocatedObjectManager pool)
	{
		Scene.Load("Town_02_Main");
		PreAllocatedObjectManager crates = pool = Scene.Pool("Crates", Crate(true), 3);
		Scene.Cameras();
		Scene.Player(Vector3.zero);
		LevelStateController level = Scene.Level(LevelState.LEVEL.JERICO, l =>
		{
			l.normalState = Scene.State(l, "Normal", "");
			l.normalState.GetComponent<StateParams>().showMissionOnStart = false;
			// Wiring the pool to the Normal state makes entering that state recall every copy
			// still handed out.
			l.normalState.AddComponent<ResetObjectPoolOnStateSetup>().objectPool = crates;
		});
		Scene.Pointers();
		Run(1f);
		return level;
	}

	[Fact]
	public void PoolHandsOutRecyclesAndRecallsOnStateSetup()
	{
		PreAllocatedObjectManager pool;
		LevelStateController level = Level(out pool);
		// The copies live under a child named after the prefab plus "_Pool", all inactive until
		// handed out.
		Transform copies = pool.transform.Find("Crate_Pool");
		Assert.Equal(3, copies.childCount);
		foreach (Transform copy in copies)
			Assert.False(copy.gameObject.activeSelf);
		Assert.True(pool.PoolsAreFull());

		PreAllocatedObject a = pool.GetRandomObject().GetComponent<PreAllocatedObject>();
		GameObject b = pool.GetRandomObject();
		Assert.True(a.gameObject.activeSelf && b.activeSelf);
		// Handing a copy out calls ResetObject exactly once.
		Assert.Equal(1, b.GetComponent<Probe>().resets);
		Assert.False(pool.PoolsAreFull());

		a.ReclycleObject();
		Assert.False(a.gameObject.activeSelf);

		// b is still out here, so only the state setup can make the pool full again.
		level.SetState(Mission.MISION_TYPE.Normal);
		Run(0.5f);
		Assert.False(b.activeSelf);
		Assert.True(pool.PoolsAreFull());
		Assert.Empty(EngineLoop.Exceptions);
	}

	// Copies taken by pool ID are not handed out again at random, and a copy recycled twice comes back once.
	[Fact]
	public void ACopyInUseIsNeverHandedOutTwice()
	{
		PreAllocatedObjectManager pool;
		Level(out pool);
		GameObject a = pool.GetObject(0);
		GameObject b = pool.GetObject(0);
		GameObject c = pool.GetRandomObject();
		Assert.NotNull(c);
		Assert.Equal(3, new[] { a, b, c }.Distinct().Count());
		// All three copies are out, so there is nothing left to hand out at random.
		Assert.Null(pool.GetRandomObject());

		c.GetComponent<PreAllocatedObject>().ReclycleObject();
		// The second recycle must not queue c twice, or the next GetObject(0) would not return
		// null.
		c.GetComponent<PreAllocatedObject>().ReclycleObject();
		Assert.Same(c, pool.GetObject(0));
		Assert.Null(pool.GetObject(0));
		Assert.Empty(EngineLoop.Exceptions);
	}

	// A prefab without PreAllocatedObject gets one, an emptied pool gives null, a pool slot without prefab is skipped.
	[Fact]
	public void EmptyPoolsAndBarePrefabs()
	{
		GameObject go = new GameObject("Props");
		go.SetActive(false);
		PreAllocatedObjectManager pool = go.AddComponent<PreAllocatedObjectManager>();
		// Pool 0 has a size but no prefab, so it creates nothing.
		pool.objectPools = new ObjectPool[] { new ObjectPool(), new ObjectPool() };
		pool.objectPools[0].poolSize = 4;
		pool.objectPools[1].prefab = Crate(false);
		pool.objectPools[1].poolSize = 1;
		go.SetActive(true);
		Run(0.1f);

		// The single child comes from pool 1's one crate, since pool 0 is skipped.
		Assert.Equal(1, go.transform.childCount);
		PreAllocatedObject crate = pool.GetPreallocatedObject(1);
		Assert.NotNull(crate);
		Assert.Equal(1, crate.GetComponent<Probe>().resets);
		Assert.Null(pool.GetPreallocatedObject(1));
		crate.ReclycleObject();
		Assert.Same(crate, pool.GetPreallocatedObject(1));
		Assert.Empty(EngineLoop.Exceptions);
	}
}
