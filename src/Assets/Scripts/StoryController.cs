using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class StoryController : MonoBehaviour
{
	public Canvas textDisplay;
	public Button triangle;

    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        //if the user presses right arrow, the story text will disappear
       if (Input.GetKeyDown(KeyCode.RightArrow) || Input.GetKey("d"))
        {
	        // Right arrow counts only on the frame it goes down; "d" hides the text for as long as
	        // it is held.
	        hideText();
        }
    }

    public void hideText()
    {
	    textDisplay.enabled = false;
	    triangle.enabled = false;
    }
}
