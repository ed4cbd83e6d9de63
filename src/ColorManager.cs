/*
 * Keeps a single persistent object that recolours three shared materials after each scene load
 * other than build index 0. Each material gets its colour from an integer stored in PlayerPrefs
 * under its own key, where 1 to 8 picks one of the preset colours below. Any other value leaves
 * that material's colour as it was. Because the materials are shared assets, each change shows on
 * every renderer that uses them.
 */
using UnityEngine;

public class ColorManager : MonoBehaviour {

    public Material BackroundCubes;
    public Material FinishCube;
    public Material ObstacleCubes;
    /// <summary>
    /// The Color32 bytes (0 to 255) become Color floats (0 to 1), so 238 gives about 0.93 red.
    /// </summary>
    Color red = new Color32(238, 0, 0, 255);
    Color orange = new Color32(255, 82, 0, 255);
    Color yellow = new Color32(251, 255, 0, 255);
    Color blue = new Color32(0, 93, 255, 255);
    Color white = new Color32(221, 221, 221, 255);
    Color darkblue = new Color32(61, 71, 87, 255);
    Color green = new Color32(51, 212, 0, 255);
    Color purple = new Color32(155, 10, 178, 255);
    /// <summary>
    /// Shared by all copies, so the first one to wake up is the one that stays.
    /// </summary>
    static ColorManager instance = null;

    void Awake() {

        // The first instance survives scene changes. A copy in a reloaded scene finds the instance
        // already set and destroys its own object, so only one manager ever responds to loads.
        if (instance == null) {
            instance = this;
            DontDestroyOnLoad(gameObject.transform);
        }
        else if (this != instance) {
            Destroy(gameObject);
        }
    }

    public void OnLevelWasLoaded(int level) {

        if (level != 0) {

            // GetInt returns 0 for a missing key, which matches no case and leaves the colour
            // unchanged.
            switch (PlayerPrefs.GetInt("ObstacleCubes")) {

                case 1:
                ObstacleCubes.color = red;
                break;
                case 2:
                ObstacleCubes.color = orange;
                break;
                case 3:
                ObstacleCubes.color = yellow;
                break;
                case 4:
                ObstacleCubes.color = blue;
                break;
                case 5:
                ObstacleCubes.color = darkblue;
                break;
                case 6:
                ObstacleCubes.color = green;
                break;
                case 7:
                ObstacleCubes.color = purple;
                break;
                case 8:
                ObstacleCubes.color = white;
                break;

            }

            switch (PlayerPrefs.GetInt("BackgroundCubes")) {

                case 1:
                BackroundCubes.color = red;
                break;
                case 2:
                BackroundCubes.color = orange;
                break;
                case 3:
                BackroundCubes.color = yellow;
                break;
                case 4:
                BackroundCubes.color = blue;
                break;
                case 5:
                BackroundCubes.color = darkblue;
                break;
                case 6:
                BackroundCubes.color = green;
                break;
                case 7:
                BackroundCubes.color = purple;
                break;
                case 8:
                BackroundCubes.color = white;
                break;

            }

            switch (PlayerPrefs.GetInt("FinishCube")) {

                case 1:
                FinishCube.color = red;
                break;
                case 2:
                FinishCube.color = orange;
                break;
                case 3:
                FinishCube.color = yellow;
                break;
                case 4:
                FinishCube.color = blue;
                break;
                case 5:
                FinishCube.color = darkblue;
                break;
                case 6:
                FinishCube.color = green;
                break;
                case 7:
                FinishCube.color = purple;
                break;
                case 8:
                FinishCube.color = white;
                break;

            }

        }

    }

}
