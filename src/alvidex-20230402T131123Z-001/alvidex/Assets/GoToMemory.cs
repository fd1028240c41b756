using UnityEngine;
using UnityEngine.SceneManagement;

public class GoToMemory : MonoBehaviour
{
    public string escena;
    // Start is called before the first frame update
    void Start()
    {
        // Loads escena on the first frame. The name must match a scene in the build settings.
        SceneManager.LoadScene(escena);

    }

    // Update is called once per frame
    void Update()
    {
        
    }
}
