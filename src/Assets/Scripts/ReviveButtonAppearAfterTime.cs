using UnityEngine;
using UnityEngine.SceneManagement;
public class ReviveButtonAppearAfterTime : MonoBehaviour
{
	[SerializeField] private float delayBeforeLoading = 10f;
	private float timeElapsed;
	public GameObject revive;
    // Start is called before the first frame update
    void Start()
    {
	    revive.SetActive(false);
	    
    }

    // Update is called once per frame
    void Update()
    {
	    timeElapsed += Time.deltaTime;

	    // After the delay, 10 s by default, revive is activated every frame and stays active.
	    if (timeElapsed > delayBeforeLoading)
	    {
		    revive.SetActive(true);
		    Debug.Log("time up");
	    }
    }
}
