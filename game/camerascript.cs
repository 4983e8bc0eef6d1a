/*
 * Forces a 1136x640 fullscreen resolution when either screen dimension exceeds it.
 */
using UnityEngine;

public class camerascript : MonoBehaviour {
    void Awake()
    {
        if (Screen.height > 640 || Screen.width > 1136)
        {
            Screen.SetResolution(1136, 640, true);
        }
    }
}
