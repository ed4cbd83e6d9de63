/*
 * Every frame, copies a chosen colour onto a material; "b" selects white, "k" selects red, and
 * other strings change nothing.
 */
using UnityEngine;

public class Deneme : MonoBehaviour {

    public Color c;
    public Material m;

	// Update is called once per frame
	void Update () {

        m.color = c;
		
	}

    public void RenkAyarla ( string renk) {

        if(renk == "b") {

            c = Color.white;

        }
        if (renk == "k") {

            c = Color.red;

        }

    }

}
