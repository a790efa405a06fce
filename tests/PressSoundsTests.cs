/*
 * Drives a PressSoundsScript through Engine frames by setting the static press flags. It checks
 * the press loop's clip, the alarm, the spacing of enterCrush and the loop's pitch. The
 * constructor fills every clip, source, animator and alert the script reads, and sets gameOn.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class PressSoundsTests : SceneTest
{
	private readonly PressSoundsScript press;
	private readonly GameObject[] alerts;

	public PressSoundsTests()
	{
		press = new GameObject("Press").AddComponent<PressSoundsScript>();
		press.audio = new GameObject("PressLoop").AddComponent<AudioSource>();
		press.audio2 = new GameObject("PressEffects").AddComponent<AudioSource>();
		press.audio3 = new GameObject("Alarm").AddComponent<AudioSource>();
		press.audio3.clip = press.alarm1 = Clip("alarm1");
		press.startSound = Clip("start");
		press.downSound = Clip("down");
		press.crushSound = Clip("crush");
		press.enterCrush = Clip("enterCrush");
		press.emptyRun = Clip("emptyRun");
		press.alarmLampAnimator = new GameObject("AlarmLamp").AddComponent<Animator>();
		press.pressureShakeAnimator = new GameObject("PressureShake").AddComponent<Animator>();
		press.topBarAlertHolder = new GameObject("TopBarAlerts");
		alerts = new[] { press.crusherAlert = new GameObject("CrusherAlert"), press.frameAlert = new GameObject("FrameAlert"), press.gearAlert = new GameObject("GearAlert"), press.tableAlert = new GameObject("TableAlert"), press.pumpAlert = new GameObject("PumpAlert") };
		GameManager.gameOn = true;
	}

	/// <summary>
	/// Matches the ": clip," shape of printed sound lines, so Heard("crush") does not count ":
	/// enterCrush," lines.
	/// </summary>
	private int Heard(string clip)
	{
		return Sounds.Count(sound => sound.Contains(": " + clip + ","));
	}

	[Fact]
	public void PressLoopFollowsThePress()
	{
		GameManager.down = true;
		GameManager.pressure = 1;
		Run(0.01f);
		Assert.Equal(1, Heard("start"));
		Assert.Equal("down", press.audio.clip.name);

		PressSoundsScript.touchingItem = true;
		Run(0.01f);
		Assert.Equal("crush", press.audio.clip.name);
		Assert.True(press.audio.isPlaying);

		PressSoundsScript.touchingItem = false;
		GameManager.down = false;
		// Releasing with pressure still at 1 keeps "crush"; only pressure 0 switches to
		// "emptyRun", and "start" is heard once in all.
		Run(0.01f);
		Assert.Equal("crush", press.audio.clip.name);
		GameManager.pressure = 0;
		Run(0.01f);
		Assert.Equal("emptyRun", press.audio.clip.name);
		Assert.Equal(1, Heard("start"));
	}

	[Fact]
	public void AlarmSoundsWhileAPartIsWorn()
	{
		// 24.9 is under 25 and lights only PumpAlert; exactly 25 is not under, so the next frame
		// turns alarm, lamp and holder off.
		Collection.pumpDurability = 24.9f;
		Run(0.01f);
		Assert.True(press.audio3.isPlaying);
		Assert.Equal(1, press.alarmLampAnimator.parameters["State"]);
		Assert.True(press.topBarAlertHolder.activeSelf);
		Assert.Equal(new[] { "PumpAlert" }, alerts.Where(alert => alert.activeSelf).Select(alert => alert.name));

		Collection.pumpDurability = 25f;
		Run(0.01f);
		Assert.False(press.audio3.isPlaying);
		Assert.Equal(0, press.alarmLampAnimator.parameters["State"]);
		Assert.False(press.topBarAlertHolder.activeSelf);
	}

	[Fact]
	public void EnterCrushSoundWaitsTwoSecondsBeforeRepeating()
	{
		GameManager.pressure = 1;
		GameManager.crushing = true;
		// Two calls at the same moment give one enterCrush; 1.9 seconds later there is still one,
		// and after 2.1 seconds the next call plays the second.
		Run(0.01f);
		press.PlayDownSound();
		press.PlayDownSound();
		Assert.Equal(1, Heard("enterCrush"));
		Run(1.9f);
		press.PlayDownSound();
		Assert.Equal(1, Heard("enterCrush"));
		Run(0.2f);
		press.PlayDownSound();
		Assert.Equal(2, Heard("enterCrush"));
	}

	[Fact]
	public void PowerSectionPitchStopsAtTwoAndFallsBackToOne()
	{
		GameManager.down = true;
		GameManager.pressure = 1;
		GameManager.isOnPowerSection = true;
		// 110 frames of 0.1 leave the pitch at 2; with the flag off it reads 1.5 after ten seconds
		// and 1 after eleven more, not lower.
		Run(11f, 0.1f);
		Assert.Equal(2f, press.audio.pitch);

		GameManager.isOnPowerSection = false;
		Run(10f, 0.1f);
		Assert.Equal(1.5f, press.audio.pitch, 3);
		Run(11f, 0.1f);
		Assert.Equal(1f, press.audio.pitch);
	}
}
