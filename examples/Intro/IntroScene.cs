using UnityEngine;
using UnityEngine.UI;

// The first scene's objects with the real scripts, joined as the scene joins them:
// the player on the pavement below the street, the car off to the right on the street.
public class IntroScene
{
	public readonly CarMovement car;
	public readonly PlayerMovement player;
	public readonly HeDeadMovement deadBody;
	public readonly InputController form;
	public readonly StoryController story;

	public IntroScene()
	{
		car = new GameObject("Car").AddComponent<CarMovement>();
		car.transform.position = new Vector3(12f, 0.75f);
		deadBody = new GameObject("HeDead").AddComponent<HeDeadMovement>();
		deadBody.gameObject.AddComponent<SpriteRenderer>();
		player = new GameObject("Player").AddComponent<PlayerMovement>();
		player.transform.position = new Vector3(0f, -4f);
		player.gameObject.AddComponent<Animator>();
		player.gameObject.AddComponent<SpriteRenderer>();
		player.deadChar = deadBody.gameObject;
		// Set by name, as loading a scene fills such fields.
		PlayerLoop.Set(player, "sceneNameToLoad", "Afterlife");

		form = new GameObject("Form").AddComponent<InputController>();
		form.txt = new GameObject("Message").AddComponent<Text>();
		form.done = new GameObject("Done").AddComponent<Button>();
		story = new GameObject("Story").AddComponent<StoryController>();
		story.textDisplay = new GameObject("StoryCanvas").AddComponent<Canvas>();
		story.triangle = new GameObject("Triangle").AddComponent<Button>();
		// Wired here as the scene wires it: a triangle click hides the story text just as the
		// right arrow does.
		story.triangle.onClick.AddListener(story.hideText);
		player.textBox = story.textDisplay;
	}
}
