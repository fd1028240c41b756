/*
 * Shows a single line of examine text. E inside the trigger opens the box, freezes the player and
 * types the text at 45 letters per second. A second E after typing ends closes the box and
 * restores movement, and leaving the trigger hides it.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class DialogObjetcs : MonoBehaviour
{
    public GameObject dialogBox, player;
    public Text dialogText;
    public string dialog;
    private int lettersPerSecond = 45;
	/// <summary>
	/// Cleared during typing, so E cannot close or restart the box mid-text.
	/// </summary>
	private bool next = true;
	private bool playerInRange = false;

    // Start is called before the first frame update
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {
      if (Input.GetKeyDown(KeyCode.E) && playerInRange && next) {
            PlayerMovement pm = player.GetComponent<PlayerMovement>();
			if (dialogBox.activeInHierarchy) {

				pm.canMove = true;
				dialogBox.SetActive(false);
                
			} else {
				pm.canMove = false;
				dialogBox.SetActive(true);
				StartCoroutine(TypeDialog(dialog));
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
			dialogBox.SetActive(false);

        }
    }

    
    public IEnumerator TypeDialog(string sentence) {
        next = false;   
        dialogText.text = "";

        foreach(char letter in sentence.ToCharArray()) {
            dialogText.text += letter;
            // 1/45 s per letter, so a 45-letter line takes about one second.
            yield return new WaitForSeconds(1f/lettersPerSecond);
        }
        next = true;
    }
}
