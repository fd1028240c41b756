using System.Linq;
using System.Reflection;
using UnityEngine;
using Xunit;

// The story flags are static, so tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Each test starts in an empty world, with the story and the fight where they begin.
public abstract class World
{
    protected World()
    {
        Engine.Reset();
        ObjectManager.talkYoungNebol = ObjectManager.talkMara = ObjectManager.candyCane = ObjectManager.talkHarold = ObjectManager.mantle = false;
        // firstTime flags start true so the one-time notices can show; soundEnable and playGame
        // start on.
        ObjectManager.firstTime = CandyShopManager.firstTime = ManagerAlina.soundEnable = Manager.playGame = true;
        Manager.guardiaLifes = 3;
        CinematicChoice.cinematica = 0;
    }

    protected static GameObject Make(string name, bool active = true)
    {
        GameObject obj = new GameObject(name);
        obj.SetActive(active);
        return obj;
    }

    protected static T Make<T>(string name = null) where T : Component, new()
    {
        return new GameObject(name ?? typeof(T).Name).AddComponent<T>();
    }

    // A script whose GameObject fields each hold an object of the field's name, active but for those named.
    protected static T Wired<T>(params string[] inactive) where T : Component, new()
    {
        T script = Make<T>();
        foreach (FieldInfo field in typeof(T).GetFields())
            if (field.FieldType == typeof(GameObject)) field.SetValue(script, Make(field.Name, !inactive.Contains(field.Name)));
        return script;
    }

    // The names of the script's GameObject fields whose objects are active.
    protected static string Active(Component script)
    {
        // Fields holding null or an inactive object are left out.
        return string.Join(" ", script.GetType().GetFields().Where(field => field.GetValue(script) is GameObject obj && obj.activeInHierarchy).Select(field => field.Name));
    }

    protected static PlayerMovement Player()
    {
        // The Player tag and the Collider2D are what Enter passes to triggers.
        GameObject player = new GameObject("Alina") { tag = "Player" };
        player.AddComponent<Collider2D>();
        return player.AddComponent<PlayerMovement>();
    }

    // What the physics would send when the player walks into the target's trigger, or out of it.
    protected static void Enter(Component target, PlayerMovement player, string message = "OnTriggerEnter2D")
    {
        target.gameObject.SendMessage(message, player.gameObject.GetComponent<Collider2D>());
    }

    protected static void Frames(int count, params KeyCode[] held)
    {
        for (int i = 0; i < count; i++) Engine.RunFrame(held);
    }

    // The key held for one frame, then released until the typing of a line ends.
    protected static void Press(KeyCode key)
    {
        Engine.RunFrame(key);
        Frames(100);
    }
}
