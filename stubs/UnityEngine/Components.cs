// Stand-in for the Unity engine's physics, animation and UI components (not rebuilt here): plain values
// that the scripts set and read, with no physics or rendering behind them.
using System.Collections.Generic;

namespace UnityEngine
{
    /// <summary>
    /// Only two members here, unlike Unity's flags enum, which adds per-axis freeze values and
    /// makes FreezeRotation the combination of the three rotation axes.
    /// </summary>
    public enum RigidbodyConstraints { None, FreezeRotation }

    public class Rigidbody : Component
    {
        public bool isKinematic;
        public Vector3 velocity;
        public RigidbodyConstraints constraints;
    }

    public class Animator : Behaviour
    {
        public readonly SortedDictionary<string, float> floats = new SortedDictionary<string, float>();

        public void SetFloat(string name, float value)
        {
            floats[name] = value;
        }

        public float GetFloat(string name)
        {
            float value;
            return floats.TryGetValue(name, out value) ? value : 0;
        }
    }

    public class Sprite : Object
    {
    }

    public class Collider : Component
    {
    }

    public class Collision
    {
        public GameObject gameObject;
    }
}

namespace UnityEngine.UI
{
    public class Text : Behaviour
    {
        public string text;
    }

    public class Image : Behaviour
    {
        public Color color;
        public Sprite overrideSprite;
    }

    public class Button : Behaviour
    {
        public Image image;
        public bool interactable = true;
    }

    public class Slider : Behaviour
    {
        public float value;
    }
}

namespace UnityEngine.Advertisements { }
namespace UnityEngine.SceneManagement { }
