/*
 * Moves the intro character with the arrow or WASD keys and ends the scene when the car overtakes
 * it. Movement is blocked while the textBox canvas is active or after a run-over. The position is
 * published each frame, and CarMovement starts driving once introCharYPosition reaches 0.25. When
 * the car's x is at or left of the player's, deadChar replaces the live sprite at the same x, and
 * sceneNameToLoad loads after delayBeforeLoading seconds.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
public class PlayerMovement : MonoBehaviour
{
	public float xSpeed = .1f;
	public float ySpeed = .1f;
	private Animator anim;
	public float introCharYPosition;
	public float introCharXPosition;
	public object Car;
	public bool runOver;
	[SerializeField] private float delayBeforeLoading = 10f;
	[SerializeField] private string sceneNameToLoad;
	private float timeElapsed;
	public Canvas textBox;
	public GameObject deadChar;
	// Start is called before the first frame update
	void Start()
	{
		anim = GetComponent<Animator>();
		GetComponent<Transform>().eulerAngles = new Vector3(0, 0, 0);
		deadChar.layer = 12;
		gameObject.GetComponent<Renderer>().enabled = true;
	}

	// Update is called once per frame
	void Update()
	{
		if (runOver)
		{
			// Counting happens before the run-over check, so the timer starts only on the frame
			// after the car first reaches the player.
			timeElapsed += Time.deltaTime;
		}
		introCharYPosition = transform.position.y;
		introCharXPosition = transform.position.x;
		if (!runOver && !textBox.isActiveAndEnabled)
		{
			//controls to move
			if (Input.GetKey("right") || Input.GetKey("d"))
			{
				if (transform.position.x <= 9.5)
				{
					transform.position += new Vector3(xSpeed, 0, 0);
				}

				anim.SetBool("isWalking", true);
				GetComponent<Transform>().eulerAngles = new Vector3(0, 0, -90);
			}
			else if (Input.GetKey("left") || Input.GetKey("a"))
			{
				if (transform.position.x >= -8.5)
				{
					transform.position -= new Vector3(xSpeed, 0, 0);
				}

				anim.SetBool("isWalking", true);
				transform.Rotate(new Vector3(180, 0, 0) * 3f);
				GetComponent<Transform>().eulerAngles = new Vector3(0, 0, 90);
			}
			else if (Input.GetKey("down") || Input.GetKey("s"))
			{
				if (transform.position.y >= -5)
				{
					transform.position -= new Vector3(0, ySpeed, 0);
				}

				anim.SetBool("isWalking", true);
				GetComponent<Transform>().eulerAngles = new Vector3(0, 0, 180);
			}
			else if (Input.GetKey("up") || Input.GetKey("w"))
			{
				transform.position += new Vector3(0, ySpeed, 0);
				anim.SetBool("isWalking", true);
				GetComponent<Transform>().eulerAngles = new Vector3(0, 0, 0);
			}

			else
			{
				anim.SetBool("isWalking", false);
			}
		}

		// The car only moves left, so once this holds it holds on every later frame, placing
		// deadChar again and re-checking the timer each time.
		if ((GameObject.Find("Car").GetComponent<CarMovement>().CarXPosition) <= transform.position.x)
		{
			runOver = true;
			deadChar.transform.position = new Vector3(introCharXPosition, 0.75f, 0);
			deadChar.GetComponent<Renderer>().enabled = true;
			gameObject.GetComponent<Renderer>().enabled = false;
			Debug.Log("runover");
			LoadLevelAfterTime();
		}
	}


	private void LoadLevelAfterTime()
	{
		if (timeElapsed > delayBeforeLoading)
		{
			SceneManager.LoadScene(sceneNameToLoad);
		}
	}
}
