/*
 * Lets the player recolor a character's shirt with three buttons once the closet is open. The
 * buttons stay hidden until Update sees the Closet object's OpenCloset.doorOpen flag, which also
 * sets closetOpen so the click handlers start acting. Each handler sets exactly one of the three
 * Animator booleans and raises clickedOnShirt. After that, Update shows this recolorable renderer
 * in place of the original one.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class ChangeShirtColor : MonoBehaviour
{
	public Button red;
	public Button purple;
	public Button pink;
	private Animator anim;
	public GameObject original;
	public bool clickedOnShirt;
	public bool closetOpen;

	// Start is called before the first frame update
	void Start()
	{
		anim = GetComponent<Animator>();
		GetComponent<Renderer>().enabled = false;
		original.GetComponent<Renderer>().enabled = true;
		red.gameObject.SetActive(false);
		pink.gameObject.SetActive(false);
		purple.gameObject.SetActive(false);
	}

	// Update is called once per frame
	void Update()
	{
		// clickedOnShirt is never cleared here, so once set, this renderer stays shown and the
		// original stays hidden on every later frame.
		if (clickedOnShirt)
		{
			GetComponent<Renderer>().enabled = true;
			original.GetComponent<Renderer>().enabled = false;
		}

		if (GameObject.Find("Closet").GetComponent<OpenCloset>().doorOpen)
		{
			closetOpen = true;
			red.gameObject.SetActive(true);
			purple.gameObject.SetActive(true);
			pink.gameObject.SetActive(true);
		}
	}

	void OnEnable()
	{
		red.onClick.AddListener(ChangeToRed);
		purple.onClick.AddListener(ChangeToPurple);
		pink.onClick.AddListener(ChangeToPink);
	}

	void ChangeToRed()
	{
		// Clicks are ignored until Update has seen the closet door open and set closetOpen.
		if (closetOpen)
		{
			Debug.Log("message door open recieved");
			anim.SetBool("RedPressed", true);
			anim.SetBool("PurplePressed", false);
			anim.SetBool("PinkPressed", false);
			Debug.Log("Red");
			clickedOnShirt = true;
		}
	}

	void ChangeToPurple()
	{
		if (closetOpen)
		{
			anim.SetBool("RedPressed", false);
			anim.SetBool("PurplePressed", true);
			anim.SetBool("PinkPressed", false);
			Debug.Log("Purple");
			clickedOnShirt = true;
		}
	}

	void ChangeToPink()
	{
		if (closetOpen)
		{
			anim.SetBool("RedPressed", false);
			anim.SetBool("PurplePressed", false);
			anim.SetBool("PinkPressed", true);
			Debug.Log("Pink");
			clickedOnShirt = true;
		}
	}
}
