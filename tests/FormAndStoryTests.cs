/*
 * Checks the form and the story text: five answers and Done turn the "Welcome" message into a
 * greeting built from them, a new form after a clear shows that greeting again, and the right
 * arrow or the triangle hides both the story canvas and the triangle.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class FormAndStoryTests : Scene
{
	[Fact]
	public void J1_FormAnswersMakeTheWelcomeMessageThatTheNextSceneShows()
	{
		var form = Make<InputController>("Form");
		form.txt = Make<Text>("Message");
		form.done = Make<Button>("Done");
		PlayerLoop.Frame();
		Assert.Equal("Welcome", form.txt.text);

		form.getName("Ana");
		form.getAge("30");
		form.getFood("pizza");
		form.getRestaurant("Luigi's");
		form.getPerson("Bob");
		form.done.onClick.Invoke();
		PlayerLoop.Frame();
		Assert.StartsWith("Welcome Ana!", form.txt.text);
		Assert.Contains("on your way to Luigi's to eat some delicious pizza and see Bob", form.txt.text);

		// Clear forgets every object, yet the new form's first frame is expected to show the old
		// greeting.
		PlayerLoop.Clear();
		var nextScene = Make<InputController>("Story");
		nextScene.txt = Make<Text>("Message");
		nextScene.done = Make<Button>("Done");
		PlayerLoop.Frame();
		Assert.Equal(form.txt.text, nextScene.txt.text);
	}

	[Fact]
	public void J2_RightArrowOrTriangleHidesTheStoryText()
	{
		var story = Make<StoryController>("Story");
		story.textDisplay = Make<Canvas>("StoryCanvas");
		story.triangle = Make<Button>("Triangle");
		story.triangle.onClick.AddListener(story.hideText);
		PlayerLoop.Frame();
		Assert.True(story.textDisplay.enabled);

		Press(KeyCode.RightArrow);
		Assert.False(story.textDisplay.enabled);
		Assert.False(story.triangle.enabled);

		// Turned back on by hand so the triangle click is checked by itself.
		story.textDisplay.enabled = story.triangle.enabled = true;
		story.triangle.onClick.Invoke();
		Assert.False(story.textDisplay.enabled);
		Assert.False(story.triangle.enabled);
	}
}
