using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class ObjectKillerCollide : MonoBehaviour
{
	public Rigidbody2D throwableObject;
	[SerializeField] private float delayBeforeLoading = 10f;
	[SerializeField] private string sceneNameToLoad;
	private float timeElapsed;
	public bool hit;
	public Rigidbody2D item;
	/// <summary>
	/// True only on frames with negative vertical velocity, and only then does a trigger count as a
	/// hit.
	/// </summary>
	private bool isFalling;
	public Collider2D work;
	private float ySpeed;
	private float xSpeed;
	public Text dialogue;
	public Canvas speechBubble;
	public GameObject killerPosition;
	public Animator anim;
	private SpriteRenderer sprite;
	
	// Start is called before the first frame update
	void Start()
	{
		sprite = GetComponent<SpriteRenderer>();
		throwableObject = GetComponent<Rigidbody2D>();
		work.enabled = false;
		item = GetComponent<Rigidbody2D>();
		hit = false;
		ySpeed = 0f;
		isFalling = false;
	}

	// Update is called once per frame
	void Update()
	{
		//if falling then we start
		if (item.velocity.y < 0f)
		{
			isFalling = true;
			//object that we throw can start to hit the ground
			work.enabled = true;
			//make sprite appear in front of player
			sprite.sortingLayerName = "player";
		}
		else
		{
			isFalling = false;
		}

		if (hit)
		{
			// ySpeed grows by -0.03 each frame and is added to velocity, so the fall accelerates.
			// After 3 frames y velocity has gained -0.03-0.06-0.09 = -0.18.
			if (transform.position.y > -3.25)
			{
				//make the killer stumble down and make the objects fall 
				Debug.Log("here");
				ySpeed -= 0.03f;
				throwableObject.velocity += new Vector2(xSpeed, ySpeed);
				LoadLevelAfterTime();
			}
			
			else if (transform.position.y <= -3.25  && isFalling)
			{
					throwableObject.velocity = new Vector2(0f, 0f);
					transform.position = new Vector3(transform.position.x, -3.25f, 1);
				
			}
			
		}
		
		// Counting starts at the hit. The scene loads once it passes delayBeforeLoading, 10 s by
		// default.
		if (hit)
		{
			timeElapsed += Time.deltaTime;
			Debug.Log(timeElapsed);
		}
		
		LoadLevelAfterTime();
		
	}
	public void OnTriggerEnter2D(Collider2D collision)
	{
		if (isFalling)
		{
			Debug.Log("new velocity");
			
			// The int overload of Random.Range excludes the upper bound, so this is a 50/50 choice
			// of sideways direction.
			if (Random.Range(0, 2) == 0)
			{
				xSpeed = -0.1f;
			}
			else
			{
				xSpeed = 0.1f;
			}
			
			Debug.Log(xSpeed);

			Debug.Log("here");
			throwableObject.velocity = new Vector2(xSpeed,0.5f);
			Debug.Log(throwableObject.velocity.y);
			hit = true;
			Debug.Log("hit is true");
			Debug.Log("dialogue" + dialogue.text);

			Debug.Log("xposition" + killerPosition.transform.position.x);
			speechBubble.gameObject.transform.position = new Vector3(0, 3.30f, 10);
			Debug.Log(speechBubble.gameObject.transform.position);
			
			//make killer hit
			anim.SetBool("killerHit", true);
		}
	}

	public void LoadLevelAfterTime()
	{
		if (timeElapsed > delayBeforeLoading)
		{
			Debug.Log("sceneload");
			SceneManager.LoadScene(sceneNameToLoad);
		}
	}
}
