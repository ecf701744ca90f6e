using UnityEngine;
using UnityEngine.UI;

public class OpenCloset : MonoBehaviour
{
	private Animator anim;
	public Button open;
	public GameObject clothes;
	public bool doorOpen;
	private float timeElapsed;

    // Start is called before the first frame update
    void Start()
    {
	    anim = GetComponent<Animator>();
	    clothes.SetActive(false);
    }

	[SerializeField]private float delayBeforeLoading = 10f;
    // Update is called once per frame
    void Update()
    {
	    // clothes is deactivated every frame. It stays active only once the door has been open
	    // longer than delayBeforeLoading.
	    clothes.SetActive(false);
	    if (doorOpen)
	    {
		    timeElapsed += Time.deltaTime;
	    }
	    if (timeElapsed > delayBeforeLoading)
	    {
		    clothes.SetActive(true);
	    }
    }
    private void OnEnable()
    {
	    // Adds the listener on every enable, and it is never removed here.
	    open.onClick.AddListener(OpenDoor);
    }

    void OpenDoor()
    {
	    //animate doors opening
	    doorOpen = true;
	    anim.SetBool("ButtonPressed", true);
	    Debug.Log(doorOpen);
	    clothes.SetActive(true);
    }
}
