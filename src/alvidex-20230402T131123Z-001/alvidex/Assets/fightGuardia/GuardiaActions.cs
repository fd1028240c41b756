using UnityEngine;

public class GuardiaActions : MonoBehaviour
{
     public GameObject guardia;
     public GameObject guardiaProjectile;
     public GameObject guardiaProjectileClone;
     public float RNGMax;

    // Start is called before the first frame update
    void Start()
    {
        
    }
    // FixedUpdate is called at a fixed time step
    void FixedUpdate(){
        //Exec the fireEnemyProjectile
        fireEnemyProjectile();
    }

    /// <summary>
    /// Runs once per physics step. It fires when a roll between 0 and RNGMax is below 1, about
    /// 1/RNGMax of the time; RNGMax 50 at the default 50 steps per second gives about one shot per
    /// second.
    /// </summary>
    void fireEnemyProjectile(){
        if(Random.Range(0.0f,RNGMax)<1.0f){
               // The shot spawns 0.4 units below the guard at z 0.
               guardiaProjectileClone = Instantiate(guardiaProjectile, new Vector3 (guardia.transform.position.x , guardia.transform.position.y-0.4f,0), guardia.transform.rotation);
        }
    }
}
