using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Xunit;

public class ConversationTests : World
{
    /// <summary>
    /// A Dialog with its box hidden, two lines, and cambioMapa naming both the first speaker and
    /// the flag it sets.
    /// </summary>
    private static Dialog Talker(PlayerMovement player, string cambioMapa)
    {
        Dialog dialog = Make<Dialog>(cambioMapa);
        dialog.box = Make("Box", false);
        dialog.player = player.gameObject;
        dialog.dialogText = Make<Text>("DialogText");
        dialog.nameText = Make<Text>("NameText");
        dialog.sentences = new List<string> { "Hi.", "Bye." };
        dialog.names = new List<string> { cambioMapa, "Alina" };
        dialog.cambioMapa = cambioMapa;
        return dialog;
    }

    [Fact]
    public void TalkingTypesEachSentenceThenFreesThePlayerAndMovesTheStoryOn()
    {
        PlayerMovement player = Player();
        Dialog mara = Talker(player, "Mara");
        Enter(mara, player);
        // E on the first frame in range opens the box and types the first letter at once, because
        // the coroutine runs to its first yield immediately.
        Engine.RunFrame(KeyCode.E);
        Assert.True(mara.box.activeInHierarchy);
        Assert.False(player.canMove);
        Assert.Equal("H", mara.dialogText.text);
        Assert.Equal("Mara", mara.nameText.text);
        // 100 frames at 0.02 s are 2 s, enough to finish typing "Hi.".
        Frames(100);
        Assert.Equal("Hi.", mara.dialogText.text);
        Press(KeyCode.E);
        Assert.Equal("Bye.", mara.dialogText.text);
        Assert.Equal("Alina", mara.nameText.text);
        Press(KeyCode.E);
        Assert.False(mara.box.activeInHierarchy);
        Assert.True(player.canMove);
        Assert.True(ObjectManager.talkMara);
    }

    [Theory]
    [InlineData("Mara")]
    [InlineData("Candy")]
    [InlineData("Harold")]
    [InlineData("Manto")]
    [InlineData("Nebol")]
    public void EachCambioMapaSetsItsOwnFlag(string cambioMapa)
    {
        PlayerMovement player = Player();
        Enter(Talker(player, cambioMapa), player);
        Press(KeyCode.E);
        Press(KeyCode.E);
        // No flag is set while a line is still on screen; only the E that closes the box sets it.
        Assert.False(ObjectManager.talkMara || ObjectManager.candyCane || ObjectManager.talkHarold || ObjectManager.mantle || ObjectManager.talkYoungNebol);
        Press(KeyCode.E);
        bool[] flags = { ObjectManager.talkMara, ObjectManager.candyCane, ObjectManager.talkHarold, ObjectManager.mantle, ObjectManager.talkYoungNebol };
        // Exactly the flag matching cambioMapa is set, and no other.
        Assert.Equal(new[] { "Mara", "Candy", "Harold", "Manto", "Nebol" }.Select(name => name == cambioMapa), flags);
    }

    [Fact]
    public void EOutOfRangeOrWhileTypingIsIgnoredAndLeavingClosesTheBox()
    {
        PlayerMovement player = Player();
        Dialog mara = Talker(player, "Mara");
        // E before the player enters the range opens nothing.
        Press(KeyCode.E);
        Assert.False(mara.box.activeInHierarchy);
        Enter(mara, player);
        Engine.RunFrame(KeyCode.E);
        Engine.RunFrame();
        // This second E arrives while "Hi." is still typing. It must be ignored, so the text stays
        // on the first line.
        Engine.RunFrame(KeyCode.E);
        Frames(100);
        Assert.Equal("Hi.", mara.dialogText.text);
        // Leaving the range closes the box mid-conversation.
        Enter(mara, player, "OnTriggerExit2D");
        Assert.False(mara.box.activeInHierarchy);
    }

    [Fact]
    public void ReadingAThingShowsItsTextUntilE()
    {
        PlayerMovement player = Player();
        DialogObjetcs sign = Make<DialogObjetcs>("Sign");
        sign.dialogBox = Make("Box", false);
        sign.player = player.gameObject;
        sign.dialogText = Make<Text>("DialogText");
        sign.dialog = "Closed.";
        Enter(sign, player);
        Press(KeyCode.E);
        Assert.True(sign.dialogBox.activeInHierarchy);
        Assert.False(player.canMove);
        Assert.Equal("Closed.", sign.dialogText.text);
        Press(KeyCode.E);
        Assert.False(sign.dialogBox.activeInHierarchy);
        Assert.True(player.canMove);
        Press(KeyCode.E);
        // Leaving the range leaves the box closed, whatever the last E did.
        Enter(sign, player, "OnTriggerExit2D");
        Assert.False(sign.dialogBox.activeInHierarchy);
    }

    [Fact]
    public void PickingUpTheCoinShowsItsTextUntilE()
    {
        FinalRoom room = new FinalRoom();
        room.Enter(room.coin);
        // The coin needs no key; entering it and one frame pick it up.
        Engine.RunFrame();
        Assert.False(room.player.canMove);
        // The sprite is gone after pickup.
        Assert.Null(GameObject.Find("CoinSprite"));
        Assert.Equal("You pick up your mother's ring.", room.Shows());
        Press(KeyCode.E);
        Assert.False(room.coinBox.activeInHierarchy);
        Assert.True(room.player.canMove);
    }

    [Fact]
    public void TheFinalConversationLeadsThroughItsChoicesToAnEnding()
    {
        FinalRoom room = new FinalRoom();
        room.Enter(room.mother);
        room.Enter(room.coin);
        Engine.RunFrame();
        // One E both closes the coin's text and opens the mother's conversation.
        Engine.RunFrame(KeyCode.E);
        Engine.RunFrame();
        Assert.False(room.player.canMove);
        Assert.Equal("Mother: A", room.Shows());
        Frames(100);
        Assert.Equal("Mother: Alina, you came back.", room.Shows());
        Press(KeyCode.E);
        Assert.Equal("Alina: I had to, mother.", room.Shows());
        Press(KeyCode.E);
        Assert.Equal("Alina: [I forgive you] | I can't forgive you", room.Shows());
        Assert.True(room.selector.activeInHierarchy);
        // The option that is not highlighted is black.
        Assert.Equal(Color.black, room.option2.color);
        Press(KeyCode.E);
        Assert.Equal("Mother: Thank you, my girl.", room.Shows());
        Press(KeyCode.E);
        // The ring choice appears only because the coin was picked up.
        Assert.Equal("Alina: [Give her the ring] | Keep the ring", room.Shows());
        Press(KeyCode.E);
        Assert.Equal("Mother: My ring! Where was it?", room.Shows());
        Press(KeyCode.E);
        Assert.Equal("Alina: [Stay home] | Run away", room.Shows());
        Press(KeyCode.E);
        // Giving the ring and staying home gives the withObject line.
        Assert.Equal("Mother: You stole it, didn't you?", room.Shows());
        Press(KeyCode.E);
        Assert.False(room.box.activeInHierarchy);
        Assert.Equal("CinematicaFinal", SceneManager.GetActiveScene().name);
        // This path leads to ending 0.
        Assert.Equal(0, CinematicChoice.cinematica);
    }

    [Fact]
    public void EOutOfTheMothersRangeDoesNotMoveTheConversationOn()
    {
        FinalRoom room = new FinalRoom();
        // Twelve E presses out of range neither open the box nor load a scene.
        for (int i = 0; i < 12; i++) Press(KeyCode.E);
        Assert.False(room.box.activeInHierarchy);
        Assert.Equal("", SceneManager.GetActiveScene().name);
        room.Enter(room.mother);
        // Leaving before E cancels the entry, so the next E does nothing.
        Enter(room.mother, room.player, "OnTriggerExit2D");
        Press(KeyCode.E);
        Assert.False(room.box.activeInHierarchy);
        room.Enter(room.mother);
        Press(KeyCode.E);
        Assert.Equal("Mother: Alina, you came back.", room.Shows());
    }

    [Fact]
    public void TheSelectionStopsAtEitherEnd()
    {
        FinalRoom room = new FinalRoom();
        room.Enter(room.mother);
        for (int i = 0; i < 3; i++) Press(KeyCode.E);
        // Left at the first option keeps it, and a second Right at the last one keeps the last
        // one, so the selection never wraps.
        Press(KeyCode.LeftArrow);
        Assert.Equal("Alina: [I forgive you] | I can't forgive you", room.Shows());
        Press(KeyCode.RightArrow);
        Press(KeyCode.RightArrow);
        Assert.Equal("Alina: I forgive you | [I can't forgive you]", room.Shows());
        Assert.Equal(Color.black, room.option1.color);
    }

    [Fact]
    public void WithoutTheCoinTheRingIsNeverOffered()
    {
        FinalRoom room = new FinalRoom();
        room.Enter(room.mother);
        // Without the coin, five E presses go from the greeting past the first choice straight to
        // the second choice.
        for (int i = 0; i < 5; i++) Press(KeyCode.E);
        Assert.Equal("Alina: [Stay home] | Run away", room.Shows());
    }

    [Theory]
    [InlineData(true, KeyCode.RightArrow, KeyCode.LeftArrow, 1)]
    [InlineData(false, KeyCode.LeftArrow, KeyCode.LeftArrow, 1)]
    [InlineData(true, KeyCode.LeftArrow, KeyCode.RightArrow, 2)]
    public void TheLastChoicePicksTheEnding(bool coin, KeyCode ring, KeyCode last, int cinematica)
    {
        // cinematica is static and outlives a test. Setting -1 makes a run that never sets it
        // fail.
        CinematicChoice.cinematica = -1;
        FinalRoom room = new FinalRoom();
        room.Enter(room.mother);
        if (coin) room.Enter(room.coin);
        Engine.RunFrame();
        for (int i = 0; i < 5; i++) Press(KeyCode.E);
        if (coin) {
            Press(ring);
            Press(KeyCode.E);
            Press(KeyCode.E);
        }
        Press(last);
        Press(KeyCode.E);
        Press(KeyCode.E);
        Assert.Equal("CinematicaFinal", SceneManager.GetActiveScene().name);
        Assert.Equal(cinematica, CinematicChoice.cinematica);
    }

    [Theory]
    [InlineData(0, "cinematicaEnfado")]
    [InlineData(1, "cinematicaMadre")]
    [InlineData(2, "cinematicaHuida")]
    public void TheEndingShowsOnlyTheChosenCinematic(int cinematica, string shown)
    {
        CinematicChoice.cinematica = cinematica;
        // The cinematics are set before the first frame, which shows only the one cinematica
        // names.
        CinematicChoice choice = Make<CinematicChoice>();
        GameObject[] cinematics = { Make("cinematicaEnfado", false), Make("cinematicaMadre", false), Make("cinematicaHuida", false) };
        choice.cinematicaEnfado = cinematics[0];
        choice.cinematicaMadre = cinematics[1];
        choice.cinematicaHuida = cinematics[2];
        Engine.RunFrame();
        Assert.Equal(new[] { shown }, cinematics.Where(cinematic => cinematic.activeInHierarchy).Select(cinematic => cinematic.name));
    }
}
