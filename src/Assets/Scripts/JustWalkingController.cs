/*
 * Moves a top-down walker with the arrow or WASD keys along one axis per frame, turning it to face
 * the direction of travel and driving the isWalking animation flag. When several keys are held,
 * the first of right, left, down and up wins.
 */
using UnityEngine;

public class JustWalkingController : MonoBehaviour
{
	public float xSpeed = .1f;
	public float ySpeed = .1f;
	private Animator anim;
	// Start is called before the first frame update
	void Start()
	{
		anim = GetComponent<Animator>();
		GetComponent<Transform>().eulerAngles = new Vector3(0, 0, 0);
	}

	// Update is called once per frame
	void Update()
	{
		//controls to move
		if (Input.GetKey("right") || Input.GetKey("d"))
		{
			// The bound is checked before the step, so the walker can pass it by up to one step:
			// from x 8.95 a 0.1 step lands at 9.05, and after that further presses are ignored.
			if (transform.position.x <= 9)
			{
				transform.position += new Vector3(xSpeed, 0, 0);
			}

			anim.SetBool("isWalking", true);
			GetComponent<Transform>().eulerAngles = new Vector3(0, 0, -90);
		}
		else if (Input.GetKey("left") || Input.GetKey("a"))
		{
			if (transform.position.x >= -9)
			{
				transform.position -= new Vector3(xSpeed, 0, 0);
			}

			anim.SetBool("isWalking", true);
			transform.Rotate(new Vector3(180, 0, 0) * 3f);
			GetComponent<Transform>().eulerAngles = new Vector3(0, 0, 90);
		}
		else if (Input.GetKey("down") || Input.GetKey("s"))
		{
			if (transform.position.y >= -4.5)
			{
				transform.position -= new Vector3(0, ySpeed, 0);
			}

			anim.SetBool("isWalking", true);
			GetComponent<Transform>().eulerAngles = new Vector3(0, 0, 180);
		}
		else if (Input.GetKey("up") || Input.GetKey("w"))
		{
			if (transform.position.y <= 4.5)
			{
				transform.position += new Vector3(0, ySpeed, 0);
			}

			anim.SetBool("isWalking", true);
			GetComponent<Transform>().eulerAngles = new Vector3(0, 0, 0);
		}

		else
		{
			// Reached only when none of the four directions is held, so the walk animation stops
			// as soon as the keys are released.
			anim.SetBool("isWalking", false);
		}
	}
}
