/*
 * These xUnit tests drive the stage scene frame by frame through the World and Game helpers and
 * check positions, counts, static fields and the sounds recorded in World.said. Each test starts
 * from a fresh world. World.Open resets the engine and PlayerPrefs, sets all three static bullet
 * counts to 300 and seeds Random with 7, and World.Enter then taps stageSelectButton from
 * mapSelection. Because gameManager.bulletsrem and World.said are static and shared, the
 * assembly-wide CollectionBehavior attribute runs the tests one at a time.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class StageTests
{
	/// <summary>
	/// Returns every active object carrying the tag, so the tests can count instances and not just
	/// find one.
	/// </summary>
	static GameObject[] Tagged(string tag) { return GameObject.FindGameObjectsWithTag(tag); }

	[Fact]
	public void EnteringTheStageSpawnsOnePlayerAndRigAndKeepsTheManager()
	{
		World.Open("mapSelection");
		// The manager is captured before the stage loads, so the check after it can confirm that
		// the same instance survived the scene change.
		var kept = World.Manager;
		Game.Tap("stageSelectButton");
		Game.Wait(0.3f);
		Assert.Equal(4, Application.loadedLevel);
		// All four counts are compared as one array, so a failure shows every count at once.
		// Exactly one of each means the kept manager was not duplicated by the new scene.
		Assert.Equal(new[] { 1, 1, 1, 1 }, new[] { Tagged("Player").Length, Tagged("camera").Length, Tagged("MainCamera").Length, Tagged("gameManager").Length });
		Assert.Same(kept, World.Manager);
		// The first visit sets progress to 1; the second-visit test expects 2.
		Assert.Equal(1, kept.Level11Progress);
		Assert.Contains("sound stageMusic", World.said);
	}

	[Fact]
	public void HoldingTheArrowsWalksTheStageAlong()
	{
		World.Enter();
		Transform player = World.Player.transform, background = GameObject.FindWithTag("background").transform, sign = GameObject.FindWithTag("tySign").transform;
		// The sign's start x is kept because the sign is expected to move by the player's offset,
		// not to match the player's x.
		float signX = sign.position.x;
		Game.Hold("rightButton", 1);
		// A one-second hold moves the player 7 units, so the walk speed is 7 units per second. The
		// background and camera x match the player, and the sign shifts by the same 7.
		Assert.Equal(7, player.position.x, 2);
		Assert.Equal(7, background.position.x, 2);
		Assert.Equal(signX + 7, sign.position.x, 2);
		Assert.Equal(player.position.x, Camera.main.transform.position.x, 2);
		Game.Hold("leftButton", 0.5f);
		// Half a second left goes back 3.5 units: 7 − 3.5 = 3.5.
		Assert.Equal(3.5f, player.position.x, 2);
		Assert.Equal(3.5f, background.position.x, 2);
		// Facing is the sign of localScale.x, and even a 0.1 s hold right turns the player back.
		Assert.Equal(-1.7f, player.localScale.x);
		Game.Hold("rightButton", 0.1f);
		Assert.Equal(1.7f, player.localScale.x);
	}

	[Fact]
	public void AttackButtonFiresTheWeapon()
	{
		World.Enter();
		Game.Tap("attackButton");
		Assert.Single(Tagged("bullet"));
		Assert.NotNull(GameObject.Find("bulletShell(Clone)"));
		Assert.Contains("sound handgunShot", World.said);
		// One shot takes the static count from the 300 set by World.Open to 299.
		Assert.Equal(299, gameManager.bulletsrem);
		Assert.Equal(1, World.Manager.timesShot);
		// The player starts facing right, so the bullet appears ahead of it.
		Assert.True(Tagged("bullet")[0].transform.position.x > World.Player.transform.position.x);
	}

	[Fact]
	public void NoShotWithoutBullets()
	{
		World.Enter();
		// The count is static, so it is set directly after entering; the next World.Open puts it
		// back to 300.
		gameManager.bulletsrem = 0;
		Game.Tap("attackButton");
		Assert.Empty(Tagged("bullet"));
		Assert.Equal(0, World.Manager.timesShot);
		Assert.DoesNotContain("sound handgunShot", World.said);
	}

	[Fact]
	public void BulletsDamageAZombieUntilItDiesForPoints()
	{
		World.Enter();
		World.Life.health = 1000;
		var zombie = World.NearZombie();
		var counter = World.Counter;
		// This is the number of zombies spawned but no longer alive, which the kill should raise
		// by exactly one.
		int gone = counter.zbspawned - counter.m_numZombies;
		Game.Tap("attackButton");
		Game.Wait(0.3f);
		// A fresh zombie has 14 health and one hit takes between 2.8 and 3.1, leaving 10.9 to
		// 11.2.
		Assert.InRange(zombie.enemyHealth, 14 - 3.1f, 14 - 2.8f);
		// Keeps firing whenever no bullet is in flight, for up to 5 s.
		World.Shoot(() => zombie.isDead, 5);
		Assert.Contains("sound zombieExplodes", World.said);
		// Short frames while it dies, then normal ones: its one-second wait may end for several steps in one frame.
		Time.timeScale = 0.1f;
		Game.Wait(0.2f);
		Time.timeScale = 1;
		World.Until(() => zombie == null, 2);
		var m = World.Manager;
		Assert.InRange(m.playerScore, 1, 6);
		// The kill is counted once in both totals.
		Assert.Equal(new[] { 1, 1 }, new[] { m.zombieskilled, m.m_numZombiesTotal });
		Assert.Equal(gone + 1, counter.zbspawned - counter.m_numZombies);
	}

	[Fact]
	public void ZombiesSpawnChaseHurtAndAreDroppedFarAway()
	{
		World.Enter();
		World.Life.health = 1000;
		// Walking 2 s carries the player 14 units right, into the spawn area.
		Game.Hold("rightButton", 2);
		World.Until(() => World.Zombies == 1, 10);
		// The first zombie appears 12 to 15 units ahead of the player.
		Assert.InRange(Tagged("enemy")[0].transform.position.x - World.Player.transform.position.x, 12, 15);
		World.Until(() => World.Zombies == 3, 10);
		var counter = World.Counter;
		World.Until(() => World.Life.health < 1000, 20);
		// The bite came from a zombie within 4.2 units of the player.
		Assert.Contains(Tagged("enemy"), z => Vector3.Distance(z.transform.position, World.Player.transform.position) <= 4.2f);
		World.Until(() => Time.time > 20, 20);
		int spawned = counter.zbspawned;
		Assert.InRange(spawned, 3, 4);
		// Between 20 s and 89 s no zombie spawns; one more arrives by 91 s.
		World.Until(() => Time.time > 89, 90);
		Assert.Equal(spawned, counter.zbspawned);
		World.Until(() => Time.time > 91, 3);
		Assert.Equal(spawned + 1, counter.zbspawned);
		int alive = World.Zombies;
		// A zombie moved 30 units away is removed within a single frame, and the counter drops
		// with it.
		Tagged("enemy")[0].transform.position = World.Player.transform.position + new Vector3(30, 0, 0);
		Game.Wait(Engine.step);
		Assert.Equal(alive - 1, World.Zombies);
		Assert.Equal(alive - 1, Tagged("enemy").Length);
		// Once the count jumps past three, as when two spawners send zombies together, the spawner stops after one more.
		foreach (var z in Tagged("enemy")) z.transform.position = World.Player.transform.position + new Vector3(30, 0, 0);
		var spawner = GameObject.FindWithTag("enemyHome").GetComponent<ramdomSpawn>();
		World.Until(() => spawner.invoking, 3);
		// Four zombies placed at once push the alive count past three without the spawner's own
		// step.
		for (int i = 0; i < 4; i++) World.Spawn<enemy>(spawner.enemyPrefabs[0].transform, World.Player.transform.position.x + 12);
		Game.Wait(Engine.step);
		spawned = counter.zbspawned;
		Game.Wait(7);
		Assert.Equal(spawned + 1, counter.zbspawned);
	}

	[Fact]
	public void PickupsWorkWhenThePlayerWalksIntoThem()
	{
		World.Enter();
		var prefab = GameObject.Find("spawnMulti").GetComponent<spawnMulti>().zombiePrefabs[1].GetComponent<enemy>();
		World.Spawn<Transform>(prefab.ammoPrefab, 2);
		// Both pickups lie within the 0.6 s walk: 0.6 × 7 = 4.2 units, past x = 2 and x = 3.5.
		World.Spawn<Transform>(prefab.itemPrefabs, 3.5f);
		World.Life.health = 4;
		Game.Wait(0.2f);
		Game.Hold("rightButton", 0.6f);
		// The ammo pickup adds between 25 and 49 bullets to the 300.
		Assert.InRange(gameManager.bulletsrem, 325, 349);
		Assert.Equal(10, World.Life.health);
		Assert.Contains("sound ammo", World.said);
		World.Life.health = 1000;
		var zombie = World.NearZombie();
		// A zombie that walks into a money pack leaves it lying.
		var lying = World.Spawn<Transform>(zombie.itemPrefabs, zombie.transform.position.x);
		int before = World.Manager.playerMoney;
		Game.Wait(Engine.step);
		Assert.True(lying != null && World.Manager.playerMoney == before);
		UnityEngine.Object.Destroy(lying.gameObject);
		// Health at or below 3.1 means the next hit of 2.8 to 3.1 can finish the zombie.
		World.Shoot(() => zombie.enemyHealth <= 3.1f, 5);
		// The killing shot comes from close by, where a drop on the near side would land on the player.
		World.Until(() => zombie.transform.position.x - World.Player.transform.position.x < 4.2f, 10);
		while (zombie.transform.position.x - World.Player.transform.position.x > 2.6f) Game.Hold("rightButton", 0.05f);
		// With the count set to 14, the coming kill is expected to drop a moneyPack, which the
		// next lines wait for.
		World.Manager.zombieskilled = 14;
		Game.Tap("attackButton");
		World.Until(() => GameObject.Find("moneyPack(Clone)") != null, 1);
		int money = World.Manager.playerMoney;
		// The sound list is cleared so that the cash sound found later can only come from this
		// pickup.
		World.said.Clear();
		var pack = GameObject.Find("moneyPack(Clone)").transform;
		World.Until(() => { Game.Hold("rightButton", 0.1f); return pack == null; }, 4);
		// The pack is worth between 86 and 124.
		Assert.InRange(World.Manager.playerMoney, money + 86, money + 124);
		Assert.Contains("sound cash", World.said);
	}

	[Fact]
	public void ThePlayersDeathStopsTheStageAndReturnsToTheMenu()
	{
		World.Enter();
		World.Until(() => World.Life.health < 10, 30);
		// The next bite leaves exactly nothing, and a zombie bites on at zero.
		World.Life.health = 3 * Engine.step * 0.25f;
		World.Until(() => World.Life.health <= 0, 1);
		var counter = World.Counter;
		// This spawn count is kept to show that the spawner sends nothing more after the death.
		int spawned = counter.zbspawned;
		Game.Wait(0.1f);
		// The death sound plays exactly once, even though bites continue at zero health.
		Assert.Single(World.said, "sound headExplodes");
		Assert.False(GameObject.Find("rightButton").GetComponent<hudControlRight>().enabled || GameObject.Find("leftButton").GetComponent<hudControlLeft>().enabled
			|| GameObject.Find("attackButton").GetComponent<hudControlAttackButton>().enabled || GameObject.FindWithTag("camera").GetComponent<cameraFollow>().enabled
			|| GameObject.FindWithTag("enemyHome").GetComponent<ramdomSpawn>().enabled);
		Game.Wait(1.1f);
		// The game-over title appears within about 1.2 s of the death.
		Assert.NotNull(GameObject.Find("gameOverTitle(Clone)"));
		Game.Wait(2.5f);
		var fade = GameObject.FindWithTag("fadeIn");
		Assert.True(fade.GetComponent<fadeinTexture>().enabled);
		// About 3.6 s after the death the fade has started but is only partly opaque.
		Assert.InRange(fade.renderer.material.color.a, 0.1f, 0.5f);
		Assert.Equal(spawned, counter.zbspawned);
		Game.Wait(1.5f);
		// The menu, build index 0, is loaded by about 5.1 s, and the player is gone.
		Assert.Equal(0, Application.loadedLevel);
		Assert.Null(World.Player);
	}

	[Fact]
	public void PauseButtonFreezesAndResumes()
	{
		World.Enter();
		Game.Tap("pauseButton");
		// The time is captured to show that it stands still while paused.
		float time = Time.time;
		Assert.Equal(0, Time.timeScale);
		Assert.True(AudioListener.pause);
		Assert.False(GameObject.Find("backgroundMusic").GetComponent<backgroundMusic>().enabled || World.Player.GetComponent<Walker>().enabled
			|| GameObject.Find("leftButton").GetComponent<hudControlLeft>().enabled || GameObject.Find("attackButton").GetComponent<hudControlAttackButton>().enabled);
		Game.Hold("rightButton", 0.5f);
		Game.Tap("attackButton");
		// While paused, held and tapped buttons have no effect: the player stays at x = 0, the
		// time stays the same and no bullet is spent.
		Assert.Equal(new[] { 0f, time }, new[] { World.Player.transform.position.x, Time.time });
		Assert.Equal(300, gameManager.bulletsrem);
		Game.Tap("pauseButton");
		Assert.Equal(1, Time.timeScale);
		Assert.False(AudioListener.pause);
		Assert.True(World.Player.GetComponent<PlayerWalker>().enabled && GameObject.Find("rightButton").GetComponent<hudControlRight>().enabled);
		Game.Hold("rightButton", 0.5f);
		// After resuming, a 0.5 s hold moves the player more than 3 units, near the 3.5 a
		// full-speed walk gives.
		Assert.True(World.Player.transform.position.x > 3);
	}

	[Fact]
	public void CarsDriveAwayAndLitterRemovesItself()
	{
		World.Enter();
		World.Life.health = 1000;
		Game.Tap("attackButton");
		World.Player.SendMessage("ApplyDamageAtPlayer", 4f, SendMessageOptions.DontRequireReceiver);
		Assert.NotNull(GameObject.Find("bulletShell(Clone)"));
		// Any one of the three blood variants is accepted.
		Assert.Contains(new[] { "playerBlood0(Clone)", "playerBlood1(Clone)", "playerBlood2(Clone)" }, n => GameObject.Find(n) != null);
		Game.Wait(1.6f);
		Assert.Null(GameObject.Find("bulletShell(Clone)"));
		Assert.DoesNotContain(new[] { "playerBlood0(Clone)", "playerBlood1(Clone)", "playerBlood2(Clone)" }, n => GameObject.Find(n) != null);
		var car = GameObject.Find("car(Clone)");
		var end = car.GetComponent<movecar2>().pointB;
		var last = car.transform.position;
		// The car's position is recorded on every frame until it destroys itself, so the last
		// position seen is the one it reached.
		World.Until(() => { if (car != null) last = car.transform.position; return car == null; }, 101);
		Assert.True(Time.time > 100);
		// The car ends at pointB, and the check above shows it took more than 100 s to get there.
		Assert.Equal(end.x, last.x, 3);
	}

	[Fact]
	public void TheSignShowsOnTheSecondVisitThenTheMenu()
	{
		World.Enter();
		// The menu is loaded directly, without World.Open, so the manager and its progress carry
		// over into the second visit.
		Application.LoadLevel("mapSelection");
		Game.Wait(Engine.step);
		Game.Tap("stageSelectButton");
		Game.Wait(0.3f);
		Assert.Equal(2, World.Manager.Level11Progress);
		World.Life.health = 1000;
		var sign = GameObject.FindWithTag("tySign").renderer;
		float entered = Time.time;
		// The sign stays hidden for 24.5 s after entering, shows within the next second on screen,
		// and the menu follows within 2.1 s.
		World.Until(() => Time.time > entered + 24.5f, 25);
		Assert.False(sign.enabled);
		World.Until(() => sign.enabled, 1);
		var seen = Camera.main.WorldToScreenPoint(sign.transform.position);
		Assert.InRange(seen.x, 0, Screen.width);
		Assert.InRange(seen.y, 0, Screen.height);
		World.Until(() => Application.loadedLevel == 0, 2.1f);
	}
}
