using UnityEngine;

public class MaraManager: MonoBehaviour
{
    public GameObject primeraConversacionMara;
    public GameObject segundaConversacionMara;
    public GameObject terceraConversacionMara;
    // Start is called before the first frame update
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {
        // Checks run in order every frame, so once candyCane is set the third conversation
        // replaces the second even though talkMara stays true.
        if(ObjectManager.talkMara){
            primeraConversacionMara.SetActive(false);
            segundaConversacionMara.SetActive(true);
        }
        if(ObjectManager.candyCane){
            segundaConversacionMara.SetActive(false);
            terceraConversacionMara.SetActive(true);
        }
    }
}
