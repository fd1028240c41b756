// The start: builds the room of the final conversation and runs its frames, as Unity would.
// Each line of input names the keys held for one frame (E, LeftArrow, RightArrow), or says coin
// to walk Alina onto the coin; frames with no key follow until the typing ends.
using System;
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;

FinalRoom room = new FinalRoom();
room.Enter(room.mother);
string shown = "", line;
while ((line = Console.ReadLine()) != null) {
    if (line.Trim() == "coin") room.Enter(room.coin);
    else Engine.RunFrame(line.Split(' ', StringSplitOptions.RemoveEmptyEntries).Select(Enum.Parse<KeyCode>).ToArray());
    // 100 idle frames are 2 s at 0.02 s each, so a line finishes typing before anything is
    // printed.
    for (int frame = 0; frame < 100; frame++) Engine.RunFrame();
    // LoadScene drops every object, so the example builds the cinematic scene's objects itself.
    if (SceneManager.GetActiveScene().name == "CinematicaFinal") {
        GameObject[] cinematics = { new GameObject("cinematicaEnfado"), new GameObject("cinematicaMadre"), new GameObject("cinematicaHuida") };
        foreach (GameObject cinematic in cinematics) cinematic.SetActive(false);
        CinematicChoice choice = new GameObject("CinematicChoice").AddComponent<CinematicChoice>();
        choice.cinematicaEnfado = cinematics[0];
        choice.cinematicaMadre = cinematics[1];
        choice.cinematicaHuida = cinematics[2];
        Engine.RunFrame();
        // Single throws unless exactly one cinematic is active.
        Console.WriteLine("CinematicaFinal plays " + cinematics.Single(cinematic => cinematic.activeInHierarchy).name);
        return;
    }
    string shows = room.Shows();
    // Only changes are printed, so a line that stays on screen shows once.
    if (shows != shown && shows != "") Console.WriteLine(shows);
    shown = shows;
}
