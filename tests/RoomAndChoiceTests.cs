/*
 * Checks the room and the final choice: arrow keys walk the player one step at a time inside fixed
 * bounds, a dialogue canvas under a trigger shows only while the Player collider is inside,
 * thoughts show one at a time for a set time before the door knob enables, and the kill or save
 * click plays out before its ending loads.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Xunit;

public class RoomAndChoiceTests : Scene
{
	[Fact]
	public void J12_ArrowsWalkWithinTheRoom()
	{
		var walker = Make<JustWalkingController>("Player");
		var anim = walker.gameObject.AddComponent<Animator>();
		PlayerLoop.Frame();
		AssertWalksEachWay(walker.transform, anim, walker.xSpeed);
		// At each bound the key pointing outward must leave the walker still, so x stays within
		// 9.05 and y within 4.55 either way.
		AssertStopsAt(walker.transform, (9.05f, 0f, KeyCode.RightArrow), (-9.05f, 0f, KeyCode.LeftArrow), (0f, -4.55f, KeyCode.DownArrow), (0f, 4.55f, KeyCode.UpArrow));
	}

	[Fact]
	public void J13_DialogueShowsWhileThePlayerIsInTheTrigger()
	{
		var trigger = Make<TriggerDialogue>("Teacher");
		var canvas = Make<Canvas>("Dialogue");
		canvas.transform.parent = trigger.transform;
		PlayerLoop.Frame();
		Assert.False(canvas.enabled);
		// A collider on Desk must not show the canvas; only one on an object named Player does,
		// until it exits.
		trigger.gameObject.SendMessage("OnTriggerEnter2D", Make<Collider2D>("Desk"));
		Assert.False(canvas.enabled);
		var player = Make<Collider2D>("Player");
		trigger.gameObject.SendMessage("OnTriggerEnter2D", player);
		Assert.True(canvas.enabled);
		trigger.gameObject.SendMessage("OnTriggerExit2D", player);
		Assert.False(canvas.enabled);
	}

	[Fact]
	public void J14_ThoughtsShowForTheirTimeOneAtATimeThenOpenTheDoor()
	{
		var thoughts = Make<TriggerThoughts>("Thoughts");
		thoughts.student = Make<Canvas>("StudentThoughts");
		thoughts.teacher = Make<Canvas>("TeacherThoughts");
		thoughts.doorKnob = Make<Button>("DoorKnob");
		PlayerLoop.Frame();
		Assert.False(thoughts.doorKnob.enabled);

		thoughts.showThoughts(thoughts.student);
		PlayerLoop.Frames(10);
		// The teacher's thoughts are asked for 0.2 s in, while the student's still show, and the
		// test expects them to stay hidden.
		thoughts.showThoughts(thoughts.teacher);
		Assert.False(thoughts.teacher.enabled);
		PlayerLoop.Frames(230);
		// At 240 frames, 4.8 s, the student's thoughts still show; at 260, 5.2 s, they are gone
		// and the door knob is still disabled.
		Assert.True(thoughts.student.enabled);
		PlayerLoop.Frames(20);
		Assert.False(thoughts.student.enabled);
		Assert.False(thoughts.doorKnob.enabled);

		thoughts.showThoughts(thoughts.teacher);
		// Asked for again, the teacher's thoughts last past 490 frames, 9.8 s, with the door knob
		// enabled by then, and are gone at 10.2 s.
		PlayerLoop.Frames(490);
		Assert.True(thoughts.teacher.enabled);
		Assert.True(thoughts.doorKnob.enabled);
		PlayerLoop.Frames(20);
		Assert.False(thoughts.teacher.enabled);
	}

	// The final scene: the kill and save buttons, each calling its script's click; the killer, the dead killer, the money, the car.
	class FinalChoice
	{
		public readonly KillOptionAnimation killOption = Make<KillOptionAnimation>("KillOption");
		public readonly SaveOptionAnimation saveOption = Make<SaveOptionAnimation>("SaveOption");
		public readonly Button kill = Make<Button>("Kill");
		public readonly Button save = Make<Button>("Save");
		public readonly GameObject killer = Make<Animator>("Killer").gameObject;
		public readonly GameObject car = new GameObject("Car");

		public FinalChoice()
		{
			killer.AddComponent<SpriteRenderer>();
			killer.transform.position = new Vector3(0f, -3f);
			car.transform.position = new Vector3(8f, 0f);
			kill.onClick.AddListener(killOption.click);
			save.onClick.AddListener(saveOption.click);
			killOption.kill = saveOption.kill = kill;
			killOption.save = saveOption.save = save;
			killOption.killer = saveOption.killer = killer;
			killOption.car = saveOption.car = car;
			killOption.speed = 0.05f;
			saveOption.speed = -0.1f;
			killOption.killerDead = Make<SpriteRenderer>("KillerDead").gameObject;
			saveOption.money = Make<SpriteRenderer>("Money").gameObject;
			PlayerLoop.Set(killOption, "sceneNameToLoad", "KillEnding");
			PlayerLoop.Set(saveOption, "sceneNameToLoad", "SaveEnding");
			PlayerLoop.Frame();
		}
	}

	[Fact]
	public void J20_KillLetsTheCarRunTheKillerOverThenLoadsTheEnding()
	{
		var scene = new FinalChoice();
		var dead = scene.killOption.killerDead.GetComponent<Renderer>();
		Assert.False(dead.enabled);
		scene.kill.onClick.Invoke();
		PlayerLoop.Frame();
		Assert.False(scene.kill.gameObject.activeSelf);
		Assert.False(scene.save.gameObject.activeSelf);
		Assert.True(scene.killer.GetComponent<Animator>().GetBool("isWalking"));
		// After the click and one frame the killer is 0.05 up from -3, the kill speed, and the car
		// has moved from 8 to 7.
		Assert.Equal(new Vector3(0f, -2.95f), scene.killer.transform.position);
		Assert.Equal(7f, scene.car.transform.position.x);

		PlayerLoop.Until(() => dead.enabled);
		// The dead body shows once the car has reached the killer's x, and the live killer's
		// renderer is off by then.
		Assert.True(scene.car.transform.position.x <= scene.killer.transform.position.x);
		Assert.False(scene.killer.GetComponent<Renderer>().enabled);
		// After that, 95 frames (1.9 s) pass without a scene and 105 (2.1 s) load KillEnding.
		PlayerLoop.Frames(95);
		Assert.Null(SceneManager.requestedScene);
		PlayerLoop.Frames(10);
		Assert.Equal("KillEnding", SceneManager.requestedScene);
	}

	[Fact]
	public void J21_SaveShowsTheMoneyAndLoadsTheEndingOnceTheKillerHasWalkedOff()
	{
		var scene = new FinalChoice();
		var money = scene.saveOption.money.GetComponent<Renderer>();
		Assert.False(money.enabled);
		scene.save.onClick.Invoke();
		PlayerLoop.Frame();
		Assert.True(money.enabled);
		Assert.False(scene.kill.gameObject.activeSelf);
		Assert.False(scene.save.gameObject.activeSelf);
		// Save moves the killer by its speed of -0.1 a frame and turns it 90 degrees, while the
		// car moves from 8 to 7.25.
		Assert.Equal(new Vector3(-0.1f, -3f), scene.killer.transform.position);
		Assert.Equal(90f, scene.killer.transform.eulerAngles.z);
		Assert.Equal(7.25f, scene.car.transform.position.x);

		PlayerLoop.Until(() => SceneManager.requestedScene != null);
		Assert.Equal("SaveEnding", SceneManager.requestedScene);
		// From x 0 at -0.1 a frame the killer passes -7.5 after about 75 frames, which is where
		// the ending is requested.
		Assert.InRange(scene.killer.transform.position.x, -7.61f, -7.5f);
	}
}
