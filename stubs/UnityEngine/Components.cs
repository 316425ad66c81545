// Stand-in for Unity's media and physics components and assets. No sound device, renderer or
// physics here: each keeps the state that the scripts set and read. Not Unity itself.
namespace UnityEngine
{
    public class AudioClip : Object { }
    public class Texture : Object { }
    public class Material : Object { public Texture mainTexture; }
    public class Collider : Component { }
    public class SphereCollider : Collider { }
    public class Rigidbody : Component { }

    public class Renderer : Component
    {
        Material own;
        public Material material => own ??= new Material();
    }

    public class AudioSource : Component
    {
        public bool isPlaying { get; private set; }
        public void Play() => isPlaying = true;
        public void Stop() => isPlaying = false;
        public void PlayOneShot(AudioClip clip) => isPlaying = true;
    }

    // A blank placeholder for the art: the host names each clip and gives its length.
    public class AnimationClip : Object { public float length; }

    public class Animation : Component
    {
        public AnimationClip clip;
        AnimationClip playing;
        internal float time;

        public void Play()
        {
            if (clip == null || IsPlaying(clip.name)) return;
            playing = clip;
            time = 0;
        }

        public bool IsPlaying(string name) => playing != null && playing.name == name && time < playing.length;
    }

    public sealed class WaitForSeconds
    {
        internal readonly float seconds;
        public WaitForSeconds(float seconds) => this.seconds = seconds;
    }
}
