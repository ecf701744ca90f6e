/*
 * Runs the office scene's choice of object to throw and the killer's patrol afterwards.
 * changeObject records the chosen button's tag in the static option and reveals the select button.
 * playerClickedObject then hides all four buttons, activates the thrown object, and sets the
 * Animator flag and dialogue that match the tag. Update paces the killer left and right until the
 * ThrownObject's ObjectKillerCollide reports a hit, and publishes xPosition every frame so the
 * health bar can follow.
 */
using UnityEngine;
using UnityEngine.UI;

public class KillerMovement : MonoBehaviour
{
	public float xSpeed;
	public float lowerRandomNum;
	public float upperRandomNum;
	public bool right;
	public bool playerClickedOption;
	public Button option1;
	public Button option2;
	public Button option3;
	public Button select;
	public static string option;
	public Text txt;
	public static string message;
	public Animator anim;
	public GameObject objectToThrow;
	public float xPosition;
	public Text dialogue;
	

	private void Start()
	{
		xSpeed = 0.1f;
		lowerRandomNum = -4.25f;
		upperRandomNum = 4.76f;
		right = true;
		playerClickedOption = false;
		objectToThrow.SetActive(false);
		select.gameObject.SetActive(false);
		message = "Here is the driver that ran over you. You have selected the _______ to throw at him";
	}

	public void playerClickedObject()
	{
		playerClickedOption = true;
		option1.gameObject.SetActive(false);
		option2.gameObject.SetActive(false);
		option3.gameObject.SetActive(false);
		select.gameObject.SetActive(false);
		message = "Press the space bar to throw the " + option;
		objectToThrow.GetComponent<Renderer>().enabled = false;
		objectToThrow.SetActive(true);

		Debug.Log("option chosen" + option);
		// If option matches none of the three tags, no Animator flag or dialogue is set, but the
		// object is still shown.
		if (option == option1.tag)
		{
			anim.SetBool("stapler", true);
			dialogue.text = "The heck!? Who is doing this ?";
		}
		else if (option == option2.tag)
		{
			anim.SetBool("coffeeCup", true);
			dialogue.text = "OUCH! IT BURNS! Ice, ice (baby), where are you ?";
		}
		else if (option == option3.tag)
		{
			anim.SetBool("stickyNotes", true);
			dialogue.text = "What the heck, where did that come from? Is someone playing a prank on me?";
		}
		objectToThrow.GetComponent<Renderer>().enabled = true;
	}

	public void changeObject(Button chosenOption)
	{
		select.gameObject.SetActive(true);
		option = chosenOption.tag;
		Debug.Log(option);
		message = "Here is the driver that ran over you. You have selected the " + option + " to throw at him";
	}

	private void Update()
	{
		xPosition = gameObject.transform.position.x;
		txt.text = message;
		if ((playerClickedOption) && (!GameObject.Find("ThrownObject").GetComponent<ObjectKillerCollide>().hit))
		{
			{
				//changing x speed
				if ((right) && (transform.position.x >= upperRandomNum))
				{
					// Reaching the current bound reverses direction and draws a fresh bound for
					// the next pass on that side. For example, at x 4.76 moving right, the speed
					// becomes -0.1, and the next rightward turn comes at a random x between 0 and
					// 4.76.
					xSpeed = -0.1f;
					chooseUpperRandomNum();
					right = false;
				}

				else if ((!right) && (transform.position.x <= lowerRandomNum))
				{
					xSpeed = 0.1f;
					chooseLowerRandomNum();
					right = true;
				}

				//update position
				transform.position += new Vector3(xSpeed, 0f, 0f);
			}
		}
	}

	void chooseLowerRandomNum()
	{
		lowerRandomNum = Random.Range(-4.35f, 0f);
	}

	void chooseUpperRandomNum()
	{
		upperRandomNum = Random.Range(0f, 4.76f);
	}
}
