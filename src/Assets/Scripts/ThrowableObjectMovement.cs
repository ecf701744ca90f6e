using UnityEngine;

/// <summary>
/// Idle while Timer is at or below zero; space starts a throw, and Timer then counts 100 frames
/// down to the idle reset.
/// </summary>
public class ThrowableObjectMovement : MonoBehaviour
{
    public Rigidbody2D throwableObject; // rb of ball
    Vector3 original; // position of ball for reset
    float scale; // scale of ball
    public double angle; // angle of ball for allowing rotation
    public int Timer; // timer before resetting at the end of the throw
    bool angleTime; //boolean for angle for ther other script to know when the ball is in play
    public float velocityChange; // -0.01f to test around with, and event power
    public GameObject objectThrow; // stack of desktop items
    public Canvas textBox; // text box to start the deksotop minigame
    private SpriteRenderer sprite; // sprite for the ball which is moved behind the desktop

    // Start is called at the beginning
    void Start()
    {
        sprite = GetComponent<SpriteRenderer>();
        throwableObject = GetComponent<Rigidbody2D>(); // getting objec]
        // Always starts here, whatever the scene set, and this spot is the reset position.
        transform.position = new Vector3(3.25f, -4.5f, 1f); //starting point
        original = transform.position;
    }

    // Update is called once per frame
    void Update()
    {
        // checking if the timer has expired after the end of the throw or if the game just strated
        if (Timer <= 0)
        {
            scale = 2;
            angle = 0; // resetting the scale
            GetComponent<Transform>().eulerAngles = new Vector3(0, 0, 0); // setting euler angle back so the ball is positioned horizontally
            throwableObject.transform.localScale = new Vector2(scale, scale); // setting back only if timer is finished (we might want the ball to shrnk in the air )
            angleTime = false; // putting angle back to stop ithe other part that animates the ball
            Debug.Log("timer out"); // checking if timer expired
            transform.position = original; // set the ball back to its original position
            sprite.sortingLayerName = "Default"; // put it back in line with the rest of the objects
            throwableObject.velocity = new Vector2(0, 0);
            if (Input.GetKeyDown(KeyCode.Space))
            { 
                //if space key is pressed it stats the throw whici is animated in the other function
                textBox.enabled = false;
                velocityChange = -0.01f;
                Timer = 100;
                throwableObject.velocity += new Vector2(throwableObject.velocity.x, 20);
                angleTime = true;
            }
       }
        // loop of all the actions for the animation of the ball only if
        if (angleTime)
        {
           if (GameObject.Find("ThrownObject").GetComponent<ObjectKillerCollide>().hit == false) // checking if the ball destroyed one of the desktop objects
            {
                // Counts only while nothing is hit, so after a hit the idle reset never comes.
                Timer -= 1;
                Debug.Log("velocity " + velocityChange);
                Debug.Log("Y position" + transform.position.y);
                // Vertical speed after n frames is 20 − 0.01n − 0.015n(n+1), first negative at n =
                // 36; then it falls until below −2.5 and stops.
                if (throwableObject.velocity.y > 0 || transform.position.y >= -2.5) // adding rotation to the ball as the ball is in the air 
                {
                    Debug.Log("here"); // checking to see what part of the motion we are in
                    angle += 0.2; // rotation angle at every frame
                    // The step grows each frame, so the total turn after n frames is 0.1n(n+1)
                    // degrees, 3 after 5.
                    throwableObject.transform.Rotate(0, 0, (float)angle); // make ball rotate at every frame
                    velocityChange -= 0.03f; // change the power at every frame simulating gravity to make the motion smoother
                    throwableObject.velocity += new Vector2(throwableObject.velocity.x, velocityChange);
                    Debug.Log(throwableObject.velocity);
                }
                else // at the end of the animation just stop the ball
                {
                    throwableObject.velocity = new Vector2(0, 0);

                }
           }

        }
        if(angleTime && scale >= 0.2)
        { // shirinking the ball as the throw progresses to simulate depth as seen from above
            // Shrinks 0.04 a frame from 2 and stops after about 45 frames, close to 0.2.
            scale -= 0.04f;
            throwableObject.transform.localScale = new Vector2(scale, scale);

        }
    }
}
