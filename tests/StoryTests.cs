/*
 * Drives the story's managers through the static story flags and checks which of their GameObject
 * fields are active, which scene is loaded and where the camera sits. Each test sets a flag, then
 * runs one or more engine frames so the scripts can react. It then reads the result through
 * Active, which lists the names of active fields. Any field not named in a Wired call starts
 * active.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

public class StoryTests : World
{
    [Fact]
    public void TheVillageChangesAsTheStoryGoesOn()
    {
        // The later conversations and the notice objects (canva and soundObject) start hidden. The
        // first talk with Mara then opens the candy shop entrance.
        ObjectManager village = Wired<ObjectManager>("entradaCandyShop", "segundaConvesacionGertrude", "terceraConvesacionGertrude", "canva", "soundObject");
        ObjectManager.talkMara = true;
        Engine.RunFrame();
        Assert.Equal("entradaCandyShop primeraConvesacionGertrude", Active(village));
        // Talking to Harold replaces the first conversation with the second rather than adding to
        // it.
        ObjectManager.talkHarold = true;
        Engine.RunFrame();
        Assert.Equal("entradaCandyShop segundaConvesacionGertrude", Active(village));
        ObjectManager.mantle = true;
        // After 120 frames the mantle's notice is still up beside the third conversation, and ten
        // frames later it is hidden again.
        Frames(120);
        Assert.Equal("entradaCandyShop terceraConvesacionGertrude canva soundObject", Active(village));
        Frames(10);
        Assert.Equal("entradaCandyShop terceraConvesacionGertrude", Active(village));
    }

    [Fact]
    public void TheNoticesShowOnlyTheFirstTime()
    {
        // Both firstTime flags start true. The first pair of managers, run for one frame with
        // their notices active, uses them up, so the second pair never shows its notice.
        ObjectManager.mantle = ObjectManager.candyCane = true;
        Wired<ObjectManager>();
        Wired<CandyShopManager>();
        Engine.RunFrame();
        ObjectManager village = Wired<ObjectManager>("canva", "soundObject");
        CandyShopManager shop = Wired<CandyShopManager>("canva", "music");
        Engine.RunFrame();
        Assert.False(village.canva.activeInHierarchy || village.soundObject.activeInHierarchy);
        Assert.False(shop.canva.activeInHierarchy || shop.music.activeInHierarchy);
    }

    [Fact]
    public void MaraAndTheCandyShopFollowTheStory()
    {
        MaraManager mara = Wired<MaraManager>("segundaConversacionMara", "terceraConversacionMara");
        CandyShopManager shop = Wired<CandyShopManager>("segundaConversacionCandyShop", "canva", "music");
        // The single talkMara flag moves Mara to her second conversation and leaves the shop on
        // its first.
        ObjectManager.talkMara = true;
        Engine.RunFrame();
        Assert.Equal("segundaConversacionMara", Active(mara));
        Assert.Equal("primeraConversacionCandyShop", Active(shop));
        ObjectManager.candyCane = true;
        // The candy cane moves both scripts on together, and the shop's notice goes away on the
        // same 120-then-10-frame timing as the village's.
        Frames(120);
        Assert.Equal("terceraConversacionMara", Active(mara));
        Assert.Equal("segundaConversacionCandyShop canva music", Active(shop));
        Frames(10);
        Assert.Equal("segundaConversacionCandyShop", Active(shop));
    }

    [Fact]
    public void TheBridgeOpensOnceTheBoyHasTheCandyAndTheMantle()
    {
        // protoBoy and its conversation are not named, so they start active and stay that way
        // until the boy has the candy cane.
        ForestManager forest = Wired<ForestManager>("segundaConvesacionHarold", "terceraConvesacionHarold", "entradaPuente");
        ObjectManager.talkHarold = true;
        Engine.RunFrame();
        Assert.Equal("segundaConvesacionHarold protoBoy conversacionProtoBoy", Active(forest));
        ObjectManager.mantle = true;
        Engine.RunFrame();
        Assert.Equal("terceraConvesacionHarold protoBoy conversacionProtoBoy", Active(forest));
        ObjectManager.candyCane = true;
        // Only with both the mantle and the candy cane does the bridge entrance replace the boy;
        // the mantle alone only moves Harold on.
        Engine.RunFrame();
        Assert.Equal("terceraConvesacionHarold entradaPuente", Active(forest));
    }

    [Fact]
    public void ScenesChangeWhenTheStorySaysSo()
    {
        Make<MemoriaNebolManager>();
        Engine.RunFrame();
        // No scene is loaded at first, so the name stays empty until talkYoungNebol makes the
        // manager load one on the next frame.
        Assert.Equal("", SceneManager.GetActiveScene().name);
        ObjectManager.talkYoungNebol = true;
        Engine.RunFrame();
        Assert.Equal("AlinaHab", SceneManager.GetActiveScene().name);
        Make<GoToMemory>().escena = "Memoria";
        Engine.RunFrame();
        Assert.Equal("Memoria", SceneManager.GetActiveScene().name);
        Assert.False(Engine.quitRequested);
        // The quit request is visible straight after the component is added, with no frame run.
        Make<AppDestroyer>();
        Assert.True(Engine.quitRequested);
    }

    [Fact]
    public void TheSecretSwapsTheMusicInRangeThenGoes()
    {
        SecretoEncontrado secret = Wired<SecretoEncontrado>("grinValley");
        PlayerMovement player = Player();
        // Pressing E before entering the trigger, or after leaving it, keeps the music playing.
        Press(KeyCode.E);
        Assert.Equal("music", Active(secret));
        Enter(secret, player);
        Enter(secret, player, "OnTriggerExit2D");
        Press(KeyCode.E);
        Assert.Equal("music", Active(secret));
        Enter(secret, player);
        Engine.RunFrame(KeyCode.E);
        Assert.Equal("grinValley", Active(secret));
        // A frame without E comes between the two presses, so the key is released before it is
        // pressed again.
        Engine.RunFrame();
        Engine.RunFrame(KeyCode.E);
        Assert.Equal("music", Active(secret));
        // After the last toggle, the secret's object still exists at 70 frames and is gone by 80.
        Frames(70);
        Assert.NotNull(GameObject.Find("SecretoEncontrado"));
        Frames(10);
        Assert.Null(GameObject.Find("SecretoEncontrado"));
    }

    [Fact]
    public void KeptMusicOutlivesASceneLoadAndATriggerSilencesAlina()
    {
        // Only the object carrying DontDestroy survives loading Bosque, and the plain tree goes
        // with the old scene.
        Make<DontDestroy>("music");
        Make("tree");
        Engine.RunFrame();
        SceneManager.LoadScene("Bosque");
        Engine.RunFrame();
        Assert.NotNull(GameObject.Find("music"));
        Assert.Null(GameObject.Find("tree"));
        ManagerAlina alina = Wired<ManagerAlina>();
        // All of the Alina manager's fields start active, and walking into the DiasbleSound
        // trigger leaves none of them active.
        Enter(Make<DiasbleSound>(), Player());
        Engine.RunFrame();
        Assert.Equal("", Active(alina));
    }

    /// <summary>
    /// Places a camera at z -10 with a smoothing of 0.5, bounded by the square from (-5, -5) to (5,
    /// 5).
    /// </summary>
    private static CameraMovement Camera(GameObject target)
    {
        CameraMovement camera = Make<CameraMovement>();
        camera.transform.position = new Vector3(0, 0, -10);
        camera.target = target.transform;
        camera.smoothing = 0.5f;
        camera.minPosition = new Vector2(-5, -5);
        camera.maxPosition = new Vector2(5, 5);
        return camera;
    }

    [Fact]
    public void TheCameraStartsOnItsTargetAndFollowsItSmoothly()
    {
        GameObject alina = Make("Alina");
        alina.transform.position = new Vector3(1, 1, 0);
        CameraMovement camera = Camera(alina);
        Engine.RunFrame();
        Assert.Equal(new Vector3(1, 1, -10), camera.transform.position);
        alina.transform.position = new Vector3(3, 1, 0);
        Engine.RunFrame();
        // The first frame snaps the camera onto the target and keeps its own z. When the target
        // then moves from x 1 to 3, a smoothing of 0.5 takes the camera halfway, to x 2.
        Assert.Equal(new Vector3(2, 1, -10), camera.transform.position);
    }

    [Fact]
    public void TheCameraStopsAtItsBounds()
    {
        GameObject alina = Make("Alina");
        CameraMovement camera = Camera(alina);
        Engine.RunFrame();
        alina.transform.position = new Vector3(100, -100, 0);
        Frames(60);
        // After 60 frames chasing a target at (100, -100), the camera is held at the corner (5,
        // -5) with its z unchanged.
        Assert.Equal(new Vector3(5, -5, -10), camera.transform.position);
    }
}
