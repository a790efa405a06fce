/*
 * Checks the small scripts one by one. Checker and TopDetector get trigger calls through
 * SendMessage. PlaySoundAfterDelay and ProgressAnimator are run through frames and read back from
 * the printed sound lines and the animator parameters. RetainNormalScale is read from the label's
 * scale after one frame.
 */
using UnityEngine;
using Xunit;

public class ScriptTests : SceneTest
{
	[Fact]
	public void CheckerFlagsCrushingWhileAnItemIsInside()
	{
		GameManager gameManager = new GameObject("Game").AddComponent<GameManager>();
		gameManager.defaultPressingSpeed = 1;
		gameManager.pressingSpeed = 3;
		GameObject checker = new GameObject("Checker");
		checker.AddComponent<Checker>();
		Collider2D item = new GameObject("Can") { tag = "FoodItem" }.AddComponent<Collider2D>();
		Collider2D wall = new GameObject("Wall") { tag = "Wall" }.AddComponent<Collider2D>();

		// The wall's tag is ignored, and its exit leaves crushing on while the can is inside. Only
		// the can's exit clears crushing and sets pressingSpeed from 3 back to the default of 1.
		checker.SendMessage("OnTriggerEnter2D", wall);
		Assert.False(GameManager.crushing);
		checker.SendMessage("OnTriggerEnter2D", item);
		Assert.True(GameManager.crushing);
		checker.SendMessage("OnTriggerExit2D", wall);
		Assert.True(GameManager.crushing);
		Assert.Equal(3, gameManager.pressingSpeed);
		checker.SendMessage("OnTriggerExit2D", item);
		Assert.False(GameManager.crushing);
		Assert.Equal(1, gameManager.pressingSpeed);
	}

	[Fact]
	public void TopDetectorFlagsTheCrusherAtTheTop()
	{
		GameObject detector = new GameObject("TopDetector");
		detector.AddComponent<TopDetector>();
		Collider2D crusher = new GameObject("Crusher") { tag = "Crusher" }.AddComponent<Collider2D>();

		detector.SendMessage("OnTriggerEnter2D", crusher);
		Assert.True(GameManager.touchingTop);
		detector.SendMessage("OnTriggerExit2D", crusher);
		Assert.False(GameManager.touchingTop);
	}

	[Fact]
	public void PlaySoundAfterDelayPlaysItsClipOnceAfterTheDelay()
	{
		PlaySoundAfterDelay player = new GameObject("Intro").AddComponent<PlaySoundAfterDelay>();
		player.audio = player.gameObject.AddComponent<AudioSource>();
		player.clipToPlay = Clip("jingle");
		player.volume = 0.5f;
		player.delay = 0.3f;

		// Nothing has sounded after 30 frames of 0.01; within 1.3 seconds the clip is heard
		// exactly once, at volume 0.5.
		Run(0.3f);
		Assert.Empty(Sounds);
		Run(1f);
		Assert.Equal(new[] { "[sound] Intro: jingle, volume 0.5, pitch 1" }, Sounds);
	}

	[Fact]
	public void ProgressAnimatorShowsAfterItsParentsTurn()
	{
		GameObject row = new GameObject("Row");
		Animator[] bars = new Animator[3];
		for (int index = 0; index < 3; index++)
		{
			GameObject parent = new GameObject("Slot" + index);
			parent.transform.SetParent(row.transform);
			GameObject bar = new GameObject("Bar" + index);
			bar.transform.SetParent(parent.transform);
			bars[index] = bar.AddComponent<Animator>();
			bar.AddComponent<ProgressAnimator>();
		}

		// Started in the first frame, index 2 waits 0.01 + 0.3 seconds.
		Run(0.3f);
		Assert.True(bars[1].parameters.ContainsKey("Show"));
		Assert.False(bars[2].parameters.ContainsKey("Show"));
		// 0.02 more seconds, 0.32 in all, covers bar 2's wait.
		Run(0.02f);
		Assert.True(bars[2].parameters.ContainsKey("Show"));
	}

	[Fact]
	public void RetainNormalScaleCancelsTheGrandparentsScale()
	{
		GameObject zoom = new GameObject("Zoom");
		// The panel's 5 is ignored. The label takes the reciprocal of Zoom's x and y, 1/2 = 0.5
		// and 1/0.5 = 2, while z stays 1 rather than 1/3.
		zoom.transform.localScale = new Vector3(2, 0.5f, 3);
		GameObject panel = new GameObject("Panel");
		panel.transform.SetParent(zoom.transform);
		panel.transform.localScale = new Vector3(5, 5, 5);
		GameObject label = new GameObject("Label");
		label.transform.SetParent(panel.transform);
		label.AddComponent<RetainNormalScale>();

		Run(0.01f);
		Vector3 scale = label.transform.localScale;
		Assert.Equal((0.5f, 2f, 1f), (scale.x, scale.y, scale.z));
	}
}
