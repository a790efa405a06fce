using System;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

// The game keeps its state in statics, so tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Each test starts on an empty scene, with no saved data and the game's state as at its start, and
/// hears the stand-in's speaker through Sounds.
/// </summary>
public abstract class SceneTest : IDisposable
{
	private readonly TextWriter console = Console.Out;
	private readonly StringWriter speaker = new StringWriter();

	protected SceneTest()
	{
		Engine.ClearScene();
		PlayerPrefs.DeleteAll();
		GameManager.crushing = GameManager.touchingTop = GameManager.gameOn = GameManager.down = GameManager.isOnPowerSection = false;
		GameManager.thisIsCheatBuild = GameManager.hasPurchasedCollection2 = GameManager.hasPurchasedCollection3 = GameManager.hasPurchasedCollection4 = GameManager.hasPurchasedCollection5 = false;
		GameManager.pressure = 0;
		GameManager.subscribers = GameManager.amountOfCrushedItemsTotalIndependent = 0;
		Collection.crusherDurability = Collection.frameDurability = Collection.gearDurability = Collection.tableDurability = Collection.pumpDurability = 100;
		Collection.currentFrameLevel = Collection.currentTableLevel = 1;
		PressSoundsScript.touchingItem = false;
		Console.SetOut(speaker);
	}

	public void Dispose()
	{
		Console.SetOut(console);
	}

	protected string[] Sounds
	{
		get { return speaker.ToString().Split(Environment.NewLine, StringSplitOptions.RemoveEmptyEntries); }
	}

	protected string LastClip
	{
		get { return Sounds.Last().Split(": ")[1].Split(',')[0]; }
	}

	protected static AudioClip Clip(string name)
	{
		return new AudioClip { name = name };
	}

	protected static void Run(float seconds, float frame = 0.01f)
	{
		for (int count = (int)Math.Round(seconds / frame); count > 0; count--)
		{
			Engine.RunFrame(frame);
		}
	}
}
