/*
 * Checks the office and school revenge scenes on one shared layout: an option and Select arm the
 * throw, space throws the object up and back down, only a falling object hits the killer, the
 * killer paces between bounds, its health bar follows it and shrinks on the hit, and the next
 * scene loads after a delay. Revenge builds the layout around a given killer script and health-bar
 * script, setting their private fields by name, and its helpers click through a choice and land a
 * hit.
 */
using System;
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Xunit;

public class RevengeTests : Scene
{
	// An office or school revenge scene: the killer with its three option buttons (tagged with the object each names),
	// Select, the message and dialogue; the "ThrownObject"; the text box, the speech bubble and the health bar.
	class Revenge
	{
		public readonly GameObject killer, thrownObject, maxBar = new GameObject("MaxBar");
		public readonly Button[] options;
		public readonly Button select = Make<Button>("Select");
		public readonly Text message = Make<Text>("Message"), dialogue = Make<Text>("Dialogue");
		public readonly Canvas textBox = Make<Canvas>("TextBox"), speechBubble = Make<Canvas>("SpeechBubble");
		public readonly Animator killerAnim, objectAnim;
		public readonly ThrowableObjectMovement throwing;
		public readonly ObjectKillerCollide collide;
		public readonly Rigidbody2D body;

		public Revenge(MonoBehaviour killerScript, MonoBehaviour healthBar, params string[] tags)
		{
			killer = killerScript.gameObject;
			killerAnim = killer.AddComponent<Animator>();
			killer.AddComponent<Collider2D>();
			// Buttons are made in tag order, so options[0] is Stapler in the office and Textbook
			// in the school.
			options = tags.Select(tag => Make<Button>(tag)).ToArray();
			foreach (var option in options)
				option.gameObject.tag = option.name;
			thrownObject = new GameObject("ThrownObject");
			throwing = thrownObject.AddComponent<ThrowableObjectMovement>();
			collide = thrownObject.AddComponent<ObjectKillerCollide>();
			body = thrownObject.AddComponent<Rigidbody2D>();
			thrownObject.AddComponent<SpriteRenderer>();
			objectAnim = thrownObject.AddComponent<Animator>();
			collide.work = thrownObject.AddComponent<Collider2D>();
			throwing.textBox = textBox;
			collide.dialogue = dialogue;
			collide.speechBubble = speechBubble;
			collide.killerPosition = killer;
			collide.anim = killerAnim;
			PlayerLoop.Set(collide, "delayBeforeLoading", 1f);
			PlayerLoop.Set(collide, "sceneNameToLoad", "NextLevel");
			// Both killer scripts need fields with exactly these names, as Set calls SetValue on
			// whatever GetField returns.
			foreach (var (field, value) in new (string, object)[] { ("option1", options[0]), ("option2", options[1]), ("option3", options[2]),
				("select", select), ("txt", message), ("dialogue", dialogue), ("anim", objectAnim), ("objectToThrow", thrownObject) })
				PlayerLoop.Set(killerScript, field, value);
			if (killerScript is KillerMovement2 school)
				school.killerAnim = killerAnim;
			// killerScript is typed MonoBehaviour, so dynamic binds changeObject and
			// playerClickedObject at run time on the script actually passed.
			dynamic buttonsCall = killerScript;
			foreach (var option in options)
				option.onClick.AddListener(() => buttonsCall.changeObject(option));
			select.onClick.AddListener(() => buttonsCall.playerClickedObject());
			PlayerLoop.Set(healthBar, "maxBar", maxBar);
			PlayerLoop.Set(healthBar, "objectToThrow", thrownObject);
			PlayerLoop.Frame();
		}

		public void Choose(int option)
		{
			options[option].onClick.Invoke();
			// A frame after each click lets the scripts' Update run between the option and Select,
			// as in play.
			PlayerLoop.Frame();
			select.onClick.Invoke();
			PlayerLoop.Frame();
		}

		// Throws with the space bar and, once the object falls, the killer's collider enters its trigger.
		public void HitWhileFalling()
		{
			Press(KeyCode.Space);
			// A negative vertical velocity marks the top of the throw; two more frames then make
			// sure the object is coming down.
			PlayerLoop.Until(() => body.velocity.y < 0f);
			PlayerLoop.Frames(2);
			thrownObject.SendMessage("OnTriggerEnter2D", killer.GetComponent<Collider2D>());
		}
	}

	static Revenge Office() => new Revenge(Make<KillerMovement>("KillerOffice"), Make<HealthBar1>("HealthBar"), "Stapler", "CoffeeCup", "StickyNotes");

	static Revenge School() => new Revenge(Make<KillerMovement2>("KillerSchool"), Make<HealthBar>("HealthBar"), "Textbook", "Backpack", "Pencil");

	static void AssertEachOptionSetsItsBool(Func<Revenge> load, params (string bool_, string line)[] expected)
	{
		// The scene is cleared and rebuilt for each option so one choice cannot carry into the
		// next; option i must set bool i on the thrown object's animator and start the dialogue
		// with line i.
		for (int i = 0; i < expected.Length; i++)
		{
			PlayerLoop.Clear();
			var scene = load();
			scene.Choose(i);
			Assert.True(scene.objectAnim.GetBool(expected[i].bool_));
			Assert.StartsWith(expected[i].line, scene.dialogue.text);
		}
	}

	// The killer turns at random bounds within these and walks between them.
	static void AssertPaces(GameObject killer, float lowest, float highest)
	{
		int turns = 0;
		float x = killer.transform.position.x, step = 0f;
		// 600 frames are 12 s; a turn counts when a step's sign is the opposite of the last one,
		// as +0.02 then -0.02, and the 0.11 slack lets x run a little past a bound, up to 4.87 for
		// the office.
		for (int frame = 0; frame < 600; frame++)
		{
			PlayerLoop.Frame();
			var newStep = killer.transform.position.x - x;
			turns += Math.Sign(newStep) == -Math.Sign(step) ? 1 : 0;
			(x, step) = (killer.transform.position.x, newStep);
			Assert.InRange(x, lowest - 0.11f, highest + 0.11f);
		}
		Assert.True(turns >= 2);
	}

	[Fact]
	public void J15_OfficeOptionAndSelectArmTheThrowThenTheKillerPaces()
	{
		var scene = Office();
		Assert.False(scene.thrownObject.activeSelf);
		Assert.False(scene.select.gameObject.activeSelf);
		scene.options[1].onClick.Invoke();
		PlayerLoop.Frame();
		Assert.True(scene.select.gameObject.activeSelf);
		Assert.Equal("Here is the driver that ran over you. You have selected the CoffeeCup to throw at him", scene.message.text);

		scene.select.onClick.Invoke();
		PlayerLoop.Frame();
		Assert.All(scene.options.Append(scene.select), b => Assert.False(b.gameObject.activeSelf));
		Assert.True(scene.thrownObject.activeSelf);
		Assert.True(scene.thrownObject.GetComponent<Renderer>().enabled);
		Assert.Equal("Press the space bar to throw the CoffeeCup", scene.message.text);
		AssertPaces(scene.killer, -4.35f, 4.76f);
		AssertEachOptionSetsItsBool(Office, ("stapler", "The heck!?"), ("coffeeCup", "OUCH!"), ("stickyNotes", "What the heck"));
	}

	[Fact]
	public void J16_SpaceThrowsTheObjectUpAndBackDownThenTheTimerPutsItBack()
	{
		var scene = Office();
		scene.Choose(0);
		var thrown = scene.thrownObject.transform;
		// Once chosen, the object waits at (3.25, -4.5, 1) with x scale 2.
		Assert.Equal(new Vector3(3.25f, -4.5f, 1f), thrown.position);
		Assert.Equal(2f, thrown.localScale.x);

		Press(KeyCode.Space);
		Assert.False(scene.textBox.enabled);
		PlayerLoop.Until(() => scene.body.velocity.y < 0f);
		Assert.True(thrown.position.y > -2.5f);
		Assert.NotEqual(0f, thrown.eulerAngles.z);
		Assert.True(thrown.localScale.x < 2f);
		// Zero vertical velocity marks the landing, below -2.5, and the following frame must leave
		// the object where it stopped.
		PlayerLoop.Until(() => scene.body.velocity.y == 0f);
		var stopped = thrown.position;
		Assert.True(stopped.y < -2.5f);
		PlayerLoop.Frame();
		Assert.Equal(stopped, thrown.position);

		// Timer is the throw script's countdown; after it runs out, one more frame puts the object
		// back at its start with x scale 2.
		PlayerLoop.Until(() => scene.throwing.Timer <= 0);
		PlayerLoop.Frame();
		Assert.Equal(new Vector3(3.25f, -4.5f, 1f), thrown.position);
		Assert.Equal(2f, thrown.localScale.x);
	}

	[Fact]
	public void J17_OnlyAFallingObjectHitsTheKillerThenTheNextSceneLoads()
	{
		var scene = Office();
		scene.Choose(2);
		Press(KeyCode.Space);
		// Five frames into the throw the trigger is sent too early, and the test expects no hit.
		PlayerLoop.Frames(5);
		scene.thrownObject.SendMessage("OnTriggerEnter2D", scene.killer.GetComponent<Collider2D>());
		Assert.False(scene.collide.hit);

		scene.HitWhileFalling();
		Assert.True(scene.collide.hit);
		Assert.True(scene.killerAnim.GetBool("killerHit"));
		Assert.Equal(new Vector3(0f, 3.30f, 10f), scene.speechBubble.transform.position);
		var killerX = scene.killer.transform.position.x;
		// With the 1 s delay, 45 frames (0.9 s) pass without a scene and 55 (1.1 s) load
		// NextLevel; meanwhile the object rests at y -3.25 and the killer stays still.
		PlayerLoop.Frames(45);
		Assert.Null(SceneManager.requestedScene);
		PlayerLoop.Frames(10);
		Assert.Equal("NextLevel", SceneManager.requestedScene);
		Assert.Equal(-3.25f, scene.thrownObject.transform.position.y);
		Assert.Equal(killerX, scene.killer.transform.position.x);
	}

	[Fact]
	public void J18_OfficeHealthBarFollowsTheKillerAndShrinksOnceOnTheHit()
	{
		var scene = Office();
		scene.Choose(0);
		PlayerLoop.Frames(20);
		var bar = GameObject.Find("HealthBar").transform;
		var killerX = scene.killer.GetComponent<KillerMovement>().xPosition;
		// The health bar sits at the killer's xPosition at height 1.7, with maxBar 0.8282 to its
		// right.
		Assert.Equal(new Vector3(killerX, 1.7f), bar.position);
		Assert.Equal(new Vector3(killerX + 0.8282f, 1.7f), scene.maxBar.transform.position);

		scene.HitWhileFalling();
		PlayerLoop.Frames(5);
		// One hit leaves the bar's x scale at 0.9, checked to four decimals.
		Assert.Equal(0.9f, bar.localScale.x, 4);
	}

	[Fact]
	public void J19_SchoolWaitsFiveSecondsForAChoiceThenTheKillerWalksAndItsHealthBarShrinksOnTheHit()
	{
		var scene = School();
		Assert.StartsWith("Oh look, is that who you think it is?", scene.message.text);
		// 160 frames are 3.2 s: the message has moved on, yet an option click is not followed by
		// Select showing.
		PlayerLoop.Frames(160);
		Assert.Equal("What are you going to do my dear friend ?", scene.message.text);
		scene.options[1].onClick.Invoke();
		Assert.False(scene.select.gameObject.activeSelf);

		// 100 more frames make 5.2 s, past the five seconds, so the choice now goes through.
		PlayerLoop.Frames(100);
		scene.Choose(1);
		Assert.True(scene.objectAnim.GetBool("backpack"));
		Assert.True(scene.killerAnim.GetBool("walk"));
		AssertPaces(scene.killer, -8.25f, 8.25f);
		var bar = GameObject.Find("HealthBar").transform;
		var killerX = scene.killer.GetComponent<KillerMovement2>().xPosition;
		// The school bar sits 0.73 left of the killer, where the office bar sits right on it.
		Assert.Equal(killerX - 0.73f, bar.position.x, 4);
		Assert.Equal(killerX + 0.8282f - 0.73f, scene.maxBar.transform.position.x, 4);

		scene.HitWhileFalling();
		PlayerLoop.Frames(5);
		Assert.Equal(0.9f, bar.localScale.x, 4);
		// Each rebuilt school scene waits 260 frames, 5.2 s, before its choice is made.
		AssertEachOptionSetsItsBool(() => { var school = School(); PlayerLoop.Frames(260); return school; },
			("textbook", "Who??"), ("backpack", "A backpack!?"), ("pencil", "Did someone"));
	}
}
