/*
 * Holds the UI for ElectionDialog. It sets the text, speaker name and two option labels, toggles
 * the text, selector and options, and colors the chosen option. TypeDialog reveals a sentence at
 * 45 letters per second and wraps the typing in dialog.EnableNext(false) and EnableNext(true), so
 * the owner ignores E until the line is done.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class ElectionDialogBox : MonoBehaviour
{
	[SerializeField] ElectionDialog dialog;
	[SerializeField] Color highlightedColor;

    [SerializeField] Text dialogText, nameText;
	[SerializeField] GameObject optionSelector;
	[SerializeField] Text option1, option2;
	private int lettersPerSecond = 45;

    public void setDialog(string dialog)
    {
        dialogText.text = dialog;
    }

	public void setOptions(string choice1, string choice2){
		option1.text = choice1;
		option2.text = choice2;
	}

	public void setNameText(string name){
		nameText.text = name;
	}

	public IEnumerator TypeDialog(string sentence) {
        dialog.EnableNext(false);   
        dialogText.text = "";

        foreach(char letter in sentence.ToCharArray()) {
            dialogText.text += letter;
            yield return new WaitForSeconds(1f/lettersPerSecond);
        }
        dialog.EnableNext(true);
    }

	public void EnableDialogText(bool enabled){
		dialogText.gameObject.SetActive(enabled);
	}

	public void EnableSelector(bool enabled){
		optionSelector.SetActive(enabled);
	}

	public void EnableOptions(bool enabled){
		option1.gameObject.SetActive(enabled);
		option2.gameObject.SetActive(enabled);
	}

	/// <summary>
	/// Any index other than 0 highlights option2, and the other label is set to black.
	/// </summary>
	public void UpdateSelection(int selectedOption){
		if(selectedOption == 0){
			option1.color = highlightedColor;
			option2.color = Color.black;
		}else{
			option1.color = Color.black;
			option2.color = highlightedColor;
		}
	}
}
