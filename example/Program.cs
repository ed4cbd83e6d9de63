/*
 * Runs the game scripts by hand. Arguments of the form key=value become PlayerPrefs integers.
 * Levels 0 to 2 then load in turn with one shared set of three materials, and their colours are
 * printed after each. Each remaining argument goes to RenkAyarla on one Deneme, followed by a
 * single Update call.
 */
using System.Linq;
using UnityEngine;

/// <summary>
/// Does the engine's part: saves the codes, loads scenes 0-2, presses the colour buttons.
/// </summary>
public static class Program {

    static void Main(string[] args) {

        // Only arguments with exactly one '=' are saved: ObstacleCubes=3 stores 3. A value that is
        // not an integer makes int.Parse throw. An argument with two '=' is neither saved here nor
        // pressed below.
        foreach (string[] pair in args.Select(a => a.Split('=')).Where(p => p.Length == 2)) {
            PlayerPrefs.SetInt(pair[0], int.Parse(pair[1]));
        }

        Material obstacles = new Material(), background = new Material(), finish = new Material();
        for (int level = 0; level < 3; level++) {
            LoadScene(level, obstacles, background, finish);
            System.Console.WriteLine($"level {level}: {Object.FindObjectsOfType<ColorManager>().Length} ColorManager; obstacles {obstacles.color}, background {background.color}, finish {finish.color}");
        }

        Deneme deneme = new GameObject().AddComponent<Deneme>();
        deneme.m = new Material();
        foreach (string code in args.Where(a => !a.Contains('='))) {
            deneme.RenkAyarla(code);
            deneme.gameObject.SendMessage("Update");
            System.Console.WriteLine($"RenkAyarla({code}): {deneme.m.color}");
        }
    }

    /// <summary>
    /// Drops what was not kept, adds this scene's ColorManager, sends OnLevelWasLoaded to all.
    /// </summary>
    public static void LoadScene(int level, Material obstacles, Material background, Material finish) {
        Object.UnloadScene();
        // AddComponent sends Awake before these assignments, so Awake sees the three materials
        // still unset.
        ColorManager manager = new GameObject().AddComponent<ColorManager>();
        manager.ObstacleCubes = obstacles;
        manager.BackroundCubes = background;
        manager.FinishCube = finish;
        // Kept objects from earlier loads get OnLevelWasLoaded here too, alongside the manager
        // made just above.
        foreach (GameObject scene in Object.FindObjectsOfType<GameObject>()) {
            scene.SendMessage("OnLevelWasLoaded", level);
        }
    }
}
