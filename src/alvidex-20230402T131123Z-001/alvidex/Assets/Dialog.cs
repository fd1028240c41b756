/*
 * Runs a multi-line NPC conversation. Pressing E in the trigger opens the box and types sentence
 * 0, and each further E types the next sentence with its speaker name. After the last sentence,
 * the box closes, movement returns and a static ObjectManager flag chosen by cambioMapa is set.
 * TypeDialog clears next while typing, so E is ignored mid-sentence.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class Dialog : MonoBehaviour
{
    public GameObject box, player;
    public Text dialogText, nameText;
    private int current;
    public List<string> sentences;
    /// <summary>
    /// Read by the same index as sentences, so it needs at least as many entries.
    /// </summary>
    public List<string> names;
	private int lettersPerSecond = 45;
	private bool next = true;
	private bool playerInRange = false;
	public string cambioMapa;

    // Start is called before the first frame update
    void Start()
    {
    }

    // Update is called once per frame
    void Update()
    {
      if (Input.GetKeyDown(KeyCode.E) && playerInRange && next) {
            PlayerMovement pm = player.GetComponent<PlayerMovement>();
			if (box.activeInHierarchy) {
                current++;
                if (current < sentences.Count) {
				    StartCoroutine(TypeDialog(sentences[current]));
				    nameText.text = names[current];
                } else {
					pm.canMove = true;
					box.SetActive(false);
					// A cambioMapa value matching none of these names sets no flag.
					if(cambioMapa == "Mara"){

						ObjectManager.talkMara = true;
					}else if(cambioMapa == "Candy"){
						ObjectManager.candyCane = true;
					}else if(cambioMapa == "Harold"){
						ObjectManager.talkHarold = true;
					}else if(cambioMapa == "Manto"){
						ObjectManager.mantle = true;
					}else if(cambioMapa == "Nebol"){
						ObjectManager.talkYoungNebol = true;
					}
					
				
				

				}
			} else {
				pm.canMove = false;
				box.SetActive(true);
				// Restarts from sentence 0 every time the box is reopened.
				current = 0;
				StartCoroutine(TypeDialog(sentences[current]));
                nameText.text = names[current];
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
			box.SetActive(false);
        }
    }

	public IEnumerator TypeDialog(string sentence) {
        next = false;   
        dialogText.text = "";

        foreach(char letter in sentence.ToCharArray()) {
            dialogText.text += letter;
            // 1/45 s per letter, so a 90-letter sentence takes about 2 seconds.
            yield return new WaitForSeconds(1f/lettersPerSecond);
        }
        next = true;
    }

    
}
