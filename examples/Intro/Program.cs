/*
 * Plays the intro from the command line: the five arguments fill the form before Done is clicked,
 * a right-arrow press should hide the story text, then the up arrow stays held while frames run
 * until the car drives, the player is run over and a scene is requested.
 */
using System;
using UnityEngine;
using UnityEngine.SceneManagement;

if (args.Length < 5)
{
	Console.Error.WriteLine("usage: dotnet run --project examples/Intro -- NAME AGE FOOD RESTAURANT PERSON");
	return 2;
}

var scene = new IntroScene();
PlayerLoop.Frame();
scene.form.getName(args[0]);
scene.form.getAge(args[1]);
scene.form.getFood(args[2]);
scene.form.getRestaurant(args[3]);
scene.form.getPerson(args[4]);
scene.form.done.onClick.Invoke();
PlayerLoop.Frame();
Console.WriteLine(scene.form.txt.text);

PlayerLoop.Hold(KeyCode.RightArrow);
PlayerLoop.Frame();
PlayerLoop.Release(KeyCode.RightArrow);
if (!scene.story.textDisplay.enabled)
	Console.WriteLine("The story text hides.");

PlayerLoop.Hold(KeyCode.UpArrow);
// Until gives up after 2000 frames, so each line below prints even if its condition never came
// true.
PlayerLoop.Until(() => scene.car.drive);
Console.WriteLine($"The car starts to drive: the player is at {scene.player.transform.position}.");
PlayerLoop.Until(() => scene.player.runOver);
Console.WriteLine($"Run over: the dead body shows at {scene.deadBody.transform.position}.");
PlayerLoop.Until(() => SceneManager.requestedScene != null);
Console.WriteLine($"Next scene: {SceneManager.requestedScene}");
return 0;
