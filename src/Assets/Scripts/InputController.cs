/*
 * Stores the player's answers through the get methods and, when the done button is clicked,
 * composes a welcome text from them. Update copies that text into the Text element every frame.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class InputController : MonoBehaviour
{
	/// <summary>
	/// Static, so the composed text is shared by every instance of this class rather than held per
	/// object.
	/// </summary>
	public static string message = "Welcome";

	private string name;
	private string age;
	private string food;
	private string restaurant;
	private string person;
	public Text txt;
	public Button done;

	public void getName(string Name)
	{
		name = Name;
		Debug.Log("Name:" + Name);
	}

	public void getAge(string Age)
	{
		age = Age;
		Debug.Log("Age:" + Age);
	}

	public void getFood(string Food)
	{
		food = Food;
		Debug.Log("Food:" + Food);
	}

	public void getRestaurant(string Restaurant)
	{
		restaurant = Restaurant;
		Debug.Log("Restaurant:" + Restaurant);
	}

	public void getPerson(string Person)
	{
		person = Person;
		Debug.Log("Person:" + Person);
	}

	void Start()
	{
	}

	// Update is called once per frame
	void Update()
	{
		txt.text = message;
	}

	private void OnEnable()
	{
		done.onClick.AddListener (WriteWelcomeMessage);
	}

	void WriteWelcomeMessage()
	{
		// Any field that was never set is null and concatenates as an empty string, so a missing
		// name gives "Welcome !".
		message = "Welcome " + name + "!" 
		                           + "\n\nCurrently, you are on your way to " + restaurant + " to eat some delicious " + 
		                           food + " and see " + person + 
		                           "\n\nUse the arrow keys to cross the street and get to the restaurant.";
		
		Debug.Log("pressed");
			Debug.Log("in WriteWelcomeMessage" +  message);
	}
}
