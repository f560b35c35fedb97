/*
 * Checks gameplay rules inside a level entered with World.Enter: the zombie speed bonus taken from
 * stage progress, damage to the player scaled by frame time, and which of the three static ammo
 * counters each purchase, pickup and shot changes. Spawned zombies come from the first enemy
 * prefab of the spawner tagged enemyHome, and each check waits one engine step so the scripts run
 * once.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class RuleTests
{
	static Transform ZombiePrefab { get { return GameObject.FindWithTag("enemyHome").GetComponent<ramdomSpawn>().enemyPrefabs[0].transform; } }

	[Fact]
	public void ZombieSpeedBonusFollowsStageProgress()
	{
		World.Enter();
		var m = World.Manager;
		m.Level11Progress = 0;
		// Each pair is a Level7Progress value and the expected bonus; 11 gives no bonus, while 10
		// gives 95.
		foreach (var (progress, bonus) in new[] { (0, 0f), (1, 5f), (4, 30f), (10, 95f), (11, 0f) })
		{
			m.Level7Progress = progress;
			var zombie = World.Spawn<enemy>(ZombiePrefab, 20);
			float start = zombie.moveSpeed;
			Game.Wait(Engine.step);
			Assert.Equal(start + bonus, zombie.moveSpeed, 3);
		}
		// Bonuses from different stages add up: here 10 from Level6Progress 2, 20 from
		// Level7Progress 3 and 45 from Level11Progress 5, 75 in all.
		m.Level6Progress = 2; m.Level7Progress = 3; m.Level11Progress = 5;
		var summed = World.Spawn<enemy>(ZombiePrefab, 20);
		float speed = summed.moveSpeed;
		Game.Wait(Engine.step);
		Assert.Equal(speed + 10 + 20 + 45, summed.moveSpeed, 3);
		// It runs at the player, and walks at its own speed again once he is out of reach.
		summed.transform.position = World.Player.transform.position + new Vector3(5, 0, 0);
		Game.Wait(Engine.step);
		Assert.Equal(summed.attackMoveSpeed, summed.moveSpeed);
		summed.transform.position = World.Player.transform.position + new Vector3(20, 0, 0);
		Game.Wait(Engine.step);
		Assert.Equal(speed + 10 + 20 + 45, summed.moveSpeed, 3);
	}

	[Fact]
	public void ZombieDamageToThePlayerScalesWithFrameTime()
	{
		World.Enter();
		World.Spawn<enemy>(ZombiePrefab, 3);
		Game.Wait(Engine.step);
		// Health starts at 10 and falls by 3 × 0.25 = 0.75 per second of frame time: one step of
		// 0.02 s takes 0.015.
		Assert.Equal(10 - 3 * 0.02f * 0.25f, World.Life.health, 4);
		Assert.True(World.Player.GetComponent<Walker>().beingHit);
		Time.timeScale = 0.5f;
		Game.Wait(Engine.step);
		// At timeScale 0.5 the next step adds only 0.01 s, so the total frame time reaches 0.03 s.
		Assert.Equal(10 - 3 * 0.03f * 0.25f, World.Life.health, 4);
		World.Manager.isHandGunSelected = false;
		Game.Wait(Engine.step);
		// Once the handgun is deselected, a further step takes no more health.
		Assert.Equal(10 - 3 * 0.03f * 0.25f, World.Life.health, 4);
	}

	static int[] Ammo() { return new[] { gameManager.bulletsrem, gameManager.sgbulletsrem, gameManager.rgbulletsrem }; }

	/// <summary>
	/// Puts all three counters at 300, runs the action, and gives each counter's direction of
	/// change: 1 for up, -1 for down, 0 for unchanged.
	/// </summary>
	static int[] Changed(System.Action act)
	{
		gameManager.bulletsrem = gameManager.sgbulletsrem = gameManager.rgbulletsrem = 300;
		act();
		return Ammo().Select(n => System.Math.Sign(n - 300)).ToArray();
	}

	[Fact]
	public void EachWeaponUsesItsOwnAmmoCounter()
	{
		World.Open("weapons");
		var m = World.Manager;
		m.weaponSelected = 8;
		// With weapon 8 selected, the ammo button still costs 100 (2500 to 2400) but fills none of
		// the counters.
		Assert.Equal(new[] { 0, 0, 0 }, Changed(() => Game.Tap("weaponNumber00")));
		Assert.Equal(2400, m.playerMoney);
		m.weaponSelected = 1;
		Assert.Equal(new[] { 1, 0, 0 }, Changed(() => Game.Tap("weaponNumber00")));

		World.Enter();
		m = World.Manager;
		var pack = ZombiePrefab.GetComponent<enemy>().ammoPrefab;
		// An ammo pack picked up fills the handgun counter for weapon 1, the shotgun counter for
		// weapon 4 and the rifle counter for weapon 8.
		foreach (var (weapon, expected) in new[] { (1, new[] { 1, 0, 0 }), (4, new[] { 0, 1, 0 }), (8, new[] { 0, 0, 1 }) })
		{
			m.weaponSelected = weapon;
			Assert.Equal(expected, Changed(() => { World.Spawn<ammoScript>(pack, 0); Game.Wait(Engine.step); }));
		}
		m.isHandGunSelected = false;
		m.isRifleSelected = true;
		Assert.Equal(new[] { 0, 0, -1 }, Changed(() => Game.Tap("attackButton")));
		Assert.Contains("sound rifleShot", World.said);
		Game.Wait(0.3f);
		m.isRifleSelected = false;
		m.isShotGunSelected = true;
		Assert.Equal(new[] { 0, -1, 0 }, Changed(() => Game.Tap("attackButton")));
		Assert.Contains("sound shotgunShot", World.said);
		Assert.NotNull(GameObject.Find("shotgunShell(Clone)"));
		// The rifle and the shotgun fire on their own counter alone, facing either way.
		foreach (var left in new[] { false, true })
		{
			// On the second pass the player first walks left, so each shot is also checked while
			// facing that way.
			if (left) Game.Hold("leftButton", 0.1f);
			m.isShotGunSelected = false;
			m.isRifleSelected = true;
			// An empty handgun does not stop the rifle, which takes 300 to 299; an empty rifle
			// fires nothing and leaves all counters unchanged.
			Assert.Equal(new[] { 0, 300, 299 }, After(0, 300, 300));
			Assert.Equal(new[] { 300, 300, 0 }, After(300, 300, 0));
			m.isRifleSelected = false;
			m.isShotGunSelected = true;
			Assert.Equal(new[] { 0, 299, 300 }, After(0, 300, 300));
			Assert.Equal(new[] { 300, 0, 300 }, After(300, 0, 300));
		}
	}

	/// <summary>
	/// Sets the three counters, waits 0.3 s, taps attack once and returns the counters in handgun,
	/// shotgun, rifle order.
	/// </summary>
	static int[] After(int handgun, int shotgun, int rifle)
	{
		gameManager.bulletsrem = handgun; gameManager.sgbulletsrem = shotgun; gameManager.rgbulletsrem = rifle;
		Game.Wait(0.3f);
		Game.Tap("attackButton");
		return Ammo();
	}
}
