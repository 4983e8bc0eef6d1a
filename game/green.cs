/*
 * Shirt picker for the green option. A touch on its GUITexture saves "green" as the player sprite
 * and sets the five shirt indicators so that only shirt5 shows its on texture. Start shows the
 * same state when green was already saved.
 */
using System;
using Boo.Lang.Runtime;
using UnityEngine;

[Serializable]
public class green : MonoBehaviour
{
    public GUITexture shirt1;

    public GUITexture shirt2;

    public GUITexture shirt3;

    public GUITexture shirt4;

    public GUITexture shirt5;

    public Texture shirt1on;

    public Texture shirt1off;

    public Texture shirt2on;

    public Texture shirt2off;

    public Texture shirt3on;

    public Texture shirt3off;

    public Texture shirt4on;

    public Texture shirt4off;

    public Texture shirt5on;

    public Texture shirt5off;

    public AudioClip click;

    public virtual void Start()
    {
        // Shows the saved choice when the scene opens; any other saved value leaves the textures
        // assigned in the scene as they are.
        if (PlayerPrefs.GetString("playersprite") == "green")
        {
            shirt1.texture = shirt1off;
            shirt2.texture = shirt2off;
            shirt3.texture = shirt3off;
            shirt4.texture = shirt4off;
            shirt5.texture = shirt5on;
        }
    }

    public virtual void Update()
    {
        // Only the first touch counts, and only in its Began phase, so a finger held on the button
        // triggers once. HitTest checks that touch position against this object's GUITexture.
        if (Input.touchCount > 0)
            if (Input.GetTouch(0).phase == TouchPhase.Began)
                if (guiTexture.HitTest(Input.GetTouch(0).position))
                {
                    audio.PlayOneShot(click);
                    PlayerPrefs.SetString("playersprite", "green");
                    shirt1.texture = shirt1off;
                    shirt2.texture = shirt2off;
                    shirt3.texture = shirt3off;
                    shirt4.texture = shirt4off;
                    shirt5.texture = shirt5on;
                }
    }
}
