/*
 * Tests a SoundManager built on fresh scene objects. Each test assigns named clips, calls one
 * trigger method, then checks which clip names, comments or pitches result, and in which order or
 * at what simulated time.
 */
using System.Collections.Generic;
using UnityEngine;
using Xunit;

public class SoundManagerTests : SceneTest
{
	private readonly SoundManager sounds;

	public SoundManagerTests()
	{
		// Three separate sources are wired up, so the repair test can read pitch from the repair
		// source alone.
		sounds = new GameObject("SoundManager").AddComponent<SoundManager>();
		sounds.audio = new GameObject("Effects").AddComponent<AudioSource>();
		sounds.repairAudiosource = new GameObject("Repair").AddComponent<AudioSource>();
		sounds.reactionSource = new GameObject("Reactions").AddComponent<AudioSource>();
	}

	[Fact]
	public void AcceptMailPlaysOnItsTimeline()
	{
		sounds.swoosh = Clip("swoosh");
		sounds.haaalleluja = Clip("hallelujah");
		sounds.addDiamondSound = Clip("diamond");
		List<string> heard = new List<string>();

		sounds.AcceptMailSoundFunction();
		// Frames are 0.01 s apart, so a sound first seen at frame 20 started at 0.2 s, 120 at 1.2
		// s and 150 at 1.5 s. A frame is logged only when the sound count grows past the logged
		// entries.
		for (int frame = 0; frame <= 200; frame++)
		{
			if (Sounds.Length > heard.Count)
			{
				heard.Add(frame + " " + LastClip);
			}
			Engine.RunFrame(0.01f);
		}
		Assert.Equal(new[] { "0 swoosh", "20 hallelujah", "120 swoosh", "150 diamond" }, heard);
	}

	[Fact]
	public void AddSubsPlaysAtMostOnceATenthOfASecond()
	{
		sounds.addSubSound = Clip("addSub");
		sounds.AddSubsFunction();
		sounds.AddSubsFunction();
		// Two calls at once and a third 0.09 s later yield one sound; a call once 0.1 s has passed
		// adds the second.
		Run(0.09f);
		sounds.AddSubsFunction();
		Assert.Single(Sounds);
		Run(0.01f);
		sounds.AddSubsFunction();
		Assert.Equal(2, Sounds.Length);
	}

	[Fact]
	public void ReactionCommentsAreThoseOfThePickedClip()
	{
		sounds.reactionSoundsBoring = new List<AudioClip> { Clip("a"), Clip("b"), Clip("c") };
		sounds.reactionSoundsBoringCommentsGood = new List<string> { "good a", "good b", "good c" };
		sounds.reactionSoundsBoringCommentsBad = new List<string> { "bad a", "bad b", "bad c" };
		for (int call = 0; call < 12; call++)
		{
			sounds.PlayRandomReactionBoring();
			// Both comment fields must come from the same list index as the clip played.
			Assert.Equal("good " + LastClip, SoundManager.selectedReactionCommentGood);
			Assert.Equal("bad " + LastClip, SoundManager.selectedReactionCommentBad);
		}
	}

	[Fact]
	public void FirstStartReactionAndEveryCheatBuildOneIsTheFirstClip()
	{
		sounds.startReactions = new List<AudioClip> { Clip("first"), Clip("b"), Clip("c"), Clip("d") };
		sounds.startReactionCommentsGood = new List<string> { "good first", "good b", "good c", "good d" };
		sounds.startReactionCommentsBad = new List<string> { "bad first", "bad b", "bad c", "bad d" };

		sounds.PlayRandomStartReaction();
		Assert.Equal("first", LastClip);
		Assert.Equal("good first", SoundManager.selectedReactionCommentGood);
		// With the cheat flag set, every later call must also pick the first clip.
		GameManager.thisIsCheatBuild = true;
		for (int call = 0; call < 12; call++)
		{
			sounds.PlayRandomStartReaction();
			Assert.Equal("first", LastClip);
		}
	}

	[Fact]
	public void RepairPitchFollowsWearAndClipFollowsLevel()
	{
		sounds.repairSoundMetal = Clip("metal");
		sounds.repairSoundWood = Clip("wood");
		// Durability 40 gives pitch 0.7; frame level 2 already switches to metal, while the table
		// needs level 3.
		Collection.frameDurability = 40;
		sounds.RepairSounds("Frame");
		Assert.Equal(0.7f, sounds.repairAudiosource.pitch, 3);
		Assert.Equal("wood", LastClip);
		Collection.currentFrameLevel = 2;
		sounds.RepairSounds("Frame");
		Assert.Equal("metal", LastClip);

		Collection.currentTableLevel = 2;
		sounds.RepairSounds("Table");
		Assert.Equal(1f, sounds.repairAudiosource.pitch, 3);
		Assert.Equal("wood", LastClip);
		Collection.currentTableLevel = 3;
		sounds.RepairSounds("Table");
		Assert.Equal("metal", LastClip);
	}
}
