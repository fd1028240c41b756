/*
 * Moves a guard projectile vertically at 5 units per second, down while direction is true and up
 * after the player deflects it. Touching the player without Space held destroys both and clears
 * Manager.playGame, while holding Space reverses the projectile. Hitting another projectile
 * destroys both, and an Enemy hit decrements Manager.guardiaLifes.
 */
using UnityEngine;

public class GuardiaProjectile : MonoBehaviour
{
    public GameObject guardiaProjectile;
    private bool direction = true;

    void Start()
    {
        
    }

    void Update()
    {
        if(direction){
            guardiaProjectile.transform.Translate(new Vector3(0,-5f*Time.deltaTime,0));
        }else{
            guardiaProjectile.transform.Translate(new Vector3(0,5f*Time.deltaTime,0));;
        }
        
    }

    void OnCollisionEnter2D(Collision2D collision){
        //If the projectile collides with the player, destroy the player and the projectile
        if(collision.gameObject.tag=="Player" && !Input.GetKey(KeyCode.Space)){
            Destroy(collision.gameObject);
            Destroy(guardiaProjectile);
            Manager.playGame = false;
        }else if(collision.gameObject.tag=="Player" && Input.GetKey(KeyCode.Space)){
            direction = false;
        }
        //If the projectile collides with a projectile, destroy both
        if(collision.gameObject.tag=="Projectile"){
            Destroy(collision.gameObject);
            Destroy(guardiaProjectile);
        }
        if(collision.gameObject.tag=="Enemy"){
            Destroy(guardiaProjectile);
            Manager.guardiaLifes--;
            direction = true;
        }
        // A Finish-tagged object removes the projectile without any other effect.
        if(collision.gameObject.tag=="Finish"){
            Destroy(guardiaProjectile);
            direction = true;
        }
    }
}
