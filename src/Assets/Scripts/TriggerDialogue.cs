/*
 * Shows a child canvas while an object named "Player" is inside this trigger and hides it when
 * that object leaves; the canvas starts hidden.
 */
using UnityEngine;

public class TriggerDialogue : MonoBehaviour
{

    public Canvas messageCanvas;
    // Start is called before the first frame update
    void Start()
    {
        messageCanvas = GetComponentInChildren<Canvas>();
        messageCanvas.enabled = false;
    }

    private void OnTriggerEnter2D(Collider2D collision)
    {
        if (collision.name == "Player")
        {
            messageCanvas.enabled = true;
            Debug.Log("enter");
        }
        else if (Input.GetKeyDown(KeyCode.Space))
        {
            messageCanvas.enabled = true;
        }
       
    }
    private void OnTriggerExit2D(Collider2D collision)
    {

        if (collision.name == "Player")
        {
            
            messageCanvas.enabled = false;
            
        }
    }
    // Update is called once per frame
    void Update()
    {
      
    }
}
