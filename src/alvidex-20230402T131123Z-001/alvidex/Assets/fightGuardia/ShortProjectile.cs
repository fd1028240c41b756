using UnityEngine;
using UnityEngine.SceneManagement;

public class ShortProjectile : MonoBehaviour
{
    public GameObject projectile;
    /// <summary>
    /// true moves down, false moves up, at 5 units per second independent of frame rate.
    /// </summary>
    public bool movesDown;
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        if(movesDown){
            projectile.transform.Translate(new Vector3(0,-5f*Time.deltaTime,0));
        }else{
            projectile.transform.Translate(new Vector3(0,5f*Time.deltaTime,0));;
        }
        
    }

    void OnCollisionEnter2D(Collision2D collision){
        //If the projectile collides with the player, destroy the player and the projectile
        if(collision.gameObject.tag=="Player"){
            Destroy(collision.gameObject);
            Destroy(projectile);
            Manager.playGame = false;
        }
        // Finish-tagged bounds remove shots that miss.
        if(collision.gameObject.tag=="Finish"){
            Destroy(projectile);
        }
    }
}
