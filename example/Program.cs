/*
 * Builds one scene by hand and runs a scripted session through it. The game starts, a can enters
 * the checker, the crusher reaches the top, and the press is released. Then the gear wears and is
 * repaired, a start reaction plays, and three unlock requirements are checked. Time advances only
 * through Run, in 0.1-second frames of Engine.RunFrame. Trigger calls go in by SendMessage. The
 * static flags of GameManager, PressSoundsScript and Collection are set directly between runs.
 * Show prints the shared state after each step.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

/// <summary>
/// Plays Unity's part for one fixed session of one crush: builds the scene in code, runs its frames
/// through the engine stand-in and delivers the trigger calls that the engine's physics would.
/// </summary>
class Program
{
	/// <summary>
	/// Each source gets its own named object because AudioSource prints gameObject.name in every
	/// sound line, which tells the effects, repair, reaction, loop and alarm sources apart.
	/// </summary>
	static AudioSource Source(string name)
	{
		return new GameObject(name).AddComponent<AudioSource>();
	}

	static AudioClip Clip(string name)
	{
		return new AudioClip { name = name };
	}

	/// <summary>
	/// The frame count is rounded rather than truncated, so 1.9 seconds gives 19 frames even if
	/// 1.9f / 0.1f comes out just under 19; 0.2 gives 2.
	/// </summary>
	static void Run(float seconds)
	{
		for (int frame = 0; frame < Math.Round(seconds / 0.1f); frame++)
		{
			Engine.RunFrame(0.1f);
		}
	}

	static void Main()
	{
		// GameManager and DataCollection share one object; their Awake calls fill gameInstance and
		// dataInstance, which IsRequestedItemDestroyed needs.
		GameObject game = new GameObject("Game");
		GameManager gameManager = game.AddComponent<GameManager>();
		game.AddComponent<DataCollection>();
		// Both speeds start at 1, so a reset to the default after the can leaves the checker
		// returns the speed to 1.
		gameManager.pressingSpeed = gameManager.defaultPressingSpeed = 1f;

		SoundManager soundManager = new GameObject("SoundManager").AddComponent<SoundManager>();
		soundManager.audio = Source("Effects");
		soundManager.repairAudiosource = Source("Repair");
		soundManager.reactionSource = Source("Reactions");
		soundManager.repairSoundMetal = Clip("repairMetal");
		soundManager.repairSoundWood = Clip("repairWood");
		soundManager.startReactions = new List<AudioClip> { Clip("whoa"), Clip("letsGo") };
		soundManager.startReactionCommentsGood = new List<string> { "Whoa, nice press!", "Let's go!" };
		soundManager.startReactionCommentsBad = new List<string> { "Whoa, boring.", "Go where?" };

		PressSoundsScript press = new GameObject("Press").AddComponent<PressSoundsScript>();
		press.audio = Source("PressLoop");
		press.audio2 = Source("PressEffects");
		press.audio3 = Source("Alarm");
		press.audio3.clip = press.alarm1 = Clip("alarm1");
		press.startSound = Clip("start");
		press.downSound = Clip("down");
		press.crushSound = Clip("crush");
		press.enterCrush = Clip("enterCrush");
		press.emptyRun = Clip("emptyRun");
		press.alarmLampAnimator = new GameObject("AlarmLamp").AddComponent<Animator>();
		press.pressureShakeAnimator = new GameObject("PressureShake").AddComponent<Animator>();
		press.topBarAlertHolder = new GameObject("TopBarAlerts");
		// The array is kept so Show can list the active alerts by name; each alert starts inactive
		// under the holder.
		GameObject[] alerts = { press.crusherAlert = new GameObject("CrusherAlert"), press.frameAlert = new GameObject("FrameAlert"), press.gearAlert = new GameObject("GearAlert"), press.tableAlert = new GameObject("TableAlert"), press.pumpAlert = new GameObject("PumpAlert") };
		foreach (GameObject alert in alerts)
		{
			alert.transform.SetParent(press.topBarAlertHolder.transform);
			alert.SetActive(false);
		}

		GameObject checker = new GameObject("Checker");
		checker.AddComponent<Checker>();
		GameObject topDetector = new GameObject("TopDetector");
		topDetector.AddComponent<TopDetector>();
		GameObject item = new GameObject("Can") { tag = "FoodItem" };
		Collider2D itemCollider = item.AddComponent<Collider2D>();
		// ScriptTests show that a collider tagged "Wall" leaves crushing false, so these tags
		// decide whether the triggers count.
		Collider2D crusherCollider = new GameObject("Crusher") { tag = "Crusher" }.AddComponent<Collider2D>();

		PlaySoundAfterDelay intro = new GameObject("Intro").AddComponent<PlaySoundAfterDelay>();
		intro.audio = intro.gameObject.AddComponent<AudioSource>();
		intro.clipToPlay = Clip("introJingle");
		intro.volume = 0.8f;
		intro.delay = 0.5f;

		GameObject row = new GameObject("ProgressRow");
		List<Animator> bars = new List<Animator>();
		for (int slot = 0; slot < 3; slot++)
		{
			GameObject parent = new GameObject("Slot" + slot);
			parent.transform.SetParent(row.transform);
			GameObject bar = new GameObject("Bar" + slot);
			bar.transform.SetParent(parent.transform);
			bars.Add(bar.AddComponent<Animator>());
			bar.AddComponent<ProgressAnimator>();
		}

		GameObject zoom = new GameObject("Zoom");
		zoom.transform.localScale = new Vector3(2f, 0.5f, 1f);
		GameObject panel = new GameObject("Panel");
		panel.transform.SetParent(zoom.transform);
		GameObject label = new GameObject("Label");
		label.transform.SetParent(panel.transform);
		label.AddComponent<RetainNormalScale>();

		// The order of allObjects fixes each item's character in "ItemAmountSave": with "03", Vase
		// at index 0 reads '0', a count of 0, and Can at index 1 reads '3', a count of 3.
		gameManager.allObjects = new List<GameObject> { new GameObject("Vase"), item };
		PlayerPrefs.SetString("ItemAmountSave", "03");
		// Bombs stand at 4 against the required 5; the food streak record is 6 while the current
		// run is 2.
		PlayerPrefs.SetInt(DataCollection.extrasBombs, 4);
		PlayerPrefs.SetInt(DataCollection.itemsFoodCrushesInArowRecord, 6);
		PlayerPrefs.SetInt(DataCollection.itemsFoodCrushesInArow, 2);
		List<ItemUnlockRequirement> requirements = new List<ItemUnlockRequirement>();
		foreach ((string kind, int amount) in new[] { ("BOMBS", 5), ("SPECIFICITEM", 3), ("FOODSTREAK", 5) })
		{
			ItemUnlockRequirement requirement = new GameObject("Unlock" + kind).AddComponent<ItemUnlockRequirement>();
			requirement.requirementString = kind;
			requirement.requirementAmount = amount;
			requirement.requiredItemsToBeCrushed = new List<GameObject> { item };
			requirements.Add(requirement);
		}

		// GetValueOrDefault prints nothing for "State" until the alarm lamp's animator has been
		// given one.
		void Show()
		{
			Console.WriteLine("   crushing " + GameManager.crushing + ", touchingTop " + GameManager.touchingTop + ", pressing speed " + gameManager.pressingSpeed);
			Console.WriteLine("   press loop " + press.audio.clip?.name + ", pitch " + press.audio.pitch.ToString("0.##") + ", volume " + press.audio.volume.ToString("0.##"));
			Console.WriteLine("   alarm lamp state " + press.alarmLampAnimator.parameters.GetValueOrDefault("State") + ", alerts shown: " + (press.topBarAlertHolder.activeSelf ? string.Join(" ", alerts.Where(a => a.activeSelf).Select(a => a.name)) : "none"));
			Console.WriteLine("   progress bars shown: " + bars.Count(b => b.parameters.ContainsKey("Show")) + " of " + bars.Count + ", label scale " + label.transform.localScale.x + " x " + label.transform.localScale.y);
		}

		Console.WriteLine("== The game starts and the press is held down");
		GameManager.gameOn = true;
		GameManager.down = true;
		GameManager.pressure = 1f;
		Run(0.2f);
		Show();

		Console.WriteLine("== The can enters the checker; the press speeds up and touches it");
		// 1.9 seconds pass before the can arrives, then the speed and touch flags are set by hand
		// before running on.
		Run(1.9f);
		checker.SendMessage("OnTriggerEnter2D", itemCollider);
		gameManager.pressingSpeed = 3f;
		press.PlayDownSound();
		PressSoundsScript.touchingItem = true;
		GameManager.isOnPowerSection = true;
		Run(1f);
		Show();

		Console.WriteLine("== The crusher reaches the top detector, the can leaves the checker");
		// The detector enters before the can leaves the checker; ScriptTests show that the exit
		// resets pressingSpeed to the default, here from 3 to 1.
		topDetector.SendMessage("OnTriggerEnter2D", crusherCollider);
		checker.SendMessage("OnTriggerExit2D", itemCollider);
		Show();

		Console.WriteLine("== The press is released and its pressure drains");
		topDetector.SendMessage("OnTriggerExit2D", crusherCollider);
		PressSoundsScript.touchingItem = false;
		GameManager.isOnPowerSection = false;
		GameManager.down = false;
		// PressSoundsTests show the loop stays on "crush" after release until pressure reaches 0,
		// so both are cleared here.
		GameManager.pressure = 0f;
		Run(1f);
		Show();

		Console.WriteLine("== The gear wears under 25");
		// 20 is under the alert threshold of 25, so CheckIfAnyPartIsCloseToBreaking turns true on
		// the next frame.
		Collection.gearDurability = 20f;
		Run(0.1f);
		Show();

		Console.WriteLine("== The gear is repaired");
		soundManager.RepairSounds("Gear");
		Collection.gearDurability = 100f;
		Run(0.1f);
		Show();

		Console.WriteLine("== A start reaction");
		soundManager.PlayRandomStartReaction();
		Console.WriteLine("   comments: \"" + SoundManager.selectedReactionCommentGood + "\" / \"" + SoundManager.selectedReactionCommentBad + "\"");

		Console.WriteLine("== Unlock requirements");
		foreach (ItemUnlockRequirement requirement in requirements)
		{
			// ThisItemIsUnlocked is called before progress and infoString are read, as the tests
			// also read them only after the call.
			bool unlocked = requirement.ThisItemIsUnlocked();
			Console.WriteLine("   " + requirement.requirementString + ": unlocked " + unlocked + ", progress " + requirement.progress + ", \"" + requirement.infoString + "\"");
		}
	}
}
