/*
 * Drives the menu scenes and checks what their buttons leave behind in the shared game manager,
 * the static ammo counters on gameManager, PlayerPrefs, the sound log and the loaded level. Each
 * test opens a scene with World.Open, taps buttons by object name through Game, lets simulated
 * time pass with Game.Wait, and asserts on the result. Scene changes are asserted only after a
 * short wait.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class MenuTests
{
	[Fact]
	public void NewGameClearsTheSaveAndOpensHeroSelection()
	{
		World.Open("mainMenu");
		var m = World.Manager;
		PlayerPrefs.SetInt("SavedScore", 40);
		// Every value is set away from its start value first, so that the reset done by the
		// new-game button shows in each field.
		gameManager.bulletsrem = gameManager.sgbulletsrem = gameManager.rgbulletsrem = 3;
		m.playerScore = 40; m.charSelected = 1; m.weaponSelected = 3; m.isHandGunSelected = false; m.isRifleSelected = true;
		m.m_numZombiesTotal = 9; m.ammoBought = 2; m.faBought = 2; m.weaponsBought = 2; m.timesShot = 9;
		Game.Tap("newGameButton");
		Assert.False(PlayerPrefs.HasKey("SavedScore"));
		// New game refills each of the three counters to 300.
		Assert.Equal(new[] { 300, 300, 300 }, new[] { gameManager.bulletsrem, gameManager.sgbulletsrem, gameManager.rgbulletsrem });
		Assert.Equal(new[] { 0, 0, 0, 0, 0, 0, 0, 0 }, new[] { m.playerScore, m.charSelected, m.weaponSelected, m.m_numZombiesTotal, m.ammoBought, m.faBought, m.weaponsBought, m.timesShot });
		Assert.True(m.isHandGunSelected && !m.isRifleSelected && !m.isShotGunSelected);
		Assert.Contains("sound select", World.said);
		// The level change is checked only after a wait, and 0.2 seconds is enough for it to land
		// on build index 1.
		Game.Wait(0.2f);
		Assert.Equal(1, Application.loadedLevel);
	}

	[Fact]
	public void ExitButtonAndEscapeQuit()
	{
		World.Open("mainMenu");
		Game.Tap("exitButton");
		Assert.True(Engine.quit);
		World.Open("toonselection");
		// A second in the hero selection scene must not quit by itself; only Escape does.
		Game.Wait(1);
		Assert.False(Engine.quit);
		Game.Escape();
		Assert.True(Engine.quit);
	}

	[Fact]
	public void HeroButtonsShowTheirBiography()
	{
		World.Open("toonselection");
		var bio = GameObject.FindWithTag("bioText").renderer.material;
		Game.Tap("redButton");
		Assert.Equal("redBio", bio.mainTexture.name);
		Game.Tap("greenButton");
		Assert.Equal("greenBio", bio.mainTexture.name);
	}

	[Fact]
	public void GoButtonTakesTheBlueHeroToTheMap()
	{
		World.Open("toonselection");
		World.Manager.charSelected = 1;
		Game.Tap("goButton");
		// Going on with the blue hero sets charSelected from 1 back to 0 and then loads build
		// index 2.
		Assert.Equal(0, World.Manager.charSelected);
		Game.Wait(0.2f);
		Assert.Equal(2, Application.loadedLevel);
	}

	[Fact]
	public void GoButtonWithAnotherHeroDoesNothing()
	{
		World.Open("toonselection");
		World.Manager.charSelected = 1;
		// With the red flag set, the go button leaves both charSelected and the level as they
		// were, even after half a second.
		GameObject.Find("goButton").GetComponent<goButton>().redselected = true;
		Game.Tap("goButton");
		Game.Wait(0.5f);
		Assert.Equal(1, World.Manager.charSelected);
		Assert.Equal(1, Application.loadedLevel);
	}

	[Fact]
	public void EachTileSetsItsOwnStageAndTheStageButtonLoadsIt()
	{
		World.Open("mapSelection");
		var tiles = new[] { "stageMZ00", "stageCO01", "stagePE02", "stageSS03", "stageCY04", "stageSJ05" };
		for (int i = 0; i < tiles.Length; i++)
		{
			Game.Tap(tiles[i]);
			// Tiles give stages 6 to 11 in order, for example stageCY04, the fifth, gives 10; the
			// last tap leaves 11, whose scene is level5blue.
			Assert.Equal(6 + i, World.Manager.stageSelected);
		}
		Game.Tap("stageSelectButton");
		Game.Wait(0.2f);
		Assert.Equal("level5blue", Scenes.BuildList[Application.loadedLevel].name);
	}

	[Fact]
	public void TappingTheChosenTileAgainChangesNothing()
	{
		World.Open("mapSelection");
		Game.Tap("stageCO01");
		// The log is cleared so that the repeated tap can be shown to play no sound, while a
		// different tile plays the equip sound.
		World.said.Clear();
		Game.Tap("stageCO01");
		Assert.Equal(7, World.Manager.stageSelected);
		Assert.Empty(World.said);
		Game.Tap("stageSJ05");
		Assert.Equal(new[] { "sound equip" }, World.said);
	}

	[Fact]
	public void SaveDataWritesTheKeysAndTotalsOnlyGrow()
	{
		World.Open("mainMenu");
		var m = World.Manager;
		m.Level11Progress = 2; m.stageSelected = 9; m.playerScore = 12; m.playerMoney = 90; m.timesShot = 5; m.m_numZombiesTotal = 4;
		gameManager.rgbulletsrem = 120;
		m.saveData();
		Assert.Equal("Messing these values will break your game", PlayerPrefs.GetString("Warning"));
		// The handgun count is not set in this test, yet 300 is expected for SavedHGBullets.
		Assert.Equal(new[] { 2, 9, 12, 90, 300, 120, 5, 4 }, new[] { "Savedlvl11", "SavedLevel", "SavedScore", "SavedMoney", "SavedHGBullets", "SavedRGBullets", "TimesShot", "M_numZombiesTotal" }.Select(PlayerPrefs.GetInt));
		m.timesShot = 1; m.playerScore = 3;
		m.saveData();
		// Lowering timesShot from 5 to 1 leaves the saved 5, while the score is overwritten with
		// the lower 3.
		Assert.Equal(5, PlayerPrefs.GetInt("TimesShot"));
		Assert.Equal(3, PlayerPrefs.GetInt("SavedScore"));
	}

	[Fact]
	public void ScoreIsCappedAndPaddedAndHiddenInTheMenus()
	{
		World.Open("weapons");
		World.Manager.playerScore = 123456;
		// One step of simulated time lets the score display update: 123456 is cut to 99999 in both
		// the label and the field, and 42 is padded to five digits.
		Game.Wait(Engine.step);
		Assert.Contains("99999", Game.Labels());
		Assert.Equal(99999, World.Manager.playerScore);
		World.Manager.playerScore = 42;
		Game.Wait(Engine.step);
		Assert.Contains("00042", Game.Labels());
		World.Open("mainMenu");
		// The main menu draws no labels, so the score is not shown there.
		Assert.Empty(Game.Labels());
	}
}
