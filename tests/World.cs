using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Opens scenes from the example's build list on a fresh world, as the example does.</summary>
static class World
{
	public static readonly List<string> said = new List<string>();

	static World() { Engine.Said += said.Add; }

	public static void Open(string scene)
	{
		Engine.Reset();
		PlayerPrefs.DeleteAll();
		gameManager.created = false;
		gameManager.bulletsrem = gameManager.sgbulletsrem = gameManager.rgbulletsrem = 300;
		UnityEngine.Random.seed = 7;
		Game.Open(scene);
		Game.Wait(Engine.step);
		said.Clear();
	}

	/// <summary>From mapSelection into level5blue, the way the stage button goes.</summary>
	public static void Enter()
	{
		Open("mapSelection");
		Game.Tap("stageSelectButton");
		Game.Wait(0.3f);
	}

	public static gameManager Manager { get { return GameObject.FindWithTag("gameManager").GetComponent<gameManager>(); } }
	public static GameObject Player { get { return GameObject.FindWithTag("Player"); } }
	public static playerlifebar Life { get { return Player.GetComponent<playerlifebar>(); } }
	public static ZombieCountScript Counter { get { return GameObject.FindWithTag("zombieCounter").GetComponent<ZombieCountScript>(); } }
	public static int Zombies { get { return Counter.m_numZombies; } }

	/// <summary>Runs frames until the condition holds; fails past the time limit.</summary>
	public static void Until(Func<bool> done, float seconds)
	{
		for (int i = 0; !done(); i++)
		{
			Assert.True(i * Engine.step < seconds, "timed out");
			Engine.Frame();
		}
	}

	/// <summary>The nearest zombie, once one has come within 11 units of the player's start.</summary>
	public static enemy NearZombie()
	{
		Until(() => GameObject.FindGameObjectsWithTag("enemy").Any(z => z.transform.position.x < 11), 10);
		return GameObject.FindGameObjectsWithTag("enemy").OrderBy(z => z.transform.position.x).First().GetComponent<enemy>();
	}

	/// <summary>Fires again each time no shot is in flight, until the condition holds.</summary>
	public static void Shoot(Func<bool> done, float seconds)
	{
		Until(() =>
		{
			if (done()) return true;
			if (GameObject.FindGameObjectsWithTag("bullet").Length == 0) Game.Tap("attackButton");
			return done();
		}, seconds);
	}

	public static T Spawn<T>(Component prefab, float x) where T : Component
	{
		return ((Transform)UnityEngine.Object.Instantiate(prefab, new Vector3(x, 0, 0), Quaternion.identity)).GetComponent<T>();
	}
}
