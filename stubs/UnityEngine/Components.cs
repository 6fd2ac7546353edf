// Plain stand-in of the Unity engine: animator, sound and sprite components. Nothing is drawn or heard;
// they keep what the scripts gave them so that the host can show it.
using System.Collections.Generic;

namespace UnityEngine
{
    public class Animator : Behaviour
    {
        internal readonly List<string> triggers = new List<string>();
        internal readonly Dictionary<string, bool> bools = new Dictionary<string, bool>();
        public void SetTrigger(string name) { triggers.Add(name); }
        public void SetBool(string name, bool value) { bools[name] = value; }
    }

    /// <summary>Play counts the sounds played; a disabled source plays nothing, as in Unity.</summary>
    public class AudioSource : Behaviour
    {
        internal int played;
        public void Play() { if (enabled) played++; }
    }

    public class SpriteRenderer : Component
    {
        public Sprite sprite { get; set; }
    }
}
