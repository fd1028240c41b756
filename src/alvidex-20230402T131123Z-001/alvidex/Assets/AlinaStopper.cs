/*
 * Every frame, forces the referenced PlayerMovement's canMove flag false, keeping the player
 * frozen.
 */
using UnityEngine;

public class AlinaStopper : MonoBehaviour
{

    public PlayerMovement playerMovement;
    void Update() {
        playerMovement.canMove = false;
    }
}
