/*
 * Keeps a shrinking health bar and its full-length backing bar at height 1.7 above the
 * KillerSchool character, and shortens the bar once when the thrown object hits.
 */
using UnityEngine;

public class HealthBar : MonoBehaviour
{
	public GameObject maxBar;
	private bool decreaseOnce;
	public GameObject objectToThrow;
    // Start is called before the first frame update
    void Start()
    {
	    decreaseOnce = false;
    }

    // Update is called once per frame
    void Update()
    {
	    transform.position = new Vector3(
		    GameObject.Find("KillerSchool").GetComponent<KillerMovement2>().xPosition - 0.73f, 1.7f);
	    maxBar.transform.position = new Vector3(
		    GameObject.Find("KillerSchool").GetComponent<KillerMovement2>().xPosition + 0.8282f - 0.73f, 1.7f);
	    if (objectToThrow.GetComponent<ObjectKillerCollide>().hit && !decreaseOnce)
	    {
		    decrease();
		    // hit stays true after the impact, so this flag limits the bar to a single 0.1 cut in
		    // x scale.
		    decreaseOnce = true;
	    }
    }

	public void decrease()
	{
		gameObject.transform.localScale-= new Vector3(0.1f, 0f, 0f);
	}

}
