using System;
using System.Collections.Generic;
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

	public static T Spawn<T>(Component prefab, float x) where T : Component
	{
		return ((Transform)UnityEngine.Object.Instantiate(prefab, new Vector3(x, 0, 0), Quaternion.identity)).GetComponent<T>();
	}
}
