using UnityEngine;
using UnityEngine.SceneManagement;


public class MemoriaNebolManager: MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {
        // talkYoungNebol is static, so once set, any instance of this manager loads AlinaHab
        // immediately.
        if(ObjectManager.talkYoungNebol){
            SceneManager.LoadScene("AlinaHab");
        }
    }
}
