using UnityEngine;

public class CarMovement : MonoBehaviour
{
	public Object IntroPlayer;
	private Rigidbody2D rb;
	public float CarXPosition;
	public bool drive;

    // Start is called before the first frame update
    void Start()
    {
        rb = GetComponent<Rigidbody2D>();
        drive = false;
    }

    // Update is called once per frame
    void Update()
    {
	    CarXPosition = transform.position.x;
	    // The car starts once the player reaches y 0.25 and then keeps driving, because drive is
	    // never reset.
	    if (GameObject.Find("Player").GetComponent<PlayerMovement>().introCharYPosition >= 0.25)
	    {
		    drive = true;
	    }
	    if (drive)
	    {
		    // Moves 0.75 units left per frame, not scaled by frame time.
		    transform.position -= new Vector3(0.75f, 0f, 0f);
	    }
    }
}
