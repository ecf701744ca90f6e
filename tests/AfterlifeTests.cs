/*
 * Checks scripts through their effects on objects built by hand: a revive button and a scene load
 * that wait out a delay, a button and an exit that request a scene, and the wardrobe, where the
 * open click reveals the clothes after a delay and the shirt colours, and a chosen colour shows
 * the next button.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Xunit;

public class AfterlifeTests : Scene
{
	[Fact]
	public void J5_ReviveButtonShowsOnceTheDelayHasPassed()
	{
		var timer = Make<ReviveButtonAppearAfterTime>("Timer");
		timer.revive = new GameObject("Revive");
		PlayerLoop.Set(timer, "delayBeforeLoading", 1f);
		// With a 1 s delay and 0.02 s a frame, 45 frames make 0.9 s, still short, and 10 more make
		// 1.1 s, past it.
		PlayerLoop.Frames(45);
		Assert.False(timer.revive.activeSelf);
		PlayerLoop.Frames(10);
		Assert.True(timer.revive.activeSelf);
	}

	[Fact]
	public void J6_SceneButtonLoadsItsScene()
	{
		var changer = Make<SceneChanger>("SceneChanger");
		var button = Make<Button>("Revive");
		button.onClick.AddListener(() => changer.changeScene("Closet"));
		PlayerLoop.Frame();
		button.onClick.Invoke();
		Assert.Equal("Closet", SceneManager.requestedScene);
	}

	[Fact]
	public void J7_EnteringTheExitLoadsItsScene()
	{
		var exit = Make<Exit>("Exit");
		exit.sceneName = "Office";
		PlayerLoop.Frame();
		// SendMessage calls OnTriggerEnter2D on each of the exit's components that has it, passing
		// a collider on an object named Player.
		exit.gameObject.SendMessage("OnTriggerEnter2D", Make<Collider2D>("Player"));
		Assert.Equal("Office", SceneManager.requestedScene);
	}

	[Fact]
	public void J8_TimedSceneLoadsOnceTheDelayHasPassed()
	{
		var timer = Make<LoadLevelAfterTime>("Timer");
		PlayerLoop.Set(timer, "delayBeforeLoading", 1f);
		PlayerLoop.Set(timer, "sceneNameToLoad", "School");
		PlayerLoop.Frames(45);
		// Null because each test's constructor clears the PlayerLoop, which resets the requested
		// scene; the timing is the same 0.9 s and 1.1 s as above.
		Assert.Null(SceneManager.requestedScene);
		PlayerLoop.Frames(10);
		Assert.Equal("School", SceneManager.requestedScene);
	}

	// The wardrobe scene: the closet with its open button and clothes, the shirts with their colour buttons, the next button.
	class Wardrobe
	{
		public readonly OpenCloset closet = Make<OpenCloset>("Closet");
		public readonly ChangeShirtColor shirts = Make<ChangeShirtColor>("CharactersShirts");
		public readonly NextButtonShow next = Make<NextButtonShow>("NextButtonShow");

		public Wardrobe()
		{
			closet.gameObject.AddComponent<Animator>();
			closet.open = Make<Button>("Open");
			closet.clothes = new GameObject("Clothes");
			PlayerLoop.Set(closet, "delayBeforeLoading", 1f);
			shirts.gameObject.AddComponent<Animator>();
			shirts.gameObject.AddComponent<SpriteRenderer>();
			shirts.original = Make<SpriteRenderer>("OriginalShirt").gameObject;
			shirts.red = Make<Button>("Red");
			shirts.purple = Make<Button>("Purple");
			shirts.pink = Make<Button>("Pink");
			next.button = new GameObject("Next");
			// Only after every reference is set does one frame run each script's OnEnable and
			// Start.
			PlayerLoop.Frame();
		}
	}

	[Fact]
	public void J9_ClosetShowsTheClothesDelayBeforeLoadingAfterTheOpenClick()
	{
		var scene = new Wardrobe();
		Assert.False(scene.closet.clothes.activeSelf);
		scene.closet.open.onClick.Invoke();
		Assert.True(scene.closet.doorOpen);
		// The click acts at once, before any frame: the door counts as open and the animator's
		// ButtonPressed is already true.
		Assert.True(scene.closet.GetComponent<Animator>().GetBool("ButtonPressed"));
		PlayerLoop.Frames(45);
		Assert.False(scene.closet.clothes.activeSelf);
		PlayerLoop.Frames(10);
		Assert.True(scene.closet.clothes.activeSelf);
	}

	[Fact]
	public void J10_ColourButtonsChangeTheShirtOnceTheClosetIsOpen()
	{
		var scene = new Wardrobe();
		var anim = scene.shirts.GetComponent<Animator>();
		var colours = new[] { (scene.shirts.red, "RedPressed"), (scene.shirts.purple, "PurplePressed"), (scene.shirts.pink, "PinkPressed") };
		Assert.All(colours, c => Assert.False(c.Item1.gameObject.activeSelf));
		scene.shirts.red.onClick.Invoke();
		PlayerLoop.Frame();
		Assert.False(anim.GetBool("RedPressed"));
		// GetComponent<Renderer> finds the SpriteRenderer added in Wardrobe, since components are
		// matched by type with OfType.
		Assert.False(scene.shirts.GetComponent<Renderer>().enabled);

		scene.closet.open.onClick.Invoke();
		PlayerLoop.Frame();
		foreach (var (button, pressed) in colours)
		{
			Assert.True(button.gameObject.activeSelf);
			button.onClick.Invoke();
			// Only the bool of the button just clicked is true, e.g. after Purple: RedPressed
			// false, PurplePressed true, PinkPressed false.
			Assert.All(colours, c => Assert.Equal(c.Item2 == pressed, anim.GetBool(c.Item2)));
		}
		PlayerLoop.Frame();
		Assert.True(scene.shirts.GetComponent<Renderer>().enabled);
		// Once a colour is picked, the next frame shows the shirts' renderer and hides the
		// original shirt's.
		Assert.False(scene.shirts.original.GetComponent<Renderer>().enabled);
	}

	[Fact]
	public void J11_NextButtonShowsOnceAShirtIsChosen()
	{
		var scene = new Wardrobe();
		scene.closet.open.onClick.Invoke();
		PlayerLoop.Frame();
		Assert.False(scene.next.button.activeSelf);
		scene.shirts.pink.onClick.Invoke();
		PlayerLoop.Frame();
		Assert.True(scene.next.button.activeSelf);
	}
}
