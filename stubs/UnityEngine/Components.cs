// Stand-in of the Unity engine (not Unity's code): the built-in components, assets, UI and scene
// manager that the game's scripts call. No physics, sound output or rendering: each keeps its state.
using System;
using System.Linq;

namespace UnityEngine
{
    public class Rigidbody : Component
    {
        public bool isKinematic;
    }

    public class Collision
    {
    }

    public class Animator : Behaviour
    {
        /// <summary>
        /// A stable hash of the name (FNV-1a), the same in every run.
        /// </summary>
        public static int StringToHash(string name)
        {
            uint hash = 2166136261;
            foreach (char c in name)
            {
                hash = (hash ^ c) * 16777619;
            }
            return (int)hash;
        }
    }

    public class AudioClip : Object
    {
    }

    public class Sprite : Object
    {
    }

    public class AudioSource : Behaviour
    {
        bool playing, paused;
        public AudioClip clip;
        public float volume = 1;

        // A destroyed source refuses every call, as in Unity.
        void Alive()
        {
            if (destroyed)
            {
                throw new MissingReferenceException(gameObject.name + "'s AudioSource was destroyed");
            }
        }

        public bool isPlaying
        {
            get { return playing && !paused; }
        }

        public void Play()
        {
            Alive();
            playing = true;
            paused = false;
        }

        public void Stop()
        {
            Alive();
            playing = paused = false;
        }

        public void Pause()
        {
            Alive();
            paused = playing;
        }

        public void UnPause()
        {
            Alive();
            paused = false;
        }

        public void PlayOneShot(AudioClip oneShot)
        {
            Alive();
            playing = true;
        }
    }

    public class MissingReferenceException : Exception
    {
        public MissingReferenceException(string message) : base(message)
        {
        }
    }

    public class Camera : Behaviour
    {
        /// <summary>
        /// The scene's first camera.
        /// </summary>
        public static Camera main
        {
            get { return Host.objects.Select(o => o.GetComponent<Camera>()).FirstOrDefault(c => c != null); }
        }
    }
}

namespace UnityEngine.UI
{
    public class Image : Behaviour
    {
        public Sprite sprite;
    }

    public class Button : Behaviour
    {
        public Image image;
    }

    public class Text : Behaviour
    {
        public string text;
    }
}

namespace UnityEngine.SceneManagement
{
    public static class SceneManager
    {
        /// <summary>
        /// Destroys every object not kept by DontDestroyOnLoad, runs the scene's builder, then
        /// calls Awake on the new components.
        /// </summary>
        public static void LoadScene(int sceneBuildIndex)
        {
            Host.LoadScene(sceneBuildIndex);
        }
    }
}
