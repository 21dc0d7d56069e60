// Stand-in for the Unity engine (UnityEngine): the built-in components, assets and attributes the
// game's scripts use. Nothing is drawn or animated; each keeps what it was told for the host to read.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    [Flags]
    public enum DepthTextureMode { None = 0, Depth = 1, DepthNormals = 2, MotionVectors = 4 }

    public class Camera : Behaviour
    {
        public DepthTextureMode depthTextureMode { get; set; }
        /// <summary>
        /// Only the first object tagged MainCamera is searched; Unity finds any enabled camera so
        /// tagged, so a later tagged camera is missed here.
        /// </summary>
        public static Camera main => GameObject.FindGameObjectWithTag("MainCamera")?.GetComponents<Camera>().FirstOrDefault(c => c.enabled);
    }

    public class Material : Object
    {
        public Material(string name) { this.name = name; }
    }

    public class Renderer : Component
    {
        public Material material { get; set; }
    }

    public class MeshRenderer : Renderer { }

    public class Collider : Component { }

    public class Animator : Behaviour
    {
        Dictionary<string, float> floats = new Dictionary<string, float>();
        List<string> triggers = new List<string>();
        public void SetFloat(string name, float value) => floats[name] = value;
        public float GetFloat(string name) => floats.TryGetValue(name, out var value) ? value : 0;
        /// <summary>
        /// A trigger stays set because nothing consumes it; Unity clears it once a transition uses
        /// it.
        /// </summary>
        public void SetTrigger(string name) { if (!triggers.Contains(name)) triggers.Add(name); }

        // For the host: the float parameters and the triggers set so far.
        public IReadOnlyDictionary<string, float> parameters => floats;
        public IReadOnlyList<string> triggersSet => triggers;

        internal override Component CopyState() => new Animator { floats = new Dictionary<string, float>(floats), triggers = new List<string>(triggers), enabled = enabled };
    }

    // The legacy Animation component: plays one named clip at a time.
    public class Animation : Behaviour
    {
        public string playing { get; private set; }
        /// <summary>
        /// Any clip name plays and returns true; Unity returns false for a clip the component
        /// lacks.
        /// </summary>
        public bool Play(string animation) { playing = animation; return true; }
        public void Stop(string name) { if (playing == name) playing = null; }
        public bool IsPlaying(string name) => playing == name;
    }

    public class Texture : Object
    {
        public int width { get; protected set; }
        public int height { get; protected set; }
    }

    public class Texture2D : Texture
    {
        public Texture2D(int width, int height) { this.width = width; this.height = height; }
    }

    public class Sprite : Object
    {
        public Texture2D texture { get; private set; }
        public Rect rect { get; private set; }
        public static Sprite Create(Texture2D texture, Rect rect, Vector2 pivot) => new Sprite { texture = texture, rect = rect, name = "Sprite" };
    }

    public class YieldInstruction { }

    public class WaitForSeconds : YieldInstruction
    {
        internal readonly float seconds;
        public WaitForSeconds(float seconds) { this.seconds = seconds; }
    }

    public enum SendMessageOptions { RequireReceiver, DontRequireReceiver }

    [AttributeUsage(AttributeTargets.Field)]
    public class HeaderAttribute : Attribute { public HeaderAttribute(string header) { } }

    [AttributeUsage(AttributeTargets.Field)]
    public class SpaceAttribute : Attribute { public SpaceAttribute(float height) { } }

    [AttributeUsage(AttributeTargets.Field)]
    public class TextAreaAttribute : Attribute { }

    [AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
    public class RequireComponent : Attribute
    {
        public Type m_Type0;
        public RequireComponent(Type requiredComponent) { m_Type0 = requiredComponent; }
    }
}
