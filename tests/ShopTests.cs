/*
 * Drives the weapons shop scene and checks prices, equipping, remembered purchases and the refusal
 * to sell without money.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class ShopTests
{
	[Fact]
	public void ShopBuysEquipsAndRemembersPurchases()
	{
		World.Open("weapons");
		var m = World.Manager;
		// Money starts at 2500, so the ammo costs 100, weapon 01 250 (to 2150), weapon 02 650 (to
		// 1500) and weapon 03 1150 (to 350).
		Assert.Contains("2500", Game.Labels());
		Game.Tap("weaponNumber00");
		Assert.Equal(new[] { 2400, 1 }, new[] { m.playerMoney, m.ammoBought });
		Assert.InRange(gameManager.bulletsrem, 350, 374);
		Game.Tap("weaponNumber01");
		Assert.Equal(2150, m.playerMoney);
		Game.Tap("weaponNumber02");
		Assert.Equal(new[] { 1500, 2 }, new[] { m.playerMoney, m.weaponSelected });
		Game.Tap("weaponNumber03");
		Assert.Equal(new[] { 350, 3 }, new[] { m.playerMoney, m.weaponSelected });
		Assert.True(PlayerPrefsX.GetBool("WeaponBought02") && PlayerPrefsX.GetBool("WeaponBought03"));
		World.said.Clear();
		// Tapping a weapon already bought costs nothing and only equips it, with the equip sound.
		Game.Tap("weaponNumber02");
		Assert.Equal(new[] { 350, 2 }, new[] { m.playerMoney, m.weaponSelected });
		Assert.Equal(new[] { "sound equip" }, World.said);

		// After the scene reloads, weapon 03 shows as sold and the HUD still shows weapon 2.
		Application.LoadLevel("weapons");
		Game.Wait(0.1f);
		Assert.Equal("sold03", GameObject.Find("weaponNumber03").renderer.material.mainTexture.name);
		Assert.Equal("weapon2", GameObject.Find("weaponHUD").renderer.material.mainTexture.name);
		Game.Tap("weaponNumber03");
		Assert.Equal(3, m.weaponSelected);
		Game.Tap("goButtonWeapons");
		Assert.Equal(2, Application.loadedLevel);
	}

	[Fact]
	public void NothingIsSoldWithoutEnoughMoney()
	{
		World.Open("weapons");
		World.Manager.playerMoney = 99;
		foreach (var button in new[] { "weaponNumber00", "weaponNumber01", "weaponNumber02", "weaponNumber03" }) Game.Tap(button);
		// With 99, each button fails: no money is taken, nothing is selected or bought, and the
		// handgun count stays at 300.
		Assert.Equal(new[] { 99, 0, 0, 300 }, new[] { World.Manager.playerMoney, World.Manager.weaponSelected, World.Manager.ammoBought, gameManager.bulletsrem });
		Assert.Empty(World.said);
	}
}
