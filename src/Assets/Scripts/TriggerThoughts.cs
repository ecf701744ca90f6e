/*
 * Shows a thought canvas for a limited time and enables the door button once both student and
 * teacher thoughts have been shown. showThoughts opens a canvas and sets the wait; Update counts
 * time while show is set, then hides both canvases.
 */
using UnityEngine;
using UnityEngine.UI;
public class TriggerThoughts : MonoBehaviour
{

    public Canvas student;
    public Canvas teacher;
    public Button doorKnob;
    private float timeElapsed;
    public float timeWait;
    public bool show;
    public bool showStudentThoughts;
    public bool showTeacherThoughts;
    // Start is called before the first frame update
    void Start()
    {
       student.enabled= false;
       teacher.enabled= false;
        doorKnob.enabled = false;
    }

    // Update is called once per frame
    void Update()
    {
        if (show)
        {
            timeElapsed += Time.deltaTime;
        }
        if (timeElapsed >= timeWait)
        {
            timeElapsed = 0f;
            show = false;
            student.enabled = false;
            teacher.enabled = false;
        }
        if(showStudentThoughts && showTeacherThoughts)
        {
            doorKnob.enabled = true;
        }

    }
    public void showThoughts(Canvas thought)
    {
        
        // Calls are ignored while a thought counts down, because timeElapsed returns to zero only
        // when the wait ends.
        if (timeElapsed == 0)
        {
            thought.enabled= true;
            show = true;
            // Checked after enabling the passed canvas; if both are enabled, the teacher check
            // runs last and its 10 seconds wins.
            if (student.isActiveAndEnabled)
            {
                timeWait=5f;
                showStudentThoughts = true;

            }
            
            if (teacher.isActiveAndEnabled)
            {
                timeWait = 10f;
                showTeacherThoughts = true;
            }

        }

    }
}
