using UnityEngine;
using UnityEngine.SceneManagement;

public class Manager : MonoBehaviour
{
    /// <summary>
    /// Static, so projectiles can signal without a reference. Static values survive LoadScene, so
    /// Manager resets them itself.
    /// </summary>
    public static bool playGame = true;
    public static int guardiaLifes = 3;
    // Start is called before the first frame update
    void Start()
    {
    }

    // Update is called once per frame
    void Update()
    {
        //if boss lifes == 0 then load the next scene
        if(guardiaLifes == 0){
            // Only reaching exactly 0 ends the fight.
            Destroy(GameObject.Find("BOnetrousle (1)"));
            SceneManager.LoadScene("Monologo3");
            playGame = true;
        }
        //If the player dies, reload the fight scene
        if(!playGame){
            SceneManager.LoadScene("LuchaGuardia");
            // Lives are restored to 3 here because the reload does not reset statics.
            guardiaLifes = 3;
            playGame = true;
        }
    }
}
