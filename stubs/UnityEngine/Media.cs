// Stand-in for the Unity engine's rendering and sound: nothing is drawn or heard; textures are
// named sizes, materials keep their values, and sounds are logged. Not Unity's code.
using System.Collections.Generic;

namespace UnityEngine
{
    public class Texture : Object
    {
        public int width { get; protected set; }
        public int height { get; protected set; }
    }

    public class Texture2D : Texture
    {
        public Texture2D(int width, int height) { this.width = width; this.height = height; }
    }

    public class Material
    {
        readonly Dictionary<string, float> floats = new Dictionary<string, float>();
        public Texture mainTexture;
        public void SetFloat(string name, float value) => floats[name] = value;
        public float GetFloat(string name) => floats.TryGetValue(name, out var v) ? v : 0;
    }

    public class Renderer : Component
    {
        public Material material = new Material();
    }

    public class AudioClip : Object { }

    /// <summary>Logs what it would play.</summary>
    public class AudioSource : Behaviour
    {
        public AudioClip clip;
        public bool loop;
        public void PlayOneShot(AudioClip clip) => Debug.Log("PlayOneShot " + clip?.name);
        public void Play() => Debug.Log("Play " + clip?.name + (loop ? " (loop)" : ""));
        public void Stop() => Debug.Log("Stop " + clip?.name);
    }

    public static class AudioListener
    {
        public static float volume = 1;
        public static bool pause;
    }
}
