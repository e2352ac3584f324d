using System.Linq;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Plays the scene that example/ builds, with the stand-in calls that the start's commands use.
/// </summary>
static class scene
{
	// As the start does, then one frame more, in which what the first spawned starts.
	public static void Start()
	{
		gameScene.Build();
		Engine.Frame();
		Engine.Frame();
	}

	public static GameObject Named(string name)
	{
		return gameScene.objects.TryGetValue(name, out var made) ? made : GameObject.Find(name);
	}

	public static GameObject[] Clones(string prefix)
	{
		return Object.FindObjectsOfType<GameObject>().Where(o => o.name.StartsWith(prefix)).ToArray();
	}

	public static void Frames(int count)
	{
		for (int i = 0; i < count; i++)
			Engine.Frame();
	}

	public static void Click(string name)
	{
		Engine.Click(Named(name));
		Engine.Frame();
	}

	public static void Touch(GameObject a, GameObject b, bool start = true)
	{
		Engine.Touch(a, b, start);
		Engine.Frame();
	}

	public static void Touch(string a, string b, bool start = true)
	{
		Touch(Named(a), Named(b), start);
	}

	public static string Label(float x, float y)
	{
		return Engine.Labels.LastOrDefault(l => l.position.x == x && l.position.y == y).text;
	}

	// The single blast equipped, hit as hard as the attack given, fired once: the shot.
	public static GameObject Shot(int attack)
	{
		if (itemStorage.energyEquip == 0)
			Click("singleBlastObject");
		player.AttackBonus = attack - player.Attack;
		statusBarScale.energyReloaded = 1;
		Engine.SetButton("Fire", true);
		Engine.Frame();
		Engine.SetButton("Fire", false);
		return Clones("singleBlast(").Last();
	}

	public static void OpenStore(string tab = null)
	{
		storeMenuButtons.buttonPressed = 0;
		Touch("CrewPod", "foundryCenter");
		Touch("CrewPod", "foundryInnerCollider");
		Click("storeButton");
		if (tab != null)
			OpenTab(tab);
	}

	public static void OpenTab(string tab)
	{
		Click(tab + "Button");
		Frames(1);
	}
}
