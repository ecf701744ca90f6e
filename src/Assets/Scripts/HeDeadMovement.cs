using UnityEngine;

public class HeDeadMovement : MonoBehaviour
{
	public float hedeadYPosition;
    // Start is called before the first frame update
    void Start()
    {
	    // Hidden at start, but its y position is still copied every frame.
	    gameObject.GetComponent<Renderer>().enabled = false;
    }

    // Update is called once per frame
    void Update()
    {
	    hedeadYPosition = transform.position.y;
    }
}
