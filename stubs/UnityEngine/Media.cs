// Stand-in for the Unity engine's textures, renderer, camera feed and sound (WebCamTexture, Renderer,
// Material, AudioSource, AudioClip, Sprite): the phone's camera and speaker can't be had here. What
// would be seen or heard is written to the output; art is a blank placeholder known by its name.
namespace UnityEngine
{
    public class Texture : Object
    {
    }

    public class WebCamTexture : Texture
    {
        public bool isPlaying;

        public WebCamTexture()
        {
            name = "device camera";
        }

        public void Play()
        {
            isPlaying = true;
            Engine.log("camera: playing");
        }

        public void Stop()
        {
            isPlaying = false;
            Engine.log("camera: stopped");
        }
    }

    public class Material
    {
        public Texture mainTexture;
    }

    public class Renderer : Component
    {
        public Material material = new Material();
    }

    public class AudioClip : Object
    {
    }

    public class Sprite : Object
    {
    }

    public class AudioSource : Component
    {
        public AudioClip clip;

        public void Play() => Engine.log("heard: " + clip.name);

        public void Stop()
        {
        }
    }
}
