using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

// The room of the final conversation as its scene holds it: Alina, the dialog box, her mother and a coin.
public class FinalRoom
{
    public static readonly Color highlighted = new Color(1, 0.8f, 0);
    public readonly PlayerMovement player;
    public readonly ElectionDialog mother;
    public readonly CollectItem coin;
    public readonly GameObject box, selector, coinBox;
    public readonly Text dialogText, nameText, option1, option2, coinText;

    public FinalRoom()
    {
        // Enter sends this Collider2D as the trigger argument; without it GetComponent gives null
        // and the scripts receive null.
        GameObject alina = new GameObject("Alina") { tag = "Player" };
        alina.AddComponent<Collider2D>();
        player = alina.AddComponent<PlayerMovement>();

        box = new GameObject("DialogBox");
        ElectionDialogBox dialogBox = box.AddComponent<ElectionDialogBox>();
        // The box starts hidden, so Shows gives "" until the conversation opens it.
        box.SetActive(false);
        dialogText = Label("DialogText", true);
        nameText = Label("NameText", true);
        // The options start hidden; Shows tells a choice from a spoken line by whether option1 is
        // active.
        option1 = Label("Option1", false);
        option2 = Label("Option2", false);
        selector = new GameObject("Selector");
        selector.SetActive(false);

        mother = new GameObject("Mother").AddComponent<ElectionDialog>();
        // SetField reaches the private fields. The box and the mother point at each other, so both
        // links must be set.
        Engine.SetField(dialogBox, "dialog", mother);
        // Mark compares colours exactly, so the box must set this very value on the highlighted
        // option.
        Engine.SetField(dialogBox, "highlightedColor", highlighted);
        Engine.SetField(dialogBox, "dialogText", dialogText);
        Engine.SetField(dialogBox, "nameText", nameText);
        Engine.SetField(dialogBox, "optionSelector", selector);
        Engine.SetField(dialogBox, "option1", option1);
        Engine.SetField(dialogBox, "option2", option2);
        Engine.SetField(mother, "dialogBox", dialogBox);
        mother.box = box;
        mother.player = alina;
        mother.sentencesBeforeChoice = Lines("Alina, you came back.", "I had to, mother.");
        mother.namesBeforeChoice = Lines("Mother", "Alina");
        mother.firstOption1 = "I forgive you";
        mother.sentencesFirstOption1 = Lines("Thank you, my girl.");
        mother.namesFirstOption1 = Lines("Mother");
        mother.firstOption2 = "I can't forgive you";
        mother.sentencesFirstOption2 = Lines("I understand.");
        mother.namesFirstOption2 = Lines("Mother");
        mother.objectOption1 = "Give her the ring";
        mother.sentencesObject = Lines("My ring! Where was it?");
        mother.namesObject = Lines("Mother");
        mother.objectOption2 = "Keep the ring";
        mother.sentencesNoObject = Lines("What are you hiding?");
        mother.namesNoObject = Lines("Mother");
        mother.secondOption1 = "Stay home";
        mother.sentencesSecondOption1 = Lines("Then stay.");
        mother.namesSecondOption1 = Lines("Mother");
        mother.sentencesSecondOption1withObject = Lines("You stole it, didn't you?");
        mother.namesSecondOption1withObject = Lines("Mother");
        mother.secondOption2 = "Run away";
        mother.sentencesSecondOption2 = Lines("Alina, wait!");
        mother.namesSecondOption2 = Lines("Mother");

        coinBox = new GameObject("CoinBox");
        coinBox.SetActive(false);
        coinText = Label("CoinText", true);
        coin = new GameObject("Coin").AddComponent<CollectItem>();
        coin.dialogBox = coinBox;
        coin.dialogText = coinText;
        coin.dialog = "You pick up your mother's ring.";
        coin.player = alina;
        coin.coin = new GameObject("CoinSprite");
        // Passing the mother's object lets the coin act on the conversation.
        coin.electionDialog = mother.gameObject;
    }

    // What the physics would send when Alina walks into the target's trigger.
    public void Enter(Component target)
    {
        // There is no physics, so the trigger message is sent by hand.
        target.gameObject.SendMessage("OnTriggerEnter2D", player.gameObject.GetComponent<Collider2D>());
    }

    // What the boxes show: a speaker and a line, or the two options with the highlighted one in brackets.
    public string Shows()
    {
        // The coin box is checked first, so its text wins while both boxes are open.
        if (coinBox.activeInHierarchy) return coinText.text;
        // "" means nothing is shown; Program prints nothing for it.
        if (!box.activeInHierarchy) return "";
        if (option1.gameObject.activeInHierarchy) return nameText.text + ": " + Mark(option1) + " | " + Mark(option2);
        return nameText.text + ": " + dialogText.text;
    }

    private static string Mark(Text option)
    {
        // Equals compares r, g, b and a exactly. With highlighted = (1, 0.8, 0, 1), only that
        // exact colour gets brackets.
        return option.color.Equals(highlighted) ? "[" + option.text + "]" : option.text;
    }

    private static Text Label(string name, bool active)
    {
        GameObject label = new GameObject(name);
        label.SetActive(active);
        return label.AddComponent<Text>();
    }

    private static List<string> Lines(params string[] lines)
    {
        return new List<string>(lines);
    }
}
