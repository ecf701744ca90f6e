using UnityEngine;
using UnityEngine.SceneManagement;

public class NextButtonShow : MonoBehaviour
{
	public GameObject button;
    // Start is called before the first frame update
    void Start()
    {
	    button.SetActive(false);
    }

    // Update is called once per frame
    void Update()
    {
	    // Polls the shirt picker every frame. The button is only ever shown here, never hidden
	    // again.
	    if (GameObject.Find("CharactersShirts").GetComponent<ChangeShirtColor>().clickedOnShirt)
	    {
		    Debug.Log("next button recieved message");
		    button.SetActive(true);
	    }
    }
}
