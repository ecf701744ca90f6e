/*
 * Plays the kill outcome once click is called. The choice buttons hide, the killer walks up by
 * speed each frame and the car slides left one unit per frame. Once the car's x reaches the
 * killer's, the dead sprite replaces the killer, and the next scene loads after more than two
 * seconds.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class KillOptionAnimation : MonoBehaviour
{
	public Button kill;
	public Button save;
	public bool clicked;
	public GameObject killer;
	public float speed;
	private Animator anim;
	public GameObject killerDead;
	public GameObject car;
	[SerializeField] private string sceneNameToLoad;
	private float timeElapsed;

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
		killerDead.GetComponent<Renderer>().enabled = false;
	}

	// Update is called once per frame
	void Update()
	{
		if (clicked)
		{
			kill.gameObject.SetActive(false);
			save.gameObject.SetActive(false);
			//move killer up
			anim.SetBool("isWalking", true);
			killer.transform.position += new Vector3(0, speed, 0);
			
			//move car
			car.transform.position += new Vector3(-1f, 0f, 0f);
				
			//show killer dead
			if (car.transform.position.x <= killer.transform.position.x)
			{
				killerDead.GetComponent<Renderer>().enabled = true;
				killer.GetComponent<Renderer>().enabled = false;
				
				// Time is counted only after the car has passed the killer; because the car keeps
				// moving left, this branch is taken again on every later frame.
				timeElapsed += Time.deltaTime;
				LoadLevelAfterTime();
			}
		}
	}
	
	private void LoadLevelAfterTime()
	{
		if (timeElapsed > 2f)
		{
			SceneManager.LoadScene(sceneNameToLoad);
		}
	}
}
