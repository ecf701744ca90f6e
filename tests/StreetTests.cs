/*
 * Drives an intro scene frame by frame to check that the arrow keys move the player only after the
 * story text hides, within fixed bounds, and that walking up makes the car run the player over and
 * later request the next scene.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

public class StreetTests : Scene
{
	[Fact]
	public void J3_ArrowsWalkThePlayerWithinTheBoundsOnceTheStoryTextHides()
	{
		var scene = new IntroScene();
		var walker = scene.player.transform;
		// A frame runs before the press so the key lands while the story text still shows; the
		// player must stay at (0, -4) and not walk.
		PlayerLoop.Frame();
		Press(KeyCode.LeftArrow);
		Assert.Equal(new Vector3(0f, -4f), walker.position);
		Assert.False(scene.player.GetComponent<Animator>().GetBool("isWalking"));

		scene.story.hideText();
		AssertWalksEachWay(walker, scene.player.GetComponent<Animator>(), scene.player.xSpeed);
		// Each tuple is the clamped coordinate and the key held to reach it.
		AssertStopsAt(walker, (9.55f, -4f, KeyCode.RightArrow), (-8.55f, -4f, KeyCode.LeftArrow), (0f, -5.05f, KeyCode.DownArrow));
	}

	[Fact]
	public void J4_TheCarRunsThePlayerOverAndTheNextSceneLoadsAfterTheDelay()
	{
		var scene = new IntroScene();
		// With the delay at 1, no scene is requested 45 frames after the run-over, but one is 10
		// frames later.
		PlayerLoop.Set(scene.player, "delayBeforeLoading", 1f);
		PlayerLoop.Frame();
		var deadBody = scene.deadBody.GetComponent<Renderer>();
		Assert.False(deadBody.enabled);

		scene.story.hideText();
		PlayerLoop.Hold(KeyCode.UpArrow);
		PlayerLoop.Until(() => scene.car.drive);
		Assert.InRange(scene.player.introCharYPosition, 0.25f, 0.45f);
		var carX = scene.car.transform.position.x;
		PlayerLoop.Frame();
		// The car moves 0.75 left per frame, compared to 4 decimal places.
		Assert.Equal(carX - 0.75f, scene.car.transform.position.x, 4);

		PlayerLoop.Until(() => scene.player.runOver);
		Assert.True(scene.car.transform.position.x <= scene.player.transform.position.x);
		Assert.False(scene.player.GetComponent<Renderer>().enabled);
		Assert.True(deadBody.enabled);
		Assert.Equal(new Vector3(scene.player.transform.position.x, 0.75f), scene.deadBody.transform.position);
		var stopped = scene.player.transform.position;
		PlayerLoop.Frames(45);
		// Once run over, the player no longer moves even though Up is still held.
		Assert.Equal(stopped, scene.player.transform.position);
		Assert.Null(SceneManager.requestedScene);
		PlayerLoop.Frames(10);
		Assert.Equal("Afterlife", SceneManager.requestedScene);
	}
}
