/*
 * Checks the colour scripts through the stub engine, whose saved codes and live objects are static
 * and shared by all tests. The tests expect codes 1 to 8 to map to the palette on level 1 only.
 * They also expect the copy made by a later load to stay unwritten, and Deneme to keep its last
 * pick when given an unknown code.
 */
using UnityEngine;
using Xunit;

/// <summary>
/// The kept ColorManager is static for the run: no test counts on which ran first.
/// </summary>
public class Tests {

    static Color[] palette = { new Color32(238, 0, 0, 255), new Color32(255, 82, 0, 255), new Color32(251, 255, 0, 255), new Color32(0, 93, 255, 255), new Color32(61, 71, 87, 255), new Color32(51, 212, 0, 255), new Color32(155, 10, 178, 255), new Color32(221, 221, 221, 255) };

    /// <summary>
    /// Saves the codes, loads the level and gives the kept copy's three colours.
    /// </summary>
    static Color[] Load(int level, int obstacles, int background, int finish) {
        PlayerPrefs.SetInt("ObstacleCubes", obstacles);
        PlayerPrefs.SetInt("BackgroundCubes", background);
        PlayerPrefs.SetInt("FinishCube", finish);
        Program.LoadScene(level, new Material(), new Material(), new Material());
        // Assert.Single fails on zero or several copies, so every Load also checks that one copy
        // survives.
        ColorManager kept = Assert.Single(Object.FindObjectsOfType<ColorManager>());
        return new[] { kept.ObstacleCubes.color, kept.BackroundCubes.color, kept.FinishCube.color };
    }

    [Fact]
    public void OneCopyIsKeptAcrossSceneLoads() {
        Load(1, 1, 1, 1);
        Material own = new Material();
        Program.LoadScene(2, own, own, own);
        Assert.Single(Object.FindObjectsOfType<ColorManager>());
        Assert.Equal(new Color(), own.color);
    }

    [Fact]
    public void SavedCodesColourEachMaterialPastSceneZero() {
        for (int code = 1; code <= 8; code++) {
            // Rotates the codes so all three differ and stay in 1..8: code 1 gives 2 and 3, and
            // code 8 gives 1 and 2.
            int background = code % 8 + 1, finish = background % 8 + 1;
            Assert.Equal(new[] { palette[code - 1], palette[background - 1], palette[finish - 1] }, Load(1, code, background, finish));
        }
        // A load of level 0 with new codes, and of level 2 with code 9 (past the palette), must
        // both leave the level 1 colours.
        Color[] before = Load(1, 1, 2, 3);
        Assert.Equal(before, Load(0, 4, 5, 6));
        Assert.Equal(before, Load(2, 9, 9, 9));
    }

    [Fact]
    public void DenemePutsThePickedColourOnEachFrame() {
        Deneme deneme = new GameObject().AddComponent<Deneme>();
        deneme.m = new Material();
        Color Press(string code) {
            deneme.RenkAyarla(code);
            deneme.gameObject.SendMessage("Update");
            return deneme.m.color;
        }
        Assert.Equal(Color.red, Press("k"));
        deneme.m.color = Color.white;
        // With the material set to white, "x" still yields red, so the pick from "k" stays and
        // Update writes it again.
        Assert.Equal(Color.red, Press("x"));
        Assert.Equal(Color.white, Press("b"));
        Assert.Equal(Color.white, Press("x"));
    }
}
