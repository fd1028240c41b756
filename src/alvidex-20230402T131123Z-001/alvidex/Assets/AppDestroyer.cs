/*
 * Quits the application as soon as this object awakes.
 */
using UnityEngine;

public class AppDestroyer : MonoBehaviour
{

    void Awake() {
          Application.Quit();
    }
}
