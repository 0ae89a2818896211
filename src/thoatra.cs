using UnityEngine;
using UnityEngine.SceneManagement;

/// <summary>
/// Exit button handler.
/// </summary>
public class thoatra : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }
    public void quitgame()
    {
        // Application.Quit has no effect in the editor or in WebGL builds.
        Application.Quit();
    }
}
