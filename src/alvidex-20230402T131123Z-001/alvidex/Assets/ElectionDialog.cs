/*
 * Drives a branching conversation as a state machine stepped in LateUpdate. Releasing E in range
 * opens the box and plays the lines before a first two-way choice, then the chosen reply. If
 * hasObject was set, a give-the-object choice follows, then a second choice and its reply, after
 * which the CinematicaFinal scene loads. Each text stage advances one line per E release once next
 * is true again; ElectionDialogBox.TypeDialog clears and restores next through EnableNext.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class ElectionDialog : MonoBehaviour
{
	private bool playerInRange = false;
	private ElectionState state;
	/// <summary>
	/// current starts each stage at -1, so the first E release raises it to 0. currentSelection is
	/// never reset, so each choice opens on the previous highlight.
	/// </summary>
	private int current = -1, currentSelection = 0;

	[SerializeField] ElectionDialogBox dialogBox;
	public GameObject box, player;
	/// <summary>
	/// giveObject stays false unless the object choice is reached and its first option is taken.
	/// </summary>
	private bool hasObject = false, giveObject;

	//firstEntrance
	public List<string> sentencesBeforeChoice, namesBeforeChoice;

	//firstChoice
	private List<string> sentencesSelectedFirstOption, namesSelectedFirstOption;
	public string firstOption1;
	/// <summary>
	/// Each names list pairs with its sentences list by index and needs at least as many entries.
	/// </summary>
	public List<string> sentencesFirstOption1, namesFirstOption1;
	public string firstOption2;
	public List<string> sentencesFirstOption2, namesFirstOption2;

	//Do you have an object?
	private List<string> sentencesSelectedObject, namesSelectedObject;
	public List<string> sentencesObject, namesObject;
	public List<string> sentencesNoObject, namesNoObject;
	public string objectOption1, objectOption2;
	
	//secondChoice
	private List<string> sentencesSelectedSecondOption, namesSelectedSecondOption;
	public string secondOption1;
	public List<string> sentencesSecondOption1, namesSecondOption1;
	public List<string> sentencesSecondOption1withObject, namesSecondOption1withObject;
	public string secondOption2;
	public List<string> sentencesSecondOption2, namesSecondOption2;

	//final
	private string selectedFinal;
	public string FinalMadre;
	public string FinalHuida;
	public string FinalEnfadado;

	private bool next = true;

    // Start is called before the first frame update
    void Start()
    {
		
    }

	/// <summary>
	/// The blocks run in order within one frame, so a state set by an earlier block can be handled
	/// by a later one in the same frame.
	/// </summary>
	private void LateUpdate()
	{
		if (Input.GetKeyUp(KeyCode.E) && playerInRange && !box.activeInHierarchy) {
			player.GetComponent<PlayerMovement>().canMove = false;
			box.SetActive(true);
			dialogBox.EnableSelector(false);
            BeforeFirstChoice();
        }

		// On the opening frame this also fires, because BeforeFirstChoice was just set and E is
		// still released: current goes from -1 to 0 and sentence 0 types at once. An empty list
		// skips straight to the first choice.
		if(state == ElectionState.BeforeFirstChoice && Input.GetKeyUp(KeyCode.E) && next) {
			current++;
			if (current < sentencesBeforeChoice.Count) {
				StartCoroutine(dialogBox.TypeDialog(sentencesBeforeChoice[current]));
				dialogBox.setNameText(namesBeforeChoice[current]);
			} else {
				FirstChoice();
			}
		}

		if(state == ElectionState.FirstChoice) {
			HandleSelection();
		}

		// Choices are confirmed on E key-down while this block waits for key-up, so releasing the
		// key that made the choice types the first reply line. current == 0 then switches the box
		// from options back to text.
		if(state == ElectionState.AfterFirstChoice && Input.GetKeyUp(KeyCode.E) && next){
            current++;
            if (current < sentencesSelectedFirstOption.Count) {
				if(current == 0) {
					TextMode();
				}
	            StartCoroutine(dialogBox.TypeDialog(sentencesSelectedFirstOption[current]));
				dialogBox.setNameText(namesSelectedFirstOption[current]);
	        } else {
				// hasObject comes from EnableHasObject, which CollectItem calls with true on
				// pickup; without it the object choice is skipped.
				if(hasObject){
					Object();
				}else{
					SecondChoice();
				} 
	       }
		}

		if(state == ElectionState.Object) {
			HandleObjectSelection();
		}

		if(state == ElectionState.AfterObject && Input.GetKeyUp(KeyCode.E) && next){
            current++;
            if (current < sentencesSelectedObject.Count) {
				if(current == 0) {
					TextMode();
				}
	            StartCoroutine(dialogBox.TypeDialog(sentencesSelectedObject[current]));
				dialogBox.setNameText(namesSelectedObject[current]);
	        } else {
				SecondChoice();
	       }
		}

		if(state == ElectionState.SecondChoice) {
			HandleSecondSelection();
		}

		if(state == ElectionState.AfterSecondChoice && Input.GetKeyUp(KeyCode.E) && next){
            current++;
            if (current < sentencesSelectedSecondOption.Count) {
				if(current == 0) {
					TextMode();
				}
	            StartCoroutine(dialogBox.TypeDialog(sentencesSelectedSecondOption[current]));
				dialogBox.setNameText(namesSelectedSecondOption[current]);
	        } else {
				// CinematicChoice.cinematica, set at the second choice, is static and stays set
				// across this load.
				box.SetActive(false);
				SceneManager.LoadScene("CinematicaFinal");
	       }
		}
	}

	public void EnableHasObject(bool enabled){
		hasObject = enabled;
	}

	/// <summary>
	/// Called by ElectionDialogBox.TypeDialog to block advancing while a line is typing.
	/// </summary>
	public void EnableNext(bool enabled){
		next = enabled;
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

	public void TextMode(){
		dialogBox.EnableDialogText(true);
		dialogBox.EnableSelector(false);
		dialogBox.EnableOptions(false);
	}

	public void OptionMode(){
		dialogBox.EnableDialogText(false);
		dialogBox.setNameText("Alina");
		dialogBox.EnableSelector(true);
		dialogBox.EnableOptions(true);
	}

	public void BeforeFirstChoice() {
		current = -1;
		state = ElectionState.BeforeFirstChoice;
	}

	public void FirstChoice() {
        state = ElectionState.FirstChoice;
		current = -1;

		OptionMode();
		dialogBox.setOptions(firstOption1, firstOption2);
    }

	public void AfterFirstChoice() {
        state = ElectionState.AfterFirstChoice;
    }

	public void Object() {
        state = ElectionState.Object;
		current = -1;
		dialogBox.setOptions(objectOption1, objectOption2);
		OptionMode();
    }

	public void AfterObject() {
		state = ElectionState.AfterObject;
	}

	public void SecondChoice() {
        state = ElectionState.SecondChoice;
		current = -1;
		
		dialogBox.setOptions(secondOption1, secondOption2);
		OptionMode();
    }

	public void AfterSecondChoice(){
		state = ElectionState.AfterSecondChoice;
	}

	/// <summary>
	/// The arrows keep the index within 0..1, and the highlight is refreshed every frame. E
	/// key-down copies the chosen option's sentence and name lists into the selected pair that the
	/// AfterFirstChoice stage reads.
	/// </summary>
	private void HandleSelection() {
		if(Input.GetKeyDown(KeyCode.RightArrow)){
			if (currentSelection < 1){
				++currentSelection;
			}
		}else if (Input.GetKeyDown(KeyCode.LeftArrow)){
			if (currentSelection > 0){
				--currentSelection;
			}
		} 
		dialogBox.UpdateSelection(currentSelection);
		if(Input.GetKeyDown(KeyCode.E)){
			if (currentSelection == 0){
				sentencesSelectedFirstOption = sentencesFirstOption1;
				namesSelectedFirstOption = namesFirstOption1;
			}else if(currentSelection == 1){
				sentencesSelectedFirstOption = sentencesFirstOption2;
				namesSelectedFirstOption = namesFirstOption2;
			}
			AfterFirstChoice();
		}
	}

	private void HandleObjectSelection(){
		if(Input.GetKeyDown(KeyCode.RightArrow)){
			if (currentSelection < 1){
				++currentSelection;
			}
		}else if (Input.GetKeyDown(KeyCode.LeftArrow)){
			if (currentSelection > 0){
				--currentSelection;
			}
		} 
		dialogBox.UpdateSelection(currentSelection);
		if(Input.GetKeyDown(KeyCode.E)){
			// Option 0 means giving the object, which later switches the second choice's first
			// option to its with-object lines.
			if (currentSelection == 0){
				sentencesSelectedObject = sentencesObject;
				namesSelectedObject = namesObject;
				giveObject = true;
			}else if(currentSelection == 1){
				sentencesSelectedObject = sentencesNoObject;
				namesSelectedObject = namesNoObject;
				giveObject = false;
			}
			AfterObject();
		}
	}

	private void HandleSecondSelection() {
		if(Input.GetKeyDown(KeyCode.RightArrow)){
			if (currentSelection < 1){
				++currentSelection;
			}
		}else if (Input.GetKeyDown(KeyCode.LeftArrow)){
			if (currentSelection > 0){
				--currentSelection;
			}
		} 
		dialogBox.UpdateSelection(currentSelection);
		if(Input.GetKeyDown(KeyCode.E)){
			// The outcome goes into the static CinematicChoice.cinematica: 0 for option 0 after
			// giving the object, 1 for option 0 without it, and 2 for option 1.
			if (currentSelection == 0){
				if(giveObject){
					sentencesSelectedSecondOption = sentencesSecondOption1withObject;
					namesSelectedSecondOption = namesSecondOption1withObject;
					CinematicChoice.cinematica = 0;
				} else{
					sentencesSelectedSecondOption = sentencesSecondOption1;
					namesSelectedSecondOption = namesSecondOption1;
					CinematicChoice.cinematica = 1;
				}
			}else if(currentSelection == 1){
				sentencesSelectedSecondOption = sentencesSecondOption2;
				namesSelectedSecondOption = namesSecondOption2;
				CinematicChoice.cinematica = 2;
			}

			AfterSecondChoice();
		}
	}
}
