/*
 * Runs the school scene's choice of object to throw and the killer's patrol. timeElapsed counts
 * from the first frame: the opening message shows for three seconds, a question shows between
 * three and five, and changeObject ignores picks until more than five seconds have passed. After a
 * pick, playerClickedObject hides the buttons, activates the thrown object, and sets the matching
 * Animator flag and dialogue. Update then walks the killer between random bounds until the
 * ThrownObject reports a hit, and exposes xPosition for the health bar to follow.
 */
using UnityEngine;
using UnityEngine.UI;

public class KillerMovement2 : MonoBehaviour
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
	public int Timer;
	private float timeElapsed;
	public Animator killerAnim;

	private void Start()
	{
		xSpeed = 0.1f;
		lowerRandomNum = -4.25f;
		upperRandomNum = 4.76f;
		right = true;
		playerClickedOption = false;
		objectToThrow.SetActive(false);
		select.gameObject.SetActive(false);
		message = "Oh look, is that who you think it is? Indeed it is! It’s your killer waiting for the teacher.";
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
		if (option == option1.tag)
		{
			anim.SetBool("textbook", true);
			dialogue.text = "Who?? That’s going to leave a serious mark on my head";
		}
		else if (option == option2.tag)
		{
			anim.SetBool("backpack", true);
			dialogue.text = "A backpack!? Why though?";
		}
		else if (option == option3.tag)
		{
			anim.SetBool("pencil", true);
			dialogue.text = "Did someone just throw a pencil at me??";
		}

		Debug.Log("options" + option);
		objectToThrow.GetComponent<Renderer>().enabled = true;
	}

	public void changeObject(Button chosenOption)
	{
		if (timeElapsed > 5)
		{
			select.gameObject.SetActive(true);
			option = chosenOption.tag;
			Debug.Log("tag" + option);
			message = "You have selected the " + option + " to throw at him";
		}
	}

	private void Update()
	{
		timeElapsed += Time.deltaTime;
		// Past five seconds nothing here rewrites message, so the question stays on screen until
		// changeObject accepts a pick.
		if (timeElapsed >= 3f && timeElapsed < 5f)
		{
			message =  "What are you going to do my dear friend ?";
		}
		xPosition =gameObject.transform.position.x;
		txt.text = message;

		if ((playerClickedOption) && (!GameObject.Find("ThrownObject").GetComponent<ObjectKillerCollide>().hit))
		{
			killerAnim.SetBool("walk", true);
			//move right and left
			{
				//changing x speed
				if ((right) && (transform.position.x >= upperRandomNum))
				{
					// Redrawn bounds cover a wider range than the starting ones. A rightward leg
					// turns at a random x between 0 and 8.25, a leftward leg at one between -8.25
					// and 0, and the position is checked before each 0.1 step.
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
		lowerRandomNum = Random.Range(-8.25f, 0f);
	}

	void chooseUpperRandomNum()
	{
		upperRandomNum = Random.Range(0f, 8.25f);
	}
}
