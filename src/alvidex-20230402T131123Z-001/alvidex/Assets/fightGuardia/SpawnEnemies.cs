/*
 * Each physics step, may spawn a projectile beside the spawn object on the side named by
 * spawnPosition. Random.Range(0, RNGMax) < 1 gives a chance of about 1/RNGMax per step, e.g.
 * RNGMax 50 at 50 steps per second spawns about one per second.
 */
using UnityEngine;

public class SpawnEnemies : MonoBehaviour
{   
    
    public GameObject spawn;
    public GameObject projectile;
    public GameObject projectileClone;
    public float RNGMax;
    public string spawnPosition;

    // Start is called before the first frame update
    void Start()
    {
        
    }

    // FixedUpdate is called at a fixed time step
    void FixedUpdate(){
        //Exec the fireProjectile
        fireProjectile();
    }

    void fireProjectile(){
        if(Random.Range(0.0f,RNGMax)<1.0f){
            // Up and Down spread spawns by ±10.2 on x, 0.8 below or above the spawn; Left and
            // Right spread from -4.3 to 0 on y, 0.8 right or left of it. Any other value spawns
            // nothing.
            if(spawnPosition =="Up"){
               projectileClone = Instantiate(projectile, new Vector3 (spawn.transform.position.x+ Random.Range(-10.20f, 10.20f) , spawn.transform.position.y-0.8f,0), spawn.transform.rotation);
            }else if(spawnPosition =="Down"){
               projectileClone = Instantiate(projectile, new Vector3 (spawn.transform.position.x+Random.Range(-10.20f, 10.20f) , spawn.transform.position.y+0.8f,0), spawn.transform.rotation);

            }else if(spawnPosition =="Left"){
               projectileClone = Instantiate(projectile, new Vector3 (spawn.transform.position.x+ 0.8f , spawn.transform.position.y+ Random.Range(-4.30f, 0),0), spawn.transform.rotation);
            }else if(spawnPosition =="Right"){
               projectileClone = Instantiate(projectile, new Vector3 (spawn.transform.position.x -0.8f , spawn.transform.position.y+Random.Range(-4.30f, 0),0), spawn.transform.rotation);
            }
        }
    }
}
