using UnityEngine;

public class ManagerAlina : MonoBehaviour
{
    public static bool soundEnable = true;
    public GameObject sound;
    public GameObject timeline;
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        // soundEnable is static and never set back here, so sound and timeline stay off in this
        // and later scenes.
        if(!soundEnable){
            sound.SetActive(false);
            timeline.SetActive(false);
        }
    }
}
