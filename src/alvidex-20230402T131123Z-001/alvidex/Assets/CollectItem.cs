/*
 * When the player enters the trigger, this gives them the item. It locks movement, tells the
 * ElectionDialog the player has the object, destroys the coin and shows a text box that E closes.
 */
using UnityEngine;
using UnityEngine.UI;

public class CollectItem : MonoBehaviour
{
    bool inRange = false;
	bool objectPicked = false;
    public GameObject dialogBox, player, coin, electionDialog;
    public Text dialogText;
    public string dialog;

    private void OnTriggerEnter2D(Collider2D other) {
        if (other.CompareTag("Player")) {
            inRange = true;
        }
    }

	private void Update() {
		if(inRange && !objectPicked) {
			player.GetComponent<PlayerMovement>().canMove = false;
			electionDialog.GetComponent<ElectionDialog>().EnableHasObject(true);
			// Set before the box check, so the pickup runs only once per instance even if the box
			// is already showing.
			objectPicked = true;
            if (!dialogBox.activeInHierarchy) {
                Destroy(coin);
				dialogBox.SetActive(true);
				dialogText.text = dialog;
			}
		}
		
		if (Input.GetKeyDown(KeyCode.E) && dialogBox.activeInHierarchy) {
			player.GetComponent<PlayerMovement>().canMove = true;
			dialogBox.SetActive(false);
		}
	}


}
