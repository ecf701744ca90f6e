/*
 * Plays the save outcome once click is called. Money appears, both choice buttons hide, and the
 * killer walks along x by speed each frame facing z 90 degrees while the car slides left 0.75 per
 * frame.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class SaveOptionAnimation : MonoBehaviour
{
	public Button kill;
	public Button save;
	public bool clicked;
	public GameObject killer;
	public float speed;
	private Animator anim;
	public GameObject car;
	public GameObject money;
	[SerializeField] private string sceneNameToLoad;

	public void click()
	{
		clicked = true;
		Debug.Log("clicked");
	}

	// Start is called before the first frame update
	void Start()
	{
		clicked = false;
		anim = killer.GetComponent<Animator>();
		money.GetComponent<Renderer>().enabled = false;
		killer.GetComponent<Transform>().eulerAngles = new Vector3(0, 0, 0);

	}

	// Update is called once per frame
	void Update()
	{
		if (clicked)
		{
			
			money.GetComponent<Renderer>().enabled = true;
			kill.gameObject.SetActive(false);
			save.gameObject.SetActive(false);
			
			//move killer
			anim.SetBool("isWalking", true);
			killer.transform.position += new Vector3(speed, 0, 0);
			killer.transform.Rotate(new Vector3(180f, 0, 0) * 3f);
			killer.GetComponent<Transform>().eulerAngles = new Vector3(0, 0, 90);
			
			//move car
			car.transform.position += new Vector3(-0.75f, 0f, 0f);
				
			
			// The scene loads only when the killer reaches x -7.5 or less, which needs a negative
			// speed for a killer that starts to the right of that line.
			if (killer.transform.position.x <= -7.5)
			{
				SceneManager.LoadScene(sceneNameToLoad);
			}
		}
	}
}
