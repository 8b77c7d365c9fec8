// Stand-in of the Unity engine (not Unity's code): the engine's part (scene loads, frames, coroutines,
// input), Time, Input, Random, Debug, PlayerPrefs and the value types that the game's scripts call.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace UnityEngine
{
    /// <summary>
    /// What Unity does around the scripts, driven by the host program: it registers scene builders,
    /// loads scenes, passes the mouse button and runs frames.
    /// </summary>
    public static class Host
    {
        internal static readonly List<GameObject> objects = new List<GameObject>();
        static readonly Dictionary<int, Action> scenes = new Dictionary<int, Action>();
        static readonly List<Routine> routines = new List<Routine>();
        static double gameTime;
        static int frameCount;

        class Routine
        {
            public MonoBehaviour owner;
            public IEnumerator body;
            public double until;
            public int frame;
        }

        public static IEnumerable<GameObject> Objects
        {
            get { return objects; }
        }

        public static void RegisterScene(int index, Action builder)
        {
            scenes[index] = builder;
        }

        /// <summary>
        /// PlayerPrefs are kept in this file from now on and read from it if it exists; null keeps
        /// them in memory.
        /// </summary>
        public static void UsePrefsFile(string path)
        {
            PlayerPrefs.Use(path);
        }

        public static void Press()
        {
            Input.pendingDown = true;
        }

        public static void Release()
        {
            Input.pendingUp = true;
        }

        /// <summary>
        /// Destroys every object, kept ones too, and puts time, input, PlayerPrefs and Social back
        /// as at launch.
        /// </summary>
        public static void Reset()
        {
            foreach (GameObject gameObject in objects.ToArray())
            {
                Object.DestroyImmediate(gameObject);
            }
            routines.Clear();
            Time.timeScale = 1;
            gameTime = 0;
            Input.pendingDown = Input.pendingUp = false;
            PlayerPrefs.Use(null);
            Social.Active = null;
        }

        internal static void LoadScene(int index)
        {
            foreach (GameObject gameObject in objects.ToArray())
            {
                if (!gameObject.keptOnLoad)
                {
                    Object.DestroyImmediate(gameObject);
                }
            }
            scenes[index]();
            foreach (MonoBehaviour behaviour in Behaviours())
            {
                if (!behaviour.awoken && behaviour != null)
                {
                    behaviour.awoken = true;
                    behaviour.Call("Awake");
                }
            }
        }

        /// <summary>
        /// One frame of the given real step: Start once, then Update, on each enabled behaviour of
        /// an active object, then the coroutines whose wait is over.
        /// </summary>
        public static void Frame(float step)
        {
            frameCount++;
            Time.deltaTime = step * Time.timeScale;
            gameTime += Time.deltaTime;
            Input.down = Input.pendingDown;
            Input.up = Input.pendingUp;
            Input.pendingDown = Input.pendingUp = false;
            List<MonoBehaviour> running = Behaviours().ToList();
            foreach (MonoBehaviour behaviour in running)
            {
                if (!behaviour.started && Runs(behaviour))
                {
                    behaviour.started = true;
                    behaviour.Call("Start");
                }
            }
            foreach (MonoBehaviour behaviour in running)
            {
                if (behaviour.started && Runs(behaviour))
                {
                    behaviour.Call("Update");
                }
            }
            foreach (Routine routine in routines.ToArray())
            {
                if (routine.owner == null)
                {
                    routines.Remove(routine);
                }
                else if (routine.frame < frameCount && gameTime >= routine.until && !Advance(routine))
                {
                    routines.Remove(routine);
                }
            }
            Input.down = Input.up = false;
        }

        internal static void StartCoroutine(MonoBehaviour owner, IEnumerator body)
        {
            Routine routine = new Routine { owner = owner, body = body };
            if (Advance(routine))
            {
                routines.Add(routine);
            }
        }

        // Runs the routine to its next yield; WaitForSeconds counts scaled time, null waits a frame.
        static bool Advance(Routine routine)
        {
            if (!routine.body.MoveNext())
            {
                return false;
            }
            WaitForSeconds wait = routine.body.Current as WaitForSeconds;
            routine.until = gameTime + (wait == null ? 0 : wait.seconds);
            routine.frame = frameCount;
            return true;
        }

        static bool Runs(MonoBehaviour behaviour)
        {
            return behaviour != null && behaviour.enabled && behaviour.gameObject.activeSelf;
        }

        internal static IEnumerable<MonoBehaviour> Behaviours()
        {
            return objects.ToArray().SelectMany(o => o.components).OfType<MonoBehaviour>();
        }
    }

    public static class Time
    {
        public static float timeScale = 1;

        /// <summary>
        /// The frame's real step times timeScale, so 0 while time is frozen.
        /// </summary>
        public static float deltaTime { get; internal set; }
    }

    public static class Input
    {
        internal static bool pendingDown, pendingUp, down, up;

        public static bool GetMouseButtonDown(int button)
        {
            return button == 0 && down;
        }

        public static bool GetMouseButtonUp(int button)
        {
            return button == 0 && up;
        }
    }

    public static class Random
    {
        static readonly System.Random generator = new System.Random();

        /// <summary>
        /// max is excluded.
        /// </summary>
        public static int Range(int min, int max)
        {
            return generator.Next(min, max);
        }
    }

    public static class Debug
    {
        public static void Log(object message)
        {
            Console.WriteLine(message);
        }
    }

    public static class PlayerPrefs
    {
        static readonly Dictionary<string, int> values = new Dictionary<string, int>();
        static string file;

        internal static void Use(string path)
        {
            values.Clear();
            file = path;
            if (file != null && File.Exists(file))
            {
                foreach (string line in File.ReadAllLines(file))
                {
                    string[] pair = line.Split('=');
                    values[pair[0]] = int.Parse(pair[1]);
                }
            }
        }

        public static int GetInt(string key)
        {
            return values.TryGetValue(key, out int value) ? value : 0;
        }

        public static void SetInt(string key, int value)
        {
            values[key] = value;
            if (file != null)
            {
                File.WriteAllLines(file, values.Select(pair => pair.Key + "=" + pair.Value));
            }
        }
    }

    public class WaitForSeconds
    {
        internal readonly float seconds;

        public WaitForSeconds(float seconds)
        {
            this.seconds = seconds;
        }
    }

    public struct Vector3
    {
        public float x, y, z;

        public Vector3(float x, float y, float z)
        {
            this.x = x;
            this.y = y;
            this.z = z;
        }

        public static Vector3 operator +(Vector3 a, Vector3 b)
        {
            return new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
        }

        public static Vector3 operator -(Vector3 a, Vector3 b)
        {
            return new Vector3(a.x - b.x, a.y - b.y, a.z - b.z);
        }
    }

    /// <summary>
    /// Keeps the Euler angles it was made from; nothing here renders, so no rotation is computed.
    /// The default value is the identity.
    /// </summary>
    public struct Quaternion
    {
        public Vector3 eulerAngles;

        public static Quaternion identity
        {
            get { return new Quaternion(); }
        }

        public static Quaternion Euler(Vector3 euler)
        {
            return new Quaternion { eulerAngles = euler };
        }
    }
}
