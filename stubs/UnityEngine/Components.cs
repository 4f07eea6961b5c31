// A stand-in for the Unity engine: the built-in components and assets the scripts use, with no
// rendering, sound or real physics.
namespace UnityEngine
{
    // A box of the given size centred on its object; every collider is a trigger.
    public class Collider : Component
    {
        public Vector3 size = new Vector3(1, 1, 1);
    }

    public enum ForceMode { Impulse }

    public class Rigidbody : Component
    {
        public bool isKinematic;
        public Vector3 velocity;
        public float mass = 1f;

        public void AddForce(Vector3 force, ForceMode mode)
        {
            if (!isKinematic) velocity += force / mass;
        }
    }

    public class Camera : Component
    {
        public float fieldOfView = 60f;
    }

    public class AudioSource : Component
    {
        public float pitch = 1f, volume = 1f;
        public bool isPlaying = true;
        public void Stop() => isPlaying = false;
    }

    public class AudioClip : Object { }
    public class Texture : Object { }

    public class Material : Object
    {
        public Texture mainTexture;
    }

    public class Renderer : Component
    {
        public Material material = new Material();
    }

    public class Animation : Component
    {
        string playing;
        public void Play(string animation) => playing = animation;
        public bool IsPlaying(string animation) => playing == animation;
    }

    public class Animator : Component { }
}

namespace UnityEngine.UI
{
    public class Button { }
}
