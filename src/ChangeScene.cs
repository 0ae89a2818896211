using UnityEngine;
using UnityEngine.SceneManagement;

public class ChangeScene : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }
 
    public void LoadScene(string sceneName)
    {
        // The name must match a scene included in the build settings.
        SceneManager.LoadScene(sceneName);
    }
    public void thoat() {
        Application.Quit();
    }
}
