/*
 * Toggles between a music object and a secret object when E is pressed inside the trigger. Showing
 * the secret starts a 1.5 real-time-second timer that destroys this component's own GameObject,
 * after which E does nothing here. A second E before then switches back to the music but does not
 * stop the timer.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class SecretoEncontrado : MonoBehaviour
{

    public GameObject music;
    public GameObject grinValley;
    private bool playerInRange = false;
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        if(Input.GetKeyDown(KeyCode.E) && playerInRange){
            if(music.activeInHierarchy){
                music.SetActive(false);
                grinValley.SetActive(true);
                StartCoroutine(destruirSecreto());
            }else{
                music.SetActive(true);
                grinValley.SetActive(false);
            }

        }
    }

    private void OnTriggerEnter2D(Collider2D other) {
        if (other.CompareTag("Player")) {
            playerInRange = true;
        }
    }

    private void OnTriggerExit2D(Collider2D other) {
        if (other.CompareTag("Player")) {
            playerInRange = false;
        }
    }

    private IEnumerator destruirSecreto() {
        yield return new WaitForSecondsRealtime(1.5f);
        Destroy(gameObject);
    }
}
