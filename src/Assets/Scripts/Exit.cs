using UnityEngine;
using UnityEngine.SceneManagement;

public class Exit : MonoBehaviour
{
	public string sceneName;

	/// <summary>
	/// Any 2D collider entering this trigger loads sceneName, whatever object it belongs to.
	/// </summary>
	void OnTriggerEnter2D(Collider2D collision)
	{
		SceneManager.LoadScene(sceneName);
	}
	
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }
}
