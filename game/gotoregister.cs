/*
 * Draws two image buttons with the immediate-mode GUI every frame. Each button plays the click
 * sound before loading a scene: the level scene for the large button, or "level select" for the
 * smaller skip button below it.
 */
using System;
using Boo.Lang.Runtime;
using UnityEngine;

[Serializable]
public class gotoregister : MonoBehaviour
{
    public AudioClip click;

    public Texture2D btnTexture;

    public Texture2D btnSkipTexture;

    public string level;

    public virtual void OnGUI()
    {
        // The button is centred: x is half the screen width minus 275, about half of 549. On a
        // 960-wide screen it spans 205 to 754.
        if (GUI.Button(
            new Rect(Screen.width / 2 - 275, Screen.height - 180, 549, 110),
            btnTexture,
            GUIStyle.none))
        {
            audio.PlayOneShot(click);
            Application.LoadLevel(level);
        }
        if (GUI.Button(
            new Rect(Screen.width / 2 - 88, Screen.height - 70, 176, 64),
            btnSkipTexture,
            GUIStyle.none))
        {
            audio.PlayOneShot(click);
            Application.LoadLevel("level select");
        }
    }
}
