using UnityEngine;
using UnityEngine.SceneManagement;

public class SceneChanger : MonoBehaviour
{
	/// <summary>
	/// The named scene must be in the build settings for LoadScene to find it.
	/// </summary>
	public void changeScene(string sceneName)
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
